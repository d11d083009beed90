/*
 * Runs an upgrade shop screen that spends score on upgrade levels. Start loads the saved levels
 * and score from PlayerPrefs. Update turns each level into the price of its next upgrade. OnGUI
 * draws the shop and buys on click. Each purchase writes both the reduced score and the new level
 * back to PlayerPrefs at once, so what is stored matches what the shop shows.
 */
using UnityEngine;

public class gameStores : MonoBehaviour
{

	public Texture2D storeImage;

	public GUIStyle back;
	public GUIStyle shield;
	public GUIStyle power;
	public GUIStyle bullet;
	public GUIStyle missiles;
	public GUIStyle font;
	public GUIStyle font01;
	public GUIStyle font02;


	bool sheildClick = false;
	bool bulletClick = false;
	bool powerClick = false;
	bool missileClick = false;

	int sheild_Amount;
	int bullet_Amount;
	int missile_Amount;
	int power_Amount;

	/// <summary>
	/// Price of the next upgrade of each kind, recomputed from the matching level in every Update;
	/// being static, these are shared by every instance.
	/// </summary>
	public static int bulletUpgrade;
	public static int missileUpgrade;
	public static int powerUpgrade;
	public static int sheildUpgrade;

	/// <summary>
	/// The upgrade levels bought so far, as saved in PlayerPrefs.
	/// </summary>
	int sheildLevel, bulletLevel, missileLevel, powerLevel;

	// Use this for initialization
	void Start ()
	{

		sheild_Amount = 5000;
		bullet_Amount = 10000;
		missile_Amount = 15000;
		power_Amount = 20000;

		// PlayerPrefs.GetInt returns 0 for a key never saved, so a first run starts each upgrade
		// at level 0 and the score at 0.
		sheildLevel = PlayerPrefs.GetInt ("sheilding");
		bulletLevel = PlayerPrefs.GetInt ("bulletsShoot");
		missileLevel = PlayerPrefs.GetInt ("missilesShoot");
		powerLevel = PlayerPrefs.GetInt ("powerIncrease");

		// The shared total score is replaced by the saved store score, so the shop spends what was
		// last stored under this key.
		GameController.totalScore = PlayerPrefs.GetInt ("storeScore");

	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKey is true on every frame the key is held, so the menu load is requested on each
		// such frame.
		if (Input.GetKey(KeyCode.Escape))
		{

			Application.LoadLevel("level_Menu");

		}

		// The shield price is 5000 × (level + 1), so level 2 gives 15000. A level of 5 or more is
		// clamped to 5 and shows 30000, which the level check in OnGUI then refuses.
		if(sheildLevel == 0)
		{   
			sheildUpgrade = 5000;	
		}
		else if(sheildLevel == 1)
		{
			sheildUpgrade = 10000;
		}
		else if(sheildLevel == 2)
		{
			sheildUpgrade = 15000;
		}
		else if(sheildLevel == 3)
		{
			sheildUpgrade = 20000;
		}
		else if(sheildLevel == 4)
		{
			sheildUpgrade = 25000;
		}
		else if(sheildLevel >= 5)
		{
			sheildLevel = 5;
			sheildUpgrade = 30000;
		}

		// The bullet price steps by 10000 per level, from 10000 at level 0 to 60000 at the cap of
		// 5.
		if(bulletLevel == 0)
		{
			bulletUpgrade = 10000;
		}
		else if(bulletLevel == 1)
		{   
			bulletUpgrade = 20000;
		}
		else if(bulletLevel == 2)
		{
			bulletUpgrade = 30000;
		}
		else if(bulletLevel == 3)
		{
			bulletUpgrade = 40000;
		}
		else if(bulletLevel == 4)
		{
			bulletUpgrade = 50000;
		}
		else if(bulletLevel >= 5)
		{
			bulletLevel = 5;

			bulletUpgrade = 60000;
		}

		// Missile and power cap at level 4 instead of 5; missile goes from 15000 to 75000 in steps
		// of 15000.
		if(missileLevel == 0)
		{
			missileUpgrade = 15000;
		}
		else if(missileLevel == 1)
		{   
			missileUpgrade = 30000;
		}
		else if(missileLevel == 2)
		{
			missileUpgrade = 45000;
		}
		else if(missileLevel == 3)
		{
			missileUpgrade = 60000;
		}
		else if(missileLevel >= 4)
		{
			missileLevel = 4;
			missileUpgrade = 75000;
		}

		// Power goes from 20000 to 100000 in steps of 20000.
		if(powerLevel == 0)
		{
			powerUpgrade = 20000;
		}
		else if(powerLevel == 1)
		{   
			powerUpgrade = 40000;
		}
		else if(powerLevel == 2)
		{
			powerUpgrade = 60000;
		}
		else if(powerLevel == 3)
		{
			powerUpgrade = 80000;
		}
		else if(powerLevel >= 4)
		{
			powerLevel = 4;
			powerUpgrade = 100000;
		}



	}

