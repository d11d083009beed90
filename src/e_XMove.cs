using UnityEngine;

public class e_XMove : MonoBehaviour {
    public float min;
    public float max;
	
	
	
	// Update is called once per frame
	void Update () {

        // x ping-pongs between max and min + max, following Time.time.
        transform.position = new Vector3(Mathf.PingPong(Time.time, min) + max, transform.position.y, transform.position.z);
	
	}
}
