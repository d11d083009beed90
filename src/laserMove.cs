/*
 * Moves the object in a straight line once setDirection has given it a heading, at 5 units per
 * second since Awake sets speed. It destroys itself when it leaves the camera's view or touches
 * either player plane tag or E_planeTag.
 */
using UnityEngine;



public class laserMove : MonoBehaviour {

	public float speed;
	private Vector2 _direction;
	private bool isReady;

	void Awake () {

		speed = 5.0f;
		isReady = false;
	}
	
	public void setDirection(Vector2 direction){

		// Normalizing makes speed independent of how far the target was; until this call, Update
		// leaves the object in place.
		_direction = direction.normalized;
		isReady = true;
	}

	// Update is called once per frame
	void Update () {
		
		if (isReady) {

			Vector2 position = transform.position;
			position += _direction * speed * Time.deltaTime;
			transform.position = position;

			// Screen bounds are read again every frame from the main camera's viewport corners.
			Vector2 minScreen = Camera.main.ViewportToWorldPoint (new Vector2 (0f, 0f));
			Vector2 maxScreen = Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f));

			if (transform.position.x < minScreen.x || transform.position.x > maxScreen.x 
			    || transform.position.y < minScreen.y || transform.position.y > maxScreen.y)
			{

				Destroy (this.gameObject);
			}
		}

	}

	void OnTriggerEnter2D(Collider2D col){
		
			if (col.tag == "P_planeTag" || col.tag == "E_planeTag" || col.tag == "P_planeTag02") {
				Destroy (this.gameObject);
			}

	}
}
