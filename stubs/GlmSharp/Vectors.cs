// Stand-in for GlmSharp's float vectors (vec2, vec3, vec4) and bvec3: the members the program calls,
// with real arithmetic.
using System;

namespace GlmSharp
{
    [Serializable]
    public struct vec2 : IEquatable<vec2>
    {
        public float x;
        public float y;

        public vec2(float x, float y) { this.x = x; this.y = y; }
        public vec2(float v) : this(v, v) { }
        public vec2(vec2 v) : this(v.x, v.y) { }
        public vec2(vec3 v) : this(v.x, v.y) { }

        public static vec2 Zero => new vec2(0f, 0f);

        public float Length => (float)Math.Sqrt(LengthSqr);
        public float LengthSqr => x * x + y * y;
        public vec2 Normalized => this / Length;

        public static float Dot(vec2 l, vec2 r) => l.x * r.x + l.y * r.y;
        public static float Distance(vec2 l, vec2 r) => (l - r).Length;
        public static bool ApproxEqual(vec2 l, vec2 r, float eps) => Math.Abs(l.x - r.x) <= eps && Math.Abs(l.y - r.y) <= eps;

        public static vec2 operator +(vec2 l, vec2 r) => new vec2(l.x + r.x, l.y + r.y);
        public static vec2 operator -(vec2 l, vec2 r) => new vec2(l.x - r.x, l.y - r.y);
        public static vec2 operator -(vec2 v) => new vec2(-v.x, -v.y);
        public static vec2 operator *(vec2 l, vec2 r) => new vec2(l.x * r.x, l.y * r.y);
        public static vec2 operator *(vec2 v, float s) => new vec2(v.x * s, v.y * s);
        public static vec2 operator *(float s, vec2 v) => v * s;
        public static vec2 operator /(vec2 v, float s) => new vec2(v.x / s, v.y / s);
        public static bool operator ==(vec2 l, vec2 r) => l.Equals(r);
        public static bool operator !=(vec2 l, vec2 r) => !l.Equals(r);

        public bool Equals(vec2 o) => x.Equals(o.x) && y.Equals(o.y);
        public override bool Equals(object obj) => obj is vec2 o && Equals(o);
        public override int GetHashCode() => (x.GetHashCode() * 397) ^ y.GetHashCode();
        public override string ToString() => x + ", " + y;
    }

    [Serializable]
    public struct vec3 : IEquatable<vec3>
    {
        public float x;
        public float y;
        public float z;

        public vec3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public vec3(float v) : this(v, v, v) { }
        public vec3(vec2 v, float z) : this(v.x, v.y, z) { }
        public vec3(vec2 v) : this(v.x, v.y, 0f) { }
        public vec3(vec4 v) : this(v.x, v.y, v.z) { }
        public vec3(dvec3 v) : this((float)v.x, (float)v.y, (float)v.z) { }

        public static vec3 Zero => new vec3(0f, 0f, 0f);
        public static vec3 UnitY => new vec3(0f, 1f, 0f);
        public static vec3 UnitZ => new vec3(0f, 0f, 1f);
        public static vec3 NaN => new vec3(float.NaN, float.NaN, float.NaN);

        public vec2 xy => new vec2(x, y);
        public vec2 xz => new vec2(x, z);
        public vec2 zy => new vec2(z, y);

        public float Length => (float)Math.Sqrt(LengthSqr);
        public float LengthSqr => x * x + y * y + z * z;
        public vec3 Normalized => this / Length;
        public vec3 NormalizedSafe => LengthSqr == 0f ? Zero : Normalized;

        public static float Dot(vec3 l, vec3 r) => l.x * r.x + l.y * r.y + l.z * r.z;
        public static vec3 Cross(vec3 l, vec3 r) => new vec3(l.y * r.z - l.z * r.y, l.z * r.x - l.x * r.z, l.x * r.y - l.y * r.x);
        public static float Distance(vec3 l, vec3 r) => (l - r).Length;
        public static float DistanceSqr(vec3 l, vec3 r) => (l - r).LengthSqr;
        public static vec3 Sub(vec3 l, vec3 r) => l - r;
        public static vec3 Min(vec3 l, vec3 r) => new vec3(Math.Min(l.x, r.x), Math.Min(l.y, r.y), Math.Min(l.z, r.z));
        public static vec3 Max(vec3 l, vec3 r) => new vec3(Math.Max(l.x, r.x), Math.Max(l.y, r.y), Math.Max(l.z, r.z));
        public static bvec3 IsNaN(vec3 v) => new bvec3(float.IsNaN(v.x), float.IsNaN(v.y), float.IsNaN(v.z));
        public static bool ApproxEqual(vec3 l, vec3 r, float eps) => Math.Abs(l.x - r.x) <= eps && Math.Abs(l.y - r.y) <= eps && Math.Abs(l.z - r.z) <= eps;

        public static vec3 operator +(vec3 l, vec3 r) => new vec3(l.x + r.x, l.y + r.y, l.z + r.z);
        public static vec3 operator -(vec3 l, vec3 r) => new vec3(l.x - r.x, l.y - r.y, l.z - r.z);
        public static vec3 operator -(vec3 v) => new vec3(-v.x, -v.y, -v.z);
        public static vec3 operator *(vec3 l, vec3 r) => new vec3(l.x * r.x, l.y * r.y, l.z * r.z);
        public static vec3 operator *(vec3 v, float s) => new vec3(v.x * s, v.y * s, v.z * s);
        public static vec3 operator *(float s, vec3 v) => v * s;
        public static vec3 operator /(vec3 v, float s) => new vec3(v.x / s, v.y / s, v.z / s);
        public static vec3 operator /(vec3 l, vec3 r) => new vec3(l.x / r.x, l.y / r.y, l.z / r.z);
        public static bool operator ==(vec3 l, vec3 r) => l.Equals(r);
        public static bool operator !=(vec3 l, vec3 r) => !l.Equals(r);
        public static explicit operator vec3(vec4 v) => new vec3(v);
        public static explicit operator vec3(dvec3 v) => new vec3(v);

