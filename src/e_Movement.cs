/*
 * Moves an enemy down the screen and removes it once it falls below the camera view. Its first hit
 * by a player craft, bullet or shield spawns effects, may drop pickups and adds score through the
 * GameController found by tag.
 */
using UnityEngine;

public class e_Movement : MonoBehaviour {
    public float speed=5f;
    public GameObject Explosion;
    public GameObject star;
    public GameObject sheild;
    GameController gameController;
    public int scoreValue;
    bool hit;
    void Start()
    {
        GameObject gameControllerobj = GameObject.FindWithTag("GameController");
        if (gameControllerobj)
        {
            gameController = gameControllerobj.GetComponent<GameController>();
        }
        
    }
   

    void Update() {
        Vector2 position = transform.position;
        position = new Vector2(position.x, position.y - speed * Time.deltaTime);
        transform.position = position;
        // Bottom-left corner of the view in world units; the enemy is removed once its y drops
        // below it.
        Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(0, 0));
       
        if (transform.position.y<min.y)
        {
            Destroy(gameObject);
        }
        
    }
    void OnTriggerEnter2D(Collider2D col)
    {
              
        // Player craft, player bullets and shields all count as hits. The first one destroys this
        // enemy; later hits in the same frame count for nothing.
        if ((col.tag=="P_planeTag" || col.tag == "P_planeTag02" 
            || col.tag == "P_Bullet" || col.tag == "sheilds") && !hit)
        {
            hit = true;
            playExplosion();
            // Destroy takes effect at the end of the frame, so the effects and drops below still
            // read this enemy's position.
            Destroy(gameObject);
            star_F();
            Drop();
            gameController.AddScore(scoreValue);
        }
    }

   

    void playExplosion ()
    {
        GameObject go = (GameObject)Instantiate(Explosion);
        go.transform.position = transform.position;

    }
    void star_F()
    { GameObject go = (GameObject)Instantiate(star);
        go.transform.position = transform.position;
    }

    void Drop()
    {
        // Range(0,20) yields 0 to 19, so a power-up drops 2 times in 20; the separate shield roll
        // below is 1 in 30, so both can drop.
        if (Random.Range(0,20)<2)
        {
            Instantiate(GameController.powerUp, transform.position, transform.rotation);
        }
        if (Random.Range(0,30)<1)
        {
            Instantiate(GameController.sheilding, transform.position, transform.rotation);
        }
    }
 
}
