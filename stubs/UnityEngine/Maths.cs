// Stand-in for the Unity engine: Vector3, Quaternion, Color and Ray, with Unity's maths done by
// System.Numerics. Unity is not on this machine; see README.md.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0)
            {
                return target;
            }
            return current + toTarget / distance * maxDistanceDelta;
        }

        internal N.Vector3 ToNumerics() => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        /// <summary>
        /// Trailing zeros are dropped here, so (1, 0, 2.5) prints as "(1, 0, 2.5)". Unity's
        /// Vector3.ToString prints a fixed number of decimals instead.
        /// </summary>
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        Quaternion(N.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        N.Quaternion ToNumerics() => new N.Quaternion(x, y, z, w);

        public static Vector3 operator *(Quaternion rotation, Vector3 point) =>
            Vector3.From(N.Vector3.Transform(point.ToNumerics(), rotation.ToNumerics()));

        /// <summary>The rotation whose forward is forward and whose up leans toward upwards.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            N.Vector3 z = N.Vector3.Normalize(forward.ToNumerics());
            N.Vector3 x = N.Vector3.Cross(upwards.ToNumerics(), z);
            if (forward.magnitude < 1e-5f || x.Length() < 1e-5f)
            {
                return identity;
            }
            x = N.Vector3.Normalize(x);
            N.Vector3 y = N.Vector3.Cross(z, x);
            var basis = new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
            return new Quaternion(N.Quaternion.Normalize(N.Quaternion.CreateFromRotationMatrix(basis)));
        }

        public static float Angle(Quaternion a, Quaternion b)
        {
            float dot = Math.Min(Math.Abs(N.Quaternion.Dot(a.ToNumerics(), b.ToNumerics())), 1f);
            return dot > 0.999999f ? 0 : (float)(Math.Acos(dot) * 2 * 180 / Math.PI);
        }

        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
        {
            float angle = Angle(from, to);
            if (angle == 0)
            {
                return to;
            }
            float t = Math.Min(1f, maxDegreesDelta / angle);
            return new Quaternion(N.Quaternion.Slerp(from.ToNumerics(), to.ToNumerics(), t));
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color green => new Color { g = 1, a = 1 };
    }

    /// <summary>
    /// There is no constructor here, and the direction is kept as given. Unity's Ray constructor
    /// normalizes it.
    /// </summary>
    public struct Ray
    {
        public Vector3 origin, direction;
    }
}
