/*
 * Runs one level's session: it spawns the player's chosen plane, keeps score, stars and kills in
 * static fields that other scripts update, and draws the game-over and level-complete screens with
 * immediate-mode GUI. Awake places the plane picked by PlaneNo, and Start resets the per-level
 * statics, since static fields keep their values across scene loads. When complete is raised,
 * Update saves the next unlocked level and sets levelCompleted a second later. OnGUI then pauses
 * time, adds the level score into the saved total once, and reloads or leaves scenes from its
 * buttons.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour
{
    public GameObject f_Plane01;
    public GameObject f_Plane02;
    public GameObject f_Plane03;
    public GameObject E_plane04;

    public Texture2D sample;
    public Texture2D levels;
    public Texture2D skyLevel;
    public Texture2D levelComplete;

    /// <summary>
    /// Static so that enemy and player scripts can read and write the game state without holding a
    /// reference to this component.
    /// </summary>
    public static bool gameOver = false;
    public static bool levelCompleted = false;
    public GUISkin guiSkin;
    public GUIStyle restart;
    public GUIStyle main_Menu;
    public GUIStyle credit;
    public GUIStyle next;
    public GUIStyle back;
    public GUIStyle level01;
    public GUIStyle level02;
    public GUIStyle level03;
    public GUIStyle displayScore;
    public GUIStyle displayStar;

    /// <summary>
    /// Selects which of the three player plane prefabs Awake and Spawn create; only 0, 1 and 2
    /// spawn anything.
    /// </summary>
    public static int PlaneNo = 0;

    public static int levelNo = 0;

    public static int totalScore = 0;
    public static int score = 0;
    public static int star = 0;
    public static int bigPlanes = 0;
    public static int lives = 3;
    int i = 0;
    bool levelRestart = false;
    /// <summary>
    /// Static copies of the shield and power-up prefabs, filled in Start, so other scripts such as
    /// destroyEnemy.Drop can instantiate them.
    /// </summary>
    public static GameObject sheilding;
    public GameObject sheildsUp;
    public static GameObject powerUp;
    public GameObject powerUPPrefab;
    /// <summary>
    /// Set to the level number when that level's kill target is met; 0 means the level is still
    /// running.
    /// </summary>
    public static int complete = 0;
    /// <summary>
    /// Guards OnGUI so the level score is added to totalScore only once, even though OnGUI runs
    /// several times per frame.
    /// </summary>
    public static bool counter = false;
	
	/// <summary>
	/// Awake runs before any Start, so the player's plane exists at (-0.05, -6.3) before other
	/// scripts initialise.
	/// </summary>
	void Awake(){
		switch (PlaneNo)
		{
			case 0:
			Instantiate (f_Plane01, new Vector3 (-0.05f, -6.3f, 0), transform.rotation);
			break;

			case 1:
			Instantiate (f_Plane02, new Vector3 (-0.05f, -6.3f, 0), transform.rotation);
			break;

			case 2:
			Instantiate (f_Plane03, new Vector3 (-0.05f, -6.3f, 0), transform.rotation);
			break;
		}
	}
	void Start ()
	{
        // GetInt returns 0 when the key has never been saved, so the first run starts from a total
        // of 0.
        totalScore = PlayerPrefs.GetInt("storeScore");
        // Undoes the pause that either end screen applies, so a reloaded level runs at normal
        // speed.
        Time.timeScale = 1;
        powerUp = powerUPPrefab;
        sheilding = sheildsUp;
		gameOver = false;
		levelCompleted = false;
        // Reset here because these statics would otherwise carry over from the previous level or
        // attempt.
        score = 0;
		lives = 3;
        star = 0;
        bigPlanes = 0;
		complete = 0;
        counter = true;
	}

    IEnumerator wait(float sec)
    {
        // The level-complete screen appears sec seconds after the win condition is met.
        yield return new WaitForSeconds(sec);
        levelCompleted = true;
    }

    /// <summary>
    /// Escape always returns to the menu scene, even from an end screen.
    /// </summary>
    void Update()
    {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("level_Menu");
		}
        // Each branch runs on every frame while complete holds its value, writing the same
        // SavedLevel and starting another one-second wait. For example, complete 3 saves
        // SavedLevel 4.
        if(complete == 1)
        {
            PlayerPrefs.SetInt("SavedLevel", 2);
            StartCoroutine(wait(1f));
        }

        if (complete == 2)
        {
            PlayerPrefs.SetInt("SavedLevel", 3);
            StartCoroutine(wait(1f));
        }

        if (complete == 3)
        {
            PlayerPrefs.SetInt("SavedLevel", 4);
            StartCoroutine(wait(1f));
        }
		if (complete == 4)
		{
			PlayerPrefs.SetInt("SavedLevel", 5);
			StartCoroutine(wait(1f));
		}
		if (complete == 5)
		{
			PlayerPrefs.SetInt("SavedLevel", 6);
			StartCoroutine(wait(1f));
		}

		if (complete == 6)
		{
			PlayerPrefs.SetInt("SavedLevel", 7);
			StartCoroutine(wait(1f));
		}
		if (complete == 7)
		{
			PlayerPrefs.SetInt("SavedLevel", 8);
			StartCoroutine(wait(1f));
		}
		if (complete == 8)
		{
			PlayerPrefs.SetInt("SavedLevel", 9);
			StartCoroutine(wait(1f));
		}
		if(complete == 9)
		{
			// After level 9, SavedLevel goes back to 1 rather than 10.
			PlayerPrefs.SetInt("SavedLevel", 1);
			StartCoroutine(wait(1f));
		}
		Debug.Log ("Total Score : " + totalScore);
	}

	/// <summary>
	/// Respawns the same plane prefab as Awake, at the same spot, after a one-second delay.
	/// </summary>
	IEnumerator Spawn(){
        
		yield return new WaitForSeconds(1);
		switch (PlaneNo)
		{
			case 0:
			Instantiate (f_Plane01, new Vector3 (-0.05f, -6.3f,0), transform.rotation);
			break;

			case 1:
			Instantiate (f_Plane02, new Vector3 (-0.05f, -6.3f, 0), transform.rotation);
			break;

			case 2:
			Instantiate (f_Plane03, new Vector3 (-0.05f, -6.3f, 0), transform.rotation);
			break;
		}
       
    }

	public void Respawn(){
		StartCoroutine (Spawn ());
	}
	public void AddScore(int newScoreValue){
		score += newScoreValue;
	}


    public void AddStar(int starAdd)
    {
        star += starAdd;
    }
   
	/// <summary>
	/// Both end screens share one layout: the left button sits at (w/2 - w/3.5, h/2 + h/6) with
	/// size w/5 by h/9; on a 1000x600 screen that is about (214, 400), 200 by 66.
	/// </summary>
	void OnGUI()
	{
		
			
		if (gameOver)
		{
			// Freezes scaled time, stopping movement and timed spawns behind the overlay.
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect (0,0, Screen.width, Screen.height+(Screen.height/8)), sample);
			GUI.Label(new Rect ( ((Screen.width / 2)-(Screen.width/3.5f)),((Screen.height / 2 )- (Screen.height/25)),Screen.width / 5,Screen.height/9), "         Score's : "+score,displayScore);
			GUI.Label(new Rect ( ((Screen.width / 2)-(Screen.width/3.5f)),((Screen.height / 2 )+ (Screen.height/20)),Screen.width / 5,Screen.height/9), "           Star's : "+star,displayStar);
            if (GUI.Button(new Rect(((Screen.width / 2)-(Screen.width/3.5f)), (Screen.height / 2)+(Screen.height/6f), Screen.width / 5,Screen.height/9), string.Empty,restart))
            {
                // The reload happens at the end of OnGUI, shared with the level-complete screen.
                levelRestart = true;
            }
            if (GUI.Button(new Rect(((Screen.width / 2) + (Screen.width / 11)),((Screen.height / 2) + (Screen.height / 6f)), Screen.width / 5, Screen.height / 9), string.Empty,main_Menu))
            {

                Application.LoadLevel("level_Menu");
            }
        }
		Debug.Log ("Total Score : " + totalScore);
        if (levelCompleted)
         {
			Time.timeScale = 0;
			// Adds score to totalScore and saves it once; Start sets counter back to true for the
			// next level.
			if (counter)
			{
                totalScore += score;
                PlayerPrefs.SetInt("storeScore", totalScore);
                counter = false;
			}
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height + (Screen.height / 8)), levelComplete, ScaleMode.StretchToFill, true);
			GUI.Label(new Rect ( ((Screen.width / 2)-(Screen.width/3.9f)),((Screen.height / 2 )- (Screen.height/7.5f)),Screen.width / 5,Screen.height/9), "         Total Score : "+totalScore,displayScore);
			GUI.Label(new Rect ( ((Screen.width / 2)-(Screen.width/3.5f)),((Screen.height / 2 )- (Screen.height/25)),Screen.width / 5,Screen.height/9), "         Score's : "+score,displayScore);
			GUI.Label(new Rect ( ((Screen.width / 2)-(Screen.width/3.5f)),((Screen.height / 2 )+ (Screen.height/20)),Screen.width / 5,Screen.height/9), "           Star's : "+star,displayStar);

            if (GUI.Button(new Rect(((Screen.width / 2) - (Screen.width / 3.5f)), (Screen.height / 2) + (Screen.height / 6f), Screen.width / 5, Screen.height / 9), string.Empty, restart))
            {
               

                levelRestart = true;
            }
            if (GUI.Button(new Rect(((Screen.width / 2) + (Screen.width / 11)), ((Screen.height / 2) + (Screen.height / 6f)), Screen.width / 5, Screen.height / 9), string.Empty,next))
            {
                // Next goes to the level selection scene rather than loading the following level
                // directly.
                Application.LoadLevel("levelSelection");
            }
        }

         // Reloads the scene for levelSelction.k, 1 to 9; any other value leaves levelRestart set
         // and loads nothing.
         if (levelRestart == true)
         {
			if (levelSelction.k == 1) {
				Application.LoadLevel ("level01");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 2) {
				Application.LoadLevel ("level02");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 3) {
				Application.LoadLevel ("level03");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 4) {
				Application.LoadLevel ("level04");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 5) {
				Application.LoadLevel ("level05");
				Debug.Log ("GuiScript " + levelSelction.k);

			} else if (levelSelction.k == 6) {
				Application.LoadLevel ("level06");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 7) {
				Application.LoadLevel ("level07");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 8) {
				Application.LoadLevel ("level08");
				Debug.Log ("GuiScript " + levelSelction.k);
			} else if (levelSelction.k == 9) {
				Application.LoadLevel ("level09");
				Debug.Log ("GuiScript " + levelSelction.k);

				}
            
        }
        

    }


}
