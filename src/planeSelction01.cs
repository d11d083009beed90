/*
 * Runs a plane picker screen: left and right GUI buttons step an index that is clamped to 0..2,
 * Update copies it to GameController.PlaneNo each frame and enables only the buttons that can
 * still move, and OnGUI slides this object toward x = 0, -5 or -10 to bring the chosen plane into
 * view. The play button loads levelSelection, and Escape returns to level_Menu.
 */
using UnityEngine;

public class planeSelction01 : MonoBehaviour {
	

	public GUISkin GUISkin;
	public GUIStyle left;
	public GUIStyle right;
	public GUIStyle play;

	public GameObject BG;


	int planeNo;
	bool leftButton;
	bool rightButton;


	// Use this for initialization
	void Start () {
		// With a time scale of 0, Time.deltaTime would be 0 and the slide in OnGUI would not move.
		Time.timeScale = 1;
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{ 
			Application.LoadLevel("level_Menu");
			
		}
	}
	
	// Update is called once per frame
	void Update () {

		GameController.PlaneNo = planeNo;

		if (planeNo <= 0) {
			leftButton = false;
			rightButton = true;
				}
		if (planeNo >= 2) {
			rightButton = false;
			leftButton = true;
		}
		if (planeNo == 1) {
			rightButton = true;
			leftButton = true;
		}
		
		
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{ 
			Application.LoadLevel("level_Menu");
			
		}
		
	
	}
	void OnGUI ()
	{

		if(leftButton && GUI.Button(new Rect(Screen.width/2 -Screen.width/2.18f, Screen.height/2, Screen.width/8, Screen.height/14.3f), string.Empty, left))
		{
			planeNo--;

			if(planeNo <= 0)
			{
				planeNo = 0;
			}
		}

		if(rightButton && GUI.Button(new Rect(Screen.width/2 + Screen.width/2.9f, Screen.height/2, Screen.width/8, Screen.height/14.3f), string.Empty, right))
		{
			planeNo++;
			if(planeNo >= 2)
			{
				planeNo = 2;
			}
		}

		switch(planeNo)
		{
		case 0:
				// Each call moves x a fraction 5 * deltaTime of the remaining gap, so at 60 fps
				// about 8% per call gives an easing slide.
				transform.position = new Vector3(Mathf.Lerp(transform.position.x,     0    ,5* Time.deltaTime),0,0);
				break;
		case 1:
				transform.position = new Vector3(Mathf.Lerp(transform.position.x, -5f, 5 * Time.deltaTime),0,0);
				break;
		case 2:
				transform.position = new Vector3(Mathf.Lerp(transform.position.x,-10f,5 * Time.deltaTime),0,0);
				break;

		}

		if( GUI.Button(new Rect(Screen.width/2 - Screen.width/12, Screen.height/2 + Screen.height/2.8f, Screen.width/5.5f, Screen.height/10.2f), string.Empty, play))
		{
			Application.LoadLevel ("levelSelection");
		}
		
	}
}
