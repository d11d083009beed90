/*
 * Eases the object toward the mouse while the left button is held.
 */
using System;
using UnityEngine;

[Serializable]
public partial class mouse_Move : MonoBehaviour
{
    public float speed;
    Vector3 start;
    Vector2 pos;

    public mouse_Move()
    {
        speed = 10f;
    }
    
    public void Start()
    {
        start = transform.position;
        pos=transform.position;
    }
    
    public void Update()
    {
        if (Input.GetMouseButton(0)) {
            pos = Input.mousePosition;
            // Keeping only x and y makes the target's z zero.
            pos = Camera.main.ScreenToWorldPoint(pos);
        }
        // The target becomes the current position, so the object stops when the button is
        // released.
        if (!Input.GetMouseButton(0))
            pos = transform.position;
        // Speed 10 at 0.016s per frame closes 16% of the remaining gap.
        transform.position=Vector3.Lerp(transform.position,pos,speed*Time.deltaTime);
    }
    public void Main() {}
}
