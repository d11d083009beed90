/*
 * Destroys this object when it touches either player craft tag.
 */
using UnityEngine;

public class enemy_Instance : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col)
    { if (col.gameObject.tag=="P_planeTag" || col.gameObject.tag=="P_planeTag02")
        {
            Destroy(gameObject);
        }
    }
}
