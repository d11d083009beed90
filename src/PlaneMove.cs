/*
 * Controls the player's plane. FixedUpdate moves a Rigidbody2D from the input axes and clamps it
 * to a Boundary. Update fires on Fire1 at most once per fireRate seconds, with a pattern set by
 * shootType, which PowerUpShooting raises and a timer returns to 0. OnTriggerEnter2D takes enemy
 * hits, absorbing some according to gameStores.powerUpgrade before a life is lost and the plane is
 * destroyed. It also attaches a timed shield and spawns two e_plane objects.
 */
using System;
using UnityEngine;
using ChartboostSDK;
[Serializable]
public class Boundary
{
	public float xMin, xMax, yMin, yMax;
}
public class PlaneMove : MonoBehaviour {
	public float speed;
	public Boundary boundary;
	public GameObject Explosion;
	public GameObject shot;
	public GameObject power_B;
	public GameObject sheilder;
	// for enemy shoot
	public GameObject Bullet_Go;
	public Transform shotSpawn;
	public float fireRate;
	public GameObject f_Plane01;
	public GameObject e_plane;
	public Transform planeSpawn;
	public Transform planeSpawn1;


	/// <summary>
	/// 0 fires one shot, 1 and 2 fan out 3 and 5 shots, and 3 and 4 do the same with power_B;
	/// PowerUpShooting keeps it between 0 and 4.
	/// </summary>
	int shootType;
	float shootTimer;

	public float invinceDelay;
	float spawnTime;
	private float nextFire;
	
