using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Kernel.dotnet.MathUtils
{
  /// <summary>
  /// Closed interval on real axis. Interval can be empty, zero and so on.
  /// </summary>
  public struct Interval : IComparable<Interval>
  {
    /// <summary>
    /// Constant defining that current [min; max] interval does not contain any
    /// number.
    /// </summary>
    public static Interval Empty
    {
      // The object initializer bypasses the constructor's swap, so Min > Max survives. This
      // sentinel lets BoundingInterval's Math.Min and Math.Max take any real bound on the first
      // step.
      get { return new Interval {
        Min=double.MaxValue,
        Max = double.MinValue
      };}
    }

    /// <summary>
    /// Closed left bound of interval
    /// </summary>
    public double Min;

    /// <summary>
    /// Closed right bound of interval
    /// </summary>
    public double Max;

    /// <summary>
    /// Current center point
    /// </summary>
    public double Center
    {
      // For Empty, this sums MaxValue and MinValue, which gives 0. The value is not meaningful.
      get { return (Min + Max) * 0.5; }
    }

    /// <summary>
    /// Returns the difference between lower and upper bound of interval
    /// </summary>
    public double DifferenceBetweenMinAndMax
    {
      get { return Max - Min; }
    }

    /// <summary>
    /// Current length of this interval
    /// </summary>
    public double Length
    {
      // This is an absolute value, so a reversed or Empty interval reports a large positive
      // length. Use LengthOrZero to get 0 instead.
      get { return System.Math.Abs(DifferenceBetweenMinAndMax); }
    }

    /// <summary>
    /// Returns max(0; Length)
    /// </summary>
    public double LengthOrZero
    {
      // Example: [5; 3] built without the swap gives Max - Min = -2, which this clamps to 0.
      get { return System.Math.Max(0.0, DifferenceBetweenMinAndMax); }
    }

    /// <summary>
    /// Constructor of degenerated interval [point; point]
    /// </summary>
    /// <param name="point">Left and right bounds of interval</param>
    public Interval(double point)
        : this(point, point)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="a">Left bound of interval</param>
    /// <param name="b">Right bound of interval</param>
    public Interval(double a, double b)
    {
      Min = a;
      Max = b;

      // This keeps the invariant Min <= Max for every interval built through the constructor. Only
      // object initializers and the field setters can break it.
      SetCorrectMinMaxOrder();
    }

    /// <summary>
    /// Creates an interval from the given bounds and reports whether they had to be swapped
    /// to keep Min &lt;= Max.
    /// </summary>
    /// <param name="a">Left bound</param>
    /// <param name="b">Right bound</param>
    /// <param name="orderWasSwapped">Fact whether the 'a' and 'b' need to be swapped</param>
    /// <returns>Object defining 'Interval' struct instance holding a and b</returns>
    public static Interval Create(double a, double b, out bool orderWasSwapped)
    {
      // The initializer avoids the constructor so that the swap can be observed and reported
      // through orderWasSwapped.
      var interval = new Interval
      {
        Min = a,
        Max = b
      };

      orderWasSwapped = interval.SetCorrectMinMaxOrder();
      return interval;
    }

    /// <summary>
    /// Performs linear interpolation within the interval
    /// </summary>
    /// <param name="t">Real number [0, 1] defining point within the interval</param>
    /// <returns>Real number from interval at 't'</returns>
    public double LerpAt(double t)
    {
      // t is not clamped. Values outside [0, 1] extrapolate; for example, [2; 4] at t = 1.5 gives
      // 5.
      return Min + t * DifferenceBetweenMinAndMax;
    }

    /// <summary>
    /// Subdivides curren interval into smaller sub-intervals
    /// </summary>
    /// <param name="subIntervalCount">Number of subintervals</param>
    /// <returns>Array of <paramref name="subIntervalCount"/> sub-intervals.</returns>
    public Interval[] Subdivide(int subIntervalCount)
    {
      // subIntervalCount must be at least 1. Zero makes the final index -1 and throws, and a
      // negative value throws when the array is allocated. Example: [0; 10] split into 3 gives
      // steps of 3.333...
      double length = (Max - Min) / subIntervalCount;

      Interval[] subIntervalArray = new Interval[subIntervalCount];

      double min = Min;

      for (int i = 0; i < subIntervalCount - 1; i++)
      {
        double max = min + length;
        subIntervalArray[i] = new Interval(min, max);
        min = max;
      }

      // The last piece is pinned to Max rather than min + length, so accumulated rounding cannot
      // leave a gap or overshoot at the end.
      subIntervalArray[subIntervalArray.Length - 1] = new Interval(min, this.Max);

      return subIntervalArray;
    }

    /// <summary>
    /// Fits the value into this interval.
    /// </summary>
    /// <param name="value">Value to Fit</param>
    /// <returns>Min(Max(value, Min), Max)</returns>
    public double Fit(double value)
    {
      // Min is applied last, so for a reversed interval the result is always Min.
      value = Math.Min(value, Max);

      value = Math.Max(value, Min);

      return value;
    }

    /// <summary>
    /// Implements std::fit function
    /// </summary>
    /// <param name="x">Value to fit in</param>
    /// <returns>Fitted value from this interval</returns>
    public double Clamp(double x)
    {
      if (x > Max)
        return Max;
      // NaN is returned unchanged
      if (!(x < Min))
        return x;

      return Min;
    }

    /// <summary>
    /// Checks whether the interval is degenerated to point
    /// </summary>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if interval is degenerated to point</returns>
    public bool IsZeroInterval(ref ApproximateComparer apx)
    {
      // Tolerant comparison: bounds closer than the comparer's accuracy count as a point.
      return apx.Equals(Min, Max);
    }

    /// <summary>
    /// Checks whether the interval is degenerated to point
    /// </summary>
    /// <returns>True if interval is degenerated to point</returns>
    public bool IsZeroInterval()
    {
      return IsZeroInterval(ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks wheter the current interval is empty
    /// </summary>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if this interval is empty</returns>
    public bool IsEmpty(ref ApproximateComparer apx)
    {
      // Tolerant comparison: an interval only slightly reversed, within accuracy, is not treated
      // as empty.
      return apx.IsGreater(Min, Max);
    }

    /// <summary>
    /// Checks wheter the current interval is empty
    /// </summary>
    /// <returns>True if this interval is empty</returns>
    public bool IsEmpty()
    {
      return ApproximateComparer.Default.IsGreater(Min, Max);
    }

    /// <summary>
    /// Checks that the interval is neither empty nor degenerated to a point.
    /// True for non-degenerated nad non-empry intervals.
    /// </summary>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if returned interval is non-empty and non-degenerated</returns>
    public bool IsNonEmptyNonZeroInterval(ref ApproximateComparer apx)
    {
      // Strictly greater beyond accuracy, so near-point intervals return false.
      return apx.IsGreater(Max, Min);
    }

    /// <summary>
    /// Checks whether the t belongs to this interval
    /// </summary>
    /// <param name="t">number to check</param>
    /// <returns>True if number <code>t</code> belongs to this interval</returns>
    public bool Contains(double t)
    {
      return Contains(t, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks whether the t belongs to this interval
    /// </summary>
    /// <param name="t">number to check</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if number <code>t</code> belongs to this interval</returns>
    public bool Contains(double t, ref ApproximateComparer apx)
    {
      // Both ends are tolerant, so t may lie slightly outside [Min; Max] and still count as
      // contained.
      return apx.IsLessOrEqual(Min, t) && apx.IsLessOrEqual(t, Max);
    }

    /// <summary>
    /// Checks wheter the i is a subset of <code>this</code>, i.e.:
    /// this interval fully contains the interval <code>i</code> 
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <returns>true if i is a sub-interval of <code>this</code></returns>
    public bool IsSubsetOf(Interval i)
    {
      return IsSubsetOf(i, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks wheter the i is a subset of <code>this</code>, i.e.:
    /// this interval fully contains the interval <code>i</code>
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if i is a sub-interval of <code>this</code></returns>
    public bool IsSubsetOf(Interval i, ref ApproximateComparer apx)
    {
      // As coded, this is true when this interval lies inside i, with tolerance on both ends.
      return apx.IsLessOrEqual(i.Min, Min) && apx.IsLessOrEqual(Max, i.Max);
    }

    /// <summary>
    /// Checks wheter the i is a superset of <code>this</code>, i.e.:
    /// this interval is fully contained in the interval <code>i</code>
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <returns>True if i is a superset of this</returns>
    public bool IsSupersetOf(Interval i)
    {
      return IsSupersetOf(i, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks wheter the i is a superset of `this`, i.e.:
    /// this interval is fully contained in the interval `i`
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if i is a superset of this</returns>
    public bool IsSupersetOf(Interval i, ref ApproximateComparer apx)
    {
      // As coded, this is true when i lies inside this interval.
      return apx.IsLessOrEqual(Min, i.Min) && apx.IsLessOrEqual(i.Max, Max);
    }

    /// <summary>
    /// Checks wheter the i is a proper subset of <code>this</code>, i.e.:
    /// this interval fully contains the interval <code>i</code> and is 
    /// strictly larger than <code>i</code>
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <returns>true if i is a sub-interval of `this`</returns>
    public bool IsProperSubsetOf(Interval i)
    {
      return IsProperSubsetOf(i, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks wheter the i is a proper subset of <code>this</code>, i.e.:
    /// this interval fully contains the interval <code>i</code>
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if i is a sub-interval of <code>this</code></returns>
    public bool IsProperSubsetOf(Interval i, ref ApproximateComparer apx)
    {
      // As coded, this is true when this interval lies strictly inside i at both ends, beyond
      // accuracy.
      return apx.IsLess(i.Min, Min) && apx.IsLess(Max, i.Max);
    }

    /// <summary>
    /// Checks wheter the i is a proper superset of <code>this</code>, i.e.:
    /// this interval is fully contained in the interval <code>i</code> and is 
    /// strictly smaller than <code>i</code>
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <returns>true if i is a superset of this</returns>
    public bool IsProperSupersetOf(Interval i)
    {
      return IsProperSupersetOf(i, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks wheter the i is a proper superset of `this`, i.e.:
    /// this interval is fully contained in the interval `i`
    /// </summary>
    /// <param name="i">interval to check</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if i is a superset of this</returns>
    public bool IsProperSupersetOf(Interval i, ref ApproximateComparer apx)
    {
      // As coded, this is true when i lies strictly inside this interval at both ends.
      return apx.IsLess(Min, i.Min) && apx.IsLess(i.Max, Max);
    }

    /// <summary>
    /// Translation of the interval
    /// </summary>
    /// <param name="i">interval to move</param>
    /// <param name="x">moving offset</param>
    /// <returns>Resulting interval</returns>
    public static Interval operator +(Interval i, double x)
    {
      // Both bounds shift by the same amount, so the order is preserved. The struct is a copy, so
      // the caller's interval is not modified.
      i.Min += x;
      i.Max += x;
      return i;
    }

    /// <summary>
    /// Translation of the interval
    /// </summary>
    /// <param name="i">interval to move</param>
    /// <param name="x">moving offset</param>
    /// <returns>Resulting interval</returns>
    public static Interval operator -(Interval i, double x)
    {
      i.Min -= x;
      i.Max -= x;
      return i;
    }

    /// <summary>
    /// convert interval (big) to the set of intervals;
    /// big = union(small)
    /// </summary>
    public static List<Interval> SubtractDisjuncts(Interval subject, IEnumerable<Interval> substrahend, ref ApproximateComparer apx)
    {
      // This returns the parts of subject not covered by the subtrahend intervals, in ascending
      // order. With no subtrahends, subject is returned whole.
      var result = new List<Interval>();
      var intervals = new List<Interval>(substrahend);

      if (intervals.Count == 0)
      {
        result.Add(subject);
        return result;
      }

      // Sort uses CompareTo, which orders by Min only and with tolerance.
      intervals.Sort();
      var reversedSubstr = new List<Interval>();

      // These are the gaps between consecutive subtrahends. Gaps of near-zero width are dropped.
      for (int i = 0; i < intervals.Count - 1; i++)
      {
        Interval interv = new Interval(intervals[i].Max, intervals[i + 1].Min);
        if (!interv.IsZeroInterval(ref apx))
          reversedSubstr.Add(interv);
      }

      // The unbounded ends, from MinValue and up to MaxValue, make the space left of the first and
      // right of the last subtrahend count as gaps too.
      reversedSubstr.Insert(0, new Interval(double.MinValue, intervals[0].Min));
      reversedSubstr.Add(new Interval(intervals[intervals.Count - 1].Max, double.MaxValue));

      int currInterval = 0;
      // Skip gaps that end before subject begins. If none remain, subject is fully covered on the
      // right, and the result is empty.
      while (currInterval < reversedSubstr.Count && reversedSubstr[currInterval].Max < subject.Min)
        ++currInterval;
      if (currInterval >= reversedSubstr.Count)
        return result;

      //reversed subst[currInterval].Max >= subject.Min
      Interval first = reversedSubstr[currInterval];

      // The first candidate gap starts after subject ends, so subject is entirely covered.
      if (first.Min > subject.Max)
        return result;

      // Clip the first gap to subject.
      double min = Math.Max(subject.Min, first.Min);
      double max = Math.Min(subject.Max, first.Max);
      first = new Interval(min, max);

      if (first.Min > subject.Max)
      {
        result.Add(subject);
        return result;
      }

      if (!first.IsZeroInterval(ref apx))
        result.Add(first);

      ++currInterval;
      // Gaps that end before subject.Max lie wholly inside subject and are added unclipped.
      while (currInterval < reversedSubstr.Count && reversedSubstr[currInterval].Max < subject.Max)
      {
        result.Add(reversedSubstr[currInterval]);
        ++currInterval;
      }

      if (currInterval < reversedSubstr.Count) //reversed subst[currInterval].Max >= subject.Max
      {
        var last = reversedSubstr[currInterval];
        // The final gap is clipped to subject.Max. It is skipped when it only touches subject's
        // end within tolerance.
        if (apx.IsLess(last.Min, subject.Max))
        {
          result.Add(new Interval(last.Min, Math.Min(last.Max, subject.Max)));
        }
      }
      return result;
    }

    /// <summary>
    /// Unoins the specified intervals.
    /// </summary>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>Array with minimal representation for intervals</returns>
    public static Interval[] Union(params Interval[] intervals)
    {
      return Union(intervals, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Unoins the specified intervals.
    /// </summary>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>Array with minimal representation for intervals</returns>
    public static Interval[] Union(ref ApproximateComparer apx, params Interval[] intervals)
    {
      return Union(intervals, ref apx);
    }

    /// <summary>
    /// Unoins the specified intervals.
    /// </summary>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>Array with minimal representation for intervals</returns>
    public static Interval[] Union(IEnumerable<Interval> intervals)
    {
      return Union(intervals, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Unoins the specified intervals.
    /// We do not check for the correct order min and max in intervals,
    /// create method is better used for that in general.
    /// </summary>
    /// Contrary to boundingInterval, which builds the bounding interval for intervals,
    /// union creates the list of intervals unified on their connections.
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>Array with minimal representation for intervals</returns>
    public static Interval[] Union(IEnumerable<Interval> intervals, ref ApproximateComparer apx)
    {
      var nonEmptyIntervals = new List<Interval>();

      foreach (var interval in intervals)
      {
        // Empty intervals are dropped first. With zero or one left, the input is returned without
        // merging.
        if (!interval.IsEmpty(ref apx))
          nonEmptyIntervals.Add(interval);
      }

      if (nonEmptyIntervals.Count <= 1)
        return nonEmptyIntervals.ToArray();

      // The sort is by Min. Only neighbours in this order are tested for overlap.
      nonEmptyIntervals.Sort();
      int i = 0;
      var result = new List<Interval>();
      double groupMax = nonEmptyIntervals[0].Max;

      for (int j = 0; j < nonEmptyIntervals.Count - 1; j++)
      {
        // Tolerant overlap, so touching or nearly touching neighbours are merged into one
        // interval.
        groupMax = Math.Max(groupMax, nonEmptyIntervals[j].Max);
        var intercepted = DoClosedIntervalsIntersect(new Interval { Min = nonEmptyIntervals[i].Min, Max = groupMax }, nonEmptyIntervals[j + 1], ref apx);
        // A group [i; tt] is flushed at each break and at the last pair. In the latter case the
        // final interval joins the group only if it intersects.
        if (!intercepted || (j == nonEmptyIntervals.Count - 2))
        {
          //[i, j] should be represented as one interval
          int tt = intercepted ? j + 1 : j;
          // The group's Max is taken over all members, because an earlier interval can reach
          // further right than later ones.
          var max = nonEmptyIntervals[i].Max;
          for (int t = i; t <= tt; t++)
          {
            if (nonEmptyIntervals[t].Max > max)
              max = nonEmptyIntervals[t].Max;
          }
          result.Add(new Interval(nonEmptyIntervals[i].Min, max));

          // A non-intersecting final interval forms its own group and is added separately.
          if ((j == nonEmptyIntervals.Count - 2) && !intercepted)
          {
            result.Add(new Interval(nonEmptyIntervals[nonEmptyIntervals.Count - 1].Min, nonEmptyIntervals[nonEmptyIntervals.Count - 1].Max));
            break;
          }
          i = j + 1;
          groupMax = nonEmptyIntervals[i].Max;
        }
      }

      return result.ToArray();
    }

    /// <summary>
    /// Creates the interval as union of the provided intervals.
    /// </summary>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>The inclusive union of the intervals</returns>
    public static Interval BoundingInterval(params Interval[] intervals)
    {
      return BoundingInterval(intervals, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Creates the interval as union of the provided intervals.
    /// </summary>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>The inclusive union of the intervals</returns>
    public static Interval BoundingInterval(ref ApproximateComparer apx, params Interval[] intervals)
    {
      return BoundingInterval(intervals, ref apx);
    }

    /// <summary>
    /// Creates the interval as union of the provided intervals.
    /// </summary>
    /// <param name="intervals">The intervals to combine</param>
    /// <returns>The inclusive union of the intervals</returns>
    public static Interval BoundingInterval(IEnumerable<Interval> intervals)
    {
      return BoundingInterval(intervals, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Creates the interval as union of the provided intervals.
    /// </summary>
    /// <param name="intervals">The intervals to combine</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>The inclusive union of the intervals</returns>
    public static Interval BoundingInterval(IEnumerable<Interval> intervals, ref ApproximateComparer apx)
    {
      // apx is not used here. An empty sequence returns Empty, with Min > Max.
      var result = Interval.Empty;

      foreach (var i2 in intervals)
      {
        result.Min = Math.Min(i2.Min, result.Min);
        result.Max = Math.Max(i2.Max, result.Max);
      }

      return result;
    }

    /// <summary>
    /// Checks wheter the two closed intervals intercept when the given <paramref name="apx"/> is used. E.g. if
    /// i1= [0; 0.5] and i2= [0.5001; 1] and 0.001 symmetric accuracy then they will be considered as 
    /// non intercepted.
    /// </summary>
    /// <param name="i1">1st interval</param>
    /// <param name="i2">2nd interval</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>True if intervals intercept</returns>
    public static bool DoClosedIntervalsIntersect(Interval i1, Interval i2, ref ApproximateComparer apx)
    {
      // The test is whether the later-starting interval's Min reaches the other's Max, within
      // tolerance. Example from the summary: [0; 0.5] and [0.5001; 1] with accuracy 0.001 count as
      // touching only if 0.5001 <= 0.5 within that accuracy.
      if (!apx.IsLessOrEqual(i1.Min, i2.Min))
        return apx.IsLessOrEqual(i1.Min, i2.Max);
      else
        return apx.IsLessOrEqual(i2.Min, i1.Max);
    }

    /// <summary>
    /// Intersects two closed intervals (that can be empty i.e. Min > Max) i1 and i2.
    /// Result of intersection can be empty.
    /// </summary>
    /// <param name="i1">Closed interval</param>
    /// <param name="i2">Closed interval</param>
    /// <returns>Result</returns>
    public static Interval Intersect(Interval i1, Interval i2)
    {
      return Intersect(i1, i2, ref ApproximateComparer.Default);
    }

    /// <summary>
    /// Checks that 2 closed intervals (they can be empty) intersect considering IntervalEps.
    /// </summary>
    /// <param name="i1">Interval 1</param>
    /// <param name="i2">Interval 2</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    public static bool DoesIntersect(Interval i1, Interval i2, ref ApproximateComparer apx)
    {
      // Two tolerant one-sided checks. Unlike DoClosedIntervalsIntersect, the order does not
      // matter.
      return apx.IsLessOrEqual(i1.Min, i2.Max) && apx.IsGreaterOrEqual(i1.Max, i2.Min);
    }

    /// <summary>
    /// Checks that 2 closed intervals (they can be empty) intersect considering IntervalEps.
    /// </summary>
    /// <param name="other">Other interval</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    public bool DoesIntersect(Interval other, ref ApproximateComparer apx)
    {
      return DoesIntersect(this, other, ref apx);
    }

    /// <summary>
    /// Intersects two closed intervals (that can be empty i.e. Min > Max) i1 and i2.
    /// Result of intersection can be empty.
    /// </summary>
    /// <param name="i1">Closed interval</param>
    /// <param name="i2">Closed interval</param>
    /// <param name="apx">Precision of comparison of double numbers</param>
    /// <returns>Result</returns>
    public static Interval Intersect(Interval i1, Interval i2, ref ApproximateComparer apx)
    {
      // Order the intervals so that i1 starts first, which makes i2.Min the left end of any
      // overlap.
      if (i2.Min < i1.Min)
      {
        Interval tmp = i1;
        i1 = i2;
        i2 = tmp;
      }

      if (apx.IsLess(i1.Max, i2.Min))
        return Interval.Empty;

      // Touching within tolerance yields a degenerate interval. The constructor reorders it if
      // i1.Max is slightly below i2.Min.
      if (apx.Equals(i1.Max, i2.Min))
        return new Interval(i1.Max, i2.Min);

      if (apx.IsGreater(i1.Max, i2.Min))
      {
        // The right end is the smaller Max, so a nested i2 is returned whole.
        double maxVal = System.Math.Min(i1.Max, i2.Max);
        return new Interval(i2.Min, maxVal);
      }

      throw new System.InvalidOperationException("Unreachable code reached");
    }

    /// <summary>
    /// Implements ToString method
    /// </summary>
    /// <returns>String representation of this interval</returns>
    public override string ToString()
    {
      // Invariant culture keeps the decimal point fixed regardless of the thread's locale.
      return string.Format(
        CultureInfo.InvariantCulture,
        "[Interval: {0}->{1}]",
        Min, Max);
    }

    /// <summary>
    /// Makes check that min <= max and if that's not true we need to swap min and max
    /// </summary>
    /// <returns>True if min and max were swapped</returns>
    private bool SetCorrectMinMaxOrder()
    {
      // Exact comparison, so bounds equal within eps are never swapped.
      if (Min > Max)
      {
        double x = Min;
        Min = Max;
        Max = x;

        return true;
      }

      return false;
    }


    /// <summary>
    /// Makes comparison between two intervals with respect to given accuracy
    /// </summary>
    /// <param name="other">oher interval</param>
    public int CompareTo(Interval other)
    {
      // Only Min is compared. Intervals whose Mins are equal within the default accuracy compare
      // as 0 whatever their Max, so their relative order after Sort is not fixed.
      double diffClampedByEps = Min - other.Min;
      if (ApproximateComparer.Default.IsZero(diffClampedByEps))
        return 0;

      return Math.Sign(diffClampedByEps);
    }
  }
}
