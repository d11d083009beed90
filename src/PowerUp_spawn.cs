/*
 * Spawns e_Plane01 at a random x along the top of the screen, then reschedules itself with Invoke
 * so spawns keep repeating. Every 90 seconds, starting at once, IncreaseSpawnRate lowers
 * maxSpawnRateinSeconds by one until it reaches 5.
 */
using UnityEngine;



public class PowerUp_spawn : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
		// The first spawn waits the inspector value, before IncreaseSpawnRate has run.
		Invoke ("SpawnEnemy", maxSpawnRateinSeconds);
		InvokeRepeating ("IncreaseSpawnRate", 0f, 90f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		void SpawnEnemy(){

		Vector2 minScreen = Camera.main.ViewportToWorldPoint (new Vector2 (0, 0));
		Vector2 maxScreen = Camera.main.ViewportToWorldPoint (new Vector2 (1, 1));

		GameObject enemy = (GameObject)Instantiate(e_Plane01);
		enemy.transform.position = new Vector2(Random.Range(minScreen.x,maxScreen.x),maxScreen.y);


		ScheduleNextEnemySpawn();
	}

	void ScheduleNextEnemySpawn(){

		float SpawnInSeconds;
		// With maxSpawnRateinSeconds at 6 the delay is random between 5 and 6 seconds; from 7 up
		// it is a fixed 5.
		if (maxSpawnRateinSeconds < 7f) {
			SpawnInSeconds = Random.Range (5f, maxSpawnRateinSeconds);
		} else {
			SpawnInSeconds = 5f;
		}
		Invoke ("SpawnEnemy", SpawnInSeconds);

	}

	void IncreaseSpawnRate(){

		// Starting at 8, the value steps to 7, 6 and 5 at 90-second intervals, then the repeat is
		// cancelled; the default 5 cancels on the first call. A fractional start never equals 5
		// exactly, so that repeat is not cancelled.
		if (maxSpawnRateinSeconds > 5f) {
			maxSpawnRateinSeconds --;
		}
		if (maxSpawnRateinSeconds == 5f) {
			CancelInvoke ("IncreaseSpawnRate");

		}
	}

	public GameObject e_Plane01;
	public float maxSpawnRateinSeconds = 5f;

}
