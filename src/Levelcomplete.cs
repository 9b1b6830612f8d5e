/*
 * Runs the level-complete screen. Start shows the panel only when the stored flags say the level
 * was completed and not failed: it plays a sound, rescales each child GUI texture of Levelgroup,
 * tweens the panel pieces into view, shows the level score and a bonus total, unlocks the next
 * level, adds the total to stored money and schedules page actions. On levels 3 and 7 a rating
 * popup is flagged and shown. While that flag is set, Update handles only the popup's two buttons;
 * after that, every mouse-down goes to clickcontrol.
 */
using UnityEngine;


public class Levelcomplete : MonoBehaviour
{
	public Transform Levelgroup;
	
	GameObject Levelscore;
	
	GameObject Totalscore;
	
	/// <summary>
	/// Set in Start on levels 3 and 7 and cleared by HideShowRating; Update reads it to decide
	/// which buttons take clicks.
	/// </summary>
	public bool showrating_popup;
	
	// Use this for initialization
	void Start (){


		// This runs before the completion check, so the flag is set on these levels even when the
		// panel is not shown.
		if (Leveltarget.currentlevel == 3 || Leveltarget.currentlevel == 7) {
			
			Debug.Log ("First Achievement & show game theme rating popup");
			showrating_popup = true;
			
		}


		// Only logs a message; nothing else changes here.
		if (PlayerPrefs.GetInt (gameEnum.Money) > 50000) {
			
			Debug.Log ("Second Achievement");
		}
		
		// Both flags are compared as exact strings; Levelfail writes "true" to isLevelFailed,
		// which keeps this panel hidden.
		if(PlayerPrefs.GetString("isLevelCompleted")=="true" && PlayerPrefs.GetString("isLevelFailed")=="false"){
			
		 	audio.Play();
			
	
		

			Levelscore= GameObject.Find("Levelscore");
			Totalscore= GameObject.Find("Totalscore");
			
		
			foreach(Transform mee in Levelgroup){
				
			    // Both new inset sizes come from Screen.width divided by the divisors that
			    // buttoncalculations produces from the texture's size and the 1280 by 720
			    // reference.
			    Guitexscale.buttoncalculations(mee.guiTexture.pixelInset.width, mee.guiTexture.pixelInset.height, 1280 , 720 );
			   	mee.guiTexture.pixelInset= new Rect(0f,0f, Screen.width/Guitexscale.widthdivisor, Screen.width/Guitexscale.heightdivisor);
				
				}
			   if(showrating_popup)
			   {
			     iTween.FadeTo(GameObject.Find("Rateme_Faded").gameObject, iTween.Hash ("alpha", 0.55f, "time", 0.1f,  "delay", 0.1, "easetype", "easeInExpo"));
				 iTween.MoveTo (GameObject.Find ("Rateme_popup").gameObject, iTween.Hash ("y", 0.26f, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Rateme_Yes").gameObject, iTween.Hash ("y",0.26f, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Rateme_No").gameObject, iTween.Hash ("y",0.26f, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
			   
			   }
			     iTween.FadeTo(GameObject.Find("Bg").gameObject, iTween.Hash ("alpha", 0.5, "time", 0.1f,  "delay", 0.1, "easetype", "easeInExpo"));
				 iTween.MoveTo (GameObject.Find ("Footerup").gameObject, iTween.Hash ("y", 0.84, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", 0, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Next").gameObject, iTween.Hash ("y",0.27, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.03, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Restart").gameObject, iTween.Hash ("y", 0.01, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Scorepopup").gameObject, iTween.Hash ("y", 0.91, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Gametext").gameObject, iTween.Hash ("y", 0.35, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
				 iTween.MoveTo (GameObject.Find ("Facebookl").gameObject, iTween.Hash ("y", 0.03, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
			   
				// Stretches the background inset to cover the whole screen at its current size.
				GameObject.Find("Bg").guiTexture.pixelInset= new Rect(0f, 0f, Screen.width, Screen.height);
			   
				iTween.MoveTo (Levelscore, iTween.Hash ("x", 0.54, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));	
				iTween.MoveTo (Totalscore, iTween.Hash ("x", 0.54, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));	
			   
				// Integer division, so a screen 1280 pixels wide gives a font size of 25.
				Levelscore.guiText.fontSize= Screen.width/50;
				Totalscore.guiText.fontSize= Screen.width/50;

                
				Levelscore.guiText.text= ""+ Leveltarget.mee.Levelscore;
			   
			
				// Unlocks only when the finished level is the highest unlocked one, so replaying
				// an earlier level leaves the count as it is; for example, with 4 unlocked and
				// level 4 finished, the count becomes 5.
				if(Leveltarget.currentlevel == PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
					PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);	
					
					
				}
				
				float newscore=0;
				// Finishing with more than half of Timeseconds still left earns 2.5 times the
				// level score, otherwise 2 times; for example, a score of 401 with Timeseconds 120
				// and Finishedtime 70 gives 1002.5, because 70 is more than 60.
				if(Leveltarget.mee.Finishedtime > (Leveltarget.mee.Timeseconds/2)){
					newscore=Leveltarget.mee.Levelscore*2.5f;
				}else{
					newscore=Leveltarget.mee.Levelscore*2f;
				}
	 
				
				Totalscore.guiText.text= ""+ newscore;
				
				
				
				// The cast drops the fraction, so a displayed total of 1002.5 adds 1002 to the
				// stored money.
				PlayerPrefs.SetInt(gameEnum.Money,PlayerPrefs.GetInt(gameEnum.Money)+(int)newscore);	
				

				GSConfig.checkAchievments();


				InvokeRepeating("submitScore",1f,1f);
				
				// The tweens end by 0.25 s (0.15 delay plus 0.1 time), so the page actions run
				// after the panel has settled.
				Invoke("delayrunaction",0.4f);
			  
			  
			  
			  
			}
			
		
		
		
	}
	
	
	/// <summary>
	/// Skipped when gameConfigs.mee tests false; otherwise it passes the level-complete page id.
	/// </summary>
	void delayrunaction(){
		if(gameConfigs.mee){
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		}
        print(" add in Level complete");
		
	}
	
	private void submitScore () {
	}

	/// <summary>
	/// Clearing the flag first lets the next frame's Update send clicks on to clickcontrol; the
	/// popup pieces move down to y -1.5, below the visible range.
	/// </summary>
	void HideShowRating()
	{
		showrating_popup=false;
		iTween.FadeTo(GameObject.Find("Rateme_Faded").gameObject, iTween.Hash ("alpha", 0f, "time", 0.1f,  "delay", 0.1, "easetype", "easeInExpo"));
		iTween.MoveTo (GameObject.Find ("Rateme_popup").gameObject, iTween.Hash ("y", -1.5f, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
		iTween.MoveTo (GameObject.Find ("Rateme_Yes").gameObject, iTween.Hash ("y",-1.5f, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
		iTween.MoveTo (GameObject.Find ("Rateme_No").gameObject, iTween.Hash ("y",-1.5f, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));	
	
	}

	// Update is called once per frame
	void Update (){
	
        // Returns early so the panel buttons ignore clicks while the popup is up.
        if(showrating_popup)
		{
			if (Input.GetMouseButtonDown (0)) {
		
				if (GameObject.Find ("Rateme_No").guiTexture.GetScreenRect().Contains (Input.mousePosition)) {
				
					HideShowRating();
				
				}

				if (GameObject.Find ("Rateme_Yes").guiTexture.GetScreenRect().Contains (Input.mousePosition)) {
					
					HideShowRating();
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnerel.traindrivingsimulator&hl=en");
				}
			}

			return;
		
		}


		
		
		if (Input.GetMouseButtonDown (0)) {
		
			clickcontrol (Input.mousePosition);
		}
		
	}
	
	
	void clickcontrol (Vector2 pos){
		
		// Level 10 sets islevelcomplete false; every other level sets it true before the menu
		// loads.
		if (GameObject.Find ("Next").guiTexture.GetScreenRect().Contains (pos)) {
			
			if(Leveltarget.currentlevel != 10){
			Menu.islevelcomplete=true;
			}else{
			Menu.islevelcomplete=false;	
			}
			
			Application.LoadLevel ("Menu");
		}
		
		if (GameObject.Find ("Restart").guiTexture.GetScreenRect().Contains (pos)) {

			// Builds the scene name from the level number, so level 3 reloads "LEVEL3".
			Application.LoadLevel ("LEVEL" + Leveltarget.currentlevel);
		}
		
		if (GameObject.Find ("Facebookl").guiTexture.HitTest (pos)) {
			GameConfigs2015.shareNew ();

		}

		if (GameObject.Find ("Moregames").guiTexture.GetScreenRect().Contains (pos)) {
			
			GameConfigs2015.moreGames();
			
		}
		
	}
}
