// The host's part, which the Unity player plays in the game: it builds the scenes that the
// scripts look their objects up in, runs frames, and taps objects from typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	static Texture blank = new Texture { name = "blank" };
	static int column;
	const float On = 0.3f, Off = -1.5f;

	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// Loads the Menu scene on a 1280x720 screen and runs frames until its intro has settled.
	/// </summary>
	public static void Start ()
	{
		Scene ("Menu", MenuScene);
		Scene ("Loading", () => new GameObject ("Loading").AddComponent<loading> ());
		for (int i = 1; i <= 10; i++)
			Scene ("LEVEL" + i, LevelScene);
		Engine.Load ("Menu");
		Engine.Run (4);
	}

	static void Scene (string name, Action build)
	{
		Engine.scenes [name] = () => {
			Console.WriteLine ("scene: " + name);
			column = 0;
			build ();
		};
	}

	public static void Command (string line)
	{
		string[] word = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string verb = word.Length > 0 ? word [0] : "";
		bool level = Application.loadedLevelName.StartsWith ("LEVEL");
		if (verb == "tap" && word.Length == 2)
			Tap (word [1]);
		else if ((verb == "yes" || verb == "no") && MobileNativeDialog.open != null)
			MobileNativeDialog.open.Answer (verb == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
		else if (verb == "complete" && word.Length == 4 && level)
			Complete (int.Parse (word [1]), float.Parse (word [2], CultureInfo.InvariantCulture), float.Parse (word [3], CultureInfo.InvariantCulture));
		else if (verb == "fail" && level)
			Fail ();
		else if (verb == "screen")
			Show ();
		else
			Console.WriteLine ("? tap NAME, yes or no (to a dialog), complete SCORE SECONDSLEFT TIMELIMIT or fail (in a level), screen");
	}

	static void MenuScene ()
	{
		GameObject scripts = new GameObject ("Menu");
		scripts.AddComponent<AudioSource> ();
		Menu menu = scripts.AddComponent<Menu> ();
		scripts.AddComponent<Levels> ();
		scripts.AddComponent<Upgradepage> ();
		scripts.AddComponent<Storepage> ();
		scripts.AddComponent<Settings> ();
		new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
		menu.Menugroup = Group ("Menugroup", "Menubg+ Facebooks+ Play Title Money Achievements RateUs SignIn NoAds Leaderboard Moregames Footerup Footerdown");
		menu.Settingsgroup = Group ("Settingsgroup", "Sethome+ Setmoregames+");
		menu.Levelgroup = Group ("Levelgroup", "Levelbg Leveltitle LevelSceneBG Levelhome UnlockAllLevels Levelmoregames Levelbox Levelnext Levelprevious Levelplay+");
		menu.Upgradegroup = Group ("Upgradegroup", "Upgradehome Upgrademoregames UnlockAllTrains Upgradebuy Select Status Next Previous Trainname");
		menu.Storegroup = Group ("Storegroup", "Storehome Storemoregames");
		// The tiles share a column, one screen apart, so that LevelsDrag at x 0 to -9 shows one.
		menu.Levelsparent = new GameObject ("LevelsDrag").transform;
		for (int i = 1; i <= 10; i++)
			Add ("Level" + i, menu.Levelsparent, column * 0.02f + i - 1, Off);
		column++;
		Trainenginechange engines = Trains ("Trainengines", "Engine").gameObject.AddComponent<Trainenginechange> ();
		engines.Unlock = new Texture { name = "Unlock" };
		engines.Lock = new Texture { name = "Lock" };
		Trains ("Bogies", "Bogie").gameObject.AddComponent<Bogiechange> ();
		Text ("Cash", column++ * 0.02f, Off);
	}

	static void LevelScene ()
	{
		new GameObject ("Leveltarget").AddComponent<Leveltarget> ().Timeseconds = 120;
		Group ("Controls", "Left+ Accel+ Right+ Basetexture+");
		new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
	}

	/// <summary>
	/// Ends the level as its driving part does, which is not in this code, and adds the level
	/// complete screen.
	/// </summary>
	static void Complete (int score, float secondsleft, float timelimit)
	{
		Leveltarget.mee.Levelscore = score;
		Leveltarget.mee.Finishedtime = secondsleft;
		Leveltarget.mee.Timeseconds = timelimit;
		PlayerPrefs.SetString ("isLevelCompleted", "true");
		Add ("Bg", null, column++ * 0.02f, On);
		Text ("Levelscore", Off, 0.6f);
		Text ("Totalscore", Off, 0.5f);
		GameObject screen = new GameObject ("Levelcomplete");
		screen.AddComponent<AudioSource> ();
		screen.AddComponent<Levelcomplete> ().Levelgroup = Group ("Levelgroup", "Next Restart Moregames Facebookl Scorepopup Gametext Footerup Footerdown Rateme_popup Rateme_Yes Rateme_No Rateme_Faded+");
		Engine.Run (3);
	}

	static void Fail ()
	{
		Add ("Bg", null, column++ * 0.02f, On);
		Group ("Levelfail", "Title Home Moregames Restart Box+").gameObject.AddComponent<Levelfail> ();
		Engine.Run (3);
	}

	static GameObject Add (string name, Transform parent, float x, float y)
	{
		GameObject o = new GameObject (name);
		o.AddComponent<GUITexture> ().texture = blank;
		o.guiTexture.pixelInset = new Rect (0, 0, 20, 20);
		o.transform.parent = parent;
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	/// <summary>
	/// Each child in a column of its own: on screen where its name ends in "+", else off screen,
	/// where a script moves it on from.
	/// </summary>
	static Transform Group (string name, string children)
	{
		Transform group = new GameObject (name).transform;
		foreach (string child in children.Split (' '))
			Add (child.TrimEnd ('+'), group, column++ * 0.02f, child.EndsWith ("+") ? On : Off);
		return group;
	}

	/// <summary>
	/// One child for each of the five trains: the first at the parent's place, the others off
	/// screen, until the trains' scripts move them.
	/// </summary>
	static Transform Trains (string name, string child)
	{
		Transform parent = new GameObject (name).transform;
		parent.position = new Vector3 (column++ * 0.02f, On, 0);
		for (int i = 1; i <= 5; i++)
			Add (child + i, parent, i == 1 ? parent.position.x : 10, On);
		return parent;
	}

	static void Text (string name, float x, float y)
	{
		new GameObject (name).AddComponent<GUIText> ().transform.position = new Vector3 (x, y, 0);
	}

	static float Alpha (GameObject o)
	{
		return o.guiText ? o.guiText.color.a : o.guiTexture.color.a;
	}

	// The centre of an object's texture, or the place of its text, if it is on the screen.
	static bool OnScreen (GameObject o, out Vector2 centre)
	{
		Rect r = o.guiText ? new Rect (o.transform.position.x * Screen.width, o.transform.position.y * Screen.height, 0, 0) : o.guiTexture.GetScreenRect ();
		centre = new Vector2 (r.x + r.width / 2, r.y + r.height / 2);
		return new Rect (0, 0, Screen.width, Screen.height).Contains (centre);
	}

	static void Tap (string name)
	{
		GameObject o = GameObject.Find (name);
		Vector2 centre;
		if (!o || !(o.guiTexture || o.guiText))
			Console.WriteLine (name + " is not in this scene");
		else if (!OnScreen (o, out centre))
			Console.WriteLine (name + " is not on screen");
		else if (Alpha (o) <= 0)
			Console.WriteLine (name + " is fully transparent");
		else {
			Engine.Tap (centre);
			Engine.Run (3);
		}
	}

	static void Show ()
	{
		Vector2 centre;
		foreach (GameObject o in Engine.objects)
			if ((o.guiTexture || o.guiText) && OnScreen (o, out centre))
				Console.WriteLine (o.name + "  alpha " + Alpha (o) + "  " + (o.guiText ? "\"" + o.guiText.text + "\"" : o.guiTexture.texture.name));
	}
}
