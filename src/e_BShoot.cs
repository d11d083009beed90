/*
 * Moves an enemy bullet along its rotated downward axis at Speed units per second. It is removed
 * below y -6.5, off screen, or on hitting the player or shields.
 */
using UnityEngine;

public class e_BShoot : MonoBehaviour {
	public float Speed = 1.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		Vector3 pos = transform.position;
		Vector3 velocity = new Vector3 (0, -Speed * Time.deltaTime, 0);
		pos += transform.rotation * velocity;
		transform.position = pos;

		if(transform.position.y < -6.5f){
			Destroy(gameObject);
		}
	}


	void OnBecameInvisible(){
		Destroy (gameObject);
	}

	void OnTriggerEnter2D (Collider2D col){
		if (col.tag == "P_planeTag" || col.tag == "sheilds") {
			Destroy (gameObject);
		}
	}
}
