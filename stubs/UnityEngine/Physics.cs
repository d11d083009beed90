// Stand-in for the Unity engine (UnityEngine): 2D triggers between circle colliders, and rigid
// bodies that move by their velocity. Not the engine's physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>A 3D collider: it takes no part in 2D triggers.</summary>
    public class MeshCollider : Component { }

    public static class Physics2D
    {
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
        internal static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();

        /// <summary>Colliders on these two layers pass through each other.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var pair = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
            if (ignore) ignored.Add(pair); else ignored.Remove(pair);
        }

        /// <summary>Moves the bodies, then sends OnTriggerEnter2D to both objects of each pair that begins to overlap.</summary>
        internal static void Step(float deltaTime)
        {
            List<GameObject> live = Engine.Live().ToList();
            foreach (GameObject g in live)
            {
                Rigidbody2D body = g.GetComponent<Rigidbody2D>();
                if (body != null) g.transform.position += (Vector3)(body.velocity * deltaTime);
            }
            List<CircleCollider2D> colliders = live.SelectMany(g => g.components.OfType<CircleCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    CircleCollider2D a = colliders[i], b = colliders[j];
                    int la = a.gameObject.layer, lb = b.gameObject.layer;
                    if (a.gameObject == b.gameObject || ignored.Contains((Math.Min(la, lb), Math.Max(la, lb)))) continue;
                    if (((Vector2)(a.transform.position - b.transform.position)).magnitude < a.radius + b.radius)
                        now.Add((a, b));
                }
            var begun = now.Where(pair => !touching.Contains(pair)).ToList();
            touching = now;
            foreach (var (a, b) in begun)
            {
                Tell(a.gameObject, b);
                Tell(b.gameObject, a);
            }
        }

        static void Tell(GameObject target, Collider2D other)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                Engine.Send(b, "OnTriggerEnter2D", other);
        }
    }
}
