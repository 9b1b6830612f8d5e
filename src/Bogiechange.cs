using UnityEngine;

/// <summary>
/// On the bogies' parent, whose children are the bogies of the five trains in train order.
/// </summary>
public class Bogiechange : MonoBehaviour
{
	public static Bogiechange mee = null;

	void Awake ()
	{
		mee = this;
	}

	public void Changebogies ()
	{
		Trainenginechange.Showtrain (transform);
	}
}
