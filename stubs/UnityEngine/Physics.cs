// Stand-in for the Unity engine: box colliders, raycasts and the contacts that send OnTriggerEnter
// and OnCollisionEnter. Unity is not on this machine; see README.md.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;

        internal virtual Vector3 min => transform.position;
        internal virtual Vector3 max => transform.position;
    }

    /// <summary>An axis-aligned box of size around its object's position plus center.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>
        /// Box bounds here ignore the object's rotation and scale, unlike Unity, whose BoxCollider
        /// turns and scales with its transform.
        /// </summary>
        internal override Vector3 min => transform.position + center - size / 2;
        internal override Vector3 max => transform.position + center + size / 2;
    }

    /// <summary>Carries isKinematic; there is no simulated motion.</summary>
    public class Rigidbody : Component
    {
        /// <summary>
        /// isKinematic starts true in this stub, while Unity's Rigidbody starts with it false.
        /// </summary>
        public bool isKinematic = true;
    }

    public class Collision
    {
        public Collider collider;

        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Active() =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();

        static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;

        /// <summary>The nearest collider on the ray within maxDistance, skipping one that holds the origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            Vector3 dir = direction.normalized;
            foreach (var collider in Active())
            {
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = Axis(origin, axis), d = Axis(dir, axis);
                    float lo = Axis(collider.min, axis), hi = Axis(collider.max, axis);
                    inside &= o > lo && o < hi;
                    if (Math.Abs(d) < 1e-6f)
                    {
                        if (o < lo || o > hi)
                        {
                            exit = float.NegativeInfinity;
                        }
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (!inside && enter <= exit && enter >= 0 && enter <= maxDistance && enter < hitInfo.distance)
                {
                    hitInfo = new RaycastHit { collider = collider, point = origin + dir * enter, distance = enter };
                }
            }
            return hitInfo.collider != null;
        }

        static bool Overlap(Collider a, Collider b) =>
            Enumerable.Range(0, 3).All(axis =>
                Axis(a.min, axis) < Axis(b.max, axis) && Axis(b.min, axis) < Axis(a.max, axis));

        /// <summary>Sends the enter message for each pair of colliders that began to overlap this frame.</summary>
        internal static void Step()
        {
            // Unlike Unity, pairs get messages whether or not either object has a Rigidbody, and
            // only enter messages are sent; Unity also sends the stay and exit messages.
            var colliders = Active();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    if (a.gameObject == b.gameObject || !Overlap(a, b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                    {
                        continue;
                    }
                    if (a.isTrigger || b.isTrigger)
                    {
                        Engine.Send(a.gameObject, "OnTriggerEnter", b);
                        Engine.Send(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
                        Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
                    }
                }
            }
            touching = now;
        }
    }
}
