/*
 * Runs the main menu scene: it lays out and animates the GUITexture buttons, turns mouse-up clicks
 * into page changes, and handles purchases and train unlocks. Start seeds saved defaults, scales
 * every button group to the screen, and then either slides the menu in or, after a finished level,
 * opens the upgrade page for the next level. Each frame, Update checks for clicks and for popup
 * flags that other pages raise. The menu, level, upgrade, store and settings pages take turns on
 * screen through their up and down calls, while GameManager.currentState and Lastfunction record
 * which page to return to. Progress and money are kept in PlayerPrefs.
 */
using UnityEngine;
using System;

public class Menu : MonoBehaviour
{
	/// <summary>
	/// Static, so these flags outlive a scene reload; islevelcomplete is read in Start to choose
	/// between the menu intro and going straight to the upgrade page.
	/// </summary>
	public static bool islevelcomplete, inupgrade, inlevel;
	/// <summary>
	/// Trainnumber is the train shown on the upgrade page and stays within 1 to 5 through Next and
	/// Previous; Levelnumber picks the scene loaded by Select.
	/// </summary>
	public static int Trainnumber, Levelnumber = 1;
	/// <summary>
	/// Parent transforms whose direct children are rescaled one by one in Scaleguitextures.
	/// </summary>
	public Transform Menugroup,
				Settingsgroup,
				Levelgroup,
				Levelsparent,
				Upgradegroup,
				Storegroup;
	/// <summary>
	/// True while the main menu buttons are on screen; the Money click uses it to decide which page
	/// to lower before the store comes up.
	/// </summary>
	bool ismenu;
	public static bool isupgrade;
	/// <summary>
	/// Remembers which page the store replaced ("Menudown", "Upgradedown" or "Levelsdown") so that
	/// Storehome can bring it back; empty means there is nothing to restore.
	/// </summary>
	string Lastfunction;
	GameObject Cash;
	/// <summary>
	/// Counts how many times the menu has started in this session, since it is static and never
	/// reset here.
	/// </summary>
	public static int showedtimes;
	/// <summary>
	/// Scroll step of the level strip, kept between -9 and 0 and used directly as the x target of
	/// LevelsDrag.
	/// </summary>
	int counter;

	void Awake ()
	{
		// Every load of this scene begins with the first train selected.
		Trainnumber = 1;
	}

