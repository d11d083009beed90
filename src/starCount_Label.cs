/*
 * Draws two labels near the top-left in screen-relative rectangles. The first has empty text, so
 * only the star style shows; the second, offset right, shows GameController.star in the count
 * style.
 */
using UnityEngine;



public class starCount_Label : MonoBehaviour {

	public GUIStyle star;
	public GUIStyle count;

	void OnGUI()
	{
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.05f, Screen.width / 7, Screen.height / 11.5f), string.Empty, 
		            star);
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 3.4f, Screen.height / 2 - Screen.height / 2.18f, Screen.width / 7, Screen.height / 10), string.Empty + GameController.star, 
		            count);

	}

}
