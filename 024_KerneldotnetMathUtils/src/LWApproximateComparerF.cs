using Kernel.dotnet.MathUtils.LinearAlgebra;

using System;
using System.Collections.Generic;
using System.Globalization;

namespace Kernel.dotnet.MathUtils {
    /// <summary>
    /// Because this is a struct, default(LWApproximateComparerF) skips the constructor and has an
    /// epsilon of zero. In that instance IsZero accepts only 0f and -0f, and Equals(float, float)
    /// is never true.
    /// </summary>
    internal struct LWApproximateComparerF : IComparer<float>, IComparer<Vect2F>, IComparer<Vect3F>, IComparer<Vect4F>, IEqualityComparer<float>, IEqualityComparer<Vect2F>, IEqualityComparer<Vect3F>, IEqualityComparer<Vect4F>, IEqualityComparer<Matrix3F>, IEqualityComparer<Matrix4F> {
        private readonly float _eps;
        private readonly float _negEps;

        /// <summary>
        /// 创建一个新的近似比较器.
        /// </summary>
        /// <param name="eps">Epsilon参数。</param>
        public LWApproximateComparerF(float eps) {
            // Only an exact zero is rejected. This check also runs for instances made by the
            // operators below, so scaling by 0f throws, and so does dividing by an infinite value,
            // because the product or quotient becomes zero.
            if(eps == 0f) {
                throw new ArgumentOutOfRangeException("eps", eps, "Epsilon must not be exactly zero!");
            }
            _eps = Math.Abs(eps);
            // The negated bound is stored once so every test compares against two fields instead
            // of negating on each call.
            _negEps = -_eps;
        }

        /// <summary>
        /// 返回一个可视化此对象的字符串。
        /// </summary>
        /// <returns>可视化字符串表示形式。</returns>
        public override string ToString() {
            return "Epsilon: " + _eps.ToString();
        }