	private void Start ()
	{
		// Goes up on each Start.
		showedtimes++;
		audio.Play ();

		// Restores normal time, because the delayed tweens and Invoke below run on scaled time and
		// would stall if a previous scene left the scale at zero.
		Time.timeScale = 1;
		// Defaults must be in place before the Money and LevelsUnlocked keys are read below and in
		// clicks.
		Initiateplayerpref ();
		Scaleguitextures ();

		Cash = GameObject.Find ("Cash");
		// Font size follows screen width, for example 1280 / 35 gives 36 with integer division.
		Cash.guiText.fontSize = Screen.width / 35;
		counter = 0;

		if (gameConfigs.mee)
			gameConfigs.mee.runActions (gameConfigs.MENU_page);
		
		Lastfunction = string.Empty;

		// Refreshes the engine display for Trainnumber, which Awake has just set to 1.
		GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
		inupgrade = false;
		inlevel = false;

		// Stretches the background texture over the whole screen in pixels.
		GameObject.Find ("Menubg").guiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		if (!islevelcomplete) {
			// Slides each menu element to its on-screen y with staggered delays, so the buttons
			// arrive one after another roughly 1.5 to 3 seconds after load.
			iTween.MoveTo (GameObject.Find ("Play").gameObject, iTween.Hash ("y", 0, "time", 0.5, "delay", 2.0, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", 0.18, "time", 0.5, "delay", 2.45, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Money").gameObject, iTween.Hash ("y", 0.92, "time", 0.5, "delay", 3, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", 0.57, "time", 0.5, "delay", 2.5, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("RateUs").gameObject, iTween.Hash ("y", 0.1, "time", 0.5, "delay", 2.7, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("SignIn").gameObject, iTween.Hash ("y", 0.046, "time", 0.5, "delay", 2.3, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("NoAds").gameObject, iTween.Hash ("y", 0.1, "time", 0.5, "delay", 2.3, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", 0.39, "time", 0.5, "delay", 2.6, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.018, "time", 0.5, "delay", 2.1, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Footerup").gameObject, iTween.Hash ("y", 0.906, "time", 0.5, "delay", 2.75, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", -0.007, "time", 0.5, "delay", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo (Cash, iTween.Hash ("y", 0.99, "time", 0.5, "delay", 2.85, "easetype", "easeOutExpo"));
			ismenu = true;
			isupgrade = false;
		} else {
			Invoke ("LevelComAd", 0.64f);
			Upgradepage.mee.Upgradeup ();
			Levelnumber = Leveltarget.currentlevel+1;
			// Cleared so a later reload of the menu shows the normal intro.
			islevelcomplete = false;
		}

		// Hides level and upgrade elements at start, since they share the screen with the menu.
		Fadein ();
		// The cash label shows the saved money as plain digits.
		Cash.guiText.text = ""+PlayerPrefs.GetInt (gameEnum.Money);


	}

	void Update ()
	{
		iTween.ScaleTo (GameObject.Find ("UnlockAllLevels").gameObject, iTween.Hash ("x", 0.03, "y", 0.03, "time", 0.2f, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("UnlockAllTrains").gameObject, iTween.Hash ("x", 0.03, "y", 0.03, "time", 0.2f, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("NoAds").gameObject, iTween.Hash ("x", 0.01, "y", 0.01, "time", 0.2f, "looptype", iTween.LoopType.pingPong));

		// Clicks are handled on release of the left mouse button, which Unity also reports for a
		// single touch.
		if (Input.GetMouseButtonUp (0))
			clickcontrol (Input.mousePosition);
		
		// Other pages set this static flag to ask for the unlock-all-levels dialog; it is cleared
		// right after the dialog is made, so only one dialog opens per request.
		if(Levels.show_level_popup)
		{
			Debug.Log("Native Popup1");
			MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Levels", "Do you want to Unlock All Levels?");
			dialog.OnComplete += OnDialogClose1;
			Levels.show_level_popup=false;
		}

		// Same pattern for the unlock-all-trains dialog, with the answer handled in
		// OnDialogClose2.
		if(Upgradepage.show_upgrade_popup)
		{
			Debug.Log("Native Popup2");
			MobileNativeDialog dialog1 = new MobileNativeDialog("Unlock All Trains", "Do you want to Unlock All Trains?");
			dialog1.OnComplete += OnDialogClose2;
			Upgradepage.show_upgrade_popup=false;
		}
	}
	
	void LevelComAd()
	{
	}
	
	/// <summary>
	/// Tests the click position against every known button in order, and more than one branch may
	/// run for one click. Buttons checked with HitTest and those checked with
	/// GetScreenRect().Contains both use screen pixel coordinates. Page changes pair a "down" call
	/// on the current page with an "up" call on the next and set GameManager.currentState to match.
	/// </summary>
	void clickcontrol (Vector2 pos)
	{
		if (GameObject.Find ("Facebooks").guiTexture.HitTest (pos)) {
			GameConfigs2015.shareNew();
		}

		if (GameObject.Find ("Moregames").guiTexture.HitTest (pos))
			GameConfigs2015.moreGames();

		if (GameObject.Find ("Setmoregames").guiTexture.HitTest (pos))
			GameConfigs2015.moreGames();
		if (GameObject.Find ("Upgrademoregames").guiTexture.HitTest (pos))
			GameConfigs2015.moreGames();
		if (GameObject.Find ("Levelmoregames").guiTexture.HitTest (pos))
			GameConfigs2015.moreGames();
		if (GameObject.Find ("Storemoregames").guiTexture.HitTest (pos))
			GameConfigs2015.moreGames();
		if (GameObject.Find ("Achievements").guiTexture.HitTest (pos)){
		}
		if (GameObject.Find ("Leaderboard").guiTexture.HitTest (pos)){
		}
		if (GameObject.Find ("SignIn").guiTexture.HitTest (pos)){
		}
		// Storepage.onTimeclick blocks a second purchase start; this branch sets it after calling
		// the purchase for the first SKU.
		if (GameObject.Find ("NoAds").guiTexture.HitTest (pos) && !Storepage.onTimeclick) {
			print ("purchasing noads");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
			Storepage.onTimeclick = true;
		}
		 
		if (GameObject.Find ("RateUs").guiTexture.HitTest (pos)){
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.railgame&hl=en");
		}
		 
		// The second SKU is the all-levels product, the same one OnDialogClose1 buys.
		if (GameObject.Find ("UnlockAllLevels").guiTexture.GetScreenRect ().Contains (pos) && !Storepage.onTimeclick) {
			Debug.Log("unlockalllevels");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
		}
		
		if (GameObject.Find ("UnlockAllTrains").guiTexture.GetScreenRect ().Contains (pos)) {
			// The all-trains purchase is offered only while at least one of trains 2 to 5 is not
			// yet stored as "true".
			if (PlayerPrefs.GetString (gameEnum.Train2unlocked) != "true" ||
				PlayerPrefs.GetString (gameEnum.Train3unlocked) != "true" ||
				PlayerPrefs.GetString (gameEnum.Train4unlocked) != "true" ||
				PlayerPrefs.GetString (gameEnum.Train5unlocked) != "true") {
				if (!Storepage.onTimeclick) {
					Debug.Log("unlockalltrains");
					GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
				}
			}
		}
		
		// Opens the store from whichever page is showing and records that page in Lastfunction.
		// The branches run in sequence, and each sets the state to STORE, so the LEVEL_SELECTION
		// test cannot also fire after an earlier branch has run.
		if (GameObject.Find ("Money").guiTexture.GetScreenRect().Contains(pos)) {
			if (ismenu) {
				Menudown ();
				Storepage.mee.Storeup ();
				ismenu = false;
				Lastfunction = "Menudown";
				GameManager.Instance.currentState = PageState.STORE;
			}
			if (isupgrade) {
				Upgradepage.mee.Upgradedown ();
				Storepage.mee.Storeup ();
				Lastfunction = "Upgradedown";
				print ("moneyu");
				GameManager.Instance.currentState = PageState.STORE;
			}
			if (GameManager.Instance.currentState == PageState.LEVEL_SELECTION) {
				Levels.mee.Levelsdown ();
				Storepage.mee.Storeup ();
				Lastfunction = "Levelsdown";
				GameManager.Instance.currentState = PageState.STORE;
			}
		}

		// Undoes the Money click: it raises the page named in Lastfunction, lowers the store and
		// clears Lastfunction so a second press does nothing.
		if (GameObject.Find ("Storehome").guiTexture.GetScreenRect().Contains(pos)) {
			print ("moneyu"+ismenu+Lastfunction);
			if (Lastfunction == "Upgradedown") {
				Upgradepage.mee.Upgradeup ();
				Storepage.mee.Storedown ();
				Lastfunction = string.Empty;
				GameManager.Instance.currentState = PageState.UPGRADE;
			}
			if (Lastfunction == "Menudown") {
				Menuup ();
				Storepage.mee.Storedown ();
				Lastfunction = string.Empty;
				GameManager.Instance.currentState = PageState.MAIN_MENU;
			}
			if (Lastfunction == "Levelsdown") {
				Levels.mee.Levelsup ();
				Storepage.mee.Storedown ();
				Lastfunction = string.Empty;
				GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
			}
		}
		if (GameObject.Find ("Sethome").guiTexture.GetScreenRect().Contains(pos)) {
			GameManager.Instance.currentState = PageState.MAIN_MENU;
			Menuup ();
			Settings.mee.Settingsdown ();
		}
		if (GameObject.Find ("Play").guiTexture.GetScreenRect().Contains(pos)) {
			GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
			Menudown ();
			Levels.mee.Levelsup ();
		}
		if (GameObject.Find ("Levelhome").guiTexture.GetScreenRect().Contains(pos)) {
			GameManager.Instance.currentState = PageState.MAIN_MENU;
			Menuup ();
			Levels.mee.Levelsdown ();
		}
		// Levelplay enters the upgrade page without changing Levelnumber.
		if (GameObject.Find ("Levelplay").guiTexture.GetScreenRect().Contains(pos)) {
			GameManager.Instance.currentState = PageState.UPGRADE;
			
			inupgrade = true;
			Levels.mee.Levelsdown ();
			Upgradepage.mee.Upgradeup ();
			GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
		}
		// Checks Level1 to Level10; a level opens only if its index is at most LevelsUnlocked. For
		// example, with LevelsUnlocked 3, Level3 opens the upgrade page and Level4 only sets
		// onTimeclick. When the index equals LevelsUnlocked both tests match, but the else-if lets
		// only the first branch run.
		for (int i=1; i<=10; i++) {
			if (GameObject.Find ("Level" + i).guiTexture.GetScreenRect ().Contains (pos) && i <= PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) {
				Debug.Log ("CHK>>>>");
				Levelnumber = i;
				GameManager.Instance.currentState = PageState.UPGRADE;
				inupgrade = true;
				Levels.mee.Levelsdown ();
				Upgradepage.mee.Upgradeup ();
				Debug.Log("Call Ad Here");
				Invoke ("LevelComAd", 1.2f);
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
			} else if (GameObject.Find ("Level" + i).guiTexture.GetScreenRect ().Contains (pos) && i >= PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) {
				Storepage.onTimeclick = true;
			}
		}

		// Next and Previous keep Trainnumber within 1 to 5 and redraw both the engine and the
		// bogies for the new train.
		if (GameObject.Find ("Next").guiTexture.GetScreenRect().Contains(pos) && Trainnumber < 5) {
			Trainnumber++;
			GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
			Bogiechange.mee.Changebogies ();
		}

		if (GameObject.Find ("Previous").guiTexture.GetScreenRect().Contains(pos) && Trainnumber > 1) {
			Trainnumber--;
			GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
			Bogiechange.mee.Changebogies ();
		}

		if (GameObject.Find ("Upgradehome").guiTexture.HitTest (pos)) {
			GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
			Upgradepage.mee.Upgradedown ();
			Levels.mee.Levelsup ();
		}
		// The name of the texture on Select decides the action: "Unlock" loads the Loading scene
		// and hands it the level name, for example Levelnumber 4 gives "LEVEL4"; "Lock" only sets
		// onTimeclick.
		if (GameObject.Find ("Select").guiTexture.GetScreenRect().Contains(pos) && GameObject.Find ("Select").guiTexture.texture.name == "Unlock") {
			loading.levelname = "LEVEL" + Levelnumber;
			Application.LoadLevel ("Loading");
		} else if (GameObject.Find ("Select").guiTexture.GetScreenRect().Contains(pos) && GameObject.Find ("Select").guiTexture.texture.name == "Lock") {
			Storepage.onTimeclick = true;
		}
		// Each press moves the strip one step left and stops at -9; the tween always runs, even
		// when the counter is already at its limit. For example, three presses from 0 move
		// LevelsDrag to x = -3.
		if (GameObject.Find ("Levelnext").guiTexture.GetScreenRect().Contains(pos)) {
			if (counter > -9) {
				counter--;
			}
			
			iTween.MoveTo (GameObject.Find ("LevelsDrag").gameObject, iTween.Hash ("x", counter, "time", 0.5f, "delay", 0.3, "easetype", "easeOutElastic"));
		}

		// Mirrors Levelnext and stops at 0, so counter stays within -9 to 0.
		if (GameObject.Find ("Levelprevious").guiTexture.GetScreenRect().Contains(pos)) {
			if (counter < 0) {
				counter++;
			}
			
			iTween.MoveTo (GameObject.Find ("LevelsDrag").gameObject, iTween.Hash ("x", counter, "time", 0.5f, "delay", 0.3, "easetype", "easeOutElastic"));
		}
		
		// Buys the shown train with saved money. Prices are 25000, 50000, 75000 and 100000 for
		// trains 2 to 5, and money must be strictly greater than the price, so exactly 25000 does
		// not buy train 2. A purchase subtracts the price, stores the unlock flag as "true",
		// redraws the engine and updates the cash label.
		if (GameObject.Find ("Upgradebuy").guiTexture.GetScreenRect ().Contains (pos)) {
			print ("In buy"+PlayerPrefs.GetInt (gameEnum.Money)+" train 2"+PlayerPrefs.GetString(gameEnum.Train2unlocked));

			if (Trainnumber == 2 && PlayerPrefs.GetInt (gameEnum.Money) > 25000 && PlayerPrefs.GetString(gameEnum.Train2unlocked) != "true") {
				print ("In if");
				PlayerPrefs.SetInt (gameEnum.Money, PlayerPrefs.GetInt (gameEnum.Money) - 25000);
				PlayerPrefs.SetString (gameEnum.Train2unlocked, "true");
				
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
				Cash.guiText.text = "" + PlayerPrefs.GetInt (gameEnum.Money);
				Debug.Log ("Fourth Achievement");
			} else {
			}
			if (Trainnumber == 3 && PlayerPrefs.GetInt (gameEnum.Money) > 50000 && PlayerPrefs.GetString (gameEnum.Train3unlocked) != "true") {
				PlayerPrefs.SetInt (gameEnum.Money, PlayerPrefs.GetInt (gameEnum.Money) - 50000);
				PlayerPrefs.SetString (gameEnum.Train3unlocked, "true");
				
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
				Cash.guiText.text = "" + PlayerPrefs.GetInt (gameEnum.Money);

			} else {
			}
			if (Trainnumber == 4 && PlayerPrefs.GetInt (gameEnum.Money) > 75000 && PlayerPrefs.GetString (gameEnum.Train4unlocked) != "true") {
				PlayerPrefs.SetInt (gameEnum.Money, PlayerPrefs.GetInt (gameEnum.Money) - 75000);
				PlayerPrefs.SetString (gameEnum.Train4unlocked, "true");
				
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
				Cash.guiText.text = "" + PlayerPrefs.GetInt (gameEnum.Money);

			} else {
			}
			if (Trainnumber == 5 && PlayerPrefs.GetInt (gameEnum.Money) > 100000 && PlayerPrefs.GetString (gameEnum.Train5unlocked) != "true") {
				PlayerPrefs.SetInt (gameEnum.Money, PlayerPrefs.GetInt (gameEnum.Money) - 100000);
				PlayerPrefs.SetString (gameEnum.Train5unlocked, "true");
				
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange> ().changeengine ();
				Cash.guiText.text = "" + PlayerPrefs.GetInt (gameEnum.Money);
				Debug.Log ("Fifth Achievement");

				}
			else {
				}
			}
		}
		/// <summary>
		/// Called when the all-levels dialog closes; YES starts the purchase for the second SKU and
		/// sets onTimeclick, and NO only logs.
		/// </summary>
		void OnDialogClose1(MNDialogResult result)
		{
				switch(result) {
				case MNDialogResult.YES:
					GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
					Storepage.onTimeclick = true;
					Debug.Log("Yes button pressed");
					break;
				case MNDialogResult.NO:
					Debug.Log("No button pressed");
					break;
				}
		}
		/// <summary>
		/// Called when the all-trains dialog closes and buys the third SKU on YES.
		/// </summary>
		void OnDialogClose2(MNDialogResult result)
		{
			switch(result) {
			case MNDialogResult.YES:
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
				Storepage.onTimeclick = true;
				Debug.Log("Yes button pressed");
				break;
			case MNDialogResult.NO:
				Debug.Log("No button pressed");
				break;
			}
		}
		/// <summary>
		/// Returns the menu elements to the same y positions that Start uses, with shorter delays,
		/// and sets ismenu so the next Money click knows the menu is the page being left.
		/// </summary>
		void Menuup ()
		{
			ismenu = true;
			iTween.MoveTo (GameObject.Find ("Play").gameObject, iTween.Hash ("y", 0, "time", 0.75, "delay", 1.3, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", 0.18, "time", 0.5, "delay", 1.75, "easetype", "easeOutExpo"));
			
			iTween.MoveTo (GameObject.Find ("Money").gameObject, iTween.Hash ("y", 0.92, "time", 0.75, "delay", 1.75, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", 0.57, "time", 0.75, "delay", 1.75, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("RateUs").gameObject, iTween.Hash ("y", 0.1, "time", 0.5, "delay", 1.95, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("SignIn").gameObject, iTween.Hash ("y", 0.046, "time", 0.5, "delay", 1.6, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("NoAds").gameObject, iTween.Hash ("y", 0.1, "time", 0.5, "delay", 1.6, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", 0.39, "time", 0.75, "delay", 1.85, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.018, "time", 0.75, "delay", 1.50, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Footerup").gameObject, iTween.Hash ("y", 0.906, "time", 0.75, "delay", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", -0.007, "time", 0.75, "delay", 1, "easetype", "easeOutExpo"));
			iTween.MoveTo (Cash, iTween.Hash ("y",0.99, "time", 0.5, "delay", 2.85, "easetype", "easeOutExpo"));
			// Cleared here as well, so returning to the menu does not leave a finished-level state
			// set.
			islevelcomplete =false;
		}

		/// <summary>
		/// Moves the menu elements to y of 1.5 or -1.5, outside the visible range, in about 0.4
		/// seconds. Money and Cash are not moved, so the money button stays where it is.
		/// </summary>
		void Menudown ()
		{
			ismenu = false;
			iTween.MoveTo (GameObject.Find ("Play").gameObject, iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
			iTween.MoveTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", 1.5, "time", 0.5, "delay", 0.15, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
			iTween.MoveTo (GameObject.Find ("RateUs").gameObject, iTween.Hash ("y", -1.5, "time", 0.5, "delay", 0.15, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("SignIn").gameObject, iTween.Hash ("y", -1.5, "time", 0.5, "delay", 0.15, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("NoAds").gameObject, iTween.Hash ("y", -1.5, "time", 0.5, "delay", 0.15, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
			iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
			iTween.MoveTo (GameObject.Find ("Footerup").gameObject, iTween.Hash ("y", 1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
			iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", -1.5, "time", 0.25f, "delay", 0.15, "easetype", "easeInExpo"));
		}

		/// <summary>
		/// Sets the alpha of the upgrade and level elements to zero at load, and Facebooks to half,
		/// so these stay hidden until other code shows them.
		/// </summary>
		void Fadein ()
		{
			iTween.FadeTo (GameObject.Find ("Facebooks"), iTween.Hash ("alpha", 0.5f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Levelplay"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.25, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level1"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level2"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level3"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level4"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level5"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level6"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level7"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level8"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level9"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Level10"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Levelbg"), iTween.Hash ("alpha", 0f, "time", 0.1f, "delay", 0.1f, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Select").gameObject, iTween.Hash ("alpha", 0, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Status").gameObject, iTween.Hash ("alpha", 0, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Next").gameObject, iTween.Hash ("alpha", 0, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Previous").gameObject, iTween.Hash ("alpha", 0, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Trainname").gameObject, iTween.Hash ("alpha", 0, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
		}

		/// <summary>
		/// Writes a default only when the key is absent, so saved progress is never overwritten.
		/// New players start with one level unlocked, train 1 unlocked, trains 2 to 5 locked and
		/// money at "0".
		/// </summary>
		void Initiateplayerpref ()
		{
			if (!PlayerPrefs.HasKey (gameEnum.LevelsUnlocked))
				PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 1);
			
			if (!PlayerPrefs.HasKey (gameEnum.Train1unlocked))
				PlayerPrefs.SetString (gameEnum.Train1unlocked, "true");
			if (!PlayerPrefs.HasKey (gameEnum.Train2unlocked))
				PlayerPrefs.SetString (gameEnum.Train2unlocked, "false");
			if (!PlayerPrefs.HasKey (gameEnum.Train3unlocked))
				PlayerPrefs.SetString (gameEnum.Train3unlocked, "false");
			if (!PlayerPrefs.HasKey (gameEnum.Train4unlocked))
				PlayerPrefs.SetString (gameEnum.Train4unlocked, "false");
			if (!PlayerPrefs.HasKey (gameEnum.Train5unlocked))
				PlayerPrefs.SetString (gameEnum.Train5unlocked, "false");
			if (!PlayerPrefs.HasKey (gameEnum.Money))
				PlayerPrefs.SetString (gameEnum.Money, "0");
		}

		/// <summary>
		/// Resizes the direct children of each group from their authored size.
		/// Guitexscale.buttoncalculations receives the current inset size and a 1280 by 720
		/// reference and sets the divisors read on the next line. Width and height are both divided
		/// from Screen.width, so a button keeps its proportions on any screen width.
		/// </summary>
		void Scaleguitextures ()
		{
			foreach (Transform menu in Menugroup) {
				Guitexscale.buttoncalculations (menu.guiTexture.pixelInset.width, menu.guiTexture.pixelInset.height, 1280, 720);
				menu.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
			}
		
			foreach (Transform set in Settingsgroup) {
				Guitexscale.buttoncalculations (set.guiTexture.pixelInset.width, set.guiTexture.pixelInset.height, 1280, 720);
				set.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
			}
			foreach (Transform level in Levelgroup) {
				Guitexscale.buttoncalculations (level.guiTexture.pixelInset.width, level.guiTexture.pixelInset.height, 1280, 720);
				level.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
			}
			foreach (Transform upgrade in Upgradegroup) {
				Guitexscale.buttoncalculations (upgrade.guiTexture.pixelInset.width, upgrade.guiTexture.pixelInset.height, 1280, 720);
				upgrade.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
			}
			foreach (Transform levels in Levelsparent) {
				Guitexscale.buttoncalculations (levels.guiTexture.pixelInset.width, levels.guiTexture.pixelInset.height, 1280, 720);
				levels.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
			}
			foreach (Transform store in Storegroup) {
				Guitexscale.buttoncalculations (store.guiTexture.pixelInset.width, store.guiTexture.pixelInset.height, 1280, 720);
				store.guiTexture.pixelInset = new Rect (0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
			}
		}
	}
