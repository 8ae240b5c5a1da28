namespace Kernel.dotnet.MathUtils
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Single-precision interval with public Min/Max fields. The constructors put the smaller value
    /// in Min, but assigning the fields directly or using Empty can leave Min &gt; Max, which the
    /// tolerance checks treat as empty.
    /// </summary>
    public struct IntervalF : IComparable<IntervalF>
    {
        /// <summary>
        /// Inverted on purpose so that folding Min/Max over any interval replaces both ends.
        /// BoundingInterval relies on this seed, and with no input it returns this interval
        /// unchanged.
        /// </summary>
        public static IntervalF Empty => new IntervalF { Min = float.MaxValue, Max = float.MinValue };

        public float Min;

        public float Max;

        /// <summary>
        /// Averages the ends, e.g. (2, 6) gives 4. The sum is taken in float, so ends near
        /// float.MaxValue can overflow to infinity.
        /// </summary>
        public float Center => (this.Min + this.Max) * 0.5f;

        /// <summary>
        /// Signed difference, negative for an inverted interval. LerpAt and LengthOrZero depend on
        /// that sign.
        /// </summary>
        public float DifferenceBetweenMinAndMax => this.Max - this.Min;

        public float Length => Math.Abs(this.DifferenceBetweenMinAndMax);

        /// <summary>
        /// Clamps the signed difference so an inverted or Empty interval reports zero length rather
        /// than a negative one.
        /// </summary>
        public float LengthOrZero => Math.Max(0, this.DifferenceBetweenMinAndMax);

        //-------------------------------------------------------------------------------------------------

        public IntervalF(float point)
            : this(point, point) { }

        public IntervalF(float a, float b)
        {
            this.Min = a;
            this.Max = b;
            // Swaps the ends when they come in reversed, e.g. (5, 2) becomes (2, 5). The result is
            // discarded here; Create reports it.
            _ = this.SetCorrectMinMaxOrder();
        }

        //-------------------------------------------------------------------------------------------------

        public static IntervalF Create(float a, float b, out bool orderWasSwapped)
        {
            var res = new IntervalF { Min = a, Max = b };
            // Orders the ends the same way the two-value constructor does, but also tells the
            // caller whether a swap happened.
            orderWasSwapped = res.SetCorrectMinMaxOrder();
            return res;
        }

        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// Linearly interpolates a value in this interval.
        /// </summary>
        /// <param name="t">
        /// The parameter, specifying relative distance from Min, i.e. 1.0 means Max.
        /// </param>
        public float LerpAt(float t)
        {
            // Not clamped, so t outside [0, 1] extrapolates. On (2, 6), t = 0.5 gives 4 and t = 2
            // gives 10.
            return this.Min + t * this.DifferenceBetweenMinAndMax;
        }

        /// <summary>
        /// Splits into equal parts, e.g. (0, 10) with 4 gives (0,2.5)(2.5,5)(5,7.5)(7.5,10). A
        /// count of zero or less fails, since the array or its last index becomes invalid.
        /// </summary>
        public IntervalF[] Subdivide(int subIntervalCount)
        {
            // Uses the signed span, so on an inverted interval each new IntervalF swaps its ends
            // and the pieces come out reordered.
            float step = (this.Max - this.Min) / subIntervalCount;
            var subIntervals = new IntervalF[subIntervalCount];
            float curMin = this.Min;
            for (int i = 0; i < subIntervalCount - 1; i++)
            {
                float curMax = curMin + step;
                subIntervals[i] = new IntervalF(curMin, curMax);
                curMin = curMax;
            }

            // Special handling for the last interval, to make sure we don't loose any precision
            subIntervals[subIntervals.Length - 1] = new IntervalF(curMin, this.Max);

            return subIntervals;
        }

        //-------------------------------------------------------------------------------------------------

        /// <summary>
        ///  Return value that is in the interval if necessary, i.e. 11.5 when we pass invalue of 12 while current interval is (-10,11.5)
        /// </summary>
        public float Fit(float value)
        {
            // Max is applied before Min, so on an inverted interval the result is always Min.
            // Clamp gives Max in that case.
            value = Math.Min(value, this.Max);
            return Math.Max(value, this.Min);
        }

        public float Clamp(float x)
        {
            // Max is tested first, so on an inverted interval any x above Max returns Max even
            // when it is also below Min.
            if (x > this.Max)
            {
                return this.Max;
            }

            if (x < this.Min)
            {
                return this.Min;
            }

            return x;
        }

        /// <summary>
        ///  Zero interval is the one where Min == Max.
        /// </summary>
        public bool IsZeroInterval(ref ApproximateComparerF apx)
        {
            return apx.Equals(this.Min, this.Max);
        }

        public bool IsZeroInterval()
        {
            return this.IsZeroInterval(ref ApproximateComparerF.Default);
        }

        /// <summary>
        ///  Empty interval is the one where Min > Max.
        /// </summary>
        public bool IsEmpty(ref ApproximateComparerF apx)
        {
            // Only counts as empty when Min exceeds Max by more than epsilon. A slight inversion
            // within tolerance still counts as a zero interval.
            return apx.IsGreater(this.Min, this.Max);
        }

        public bool IsEmpty()
        {
            return ApproximateComparerF.Default.IsGreater(this.Min, this.Max);
        }

        public bool IsNonEmptyNonZeroInterval(ref ApproximateComparerF apx)
        {
            // True only when Max exceeds Min by more than epsilon. It rejects zero and empty
            // intervals in one test.
            return apx.IsGreater(this.Max, this.Min);
        }

        /// <summary>
        /// Checks if 't' lies inside the interval, i.e. inside [Min, Max].
        /// </summary>
        public bool Contains(float t)
        {
            return this.Contains(t, ref ApproximateComparerF.Default);
        }

        public bool Contains(float t, ref ApproximateComparerF apx)
        {
            // Both ends are inclusive and widened by epsilon, so a t just outside [Min, Max] still
            // counts as contained.
            return apx.IsLessOrEqual(this.Min, t) && apx.IsLessOrEqual(t, this.Max);
        }

        /// <summary>
        /// Checks if this interval is either within 'i', or equals exactly 'i'.
        /// </summary>
        public bool IsSubsetOf(IntervalF i)
        {
            return this.IsSubsetOf(i, ref ApproximateComparerF.Default);
        }

        public bool IsSubsetOf(IntervalF i, ref ApproximateComparerF apx)
        {
            return apx.IsLessOrEqual(i.Min, this.Min) && apx.IsLessOrEqual(this.Max, i.Max);
        }

        public bool IsSupersetOf(IntervalF i)
        {
            return this.IsSupersetOf(i, ref ApproximateComparerF.Default);
        }

        public bool IsSupersetOf(IntervalF i, ref ApproximateComparerF apx)
        {
            return apx.IsLessOrEqual(this.Min, i.Min) && apx.IsLessOrEqual(i.Max, this.Max);
        }

        public bool IsProperSubsetOf(IntervalF i)
        {
            return this.IsProperSubsetOf(i, ref ApproximateComparerF.Default);
        }

        /// <summary>
        /// Checks if this interval is a subset of 'i', but is not equal to 'i'.
        /// </summary>
        public bool IsProperSubsetOf(IntervalF i, ref ApproximateComparerF apx)
        {
            // Strict on both ends, beyond tolerance. An interval sharing one end with 'i' is not a
            // proper subset even if the other end is inside.
            return apx.IsLess(i.Min, this.Min) && apx.IsLess(this.Max, i.Max);
        }

        public bool IsProperSupersetOf(IntervalF i)
        {
            return this.IsProperSupersetOf(i, ref ApproximateComparerF.Default);
        }

        /// <summary>
        /// Checks if this interval is a superset of 'i', but is not equal to 'i'.
        /// </summary>
        public bool IsProperSupersetOf(IntervalF i, ref ApproximateComparerF apx)
        {
            return apx.IsLess(this.Min, i.Min) && apx.IsLess(i.Max, this.Max);
        }

        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// Shifts interval right if x > 0, left otherwise.
        /// </summary>
        public static IntervalF operator +(IntervalF i, float x)
        {
            // The struct is passed by value, so the caller's copy stays unchanged. Ends are
            // shifted without reordering.
            i.Min += x;
            i.Max += x;
            return i;
        }

        /// <summary>
        /// Shifts interval left if x > 0, right otherwise.
        /// </summary>
        public static IntervalF operator -(IntervalF i, float x)
        {
            i.Min -= x;
            i.Max -= x;
            return i;
        }

        //-------------------------------------------------------------------------------------------------

        /// <summary>
        ///  Source: http://math.stackexchange.com/questions/191791/given-two-intervals-how-do-i-find-the-intersection-of-their-complement-disjunc
        /// </summary>
        public static List<IntervalF> SubtractDisjuncts(IntervalF subject, IEnumerable<IntervalF> substrahend, ref ApproximateComparerF apx)
        {
            // Collection of open intervals.
            List<IntervalF> resultingDisjuncts = new List<IntervalF>();

            // Copied so that sorting does not touch the caller's collection, and so a lazy
            // sequence is only enumerated once.
            List<IntervalF> subtrahendDisjuncts = new List<IntervalF>(substrahend);

            // Special case, no subtrahend intervals.
            if (subtrahendDisjuncts.Count == 0)
            {
                resultingDisjuncts.Add(subject);
                return resultingDisjuncts;
            }

            // Sorted by Min only, through CompareTo. The gaps built below assume the subtrahend
            // pieces do not overlap.
            subtrahendDisjuncts.Sort();

            // Build complement of 'v' -- i.e.complement of all intervals in 'v', with infinite ends computed.
            // In other words, now we deal with [-inf, a][b, +inf].
            var complementIntervals = new List<IntervalF>();
            for (int i = 0; i < subtrahendDisjuncts.Count - 1; i++)
            {
                // If neighbours overlap, the constructor swaps the ends, so the candidate becomes
                // the overlap instead of a gap.
                var candidate = new IntervalF(subtrahendDisjuncts[i].Max, subtrahendDisjuncts[i + 1].Min);
                if (!candidate.IsZeroInterval(ref apx))
                {
                    complementIntervals.Add(candidate);
                }
            }

            // float.MinValue and float.MaxValue act as the infinite ends of the complement.
            complementIntervals.Insert(0, new IntervalF(float.MinValue, subtrahendDisjuncts[0].Min));
            complementIntervals.Add(new IntervalF(subtrahendDisjuncts[subtrahendDisjuncts.Count - 1].Max, float.MaxValue));

            // Skip complement intervals which end left of our subject.
            int curTestedInterval = 0;
            // The comparison here is exact, without tolerance, unlike the gap filtering above.
            while (curTestedInterval < complementIntervals.Count && complementIntervals[curTestedInterval].Max < subject.Min)
            {
                curTestedInterval++;
            }

            // Our subject lies right of all 'v' segments.
            if (curTestedInterval >= complementIntervals.Count)
            {
                return resultingDisjuncts;
            }

            IntervalF current = complementIntervals[curTestedInterval];

            // If current interval lies wholly right of us, we just return, because there's nothing to subtract anyway.
            if (current.Min > subject.Max)
            {
                return resultingDisjuncts;
            }

            // Clips the first relevant gap to the subject, e.g. subject (0, 10) with gap (-inf, 3)
            // gives (0, 3).
            float newMin = Math.Max(subject.Min, current.Min);
            float newMax = Math.Min(subject.Max, current.Max);
            current = new IntervalF(newMin, newMax);

            // We skipped all the complement intervals, and the only one containing current is beyond us. I.e. our union is outside subtrahend.
            if (current.Min > subject.Max)
            {
                resultingDisjuncts.Add(subject);
                return resultingDisjuncts;
            }
            else if (!current.IsZeroInterval(ref apx))
            {
                resultingDisjuncts.Add(current);
            }

            // Add all complement intervals contained in us.
            for (curTestedInterval++; curTestedInterval < complementIntervals.Count; curTestedInterval++)
            {
                var candidate = complementIntervals[curTestedInterval];
                // A gap reaching or passing the subject's Max is left to the clipping step after
                // the loop.
                if (candidate.Max >= subject.Max)
                {
                    break;
                }

                resultingDisjuncts.Add(candidate);
            }

            if (curTestedInterval < complementIntervals.Count)
            {
                // our candidate sticks out to the right of the subject
                var overlappingInterval = complementIntervals[curTestedInterval];
                // An overlap of no more than epsilon is dropped, so the result holds no sliver
                // touching the subject's end.
                if (apx.IsLess(overlappingInterval.Min, subject.Max))
                {
                    resultingDisjuncts.Add(new IntervalF(overlappingInterval.Min, Math.Min(overlappingInterval.Max, subject.Max)));
                }

                // else the candidate is wholly outside of the subject -- ignoring it
            }

            return resultingDisjuncts;
        }

        //-------------------------------------------------------------------------------------------------

        public static IntervalF[] Union(params IntervalF[] intervals)
        {
            return Union(intervals, ref ApproximateComparerF.Default);
        }

        public static IntervalF[] Union(ref ApproximateComparerF apx, params IntervalF[] intervals)
        {
            return Union(intervals, ref apx);
        }

        public static IntervalF[] Union(IEnumerable<IntervalF> intervals)
        {
            return Union(intervals, ref ApproximateComparerF.Default);
        }

        public static IntervalF[] Union(IEnumerable<IntervalF> intervals, ref ApproximateComparerF apx)
        {
            var input = new List<IntervalF>();
            foreach (var next in intervals)
            {
                // Only intervals inverted beyond tolerance are dropped. Zero-length intervals
                // still take part in the merge.
                if (!next.IsEmpty(ref apx))
                {
                    input.Add(next);
                }
            }

            // Zero or one interval needs no merging. A single interval is returned as given,
            // without normalising.
            if (input.Count <= 1)
            {
                return input.ToArray();
            }

            input.Sort();
            int firstPendingIdx = 0;
            var unifiedDisjuncts = new List<IntervalF>();
            float runMax = float.MinValue;
            for (int i = 0; i < input.Count - 1; i++)
            {
                // Only neighbours by Min are tested. Whether a run continues depends on the
                // running maximum of the run, so a long earlier interval joins a later one that
                // only it touches.
                runMax = Math.Max(runMax, input[i].Max);
                var runSoFar = input[i];
                runSoFar.Max = runMax;
                bool intersect = DoClosedIntervalsIntersect(runSoFar, input[i + 1], ref apx);
                if (!intersect || i == input.Count - 2)
                {
                    // On the last pair, a touching last interval closes the run. Otherwise it is
                    // emitted on its own below.
                    int intersectionEnd = intersect ? i + 1 : i;

                    // The run's Max is the largest of its members, because a later-starting member
                    // may end earlier.
                    float newMax = float.MinValue;
                    for (int j = firstPendingIdx; j <= intersectionEnd; j++)
                    {
                        if (input[j].Max > newMax)
                        {
                            newMax = input[j].Max;
                        }
                    }

                    unifiedDisjuncts.Add(new IntervalF(input[firstPendingIdx].Min, newMax));

                    if (i == input.Count - 2 && !intersect)
                    {
                        unifiedDisjuncts.Add(new IntervalF(input[input.Count - 1].Min, input[input.Count - 1].Max));
                        break;
                    }
                    else
                    {
                        firstPendingIdx = i + 1;
                        runMax = float.MinValue;
                    }
                }
            }

            return unifiedDisjuncts.ToArray();
        }

        public static IntervalF BoundingInterval(params IntervalF[] intervals)
        {
            return BoundingInterval(intervals, ref ApproximateComparerF.Default);
        }

        public static IntervalF BoundingInterval(ref ApproximateComparerF apx, params IntervalF[] intervals)
        {
            return BoundingInterval(intervals, ref apx);
        }

        public static IntervalF BoundingInterval(IEnumerable<IntervalF> intervals)
        {
            return BoundingInterval(intervals, ref ApproximateComparerF.Default);
        }

        /// <summary>
        ///  5 - (7,15)(15,23) --> (7, 23)
        /// </summary>
        public static IntervalF BoundingInterval(IEnumerable<IntervalF> intervals, ref ApproximateComparerF apx)
        {
            // No tolerance is used, and empty inputs are still folded in, so an inverted input can
            // widen the result.
            var intervalResult = Empty;
            foreach (var next in intervals)
            {
                intervalResult.Min = Math.Min(next.Min, intervalResult.Min);
                intervalResult.Max = Math.Max(next.Max, intervalResult.Max);
            }

            return intervalResult;
        }

        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// Checks if 'i1' and 'i2' both touch or overlap.
        /// </summary>
        /// <remarks>
        /// (If returned value of this method is passed to Intersect one should realize that DoClosedIntervalsIntersect(i1, i2) == true
        /// implies not Intersect(i1, i2) being empty.)
        /// This method is referenced in Union.
        /// </remarks>
        public static bool DoClosedIntervalsIntersect(IntervalF i1, IntervalF i2, ref ApproximateComparerF apx)
        {
            // Tests whether the later-starting interval begins before the other one ends, within
            // tolerance. Touching ends count.
            return apx.IsLessOrEqual(i1.Min, i2.Min) ? apx.IsLessOrEqual(i2.Min, i1.Max) : apx.IsLessOrEqual(i1.Min, i2.Max);
        }

        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// Returns interval, which is intersection of 'i1' and 'i2'.
        /// 
        /// If 'i1' and 'i2' do not overlap, empty interval is returned.
        /// </summary>
        public static IntervalF Intersect(IntervalF i1, IntervalF i2)
        {
            return Intersect(i1, i2, ref ApproximateComparerF.Default);
        }

        public static bool DoesIntersect(IntervalF i1, IntervalF i2, ref ApproximateComparerF apx)
        {
            return apx.IsLessOrEqual(i1.Min, i2.Max) && apx.IsGreaterOrEqual(i1.Max, i2.Min);
        }

        public bool DoesIntersect(IntervalF other, ref ApproximateComparerF apx)
        {
            return DoesIntersect(this, other, ref apx);
        }

        public static IntervalF Intersect(IntervalF i1, IntervalF i2, ref ApproximateComparerF apx)
        {
            // After this swap i1 starts no later than i2, so only i1.Max against i2.Min needs
            // checking.
            if (i2.Min < i1.Min)
            {
                var swap = i1;
                i1 = i2;
                i2 = swap;
            }

            if (apx.IsLess(i1.Max, i2.Min))
            {
                // i2 entirely right of i1
                return Empty;
            }
            else if (apx.Equals(i1.Max, i2.Min))
            {
                // Ends that touch within tolerance give a zero interval built from the two nearly
                // equal values, not Empty.
                return new IntervalF(i1.Max, i2.Min);
            }
            else if (apx.IsGreater(i1.Max, i2.Min))
            {
                // overlap!
                var newMax = Math.Min(i1.Max, i2.Max);
                return new IntervalF(i2.Min, newMax);
            }
            else
            {
                // Only NaN ends reach this point, because all three tolerance tests fail for NaN.
                throw new InvalidOperationException("Unreachable code reached");
            }
        }

        //------------------------------------------------------------------------------------------------

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "[Interval: {0}->{1}]", this.Min, this.Max);
        }

        //------------------------------------------------------------------------------------------------

        private bool SetCorrectMinMaxOrder()
        {
            bool orderWasSwapped = false;
            if (this.Min > this.Max)
            {
                orderWasSwapped = true;
                float swap = this.Min;
                this.Min = this.Max;
                this.Max = swap;
            }

            return orderWasSwapped;
        }

        public int CompareTo(IntervalF other)
        {
            float diff = this.Min - other.Min;

            // Equal within tolerance means equal order, which makes the sort order of nearly
            // coincident Mins unspecified.
            if (ApproximateComparerF.Default.IsZero(diff))
            {
                return 0;
            }

            return Math.Sign(diff);
        }
    }
}
