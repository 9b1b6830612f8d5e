using UnityEngine;

/// <summary>
/// The Loading scene: it loads the level that Menu's Select named.
/// </summary>
public class loading : MonoBehaviour
{
	public static string levelname;

	void Start ()
	{
		Application.LoadLevel (levelname);
	}
}
