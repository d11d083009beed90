/*
 * Provides in-game pause and restart buttons and a pause pop-up. Pausing sets Time.timeScale to 0,
 * shows the pop-up and clears the static playSound, which Update copies onto the camera's
 * AudioSource every frame. The full-screen pop-up offers resume, main menu and restart. Every way
 * out of it sets timeScale back to 1. Both restart buttons choose the scene from levelSelction.k.
 */
using UnityEngine;

public class GUiScript : MonoBehaviour {
	public GUISkin myskin;
	public  GUIStyle pause; //pause button
	public  GUIStyle restart;
	public Texture2D popUp; //popUp BackGround 

	public GUIStyle resume;
	public GUIStyle menu;
	public GUIStyle restart_G;  

	/// <summary>
	/// True when the next press of the pause button should pause the game; each press flips it.
	/// </summary>
	public bool canPause;
	bool popingUp = false;
	public static int i;

	/// <summary>
	/// Public static, so other scripts can set it; Update copies it onto the camera's AudioSource
	/// every frame.
	/// </summary>
	public static bool playSound;

	bool pauseButtons = true;
	/// <summary>
	/// Every time the component is enabled, it caches an interstitial for the default Chartboost
	/// location and then requests that it be shown.
	/// </summary>
	void OnEnable(){
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}
	// Use this for initialization
	void Start () {
		playSound = true;
		canPause = true;
		i = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(playSound == true){
			GameObject.Find("MainCamera").GetComponent<AudioSource>().enabled = true;
		}
		else{
			GameObject.Find("MainCamera").GetComponent<AudioSource>().enabled = false;
		}
	}
	//GUI
	void OnGUI () {
		if(pauseButtons == true){
			// On a 1920 by 1080 screen this button is at x 960 + 457 = 1417, y 0, and 240 by 81
			// pixels; the restart button beside it starts at x 1671.
			if(GUI.Button(new Rect(Screen.width/2+Screen.width/4.2f,Screen.height/2-Screen.height/2f,Screen.width/8,Screen.height/13.2f),"",pause)){
				ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
				if(canPause == true){
					playSound = false;
					popingUp = true;
					// With timeScale at 0, scaled time and physics stop, but OnGUI and Update
					// still run, so the pop-up buttons keep responding.
					Time.timeScale = 0;
					canPause = false;  
				}
				else
				{
					popingUp = false;
					
					Time.timeScale = 1;
					canPause = true;
				}
			}	
			if(GUI.Button(new Rect(Screen.width/2+Screen.width/2.7f,Screen.height/2-Screen.height/2f,Screen.width/8,Screen.height/13.2f),"",restart)){
				Time.timeScale = 1;
				// A k from 1 to 9 loads scene level01 to level09; any other value resets timeScale
				// but loads nothing.
				if(levelSelction.k == 1){
					
					Application.LoadLevel("level01");
					Debug.Log("GuiScript "+levelSelction.k);
					
				}
				else if(levelSelction.k == 2){
					Application.LoadLevel("level02");
					
					Debug.Log("GuiScript "+levelSelction.k);
				}
				else if(levelSelction.k == 3){
					Application.LoadLevel("level03");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 4){
					Application.LoadLevel("level04");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 5){
					Application.LoadLevel("level05");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 6){
					Application.LoadLevel("level06");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				else if(levelSelction.k == 7){
					Application.LoadLevel("level07");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 8){
					Application.LoadLevel("level08");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 9){
					Application.LoadLevel("level09");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
			}
		}
		
		
		if(popingUp == true)
		{
			// The top buttons are hidden in the same OnGUI pass in which the pop-up first appears,
			// so the pause toggle can't be pressed again until resume brings them back.
			pauseButtons = false;
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), popUp, ScaleMode.StretchToFill,true);
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/2.7f,Screen.height/2+Screen.height/20,Screen.width/5,Screen.height/8.5f),"",resume)){
				playSound = true;
				canPause = true; 
				
				Time.timeScale = 1;
				
				popingUp = false;
				pauseButtons = true;
				
			}//end of Resume
			
			
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/11,Screen.height/2+Screen.height/20,Screen.width/5,Screen.height/8.5f),"",menu )	){
				
				// Time.timeScale is global and keeps its value across scene loads, so it is set
				// back to 1 first; otherwise the menu would open frozen.
				Time.timeScale = 1;
				Application.LoadLevel("level_Menu");
				
				
			}//end of MainMenu
			
			if(GUI.Button(new Rect(Screen.width/2+Screen.width/5.5f,Screen.height/2+Screen.height/20,Screen.width/5,Screen.height/8.5f),"",restart_G)){
				
				Time.timeScale = 1;
				if(levelSelction.k == 1){
					
					Application.LoadLevel("level01");
					Debug.Log("GuiScript "+levelSelction.k);
					
				}
				else if(levelSelction.k == 2){
					Application.LoadLevel("level02");
					
					Debug.Log("GuiScript "+levelSelction.k);
				}
				else if(levelSelction.k == 3){
					Application.LoadLevel("level03");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 4){
					Application.LoadLevel("level04");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 5){
					Application.LoadLevel("level05");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 6){
					Application.LoadLevel("level06");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				else if(levelSelction.k == 7){
					Application.LoadLevel("level07");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 8){
					Application.LoadLevel("level08");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
				else if(levelSelction.k == 9){
					Application.LoadLevel("level09");
					Debug.Log("GuiScript "+levelSelction.k);
				}
				
			}//end of restart
			
			
			
			
		}//pop up if 
		
		
	}
}
