// Stand-in for Unity's 2D physics: box colliders, the contact messages' argument, Physics2D's raycast and
// layer filter, and a Rigidbody2D that only keeps its velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        public virtual Bounds bounds { get { return new Bounds(transform.position, new Vector3(0, 0, 0)); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        /// <summary>The box in the world: position + offset, size times |scale|.</summary>
        public override Bounds bounds
        {
            get
            {
                // Only this object's own localScale counts and rotation is ignored, whereas
                // Unity's bounds follow the world scale and rotation.
                Vector3 p = transform.position, s = transform.localScale;
                return new Bounds(new Vector3(p.x + offset.x, p.y + offset.y, 0), new Vector3(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y), 0));
            }
        }

        internal bool Overlaps(BoxCollider2D other)
        {
            Bounds a = bounds, b = other.bounds;
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
        }

        /// <summary>The distance along a unit direction at which a ray from outside enters the box.</summary>
        internal bool Enters(Vector2 origin, Vector2 direction, out float distance)
        {
            Bounds box = bounds;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { origin.x, origin.y }, d = { direction.x, direction.y }, lo = { box.min.x, box.min.y }, hi = { box.max.x, box.max.y };
            for (int axis = 0; axis < 2; axis++)
            {
                if (d[axis] == 0)
                {
                    if (o[axis] < lo[axis] || o[axis] > hi[axis]) near = float.PositiveInfinity;
                    continue;
                }
                float t1 = (lo[axis] - o[axis]) / d[axis], t2 = (hi[axis] - o[axis]) / d[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            // A ray starting inside the box gets a negative near and misses, while Unity by
            // default reports such a box at distance zero.
            return near >= 0 && near <= far;
        }
    }

    public class Collision2D
    {
        internal Collision2D(Collider2D collider) { this.collider = collider; }

        public Collider2D collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force) { velocity += force * Time.deltaTime; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<int> ignored = new HashSet<int>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore) ignored.Add(LayerPair(layer1, layer2));
            else ignored.Remove(LayerPair(layer1, layer2));
        }

        internal static bool Ignores(int layer1, int layer2) { return ignored.Contains(LayerPair(layer1, layer2)); }

        private static int LayerPair(int a, int b) { return Math.Min(a, b) * 32 + Math.Max(a, b); }

        /// <summary>The nearest enabled box on the mask's layers that the ray enters within the distance.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -1)
        {
            Vector2 unit = direction * (1 / (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y));
            RaycastHit2D hit = new RaycastHit2D();
            foreach (GameObject o in Engine.objects)
            {
                // The default mask of -1 takes every layer, including the one Unity's default
                // leaves out for raycasts.
                if ((layerMask & (1 << o.layer)) == 0) continue;
                foreach (Component c in o.components)
                {
                    BoxCollider2D box = c as BoxCollider2D;
                    float t;
                    if (box != null && box.enabled && box.Enters(origin, unit, out t) && t <= distance && (hit.collider == null || t < hit.distance))
                        hit = new RaycastHit2D { collider = box, distance = t };
                }
            }
            return hit;
        }
    }
}
