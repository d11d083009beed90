/*
 * Shows the player's remaining lives as one of four textures at the top centre of the screen.
 * Update turns on the flag matching GameController.lives each frame. OnGUI checks the flags from 0
 * to 3, draws the texture of the first one set and clears the others. Nothing is drawn unless the
 * static livesOff is true; Start sets it true, and Update sets it false once
 * GameController.levelCompleted is true.
 */
using UnityEngine;
[ExecuteInEditMode()]
public class GUI_Lives : MonoBehaviour {
	
	
	public Texture2D live0;
	public Texture2D live1;
	public Texture2D live2;
	public Texture2D live3;
	bool lives0 = false;
	bool lives01 = false;
	bool lives02 = false;
	bool lives03 = false;
	public  static bool livesOff;
	// Use this for initialization
	void Start () {
		lives0 = false;
		lives01 = false;
		lives02 = false;
		lives03 = false;
		livesOff = true;
	
	}
	
	void OnGUI () {
		if(livesOff == true){
			if(lives0 == true){
				// On a 1920 by 1080 screen this rectangle is at x 960 - 64 = 896, y 0, and about
				// 492 by 74 pixels.
				GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/30,Screen.height/2-Screen.height/2,Screen.width/3.9f, Screen.height/14.5f), live0, ScaleMode.StretchToFill,true);
				lives01 =false;
				lives02 =false;
				lives03 =false;
			}
			if(lives01 == true){
				GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/30,Screen.height/2-Screen.height/2,Screen.width/3.9f, Screen.height/14.5f), live1, ScaleMode.StretchToFill,true);
				lives0 =false;
				lives02 =false;
				lives03 =false;
			}
			if(lives02 == true){
				GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/30,Screen.height/2-Screen.height/2,Screen.width/3.9f, Screen.height/14.5f), live2, ScaleMode.StretchToFill,true);
				lives01 =false;
				lives0 =false;
				lives03 =false;
			}
			if(lives03 == true){
				GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/30,Screen.height/2-Screen.height/2,Screen.width/3.9f, Screen.height/14.5f), live3, ScaleMode.StretchToFill,true);
				lives01 =false;
				lives02 =false;
				lives0 =false;
			}
		}
	}
	void Update() {
		if(GameController.levelCompleted == true){
			livesOff = false;
		}
		if(GameController.lives == 3){
			lives03 = true;}
		if(GameController.lives == 2){
			lives02 = true;}
		if(GameController.lives == 1){
			lives01 = true;}
		if(GameController.lives == 0){
			lives0 = true;}
		
	}
}