	void OnGUI()
	{
		// The background is drawn first and stretched over the whole screen, so the buttons and
		// labels appear on top of it.
		GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), storeImage);
		 
		// Every rectangle is built from fractions of Screen.width and Screen.height, so the layout
		// scales with resolution; the buttons pass an empty string and get their look from their
		// GUIStyle.
		if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 4, Screen.height / 2 + Screen.height / 2.6f, Screen.width / 6, Screen.height / 10.5f), string.Empty, back))
		{
			Application.LoadLevel ("level_Menu");
		}

		 
		// sheild start
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 2.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 4, Screen.height / 6.5f), string.Empty, shield))
		{
			// A click buys only below the level cap and when the score covers the shown price. The
			// new score is saved right away, so the spent amount stays spent after quitting.
			if (GameController.totalScore >= sheildUpgrade && sheildLevel < 5)
			{
				GameController.totalScore = GameController.totalScore - sheildUpgrade;
				PlayerPrefs.SetInt ("storeScore", GameController.totalScore);
				// Example: with a score of 20000 and shield level 2 (price 15000), a click leaves
				// 5000 and level 3, and the next Update sets the price to 20000.
				sheildLevel += 1;
				sheild_Amount = sheild_Amount + 5000;
				if (sheild_Amount >= 30000)
				{
					sheild_Amount = 30000;
				}
				PlayerPrefs.SetInt ("sheilding", sheildLevel);

			}
			
		}
		// The price comes from the last Update, so right after a purchase this label still shows
		// the price just paid.
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 3.45f, Screen.height / 2 - Screen.height / 3.75f, Screen.width / 6, Screen.height / 10.5f), string.Empty + sheildUpgrade, font);
		// sheild end

		// bullet start
		if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10.5f, Screen.height / 2 - Screen.height / 4.5f,  Screen.width / 4, Screen.height / 6.5f), string.Empty, bullet))
		{
			if (GameController.totalScore >= bulletUpgrade && bulletLevel < 5)
			{
				
				GameController.totalScore = GameController.totalScore - bulletUpgrade;
				PlayerPrefs.SetInt ("storeScore", GameController.totalScore);
				bulletLevel += 1;
				bullet_Amount = bullet_Amount + 10000;
				if (bullet_Amount >= 10000)
				{
					bullet_Amount = 60000;
				}
				PlayerPrefs.SetInt ("bulletsShoot", bulletLevel);

			}

		}
		GUI.Label (new Rect (Screen.width / 2 + Screen.width / 8.0f, Screen.height / 2 - Screen.height / 3.75f, Screen.width / 6, Screen.height / 10.5f), string.Empty + bulletUpgrade, font);
		// bullet end

		// Missile start
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 2.9f, Screen.height / 2 + Screen.height / 9.5f,  Screen.width / 4, Screen.height / 6.5f), string.Empty, missiles))
		{
			// Missile purchases stop at level 4, the same cap that Update applies to missileLevel.
			if (GameController.totalScore >= missileUpgrade && missileLevel < 4)
			{
				GameController.totalScore = GameController.totalScore - missileUpgrade;
				PlayerPrefs.SetInt ("storeScore", GameController.totalScore);
				missileLevel += 1;
				missile_Amount = missile_Amount + 15000;
				if (missile_Amount >= 75000)
				{
					missile_Amount = 75000;
				}
				PlayerPrefs.SetInt ("missilesShoot", missileLevel);

			}


		}
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 3.4f, Screen.height / 2 + Screen.height / 16.0f, Screen.width / 6, Screen.height / 10.5f), string.Empty + missileUpgrade, font);
		// Missile end

		// power start
		if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10.5f, Screen.height / 2 + Screen.height / 9.5f,  Screen.width / 4, Screen.height / 6.5f), string.Empty, power))
		{
			if (GameController.totalScore >= powerUpgrade && powerLevel < 4)
			{
				GameController.totalScore = GameController.totalScore - powerUpgrade;
				PlayerPrefs.SetInt ("storeScore", GameController.totalScore);
				powerLevel += 1;
				power_Amount = power_Amount + 20000;
				if (power_Amount >= 100000)
				{
					power_Amount = 100000;
				}
				PlayerPrefs.SetInt ("powerIncrease", powerLevel);

			}

		}
		GUI.Label (new Rect (Screen.width / 2 + Screen.width / 8.0f, Screen.height / 2 + Screen.height / 16.0f, Screen.width / 6, Screen.height / 10.5f), string.Empty + powerUpgrade, font);
        // power end


		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 2.2f, Screen.height / 2 + Screen.height / 2.56f, Screen.width / 6, Screen.height / 10.5f), "Total Score: ", font01);
		// The score is read after all four buttons are handled, so a purchase made earlier in this
		// call already shows here.
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4.0f, Screen.height / 2 + Screen.height / 2.4f, Screen.width / 6, Screen.height / 10.5f), string.Empty + GameController.totalScore, font02);

	}
}
