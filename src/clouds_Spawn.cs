/*
 * Spawns e_Plane01 enemies at a random x along the top of the view, first after 5 seconds and then
 * every 3 seconds.
 */
using UnityEngine;

public class clouds_Spawn : MonoBehaviour {
	public GameObject e_Plane01;

	public float maxSpawnRateinSeconds = 5f;
	void Start () {
		Invoke ("SpawnEnemy", maxSpawnRateinSeconds);
		InvokeRepeating("IncreaseSpawnRate", 0f, 120f);
	}

	void SpawnEnemy(){
		Vector2 bottomLeftCorner=Camera.main.ViewportToWorldPoint (new Vector2(-0.2f, -0.4f));
		Vector2 topRightCorner=Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f));
		
		GameObject plane =(GameObject)Instantiate (e_Plane01);
		plane.transform.position = new Vector2 (Random.Range (bottomLeftCorner.x, topRightCorner.x), topRightCorner.y);
		
		ScheduleNextEnemySpawn ();
	}
	
	void ScheduleNextEnemySpawn(){
		float spawnInSeconds;
		
		if (maxSpawnRateinSeconds < 1f) {
			spawnInSeconds=Random.Range(3f, maxSpawnRateinSeconds);
		}else{
			spawnInSeconds=3f;
		}
		Invoke ("SpawnEnemy", spawnInSeconds);
	}
	/// <summary>
	/// Runs every 120 seconds: from the default 5 it drops to 4 at time 0, then to 3 at 120
	/// seconds, where it cancels itself.
	/// </summary>
	void IncreaseSpawnRate(){
		if (maxSpawnRateinSeconds > 3f) {
			maxSpawnRateinSeconds--;
		}
		
		
		if (maxSpawnRateinSeconds == 3f) {
			CancelInvoke("IncreaseSpawnRate");
		}
	}
}
