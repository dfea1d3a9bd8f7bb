// Stand-in of the Unity engine (not Unity's code): the vector, rotation and matrix math that src/
// uses, with System.Numerics doing the work. See README.md.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    /// <summary>
    /// Value types for vectors, rotations, matrices, rectangles and colours, plus rounding, sign
    /// and random helpers. Quaternion math and the matrix inverse convert to System.Numerics types
    /// and back, while Matrix4x4 keeps its elements column-major in a lazily made array of 16
    /// floats.
    /// </summary>
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float) Math.Sqrt(Dot(this, this));

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        /// <summary>
        /// A zero vector gives NaN components here, unlike Unity, which sets a vector too small to
        /// normalize to zero.
        /// </summary>
        public void Normalize() => this = this / magnitude;

        // Turns a toward b, and its length from a's toward b's, by t (clamped to 0..1).
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            float la = a.magnitude, lb = b.magnitude;
            double angle = la * lb == 0 ? 0 : Math.Acos(Math.Max(-1, Math.Min(1, Dot(a, b) / (la * lb))));
            if (Math.Sin(angle) < 1e-5) return a + (b - a) * t;
            var dir = a / la * (float) (Math.Sin((1 - t) * angle) / Math.Sin(angle)) + b / lb * (float) (Math.Sin(t * angle) / Math.Sin(angle));
            return dir * (la + (lb - la) * t);
        }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);
        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
        public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        N.Quaternion n => new N.Quaternion(x, y, z, w);
        static Quaternion Of(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
        const float Rad = (float) (Math.PI / 180);

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Unity's order: about Z, then X, then Y.
        public static Quaternion Euler(float x, float y, float z) => Of(N.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => Of(N.Quaternion.Slerp(a.n, b.n, Math.Max(0, Math.Min(1, t))));

        /// <summary>
        /// A zero forward gives NaN components here, because Normalize divides by zero, unlike
        /// Unity, which returns identity.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            forward.Normalize();
            var right = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, new N.Vector3(forward.x, forward.y, forward.z)));
            var up = N.Vector3.Cross(new N.Vector3(forward.x, forward.y, forward.z), right);
            var m = new N.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.x, forward.y, forward.z, 0, 0, 0, 0, 1);
            return Of(N.Quaternion.CreateFromRotationMatrix(m));
        }

        public Vector3 eulerAngles
        {
            get
            {
                float m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                float Deg(double r) => (float) ((r / Rad % 360 + 360) % 360);
                return new Vector3(Deg(Math.Asin(Math.Max(-1, Math.Min(1, -m12)))), Deg(Math.Atan2(m02, m22)), Deg(Math.Atan2(m10, m11)));
            }
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => Of(a.n * b.n);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.n);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    // Column-major, as Unity's: [row + 4 * column]; it acts on column vectors.
    public struct Matrix4x4
    {
        /// <summary>
        /// Copies of this struct share one array once it exists, so an element set through one copy
        /// shows in the others, unlike Unity's Matrix4x4, whose elements are copied on assignment;
        /// copy gives a separate array.
        /// </summary>
        float[] m;
        float[] e => m ?? (m = new float[16]);

        internal Matrix4x4 copy => new Matrix4x4 { m = (float[]) e.Clone() };

        public float this[int index] { get => e[index]; set => e[index] = value; }
        internal float this[int row, int column] { get => e[row + 4 * column]; set => e[row + 4 * column] = value; }

        // Read in row order, the array is the transpose that System.Numerics inverts alike.
        public Matrix4x4 inverse
        {
            get
            {
                var a = e;
                var t = new N.Matrix4x4(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15]);
                N.Matrix4x4.Invert(t, out var i);
                return new Matrix4x4 { m = new[] { i.M11, i.M12, i.M13, i.M14, i.M21, i.M22, i.M23, i.M24, i.M31, i.M32, i.M33, i.M34, i.M41, i.M42, i.M43, i.M44 } };
            }
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            var r = new Matrix4x4();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i, j] += a[i, k] * b[k, j];
            return r;
        }

        public static Vector4 operator *(Matrix4x4 a, Vector4 v)
        {
            float Row(int i) => a[i, 0] * v.x + a[i, 1] * v.y + a[i, 2] * v.z + a[i, 3] * v.w;
            return new Vector4(Row(0), Row(1), Row(2), Row(3));
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            var r = this * new Vector4(p.x, p.y, p.z, 1);
            return new Vector3(r.x / r.w, r.y / r.w, r.z / r.w);
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            var r = this * (Vector4) v;
            return new Vector3(r.x, r.y, r.z);
        }

        // Translation, then rotation, then scale, each as a column-vector transform.
        internal static Matrix4x4 TRS(Vector3 p, Quaternion q, Vector3 s)
        {
            var r = new Matrix4x4();
            for (int j = 0; j < 3; j++)
            {
                var axis = q * new Vector3(j == 0 ? 1 : 0, j == 1 ? 1 : 0, j == 2 ? 1 : 0);
                float k = j == 0 ? s.x : j == 1 ? s.y : s.z;
                r[0, j] = axis.x * k; r[1, j] = axis.y * k; r[2, j] = axis.z * k;
            }
            r[0, 3] = p.x; r[1, 3] = p.y; r[2, 3] = p.z; r[3, 3] = 1;
            return r;
        }
    }

    public static class Mathf
    {
        public static float Round(float f) => (float) Math.Round(f);
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color green => new Color(0, 1, 0);
    }
}
