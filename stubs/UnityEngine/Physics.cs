// Stand-in for the Unity engine: plain box physics (colliders, rigidbodies, raycasts, trigger and collision messages).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public class Collider : Component
    {
        internal bool _enabled = true;
        internal bool _isTrigger;

        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        public bool isTrigger { get { return _isTrigger; } set { _isTrigger = value; } }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>
        /// Rotation is ignored, so the box is the local size times the absolute lossy scale,
        /// centred on the transformed centre. Unity's bounds instead enclose the rotated collider.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.TransformPoint(LocalCenter), Vector3.Scale(Abs(transform.lossyScale), LocalSize)); } }
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }
        internal bool Live { get { return _enabled && !_destroyed && gameObject.activeInHierarchy; } }
        static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }

        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return Live && Physics.Intersect(this, ray, maxDistance, ref hitInfo);
        }
    }

    public class BoxCollider : Collider
    {
        internal Vector3 _center, _size = Vector3.one;
        public Vector3 center { get { return _center; } set { _center = value; } }
        public Vector3 size { get { return _size; } set { _size = value; } }
        internal override Vector3 LocalCenter { get { return _center; } }
        internal override Vector3 LocalSize { get { return _size; } }
    }

    public class Rigidbody : Component
    {
        internal float _mass = 1f;
        internal bool _isKinematic;
        [NonSerialized] internal Vector3 _velocity, _angularVelocity, _pendingVelocity;
        [NonSerialized] internal Vector3? _movePosition;
        [NonSerialized] internal Quaternion? _moveRotation;

        public bool isKinematic { get { return _isKinematic; } set { _isKinematic = value; } }
        public Vector3 velocity { get { return _velocity; } set { _velocity = value; } }
        public Vector3 angularVelocity { get { return _angularVelocity; } set { _angularVelocity = value; } }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (_isKinematic) return;
            float dt = EngineLoop.FixedStep;
            switch (mode)
            {
                case ForceMode.Force: _pendingVelocity += force * (dt / _mass); break;
                case ForceMode.Acceleration: _pendingVelocity += force * dt; break;
                case ForceMode.Impulse: _pendingVelocity += force / _mass; break;
                default: _pendingVelocity += force; break;
            }
        }
        public void MovePosition(Vector3 position) { _movePosition = position; }
        public void MoveRotation(Quaternion rot) { _moveRotation = rot; }

        /// <summary>
        /// Unlike Unity, no gravity, drag or collision response is applied here. Velocity changes
        /// only through AddForce or the setter, and angularVelocity is stored but never turns the
        /// body.
        /// </summary>
        internal void Integrate(float dt)
        {
            if (_moveRotation.HasValue) transform.rotation = _moveRotation.Value;
            if (_movePosition.HasValue) transform.position = _movePosition.Value;
            _movePosition = null;
            _moveRotation = null;
            if (_isKinematic) { _pendingVelocity = Vector3.zero; return; }
            _velocity += _pendingVelocity;
            _pendingVelocity = Vector3.zero;
            transform.position += _velocity * dt;
        }
    }

    public struct RaycastHit
    {
        internal Collider _collider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return _collider; } }
    }

    public struct ContactPoint
    {
        internal Vector3 _point;
        public Vector3 point { get { return _point; } }
    }

    public class Collision
    {
        internal Collider _collider;
        internal ContactPoint[] _contacts = new ContactPoint[0];
        public Collider collider { get { return _collider; } }
        public ContactPoint[] contacts { get { return _contacts; } }
    }

    [Serializable]
    public struct LayerMask
    {
        int m_Mask;
        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        static readonly Dictionary<(Collider, Collider), bool> _pairs = new Dictionary<(Collider, Collider), bool>();

        // The nearest live collider the ray meets; layers outside the mask and, when asked, triggers are skipped.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var ray = new Ray(origin, direction);
            hitInfo = default(RaycastHit);
            bool found = false;
            foreach (var c in EngineLoop.All<Collider>())
            {
                if (!c.Live || (layerMask & (1 << c.gameObject.layer)) == 0 || c._isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore) continue;
                var hit = default(RaycastHit);
                if (Intersect(c, ray, maxDistance, ref hit) && (!found || hit.distance < hitInfo.distance)) { hitInfo = hit; found = true; }
            }
            return found;
        }

        // Ray against a collider's box; a ray starting inside the box does not hit it.
        internal static bool Intersect(Collider c, Ray ray, float maxDistance, ref RaycastHit hit)
        {
            var b = c.bounds;
            if (b.Contains(ray.origin) || !b.IntersectRay(ray, out float distance) || distance > maxDistance) return false;
            var point = ray.GetPoint(distance);
            var local = point - b.center;
            int axis = 0;
            float best = -1f;
            for (int i = 0; i < 3; i++)
            {
                float e = b.extents[i];
                float f = e > 0f ? Math.Abs(local[i]) / e : 1f;
                if (f > best) { best = f; axis = i; }
            }
            var normal = Vector3.zero;
            normal[axis] = local[axis] >= 0f ? 1f : -1f;
            hit = new RaycastHit { _collider = c, point = point, normal = normal, distance = distance };
            return true;
        }

        // One fixed step: rigidbodies move, then overlaps starting or ending send trigger and collision messages.
        internal static void Step(float dt)
        {
            foreach (var rb in EngineLoop.All<Rigidbody>())
                if (rb.gameObject.activeInHierarchy) rb.Integrate(dt);

            var live = new List<Collider>();
            foreach (var c in EngineLoop.All<Collider>()) if (c.Live) live.Add(c);
            var boxes = live.ConvertAll(c => c.bounds);
            var bodies = live.ConvertAll(c => c.attachedRigidbody);
            var now = new Dictionary<(Collider, Collider), bool>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (a.gameObject == b.gameObject || bodies[i] != null && bodies[i] == bodies[j]) continue;
                    bool trigger = a._isTrigger || b._isTrigger;
                    // Here, one rigidbody of any kind is enough for collision messages, and a
                    // trigger pair with no rigidbody still sends messages. Unity needs a rigidbody
                    // for trigger messages and a non-kinematic one for collision messages.
                    if (!trigger && bodies[i] == null && bodies[j] == null) continue;
                    if (boxes[i].Intersects(boxes[j])) now[(a, b)] = trigger;
                }
            foreach (var pair in new List<KeyValuePair<(Collider, Collider), bool>>(_pairs))
                if (!now.ContainsKey(pair.Key) || !pair.Key.Item1.Live || !pair.Key.Item2.Live)
                {
                    _pairs.Remove(pair.Key);
                    Notify(pair.Key.Item1, pair.Key.Item2, pair.Value, false);
                }
            foreach (var pair in now)
                if (!_pairs.ContainsKey(pair.Key) && pair.Key.Item1.Live && pair.Key.Item2.Live)
                {
                    _pairs[pair.Key] = pair.Value;
                    Notify(pair.Key.Item1, pair.Key.Item2, pair.Value, true);
                }
        }

        static void Notify(Collider a, Collider b, bool trigger, bool enter)
        {
            // Only Enter and Exit messages exist here, while Unity also sends OnTriggerStay and
            // OnCollisionStay on every step a pair keeps overlapping.
            string message = (trigger ? "OnTrigger" : "OnCollision") + (enter ? "Enter" : "Exit");
            object toA = trigger ? b : (object)MakeCollision(a, b, enter);
            object toB = trigger ? a : (object)MakeCollision(b, a, enter);
            Deliver(a, message, toA);
            Deliver(b, message, toB);
        }

        static void Deliver(Collider self, string message, object arg)
        {
            if (self._destroyed || !self.gameObject.activeInHierarchy) return;
            EngineLoop.SendToObject(self.gameObject, message, arg);
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) EngineLoop.SendToObject(rb.gameObject, message, arg);
        }

        static Collision MakeCollision(Collider self, Collider other, bool withContact)
        {
            var collision = new Collision { _collider = other };
            if (!withContact) return collision;
            // There is a single contact: the point of the other's box nearest this box's centre.
            // Unity reports the contacts the physics engine actually found.
            collision._contacts = new[] { new ContactPoint { _point = other.bounds.ClosestPoint(self.bounds.center) } };
            return collision;
        }

        internal static void Clear() { _pairs.Clear(); }
    }
}
