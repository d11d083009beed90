/*
 * Drives a player-steered plane that fires timed shot patterns, launches homing bullets and reacts
 * to hits and pickups. FixedUpdate sets the Rigidbody2D velocity from the input axes and clamps
 * the position to the boundary. Update fires the current pattern while Fire1 is held, and counts
 * shootTimer down so the pattern drops back to 0. It also launches a homing bullet every fireRate
 * seconds, a period shared with the manual fire rate. PowerUpShooting raises the pattern and
 * restarts its timer from gameStores.bulletUpgrade. Trigger contacts drive the hit counter read
 * against gameStores.powerUpgrade, the shield child and the extra e_plane spawns.
 */
using UnityEngine;



/// <summary>
/// The second plane (PlaneNo 1). It moves within a boundary, fires patterns chosen by a timed
/// power level, and absorbs extra hits when powerUpgrade matches a shield tier.
/// </summary>
public class PlaneMove02 : MonoBehaviour {

	public float speed;
	public Boundary boundary;
	public GameObject Explosion;
	public GameObject shot;
	public GameObject power_B;
	public GameObject sheilder;
	public GameObject Bullet_Go;
	public Transform shotSpawn;
	public Transform shotSpawn02;
	/// <summary>
	/// Pattern index read by shoot: 0 is twin straight shots, 1 and 2 are spreads of shot, 3 and 4
	/// use power_B; PowerUpShooting keeps it within 0 to 4.
	/// </summary>
	private int shootType;
	/// <summary>
	/// Seconds left on the current pattern; once it goes below zero, Update resets shootType to 0.
	/// </summary>
	private float shootTimer;
	public float invinceDelay;
	/// <summary>
	/// Time of the latest Start or Awake; hits are ignored until invinceDelay seconds after it.
	/// </summary>
	private float spawnTime;
	public float fireRate;
	/// <summary>
	/// Earliest Time.time at which Fire1 may shoot again.
	/// </summary>
	private float nextFire;
	/// <summary>
	/// Earliest Time.time for the next homing bullet, also spaced by fireRate.
	/// </summary>
	private float nextMissile;
	public GameObject f_Plane01;
	public GameObject e_plane;
	public Transform planeSpawn;
	public Transform planeSpawn1;
	/// <summary>
	/// Counts hits taken while powerUpgrade matches a tier; it is never lowered, so hits add up
	/// over this instance's life.
	/// </summary>
	private int powerSheild;

	void Start () {

		spawnTime = Time.time;

	}


	void Awake () {
	
		spawnTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
			if (Input.GetButton ("Fire1") && Time.time > nextFire) {
				shoot ();
			}

			// Counts down in seconds: a 20-second pattern set by PowerUpShooting ends about 20
			// seconds later, whatever shootType had risen to.
			shootTimer -= 1f * Time.deltaTime;
			if (shootTimer < 0) {
				shootType = 0;
			}
		if (Time.time > nextMissile) {
			nextMissile = Time.time + fireRate;
			FireEnemyBullet ();
		}
	}
		
