using UnityEngine;

public class e_formation : MonoBehaviour {

	
	

	// Update is called once per frame
	void Update () {
        // Places the formation at absolute world coordinates, x in 0..4 and y in 0..1.
        transform.position = new Vector2(Mathf.PingPong(Time.time,4),Mathf.PingPong(Time.time,1));
	}
}
