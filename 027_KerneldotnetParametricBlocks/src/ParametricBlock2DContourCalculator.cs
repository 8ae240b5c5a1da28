using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using static Kernel.dotnet.MathUtils.ApproximateComparer;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// d2 contour data type
    /// </summary>
    public class ParametricBlock2DContourCalculator
    {
        /// <summary>
        /// Structure contains d2 contour data
        /// </summary>
        private struct ParametricBlockSide
        {
            /// <summary>
            /// Reference to the wireframe model parameter
            /// </summary>
            public readonly ObjectParameter parameter;

            /// <summary>
            /// true - the side should not be moved when the contour is rebuilt with locks in use
            /// </summary>
            public bool locked;

            /// <summary>
            /// Side length
            /// </summary>
            public double length;

            /// <summary>
            /// Direction angle of the side
            /// </summary>
            public readonly double angle;

            /// <summary>
            /// Angle of deviation relative to the previous side
            /// </summary>
            public readonly double deviation;

            /// <summary>
            /// Beginining point of the side curve
            /// </summary>
            public Vect2 begin;

            /// <summary>
            /// The direction angle is passed in ready-made; AddSide derives it as the previous
            /// side's angle plus pDeviation.
            /// </summary>
            public ParametricBlockSide(ObjectParameter pParameter, double pLength, double pDeviation, double pAngle, bool pLocked)
            {
                locked = pLocked;
                length = pLength;
                deviation = pDeviation;
                angle = pAngle;

                parameter = pParameter;

                // The begin point stays at the origin until CalculateBeginPoints lays out the
                // contour.
                begin = new Vect2(0, 0);
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="pFrom">Copied data</param>
            public ParametricBlockSide(ParametricBlockSide pFrom)
            {
                locked = pFrom.locked;
                length = pFrom.length;
                deviation = pFrom.deviation;
                angle = pFrom.angle;

                parameter = pFrom.parameter;

                // The begin point is not copied; it is reset to the origin and must be
                // recalculated by CalculateBeginPoints.
                begin = new Vect2(0, 0);
            }
        }

        /// <summary>
        /// Contains recalculated sides of the contour for the new parameter value
        /// </summary>
        private struct StretchingGroup
        {
            /// <summary>
            /// Modified side
            /// </summary>
            public int resized;

            /// <summary>
            /// Side opposite to the modified one
            /// </summary>
            public int left;

            /// <summary>
            /// Side found on the other neighbouring run of the contour; -1 when the opposite side
            /// is parallel
            /// </summary>
            public int right;

            /// <summary>
            /// Length of the left side
            /// </summary>
            public double left_length;

            /// <summary>
            /// New length for the right side, used only when the group is not parallel
            /// </summary>
            public double right_length;

            /// <summary>
            /// true - if opposite sides are paralell
            /// </summary>
            public bool paralell;

            /// <summary>
            /// false - if the procedure was successful
            /// </summary>
            public bool error;
        }

        /// <summary>
        /// Sides in contour order; each side's angle is accumulated from the deviations of all
        /// sides before it.
        /// </summary>
        private readonly List<ParametricBlockSide> mSides;

        /// <summary>
        /// Every side moved by a rebuild must stay within mMin..mMax.
        /// </summary>
        private const double mMin = 300;
        private const double mMax = 10000;

        /// <summary>
        /// Added to all three angles when one of them is too close to an axis for the cotangent
        /// arithmetic.
        /// </summary>
        private const double mSmall = 200;
        /// <summary>
        /// Stop width of the min/max bisection and the margin added to the found minimum.
        /// </summary>
        private const double mEps = 10;
        /// <summary>
        /// Left and right lengths closer than this count as equal when picking the stretching
        /// group.
        /// </summary>
        private const double mEps2 = 1;

        /// <summary>
        /// Creates empty d2 contour
        /// </summary>
        public ParametricBlock2DContourCalculator()
        {
            mSides = new List<ParametricBlockSide>();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="pOld">Copied contour</param>
        public ParametricBlock2DContourCalculator(ParametricBlock2DContourCalculator pOld)
        {
            mSides = new List<ParametricBlockSide>();
            for (int i = 0; i < pOld.mSides.Count; ++i)
            {
                var ps = new ParametricBlockSide(pOld.mSides[i].parameter, pOld.mSides[i].length,
                    pOld.mSides[i].deviation, pOld.mSides[i].angle, pOld.mSides[i].locked);
                // Begin points are copied as well, so the copy can be used without recalculating.
                ps.begin = new Vect2(pOld.mSides[i].begin.x, pOld.mSides[i].begin.y);
                mSides.Add(ps);
            }
        }

        /// <summary>
        /// Destroys contour sides
        /// </summary>
        public void DropSides()
        {
            mSides.Clear();
        }

        /// <summary>
        /// Appends a side
        /// </summary>
        /// <param name="pParameter">Reference to model parameter</param>
        /// <param name="pLength">Length</param>
        /// <param name="pDeviation">Deviation</param>
        public void AddSide(ObjectParameter pParameter, double pLength, double pDeviation = 0.0, bool pLocked = false)
        {
            // The angle is cumulative: e.g. deviations 0, PI/2, PI/2 give angles 0, PI/2, PI.
            double angle = (mSides.Count > 0 ? (mSides[mSides.Count - 1].angle) : 0) + pDeviation;
            mSides.Add(new ParametricBlockSide(pParameter, pLength, pDeviation, angle, pLocked));
        }

        /// <summary>
        /// Returns the number of sides
        /// </summary>
        public int SideCount
        {
            get { return mSides.Count; }
        }

        /// <summary>
        /// Returns begining point of the side
        /// </summary>
        /// <param name="pIndex">0-based side index</param>
        /// <returns></returns>
        public Vect2 SideBegining(int pIndex)
        {
            // Out-of-range indices give a default point instead of throwing.
            if (pIndex < 0 || pIndex >= mSides.Count) return new Vect2();
            else return mSides[pIndex].begin;
        }

        /// <summary>
        /// Returns the begin point of the first side with this parameter, or a default point if
        /// none matches.
        /// </summary>
        public Vect2 SideBegining(ObjectParameter pParameter)
        {
            for (int i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    return mSides[i].begin;
                }
            }

            return new Vect2();
        }

        /// <summary>
        /// Returns the length of the edge
        /// </summary>
        /// <param name="pParameter">Refrence to model parameter</param>
        /// <returns></returns>
        public double GetSideLength(ObjectParameter pParameter)
        {
            for (int i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    return mSides[i].length;
                }
            }

            return 0;
        }

        /// <summary>
        /// Sets the length of the side without recalculating the contour
        /// </summary>
        public void SetSideLength(ObjectParameter pParameter, double pValue)
        {
            for (int i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    // The side is a struct, so it is copied, changed and written back into the
                    // list.
                    ParametricBlockSide ps = mSides[i];
                    ps.length = pValue;
                    mSides[i] = ps;
                }
            }
        }

        /// <summary>
        /// Returns parameter refrence by side index
        /// </summary>
        /// <param name="pIdx">0-based side index</param>
        public ObjectParameter Parameter(int pIdx)
        {
            return mSides[pIdx].parameter;
        }

        /// <summary>
        /// Sets the lock flag on every side that carries this parameter.
        /// </summary>
        public void Lock(ObjectParameter pParameter, bool pLock)
        {
            for (int i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    ParametricBlockSide ps = mSides[i];
                    ps.locked = pLock;
                    mSides[i] = ps;
                }
            }
        }

        /// <summary>
        /// Determines whether the side is in locked state
        /// </summary>
        /// <param name="pIdx">0-based side index</param>
        public bool IsLocked(int pIdx)
        {
            return mSides[pIdx].locked;
        }

        /// <summary>
        /// Determines whether the side is in locked state
        /// </summary>
        /// <param name="pParameter">Reference to model parameter</param>
        public bool IsLocked(ObjectParameter pParameter)
        {
            for (int i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    return mSides[i].locked;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the boxed length of the first matching side, or null if no side carries the
        /// parameter.
        /// </summary>
        internal object GetParameter(ObjectParameter pParameter)
        {
            for (int i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    return mSides[i].length;
                }
            }

            return null;
        }

        internal Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> dict = new Dictionary<ObjectParameter, object>();
            for (int i = 0; i < mSides.Count; ++i)
            {
                // Throws if two sides share a parameter, because Dictionary.Add rejects duplicate
                // keys.
                dict.Add(mSides[i].parameter, mSides[i].length);
            }
            return dict;
        }

        /// <summary>
        /// Offsets the point relatively to corresponding side
        /// </summary>
        /// <param name="vect">Point</param>
        /// <param name="pIdx">0-based index of the side</param>
        /// <param name="pOffset">Offset distance</param>
        /// <returns></returns>
        internal Vect2 GetOffsetedPoint(Vect2 vect, int pIdx, double pOffset)
        {
            // Offsets along the side's direction turned by -90 degrees.
            return new Vect2(vect.x + pOffset * Math.Cos(mSides[pIdx].angle - Math.PI / 2),
                vect.y + pOffset * Math.Sin(mSides[pIdx].angle - Math.PI / 2));
        }

        /// <summary>
        /// Returns the beginning point for dimension line of the given side of the contour
        /// </summary>
        /// <param name="pIdx">0-based index of the side</param>
        /// <param name="pOffset">Offset distance</param>
        internal Vect2 GetDimensionBegin(int pIdx, double pOffset = 0.0)
        {
            return GetOffsetedPoint(mSides[pIdx].begin, pIdx, pOffset);
        }

        /// <summary>
        /// Returns the ending point for dimension line of the given side of the contour.
        /// Note: the ending point is the begining of the next side, skipping a width side.
        /// </summary>
        /// <param name="pIdx">0-based index of the side</param>
        /// <param name="pOffset">Offset distance</param>
        /// <returns></returns>
        internal Vect2 GetDimensionEnd(int pIdx, double pOffset = 0.0)
        {
            // The contour wraps around, so the side after the last one is side 0.
            int j = pIdx == mSides.Count - 1 ? 0 : pIdx + 1;
            // A width side is stepped over so the dimension spans up to the start of the following
            // side.
            if (mSides[j].parameter == ObjectParameter.WIDTH)
            {
                j++;
                if (j == mSides.Count)
                    j = 0;
            }

            return GetOffsetedPoint(mSides[j].begin, pIdx, pOffset);
        }

        /// <summary>
        /// Defines the negative edge from d2 contour
        /// </summary>
        /// <param name="pModified">Index of resized edge</param>
        /// <param name="pFrom">Start point to search left</param>
        /// <param name="pUseLock">true - use edges, which are not locked</param>
        /// <returns>Index of left edge</returns>
        public int SearchLeft(int pModified, int pFrom, bool pUseLock)
        {
            // The counter caps the walk at Count - 2 steps; when it runs out, no usable side was
            // found.
            int i = mSides.Count - 2;
            for (; i > 0; --i)
            {
                // Walks backwards and wraps from -1 to the last side.
                if (pFrom < 0)
                {
                    pFrom = mSides.Count - 1;
                }

                // Reaching the resized side again means the search has gone all the way round.
                if (pFrom == pModified) return -1;

                // A side qualifies if it is not a width side and is either unlocked or locks are
                // ignored.
                if ((!mSides[pFrom].locked || !pUseLock) && (mSides[pFrom].parameter != ObjectParameter.WIDTH)) break;

                --pFrom;
            }
            if (i == 0)
            {
                return -1;
            }

            return pFrom;
        }

        /// <summary>
        /// Defines the positive edge from d2 contour
        /// </summary>
        /// <param name="pModified">Index of resized edge</param>
        /// <param name="pFrom">Start point to search right</param>
        /// <param name="pUseLock">true - use edges, which are not locked</param>
        /// <returns>Index of right edge</returns>
        public int SearchRight(int pModified, int pFrom, bool pUseLock)
        {
            int i = mSides.Count - 2;
            for (; i > 0; --i)
            {
                // Walks forwards and wraps from Count to 0.
                if (pFrom == mSides.Count)
                {
                    pFrom = 0;
                }

                if (pFrom == pModified) return -1;

                if ((!mSides[pFrom].locked || !pUseLock) && (mSides[pFrom].parameter != ObjectParameter.WIDTH)) break;

                ++pFrom;
            }
            if (i == 0)
            {
                return -1;
            }

            return pFrom;
        }

        /// <summary>
        /// Modifies the length of the side, moving oposite sides and reculculates contour
        /// </summary>
        /// <param name="pParameter">Reference to the side</param>
        /// <param name="pNewLength">New length</param>
        /// <param name="pUseLock">true - do not move edges, which are locked</param>
        /// <returns></returns>
        public bool RebuildContour(ObjectParameter pParameter, double pNewLength, bool pUseLock = false)
        {
            // Locates the resized side and the sides that will absorb the change.
            var stretchingGroup = GetStretchingGroup(pParameter, pUseLock);
            if (stretchingGroup.error)
            {
                return false;
            }
            else if (Default.Equals(mSides[stretchingGroup.resized].length, pNewLength))
                return false;

            // Only works out the new lengths; mSides stays untouched until it succeeds.
            stretchingGroup = CalculateContour(stretchingGroup, pNewLength);

            if (!stretchingGroup.error)
            {
                var parameter = mSides[stretchingGroup.resized];
                parameter.length = pNewLength;
                mSides[stretchingGroup.resized] = parameter;

                parameter = mSides[stretchingGroup.left];
                parameter.length = stretchingGroup.left_length;
                mSides[stretchingGroup.left] = parameter;

                // In the parallel case only the opposite side moves, and right is -1.
                if (!stretchingGroup.paralell)
                {
                    parameter = mSides[stretchingGroup.right];
                    parameter.length = stretchingGroup.right_length;
                    mSides[stretchingGroup.right] = parameter;
                }

                // Side lengths have changed, so all begin points must be laid out again.
                CalculateBeginPoints();
            }

            return !stretchingGroup.error;
        }

        #region HOTFIX START

        /// <summary>
        /// This method calculates the minimum value for given parameter
        /// by dichotomy. 
        /// </summary>
        /// <param name="pParameter">Reference to the side</param>
        public double GetMin(ObjectParameter pParameter)
        {
            // Uses locks, so the bounds apply to the group that a locked rebuild would move.
            StretchingGroup pStretc = GetStretchingGroup(pParameter, true);
            if (!pStretc.error)
            {
                // Bisects between mMin (assumed invalid) and the current length (assumed valid),
                // keeping last valid.
                double first = mMin, last = mSides[pStretc.resized].length;
                while (Math.Abs(first - last) > mEps)
                {
                    double middle = (first + last) / 2.0;
                    if (CalculateContour(pStretc, middle).error)
                        first = middle;
                    else
                        last = middle;
                }

                // last + mEps is then rounded down to hundredths, e.g. last 412.3456 gives 422.34.
                return Math.Floor((last + mEps) * 100) / 100;
            }
            else
            {
                // When no stretching group exists, the global minimum is returned.
                return mMin;
            }
        }

        /// <summary>
        /// This method calculates the maximum value for given parameter
        /// by dichotomy. 
        /// </summary>
        /// <param name="pParameter">Reference to the side</param>
        public double GetMax(ObjectParameter pParameter)
        {
            StretchingGroup pStretc = GetStretchingGroup(pParameter, true);
            if (!pStretc.error)
            {
                // The upper end starts a little past mMax so that the search can reach mMax
                // itself.
                double first = mSides[pStretc.resized].length, last = mMax + 10;
                while (Math.Abs(first - last) > mEps)
                {
                    double middle = (first + last) / 2.0;
                    if (CalculateContour(pStretc, middle).error)
                        last = middle;
                    else
                        first = middle;
                }

                // first is the largest tested valid length, rounded down to hundredths, e.g.
                // 9998.129 gives 9998.12.
                return Math.Floor((first) * 100) / 100;
            }
            else
            {
                return mMax;
            }
        }

        #endregion

        #region HELPER METHODS

        private StretchingGroup CalculateContour(StretchingGroup pStretc, double pNewLength)
        {
            // The result starts out as failed; only the success paths at the end clear it.
            pStretc.error = true;

            if (pStretc.paralell)
            {
                // An anti-parallel opposite side takes the same length change, e.g. resized 1000 to 1200
                // turns the opposite 800 into 1000; a side running the same way takes the reverse change.
                pStretc.left_length = mSides[pStretc.left].length - Math.Sign(Math.Cos(mSides[pStretc.left].angle - mSides[pStretc.resized].angle)) * (pNewLength - mSides[pStretc.resized].length);

                if (pStretc.left_length < mMin || pStretc.left_length > mMax)
                {
                    return pStretc;
                }
            }
            else
            {
                double n_v = (mSides[pStretc.resized].angle);
                double n_r = (mSides[pStretc.right].angle);
                double n_l = (mSides[pStretc.left].angle);

                // Angles whose sine or cosine is zero would make a cotangent infinite or zero, so
                // all three angles are shifted by the same amount.
                if (Default.IsZero(Math.Sin(n_r)) || Default.IsZero(Math.Cos(n_r)) || Default.IsZero(Math.Sin(n_l)) || Default.IsZero(Math.Cos(n_l)))
                {
                    n_v += mSmall;
                    n_r += mSmall;
                    n_l += mSmall;
                }

                // Displacement vector produced by the change in the resized side's length.
                double dx = (pNewLength - mSides[pStretc.resized].length) * Math.Cos(n_v);
                double dy = (pNewLength - mSides[pStretc.resized].length) * Math.Sin(n_v);

                double sides_r_x = mSides[pStretc.right].length * Math.Cos(n_r);
                double sides_r_y = mSides[pStretc.right].length * Math.Sin(n_r);
                double sides_l_x = (mSides[pStretc.left].length * Math.Cos(n_l));
                double sides_l_y = (mSides[pStretc.left].length * Math.Sin(n_l));

                var ctg_r = 1 / Math.Tan(n_r);
                var ctg_l = 1 / Math.Tan(n_l);

                // t1 is zero when the left and right sides are parallel, and then the system
                // cannot be solved.
                var t1 = ctg_r - ctg_l;
                if (Default.IsZero(t1)) return pStretc;

                // Splits the displacement into changes along the right and left sides, so that
                // their y parts k_r and k_l add up to -dy and the x parts follow through the
                // cotangents.
                var k_r = ((dy * ctg_l) - dx) / t1;
                var k_l = -dy - k_r;

                var dx_r = k_r * ctg_r;
                var dx_l = k_l * ctg_l;

                // Records the sign of each component before the change.
                double sign_sr_x = Default.IsZero(sides_r_x) ? 0 : Math.Sign(sides_r_x);
                double sign_sr_y = Default.IsZero(sides_r_y) ? 0 : Math.Sign(sides_r_y);
                double sign_sl_x = Default.IsZero(sides_l_x) ? 0 : Math.Sign(sides_l_x);
                double sign_sl_y = Default.IsZero(sides_l_y) ? 0 : Math.Sign(sides_l_y);

                sides_r_x += dx_r;
                sides_r_y += k_r;
                sides_l_x += dx_l;
                sides_l_y += k_l;

                // A non-zero difference means a side would flip its direction, and that result is
                // rejected.
                sign_sr_x -= Default.IsZero(sides_r_x) ? 0 : Math.Sign(sides_r_x);
                sign_sr_y -= Default.IsZero(sides_r_y) ? 0 : Math.Sign(sides_r_y);
                sign_sl_x -= Default.IsZero(sides_l_x) ? 0 : Math.Sign(sides_l_x);
                sign_sl_y -= Default.IsZero(sides_l_y) ? 0 : Math.Sign(sides_l_y);

                if (!Default.IsZero(sign_sr_x) || !Default.IsZero(sign_sr_y) || !Default.IsZero(sign_sl_x) || !Default.IsZero(sign_sl_y)) return pStretc;

                // sLeft is measured from the right side's components and sRight from the left
                // side's; they are crossed back again when assigned below.
                var sLeft = Math.Sqrt(sides_r_x * sides_r_x + sides_r_y * sides_r_y);
                var sRight = Math.Sqrt(sides_l_x * sides_l_x + sides_l_y * sides_l_y);

                // Both moved sides must stay within mMin..mMax.
                if (sLeft < mMin ||
                    sRight < mMin ||
                    sLeft > mMax ||
                    sRight > mMax) return pStretc;

                pStretc.left_length = sRight;
                pStretc.right_length = sLeft;
            }

            pStretc.error = false;
            return pStretc;
        }

        /// <summary>
        /// Finds two sides las part of contour, which could be moved
        /// </summary>
        /// <param name="pParameter">Side parameter refrence</param>
        /// <param name="pUseLock">true - try using only unlocked sides</param>
        /// <returns>Strecthing group</returns>
        private StretchingGroup GetStretchingGroup(ObjectParameter pParameter, bool pUseLock)
        {
            // error stays true until a usable group is found.
            StretchingGroup pStretc;
            pStretc = default(StretchingGroup);
            pStretc.resized = -1;
            pStretc.error = true;

            for (var i = 0; i < mSides.Count; ++i)
            {
                if (mSides[i].parameter == pParameter)
                {
                    pStretc.resized = i;
                    break;
                }
            }

            if (pStretc.resized < 0)
            {
                return pStretc;
            }

            // A parallel, movable, non-width side is preferred and is taken as the single opposite
            // side.
            for (var i = 0; i < mSides.Count; ++i)
            {
                if (i != pStretc.resized && (!mSides[i].locked || !pUseLock) && IsParalell(i, pStretc.resized) && (mSides[i].parameter != ObjectParameter.WIDTH))
                {
                    pStretc.left = i;
                    pStretc.right = -1;
                    pStretc.paralell = true;
                    pStretc.error = false;
                    return pStretc;
                }
            }

            // Otherwise the nearest movable sides before and after the resized side take up the
            // change.
            pStretc.left = SearchLeft(pStretc.resized, pStretc.resized - 1, pUseLock);
            if (pStretc.left < 0)
            {
                return pStretc;
            }

            pStretc.right = SearchRight(pStretc.resized, pStretc.resized + 1, pUseLock);
            // A single side found in both directions cannot form a pair.
            if (pStretc.right < 0 || pStretc.left == pStretc.right)
            {
                return pStretc;
            }

            // When the two neighbours are parallel to each other the system cannot be solved, so
            // the search moves one step further out.
            if (IsParalell(pStretc.left, pStretc.right))
            {
                int leftt = SearchLeft(pStretc.resized, pStretc.left - 1, pUseLock);
                int rightt = SearchRight(pStretc.resized, pStretc.right + 1, pUseLock);
                if (leftt < 0 && rightt < 0)
                {
                    return pStretc;
                }
                else if (Math.Abs(mSides[pStretc.left].length - mSides[pStretc.right].length) < mEps2)
                {
                    if (leftt >= 0)
                    {
                        pStretc.left = leftt;
                    }

                    if (rightt >= 0)
                    {
                        pStretc.right = rightt;
                    }
                }
                else
                {
                    // Otherwise the longer side's direction moves outward, falling back to the
                    // other direction.
                    if (mSides[pStretc.left].length > mSides[pStretc.right].length)
                    {
                        if (leftt >= 0)
                        {
                            pStretc.left = leftt;
                        }
                        else
                        {
                            // This branch runs only when leftt is negative, so rightt is
                            // non-negative here.
                            pStretc.right = rightt;
                        }
                    }
                    else
                    {
                        if (rightt >= 0)
                        {
                            pStretc.right = rightt;
                        }
                        else
                        {
                            // This branch runs only when rightt is negative, so leftt is
                            // non-negative here.
                            pStretc.left = leftt;
                        }
                    }
                }
            }

            if (pStretc.left == pStretc.right)
            {
                return pStretc;
            }

            pStretc.paralell = false;
            pStretc.error = false;

            return pStretc;
        }

        private bool IsParalell(int pIdx1, int pIdx2)
        {
            // Parallel or anti-parallel sides give a sine of the angle difference of zero.
            return (Default.IsZero(Math.Sin(mSides[pIdx1].angle - mSides[pIdx2].angle)));
        }

        /// <summary>
        /// Calculates all begining points of the contour by correspoding sides data
        /// </summary>
        public void CalculateBeginPoints()
        {
            // Side 0 keeps its begin point; every later side starts where the previous side ends.
            ParametricBlockSide pdata = mSides[0];
            // A leading width side is set to half the last side's length before the layout.
            if (mSides[0].parameter == ObjectParameter.WIDTH)
            {
                pdata = mSides[0];
                pdata.length = mSides[mSides.Count - 1].length / 2;
                mSides[0] = pdata;
            }

            // Requires at least one side; an empty contour throws at mSides[0].
            for (int i = 1; i < mSides.Count; ++i)
            {
                ParametricBlockSide pdata2 = pdata;
                pdata = mSides[i];
                pdata.begin = new Vect2(
                    pdata2.begin.x + pdata2.length * Math.Cos(pdata2.angle),
                    pdata2.begin.y + pdata2.length * Math.Sin(pdata2.angle));

                mSides[i] = pdata;
            }
        }
        #endregion
    }
}
