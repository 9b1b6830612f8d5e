using UnityEngine;

/// <summary>
/// The target of a level scene. The level sets Levelscore, Timeseconds (its time limit) and
/// Finishedtime (the seconds left when the target is reached); Levelcomplete reads them.
/// </summary>
public class Leveltarget : MonoBehaviour
{
	public static Leveltarget mee = null;
	public static int currentlevel;
	public int Levelscore;
	public float Timeseconds, Finishedtime;

	void Awake ()
	{
		mee = this;
		currentlevel = Menu.Levelnumber;
		// An earlier level's flags must not decide this level's screens.
		PlayerPrefs.SetString ("isLevelCompleted", "false");
		PlayerPrefs.SetString ("isLevelFailed", "false");
	}
}
