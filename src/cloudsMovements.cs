/*
 * Moves the object down along its rotated axis at Speed units per second and destroys it once it
 * falls below y -11.
 */
using UnityEngine;



public class cloudsMovements : MonoBehaviour {

	public float Speed = 1f;

	// Update is called once per frame
	void Update () {
		Vector3 pos = transform.position;
		Vector3 velocity = new Vector3 (0, -Speed*Time.deltaTime , 0);
		pos += transform.rotation * velocity;
		transform.position = pos;

		if (transform.position.y < -11) {
			Destroy (this.gameObject);
		}
	}
}
