/*
 * Moves the object along its own local up axis at Speed units per second. On any trigger contact
 * it spawns an explosion, plus one at the other object if tagged Player, and destroys both.
 */
using UnityEngine;

public class enemyMove : MonoBehaviour {
    public GameObject explosion;
    public GameObject playerExplosion;
    public float Speed = 3.0f;
   
	// Update is called once per frame
	void Update () {
        Vector3 pos = transform.position;
        Vector3 velocity = new Vector3(0,Speed*Time.deltaTime,0);
        pos += transform.rotation * velocity;

        transform.position = pos;
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        Instantiate(explosion, transform.position, transform.rotation);
        if (other.tag=="Player")
        {
            Instantiate(playerExplosion,other.transform.position,other.transform.rotation);
        }
        Destroy(other.gameObject);
        Destroy(gameObject);
      }
}
