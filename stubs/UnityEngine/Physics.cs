// Stand-in for the Unity engine: plain physics. Rigidbody(2D) velocity and gravity, ray casts against
// BoxCollider/Collider2D bounds (hit point and the normal of the face hit), CharacterController moves. In 2D, solid
// colliders push a body's solid colliders out of their bounds, and triggers send OnTriggerEnter2D/Exit2D; nothing
// more (no 3D contacts, no rotation, friction or bounce).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum ForceMode2D { Force, Impulse }
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public const int DefaultRaycastLayers = -5, AllLayers = -1, IgnoreRaycastLayer = 4;
        public static bool queriesHitTriggers { get; set; } = true;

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

        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity, AllLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray.origin, ray.direction, out hit, maxDistance, AllLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { return Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask); }
        public static bool Raycast(Ray ray, float maxDistance) { RaycastHit h; return Raycast(ray.origin, ray.direction, out h, maxDistance, AllLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(origin, direction, out h, float.PositiveInfinity, AllLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, AllLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity, AllLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) { return Raycast(origin, direction, out hit, maxDistance, AllLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
        {
            RaycastHit[] all = RaycastAll(new Ray(origin, direction), maxDistance, layerMask);
            hit = all.Length > 0 ? all[0] : new RaycastHit();
            return all.Length > 0;
        }
        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity, AllLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, AllLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d;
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
        public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
    }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] bool m_IsTrigger;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }
        public PhysicMaterial sharedMaterial { get; set; }
        public PhysicMaterial material { get; set; }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Vector3 ClosestPointOnBounds(Vector3 p) { Bounds b = bounds; return Vector3.Max(b.min, Vector3.Min(b.max, p)); }
        public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            float d; hit = new RaycastHit();
            if (!bounds.IntersectRay(ray, out d) || d > maxDistance) return false;
            hit = new RaycastHit { collider = this, distance = d, point = ray.GetPoint(d) };
            return true;
        }
    }
    public class BoxCollider : Collider
    {
        [SerializeField] Vector3 m_Center;
        [SerializeField] Vector3 m_Size = Vector3.one;
        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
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
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds { get { float r = radius * Mathf.Max(transform.lossyScale.x, transform.lossyScale.y, transform.lossyScale.z); return new Bounds(transform.TransformPoint(center), Vector3.one * r * 2); } }
    }
    public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } public bool convex { get; set; } }
    public class CapsuleCollider : Collider { public Vector3 center { get; set; } public float radius { get; set; } = 0.5f; public float height { get; set; } = 2; }

    public class CharacterController : Collider
    {
        public float slopeLimit { get; set; } = 45;
        public float stepOffset { get; set; } = 0.3f;
        public float skinWidth { get; set; } = 0.08f;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2;
        public Vector3 center { get; set; }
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
        public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime + Physics.gravity * Time.deltaTime); return isGrounded; }
    }

    public class Rigidbody : Component
    {
        static Rigidbody() { Physics.Ensure(); }
        [SerializeField] Vector3 m_Velocity;
        public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        [SerializeField] bool m_UseGravity = true;
        public bool useGravity { get { return m_UseGravity; } set { m_UseGravity = value; } }
        [SerializeField] bool m_IsKinematic;
        public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }
        public bool freezeRotation { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 centerOfMass { get; set; }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public float maxAngularVelocity { get; set; } = 7;
        public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddForce(Vector3 f, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Force: velocity += f / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += f / mass; break;
                default: velocity += f; break;
            }
        }
        public void AddRelativeForce(Vector3 f, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(f), mode); }
        public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force) { angularVelocity += t / mass * Time.fixedDeltaTime; }
        public void AddRelativeTorque(Vector3 t, ForceMode mode = ForceMode.Force) { AddTorque(transform.TransformDirection(t), mode); }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion r) { transform.rotation = r; }
        public void Sleep() { velocity = Vector3.zero; }
        public void WakeUp() { }
        public Vector3 GetPointVelocity(Vector3 p) { return velocity; }
    }

    public class Rigidbody2D : Component
    {
        static Rigidbody2D() { Physics.Ensure(); }
        [SerializeField] Vector2 m_Velocity;
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float angularVelocity { get; set; }
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        [SerializeField] float m_GravityScale = 1;
        public float gravityScale { get { return m_GravityScale; } set { m_GravityScale = value; } }
        [SerializeField] bool m_IsKinematic;
        public bool isKinematic { get { return m_IsKinematic || bodyType != RigidbodyType2D.Dynamic; } set { m_IsKinematic = value; } }
        public RigidbodyType2D bodyType { get; set; }
        public bool simulated { get; set; } = true;
        public bool freezeRotation { get; set; }
        public bool fixedAngle { get { return freezeRotation; } set { freezeRotation = value; } }
        public RigidbodyConstraints2D constraints { get; set; }
        public Vector2 position { get { return transform.position; } set { transform.position = value; } }
        public float rotation { get { return transform.eulerAngles.z; } set { transform.eulerAngles = new Vector3(0, 0, value); } }
        public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
        public void AddForce(Vector2 f, ForceMode2D mode) { velocity += mode == ForceMode2D.Impulse ? f / mass : f / mass * Time.fixedDeltaTime; }
        public void AddTorque(float t) { angularVelocity += t / mass * Time.fixedDeltaTime; }
        public void MovePosition(Vector2 p) { transform.position = new Vector3(p.x, p.y, transform.position.z); }
        public void MoveRotation(float a) { rotation = a; }
        public void Sleep() { velocity = Vector2.zero; }
        public void WakeUp() { }
    }

    public class Collider2D : Behaviour
    {
        [SerializeField] bool m_IsTrigger;
        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }
        public LayerMask excludeLayers { get; set; }
        public Vector2 offset { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
        public virtual Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.zero); } }
        public bool OverlapPoint(Vector2 p) { Bounds b = bounds; return p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y; }
        public bool IsTouching(Collider2D o) { return bounds.Intersects(o.bounds); }
    }
    public class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = Vector2.one;
        public Vector2 size { get { return m_Size; } set { m_Size = value; } }
        public override Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.TransformPoint(offset), new Vector3(Mathf.Abs(m_Size.x * s.x), Mathf.Abs(m_Size.y * s.y), 0)); } }
    }
    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds { get { float r = radius * Mathf.Abs(transform.lossyScale.x); return new Bounds(transform.TransformPoint(offset), new Vector3(r * 2, r * 2, 0)); } }
    }
    public class PolygonCollider2D : Collider2D { }
    public class EdgeCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public Rigidbody2D rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
        public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
    }

    public static class Physics2D
    {
        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);
        public const int DefaultRaycastLayers = -5, AllLayers = -1;
        public static bool queriesStartInColliders { get; set; } = true;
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

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity, AllLayers); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return Raycast(origin, direction, distance, AllLayers); }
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
        public static Collider2D OverlapPoint(Vector2 p, int layerMask = AllLayers)
        {
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>()) if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.OverlapPoint(p)) return c;
            return null;
        }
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
        public static Collider2D OverlapCircle(Vector2 p, float r, int layerMask = AllLayers) { Collider2D[] a = OverlapBoxAll(p, new Vector2(r * 2, r * 2), 0, layerMask); return a.Length > 0 ? a[0] : null; }
        public static Collider2D[] OverlapCircleAll(Vector2 p, float r, int layerMask = AllLayers) { return OverlapBoxAll(p, new Vector2(r * 2, r * 2), 0, layerMask); }
    }

    public class Collision { public Collider collider { get; set; } public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } } public Transform transform { get { return collider == null ? null : collider.transform; } } public Vector3 relativeVelocity { get; set; } }
    public class Collision2D { public Collider2D collider { get; set; } public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } } public Transform transform { get { return collider == null ? null : collider.transform; } } public Vector2 relativeVelocity { get; set; } }
    public struct ContactPoint { public Vector3 point, normal; }
    public struct ContactPoint2D { public Vector2 point, normal; }
}
