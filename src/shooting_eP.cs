/*
 * Spawns one e_Plane03 and one e_Plane04 at a shared height near the top, each at its own random
 * x. It then reschedules itself with Invoke. IncreaseSpawnRate runs every 90 seconds, lowering
 * maxSpawnRateinSeconds by one while it is above 5.
 */
using UnityEngine;



public class shooting_eP : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Invoke ("SpawnEnemy", maxSpawnRateinSeconds);
		InvokeRepeating ("IncreaseSpawnRate", 0f, 90f);
	}

	void SpawnEnemy(){
		
		// Viewport x runs from -1 to 1, so x spans one screen width left of the screen out to its
		// right edge; y 0.92 puts both planes just below the top.
		Vector2 minScreen = Camera.main.ViewportToWorldPoint (new Vector2 (-1, -1));
		Vector2 maxScreen = Camera.main.ViewportToWorldPoint (new Vector2 (1, .92f));
		
		GameObject enemy = (GameObject)Instantiate(e_Plane03);
		enemy.transform.position = new Vector2(Random.Range(minScreen.x,maxScreen.x),maxScreen.y);

		GameObject enemy1 = (GameObject)Instantiate(e_Plane04);
		enemy1.transform.position = new Vector2(Random.Range(minScreen.x,maxScreen.x),maxScreen.y);
		
		ScheduleNextEnemySpawn();
	}
	
	void ScheduleNextEnemySpawn(){
		
		float SpawnInSeconds;
		// Only a value under 2 gives a random delay; at 2 and above the next spawn is always 5
		// seconds away.
		if (maxSpawnRateinSeconds < 2f) {
			SpawnInSeconds = Random.Range (5f, maxSpawnRateinSeconds);
		} else {
			SpawnInSeconds = 5f;
		}
		Invoke ("SpawnEnemy", SpawnInSeconds);
		
	}
	
	void IncreaseSpawnRate(){
		
		if (maxSpawnRateinSeconds > 5f) {
			maxSpawnRateinSeconds --;
		}
		// Cancels only on an exact 5, as happens when a whole-number start counts down.
		if (maxSpawnRateinSeconds == 5f) {
			CancelInvoke ("IncreaseSpawnRate");
			
		}
	}

	public GameObject e_Plane03;
	public GameObject e_Plane04;
	public float maxSpawnRateinSeconds = 5f;
}
