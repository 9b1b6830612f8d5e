/*
 * Drives a level-selection screen by scheduling iTween move and fade animations on a fixed set of
 * scene objects found by name. Start looks the objects up once and stores this instance in the
 * static mee. Levelsup and Levelsdown then use those references, so Start must have run first or
 * the fields are still null. Levelsup also counts how often the screen opens and shades each level
 * tile by the unlocked count stored in PlayerPrefs. Levelsdown reverses the layout; the two set
 * the shared Menu.inlevel flag to true and false.
 */
using UnityEngine;

public class Levels : MonoBehaviour 
{
	/// <summary>
	/// Static handle to the instance whose Start ran most recently; it stays null until then.
	/// </summary>
	public static Levels mee = null;
	
	/// <summary>
	/// Ten level tiles, Level1 to Level10, filled by name in Start and used as tween targets by
	/// both transition methods.
	/// </summary>
	GameObject Level1;
	GameObject Level2;
	GameObject Level3;
	GameObject Level4;
	GameObject Level5;
	GameObject Level6;
	GameObject Level7;
	GameObject Level8;
	GameObject Level9;
	GameObject Level10;
	GameObject UnlockAllLevels;
	GameObject Levelbg;
	GameObject Menubg;
	GameObject Leveltitle;
	GameObject Levelhome;
	GameObject Levelmoregames;
	GameObject Levelbox;
	GameObject Levelnext;
	GameObject Levelprevious;
	GameObject Levelplay;
	GameObject Footerup;
	GameObject Footerdown;
	GameObject LevelSceneBG;
	
