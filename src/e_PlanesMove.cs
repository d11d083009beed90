/*
 * Moves this object straight down at a fixed speed each frame, and destroys it once it drops below
 * the bottom edge of the main camera's view.
 */
using UnityEngine;

public class e_PlanesMove : MonoBehaviour {

    private float speed = 5.0f;

	// Update is called once per frame
	void Update () {
        Vector2 position = transform.position;

        position = new Vector2(position.x, position.y - speed * Time.deltaTime);
        transform.position = position;

        Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(0, 0));

        if (transform.position.y < min.y)

        {
            Destroy(gameObject);
        }

	}
}