        public bool Equals(vec3 o) => x.Equals(o.x) && y.Equals(o.y) && z.Equals(o.z);
        public override bool Equals(object obj) => obj is vec3 o && Equals(o);
        public override int GetHashCode() => ((x.GetHashCode() * 397) ^ y.GetHashCode()) * 397 ^ z.GetHashCode();
        public override string ToString() => x + ", " + y + ", " + z;
    }

    [Serializable]
    public struct vec4 : IEquatable<vec4>
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public vec4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public vec4(vec3 v, float w) : this(v.x, v.y, v.z, w) { }
        public vec4(vec2 v, float z, float w) : this(v.x, v.y, z, w) { }

        public static vec4 Zero => new vec4(0f, 0f, 0f, 0f);

        public vec2 xy => new vec2(x, y);
        public vec3 xyz => new vec3(x, y, z);
        public float Length => (float)Math.Sqrt(x * x + y * y + z * z + w * w);
        public vec4 Normalized => this / Length;

        public static vec4 operator +(vec4 l, vec4 r) => new vec4(l.x + r.x, l.y + r.y, l.z + r.z, l.w + r.w);
        public static vec4 operator -(vec4 l, vec4 r) => new vec4(l.x - r.x, l.y - r.y, l.z - r.z, l.w - r.w);
        public static vec4 operator -(vec4 v) => new vec4(-v.x, -v.y, -v.z, -v.w);
        public static vec4 operator *(vec4 v, float s) => new vec4(v.x * s, v.y * s, v.z * s, v.w * s);
        public static vec4 operator *(float s, vec4 v) => v * s;
        public static vec4 operator /(vec4 v, float s) => new vec4(v.x / s, v.y / s, v.z / s, v.w / s);
        public static bool operator ==(vec4 l, vec4 r) => l.Equals(r);
        public static bool operator !=(vec4 l, vec4 r) => !l.Equals(r);

        public bool Equals(vec4 o) => x.Equals(o.x) && y.Equals(o.y) && z.Equals(o.z) && w.Equals(o.w);
        public override bool Equals(object obj) => obj is vec4 o && Equals(o);
        public override int GetHashCode() => (((x.GetHashCode() * 397) ^ y.GetHashCode()) * 397 ^ z.GetHashCode()) * 397 ^ w.GetHashCode();
        public override string ToString() => x + ", " + y + ", " + z + ", " + w;
    }

    [Serializable]
    public struct dvec3 : IEquatable<dvec3>
    {
        public double x;
        public double y;
        public double z;

        public dvec3(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public dvec3(vec3 v) : this(v.x, v.y, v.z) { }

        public static dvec3 Zero => new dvec3(0d, 0d, 0d);

        public double Length => Math.Sqrt(LengthSqr);
        public double LengthSqr => x * x + y * y + z * z;
        public dvec3 Normalized => this / Length;

        public static double Dot(dvec3 l, dvec3 r) => l.x * r.x + l.y * r.y + l.z * r.z;
        public static dvec3 Cross(dvec3 l, dvec3 r) => new dvec3(l.y * r.z - l.z * r.y, l.z * r.x - l.x * r.z, l.x * r.y - l.y * r.x);
        public static bool ApproxEqual(dvec3 l, dvec3 r, double eps) => Math.Abs(l.x - r.x) <= eps && Math.Abs(l.y - r.y) <= eps && Math.Abs(l.z - r.z) <= eps;

        public static dvec3 operator +(dvec3 l, dvec3 r) => new dvec3(l.x + r.x, l.y + r.y, l.z + r.z);
        public static dvec3 operator -(dvec3 l, dvec3 r) => new dvec3(l.x - r.x, l.y - r.y, l.z - r.z);
        public static dvec3 operator -(dvec3 v) => new dvec3(-v.x, -v.y, -v.z);
        public static dvec3 operator *(dvec3 v, double s) => new dvec3(v.x * s, v.y * s, v.z * s);
        public static dvec3 operator *(double s, dvec3 v) => v * s;
        public static dvec3 operator /(dvec3 v, double s) => new dvec3(v.x / s, v.y / s, v.z / s);
        public static bool operator ==(dvec3 l, dvec3 r) => l.Equals(r);
        public static bool operator !=(dvec3 l, dvec3 r) => !l.Equals(r);
        public static implicit operator dvec3(vec3 v) => new dvec3(v);

        public bool Equals(dvec3 o) => x.Equals(o.x) && y.Equals(o.y) && z.Equals(o.z);
        public override bool Equals(object obj) => obj is dvec3 o && Equals(o);
        public override int GetHashCode() => ((x.GetHashCode() * 397) ^ y.GetHashCode()) * 397 ^ z.GetHashCode();
        public override string ToString() => x + ", " + y + ", " + z;
    }

    [Serializable]
    public struct bvec3
    {
        public bool x;
        public bool y;
        public bool z;

        public bvec3(bool x, bool y, bool z) { this.x = x; this.y = y; this.z = z; }

        public bool Any => x || y || z;
        public bool All => x && y && z;
    }
}

namespace GlmSharp.Swizzle
{
    /// <summary>
    /// Stand-in for GlmSharp's swizzle namespace, which the program names in a using: the swizzled
    /// view of a vec3, read back as a vec3.
    /// </summary>
    [Serializable]
    public struct swizzle_vec3
    {
        public float x;
        public float y;
        public float z;

        public vec3 xyz => new vec3(x, y, z);
    }
}
