using UnityEngine;

/// <summary>
/// The store page of the menu scene, opened by Money from the other pages.
/// </summary>
public class Storepage : MonoBehaviour
{
	public static Storepage mee = null;
	/// <summary>
	/// Menu sets this once a purchase is asked for or a locked item is tapped, and then starts
	/// no purchase of NoAds, all levels or all trains.
	/// </summary>
	public static bool onTimeclick;

	void Awake ()
	{
		mee = this;
	}

	public void Storeup ()
	{
		iTween.MoveTo (GameObject.Find ("Storehome"), iTween.Hash ("y", 0.02, "time", 0.5f, "delay", 1, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Storemoregames"), iTween.Hash ("y", 0.02, "time", 0.5f, "delay", 1, "easetype", "easeOutExpo"));
	}

	public void Storedown ()
	{
		iTween.MoveTo (GameObject.Find ("Storehome"), iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.25, "easetype", "easeInExpo"));
		iTween.MoveTo (GameObject.Find ("Storemoregames"), iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.25, "easetype", "easeInExpo"));
	}
}