	/// <summary>
	/// Counts the enemy hits this instance has taken while a listed powerUpgrade value is active;
	/// it only ever increases here.
	/// </summary>
	int powerSheild;
	// Use this for initialization
	void Start () {
		// Awake sets this first, and Start overwrites it before the first Update, so the
		// invincibility window counts from Start.
		spawnTime = Time.time;

	}
	void Awake(){
		spawnTime = Time.time;
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetButton ("Fire1") && Time.time > nextFire) 
		{
			shoot();
		}
		// Example: after PowerUpShooting sets 20, the timer falls below 0 after 20 seconds of
		// scaled time and shooting returns to single shots.
		shootTimer -= 1 * Time.deltaTime;
		if (shootTimer < 0) {
			shootType = 0;}
	}

	void shoot(){

		nextFire = Time.time + fireRate;

		//after pow up
		if (shootType == 0) {
			Instantiate (shot, shotSpawn.position, shotSpawn.rotation); }
		else if (shootType == 1) {
			// The side shots use absolute Z angles of ±20 degrees, and only the centre shot
			// follows shotSpawn's rotation.
			Instantiate (shot, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -20)));
			Instantiate (shot, shotSpawn.position, shotSpawn.rotation);
			Instantiate (shot, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 20)));
		} else if (shootType == 2) {
			Instantiate (shot, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -30)));
			Instantiate (shot, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -15)));
			Instantiate (shot, shotSpawn.position, shotSpawn.rotation);
			Instantiate (shot, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 15)));
			Instantiate (shot, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 30)));
		} else if (shootType == 3) {
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -20)));
			Instantiate (power_B, shotSpawn.position, shotSpawn.rotation);
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 20)));
		} else if (shootType == 4) {
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -30)));
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -15)));
			Instantiate (power_B, shotSpawn.position, shotSpawn.rotation);
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 15)));
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 30)));
		}



	}


	//moving plane
	void FixedUpdate () {
		float moveHorizontal = Input.GetAxis ("Horizontal");
	
		float moveVertical = Input.GetAxis ("Vertical");
	
		Vector3 movement = new Vector3 (moveHorizontal, moveVertical, 0.0f);
		// Velocity moves the body, then the position is clamped: with xMax 2, an x of 2.3 becomes
		// 2. Assigning a Vector2 sets z to 0.
		rigidbody2D.velocity = movement * speed;
		rigidbody2D.transform.position = new Vector2
			(
				Mathf.Clamp (rigidbody2D.transform.position.x, boundary.xMin, boundary.xMax), 
				Mathf.Clamp (rigidbody2D.transform.position.y, boundary.yMin, boundary.yMax)
				);

	}
	//for getting damage and shields
	void OnTriggerEnter2D(Collider2D col){
		if ((col.tag=="E_planeTag" || col.tag == "E_bullet")&&Time.time >spawnTime+invinceDelay) {
			//shield amount
			if(gameStores.powerUpgrade  == 40000){
				powerSheild++;
				if(powerSheild >= 2){
					// The life is taken before the check, so with 1 life left the count reaches 0
					// and gameOver is set instead of a respawn.
					GameController.lives--;
					if(GameController.lives > 0){
						GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().Respawn();
					}
					else{
						GameController.gameOver = true;
					}
					playExplosion();
					Destroy(gameObject);
				}
			}
			else if(gameStores.powerUpgrade  == 60000){
				powerSheild++;
				if(powerSheild >= 4){
					GameController.lives--;
					if(GameController.lives > 0){
						GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().Respawn();
					}
					else{
						GameController.gameOver = true;
					}
					playExplosion();
					Destroy(gameObject);
				}
			}
			else if(gameStores.powerUpgrade  == 80000){
				powerSheild++;
				if(powerSheild >= 5){
					GameController.lives--;
					if(GameController.lives > 0){
						GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().Respawn();
					}
					else{
						GameController.gameOver = true;
					}
					playExplosion();
					Destroy(gameObject);
				}
			}
			else if(gameStores.powerUpgrade == 100000){
				powerSheild++;
				if(powerSheild >= 6){
					GameController.lives--;
					if(GameController.lives > 0){
						GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().Respawn();
					}
					else{
						GameController.gameOver = true;
					}
					playExplosion();
					Destroy(gameObject);
				}
			}
			else{
			GameController.lives--;
				if(GameController.lives > 0){
					GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().Respawn();
				}
				else{
					GameController.gameOver = true;
				}
			playExplosion();
			Destroy(gameObject);
			}
		}

		//for sheild visual
		if (col.tag == "powerStay") {
			GameObject go = Instantiate(sheilder,new Vector3(transform.position.x,transform.position.y+0.05f,1.2f), transform.rotation)as GameObject;
			go.transform.parent = gameObject.transform;
			//player sheild increase
			if(gameStores.sheildUpgrade == 10000){
				Destroy(go,25);
			}
			else if(gameStores.sheildUpgrade == 15000){
				Destroy(go,35);
			}
			else if(gameStores.sheildUpgrade == 20000){
				Destroy(go,45);
			}
			else if(gameStores.sheildUpgrade == 25000){
				Destroy(go,50);
			}
			else if(gameStores.sheildUpgrade == 30000){
				Destroy(go,60);
			}
			else{
				Destroy(go,15);
			}
			
		}
		//entering in arrays to fire
		if (col.tag == "powerPlanes") 
		{
			Debug.Log ("collides");
			
			Instantiate (e_plane, planeSpawn.position, planeSpawn.rotation);
			Instantiate (e_plane, planeSpawn1.position, planeSpawn1.rotation);
		}
	}
	void playExplosion(){
		GameObject explosion = (GameObject) Instantiate(Explosion);
		explosion.transform.position= transform.position;
	}
	/// <summary>
	/// Each call raises shootType by one, up to 4, and restarts the timer that bulletUpgrade sets:
	/// 20000 gives 30 s, 30000 gives 45, 40000 gives 55, 50000 gives 65, 60000 gives 75, and any
	/// other value gives 20. For example, two calls starting from 0 give five-way normal shots.
	/// </summary>
	public void PowerUpShooting()
	{

		Debug.Log ("what is happening");
		shootType++;
		if(gameStores.bulletUpgrade == 20000){
		shootTimer= 30;}
		else if(gameStores.bulletUpgrade == 30000){
			shootTimer = 45;}
		else if(gameStores.bulletUpgrade == 40000){
			shootTimer = 55;}
		else if(gameStores.bulletUpgrade == 50000){
			shootTimer = 65;}
		else if(gameStores.bulletUpgrade == 60000){
			shootTimer = 75;}
		else{
			shootTimer = 20;}
		shootType = Mathf.Clamp (shootType, 0, 4);
	}
	/// <summary>
	/// Spawns Bullet_Go at the plane and passes setDirection the raw offset to one object tagged
	/// E_planeTag; it does nothing if no such object exists.
	/// </summary>
	void FireEnemyBullet()
	{
		GameObject enemy = GameObject.FindWithTag("E_planeTag");
		if(enemy!= null)
		{


			GameObject bullet  = (GameObject) Instantiate(Bullet_Go);
			bullet.transform.position = transform.position;
			Vector2 direction = enemy.transform.position - bullet.transform.position;
			bullet.GetComponent<bullet_Go>().setDirection(direction);
		}

	}
}
[Serializable]
public class Boundaries
{
	public float xMin, xMax, yMin, yMax;
}
