/*
 * Compares floats, 2D/3D/4D float vectors and 3x3/4x4 float matrices with an absolute tolerance
 * instead of exact equality. Every instance is built from one epsilon, from which the constructor
 * derives its square, its 1.5 power, their negations and a rounding precision. Each of these stays
 * fixed for the life of the value. The plain-named methods test against Eps, the "2" methods
 * against Eps2 and the "15" methods against Eps15. Vector and matrix overloads apply the scalar
 * test to each component and combine the results. Four shared instances are created once by the
 * static constructor, and the interface implementations forward to the public overloads.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils
{
#pragma warning disable CA1815
	/// <summary>
	/// Implements approximate equality comparisons:
	/// An approximate comparer that uses EPS-confusion tolerance for checking equality and constness for representing maximum allowed absolute error.
	/// This is well suited for assertions that do not use relative (compared to a larger value such like with Math.Abs(a - b) &lt; Math.Max(Math.Abs(a), Math.Abs(b)) * EPS)
	/// but absolute constness.
	/// https://en.wikipedia.org/wiki/Relative_change_and_difference
	/// http://stackoverflow.com/questions/2411578/float-epsilon-and-equals-comparison#2411734
	/// </summary>
	public struct ApproximateComparerF :
		IComparer<float>,
		IComparer<Vect2F>,
		IComparer<Vect3F>,
		IComparer<Vect4F>,
		IEqualityComparer<float>,
		IEqualityComparer<Vect2F>,
		IEqualityComparer<Vect3F>,
		IEqualityComparer<Vect4F>,
		IEqualityComparer<Matrix3F>,
		IEqualityComparer<Matrix4F>
	{
		#region Fields

		/// <summary>
		/// -Eps, Used for simplicity reasons
		/// </summary>
		private readonly float _negEps;

		/// <summary>
		/// -Eps2, used for simplicity reasons
		/// </summary>
		private readonly float _negEps2;

		/// <summary>
		/// -Eps15, used for simplicity reasons
		/// </summary>
		private readonly float _negEps15;

		/// <summary>
		/// Default comparer:
		/// Default epsilon: 1e-5, which is 0.00001
		/// </summary>
		public static ApproximateComparerF Default;

		/// <summary>
		/// Micro tolerance comparer:
		/// Default epsilon: 1e-7, which is 0.0000001
		/// </summary>
		public static ApproximateComparerF SmallTolerance;

		/// <summary>
		/// Milli tolerance comparer:
		/// Default epsilon: 1e-3, which is 0.001
		/// </summary>
		public static ApproximateComparerF LargeTolerance;

		/// <summary>
		/// Decimal adjustment using the default float epsilon for approximity comparisons that keeps the old behavior and code
		/// Default epsilon: 1e-4, which is 0.0001
		/// </summary>
		public static ApproximateComparerF LegacyEpsilonApx;

		#endregion

		#region Properties

		/// <summary>
		/// Approximate equality epsilon.
		/// </summary>
		/// <value>Epsilon value.</value>
		public float Eps { get; }

		/// <summary>
		/// Squared Epsilon value.
		/// </summary>
		/// <value>Epsilon value.</value>
		public float Eps2 { get; }

		/// <summary>
		/// Epsilon value raised by the power of 1.5.
		/// </summary>
		/// <value>Epsilon value.</value>
		public float Eps15 { get; }

		/// <summary>
		/// Amount of decimals used during rounding based on the epsilon.
		/// </summary>
		public int RoundingDecimals { get; }

		#endregion

		#region Constructors

		static ApproximateComparerF()
		{
			// The shared comparers, in order of epsilon: SmallTolerance 1e-7, Default 1e-5,
			// LegacyEpsilonApx 1e-4, LargeTolerance 1e-3. Each is built once when the type is
			// first used.
			LegacyEpsilonApx = new ApproximateComparerF(0.0001f);
			Default = CreateDefault();
			SmallTolerance = CreateSmallToleranceComparer();
			LargeTolerance = CreateLargeToleranceComparer();
		}

		/// <summary>
		/// Creates a comparer for the given absolute tolerance and precomputes every derived
		/// threshold, so no comparison has to compute a power at call time.
		/// </summary>
		public ApproximateComparerF(float eps)
		{
			// Only exact zero is rejected. A negative eps is accepted and its magnitude is used.
			if (eps == 0f)
				throw new ArgumentOutOfRangeException(nameof(eps), eps, "Epsilon must not be exactly zero!");
			// For eps 1e-4 this yields Eps 1e-4, Eps2 1e-8, Eps15 1e-6 and RoundingDecimals 4.
			this.Eps = Math.Abs(eps);
			this.Eps2 = eps * eps;
			this.Eps15 = (float)Math.Pow(Eps, 1.5);
			_negEps = -Eps;
			_negEps2 = -Eps2;
			_negEps15 = -Eps15;
			RoundingDecimals = CalcDecimals(Eps);
		}

		#endregion

		#region Static Factory Methods

		public static ApproximateComparerF CreateDefault()
		{
			return new ApproximateComparerF(1E-5f);
		}
		public static ApproximateComparerF CreateSmallToleranceComparer()
		{
			return new ApproximateComparerF(1E-7f);
		}
		public static ApproximateComparerF CreateLargeToleranceComparer()
		{
			return new ApproximateComparerF(1E-3f);
		}

		#endregion

		#region Static APIs

		/// <summary>
		/// Gives the number of decimal places matching eps by rounding -log10(eps), floored at
		/// zero. For example, 1e-5 gives 5, 0.03 gives -log10 = 1.52, which rounds to 2, and 100
		/// gives -2, which is clamped to 0.
		/// </summary>
		public static int CalcDecimals(float eps)
		{
			return Math.Max(0, (int)Math.Round(-Math.Log10(eps)));
		}

		#endregion

		#region APIs

		public override string ToString()
		{
			return "Epsilon: " + Eps + ", Rounding decimals: " + RoundingDecimals;
		}

		public string ToString(float x)
		{
			return ToString(x, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Exact zero and values outside the tolerance are formatted normally. Any other value is
		/// nonzero but within Eps of zero, so it prints as a signed zero. With Eps 1e-5, 3e-6
		/// prints "+0" and -3e-6 prints "-0".
		/// </summary>
		public string ToString(float x, IFormatProvider formatProvider)
		{
			if (x == 0 || !IsZero(x))
				return x.ToString(formatProvider);
			return x < 0 ? "-0" : "+0";
		}

		/// <summary>
		/// Returns a new comparer whose Eps is scaled by s. A factor of zero reaches the
		/// constructor as a zero epsilon and throws, and a negative factor ends up as its
		/// magnitude.
		/// </summary>
		public static ApproximateComparerF operator *(ApproximateComparerF apx, float s)
		{
			return new ApproximateComparerF(apx.Eps * s);
		}

		public static ApproximateComparerF operator *(float s, ApproximateComparerF apx)
		{
			return new ApproximateComparerF(apx.Eps * s);
		}

		public static ApproximateComparerF operator /(ApproximateComparerF apx, float s)
		{
			return new ApproximateComparerF(apx.Eps / s);
		}

		/// <summary>
		/// Three-way comparison with a dead band: a difference within [-Eps, Eps] counts as equal.
		/// With Eps 1e-3, Compare(1.0005, 1) is 0 and Compare(1.002, 1) is 1. Because of the band,
		/// a≈b and b≈c do not imply a≈c.
		/// </summary>
		public int Compare(float a, float b)
		{
			float diff = a - b;

			if (diff < _negEps)
				return -1;
			if (diff > Eps)
				return 1;
			return 0;
		}

		/// <summary>
		/// Lexicographic order: y is compared only when x is within tolerance. The 3D and 4D
		/// overloads continue the same way through z and w.
		/// </summary>
		public int Compare(Vect2F a, Vect2F b)
		{
			int c = Compare(a.x, b.x);
			if (c != 0)
				return c;
			return Compare(a.y, b.y);
		}

		public int Compare(Vect3F a, Vect3F b)
		{
			int c = Compare(a.x, b.x);
			if (c != 0)
				return c;
			c = Compare(a.y, b.y);
			if (c != 0)
				return c;
			return Compare(a.z, b.z);
		}

		public int Compare(Vect4F a, Vect4F b)
		{
			int c = Compare(a.x, b.x);
			if (c != 0)
				return c;
			c = Compare(a.y, b.y);
			if (c != 0)
				return c;
			c = Compare(a.z, b.z);
			if (c != 0)
				return c;
			return Compare(a.w, b.w);
		}

		/// <summary>
		/// Uses the z component of the 2D cross product base × checked. A positive value means
		/// checked is counter-clockwise, so to the left, of base. Base (1,0) with checked (0,1)
		/// gives 1, which is left. The threshold is Eps2 because the value is a product of two
		/// coordinates.
		/// </summary>
		public bool IsLeft(Vect2F checkedVect, Vect2F baseVect)
		{
			return (baseVect.x * checkedVect.y - baseVect.y * checkedVect.x) > Eps2;
		}

		public bool IsRight(Vect2F checkedVect, Vect2F baseVect)
		{
			return (baseVect.x * checkedVect.y - baseVect.y * checkedVect.x) < _negEps2;
		}
		
		/// <summary>
		/// Inclusive band: exactly ±Eps counts as zero here.
		/// </summary>
		public bool IsZero(float x)
		{
			return x <= Eps && x >= _negEps;
		}
		public bool IsZero(Vect4F v)
		{
			return IsZero(v.x) && IsZero(v.y) && IsZero(v.z) && IsZero(v.w);
		}

		public bool IsZero(Vect3F v)
		{
			return IsZero(v.x) && IsZero(v.y) && IsZero(v.z);
		}

		public bool IsZero(Vect2F v)
		{
			return IsZero(v.x) && IsZero(v.y);
		}

		/// <summary>
		/// The ref overloads give the same results as the by-value ones. They let callers pass
		/// large structs by reference.
		/// </summary>
		public bool IsZero(ref Vect4F v)
		{
			return IsZero(v.x) && IsZero(v.y) && IsZero(v.z) && IsZero(v.w);
		}

		public bool IsZero(ref Vect3F v)
		{
			return IsZero(v.x) && IsZero(v.y) && IsZero(v.z);
		}

		public bool IsZero(ref Vect2F v)
		{
			return IsZero(v.x) && IsZero(v.y);
		}

		public bool IsZero(ref Matrix3F a)
		{
			return IsZero(a.m11) && IsZero(a.m12) && IsZero(a.m13) && IsZero(a.m21) && IsZero(a.m22) && IsZero(a.m23) && IsZero(a.m31) && IsZero(a.m32) && IsZero(a.m33);
		}

		public bool IsZero(ref Matrix4F a)
		{
			return IsZero(a.m11) && IsZero(a.m12) && IsZero(a.m13) && IsZero(a.m14) && IsZero(a.m21) && IsZero(a.m22) && IsZero(a.m23) && IsZero(a.m24) && IsZero(a.m31) && IsZero(a.m32) && IsZero(a.m33) && IsZero(a.m34) && IsZero(a.m41) && IsZero(a.m42) && IsZero(a.m43) && IsZero(a.m44);
		}

		/// <summary>
		/// Strict and outside the band: a must exceed b by more than Eps. The vector version needs
		/// every component to pass, so false does not mean less-or-equal.
		/// </summary>
		public bool IsGreater(float a, float b)
		{
			return a > b + Eps;
		}

		public bool IsGreater(Vect2F a, Vect2F b)
		{
			return IsGreater(a.x, b.x) && IsGreater(a.y, b.y);
		}

		public bool IsLess(float a, float b)
		{
			return a < b - Eps;
		}

		public bool IsLess(Vect2F a, Vect2F b)
		{
			return IsLess(a.x, b.x) && IsLess(a.y, b.y);
		}

		/// <summary>
		/// The difference must lie strictly inside (-Eps, Eps). The vector overloads go through
		/// IsZero instead, which also accepts a difference of exactly ±Eps.
		/// </summary>
		public bool Equals(float a, float b)
		{
			float diff = a - b;
			return diff < Eps && diff > _negEps;
		}

		public bool Equals(Vect2F a, Vect2F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return IsZero(dx) && IsZero(dy);
		}
		public bool Equals(ref Vect2F a, Vect2F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return IsZero(dx) && IsZero(dy);
		}
		public bool Equals(ref Vect2F a, ref Vect2F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return IsZero(dx) && IsZero(dy);
		}

		public bool Equals(Vect3F a, Vect3F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			return IsZero(dx) && IsZero(dy) && IsZero(dz);
		}
		public bool Equals(ref Vect3F a, Vect3F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			return IsZero(dx) && IsZero(dy) && IsZero(dz);
		}
		public bool Equals(ref Vect3F a, ref Vect3F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			return IsZero(dx) && IsZero(dy) && IsZero(dz);
		}

		public bool Equals(Vect4F a, Vect4F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			float dw = a.w - b.w;
			return IsZero(dx) && IsZero(dy) && IsZero(dz) && IsZero(dw);
		}
		public bool Equals(ref Vect4F a, Vect4F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			float dw = a.w - b.w;
			return IsZero(dx) && IsZero(dy) && IsZero(dz) && IsZero(dw);
		}
		public bool Equals(ref Vect4F a, ref Vect4F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			float dw = a.w - b.w;
			return IsZero(dx) && IsZero(dy) && IsZero(dz) && IsZero(dw);
		}

		[Obsolete("Use another version of this function which takes parameters by ref, if possible, to avoid unnecessary copies.")]
		public bool Equals(Matrix3F a, Matrix3F b)
		{
			// Forwards to the by-reference overload, which holds the actual comparison.
			return Equals(ref a, ref b);
		}

		[Obsolete("Use another version of this function which takes parameters by ref, if possible, to avoid unnecessary copies.")]
		public bool Equals(ref Matrix3F a, Matrix3F b)
		{
			return Equals(ref a, ref b);
		}

		public bool Equals(ref Matrix3F a, ref Matrix3F b)
		{
			// Component-wise Equals in row order. Evaluation stops at the first element outside
			// the tolerance.
			return Equals(a.m11, b.m11) &&
				Equals(a.m12, b.m12) &&
				Equals(a.m13, b.m13) &&
				Equals(a.m21, b.m21) &&
				Equals(a.m22, b.m22) &&
				Equals(a.m23, b.m23) &&
				Equals(a.m31, b.m31) &&
				Equals(a.m32, b.m32) &&
				Equals(a.m33, b.m33);
		}

		[Obsolete("Use another version of this function which takes parameters by ref, if possible, to avoid unnecessary copies.")]
		public bool Equals(Matrix4F a, Matrix4F b)
		{
			return Equals(ref a, ref b);
		}

		[Obsolete("Use another version of this function which takes parameters by ref, if possible, to avoid unnecessary copies.")]
		public bool Equals(ref Matrix4F a, Matrix4F b)
		{
			return Equals(ref a, ref b);
		}

		public bool Equals(ref Matrix4F a, ref Matrix4F b)
		{
			return Equals(a.m11, b.m11) &&
				Equals(a.m12, b.m12) &&
				Equals(a.m13, b.m13) &&
				Equals(a.m14, b.m14) &&
				Equals(a.m21, b.m21) &&
				Equals(a.m22, b.m22) &&
				Equals(a.m23, b.m23) &&
				Equals(a.m24, b.m24) &&
				Equals(a.m31, b.m31) &&
				Equals(a.m32, b.m32) &&
				Equals(a.m33, b.m33) &&
				Equals(a.m34, b.m34) &&
				Equals(a.m41, b.m41) &&
				Equals(a.m42, b.m42) &&
				Equals(a.m43, b.m43) &&
				Equals(a.m44, b.m44);
		}
		
		/// <summary>
		/// Sign tests with an exclusive band. A value must be more than Eps above zero to count as
		/// positive, and anything above -Eps counts as positive-or-zero.
		/// </summary>
		public bool IsPositive(float x)
		{
			return x > this.Eps;
		}

		public bool IsNegative(float x)
		{
			return x < this._negEps;
		}

		public bool IsPositiveOrZero(float x)
		{
			return x > this._negEps;
		}

		public bool IsNegativeOrZero(float x)
		{
			return x < this.Eps;
		}

		/// <summary>
		/// Accepts a that falls short of b by up to Eps. With Eps 0.01, IsGreaterOrEqual(0.995, 1)
		/// is true.
		/// </summary>
		public bool IsGreaterOrEqual(float a, float b)
		{
			return a >= b - this.Eps;
		}

		public bool IsGreaterOrEqual(Vect2F a, Vect2F b)
		{
			return IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y);
		}

		public bool IsGreaterOrEqual(Vect3F a, Vect3F b)
		{
			return IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y) && IsGreaterOrEqual(a.z, b.z);
		}

		public bool IsGreaterOrEqual(Vect4F a, Vect4F b)
		{
			return IsGreaterOrEqual(a.x, b.x) && IsGreaterOrEqual(a.y, b.y) && IsGreaterOrEqual(a.z, b.z) && IsGreaterOrEqual(a.w, b.w);
		}

		public bool IsLessOrEqual(float a, float b)
		{
			// Written as b >= a - Eps, which is the same test as a <= b + Eps.
			return b >= a - this.Eps;
		}

		public bool IsLessOrEqual(Vect2F a, Vect2F b)
		{
			return IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y);
		}

		public bool IsLessOrEqual(Vect3F a, Vect3F b)
		{
			return IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y) && IsLessOrEqual(a.z, b.z);
		}

		public bool IsLessOrEqual(Vect4F a, Vect4F b)
		{
			return IsLessOrEqual(a.x, b.x) && IsLessOrEqual(a.y, b.y) && IsLessOrEqual(a.z, b.z) && IsLessOrEqual(a.w, b.w);
		}

		/// <summary>
		/// True when t lies in [a - Eps, b + Eps]. With Eps 0.01 and interval [0,1], t = -0.005 and
		/// t = 1.009 are both inside.
		/// </summary>
		public bool InInterval(float t, float a, float b)
		{
			return IsGreaterOrEqual(t, a) && IsLessOrEqual(t, b);
		}

		/// <summary>
		/// Unlike IsPositive, a value of exactly ±Eps already returns a nonzero sign.
		/// </summary>
		public int Sign(float a)
		{
			if (a >= this.Eps)
				return 1;
			if (a <= this._negEps)
				return -1;

			return 0;
		}

		/// <summary>
		/// Squared-tolerance family. These methods are meant for values that scale like a product
		/// of two inputs, such as squared lengths or cross products, and use Eps2 with the same
		/// band rules as the Eps versions.
		/// </summary>
		public bool IsZero2(float x)
		{
			return x > _negEps2 && x < Eps2;
		}

		public bool IsZero2(Vect3F v)
		{
			return IsZero2(v.x) && IsZero2(v.y) && IsZero2(v.z);
		}

		public bool IsZero2(Vect2F v)
		{
			return IsZero2(v.x) && IsZero2(v.y);
		}

		public bool IsZero2(ref Vect3F v)
		{
			return IsZero2(v.x) && IsZero2(v.y) && IsZero2(v.z);
		}

		public bool IsZero2(ref Vect2F v)
		{
			return IsZero2(v.x) && IsZero2(v.y);
		}

		public bool IsGreater2(float a, float b)
		{
			return a > b + Eps2;
		}

		public bool IsLess2(float a, float b)
		{
			return a < b - Eps2;
		}

		public bool Equals2(float a, float b)
		{
			float diff = a - b;
			return diff < Eps2 && diff > _negEps2;
		}

		public bool Equals2(Vect2F a, Vect2F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return IsZero2(dx) && IsZero2(dy);
		}
		public bool Equals2(ref Vect2F a, ref Vect2F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return IsZero2(dx) && IsZero2(dy);
		}

		public bool Equals2(Vect3F a, Vect3F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			return IsZero2(dx) && IsZero2(dy) && IsZero2(dz);
		}
		public bool Equals2(ref Vect3F a, ref Vect3F b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			float dz = a.z - b.z;
			return IsZero2(dx) && IsZero2(dy) && IsZero2(dz);
		}

		public bool IsPositive2(float x)
		{
			return x > this.Eps2;
		}

		public bool IsNegative2(float x)
		{
			return x < _negEps2;
		}

		public bool IsPositive15(float x)
		{
			return x > this.Eps15;
		}

		public bool IsNegative15(float x)
		{
			return x < _negEps15;
		}

		public bool IsPositiveOrZero15(float x)
		{
			return x > this._negEps15;
		}

		public bool IsPositiveOrZero2(float x)
		{
			return x > this._negEps2;
		}

		public bool IsNegativeOrZero15(float x)
		{
			return x < this.Eps15;
		}

		public bool IsNegativeOrZero2(float x)
		{
			return x < this.Eps2;
		}

		/// <summary>
		/// Here the lower bound is exclusive: a must be more than b - Eps2.
		/// </summary>
		public bool IsGreaterOrEqual2(float a, float b)
		{
			return a > b - this.Eps2;
		}

		public bool IsLessOrEqual2(float a, float b)
		{
			return b > a - this.Eps2;
		}

		public int Sign2(float a)
		{
			if (a > this.Eps2)
				return 1;
			if (a < _negEps2)
				return -1;

			return 0;
		}

		/// <summary>
		/// Inclusive test against Eps15, the middle threshold between Eps and Eps2.
		/// </summary>
		public bool IsZero15(float a)
		{
			return a >= _negEps15 && a <= this.Eps15;
		}

		/// <summary>
		/// Rejects vectors pointing into opposite half-spaces and then requires a near-zero cross
		/// product. The cross-product test uses the squared length against Eps2, so no square root
		/// is taken. Since the inputs are not normalized, the allowed angle shrinks as their
		/// lengths grow.
		/// </summary>
		public bool SameNormals(ref Vect3F a, ref Vect3F b)
		{
			if (Vect3F.Dot(ref a, ref b) < 0f)
				return false;
			Vect3F v = Vect3F.Cross(ref a, ref b);
			return this.IsZero2(v.LengthSquared);
		}
		public bool SameNormals(Vect3F a, Vect3F b)
		{
			if (Vect3F.Dot(ref a, ref b) < 0f)
				return false;
			Vect3F v = Vect3F.Cross(ref a, ref b);
			return this.IsZero2(v.LengthSquared);
		}

		/// <summary>
		/// Normalizes both vectors first, so the squared cross length equals sin² of the angle
		/// between them. IsZero2 then accepts |sin| &lt; Eps: with Eps 1e-5, that means angles
		/// under about 1e-5 radians.
		/// </summary>
		public bool SameNormalsSafe(Vect3F a, Vect3F b)
		{
			a.Normalize();
			b.Normalize();
			if (Vect3F.Dot(ref a, ref b) < 0f)
				return false;
			Vect3F v = Vect3F.Cross(ref a, ref b);
			return this.IsZero2(v.LengthSquared);
		}

		public bool IsInteger(float x)
		{
			// Measures the distance to the nearest integer, so both sides of an integer and
			// negative values are tested the same way.
			return Math.Abs(x - (float)Math.Round(x)) < this.Eps;
		}

		/// <summary>
		/// Rounds to RoundingDecimals places using Math.Round's default midpoint-to-even rule. With
		/// Eps 1e-3 this gives 3 decimals, so 1.23456 becomes 1.235.
		/// </summary>
		public float Round(float x)
		{
			return (float)Math.Round(x, RoundingDecimals);
		}

		public Vect2F Round(Vect2F v)
		{
			return new Vect2F(Math.Round(v.x, RoundingDecimals), Math.Round(v.y, RoundingDecimals));
		}

		public Vect3F Round(Vect3F v)
		{
			return new Vect3F(Math.Round(v.x, RoundingDecimals), Math.Round(v.y, RoundingDecimals), Math.Round(v.z, RoundingDecimals));
		}

		public Vect4F Round(Vect4F v)
		{
			return new Vect4F(Math.Round(v.x, RoundingDecimals), Math.Round(v.y, RoundingDecimals), Math.Round(v.z, RoundingDecimals), Math.Round(v.w, RoundingDecimals));
		}
		/// <summary>
		/// An angle is a multiple of PI when its sine is within Eps of zero. The half-PI variant
		/// also accepts a cosine near zero.
		/// </summary>
		public bool IsMultipleOfPI(float angle)
		{
			return IsZero(MathX.Sin(angle));
		}

		public bool IsMultipleOfHalfPI(float angle)
		{
			return IsZero(MathX.Sin(angle)) || IsZero(MathX.Cos(angle));
		}

		/// <summary>
		/// Computes a*b + c*d and snaps it to zero inside a tolerance that grows with the largest
		/// input magnitude. With Eps 1e-4, Eps15 is 1e-6. If the largest |input| is 100, the band
		/// becomes 1e-4, while inputs below 1 keep 1e-6.
		/// </summary>
		public float MulSum(float a, float b, float c, float d)
		{
			float max = Math.Max(Math.Max(Math.Max(Math.Abs(a), Math.Abs(b)), Math.Abs(c)), Math.Abs(d));
			float eps = max < 1f ? this.Eps15 : max * this.Eps15;
			float res = a * b + c * d;
			if (res > -eps && res < eps)
				res = 0;
			return res;
		}

		/// <summary>
		/// Computes the 2x2 determinant a*d - b*c, with the same magnitude-scaled snap to zero as
		/// MulSum. Note the different pairing of arguments compared with MulSum.
		/// </summary>
		public float MulDiff(float a, float b, float c, float d)
		{
			float max = Math.Max(Math.Max(Math.Max(Math.Abs(a), Math.Abs(b)), Math.Abs(c)), Math.Abs(d));
			float eps = max < 1f ? this.Eps15 : max * this.Eps15;
			float res = a * d - b * c;
			if (res > -eps && res < eps)
				res = 0;
			return res;
		}

		/// <summary>
		/// Returns a - b, replaced by exactly 0 when it lies strictly inside (-Eps, Eps).
		/// </summary>
		public float CDiff0(float a, float b)
		{
			float res = a - b;
			if (_negEps < res && Eps > res)
				res = 0;
			return res;
		}
		#endregion

		#region Operators
		/// <summary>
		/// Carries over only the epsilon, narrowed to float. A double epsilon too small for float
		/// becomes 0f, which the constructor rejects with an exception.
		/// </summary>
		public static explicit operator ApproximateComparerF(ApproximateComparer dApx)
		{
			return new ApproximateComparerF((float)dApx.Eps);
		}

		public static explicit operator ApproximateComparer(ApproximateComparerF fApx)
		{
			return new ApproximateComparer(fApx.Eps);
		}

		#endregion

		#region Interface implementations
		//Generic
		bool IEqualityComparer<float>.Equals(float x, float y)
		{
			return Equals(x, y);
		}
		/// <summary>
		/// Always throws. Any hash-based collection or LINQ operator that asks this comparer for a
		/// hash code fails, so these implementations serve only for direct equality checks.
		/// </summary>
		int IEqualityComparer<float>.GetHashCode(float obj)
		{
			throw new InvalidOperationException();
		}
		/// <summary>
		/// Forwards to the by-reference overload. For Vect2F, Vect3F and Vect4F that overload uses
		/// the inclusive IsZero band per component. For the matrix types it uses the strict
		/// per-element Equals.
		/// </summary>
		bool IEqualityComparer<Vect2F>.Equals(Vect2F x, Vect2F y)
		{
			return Equals(ref x, ref y);
		}
		int IEqualityComparer<Vect2F>.GetHashCode(Vect2F obj)
		{
			throw new InvalidOperationException();
		}
		bool IEqualityComparer<Vect3F>.Equals(Vect3F x, Vect3F y)
		{
			return Equals(ref x, ref y);
		}
		int IEqualityComparer<Vect3F>.GetHashCode(Vect3F obj)
		{
			throw new InvalidOperationException();
		}
		bool IEqualityComparer<Vect4F>.Equals(Vect4F x, Vect4F y)
		{
			return Equals(ref x, ref y);
		}
		int IEqualityComparer<Vect4F>.GetHashCode(Vect4F obj)
		{
			throw new InvalidOperationException();
		}
		bool IEqualityComparer<Matrix3F>.Equals(Matrix3F x, Matrix3F y)
		{
			return Equals(ref x, ref y);
		}
		int IEqualityComparer<Matrix3F>.GetHashCode(Matrix3F obj)
		{
			throw new InvalidOperationException();
		}
		bool IEqualityComparer<Matrix4F>.Equals(Matrix4F x, Matrix4F y)
		{
			return Equals(ref x, ref y);
		}
		int IEqualityComparer<Matrix4F>.GetHashCode(Matrix4F obj)
		{
			throw new InvalidOperationException();
		}
		#endregion
	}
#pragma warning restore CA1815
}
