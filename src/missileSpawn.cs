/*
 * Periodically launches a bullet_Go from this object toward the first E_planeTag found. The firing
 * interval is chosen from gameStores.missileUpgrade, and no bullet is made when no such target
 * exists.
 */
using UnityEngine;



public class missileSpawn : MonoBehaviour {

	public GameObject Bullet_Go;
	private float counter;

	// Update is called once per frame
	void Update () {

		// Counter grows 0.01 per frame, not per second, so the 1.4 threshold is reached after 140
		// frames whatever the frame rate. Thresholds: 30000 gives 1.4, 45000 gives 1.2, 60000
		// gives 0.9, 75000 gives 0.7, any other value above 1.55.
		counter += 0.01f;
		if (gameStores.missileUpgrade == 30000) {
			if (counter >= 1.4f) {
				FireEnemyBullet ();
				counter = 0;
			}
		}
		else if (gameStores.missileUpgrade == 45000) {
			if (counter >= 1.2f) {
				FireEnemyBullet ();
				counter = 0;
			}
		}
		else if (gameStores.missileUpgrade == 60000) {
			if (counter >= 0.9f) {
				FireEnemyBullet ();
				counter = 0;
			}
		}
		else if (gameStores.missileUpgrade == 75000) {
			if (counter >= 0.7) {
				FireEnemyBullet ();
				counter = 0;
			}
		}
		else {
			if (counter > 1.55f) {
				FireEnemyBullet ();
				counter = 0;
			}
		}
	}

	void FireEnemyBullet() {
		GameObject enemy = GameObject.FindWithTag("E_planeTag");
		if (enemy != null)
		{
			GameObject bullet = (GameObject)Instantiate(Bullet_Go);
			bullet.transform.position = transform.position;
			Vector2 direction = enemy.transform.position - bullet.transform.position;
			bullet.GetComponent<bullet_Go>().setDirection(direction);
		}
	}
}
