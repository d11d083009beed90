/*
 * Destroys the object once destroyAfter seconds have built up in timer; adding Time.deltaTime
 * inside FixedUpdate adds the fixed step.
 */
using UnityEngine;



public class star_Destroy : MonoBehaviour {

	public float destroyAfter;
	public float timer;

	void FixedUpdate () {
	
		timer += Time.deltaTime;
		if (timer >= destroyAfter) {
			Destroy (this.gameObject);
 		}
	}
}
