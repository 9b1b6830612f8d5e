/*
 * Shows the level-fail panel, but only when isLevelCompleted is not "true". It then marks the
 * level as failed, moves the driving controls out of view and rescales each child GUI texture. It
 * tweens the title, buttons, box and background into place and runs the fail-page actions after
 * 0.25 s. Update sends each mouse-down to clickcontrol, where Home loads Menu, Moregames calls
 * out, and Restart reloads the current scene.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.GetString("isLevelCompleted")!="true"){
			
			

		
			// Levelcomplete requires this to be "false", so writing it here keeps the complete
			// panel from showing afterwards.
			PlayerPrefs.SetString("isLevelFailed","true");
			
			// x 10 lies well outside the 0 to 1 range used by the tweened GUI positions, so these
			// controls leave the screen.
			GameObject.Find("Left").transform.position= new Vector3(10, 0, 0);
			GameObject.Find("Accel").transform.position= new Vector3(10, 0, 0);
			GameObject.Find("Right").transform.position= new Vector3(10, 0, 0);
			GameObject.Find("Basetexture").transform.position= new Vector3(10, 0, 0);
			
			foreach (Transform d in transform)
			{
				Guitexscale.buttoncalculations(d.guiTexture.pixelInset.width, d.guiTexture.pixelInset.height, 1280 , 720 );
				d.guiTexture.pixelInset= new Rect(0f,0f, Screen.width/Guitexscale.widthdivisor, Screen.width/Guitexscale.heightdivisor);
			}
			
			
			GameObject.Find("Bg").guiTexture.pixelInset= new Rect(0f, 0f, Screen.width, Screen.height);
			//Title
			iTween.MoveTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", 0.71, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));	
			iTween.MoveTo (GameObject.Find ("Home").gameObject, iTween.Hash ("y", 0.56, "time", 0.1f, "delay", 0.15, "easetype", "easeOutExpo"));	
			iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.38, "time", 0.1f, "delay", 0.18, "easetype", "easeOutExpo"));	
			iTween.MoveTo (GameObject.Find ("Restart").gameObject, iTween.Hash ("y", 0.47, "time", 0.1f, "delay", 0.17, "easetype", "easeOutExpo"));	
			
			 
		iTween.FadeTo(GameObject.Find("Box").gameObject, iTween.Hash ("alpha", 1, "y", Screen.width/0.5f,  "time", 0.1f, "delay", 0.2, "easetype", "easeOutExpo"));
			
			iTween.FadeTo(GameObject.Find("Bg").gameObject, iTween.Hash ("alpha", 0.5, "time", 0.1f, "delay", 0.12, "easetype", "easeOutExpo"));
			
			// Fires after the last tween has ended (0.2 delay plus 0.1 time).
			Invoke("delayrunaction",0.25f);
			
		}
		
	}
	void delayrunaction(){
		if(gameConfigs.mee){
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
		}
        print(" add in Level Fail");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if (Input.GetMouseButtonDown (0)) {
			
			clickcontrol (Input.mousePosition);
		}
		
	}
	
	
	void clickcontrol (Vector2 pos)
	{
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel ("Menu");
		}
		if (GameObject.Find ("Moregames").guiTexture.GetScreenRect().Contains (pos)) {
			
			GameConfigs2015.moreGames();
			
		}
		
		if(GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
		{
             print("replay clicked");
			// Reloads by the loaded scene's name, so whichever scene failed starts again.
			Application.LoadLevel (Application.loadedLevelName);
	

		}
	}
}
