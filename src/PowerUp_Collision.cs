/*
 * When a plane tagged P_planeTag or P_planeTag02 touches this pickup, that plane's PowerUpShooting
 * runs and the pickup removes itself.
 */
using UnityEngine;



public class PowerUp_Collision : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col){

		if (col.gameObject.tag == "P_planeTag") {
			GameObject.FindWithTag ("P_planeTag").GetComponent<PlaneMove> ().PowerUpShooting ();
			Destroy (this.gameObject);
		}

		if (col.gameObject.tag == "P_planeTag02") {
			GameObject.FindWithTag ("P_planeTag02").GetComponent<PlaneMove02> ().PowerUpShooting ();
			Destroy (this.gameObject);
		}
	}
}
