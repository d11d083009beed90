/*
 * Moves the object along its rotated up axis at speed units per second. On contact with either
 * player plane tag it passes starScore to the GameController's AddStar, then destroys itself.
 */
using UnityEngine;



public class star_Invisible : MonoBehaviour {

	private GameController gameControl;
	public float speed;
	public int starScore;

	// Use this for initialization
	void Start () {
		GameObject gameController = GameObject.FindWithTag ("GameController");

		// The controller is looked up once by tag; with no GameController-tagged object at Start,
		// gameControl stays null.
		if (gameController != null) {
		
			gameControl = gameController.GetComponent<GameController> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		Vector3 pos = transform.position;
		Vector3 velocity = new Vector3 (0, speed * Time.deltaTime, 0);
		pos += transform.rotation * velocity;
		transform.position = pos;
	}	

	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "P_planeTag" || col.tag == "P_planeTag02") {
			gameControl.AddStar (starScore);
			Destroy (this.gameObject);
		}

	}
}