	void shoot(){
		// Set before any pattern spawns, so holding Fire1 fires once per fireRate seconds rather
		// than every frame.
		nextFire = Time.time + fireRate;

		if (shootType == 0){
			Instantiate (shot, shotSpawn.position, shotSpawn.rotation);
			Instantiate (shot, shotSpawn02.position, shotSpawn02.rotation);
		}
		else if (shootType == 1){

			// These rotations are absolute world angles about z, not offsets from the spawn
			// point's rotation; each spawn point fires a pair at -12 and +12 degrees.
			Instantiate (shot, shotSpawn.position, Quaternion.Euler(new Vector3 (0,0,-12)));
			Instantiate(shot,shotSpawn.position,Quaternion.Euler(new Vector3 (0,0,12)));
			Instantiate (shot, shotSpawn02.position, Quaternion.Euler(new Vector3 (0,0,-12)));
			Instantiate(shot,shotSpawn02.position,Quaternion.Euler(new Vector3 (0,0,12)));
		}
		else if (shootType == 2){

			// Five shots: three from shotSpawn at -25, -15 and its own rotation, two from
			// shotSpawn02 at 15 and 25 degrees.
			Instantiate (shot, shotSpawn.position, Quaternion.Euler(new Vector3 (0,0,-25)));
			Instantiate (shot, shotSpawn.position, Quaternion.Euler(new Vector3 (0,0,-15)));
			Instantiate (shot, shotSpawn.position, shotSpawn.rotation);
			Instantiate(shot,shotSpawn02.position,Quaternion.Euler(new Vector3 (0,0,15)));
			Instantiate(shot,shotSpawn02.position,Quaternion.Euler(new Vector3 (0,0,25)));

		}
		else if (shootType == 3) {
			// Patterns 3 and 4 swap the shot prefab for power_B, with four and six projectiles.
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -5)));
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 0)));
			Instantiate (power_B, shotSpawn02.position, Quaternion.Euler (new Vector3 (0, 0, -5)));
			Instantiate (power_B, shotSpawn02.position, Quaternion.Euler (new Vector3 (0, 0, 0)));

		}
		else if (shootType == 4) {
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, -15)));
			Instantiate (power_B, shotSpawn.position, shotSpawn.rotation);
			Instantiate (power_B, shotSpawn.position, Quaternion.Euler (new Vector3 (0, 0, 15)));
			Instantiate (power_B, shotSpawn02.position, Quaternion.Euler (new Vector3 (0, 0, -15)));
			Instantiate (power_B, shotSpawn02.position, shotSpawn.rotation);
			Instantiate (power_B, shotSpawn02.position, Quaternion.Euler (new Vector3 (0, 0, 15)));

		}

	}

	void FixedUpdate () {

		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");
		Vector3 movement = new Vector3 (moveHorizontal, moveVertical,0);
		// Velocity is axis input times speed; full right with speed 5 gives (5, 0).
		GetComponent<Rigidbody2D>().velocity = movement * speed;

		float clampHorizontal = GetComponent<Rigidbody2D>().transform.position.x;
		float clampVertical = GetComponent<Rigidbody2D>().transform.position.y;

		// Position is clamped after the velocity is set, so each physics step pulls the plane back
		// inside boundary's x and y limits.
		GetComponent<Rigidbody2D>().transform.position = new Vector2(Mathf.Clamp(clampHorizontal, boundary.xMin, boundary.xMax), Mathf.Clamp(clampVertical, boundary.yMin, boundary.yMax));

	}

	void OnTriggerEnter2D(Collider2D col){

		// Contact with an enemy plane or an enemy bullet counts only once invinceDelay seconds have
		// passed since spawnTime.
		if ((col.tag == "E_planeTag" || col.tag == "E_bullet") && Time.time > spawnTime + invinceDelay){



		// Hit tiers by powerUpgrade: 40000 dies on the 2nd counted hit, 60000 on the 4th, 80000 on
		// the 5th, 100000 on the 6th, and any other value on the first. Each death lowers lives,
		// then respawns or sets gameOver, then explodes and destroys this plane.
		if(gameStores.powerUpgrade == 40000){

			powerSheild ++;
			if (powerSheild >= 2){                   

				// Lives drop before the check, so a hit at 1 life leaves 0 and sets gameOver
				// instead of respawning.
				GameController.lives --;

				if (GameController.lives > 0) {
					GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().Respawn ();

				} else {
					GameController.gameOver = true;
				}


				playExplosion();
				// The plane is destroyed even when Respawn was called.
				Destroy (this.gameObject);

			}
		}
		else if(gameStores.powerUpgrade == 60000){
			
			powerSheild ++;
			if (powerSheild >= 4){                   

				GameController.lives --;

				if (GameController.lives > 0) {
					GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().Respawn ();

				} else {
					GameController.gameOver = true;
				}


				playExplosion();
				Destroy (this.gameObject);

			}
		}
		else if(gameStores.powerUpgrade == 80000){
			
			powerSheild ++;
			if (powerSheild >= 5){                   

				GameController.lives --;

				if (GameController.lives > 0) {
					GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().Respawn ();

				} else {
					GameController.gameOver = true;
				}


				playExplosion();
				Destroy (this.gameObject);

			}
		}
		else if(gameStores.powerUpgrade == 100000){
			
			powerSheild ++;
			if (powerSheild >= 6){                   

				GameController.lives --;

				if (GameController.lives > 0) {
					GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().Respawn ();

				} else {
					GameController.gameOver = true;
				}


				playExplosion();
				Destroy (this.gameObject);

			}
		}
		else{
			GameController.lives --;

			if (GameController.lives > 0) {
				GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().Respawn ();

			} else {
				GameController.gameOver = true;
			}


			playExplosion();
			Destroy (this.gameObject);

		
		}
		}
		if (col.tag == "powerStay") {

			// The shield is placed at z 1.2 and parented to the plane, so it follows the plane and
			// is destroyed along with it.
			GameObject newGo = Instantiate (sheilder, new Vector3 (transform.position.x, transform.position.y, 1.2f), transform.rotation) as GameObject;

			newGo.transform.parent = this.gameObject.transform; 

			// Shield lifetime by sheildUpgrade: 10000 gives 25 s, 15000 gives 35 s, 20000 gives 45
			// s, 25000 gives 50 s, 30000 gives 60 s, any other value 15 s.
			if(gameStores.sheildUpgrade == 10000){
				Destroy(newGo,25f);

			} else if(gameStores.sheildUpgrade == 15000){
				Destroy(newGo,35f);
			}
			else if(gameStores.sheildUpgrade == 20000){
				Destroy(newGo,45f);
			}
			else if(gameStores.sheildUpgrade == 25000){
				Destroy(newGo,50f);
			}
			else if(gameStores.sheildUpgrade == 30000){
				Destroy(newGo,60f);
			}
			else{
				Destroy(newGo,15f);
			}
		}
			

		if (col.tag == "powerPlanes") {
			Debug.Log ("collides");
			// A powerPlanes pickup spawns one e_plane at each of the two plane spawn points.
			Instantiate (e_plane, planeSpawn.position, planeSpawn.rotation);
			Instantiate (e_plane, planeSpawn1.position, planeSpawn1.rotation);
		}
	}

	void playExplosion(){

		GameObject explosion = (GameObject)Instantiate(Explosion);
		explosion.transform.position = transform.position;
	}

	public void PowerUpShooting(){

		// Incremented first and clamped at the end, so a fifth and later pickup keeps pattern 4
		// but still restarts the timer.
		shootType ++;
		// Each pickup sets the timer, it does not add to it; with bulletUpgrade 30000, a pickup at
		// pattern 1 gives pattern 2 for 45 seconds.
		if (gameStores.bulletUpgrade == 20000) {
			shootTimer = 30;
		} else if (gameStores.bulletUpgrade == 30000) {
			shootTimer = 45;
		} else if (gameStores.bulletUpgrade == 40000) {
			shootTimer = 55;
		} else if (gameStores.bulletUpgrade == 50000) {
			shootTimer = 65;
		} else if (gameStores.bulletUpgrade == 60000) {
			shootTimer = 75;
		} else {
			shootTimer = 20;
		}
		shootType = Mathf.Clamp(shootType, 0, 4);
	}

	void FireEnemyBullet() {
		// Update calls this once per fireRate seconds. While any E_planeTag object exists, one
		// homing bullet is created, aimed at the first match found.
		GameObject enemy = GameObject.FindWithTag("E_planeTag");
		if (enemy != null)
		{
			GameObject bullet = (GameObject)Instantiate(Bullet_Go);
			bullet.transform.position = transform.position;
			// The bullet starts at the plane, so this points from the plane to the first
			// E_planeTag found; setDirection normalizes it, so distance does not change speed.
			Vector2 direction = enemy.transform.position - bullet.transform.position;
			bullet.GetComponent<bullet_Go>().setDirection(direction);
		}
	}
}
