/*
 * Moves the object along its own rotated up direction at Speed units per second. It destroys
 * itself above y 7.3, when no camera sees it, or on touching an E_planeTag.
 */
using UnityEngine;



public class bulletShoot : MonoBehaviour {

	public float Speed = 1f;

	// Update is called once per frame
	void Update () {

		Vector3 pos = transform.position;
		Vector3 velocity = new Vector3 (0, Speed*Time.deltaTime , 0);
		// Rotating the velocity by the object's rotation lets shots spawned at an angle travel
		// along that angle.
		pos += transform.rotation * velocity;
		transform.position = pos;

		if (transform.position.y > 7.3f) {

			Destroy (this.gameObject);
		}
	}

	void OnBecameInvisible(){

		Destroy (this.gameObject);
	}

	void OnTriggerEnter2D(Collider2D col){

		if (col.tag == "E_planeTag") {
			Destroy (this.gameObject);
		}

	}
}
