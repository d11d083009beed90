/*
 * Level-select screen for nine levels, split over three pages of three. Start turns the saved
 * progress value from PlayerPrefs into one levelReached flag. Update widens that flag into the
 * levelN unlock flags and decides which page arrows show. OnGUI draws the current page, placing
 * locked placeholders or playable buttons, and loads the chosen scene. The page field ties the
 * three methods together: OnGUI changes it through the arrows, and Update republishes it to
 * GameController.levelNo every frame.
 */
using UnityEngine;

public class levelSelction : MonoBehaviour 
{
	public GUISkin GUISkin;
	public GUIStyle left;
	public GUIStyle right;
	public GUIStyle play;
	public Texture2D selecting_BG;
	public Texture2D skyLevels;
	public Texture2D spaceLevels;
	public Texture2D earthLevels;
	public GUIStyle level01;
	public GUIStyle level02;
	public GUIStyle level03;
	public GUIStyle levelLocked;
	/// <summary>
	/// Start clears flags 01 through 09 and then sets at most one of them, the one matching the
	/// saved level number.
	/// </summary>
	public bool levelReached01, levelReached02, levelReached03, levelReached04, levelReached05, levelReached06, levelReached07, levelReached08, levelReached09, levelReached0;

	/// <summary>
	/// Progress value read from the SavedLevel key; 1 to 9 each map to one flag, and any other
	/// value leaves only level 1 open.
	/// </summary>
	int savedLevel;

	/// <summary>
	/// Per-slot flags for drawing a locked placeholder. They start true, and OnGUI clears them once
	/// it finds the matching level open, so a placeholder disappears from the next OnGUI call
	/// onward.
	/// </summary>
	bool level01Locked = true;
	bool level02Locked = true;
	bool level03Locked = true;
	bool level04Locked = true;
	bool level05Locked = true;
	bool level06Locked = true;
	bool level07Locked = true;
	bool level08Locked = true;
	bool level09Locked = true;

    /// <summary>
    /// Global number (1 to 9) of the chosen level, set just before its scene loads; being static,
    /// it stays readable after the scene changes.
    /// </summary>
    public static int k = 0;

	void Start()
	{
		// Time.timeScale persists across scene loads, so this restores normal speed whatever the
		// previous scene left it at.
		Time.timeScale = 1f;
        if (PlayerPrefs.HasKey("SavedLevel"))

        {
            savedLevel = PlayerPrefs.GetInt("SavedLevel");
        }

        else

        {
            // On first run, store 0 so later reads find the key; 0 matches no flag below, which
            // leaves only level 1 unlocked.
            PlayerPrefs.SetInt("SavedLevel", 0);
            savedLevel = PlayerPrefs.GetInt("SavedLevel");
        }
		// Level 1 is open whatever the saved progress.
		level1 = true;
			levelReached01 = false;
			levelReached02 = false;
			levelReached03 = false;
			levelReached04 = false;
			levelReached05 = false;
			levelReached06 = false;
			levelReached07 = false;
			levelReached08 = false;
			levelReached09 = false;

        // Only the flag equal to savedLevel is set here, and Update expands it to every lower
        // level. For example, savedLevel 5 sets levelReached05, and Update then opens level1
        // through level5.
        if(savedLevel == 1)
        {
            levelReached01 = true;
        }
        if(savedLevel == 2)
        {
            levelReached02 = true;
        }
        if(savedLevel == 3)
        {
            levelReached03 = true;
        }
        if (savedLevel == 4)
        {
            levelReached04 = true;
        }
        if (savedLevel == 5)
        {
            levelReached05 = true;
        }
        if(savedLevel == 6)
        {
            levelReached06 = true;
        }
        if (savedLevel == 7)
        {
            levelReached07 = true;
        }
        if (savedLevel == 8)
        {
            levelReached08 = true;
        }
        if (savedLevel == 9)
        {
            levelReached09 = true;
        }
	}	

	/// <summary>
	/// Unlock flags read by OnGUI; Update sets them to true but never back to false.
	/// </summary>
	bool level1, level2, level3, level4, level5, level6, level7, level8, level9;

