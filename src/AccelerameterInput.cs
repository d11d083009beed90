/*
 * Glides the object toward the latest left-click point at speed world units per second, starting
 * at rest on its own position.
 */
using UnityEngine;
[RequireComponent (typeof(MeshCollider))]

public class AccelerameterInput : MonoBehaviour
{

    public float speed = 1.5f;
    Vector3 target;
    // Use this for initialization
    void Start()
    {
        target = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Keeps the object's own depth so only x and y change.
            target.z = transform.position.z;
        }
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);

    }
}
