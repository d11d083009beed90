/*
 * Draws "Score: " plus GameController.score near the top-left corner in the fontSize style, sized
 * as a fraction of the screen.
 */
using UnityEngine;



public class score_Label : MonoBehaviour {

	public GUIStyle score;
	public GUIStyle fontSize;

	void OnGUI()
	{
		// The x offset works out to about 2% of width: at 1000 pixels, 500 minus 478.5 gives 21.5.
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 2.09f, Screen.height / 2 - Screen.height / 1.99f, Screen.width / 5, Screen.height / 8), "Score: " + GameController.score,
			fontSize );
	}

}
