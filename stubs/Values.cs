// Stands in for Unity's value types and settings (UnityEngine): plain values, only the members the scripts call.
// Quaternion.LookRotation and Slerp do the real math, so the compass arrow really turns to the base.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    /// <summary>
    /// This stub defines no equality operator, unlike Unity's Quaternion, whose == compares
    /// rotations by their dot product; the tests compare through a dot product of their own.
    /// </summary>
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        // The rotation whose forward axis (z) points along forward, with y kept up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = Normalized(forward);
            var r = Normalized(new Vector3(f.z, 0, -f.x));  // up x forward
            if (f.x == 0 && f.y == 0 && f.z == 0) return new Quaternion(0, 0, 0, 1);
            if (r.x == 0 && r.z == 0) r = new Vector3(1, 0, 0);
            var u = new Vector3(f.y * r.z - f.z * r.y, f.z * r.x - f.x * r.z, f.x * r.y - f.y * r.x);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = MathF.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = MathF.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = MathF.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float t = MathF.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
            float wa = 1 - t, wb = t;
            if (dot < 0.9995f)
            {
                float angle = MathF.Acos(dot), sin = MathF.Sin(angle);
                wa = MathF.Sin((1 - t) * angle) / sin;
                wb = MathF.Sin(t * angle) / sin;
            }
            var q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
            float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        static Vector3 Normalized(Vector3 v)
        {
            float n = MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
            return n == 0 ? v : new Vector3(v.x / n, v.y / n, v.z / n);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    /// <summary>
    /// Ray carries no origin or direction in this stub, unlike Unity's, which has both; the stub
    /// Physics.Raycast ignores it and reports the clicked object.
    /// </summary>
    public struct Ray { }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public enum LightShadows { None, Hard }

    public enum QualityLevel { Fastest, Fast, Simple }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
        public static float lodBias;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
        public static Color fogColor;
        public static float fogDensity;
        public static bool fog;
    }
}
