/*
 * Draws two icon buttons over the game: a 60-pixel pause button at the top near the right edge,
 * and a restart button lower down and further right. Clicking either one only writes a log
 * message.
 */
using UnityEngine;

public class pause_script : MonoBehaviour 
{

	public GUISkin mySkin;
	public GUIStyle pause;
	public GUIStyle restart;

	void Start () 
	{
	}
	
	void OnGUI () 
	{
		if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2.9f , Screen.height / 2 - Screen.height / 2f , 60 , 60) , string.Empty , pause))
		{
			Debug.Log("paused");
		}
		if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2.1f , Screen.height / 2 - Screen.height / 4f , Screen.width / 20 , Screen.height / 20) , string.Empty , restart))
		{
			Debug.Log("restart");
		}
	}
}
