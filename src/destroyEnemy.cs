/*
 * Moves a large enemy plane down the screen, takes hits from the player, and on death spawns an
 * explosion, a star and maybe a power-up. It adds score and counts the kill in
 * GameController.bigPlanes; reaching the kill target for the current level sets
 * GameController.complete.
 */
using UnityEngine;

public class destroyEnemy : MonoBehaviour {
    public GameObject Explosion;
    public GameObject star;
	public float speed = 5.0f;
	GameController gameController;
	public int scoreValue;
	private bool movePlane;
	private int health;
	// Use this for initialization
	void Start () {
        
		movePlane = false;
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent<GameController> ();
		}
		// A hit takes one point and death comes when health reaches -1, so the plane survives 13
		// hits and dies on the 14th.
		health = 13;
	}
	
	// Update is called once per frame
	void Update () {
        
		if (!movePlane) {
			movePlane=true;
		}
		// Moves down speed units per second; the plane is removed once it falls below the bottom
		// edge of the camera view.
		if (movePlane) {
			Vector2	position=transform.position;
			position = new Vector2(position.x,position.y - speed*Time.deltaTime);
			transform.position = position;
			Vector2 bottomCorner=Camera.main.ViewportToWorldPoint (new Vector2(0f, 0f));
			if(transform.position.y < bottomCorner.y){
				
				Destroy(gameObject);
				
			}
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.tag=="P_planeTag"|| col.tag == "P_Bullet" || col.tag == "P_planeTag02") {
			health--;
			if(health == -1){
				playExplosion();
				GameController.bigPlanes++;
                // Destroy is deferred to the end of the frame, so the spawns, score and checks
                // below still run on this object.
                Destroy(gameObject);
                star_F();
                Drop();
				gameController.AddScore(scoreValue);
				// Kill targets: 3 planes for levels 1, 4 and 7, 5 for levels 2, 5 and 8, and 7 for
				// levels 3, 6 and 9. complete is set to the level number.
				if (GameController.bigPlanes == 3 && levelSelction.k == 1 )
					{
						GameController.complete = 1;
                }
				if (GameController.bigPlanes == 3 && levelSelction.k == 4 )
				{
					GameController.complete = 4;
				}
				if (GameController.bigPlanes == 3 && levelSelction.k == 7 )
				{
					GameController.complete = 7;
				}
				if (GameController.bigPlanes == 5 && levelSelction.k == 2 )
					{
						GameController.complete = 2;
                     }
				if (GameController.bigPlanes == 5 && levelSelction.k == 5 )
					{
						GameController.complete = 5;
                     }
				if (GameController.bigPlanes == 5 && levelSelction.k == 8 )
					{
						GameController.complete = 8;
                     }
                if (GameController.bigPlanes == 7 && levelSelction.k == 3)
					{
						GameController.complete = 3;
					}
				if (GameController.bigPlanes == 7 && levelSelction.k == 6)
				{
					GameController.complete = 6;
				}
				if (GameController.bigPlanes == 7 && levelSelction.k == 9)
				{
					GameController.complete = 9;
				}
			}
			
		}

	}

    void playExplosion()
    {
        GameObject explosion = (GameObject)Instantiate(Explosion);
        explosion.transform.position = transform.position;

    }
    void star_F()
    {
        GameObject Star = (GameObject)Instantiate(star);
        Star.transform.position = transform.position;
    }

	void Drop(){
		// Random.Range with ints returns 0 to 19, so a power-up drops on 3 of 20 values, a 15
		// percent chance.
		if (Random.Range (0, 20) < 3) {
			Instantiate(GameController.powerUp,transform.position, transform.rotation);
		}
	}
}
