// Stand-in for the game engine's physics: plain spheres on positions the scripts move, a ground
// plane at y = 0 for the character controller, and line casts. Written from what the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    /// <summary>A sphere of radius around the object's position.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>A force over one fixed step of 0.02 s on a mass of 1.</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
    }

    /// <summary>Moves on the ground plane y = 0 and is told of the solid colliders it touches.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded;
        float fallSpeed;

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= 0f;
            if (isGrounded) p.y = 0f;
            transform.position = p;
            foreach (Collider other in Physics.Live().Where(c => c != this && !c.isTrigger && Physics.Overlap(this, c)).ToArray())
            {
                gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(other.gameObject));
            }
        }

        /// <summary>Moves across x and z, falling at a speed that grows by 9.81 a second until it ends on the ground.</summary>
        public void SimpleMove(Vector3 speed)
        {
            fallSpeed += 9.81f * Time.deltaTime;
            Move(new Vector3(speed.x * Time.deltaTime, -fallSpeed * Time.deltaTime, speed.z * Time.deltaTime));
            if (isGrounded) fallSpeed = 0f;
        }
    }

    public class ControllerColliderHit
    {
        public readonly GameObject gameObject;

        internal ControllerColliderHit(GameObject other) { gameObject = other; }
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        public readonly GameObject gameObject;
        public readonly ContactPoint[] contacts;

        internal Collision(GameObject other, ContactPoint contact)
        {
            gameObject = other;
            contacts = new[] { contact };
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static IEnumerable<Collider> Live() { return Engine.components.OfType<Collider>().Where(c => c); }

        internal static bool Overlap(Collider a, Collider b)
        {
            return Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius;
        }

        internal static void Reset() { touching.Clear(); }

        /// <summary>
        /// Moves each rigidbody by its velocity, then tells each pair of colliders that begin to
        /// overlap: triggers by OnTriggerEnter, solid pairs with a rigidbody by OnCollisionEnter.
        /// </summary>
        internal static void Step()
        {
            foreach (Rigidbody body in Engine.components.OfType<Rigidbody>().Where(b => b).ToArray())
            {
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            }
            Collider[] colliders = Live().ToArray();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (!Overlap(a, b))
                    {
                        touching.Remove((a, b));
                        continue;
                    }
                    if (!touching.Add((a, b)) || !a || !b) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage("OnTriggerEnter", b);
                        b.gameObject.SendMessage("OnTriggerEnter", a);
                    }
                    else if (a.rigidbody || b.rigidbody)
                    {
                        Vector3 pa = a.transform.position, pb = b.transform.position;
                        Vector3 point = Vector3.Lerp(pa, pb, 0.5f);
                        a.gameObject.SendMessage("OnCollisionEnter", new Collision(b.gameObject, new ContactPoint { point = point, normal = Direction(pb, pa) }));
                        b.gameObject.SendMessage("OnCollisionEnter", new Collision(a.gameObject, new ContactPoint { point = point, normal = Direction(pa, pb) }));
                    }
                }
            }
        }

        static Vector3 Direction(Vector3 from, Vector3 to)
        {
            N.Vector3 d = (to - from).Sys;
            return d.LengthSquared() < 1e-12f ? Vector3.up : Vector3.From(N.Vector3.Normalize(d));
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            return Cast(start, end - start, Vector3.Distance(start, end), -1, out hitInfo);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Cast(ray.origin, ray.direction, maxDistance, layerMask, out hitInfo);
        }

        /// <summary>The nearest collider the line enters, not one it starts inside.</summary>
        static bool Cast(Vector3 origin, Vector3 direction, float length, int layerMask, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            if (length <= 0f) return false;
            N.Vector3 o = origin.Sys, d = N.Vector3.Normalize(direction.Sys);
            float nearest = float.PositiveInfinity;
            foreach (Collider c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                N.Vector3 toCentre = c.transform.position.Sys - o;
                float r2 = c.radius * c.radius;
                if (toCentre.LengthSquared() <= r2) continue;
                float along = N.Vector3.Dot(toCentre, d);
                float miss2 = toCentre.LengthSquared() - along * along;
                if (along <= 0f || miss2 > r2) continue;
                float enter = along - MathF.Sqrt(r2 - miss2);
                if (enter > length || enter >= nearest) continue;
                nearest = enter;
                hitInfo.collider = c;
                hitInfo.point = Vector3.From(o + d * enter);
            }
            return hitInfo.collider != null;
        }
    }
}
