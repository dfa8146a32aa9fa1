// Stand-in for the Unity engine: plain physics. Rigidbody(2D) velocity and gravity, ray casts against
// BoxCollider/Collider2D bounds (hit point and the normal of the face hit), CharacterController moves. In 2D, solid
// colliders push a body's solid colliders out of their bounds, and triggers send OnTriggerEnter2D/Exit2D; nothing
// more (no 3D contacts, no rotation, friction or bounce).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public const int AllLayers = -1;

        static Physics() { EngineLoop.OnFixedStep += Step; EngineLoop.OnWorldReset += () => gravity = new Vector3(0, -9.81f, 0); }
        internal static void Ensure() { }

        static void Step()
        {
            float dt = Time.fixedDeltaTime;
            foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
            {
                if (rb.isKinematic) continue;
                if (rb.useGravity) rb.velocity += gravity * dt;
                Vector3 v = rb.velocity;
                RigidbodyConstraints c = rb.constraints;
                if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
                if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
                if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
                rb.velocity = v * Math.Max(0, 1 - rb.drag * dt);
                rb.transform.position += rb.velocity * dt;
            }
            foreach (Rigidbody2D rb in Object.FindObjectsOfType<Rigidbody2D>())
            {
                if (rb.isKinematic || !rb.simulated) continue;
                Physics2D.Separate(rb, -1);
                rb.velocity += (Vector2)Physics2D.gravity * rb.gravityScale * dt;
                Vector2 v = rb.velocity;
                if ((rb.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
                if ((rb.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
                rb.velocity = v * Math.Max(0, 1 - rb.drag * dt);
                rb.transform.position += new Vector3(rb.velocity.x * dt, 0);
                Physics2D.Separate(rb, 0);
                rb.transform.position += new Vector3(0, rb.velocity.y * dt);
                Physics2D.Separate(rb, 1);
            }
            Physics2D.SendTriggers();
        }

        /// <summary>
        /// With no layer mask these overloads test every layer, including Ignore Raycast; Unity's
        /// default mask leaves that layer out.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity, AllLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { return Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
        {
            RaycastHit[] all = RaycastAll(new Ray(origin, direction), maxDistance, layerMask);
            hit = all.Length > 0 ? all[0] : new RaycastHit();
            return all.Length > 0;
        }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d;
                // Rays test the collider's world-space axis-aligned bounds, so a rotated box is
                // hit as its enclosing box; Unity hits the box itself.
                if (c.bounds.IntersectRay(ray, out d) && d <= maxDistance)
                    hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = FaceNormal(c.bounds, ray.GetPoint(d)) });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        /// <summary>The outward normal of the bounds' face nearest to p, a point where a ray hit them.</summary>
        static Vector3 FaceNormal(Bounds b, Vector3 p)
        {
            Vector3 n = Vector3.zero;
            float best = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(p[i] - b.min[i]) < best) { best = Math.Abs(p[i] - b.min[i]); n = Vector3.zero; n[i] = -1; }
                if (Math.Abs(p[i] - b.max[i]) < best) { best = Math.Abs(p[i] - b.max[i]); n = Vector3.zero; n[i] = 1; }
            }
            return n;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }
    public class BoxCollider : Collider
    {
        [SerializeField] Vector3 m_Center;
        [SerializeField] Vector3 m_Size = Vector3.one;
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }
        public override Bounds bounds
        {
            get
            {
                Bounds b = new Bounds(transform.TransformPoint(m_Center), Vector3.zero);
                Vector3 e = m_Size * 0.5f;
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(m_Center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                return b;
            }
        }
    }

    public class CharacterController : Collider
    {
        public Vector3 velocity { get; private set; }
        public bool isGrounded { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }
        /// <summary>Moves by motion; the ground is y = 0 (nothing else collides).</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            collisionFlags = CollisionFlags.None;
            if (p.y <= 0 && motion.y <= 0) { p.y = 0; collisionFlags = CollisionFlags.Below; }
            isGrounded = collisionFlags == CollisionFlags.Below;
            velocity = Time.deltaTime > 0 ? (p - transform.position) / Time.deltaTime : Vector3.zero;
            transform.position = p;
            return collisionFlags;
        }
    }

    public class Rigidbody : Component
    {
        static Rigidbody() { Physics.Ensure(); }
        [SerializeField] Vector3 m_Velocity;
        public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float drag { get; set; }
        [SerializeField] bool m_UseGravity = true;
        public bool useGravity { get { return m_UseGravity; } set { m_UseGravity = value; } }
        [SerializeField] bool m_IsKinematic;
        public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }
        public RigidbodyConstraints constraints { get; set; }
    }

    public class Rigidbody2D : Component
    {
        static Rigidbody2D() { Physics.Ensure(); }
        [SerializeField] Vector2 m_Velocity;
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        [SerializeField] float m_GravityScale = 1;
        public float gravityScale { get { return m_GravityScale; } set { m_GravityScale = value; } }
        [SerializeField] bool m_IsKinematic;
        /// <summary>
        /// Setting isKinematic only sets the flag and leaves bodyType unchanged, and a Static body
        /// also reads as kinematic; in Unity the setter switches bodyType between Kinematic and
        /// Dynamic.
        /// </summary>
        public bool isKinematic { get { return m_IsKinematic || bodyType != RigidbodyType2D.Dynamic; } set { m_IsKinematic = value; } }
        public RigidbodyType2D bodyType { get; set; }
        public bool simulated { get; set; } = true;
        public RigidbodyConstraints2D constraints { get; set; }
        public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
        /// <summary>
        /// In Force mode the velocity changes at once by f / mass times the fixed step; Unity
        /// accumulates the force and applies it in the next physics step.
        /// </summary>
        public void AddForce(Vector2 f, ForceMode2D mode) { velocity += mode == ForceMode2D.Impulse ? f / mass : f / mass * Time.fixedDeltaTime; }
    }

    public class Collider2D : Behaviour
    {
        [SerializeField] bool m_IsTrigger;
        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }
        public LayerMask excludeLayers { get; set; }
        public Vector2 offset { get; set; }
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
        public virtual Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.zero); } }
    }
    public class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = Vector2.one;
        public Vector2 size { get { return m_Size; } set { m_Size = value; } }
        /// <summary>
        /// Size is scaled but not rotated, so a rotated box keeps its unrotated extents; Unity's
        /// bounds enclose the rotated box.
        /// </summary>
        public override Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.TransformPoint(offset), new Vector3(Mathf.Abs(m_Size.x * s.x), Mathf.Abs(m_Size.y * s.y), 0)); } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
    }

    public static class Physics2D
    {
        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);
        public const int AllLayers = -1;
        static HashSet<KeyValuePair<Collider2D, Collider2D>> s_Triggers = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
        static Physics2D() { EngineLoop.OnWorldReset += () => { gravity = new Vector2(0, -9.81f); s_Triggers.Clear(); }; }

        /// <summary>Whether two colliders meet (overlap by more than slop on both axes): both enabled, and neither
        /// excludes the other's layer.</summary>
        static bool Meet(Collider2D a, Collider2D b, float slop)
        {
            if (!a.enabled || !b.enabled || (a.excludeLayers & (1 << b.gameObject.layer)) != 0 || (b.excludeLayers & (1 << a.gameObject.layer)) != 0) return false;
            Bounds p = a.bounds, q = b.bounds;
            return p.min.x + slop < q.max.x && q.min.x + slop < p.max.x && p.min.y + slop < q.max.y && q.min.y + slop < p.max.y;
        }

        /// <summary>Pushes the body's solid colliders out of the solid colliders they overlap: along axis (0 x, 1 y,
        /// after a move along it), or for -1 (a body put into them) the shorter way; its velocity into them stops.</summary>
        internal static void Separate(Rigidbody2D rb, int axis)
        {
            foreach (Collider2D own in rb.GetComponentsInChildren<Collider2D>())
            {
                if (own.isTrigger || own.attachedRigidbody != rb) continue;
                foreach (Collider2D other in Object.FindObjectsOfType<Collider2D>())
                {
                    if (other.isTrigger || other.attachedRigidbody == rb || !Meet(own, other, 0.001f)) continue;
                    Bounds a = own.bounds, b = other.bounds;
                    Vector2 push = Vector2.zero;
                    for (int i = 0; i < 2; i++) push[i] = b.max[i] - a.min[i] < a.max[i] - b.min[i] ? b.max[i] - a.min[i] : b.min[i] - a.max[i];
                    int k = axis >= 0 ? axis : Math.Abs(push.x) < Math.Abs(push.y) ? 0 : 1;
                    push[1 - k] = 0;
                    rb.transform.position += (Vector3)push;
                    Vector2 v = rb.velocity;
                    if (push[k] * v[k] < 0) { v[k] = 0; rb.velocity = v; }
                }
            }
        }

        /// <summary>OnTriggerEnter2D/OnTriggerExit2D for each pair of a trigger and a collider of another body that
        /// began or ceased to meet: to each collider's object if a trigger or bodiless, and to its body's object.</summary>
        internal static void SendTriggers()
        {
            HashSet<KeyValuePair<Collider2D, Collider2D>> now = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
            Collider2D[] all = Object.FindObjectsOfType<Collider2D>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                    if ((all[i].isTrigger || all[j].isTrigger) && all[i].attachedRigidbody != all[j].attachedRigidbody && Meet(all[i], all[j], 0))
                        now.Add(new KeyValuePair<Collider2D, Collider2D>(all[i], all[j]));
            foreach (KeyValuePair<Collider2D, Collider2D> p in now)
                if (!s_Triggers.Contains(p)) { Send(p.Key, "OnTriggerEnter2D", p.Value); Send(p.Value, "OnTriggerEnter2D", p.Key); }
            foreach (KeyValuePair<Collider2D, Collider2D> p in s_Triggers)
                if (!now.Contains(p) && p.Key && p.Value) { Send(p.Key, "OnTriggerExit2D", p.Value); Send(p.Value, "OnTriggerExit2D", p.Key); }
            s_Triggers = now;
        }

        static void Send(Collider2D c, string message, Collider2D other)
        {
            Rigidbody2D rb = c.attachedRigidbody;
            if (c.isTrigger || rb == null) c.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
            if (rb != null && (!c.isTrigger || rb.gameObject != c.gameObject)) rb.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// Here, as in RaycastAll's default, the mask covers every layer, including Ignore Raycast;
        /// Unity's default leaves that layer out.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity, AllLayers); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D[] all = RaycastAll(origin, direction, distance, layerMask);
            return all.Length > 0 ? all[0] : new RaycastHit2D();
        }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = AllLayers)
        {
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            Ray ray = new Ray(new Vector3(origin.x, origin.y, 0), new Vector3(direction.x, direction.y, 0));
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                // Disabled colliders are still hit, because only the layer is checked; Unity's
                // queries skip them.
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds; b.extents = new Vector3(b.extents.x, b.extents.y, 1);
                b.center = new Vector3(b.center.x, b.center.y, 0);
                float d;
                if (b.IntersectRay(ray, out d) && d <= distance)
                    hits.Add(new RaycastHit2D { collider = c, distance = d, point = ray.GetPoint(d), fraction = float.IsInfinity(distance) ? 0 : d / distance, normal = -direction.normalized });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
        /// <summary>
        /// angle is ignored and the box stays axis-aligned, where Unity rotates the box by it;
        /// disabled colliders are also returned here.
        /// </summary>
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask = AllLayers)
        {
            Bounds box = new Bounds(new Vector3(point.x, point.y, 0), new Vector3(size.x, size.y, 2));
            List<Collider2D> res = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds; b.center = new Vector3(b.center.x, b.center.y, 0); b.extents = new Vector3(b.extents.x, b.extents.y, 1);
                if (box.Intersects(b)) res.Add(c);
            }
            return res.ToArray();
        }
    }
}
