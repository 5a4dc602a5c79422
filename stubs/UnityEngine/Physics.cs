// Stand-in for the engine's physics, plainly: bodies move by their velocity each fixed step; box
// colliders overlap as boxes turned with their transforms (separating axes) and report
// OnTriggerEnter / OnCollisionEnter when they start to overlap; raycasts and sphere overlaps; wheel
// colliders find the ground under them and push, turn and hold up their body. Also the Camera, with
// its screen projection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { VelocityChange }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public float mass = 1;
        public bool useGravity = true;
        public Vector3 centerOfMass;

        // The only mode that the scripts use is VelocityChange: the force is added to the velocity.
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;

        // The push falls off with distance to nothing at the radius; the upwards modifier lifts it.
        public void AddExplosionForce(float force, Vector3 explosionPosition, float radius, float upwardsModifier = 0)
        {
            var d = transform.position - explosionPosition;
            float dist = d.magnitude;
            if (radius > 0 && dist > radius) return;
            // Any positive upwardsModifier adds the same fixed upward tilt of 0.3 before
            // normalizing, whereas Unity treats the modifier as a distance by which it moves the
            // explosion point down.
            var dir = (d.normalized + Vector3.up * (upwardsModifier > 0 ? 0.3f : 0)).normalized;
            if (dir.sqrMagnitude < 1e-6f) dir = Vector3.up;
            float falloff = radius > 0 ? 1 - dist / radius : 1;
            // The push goes straight into velocity as force times falloff over mass, like Unity's
            // Impulse mode. Unity's AddExplosionForce defaults to the Force mode.
            velocity += dir * (force * falloff / mass);
        }
    }

    public class Collider : Component
    {
        bool isEnabled = true;
        public bool enabled { get => isEnabled; set => isEnabled = value; }
        public bool isTrigger;
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                {
                    var rb = t.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        internal virtual bool Solid => true;
        internal virtual Shape Box() => new Shape(transform.position, transform.rotation, Vector3.zero);
        public Bounds bounds
        {
            get
            {
                var s = Box();
                return new Bounds(s.c, 2 * new Vector3(s.Reach(Vector3.right), s.Reach(Vector3.up), s.Reach(Vector3.forward)));
            }
        }
    }

    // A collider's box in the world: its center, its own three axes and its half sizes along them.
    internal readonly struct Shape
    {
        public readonly Vector3 c, h;
        public readonly Vector3[] axes;

        public Shape(Vector3 center, Quaternion rotation, Vector3 half)
        {
            c = center; h = half;
            axes = new[] { rotation * Vector3.right, rotation * Vector3.up, rotation * Vector3.forward };
        }

        // How far the box reaches from its center along a unit direction.
        public float Reach(Vector3 d) =>
            Math.Abs(Vector3.Dot(axes[0], d)) * h.x + Math.Abs(Vector3.Dot(axes[1], d)) * h.y + Math.Abs(Vector3.Dot(axes[2], d)) * h.z;

        // A world point or direction in the box's own axes, and back.
        public Vector3 Local(Vector3 v) => new Vector3(Vector3.Dot(v, axes[0]), Vector3.Dot(v, axes[1]), Vector3.Dot(v, axes[2]));
        public Vector3 World(Vector3 v) => axes[0] * v.x + axes[1] * v.y + axes[2] * v.z;

        // Two boxes overlap unless one of their axes, or a cross of two, separates them.
        public bool Overlaps(Shape o)
        {
            var d = o.c - c;
            for (int i = 0; i < 15; i++)
            {
                var axis = i < 3 ? axes[i] : i < 6 ? o.axes[i - 3] : Vector3.Cross(axes[(i - 6) / 3], o.axes[(i - 6) % 3]);
                if (axis.sqrMagnitude < 1e-8f) continue;
                axis = axis.normalized;
                if (Math.Abs(Vector3.Dot(d, axis)) > Reach(axis) + o.Reach(axis) + 1e-4f) return false;
            }
            return true;
        }
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Shape Box()
        {
            var s = Vector3.Scale(size, transform.lossyScale);
            return new Shape(transform.TransformPoint(center), transform.rotation, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2);
        }
    }

    public struct WheelFrictionCurve
    {
        public float asymptoteValue;
    }

    public struct WheelHit
    {
        public Collider collider;
        public Vector3 point, normal;
        public float sidewaysSlip;
    }

    public sealed class WheelCollider : Collider
    {
        public float radius = 0.4f;
        public float suspensionDistance = 0.3f;
        public float motorTorque, steerAngle;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { asymptoteValue = 20000 };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { asymptoteValue = 20000 };
        public float rpm { get; internal set; }
        internal bool grounded;
        internal WheelHit hit;
        internal override bool Solid => false;

        public bool GetGroundHit(out WheelHit h)
        {
            h = grounded ? hit : default;
            return grounded;
        }
    }

    /// <summary>
    /// ContactPoint carries no point or normal here, unlike Unity's, so each Collision's single
    /// contact holds no data.
    /// </summary>
    public struct ContactPoint { }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
        public float distance;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static readonly List<Collider> colliders = new List<Collider>();
        static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static readonly HashSet<(int, int)> touching = new HashSet<(int, int)>();

        internal static void Track(Component c)
        {
            if (c is Collider col) colliders.Add(col);
            else if (c is Rigidbody rb) bodies.Add(rb);
            else if (c is Camera cam) Camera.all.Add(cam);
        }

        internal static void Forget(GameObject go)
        {
            colliders.RemoveAll(c => c.gameObject == (object)go);
            bodies.RemoveAll(b => b.gameObject == (object)go);
            Camera.all.RemoveAll(c => c.gameObject == (object)go);
        }

        internal static void Clear() { colliders.Clear(); bodies.Clear(); touching.Clear(); Camera.all.Clear(); }

        static bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy;
        static bool LiveCollider(Collider c) => Live(c) && c.enabled && c.Solid;

        // Where the colliders stand at the start of a step; the wheels look for the ground in it.
        static List<(Collider c, Shape box)> stepBoxes;

        internal static void Step(float dt)
        {
            stepBoxes = colliders.Where(LiveCollider).Select(c => (c, c.Box())).ToList();
            foreach (var rb in bodies.ToList())
                if (Live(rb)) Move(rb, dt);
            stepBoxes = null;
            Contacts();
        }

        static void Move(Rigidbody rb, float dt)
        {
            var wheels = rb.GetComponentsInChildren<WheelCollider>().Where(w => w.enabled).ToArray();
            bool grounded = false;
            if (wheels.Length > 0) grounded = Drive(rb, wheels, dt);
            if (rb.useGravity && !grounded) rb.velocity += gravity * dt;
            if (rb.drag > 0) rb.velocity *= Math.Max(0, 1 - rb.drag * dt);
            // Bodies only move by their velocity. No solver pushes overlapping colliders apart, so
            // bodies pass through one another and get only the enter messages, where Unity would
            // stop them.
            rb.transform.position += rb.velocity * dt;
        }

        // The wheels under a body: each finds the collider just under it; the grounded ones push the
        // body along its forward axis and the front ones turn it by their steer angle in proportion to
        // its speed. The speed across the new heading is the wheels' sideways slip: their sideways grip
        // takes off only what it can in a step (RoadGrip a wheel at the road's friction, 20000, less
        // where the friction curve's asymptote is lower), so a hard turn at speed slides, more where
        // the grip is low. They hold the body up on the ground.
        const float RoadGrip = 4.9f;

        static bool Drive(Rigidbody rb, WheelCollider[] wheels, float dt)
        {
            var body = rb.transform;
            var own = new HashSet<Collider>(rb.GetComponentsInChildren<Collider>());
            Vector3 fwd = Flat(body.forward), right = Flat(body.right);
            float vF = Vector3.Dot(rb.velocity, fwd);
            float torque = 0, steer = 0, lift = 0, grip = 0, traction = 0;
            int grounded = 0, front = 0;
            var z = wheels.Select(w => body.InverseTransformPoint(w.transform.position).z).ToArray();
            float frontZ = z.Max(), backZ = z.Min();
            for (int i = 0; i < wheels.Length; i++)
            {
                var w = wheels[i];
                var origin = w.transform.position;
                w.grounded = Raycast(new Ray(origin + Vector3.up * 0.05f, -Vector3.up), out var h, w.radius + w.suspensionDistance + 0.05f, c => !own.Contains(c) && !c.isTrigger);
                // The rpm comes from the body's forward speed even when the wheel is in the air,
                // unlike Unity, where rpm is the wheel's own spin.
                w.rpm = vF / (2 * Mathf.PI * w.radius) * 60;
                if (z[i] > (frontZ + backZ) / 2) { steer += w.steerAngle; front++; }
                if (!w.grounded) continue;
                grounded++;
                w.hit = new WheelHit { collider = h.collider, point = h.point, normal = h.normal };
                torque += w.motorTorque;
                lift += h.point.y + w.radius - origin.y;
                grip += w.sidewaysFriction.asymptoteValue / 20000f * RoadGrip;
                traction += Mathf.Clamp01(w.forwardFriction.asymptoteValue / 20000f);
            }
            if (grounded == 0) return false;
            float radius = wheels[0].radius;
            var planar = new Vector3(rb.velocity.x, 0, rb.velocity.z) + fwd * (torque / (radius * rb.mass) * (traction / grounded) * dt);
            vF = Vector3.Dot(planar, fwd);
            float wheelBase = Math.Max(1, frontZ - backZ);
            if (front > 0)
            {
                float yaw = vF * (float)Math.Tan(steer / front * Mathf.Deg2Rad) / wheelBase * dt * Mathf.Rad2Deg;
                body.rotation = Quaternion.AngleAxis(yaw, Vector3.up) * body.rotation;
            }
            fwd = Flat(body.forward); right = Flat(body.right);
            vF = Vector3.Dot(planar, fwd);
            float vS = Vector3.Dot(planar, right);
            foreach (var w in wheels) w.hit.sidewaysSlip = vS * 3.6f;
            vS -= Math.Sign(vS) * Math.Min(Math.Abs(vS), grip * dt);
            float vY = Math.Max(0, rb.velocity.y);
            rb.velocity = fwd * vF + right * vS + Vector3.up * vY;
            body.position += Vector3.up * (lift / grounded);
            return true;
        }

        static Vector3 Flat(Vector3 v) { v.y = 0; return v.normalized; }

        static void Contacts()
        {
            var live = colliders.Where(LiveCollider).ToList();
            var boxes = live.ToDictionary(c => c, c => c.Box());
            var bodyOf = live.ToDictionary(c => c, c => c.attachedRigidbody);
            var moving = live.Where(c => bodyOf[c] != null).ToList();
            var movingSet = new HashSet<Collider>(moving);
            var now = new HashSet<(int, int)>();
            var events = new List<(Collider a, Collider b)>();
            foreach (var a in moving)
            {
                var ra = bodyOf[a];
                foreach (var b in live)
                {
                    if (a == (object)b) continue;
                    var rbb = bodyOf[b];
                    if (rbb == (object)ra) continue;
                    if (rbb != null && b.id < a.id && movingSet.Contains(b)) continue;
                    if (!boxes[a].Overlaps(boxes[b])) continue;
                    var key = a.id < b.id ? (a.id, b.id) : (b.id, a.id);
                    now.Add(key);
                    if (!touching.Contains(key)) events.Add((a, b));
                }
            }
            touching.Clear();
            touching.UnionWith(now);
            foreach (var (a, b) in events)
            {
                if (!LiveCollider(a) || !LiveCollider(b)) continue;
                if (a.isTrigger || b.isTrigger)
                {
                    // Only OnTriggerEnter and OnCollisionEnter are sent. Unity also sends the Stay
                    // and Exit messages, which never arrive here.
                    Tell(a, "OnTriggerEnter", b);
                    Tell(b, "OnTriggerEnter", a);
                }
                else
                {
                    Tell(a, "OnCollisionEnter", new Collision { collider = b, contacts = new ContactPoint[1] });
                    Tell(b, "OnCollisionEnter", new Collision { collider = a, contacts = new ContactPoint[1] });
                }
            }
        }

        // The message goes to the collider's object and to its body's object.
        static void Tell(Collider self, string message, object arg)
        {
            Host.Send(self.gameObject, message, arg);
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != (object)self.gameObject) Host.Send(rb.gameObject, message, arg);
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) => Raycast(ray, out hit, maxDistance, c => true);

        static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, Func<Collider, bool> accept)
        {
            hit = default;
            float best = maxDistance;
            bool found = false;
            var boxes = stepBoxes ?? colliders.Where(LiveCollider).Select(c => (c, c.Box())).ToList();
            foreach (var (c, box) in boxes)
            {
                if (!accept(c)) continue;
                if (!Slab(box, ray, out float t, out Vector3 n) || t > best) continue;
                best = t; found = true;
                hit = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t), normal = box.World(n) };
            }
            return found;
        }

        // The ray in the box's own axes against its three pairs of faces; the normal in those axes.
        static bool Slab(Shape box, Ray r, out float t, out Vector3 normal)
        {
            // Starting tmin at 0 makes a ray that begins inside a box hit it at distance 0, while
            // Unity's raycasts do not detect colliders the ray starts inside.
            float tmin = 0, tmax = float.PositiveInfinity;
            normal = Vector3.up;
            Vector3 origin = box.Local(r.origin - box.c), dir = box.Local(r.direction);
            for (int i = 0; i < 3; i++)
            {
                float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z;
                float d = i == 0 ? dir.x : i == 1 ? dir.y : dir.z;
                float hi = i == 0 ? box.h.x : i == 1 ? box.h.y : box.h.z, lo = -hi;
                if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) { t = 0; return false; } continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (t1 > t2) (t1, t2) = (t2, t1);
                if (t1 > tmin)
                {
                    tmin = t1;
                    normal = new Vector3(i == 0 ? -Math.Sign(d) : 0, i == 1 ? -Math.Sign(d) : 0, i == 2 ? -Math.Sign(d) : 0);
                }
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) { t = 0; return false; }
            }
            t = tmin;
            return true;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            var list = new List<Collider>();
            foreach (var c in colliders)
            {
                if (!LiveCollider(c)) continue;
                var box = c.Box();
                var p = box.Local(position - box.c);
                var closest = new Vector3(Mathf.Clamp(p.x, -box.h.x, box.h.x), Mathf.Clamp(p.y, -box.h.y, box.h.y), Mathf.Clamp(p.z, -box.h.z, box.h.z));
                if ((closest - p).sqrMagnitude <= radius * radius) list.Add(c);
            }
            return list.ToArray();
        }
    }

    public sealed class Camera : Behaviour
    {
        internal static readonly List<Camera> all = new List<Camera>();
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f, farClipPlane = 1000;
        Matrix4x4? projection;

        public float aspect => (float)Screen.width / Screen.height;
        public Matrix4x4 projectionMatrix
        {
            get => projection ?? Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            set => projection = value;
        }
        public void ResetProjectionMatrix() => projection = null;
        /// <summary>
        /// It does nothing here. Nothing else sets a world-to-camera matrix, so the view always
        /// follows the transform.
        /// </summary>
        public void ResetWorldToCameraMatrix() { }

        public static Camera[] allCameras => all.Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy).ToArray();
        public static Camera main => allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera");

        float TanHalf => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            if (Math.Abs(c.z) < 1e-6f) c.z = 1e-6f;
            // The projection is worked out from fieldOfView and aspect only, so a projectionMatrix
            // that was set is ignored, unlike Unity. Points behind the camera get a negative z and
            // mirrored coordinates.
            float x = c.x / (c.z * TanHalf * aspect), y = c.y / (c.z * TanHalf);
            return new Vector3((x + 1) / 2 * Screen.width, (y + 1) / 2 * Screen.height, c.z);
        }

        public Ray ScreenPointToRay(Vector3 s)
        {
            var d = new Vector3((2 * s.x / Screen.width - 1) * TanHalf * aspect, (2 * s.y / Screen.height - 1) * TanHalf, 1);
            return new Ray(transform.position, transform.rotation * d);
        }
    }
}