	// Use this for initialization
	void Start () 
	{
		// GameObject.Find only returns an active object whose name matches exactly, so a renamed
		// or inactive object leaves its field null.
		mee = this;
		
		Levelbg = GameObject.Find("Levelbg");
		  
	    Menubg = GameObject.Find("Menubg");
		
		Leveltitle = GameObject.Find("Leveltitle");
		
		LevelSceneBG = GameObject.Find("LevelSceneBG");
		
		Levelhome = GameObject.Find("Levelhome");
		
		UnlockAllLevels = GameObject.Find("UnlockAllLevels");
		
		Levelmoregames = GameObject.Find("Levelmoregames");
			
		Levelbox = GameObject.Find("Levelbox");
		
		Levelnext = GameObject.Find("Levelnext");
		
		Levelprevious = GameObject.Find("Levelprevious");
		
		Levelplay = GameObject.Find("Levelplay");
		
		Footerup = GameObject.Find("Footerup");
		
		Footerdown = GameObject.Find("Footerdown");
		
		Level1 = GameObject.Find("Level1");
		
		Level2 = GameObject.Find("Level2");

		Level3 = GameObject.Find("Level3");

		Level4 = GameObject.Find("Level4");

		Level5 = GameObject.Find("Level5");

		Level6 = GameObject.Find("Level6");

		Level7 = GameObject.Find("Level7");

		Level8 = GameObject.Find("Level8");

		Level9 = GameObject.Find("Level9");

		Level10 = GameObject.Find("Level10");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Static, so the count outlives this component and is shared by every instance; Levelsup keeps
	/// it cycling through 1, 2, 3, 0.
	/// </summary>
	public static int level_counter=0;
	/// <summary>
	/// Only ever set to true in this class; whatever reads it has to clear it.
	/// </summary>
	public static bool show_level_popup=false;
	
	public void Levelsup()
	{
		// Trace from 0: the calls give 1, 2, 3, then 4 wraps to 0, then 1, 2, 3 again.
		level_counter+=1;
		if(level_counter>3)
		{
			level_counter=0;
		}
		
		// The popup flag is therefore raised on the 3rd, 7th, 11th call and so on, once per four
		// openings.
		if(level_counter==3)
		{
			show_level_popup=true;
		}
		
		Menu.inlevel=true;
		// Levelbg is placed at y 0 and faded to alpha 0 in 0.01 s after a 0.5 s delay.
		iTween.MoveTo(Levelbg, iTween.Hash("y", 0, "time", 0.01f, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.FadeTo(Levelbg, iTween.Hash("alpha", 0, "time", 0.01f, "delay", 0.5, "easetype", "easeOutExpo"));
		// Delays stagger the entrance: scene background at 0.1 s, menu fade at 0.25 s, footers and
		// bottom buttons at 0.75 s, title at 1 s, tile fades at 1.25 s, Levelbox at 1.85 s, arrows
		// and Levelplay at 1.95 s, and tile placement at 2 s.
		iTween.FadeTo(Menubg, iTween.Hash("alpha",0, "time",1f, "delay", 0.25,"easetype", "easeOutExpo")); 
		iTween.MoveTo(Leveltitle, iTween.Hash("y", 0.93, "time", 1f, "delay", 1, "easetype", "easeOutExpo"));
		iTween.MoveTo(LevelSceneBG, iTween.Hash("y", 0.26, "time", 1f, "delay", 0.1, "easetype", "easeOutExpo"));
		iTween.MoveTo(Levelhome, iTween.Hash("y", 0.02, "time", 1f, "delay",0.75, "easetype", "easeOutExpo"));
		iTween.MoveTo(UnlockAllLevels, iTween.Hash("y", 0.01, "time", 1f, "delay",0.75, "easetype", "easeOutExpo"));
		iTween.MoveTo(Levelmoregames, iTween.Hash("y", 0.02, "time", 1f, "delay",0.75, "easetype", "easeOutExpo"));
		// This move starts at 1.85 s, but the fade further down takes Levelbox to alpha 0 from 1 s
		// over 0.5 s. It is fully transparent by 1.5 s, before it moves.
		iTween.MoveTo(Levelbox, iTween.Hash("y", 0.3, "time", 1f, "delay", 1.85,"easetype", "easeOutExpo"));
		iTween.MoveTo(Levelnext, iTween.Hash("y", 0.46, "time", 0.01f, "delay", 1.95, "easetype", "easeOutExpo"));
		iTween.MoveTo(Levelprevious, iTween.Hash("y", 0.46, "time", 0.01f, "delay", 1.95, "easetype", "easeOutExpo"));
	    // Levelplay is only faded here. Its position is set elsewhere.
	    iTween.FadeTo(Levelplay, iTween.Hash("alpha", 1, "time", 0.1f, "delay",1.95, "easetype", "easeOutExpo"));
		// These fades to full alpha start at 1.25 s. The loop at the end schedules a second fade
		// for each tile at 1.5 s, and that fade sets the tile's final alpha.
		iTween.FadeTo(Level1, iTween.Hash("alpha",1, "time",0.4, "delay", 1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level2, iTween.Hash("alpha",1, "time",0.5, "delay", 1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level3, iTween.Hash("alpha",1, "time",0.55, "delay", 1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level4, iTween.Hash("alpha",1, "time",0.6, "delay",  1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level5, iTween.Hash("alpha",1, "time",0.65, "delay", 1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level6, iTween.Hash("alpha",1, "time",0.5, "delay",  1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level7, iTween.Hash("alpha",1, "time",0.5, "delay", 1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level8, iTween.Hash("alpha",1, "time",0.5, "delay",  1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level9, iTween.Hash("alpha",1, "time",0.5, "delay",  1.25,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level10, iTween.Hash("alpha",1, "time",0.5, "delay", 1.25,"easetype", "easeOutExpo"));
		iTween.MoveTo(Footerup, iTween.Hash("y", 0.906, "time", 0.5, "delay", 0.75,"easetype", "easeOutExpo"));
		iTween.MoveTo(Footerdown, iTween.Hash("y", -0.007, "time", 0.5, "delay", 0.75,"easetype", "easeOutExpo"));
		iTween.FadeTo(Levelbox, iTween.Hash("alpha",0f, "time",0.5, "delay", 1,"easetype", "easeOutExpo"));
		// Levelprevious is left half transparent.
		iTween.FadeTo(Levelprevious, iTween.Hash("alpha",0.5, "time",0.3, "delay", 0.3,"easetype", "easeOutExpo"));
		// With a duration of 0.001 s, each tile jumps to y 0.4 once its 2 s delay ends and the
		// fades have begun.
		iTween.MoveTo(Level1.gameObject, iTween.Hash("y", 0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level2.gameObject, iTween.Hash("y", 0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level3.gameObject, iTween.Hash("y",0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level4.gameObject, iTween.Hash("y",0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level5.gameObject, iTween.Hash("y", 0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level6.gameObject, iTween.Hash("y", 0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level7.gameObject, iTween.Hash("y",0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level8.gameObject, iTween.Hash("y",0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level9.gameObject, iTween.Hash("y", 0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Level10.gameObject, iTween.Hash("y", 0.4, "time", 0.001f,"delay",2, "easetype", "easeOutExpo"));
		
		
	// Covers Level1 to Level10 and finds each tile by name again instead of using the fields.
	// PlayerPrefs.GetInt returns 0 for a missing key, so before any save every tile gets the dim
	// value.
	for(int i=1;i<11;i++)
		{
			// Example: if LevelsUnlocked holds 4, Level1 to Level4 fade to alpha 0.5 and Level5 to
			// Level10 fade to 0.2.
			if(i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
			{
				 
				iTween.FadeTo(GameObject.Find("Level"+i), iTween.Hash("alpha",0.5, "time",0.5, "delay",1.5 , "easeType", "easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Level"+i), iTween.Hash("alpha",0.2, "time",0.5, "delay",1.5 , "easeType", "easeOutExpo"));
			}
			
		}
		
		
	}
	/// <summary>
	/// Moves the screen's objects out to a y of 1.5 or -1.5 and fades the tiles and Levelplay out.
	/// It does not change level_counter or show_level_popup.
	/// </summary>
	public void Levelsdown()
	{
			
		Menu.inlevel=false;
		iTween.MoveTo(Levelbg, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.25, "easetype", "easeInExpo"));
		// Levelbg is faded at 2.25 s, long after its move finishes at 0.5 s.
		iTween.FadeTo(Levelbg, iTween.Hash("alpha", 0, "time", 0.25f, "delay", 2.25, "easetype", "easeInExpo"));
		// Restores the menu background to alpha 0.4 almost at once, the value Levelsup had faded
		// to 0.
		iTween.FadeTo(Menubg, iTween.Hash("alpha",0.4f, "time",0.01f, "delay", 0.05,"easetype", "easeInExpo")); 
		iTween.MoveTo(Leveltitle, iTween.Hash("y", 1.5, "time", 0.25f, "delay", 0.5, "easetype", "easeInExpo"));
		// The scene background and UnlockAllLevels leave over 1 s with an ease-out curve. Most
		// other exits use ease-in and last 0.25 s.
		iTween.MoveTo(LevelSceneBG, iTween.Hash("y", 1.5, "time", 1f, "delay", 0.1, "easetype", "easeOutExpo"));
		iTween.MoveTo(Levelhome, iTween.Hash("y", -1.5, "time", 0.25f, "delay",0.5, "easetype", "easeInExpo"));
		iTween.MoveTo(Levelmoregames, iTween.Hash("y", -1.5, "time", 0.25f, "delay",0.5, "easetype", "easeInExpo"));
		iTween.MoveTo(UnlockAllLevels, iTween.Hash("y", -1.5, "time", 1f, "delay",0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo(Levelplay, iTween.Hash("y", -1.5, "time", 0.25f, "delay",0.5, "easetype", "easeInExpo"));
		iTween.MoveTo(Levelbox, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.25,"easetype", "easeInExpo"));
		iTween.MoveTo(Levelnext, iTween.Hash("y", -1.5, "time", 0.01f, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo(Levelprevious, iTween.Hash("y", -1.5, "time", 0.01f, "delay", 0.5, "easetype", "easeOutExpo"));
		// The tiles start moving at 0.65 s. By then their fades below, which end by 0.35 s, have
		// already made them invisible.
		iTween.MoveTo(Level1.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Level2.gameObject, iTween.Hash("y", -1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Level3.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Level4.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Level5.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Level6.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay", 0.65,"easetype", "easeInExpo"));
		iTween.MoveTo(Level7.gameObject, iTween.Hash("y",-1.5, "time", 0.25f, "delay",0.65,"easetype", "easeInExpo"));
		iTween.MoveTo(Level8.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay", 0.65,"easetype", "easeInExpo"));
		iTween.MoveTo(Level9.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Level10.gameObject, iTween.Hash("y",-1.5, "time", 0.25f,"delay",0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Footerup, iTween.Hash("y", 1.5, "time", 0.25f, "delay" , 0.65, "easetype", "easeInExpo"));
		iTween.MoveTo(Footerdown, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.5, "easetype", "easeInExpo"));
		// Fade delays step by 0.05 s: Level1 to Level5 run from 0.05 s to 0.25 s, and Level6 to
		// Level10 repeat the same steps. Tiles n and n+5 therefore vanish together.
		iTween.FadeTo(Level1, iTween.Hash("alpha", 0,"time",0.1f, "delay",0.05, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level2, iTween.Hash("alpha", 0,"time",0.1f, "delay",0.1, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level3, iTween.Hash("alpha", 0, "time",0.1f, "delay",0.15,"easetype", "easeOutExpo"));
		iTween.FadeTo(Level4, iTween.Hash("alpha", 0, "time",0.1f,  "delay",0.2, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level5, iTween.Hash("alpha", 0, "time",0.1f, "delay", 0.25, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level6, iTween.Hash("alpha", 0, "time",0.1f,  "delay",0.05, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level7, iTween.Hash("alpha", 0, "time",0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level8, iTween.Hash("alpha", 0, "time",0.1f,  "delay",0.15, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level9, iTween.Hash("alpha", 0, "time",0.1f,  "delay",0.2, "easetype", "easeOutExpo"));
		iTween.FadeTo(Level10, iTween.Hash("alpha",0, "time",0.1f, "delay",0.25, "easetype", "easeOutExpo"));
		// Levelplay fades with the last tiles at 0.25 s, while its move out begins at 0.5 s.
		iTween.FadeTo(Levelplay, iTween.Hash("alpha", 0, "time",0.1f, "delay", 0.25, "easetype", "easeOutExpo"));
	}
}
