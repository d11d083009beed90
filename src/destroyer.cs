/*
 * Destroys its own GameObject when DestroyGameobject is called.
 */
using UnityEngine;

public class destroyer : MonoBehaviour {
	void DestroyGameobject(){
		Destroy (gameObject);
	}
}
