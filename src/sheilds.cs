/*
 * When a powerStay object enters, its CircleCollider2D is disabled so it sends no further trigger
 * contacts, and a coroutine waiting 5 seconds is started.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;



public class sheilds : MonoBehaviour {

	public int health;

	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "powerStay") {
			col.GetComponent<CircleCollider2D> ().enabled = false;
			StartCoroutine(secure ());
	}

	}
	IEnumerator secure(){
		yield return new WaitForSeconds(5.0f);
	}
}