        /// <summary>
        /// 打印浮点数。 浮点数比较为零后，该子分数应返回“0”。 这可以避免输出，例如“ -0.000 286”未将其近似值与为零进行比较。
        /// </summary>
        /// <param name="x">浮点数。</param>
        /// <returns></returns>
        public string ToString(float x) {
            return ToString(x, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 打印浮点数。 浮点数比较为零后，该子分数应返回“0”。 这可以避免输出，例如“ -0.000 286”未将其近似值与为零进行比较。
        /// </summary>
        /// <param name="x">浮点数。</param>
        /// <param name="formatProvider">影响格式的IFormatProvider，请参见<see cref="System.Single.ToString(IFormatProvider)"/>。</param>
        /// <returns></returns>
        public string ToString(float x, IFormatProvider formatProvider) {
            // An exact zero, or any value outside the epsilon band, prints with the ordinary
            // formatting. Only nonzero values inside the band are replaced by a signed zero. For
            // example, with eps 0.001, -0.000286 prints "-0" and 0.000286 prints "+0". The sign is
            // kept so callers can still see which side of zero a tiny value was on.
            if(x == 0f || !IsZero(x)) {
                return x.ToString(formatProvider);
            }
            if(x < 0f) {
                return "-0";
            }
            return "+0";
        }

        /// <summary>
        /// 确定标量值是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="x">标量值。</param>
        public bool IsZero(float x) => x <= _eps && x >= _negEps;

        /// <summary>
        /// 确定矢量是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="v">GARRETEC.Math.Vector.</param>
        public bool IsZero(Vect4F v) => IsZero(v.x) && IsZero(v.y) && IsZero(v.z) && IsZero(v.w);

        /// <summary>
        /// 确定矢量是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="v">GARRETEC.Math.Vector.</param>
        public bool IsZero(Vect3F v) => IsZero(v.x) && IsZero(v.y) && IsZero(v.z);

        /// <summary>
        /// 确定矢量是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="v">GARRETEC.Math.Vector.</param>
        public bool IsZero(Vect2F v) => IsZero(v.x) && IsZero(v.y);

        /// <summary>
        /// 确定矢量是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="v">GARRETEC.Math.Vector.</param>
        public bool IsZero(ref Vect4F v) => IsZero(v.x) && IsZero(v.y) && IsZero(v.z) && IsZero(v.w);

        /// <summary>
        /// 确定矢量是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="v">GARRETEC.Math.Vector.</param>
        public bool IsZero(ref Vect3F v) => IsZero(v.x) && IsZero(v.y) && IsZero(v.z);

        /// <summary>
        /// 确定矢量是否为零。远近等于零，则为true，否则为false。
        /// </summary>
        /// <param name="v">GARRETEC.Math.Vector.</param>
        public bool IsZero(ref Vect2F v) => IsZero(v.x) && IsZero(v.y);

        /// <summary>
        /// 确定一个矩阵是否为零。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        public bool IsZero(ref Matrix3F a) => IsZero(a.m11) && IsZero(a.m12) && IsZero(a.m13) && IsZero(a.m21) && IsZero(a.m22) && IsZero(a.m23) && IsZero(a.m31) && IsZero(a.m32) && IsZero(a.m33);

        /// <summary>
        /// 确定一个矩阵是否为零。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        public bool IsZero(ref Matrix4F a) => IsZero(a.m11) && IsZero(a.m12) && IsZero(a.m13) && IsZero(a.m14) && IsZero(a.m21) && IsZero(a.m22) && IsZero(a.m23) && IsZero(a.m24) && IsZero(a.m31) && IsZero(a.m32) && IsZero(a.m33) && IsZero(a.m34) && IsZero(a.m41) && IsZero(a.m42) && IsZero(a.m43) && IsZero(a.m44);

        /// <summary>
        /// 确定一个比另一个大(不等于)。如果a大于b，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsGreater(float a, float b) => a > b + _eps;

        /// <summary>
        /// 确定矢量的分量是否大于另一个矢量的分量。如果a中的每个分量都大于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsGreater(Vect2F a, Vect2F b) => IsGreater(a.x, b.x) && IsGreater(a.y, b.y);

        /// <summary>
        /// 确定一个比另一个小(不等于)。如果a小于b，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsLess(float a, float b) => a < b - _eps;

        /// <summary>
        /// 确定矢量的一个分量是否小于另一个矢量的分量。如果a的每个分量都小于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsLess(Vect2F a, Vect2F b) => IsLess(a.x, b.x) && IsLess(a.y, b.y);

        /// <summary>
        /// 确定two浮点数是否相等。如果a等于b，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(float a, float b) {
            // This uses strict bounds, so a difference of exactly eps is not equal here. The
            // vector overloads go through IsZero, which has inclusive bounds, so for them a
            // difference of exactly eps counts as equal.
            float delta = a - b;
            return delta < _eps && delta > _negEps;
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(Vect2F a, Vect2F b) {
            // Each component is compared on its own difference, and all must pass. With eps 0.01,
            // (1, 2) and (1.005, 2.009) are equal, but (1, 2) and (1.02, 2) are not.
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            return IsZero(dx) && IsZero(dy);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(ref Vect2F a, Vect2F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            return IsZero(dx) && IsZero(dy);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(ref Vect2F a, ref Vect2F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            return IsZero(dx) && IsZero(dy);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(Vect3F a, Vect3F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            return IsZero(dx) && IsZero(dy) && IsZero(dz);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(ref Vect3F a, Vect3F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            return IsZero(dx) && IsZero(dy) && IsZero(dz);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(ref Vect3F a, ref Vect3F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            return IsZero(dx) && IsZero(dy) && IsZero(dz);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(Vect4F a, Vect4F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            float dw = a.w - b.w;
            return IsZero(dx) && IsZero(dy) && IsZero(dz) && IsZero(dw);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(ref Vect4F a, Vect4F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            float dw = a.w - b.w;
            return IsZero(dx) && IsZero(dy) && IsZero(dz) && IsZero(dw);
        }

        /// <summary>
        /// 确定两个矢量是否相等。如果a的一个分量等于b的一个分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool Equals(ref Vect4F a, ref Vect4F b) {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            float dw = a.w - b.w;
            return IsZero(dx) && IsZero(dy) && IsZero(dz) && IsZero(dw);
        }

        /// <summary>
        /// 确定两个矩阵是否相等。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        /// <param name="b">Linear algebra matrix.</param>
        public bool Equals(Matrix3F a, Matrix3F b) => Equals(ref a, ref b);

        /// <summary>
        /// 确定两个矩阵是否相等。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        /// <param name="b">Linear algebra matrix.</param>
        public bool Equals(ref Matrix3F a, Matrix3F b) => Equals(ref a, ref b);

        /// <summary>
        /// 确定两个矩阵是否相等。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        /// <param name="b">Linear algebra matrix.</param>
        public bool Equals(ref Matrix3F a, ref Matrix3F b) => Equals(a.m11, b.m11) && Equals(a.m12, b.m12) && Equals(a.m13, b.m13) && Equals(a.m21, b.m21) && Equals(a.m22, b.m22) && Equals(a.m23, b.m23) && Equals(a.m31, b.m31) && Equals(a.m32, b.m32) && Equals(a.m33, b.m33);

        /// <summary>
        /// 确定两个矩阵是否相等。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        /// <param name="b">Linear algebra matrix.</param>
        public bool Equals(Matrix4F a, Matrix4F b) => Equals(ref a, ref b);

        /// <summary>
        /// 确定两个矩阵是否相等。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        /// <param name="b">Linear algebra matrix.</param>
        public bool Equals(ref Matrix4F a, Matrix4F b) => Equals(ref a, ref b);

        /// <summary>
        /// 确定两个矩阵是否相等。如果远处等于零，则为true，否则为false。
        /// </summary>
        /// <param name="a">Linear algebra matrix.</param>
        /// <param name="b">Linear algebra matrix.</param>
        public bool Equals(ref Matrix4F a, ref Matrix4F b) => Equals(a.m11, b.m11) && Equals(a.m12, b.m12) && Equals(a.m13, b.m13) && Equals(a.m14, b.m14) && Equals(a.m21, b.m21) && Equals(a.m22, b.m22) && Equals(a.m23, b.m23) && Equals(a.m24, b.m24) && Equals(a.m31, b.m31) && Equals(a.m32, b.m32) && Equals(a.m33, b.m33) && Equals(a.m34, b.m34) && Equals(a.m41, b.m41) && Equals(a.m42, b.m42) && Equals(a.m43, b.m43) && Equals(a.m44, b.m44);

        /// <summary>
        /// 确定数字是否为正。如果远处大于零，则为true，否则为false。
        /// </summary>
        /// <param name="x">标量值。</param>
        public bool IsPositive(float x) => x > _eps;

        /// <summary>
        /// 确定数字是否为负。如果近似为负，则为true，否则为false。
        /// </summary>
        /// <param name="x">标量值。</param>
        public bool IsNegative(float x) => x < _negEps;

        /// <summary>
        /// 确定数字是否为正或为零。如果近似为零，则为true，否则为false。
        /// </summary>
        /// <param name="x">标量值。</param>
        public bool IsPositiveOrZero(float x) => x > _negEps;

        /// <summary>
        /// 确定数字是否为负或为零。如果近似为零，则为true，否则为false。
        /// </summary>
        /// <param name="x">标量值。</param>
        public bool IsNegativeOrZero(float x) => x < _eps;

        /// <summary>
        /// 确定一个标量是否大于或等于另一个标量。如果a大于或等于b，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsGreaterOrEqual(float a, float b) => a >= b - _eps;

        /// <summary>
        /// 确定一个矢量的所有分量是否大于或等于另一个矢量的相应分量。如果a中的每个分量都大于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsGreaterOrEqual(Vect2F a, Vect2F b) => IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y);

        /// <summary>
        /// 确定一个矢量的所有分量是否等于或大于另一个矢量的相应分量。如果a中的每个分量都大于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsGreaterOrEqual(Vect3F a, Vect3F b) => IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y) && IsGreaterOrEqual(a.z, b.z);

        /// <summary>
        /// 确定一个矢量的所有分量是否等于或大于另一个矢量的相应分量。如果a中的每个分量都大于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsGreaterOrEqual(Vect4F a, Vect4F b) => IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y) && IsGreaterOrEqual(a.z, b.z) && IsGreaterOrEqual(a.w, b.w);

        /// <summary>
        /// 确定一个标量是否等于或小于另一个标量。如果a小于或等于b，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsLessOrEqual(float a, float b) => b >= a - _eps;

        /// <summary>
        /// 确定矢量的所有分量是否小于或等于另一个矢量的相应分量。如果a中的每个分量都小于或等于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsLessOrEqual(Vect2F a, Vect2F b) => IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y);

        /// <summary>
        /// 确定矢量的所有分量是否等于或小于另一个矢量的相应分量。如果a中的每个分量都小于或等于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsLessOrEqual(Vect3F a, Vect3F b) => IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y) && IsLessOrEqual(a.z, b.z);

        /// <summary>
        /// 确定矢量的所有分量是否等于或小于另一个矢量的相应分量。如果a中的每个分量都小于或等于b中的相应分量，则为true，否则为false。
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool IsLessOrEqual(Vect4F a, Vect4F b) => IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y) && IsLessOrEqual(a.z, b.z) && IsLessOrEqual(a.w, b.w);

        /// <summary>
        /// 确定标量是否在某个间隔内。如果，否则为true<paramref name="t" /> 在间隔内 <paramref name="a" />, <paramref name="b" /> false.
        /// </summary>
        /// <param name="t">t.</param>
        /// <param name="a">a.</param>
        /// <param name="b">b.</param>
        public bool InInterval(float t, float a, float b) => IsGreaterOrEqual(t, a) && IsLessOrEqual(t, b);

        /// <summary>
        /// 确定标量的符号。如果Value大于或等于epsilon，则为1；如果Value小于或等于负epsilon，则为-1；否则为0。
        /// </summary>
        /// <remarks>Do <b>NOT</b> use this method unless, you know what you are doing!!!</remarks>
        /// <param name="a">a.</param>
        public int Sign(float a) {
            // The bounds are inclusive, so a value of exactly eps gives 1 even though IsZero of
            // the same value is true. Only values strictly inside the band give 0.
            if(a >= _eps) {
                return 1;
            }
            if(a <= _negEps) {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Determines whether the specified float is an integer.
        /// </summary>
        /// <param name="x">The float.</param>
        public bool IsInteger(float x) => Math.Abs(x - (float)Math.Round(x)) < _eps;

        /// <summary>
        /// Determines whether the specified angle is a multiple of 180 degrees (or PI).
        /// </summary>
        /// <param name="angle">The angle (radians).</param>
        public bool IsMultipleOfPI(float angle) => IsZero(MathX.Sin(angle));

        /// <summary>
        /// 确定指定的角度是否为多个90度（或1/2 PI）。
        /// </summary>
        /// <param name="angle">角度（弧度）。</param>
        public bool IsMultipleOfHalfPI(float angle) => IsZero(MathX.Sin(angle)) || IsZero(MathX.Cos(angle));

        /// <summary>
        /// 确保一个减去另一个不会低于零。
        /// </summary>
        /// <remarks>如果差异小于epsilon，则返回0。</remarks>
        /// <param name="a">minuend。</param>
        /// <param name="b">减数。</param>
        /// <returns>如果结果a-b的绝对值小于epsilon，则返回0。否则，返回<c>a</c>减去<c>b</c>的结果。</returns>
        public float CDiff0(float a, float b) {
            // Only results strictly inside (-eps, eps) snap to zero. A result below -eps is
            // returned unchanged, so this method can still return a negative value.
            float result = a - b;
            if(_negEps < result && _eps > result) {
                result = 0f;
            }
            return result;
        }

        #region Operator overloads.
        /// <summary>
        /// Creates a new epsilon comparer with a scaled epsilon.
        /// </summary>
        /// <param name="apx">The original epsilon comparer.</param>
        /// <param name="s">Scaling.</param>
        public static LWApproximateComparerF operator *(LWApproximateComparerF apx, float s) => new LWApproximateComparerF(apx._eps * s);

        /// <summary>
        /// Creates a new epsilon comparer with a scaled epsilon.
        /// </summary>
        /// <param name="apx">The original epsilon comparer.</param>
        /// <param name="s">Scaling.</param>
        public static LWApproximateComparerF operator *(float s, LWApproximateComparerF apx) => new LWApproximateComparerF(apx._eps * s);

        /// <summary>
        /// Creates a new epsilon comparer with a scaled epsilon.
        /// </summary>
        /// <param name="apx">The original epsilon comparer.</param>
        /// <param name="s">Scaling.</param>
        public static LWApproximateComparerF operator /(LWApproximateComparerF apx, float s) => new LWApproximateComparerF(apx._eps / s);
        #endregion
        #region Comparer members.
        /// <summary>
        /// Compare method (very useful for sorting algorithms).
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        public int Compare(float a, float b) {
            // Differences within the band compare as 0, so sorting treats near-equal values as
            // ties. With eps 0.1, Compare(1.0, 1.05) is 0. Because ties are not transitive, 1.0 ~
            // 1.08 ~ 1.16 can all tie pairwise while 1.0 and 1.16 do not.
            float diff = a - b;
            if(diff < _negEps) {
                return -1;
            }
            if(diff > _eps) {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Compare method (very useful for sorting algorithms).
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        public int Compare(Vect2F a, Vect2F b) {
            // The order is lexicographic. A later component is consulted only when all earlier
            // ones compare as equal within eps.
            int result = Compare(a.x, b.x);
            if(result != 0) {
                return result;
            }

            return Compare(a.y, b.y);
        }

        /// <summary>
        /// Compare method (very useful for sorting algorithms).
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        public int Compare(Vect3F a, Vect3F b) {
            int result = Compare(a.x, b.x);
            if(result != 0) {
                return result;
            }

            result = Compare(a.y, b.y);
            if(result != 0) {
                return result;
            }

            return Compare(a.z, b.z);
        }

        /// <summary>
        /// Compare method (very useful for sorting algorithms).
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        public int Compare(Vect4F a, Vect4F b) {
            int result = Compare(a.x, b.x);
            if(result != 0) {
                return result;
            }

            result = Compare(a.y, b.y);
            if(result != 0) {
                return result;
            }

            result = Compare(a.z, b.z);
            if(result != 0) {
                return result;
            }

            return Compare(a.w, b.w);
        }
        #endregion
        #region EqualityComparer implementation.
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object.</param>
        /// <param name="y">The second object.</param>
        bool IEqualityComparer<float>.Equals(float x, float y) => Equals(x, y);

        /// <summary>
        /// See <see cref="Object.GetHashCode"/>。
        /// </summary>
        /// <remarks>该实现不适合用作哈希图的键。 这样的项目应实现一个从epsilon总和出发的哈希函数（或者将近似比较器视为单例）。</remarks>
        /// <param name="obj"><see cref="Object"/>的任何子类型。</param>
        /// <returns>对象的整数哈希码。</returns>
        /// <exception cref="InvalidOperationException">始终-此实现不适合用作哈希图键或相等比较器。</exception>
        int IEqualityComparer<float>.GetHashCode(float obj) {
            // This always throws, so using this comparer in a Dictionary or HashSet fails on the
            // first insert or lookup. Equality within a band is not transitive, so values that
            // compare equal cannot be given a common hash.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// 确定指定的对象是否相等。
        /// </summary>
        /// <param name="x">第一个对象。</param>
        /// <param name="y">第二个对象。</param>
        bool IEqualityComparer<Vect2F>.Equals(Vect2F x, Vect2F y) => Equals(ref x, ref y);

        /// <summary>
        /// 参见<see cref="Object.GetHashCode"/>。
        /// </summary>
        /// <remarks>该实现不适合用作哈希图的键。这样的项目应实现一个从epsilon总和出发的哈希函数（或者将近似比较器视为单例）。</remarks>
        /// <param name="obj"><see cref="Object"/>的任何子类型。</param>
        /// <returns>对象的整数哈希码。</returns>
        /// <exception cref="InvalidOperationException">始终-此实现不适合用作哈希图键或相等比较器。</exception>
        int IEqualityComparer<Vect2F>.GetHashCode(Vect2F obj) {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object.</param>
        /// <param name="y">The second object.</param>
        bool IEqualityComparer<Vect3F>.Equals(Vect3F x, Vect3F y) => Equals(ref x, ref y);

        /// <summary>
        /// See <see cref="Object.GetHashCode"/>。
        /// </summary>
        /// <remarks>该实现不适合用作哈希图的键。 这样的项目应实现一个从epsilon总和出发的哈希函数（或者将近似比较器视为单例）。</remarks>
        /// <param name="obj"><see cref="Object"/>的任何子类型。</param>
        /// <returns>对象的整数哈希码。</returns>
        /// <exception cref="InvalidOperationException">始终-此实现不适合用作哈希图键或相等比较器。</exception>
        int IEqualityComparer<Vect3F>.GetHashCode(Vect3F obj) {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object.</param>
        /// <param name="y">The second object.</param>
        bool IEqualityComparer<Vect4F>.Equals(Vect4F x, Vect4F y) => Equals(ref x, ref y);

        /// <summary>
        /// See <see cref="Object.GetHashCode"/>。
        /// </summary>
        /// <remarks>该实现不适合用作哈希图的键。 这样的项目应实现一个从epsilon总和出发的哈希函数（或者将近似比较器视为单例）。</remarks>
        /// <param name="obj"><see cref="Object"/>的任何子类型。</param>
        /// <returns>对象的整数哈希码。</returns>
        /// <exception cref="InvalidOperationException">始终-此实现不适合用作哈希图键或相等比较器。</exception>
        int IEqualityComparer<Vect4F>.GetHashCode(Vect4F obj) {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// 确定指定的对象是否相等。
        /// </summary>
        /// <param name="x">第一个对象。</param>
        /// <param name="y">第二个对象。</param>
        bool IEqualityComparer<Matrix3F>.Equals(Matrix3F x, Matrix3F y) => Equals(ref x, ref y);

        /// <summary>
        /// 参见 <see cref="Object.GetHashCode"/>。
        /// </summary>
        /// <remarks>该实现不适合用作哈希图的键。这样的项目应实现一个从epsilon总和出发的哈希函数（或者将近似比较器视为单例）。</remarks>
        /// <param name="obj"><see cref="Object"/>的任何子类型。</param>
        /// <returns>对象的整数哈希码。</returns>
        /// <exception cref="InvalidOperationException">始终-此实现不适合用作哈希图键或相等比较器。</exception>
        int IEqualityComparer<Matrix3F>.GetHashCode(Matrix3F obj) {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// 确定指定的对象是否相等。
        /// </summary>
        /// <param name="x">第一个对象。</param>
        /// <param name="y">第二个对象。</param>
        bool IEqualityComparer<Matrix4F>.Equals(Matrix4F x, Matrix4F y) => Equals(ref x, ref y);

        /// <summary>
        /// 参见<see cref="Object.GetHashCode"/>。
        /// </summary>
        /// <remarks>该实现不适合用作哈希图的键。 这样的项目应实现一个从epsilon总和出发的哈希函数（或者将近似比较器视为单例）。</remarks>
        /// <param name="obj"><see cref="Object"/>的任何子类型。</param>
        /// <returns>对象的整数哈希码。</returns>
        /// <exception cref="InvalidOperationException">始终-此实现不适合用作哈希图键或相等比较器。</exception>
        int IEqualityComparer<Matrix4F>.GetHashCode(Matrix4F obj) {
            throw new InvalidOperationException();
        }
        #endregion
    }
}
