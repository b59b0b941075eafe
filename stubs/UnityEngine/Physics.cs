// Stand-in of the Unity engine (not Unity itself): colliders by their world bounds, Rigidbody
// velocity, trigger messages, raycasts and the camera's screen rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal struct Bounds
    {
        public Vector3 min, max;
        public bool Intersects(Bounds o) =>
            min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        public bool Contains(Vector3 p) =>
            p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        internal abstract Vector3 Extents { get; }

        internal Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

        /// <summary>
        /// Every overlap and ray test in this stub uses this world-aligned box around the rotated
        /// extents. Unity tests the real box, sphere or capsule shape, so here a sphere also
        /// touches things lying in the corners of its box.
        /// </summary>
        internal Bounds bounds
        {
            get
            {
                Transform t = transform;
                Vector3 c = t.TransformPoint(center), e = Vector3.Scale(Extents, t.lossyScale);
                Vector3 size = Vector3.zero;
                foreach (var axis in new[] { Vector3.right * e.x, Vector3.up * e.y, Vector3.forward * e.z })
                {
                    Vector3 r = t.rotation * axis;
                    size += new Vector3(Math.Abs(r.x), Math.Abs(r.y), Math.Abs(r.z));
                }
                return new Bounds { min = c - size, max = c + size };
            }
        }

        internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy && gameObject.InScene;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 Extents => size / 2f;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override Vector3 Extents => new Vector3(radius, radius, radius);
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        internal override Vector3 Extents => new Vector3(radius, Math.Max(radius, height / 2f), radius);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public struct LayerMask { }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform => collider?.attachedRigidbody != null ? collider.attachedRigidbody.transform : collider?.transform;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders() =>
            Host.objects.Where(g => g.InScene && g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.Live).ToList();

        internal static void Simulate(float dt)
        {
            // Bodies move only by their velocity. Unlike Unity, where a Rigidbody falls by
            // default, there is no gravity, and there is no contact response, so solid colliders
            // pass through each other and only pairs with a trigger get messages.
            foreach (var body in Host.objects.Where(g => g.InScene && g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).ToList())
                body.transform.position += body.velocity * dt;

            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger) || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
                    if (a.attachedRigidbody != null && a.attachedRigidbody == b.attachedRigidbody) continue;
                    if (a.bounds.Intersects(b.bounds)) now.Add((a, b));
                }
            if (touching == null) touching = new HashSet<(Collider, Collider)>();
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Send(pair, "OnTriggerExit");
            foreach (var pair in now) Send(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            touching = now;
        }

        static void Send((Collider a, Collider b) pair, string message)
        {
            Deliver(pair.a, pair.b, message);
            Deliver(pair.b, pair.a, message);
        }

        static void Deliver(Collider to, Collider other, string message)
        {
            if (!to.Live) return;
            var targets = to.gameObject.GetComponents<MonoBehaviour>().ToList();
            Rigidbody body = to.attachedRigidbody;
            if (body != null && body.gameObject != to.gameObject) targets.AddRange(body.gameObject.GetComponents<MonoBehaviour>());
            foreach (var b in targets)
                if (!b.destroyed && b.gameObject.activeInHierarchy) Host.Call(b, message, other, true);
        }

        internal static void Clear() => touching = new HashSet<(Collider, Collider)>();

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
            Raycast(new Ray(origin, direction), out hitInfo);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (var c in Colliders())
            {
                Bounds b = c.bounds;
                if (b.Contains(ray.origin)) continue;
                if (Enter(ray, b, out float d) && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d };
                }
            }
            return hitInfo.collider != null;
        }

        static bool Enter(Ray ray, Bounds b, out float distance)
        {
            float tMin = 0, tMax = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
            distance = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                tMin = Math.Max(tMin, Math.Min(t1, t2));
                tMax = Math.Min(tMax, Math.Max(t1, t2));
                if (tMin > tMax) return false;
            }
            distance = tMin;
            return true;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main =>
            Host.objects.Where(g => g.InScene && g.activeInHierarchy && g.tag == "MainCamera")
                .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f), aspect = (float)Screen.width / Screen.height;
            float x = (2f * position.x / Screen.width - 1f) * tan * aspect, y = (2f * position.y / Screen.height - 1f) * tan;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
        }
    }
}
