/*
 * An abstract building block whose outline comes from a ParametricBlock2DContourCalculator, which
 * supplies its vertices, dimensions, limits and locks. Eve height, ridge height and segment count
 * are kept on the block itself. SetParameterImpl sends each change either to those properties or
 * to a contour rebuild. Height changes are also pushed to every connection face, and a changed
 * segment count calls the RefreshParameters hook. Vertices and dimensions are built from the
 * calculator's sides as they are when generated, so they follow a contour change only once they
 * are regenerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Utils;
using Kernel.dotnet.Scenegraph;
using Kernel.dotnet.Core;
using Kernel.dotnet.MathUtils;

namespace Kernel.dotnet.ParametricBlocks
{
    public abstract class AsymmetricParametricBlock : BuildingBlock
    {

        protected int mNoOfSegments;

        /// <summary>
        /// Setting NoOfSegments directly skips RefreshParameters, which only a change through
        /// SetParameterImpl with SEGMENTSNUMBER calls.
        /// </summary>
        public int NoOfSegments
        {
            get { return mNoOfSegments; }
            set { mNoOfSegments = value; }
        }

        /// <summary>
        /// Each block owns its own calculator, which holds the contour sides with their parameters,
        /// limits and lock states.
        /// </summary>
        protected ParametricBlock2DContourCalculator calculator = new ParametricBlock2DContourCalculator();

        /// <summary>
        /// Segment count bounds, 3 and 4 from the constructor, returned as int by GetMinValue and
        /// GetMaxValue.
        /// </summary>
        protected double segmentsMinVal;
        protected double segmentsMaxVal;

        public readonly double depthMinVal = 300.0;
        public readonly double depthMaxVal = 10000.0;

        public readonly double dMinVal = 300.0;
        public readonly double dMaxVal = 10000.0;

        protected ObjectParameter mConnectionFaceWidthParameter = 0;

        protected AsymmetricParametricBlock()
        {
            segmentsMinVal = 3.0;
            segmentsMaxVal = 4.0;
        }

        /// <summary>
        /// Each face receives the value unboxed as double, so the pair must carry a boxed double; a
        /// boxed int would throw InvalidCastException.
        /// </summary>
        protected void UpdateConnectionFaces(KeyValuePair<ObjectParameter, object> pPair)
        {
            foreach (ConnectionFace lConnectionFace in ConnectionFaces)
                lConnectionFace.UpdateParameters(pPair.Key, (double)pPair.Value);
        }

        /// <summary>
        /// The segment count is answered locally. Anything else asks the calculator first and falls
        /// back to the base block only when the calculator returns null.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            if (paramType == ObjectParameter.SEGMENTSNUMBER)
                return mNoOfSegments;

            object res =  calculator.GetParameter(paramType) ?? base.GetParameter(paramType);

            return res;
        }

        /// <summary>
        /// The four block-level values are added with Add, which throws ArgumentException if the
        /// calculator's dictionary already holds one of those keys.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> res = calculator.GetParameters();
            res.Add(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
            res.Add(ObjectParameter.EVE_HEIGHT, EveHeight);
            res.Add(ObjectParameter.SEGMENTSNUMBER, NoOfSegments);
            res.Add(ObjectParameter.TOTAL_HEIGHT, TotalHeight);
            return res;
        }

        /// <summary>
        /// Values are unboxed by exact type: double for heights and contour parameters, int for the
        /// segment count.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.EVE_HEIGHT:
                    EveHeight = (double)value;
                    UpdateConnectionFaces(new KeyValuePair<ObjectParameter, object>(param, value));
                    break;
                case ObjectParameter.RIDGE_HEIGHT:
                    RidgeHeight = (double)value;
                    // TotalHeight follows the ridge plus the series offset, e.g. ridge 3000 and
                    // offset 500 give 3500; setting the eve height leaves it unchanged.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                    UpdateConnectionFaces(new KeyValuePair<ObjectParameter, object>(param, value));

                    break;
                case ObjectParameter.SEGMENTSNUMBER:
                    if (mNoOfSegments != (int)value)
                    {
                        mNoOfSegments = (int)value;
                        RefreshParameters();
                    }
                    break;
                default:
                    // Any other parameter is treated as a contour side and makes the calculator
                    // rebuild the contour around the new value.
                    calculator.RebuildContour(param, (double)value, true);
                    break;
            }
        }

        protected virtual void UpdateConnectionFacePair(KeyValuePair<ObjectParameter, object> pPair)
        {
        }

        /// <summary>
        /// Builds a fresh list with one vertex per contour side, the side's start point placed
        /// through Transform, so the polygon has as many corners as sides.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            for (int i = 0; i < calculator.SideCount; i++)
            {
                Vect2 o = calculator.SideBegining(i);
                mActVertices.Add(Transform(new Vect2(o.x, o.y)));
            }
        }

        public override void CreateDimensions()
        {
            mDimensions.Clear();
            CreateDimensionsCore();
        }


        protected void CreateDimensionsCore()
        {
            // One dimension per side, except sides whose parameter is ETRAZENG; endpoints get z =
            // 0 and the lock state comes from the calculator.
            for (int i = 0; i < calculator.SideCount; i++)
            {
                if (calculator.Parameter(i) == ObjectParameter.ETRAZENG)
                    continue;

                // The offset is the gap between the spaced dimension start and the side start, a
                // difference vector, so it goes through TransformOrientation while the endpoints
                // go through Transform.
                Vect2 offset = TransformOrientation(calculator.GetDimensionBegin(i, ParametricObjectDimension.Spacing) - (calculator.SideBegining(i)));

                mDimensions.Add(new BuildingBlockDimension(
                    new Vect3(Transform(calculator.GetDimensionBegin(i)), 0.0),
                    new Vect3(Transform(calculator.GetDimensionEnd(i)), 0.0),
                    new Vect3(offset, 0.0), calculator.Parameter(i), this, true, calculator.IsLocked(i)));
            }
        }

        /// <summary>
        /// The ridge minimum is the larger of the configured minimum and eve height plus
        /// RidgeEveMinimumDifference, e.g. minimum 2500, eve 2800 and difference 300 give 3100;
        /// unknown parameters give null.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.FACADEWIDTH:
                case ObjectParameter.FACADEWIDTH0:
                case ObjectParameter.FACADEWIDTH1:
                case ObjectParameter.FACADEWIDTH2:
                case ObjectParameter.FACADEWIDTH3:
                case ObjectParameter.FACADEWIDTH4:
                case ObjectParameter.FACADEWIDTH5:
                case ObjectParameter.FACADEWIDTH6:
                case ObjectParameter.FACADEWIDTH7:
                    return Math.Round(calculator.GetMin(paramType));
                case ObjectParameter.EVE_HEIGHT:
                case ObjectParameter.EveHeight:
                case ObjectParameter.PB_EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.TOTAL_HEIGHT:
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.PB_RidgeHeight:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + BuildingBlock.RidgeEveMinimumDifference);
                case ObjectParameter.SEGMENTSNUMBER:
                    return (int)segmentsMinVal;
            }

            // Any other side of the contour has the limits that the calculator finds for it.
            if (calculator.GetParameter(paramType) != null)
                return Math.Round(calculator.GetMin(paramType));

            return null;
        }

        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.FACADEWIDTH:
                case ObjectParameter.FACADEWIDTH0:
                case ObjectParameter.FACADEWIDTH1:
                case ObjectParameter.FACADEWIDTH2:
                case ObjectParameter.FACADEWIDTH3:
                case ObjectParameter.FACADEWIDTH4:
                case ObjectParameter.FACADEWIDTH5:
                case ObjectParameter.FACADEWIDTH6:
                case ObjectParameter.FACADEWIDTH7:
                    return Math.Round(calculator.GetMax(paramType));
                case ObjectParameter.EVE_HEIGHT:
                case ObjectParameter.EveHeight:
                case ObjectParameter.PB_EveHeight:
                    // The eve maximum sits below the current ridge, e.g. configured 6000, ridge
                    // 4000 and difference 300 give 3700, mirroring the ridge minimum so the two
                    // heights stay apart.
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - BuildingBlock.RidgeEveMinimumDifference);
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.TOTAL_HEIGHT:
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.PB_RidgeHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.SEGMENTSNUMBER:
                    return (int)segmentsMaxVal;
            }

            if (calculator.GetParameter(paramType) != null)
                return Math.Round(calculator.GetMax(paramType));

            return null;
        }

        /// <summary>
        /// Empty hook that SetParameterImpl runs after the segment count changes.
        /// </summary>
        public virtual void RefreshParameters()
        {
        }

        /// <summary>
        /// Allow to lock a facade width and its dependencies during modification
        /// </summary>
        /// <param name="pParameter">Facade width</param>
        /// <param name="pLock">True for setting lock</param>
        public void SetLock(ObjectParameter pParameter, bool pLock)
        {
            // The lock state lives in the calculator and is read back by CreateDimensionsCore
            // through IsLocked.
            calculator.Lock(pParameter, pLock);
        }

    }
}