	/// <summary>
	/// Current page: 0 shows sky levels 1-3, 1 shows space levels 4-6, and 2 shows earth levels
	/// 7-9.
	/// </summary>
	int page;
	bool leftButton, rightButton;

	void Update()
	{
        // Set every frame, so GameController.levelNo holds the visible page index (0 to 2), not a
        // level number.
        GameController.levelNo = page;

		// Arrow visibility: the first page shows only the right arrow, the last page only the
		// left, and the middle page both.
		if(page <= 0)
		{
			leftButton = false;
			rightButton = true;
		}
		if(page >= 2)
		{
			rightButton = false;
			leftButton = true;
		}
		if(page == 1)
		{
			rightButton = true;
			leftButton = true;
		}

	
		// Escape returns to the playerSelection scene from any page.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("playerSelection");
		}

//================================== LEVELS =========================================

		if(levelReached01)
		{
			level1 = true;
		}
		// Each reached flag opens its own level and every level before it, so the single flag
		// Start set is enough to open all earlier levels too.
		if(levelReached02)
		{
			level1 = true;
			level2 = true;
		}
		if(levelReached03)
		{
			level1 = true;
			level2 = true;
			level3 = true;
		}
		if(levelReached04)
		{
			level1 = true;
			level2 = true;
			level3 = true;
			level4 = true;
		}
		if(levelReached05)
		{
			level1 = true;
			level2 = true;
			level3 = true;
			level4 = true;
			level5 = true;
		}
		if(levelReached06)
		{
			level1 = true;
			level2 = true;
			level3 = true;
			level4 = true;
			level5 = true;
			level6 = true;
		}
		if(levelReached07)
		{
			level1 = true;
			level2 = true;
			level3 = true;
			level4 = true;
			level5 = true;
			level6 = true;
			level7 = true;
		}
		if(levelReached08)
		{
			level1 = true;
			level2 = true;
			level3 = true;
			level4 = true;
			level5 = true;
			level6 = true;
			level7 = true;
			level8 = true;
		}
		if(levelReached09)
		{
			level1 = true;
			level2 = true;
			level3 = true;
			level4 = true;
			level5 = true;
			level6 = true;
			level7 = true;
			level8 = true;
			level9 = true;
		}
	}

	/// <summary>
	/// Each page draws its background, then locked placeholders, then real buttons in the same
	/// three slots: top at height/2 - height/8, middle at height/2, bottom at height/2 + height/8.
	/// On a 1080-high screen that is top 405, middle 540 and bottom 675, each 90
	/// high.
	/// </summary>
	void OnGUI()
	{
		// Each case draws its page background over the whole screen, then draws a locked
		// placeholder in every slot whose lock flag is still set.
		switch(page)
		{
		case 0:
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),skyLevels,ScaleMode.StretchToFill, true);

			if(level01Locked)
			{
				// Slots are half the screen wide and centred: on a 1920-wide screen, x is 960 -
				// 480 = 480 and the width is 960.
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2 - Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			if(level02Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2  , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			if(level03Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2 + Screen.height / 8  , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}

			// Lock flags are written after the placeholders above were drawn, so they take effect
			// on the next OnGUI call. Later blocks overwrite earlier ones: with level1 and level2
			// open but not level3, slots 1 and 2 end unlocked and slot 3 stays locked.
			if(level1)
			{
				// A click stores the global level number in k before loading the scene.
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 - Screen.height / 8  ,Screen.width / 2 , Screen.height / 12) , "                 1", level01)) 
				{
                    k = 1;
                    Debug.Log(k);
					Application.LoadLevel("level01");
				}
				level01Locked = false;
				level02Locked = true;
				level03Locked = true;
			} //if
			if(level2)
			{
				level01Locked = false;
				level02Locked = false;
				level03Locked = true;

				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 , Screen.width / 2 , Screen.height / 12),  "                 2" , level02)) 
				{
                    k = 2;
					Debug.Log("level02");
                    Debug.Log(k);
                    Application.LoadLevel("level02");
				}
			}
			if(level3)
			{
				level01Locked = false;
				level02Locked = false;
				level03Locked = false;
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 + Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , "                 3" ,level03)) 
				{
                    k = 3;
					Debug.Log("level03");
                    Debug.Log(k);
                    Application.LoadLevel("level03");
				}
			}

			break;
		} //case 0
		case 1:
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),spaceLevels,ScaleMode.StretchToFill, true);
			
			if(level04Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2 - Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			if(level05Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2  , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			if(level06Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2 + Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			
			// Page 1 reuses the level01-03 styles and the labels 1 to 3, so a label gives the slot
			// position on the page while k carries the global number 4 to 6. If level4 is still
			// closed, all three lock flags stay true and every slot shows a placeholder.
			if(level4)
			{
				Debug.Log("before level04");
				level04Locked = false;
				level05Locked = true;
				level06Locked = true;
				
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 - Screen.height / 8   ,Screen.width / 2 , Screen.height / 12) , "                 1" ,level01)) 
				{
                    k = 4;
					Debug.Log("level04");
                    Debug.Log(k);
                    Application.LoadLevel("level04");
				}
			} //if
			if(level5)
			{
				level04Locked = false;
				level05Locked = false;
				level06Locked = true;
				
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 , Screen.width / 2 , Screen.height / 12),  "                 2" , level02)) 
				{
                    k = 5;
                    Debug.Log(k);
                    Application.LoadLevel("level05");
				}
			}
			if(level6)
			{
				level04Locked = false;
				level05Locked = false;
				level06Locked = false;
				
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 + Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , "                 3" ,level03)) 
				{
                    k = 6;
                    Debug.Log(k);
                    Application.LoadLevel("level06");
				}
			}
			
			break;
		} //case 1
		case 2:
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),earthLevels,ScaleMode.StretchToFill, true);
			
			if(level07Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2 - Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			if(level08Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2  , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			if(level09Locked)
			{
				GUI.Button (new Rect(Screen.width / 2 - Screen.width / 4f , Screen.height / 2 + Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , string.Empty , levelLocked);
			}
			
			// Same pattern as page 1, with k set to 7, 8 or 9.
			if(level7)
			{
				level07Locked = false;
				level08Locked = true;
				level09Locked = true;
				
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 - Screen.height / 8   ,Screen.width / 2 , Screen.height / 12) , "                 1" ,level01)) 
				{
                    k = 7;
                    Debug.Log(k);
                    Application.LoadLevel("level07");
				}
			} //if
			if(level8)
			{
				level07Locked = false;
				level08Locked = false;
				level09Locked = true;
				
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 , Screen.width / 2 , Screen.height / 12),  "                 2" , level02)) 
				{
                    k = 8;
                    Debug.Log(k);
                    Application.LoadLevel("level08");
				}
			}
			if(level9)
			{
				level07Locked = false;
				level08Locked = false;
				level09Locked = false;
				
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4f, Screen.height / 2 + Screen.height / 8 , Screen.width / 2 , Screen.height / 12) , "                 3" ,level03)) 
				{
                    k = 9;
                    Debug.Log(k);
                    Application.LoadLevel("level09");
				}
			}
			
			break;
		} //case 2
		}
		
		// Arrows sit mid-height at the left and right edges; the clamps keep page within 0..2 even if
		// a click arrives while the arrow is being hidden.
		if(leftButton && GUI.Button (new Rect (Screen.width / 2 - Screen.width / 2.25f, Screen.height / 2 , Screen.width / 8 , Screen.height / 14.3f), string.Empty, left))
		{
			page--;
			if(page <= 0)
			{
				page = 0;
			}
		}
		// On a 1920-wide screen this arrow starts at x 1600 (960 + 640) and the left one near x
		// 107 (960 - 853.3); both are 240 wide.
		if(rightButton && GUI.Button (new Rect (Screen.width / 2 + Screen.width / 3f, Screen.height / 2 , Screen.width / 8 , Screen.height / 14.3f), string.Empty, right))
		{
			page++;
			if(page >= 2)
			{
				page = 2;
			}
		}
	}
}
