// Stand-in for the Unity engine's 2D physics: boxes, trigger messages at each fixed step, and raycasts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool simulated = true;

        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Live => enabled && gameObject.activeInHierarchy;

        internal bool Overlaps(Collider2D other)
        {
            Vector2 d = transform.position - other.transform.position;
            return Mathf.Abs(d.x) < (size.x + other.size.x) / 2 && Mathf.Abs(d.y) < (size.y + other.size.y) / 2;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public struct LayerMask
    {
        /// <summary>The engine's layers, with this project's "Iterable" at the first user layer.</summary>
        static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Iterable" };
        int mask;

        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int m) => new LayerMask { mask = m };
        public static int NameToLayer(string layerName) => System.Array.IndexOf(layers, layerName);
        public static int GetMask(params string[] layerNames) => layerNames.Select(NameToLayer).Where(l => l >= 0).Aggregate(0, (m, l) => m | 1 << l);
    }

    public static class Physics2D
    {
        internal static HashSet<(Collider2D body, Collider2D trigger)> Touching = new HashSet<(Collider2D, Collider2D)>();

        static IEnumerable<Collider2D> Colliders() => Engine.Objects.SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.Live).ToList();

        /// <summary>
        /// A simulated body's collider that overlaps a trigger sends OnTriggerEnter2D on the first step and
        /// OnTriggerStay2D on every step, to both objects.
        /// </summary>
        internal static void Step()
        {
            var colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var body in colliders.Where(c => c.GetComponent<Rigidbody2D>() is Rigidbody2D r && r.simulated))
                foreach (var trigger in colliders.Where(c => c.isTrigger && c != body && c.Overlaps(body)))
                    now.Add((body, trigger));
            foreach (var (body, trigger) in now)
            {
                bool first = !Touching.Contains((body, trigger));
                foreach (var message in first ? new[] { "OnTriggerEnter2D", "OnTriggerStay2D" } : new[] { "OnTriggerStay2D" })
                {
                    if (!body.Live || !trigger.Live) break;
                    Engine.SendAll(trigger.gameObject, message, body);
                    Engine.SendAll(body.gameObject, message, trigger);
                }
            }
            Touching = now;
        }

        /// <summary>The nearest box on a layer in the mask that the ray meets, one that holds the origin included.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Collider2D best = null;
            float bestDistance = float.MaxValue;
            direction = direction.normalized;
            foreach (var c in Colliders().Where(c => (layerMask & 1 << c.gameObject.layer) != 0))
            {
                float near = 0, far = distance;
                Vector2 centre = c.transform.position;
                float[] o = { origin.x, origin.y }, d = { direction.x, direction.y }, low = { centre.x - c.size.x / 2, centre.y - c.size.y / 2 };
                for (int axis = 0; axis < 2 && near <= far; axis++)
                {
                    float high = low[axis] + (axis == 0 ? c.size.x : c.size.y);
                    if (Mathf.Abs(d[axis]) < 1e-6f)
                    {
                        if (o[axis] < low[axis] || o[axis] > high) near = float.MaxValue;
                        continue;
                    }
                    float t1 = (low[axis] - o[axis]) / d[axis], t2 = (high - o[axis]) / d[axis];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && near < bestDistance)
                {
                    best = c;
                    bestDistance = near;
                }
            }
            return new RaycastHit2D { collider = best };
        }
    }
}
