using UnityEngine;

public class e_CShooting : MonoBehaviour {
	public float speed;
	public GameObject e_Bullet;
	private float B_Speed;

	// Update is called once per frame
	void Update () {
		// B_Speed is the time of the last shot and speed is the interval. Since B_Speed starts at
		// 0, the first shot fires once Time.time passes speed.
		if (Time.time > B_Speed + speed) {
			shoot ();
		}
	}
	void shoot(){
		B_Speed = Time.time;
		Instantiate (e_Bullet, transform.position, transform.rotation);
	}
}
