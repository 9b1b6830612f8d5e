using UnityEngine;

/// <summary>
/// The upgrade page of the menu scene, where a train is chosen, bought and started.
/// </summary>
public class Upgradepage : MonoBehaviour
{
	public static Upgradepage mee = null;

	/// <summary>
	/// These statics outlive this component, as Levels' do, with the same cadence: the flag is
	/// set on openings 3, 7, 11 and so on, and Menu.Update clears it.
	/// </summary>
	public static int upgrade_counter=0;
	public static bool show_upgrade_popup=false;

	// The page's objects and the y each stands at on screen.
	string[] Buttons = {"Upgradehome", "Upgrademoregames", "UnlockAllTrains", "Upgradebuy", "Select", "Status", "Next", "Previous", "Trainname"};
	float[] Onscreen = {0.02f, 0.02f, 0.01f, 0.15f, 0.15f, 0.75f, 0.45f, 0.45f, 0.85f};
	// Menu.Fadein hides these, so they fade in with the page.
	string[] Faded = {"Select", "Status", "Next", "Previous", "Trainname"};

	// Set in Awake, because Menu.Start opens this page when it comes back from a level.
	void Awake ()
	{
		mee = this;
	}

	public void Upgradeup()
	{
		upgrade_counter+=1;
		if(upgrade_counter>3)
		{
			upgrade_counter=0;
		}

		if(upgrade_counter==3)
		{
			show_upgrade_popup=true;
		}

		Menu.isupgrade=true;
		Move (true);
	}

	public void Upgradedown()
	{
		Menu.isupgrade=false;
		Move (false);
	}

	// The fade-ins end after those of Menu.Fadein, which Menu.Start runs as well.
	void Move (bool up)
	{
		for (int i=0; i<Buttons.Length; i++)
			iTween.MoveTo (GameObject.Find (Buttons [i]), iTween.Hash ("y", up ? Onscreen [i] : -1.5f, "time", 0.5f, "delay", up ? 1 : 0.25, "easetype", "easeOutExpo"));
		foreach (string name in Faded)
			iTween.FadeTo (GameObject.Find (name), iTween.Hash ("alpha", up ? 1 : 0, "time", 0.5f, "delay", up ? 1 : 0.25, "easetype", "easeOutExpo"));
	}
}
