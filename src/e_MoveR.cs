/*
 * Moves an object back and forth from its starting position on both x and y. Start records that
 * position, and each Update offsets it by a ping-pong value.
 */
using System;
using UnityEngine;

[Serializable]
public partial class e_MoveR : MonoBehaviour
{
    public float e_speed;
    public Vector2 e_Wiggle;
    Vector3 initPos;

    public void Start()
    {
        initPos = transform.position;
    }
    public void Update()
    {
        Vector3 position = transform.position;
        // PingPong keeps the offset between 0 and e_Wiggle.x, for example speed 2 and wiggle 3
        // give offset 2 at time 1.
        position.x = initPos.x + Mathf.PingPong(Time.time*e_speed, e_Wiggle.x);
        transform.position = position;
        position = transform.position;
        // The y offset has the same phase as x, so the object moves along a diagonal line.
        position.y = initPos.y + Mathf.PingPong(Time.time*e_speed, e_Wiggle.y);
        transform.position = position;
    }
    public void Main() {}
}
