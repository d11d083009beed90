using UnityEngine;

public class e_CShooting : MonoBehaviour {
	public float speed;
	public GameObject e_Bullet;
	private float lastShot;

	// Update is called once per frame
	void Update () {
		// lastShot is the time of the last shot and speed is the interval. Since lastShot starts at
		// 0, the first shot fires once Time.time passes speed.
		if (Time.time > lastShot + speed) {
			shoot ();
		}
	}
	void shoot(){
		lastShot = Time.time;
		Instantiate (e_Bullet, transform.position, transform.rotation);
	}
}
