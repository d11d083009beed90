/*
 * Two seconds after start, fires one bullet from this enemy aimed at the object tagged P_planeTag,
 * if one exists.
 */
using UnityEngine;

public class e_Shooting : MonoBehaviour {
    public GameObject Bullet_Go;
    
	void Start () {
        Invoke("FireEnemyBullet",2f);
	}
	

    void FireEnemyBullet ()
    {
        GameObject playerShip = GameObject.FindWithTag("P_planeTag");

        if (playerShip != null)
        {
            GameObject bullet = (GameObject)Instantiate(Bullet_Go);

            bullet.transform.position = transform.position;
            // The direction is the raw, unnormalized offset to the player.
            Vector2 direction = playerShip.transform.position - bullet.transform.position;
            bullet.GetComponent<bullet_Go>().setDirection(direction);
}
    }
}
