// Stand-in for the game engine's math types (Vector3, Quaternion, Mathf, Ray, Plane), written
// from what the game's scripts use; the rotation math hands on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static float Distance(Vector3 a, Vector3 b) { return N.Vector3.Distance(a.Sys, b.Sys); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }

        internal N.Vector3 Sys { get { return new N.Vector3(x, y, z); } }

        internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        /// <summary>Degrees: yaw y, pitch x, roll z.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return From(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
        }

        public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }

        /// <summary>Turns +Z onto forward with +Y as near up as it goes.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            N.Vector3 f = forward.Sys;
            if (f.LengthSquared() < 1e-12f) return identity;
            f = N.Vector3.Normalize(f);
            N.Vector3 right = N.Vector3.Cross(up.Sys, f);
            if (right.LengthSquared() < 1e-12f) right = N.Vector3.Cross(MathF.Abs(f.Z) < 0.9f ? N.Vector3.UnitZ : N.Vector3.UnitX, f);
            right = N.Vector3.Normalize(right);
            N.Vector3 u = N.Vector3.Cross(f, right);
            N.Matrix4x4 m = new N.Matrix4x4(right.X, right.Y, right.Z, 0f, u.X, u.Y, u.Z, 0f, f.X, f.Y, f.Z, 0f, 0f, 0f, 0f, 1f);
            return From(N.Quaternion.CreateFromRotationMatrix(m));
        }

        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            N.Vector3 a = N.Vector3.Normalize(fromDirection.Sys);
            N.Vector3 b = N.Vector3.Normalize(toDirection.Sys);
            N.Vector3 axis = N.Vector3.Cross(a, b);
            float dot = Math.Clamp(N.Vector3.Dot(a, b), -1f, 1f);
            if (axis.LengthSquared() < 1e-12f)
            {
                if (dot > 0f) return identity;
                axis = N.Vector3.Cross(a, MathF.Abs(a.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY);
            }
            return From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), MathF.Acos(dot)));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return From(N.Quaternion.Slerp(a.Sys, b.Sys, Mathf.Clamp01(t)));
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return Vector3.From(N.Vector3.Transform(point.Sys, rotation.Sys));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.Sys * b.Sys); }

        /// <summary>Euler's inverse, in degrees from 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                N.Vector3 f = N.Vector3.Transform(N.Vector3.UnitZ, Sys);
                N.Vector3 r = N.Vector3.Transform(N.Vector3.UnitX, Sys);
                N.Vector3 u = N.Vector3.Transform(N.Vector3.UnitY, Sys);
                float pitch = MathF.Asin(Math.Clamp(-f.Y, -1f, 1f));
                float yaw = MathF.Atan2(f.X, f.Z);
                float roll = MathF.Atan2(r.Y, u.Y);
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        static float Degrees(float radians)
        {
            float d = (radians * Mathf.Rad2Deg) % 360f;
            return d < 0f ? d + 360f : d;
        }

        /// <summary>
        /// Inverse is internal in this stub, whereas Unity's Quaternion.Inverse is public.
        /// </summary>
        internal static Quaternion Inverse(Quaternion q) { return From(N.Quaternion.Inverse(q.Sys)); }

        internal static Quaternion Normalized(Quaternion q)
        {
            N.Quaternion n = q.Sys;
            return n.LengthSquared() < 1e-12f ? identity : From(N.Quaternion.Normalize(n));
        }

        internal N.Quaternion Sys { get { return new N.Quaternion(x, y, z, w); } }

        static Quaternion From(N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }
    }

    /// <summary>
    /// Deg2Rad, Rad2Deg and Clamp01 are internal in this stub, while Unity's Mathf makes them
    /// public, so game scripts cannot call them here.
    /// </summary>
    public static class Mathf
    {
        internal const float Deg2Rad = MathF.PI / 180f;
        internal const float Rad2Deg = 180f / MathF.PI;

        internal static float Clamp01(float t) { return Math.Clamp(t, 0f, 1f); }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

        /// <summary>Eases between two angles in degrees the short way round.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = (b - a) % 360f;
            if (delta < 0f) delta += 360f;
            if (delta > 180f) delta -= 360f;
            return a + delta * Clamp01(t);
        }
    }

    /// <summary>
    /// The constructor and direction are internal here, unlike Unity's public ones, so scripts
    /// cannot build a ray or read its direction. The constructor normalizes the direction as Unity
    /// does.
    /// </summary>
    public struct Ray
    {
        public Vector3 origin;
        internal Vector3 direction;

        internal Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = Vector3.From(N.Vector3.Normalize(direction.Sys));
        }
    }

    public struct Plane
    {
        Vector3 normal;
        Vector3 point;

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = Vector3.From(N.Vector3.Normalize(inNormal.Sys));
            point = inPoint;
        }

        /// <summary>enter is the distance along the ray to the plane; false when it points away.</summary>
        public bool Raycast(Ray ray, out float enter)
        {
            float along = N.Vector3.Dot(ray.direction.Sys, normal.Sys);
            enter = 0f;
            if (MathF.Abs(along) < 1e-6f) return false;
            enter = N.Vector3.Dot((point - ray.origin).Sys, normal.Sys) / along;
            return enter > 0f;
        }
    }
}
