/*
 * Drops a clouds prefab at a random x across the top of the view, at z 4, and repeats the drop
 * every 5 seconds.
 */
using UnityEngine;

public class cloudsMove : MonoBehaviour {

	public GameObject clouds;
	public float maxSpawnRateinSeconds = 5f;
	void Start () {
		// The first cloud appears maxSpawnRateinSeconds after Start, 5 seconds by default.
		Invoke ("SpawnEnemy", maxSpawnRateinSeconds);
		InvokeRepeating("IncreaseSpawnRate", 0f, 180f);
	}
	
	void SpawnEnemy(){
		Vector2 bottomLeftCorner=Camera.main.ViewportToWorldPoint (new Vector2(-0.1f, -0.1f));
		Vector2 topRightCorner=Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f));
		
		GameObject cloud =(GameObject)Instantiate (clouds);
		cloud.transform.position = new Vector3 (Random.Range (bottomLeftCorner.x, topRightCorner.x), topRightCorner.y, 4f);
		
		ScheduleNextEnemySpawn ();
	}
	
	void ScheduleNextEnemySpawn(){
		float spawnInSeconds;
		
		if (maxSpawnRateinSeconds < 1f) {
			spawnInSeconds=Random.Range(5f, maxSpawnRateinSeconds);
		}else{
			spawnInSeconds=5f;
		}
		Invoke ("SpawnEnemy", spawnInSeconds);
	}
	
	
	void IncreaseSpawnRate(){
		// With the default of 5, the call made at time 0 finds the value equal to 5 and cancels
		// all later calls.
		if (maxSpawnRateinSeconds > 5f) {
			maxSpawnRateinSeconds--;
		}
		
		
		if (maxSpawnRateinSeconds == 5f) {
			CancelInvoke("IncreaseSpawnRate");
		}
	}
}
