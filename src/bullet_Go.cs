using UnityEngine;



public class bullet_Go : MonoBehaviour {


	// Create a public speed value and require some default settings on < Awake() >
	public float speed;
	private Vector2 _direction;
	private bool isReady;
	public int i;

	/// <summary>
	/// Awake overrides any speed set in the Inspector, so every instance moves at 5.
	/// </summary>
	void Awake () {
		speed = 5.0f;
		isReady = false;
	}

	// Go will calculate the direction that this game object
	// needs to move in the next frame, and then set the part is ready
	public void setDirection(Vector2 direction){

		// Normalising makes the speed independent of how far away the target was.
		_direction = direction.normalized;
		isReady = true;
	}
	// Update is called once per frame
	void Update () {
	
		// The bullet stays still until setDirection is called.
		if (isReady) {

			Vector2 position = transform.position;
			position += _direction * speed * Time.deltaTime;
			transform.position = position;

			// Create TWO new Vector to store Screen size ratio
			Vector2 minScreen = Camera.main.ViewportToWorldPoint (new Vector2 (0f, 0f));
			Vector2 maxScreen = Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f));
			
			if (transform.position.x < minScreen.x || transform.position.x > maxScreen.x 
			    || transform.position.y < minScreen.y || transform.position.y > maxScreen.y)
			{
				//Destroy this when Go is outside the screen
				Destroy (this.gameObject);
			}
		}

	}

	void OnTriggerEnter2D(Collider2D col){
		// With i == 1 the bullet passes through shields. Any other value is also stopped by
		// objects tagged "sheilds".
		if (i == 1) {
			if (col.tag == "P_planeTag" || col.tag == "E_planeTag" || col.tag == "P_planeTag02") {
				Destroy (this.gameObject);
			}
		}
		else if (col.tag == "P_planeTag" || col.tag == "E_planeTag" || col.tag == "sheilds" || col.tag == "P_planeTag02") {
			Destroy (this.gameObject);
		}

	}
}
