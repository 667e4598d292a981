// Stand-in for Unity's physics: no simulation. Rigidbody keeps its fields and AddForce changes
// its velocity; colliders take their shape from their object's size, and Raycast / SphereCast /
// OverlapSphere answer by geometry over the active colliders, honouring layer masks. Contacts
// (OnTriggerEnter, OnCollisionEnter) are delivered by whoever drives the game (Engine.SendEvent).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }
    public enum RigidbodyConstraints { None = 0, FreezeRotation = 112 }
    public enum PhysicMaterialCombine { Average, Multiply, Minimum, Maximum }

    public class Rigidbody : Component
    {
        public Vector3 velocity, centerOfMass;
        public float mass = 1f, drag, angularDrag = 0.05f;
        public bool useGravity = true, freezeRotation;
        public RigidbodyConstraints constraints;
        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) =>
            velocity += mode == ForceMode.Force ? f * Time.fixedDeltaTime / mass : f / mass;
        public void AddForceAtPosition(Vector3 f, Vector3 p, ForceMode mode = ForceMode.Force) => AddForce(f, mode);
    }

    public class PhysicMaterial : Object
    {
        public float dynamicFriction = 0.6f, bounciness;
        public PhysicMaterialCombine frictionCombine, bounceCombine;
        public PhysicMaterial() { }
        public PhysicMaterial(string name) { this.name = name; }
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        PhysicMaterial _material;
        /// <summary>Unity gives each collider its own instance on first read of material.</summary>
        public PhysicMaterial material { get => _material ??= new PhysicMaterial(); set => _material = value; }

        /// <summary>World-space box (centre, half extents) that the queries test; spheres override.</summary>
        internal virtual (Vector3 c, Vector3 e) Box()
        {
            var s = transform.lossyScale;
            return (transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f);
        }
        internal virtual bool IsSphere(out Vector3 c, out float r) { c = default; r = 0; return false; }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal override bool IsSphere(out Vector3 c, out float r)
        {
            var s = transform.lossyScale;
            c = transform.TransformPoint(center);
            r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return true;
        }
        internal override (Vector3 c, Vector3 e) Box() { IsSphere(out var c, out var r); return (c, Vector3.one * r); }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        internal override (Vector3 c, Vector3 e) Box()
        {
            var s = Vector3.Scale(transform.lossyScale, size);
            return (transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f);
        }
    }
    public class MeshCollider : Collider
    {
        public bool convex;
        public Mesh sharedMesh;
        internal override (Vector3 c, Vector3 e) Box()
        {
            var b = sharedMesh?.bounds ?? GetComponent<MeshFilter>()?.sharedMesh?.bounds ?? new Bounds(Vector3.zero, Vector3.one);
            if (b.size == Vector3.zero) b.size = Vector3.one;
            var s = Vector3.Scale(transform.lossyScale, b.size);
            return (transform.TransformPoint(b.center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }
    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
        public float distance;
        public Transform transform => collider?.transform;
    }
    public struct ContactPoint { public Vector3 point, normal; public Collider thisCollider, otherCollider; }

    /// <summary>What OnCollisionEnter receives: the other object.</summary>
    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;
        public Collision(Collider other, Vector3 point)
        {
            collider = other;
            contacts = new[] { new ContactPoint { point = point, normal = Vector3.up, otherCollider = other } };
        }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;

        static IEnumerable<Collider> Active(int mask) => Engine.AllObjects.Where(g => g.activeInHierarchy && (mask & (1 << g.layer)) != 0)
            .SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);

        public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) =>
            SphereCast(origin, 0f, dir, out hit, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) =>
            Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask);

        /// <summary>Sweeps a sphere: each shape grown by the radius, nearest hit in front of the origin (shapes that already hold the origin are skipped, as Unity does).</summary>
        public static bool SphereCast(Vector3 origin, float radius, Vector3 dir, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hit = default;
            dir = dir.normalized;
            if (dir == Vector3.zero) return false;
            float best = maxDistance;
            foreach (var c in Active(layerMask))
            {
                float t; Vector3 n;
                if (c.IsSphere(out var sc, out var sr)) { if (!RaySphere(origin, dir, sc, sr + radius, out t, out n)) continue; }
                else { var (bc, be) = c.Box(); if (!RayBox(origin, dir, bc, be + Vector3.one * radius, out t, out n)) continue; }
                if (t <= best) { best = t; hit = new RaycastHit { collider = c, distance = t, normal = n, point = origin + dir * t - n * radius }; }
            }
            return hit.collider != null;
        }

        public static Collider[] OverlapSphere(Vector3 p, float radius, int layerMask = ~0) =>
            Active(layerMask).Where(c =>
            {
                if (c.IsSphere(out var sc, out var sr)) return (sc - p).magnitude <= sr + radius;
                var (bc, be) = c.Box();
                var d = new Vector3(Math.Max(Math.Abs(p.x - bc.x) - be.x, 0), Math.Max(Math.Abs(p.y - bc.y) - be.y, 0), Math.Max(Math.Abs(p.z - bc.z) - be.z, 0));
                return d.magnitude <= radius;
            }).ToArray();

        static bool RaySphere(Vector3 o, Vector3 d, Vector3 c, float r, out float t, out Vector3 n)
        {
            t = 0; n = default;
            var m = o - c;
            float b = Vector3.Dot(m, d), cc = m.sqrMagnitude - r * r;
            if (cc <= 0) return false;
            float disc = b * b - cc;
            if (b > 0 || disc < 0) return false;
            t = -b - (float)Math.Sqrt(disc);
            n = (o + d * t - c).normalized;
            return true;
        }
        static bool RayBox(Vector3 o, Vector3 d, Vector3 c, Vector3 e, out float t, out Vector3 n)
        {
            t = 0; n = default;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity; int axis = -1;
            bool inside = true;
            for (int i = 0; i < 3; i++)
            {
                float lo = c[i] - e[i], hi = c[i] + e[i];
                if (o[i] <= lo || o[i] >= hi) inside = false;
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo || o[i] > hi) return false; continue; }
                float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
                if (t1 > t2) (t1, t2) = (t2, t1);
                if (t1 > tmin) { tmin = t1; axis = i; }
                tmax = Math.Min(tmax, t2);
            }
            if (inside || tmin > tmax || tmin < 0 || axis < 0) return false;
            t = tmin;
            n = Vector3.zero; n[axis] = -Math.Sign(d[axis]);
            return true;
        }
    }
}
