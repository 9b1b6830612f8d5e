using UnityEngine;

/// <summary>
/// The settings page of the menu scene; Sethome closes it.
/// </summary>
public class Settings : MonoBehaviour
{
	public static Settings mee = null;

	void Awake ()
	{
		mee = this;
	}

	public void Settingsdown ()
	{
		iTween.MoveTo (GameObject.Find ("Sethome"), iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
		iTween.MoveTo (GameObject.Find ("Setmoregames"), iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
	}
}
