/*
 * Models a parametric building block whose footprint is a main rectangle, Width by Depth, with a
 * projection TWidth wide and TDepth deep, under one eave height and one ridge height. Values
 * change along three paths. SetParameterImpl takes direct parameter sets. SetDimensionValue takes
 * dimension edits that pass through the BlockDimension D and W values and the slope shape
 * reference. UpdateParametersImpl, and its clamped form UpdateCheckedParametersImpl, take changes
 * from a neighbouring block through the two connection faces, and most paths forward the new
 * lengths or heights back to those faces. GenerateVerticesImpl builds the footprint outline, which
 * CreateWireframe extrudes to the eave and ridge heights and CreateDimensions annotates. The
 * GetMin/GetMax limits depend on other current values, and Read and Write store the four lengths
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// The local x origin lies on the projection's centreline, so the main body runs from
    /// -(TPosition + TWidth/2) to TWidth/2; with the defaults (Width 6000, TWidth 3000) that is
    /// -4500 to 1500, a span equal to Width.
    /// </summary>
    public class PB015 : BuildingBlock, IBlock
    {
        /// <summary>
        /// These four dimensions are null until the constructor builds them; the dimension methods
        /// read their D (dimension-side) and W (model-side) values.
        /// </summary>
        private BlockDimension mWidthDimension = null;
        private BlockDimension mDepthDimension = null;
        private BlockDimension mTWidthDimension = null;
        private BlockDimension mTDepthDimension = null;

        /// <summary>
        /// The defaults give TPosition = 6000 - 3000 = 3000, which is inside the TWIDTH maximum of
        /// 6000 - 300 = 5700.
        /// </summary>
        private double mWidth = 6000;
        private double mDepth = 3000;
        private double mTWidth = 3000;
        private double mTDepth = 1500;

        /// <summary>
        /// Has no default and is set only from outside; CreateDimensions, ComputeShapeFromW,
        /// GetTiranVariables and the height cases of SetDimensionValue dereference it, so it has to
        /// be assigned before they run.
        /// </summary>
        private SlopeShape _shapeReference;
        /// <summary>
        /// Each setter calls BlockNotifyUndoRedo with the property name before it assigns the
        /// field, so the field still holds the old value during the notification.
        /// </summary>
        public double Width
        {
            get { return mWidth; }
            set
            {
                BlockNotifyUndoRedo("Width");
                mWidth = value;
            }
        }

        public double Depth
        {
            get { return mDepth; }
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
            }
        }

        /// <summary>
        /// This value is derived, not stored: with Width 6000 and TWidth 3000 it is 3000, and
        /// raising TWidth to 4000 drops it to 2000.
        /// </summary>
        public double TPosition
        {
            get { return Width - TWidth; }
        }

        public double TWidth
        {
            get { return mTWidth; }
            set
            {
                BlockNotifyUndoRedo("TWidth");
                mTWidth = value;
            }
        }

        public double TDepth
        {
            get { return mTDepth; }
            set
            {
                BlockNotifyUndoRedo("TDepth");
                mTDepth = value;
            }
        }

        /// <summary>
        /// GetMinValue and GetMaxValue return these limits for TWIDTH and TDEPTH; a TDepth of 0 is
        /// allowed and removes the projection, a case that GenerateVerticesImpl and CreateWireframe
        /// handle.
        /// </summary>
        public readonly double tWidthMinVal = 600.0;
        public readonly double tDepthMinVal = 0.0;
        public readonly double tDepthMaxVal = 10000.0;

        public SlopeShape ShapeReference
        {
            get => _shapeReference;
            set
            {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
        }

        /// <summary>
        /// Each read builds a new SingleSlopeShape tied to DEPTH and mDepthDimension; the stored
        /// ShapeReference is a separate object.
        /// </summary>
        public SlopeShape Shape
        {
            get
            {
                return new SingleSlopeShape(this, ObjectParameter.DEPTH, mDepthDimension);
            }
        }

        /// <summary>
        /// Builds a new dictionary on every call, so changes to the returned map do not affect the
        /// block.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> res = new Dictionary<ObjectParameter, BlockDimension>();
                res.Add(ObjectParameter.WIDTH, mWidthDimension);
                res.Add(ObjectParameter.DEPTH, mDepthDimension);
                res.Add(ObjectParameter.TWIDTH, mTWidthDimension);
                res.Add(ObjectParameter.TDEPTH, mTDepthDimension);
                return res;
            }
        }

        /// <summary>
        /// Creates the left face (outward normal -x) and the neutral front face (outward normal
        /// -y), then the four dimensions; the face order matters because later code reaches them as
        /// ConnectionFaces[0] and [1].
        /// </summary>
        public PB015()
        {
            Face01 f1 = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
            Face02 f2 = new Face02(new Vect2(0, -1), ConnectionSide.Neutral, this);

            // A face's Width is the length of the wall it sits on: Depth for the left wall and
            // TWidth for the projection front, which are the values UpdateParametersImpl copies
            // back.
            f1.RidgeHeight = RidgeHeight;
            f1.EveHeight = EveHeight;
            f1.Width = Depth;

            f2.RidgeHeight = RidgeHeight;
            f2.EveHeight = EveHeight;
            f2.Width = TWidth;

            // Pairs f1 with the left-wall midpoint and f2 with the projection-front midpoint;
            // InitConnectionFaceOffset then rebuilds the same pairing by index.
            AddConnectionFace(f1, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(f2, new OffsetCalculator(Shape02FaceOrigo));
            InitConnectionFaceOffset();

            // The entries' arguments go only to BlockDimension and are not read anywhere else in
            // this class.
            mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 7, 5, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 14, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 4, 17, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_ML)
            });

            mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 7, 6, eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 14, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 6, 12, eBlockDimentionCotationTypeParameter.Width_MR)
            });

            mTWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 9, 7, eBlockDimentionCotationTypeParameter.Width_R),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 3, 16, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 4, 17, eBlockDimentionCotationTypeParameter.Width_ML)
            });

            mTDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 7, 6, eBlockDimentionCotationTypeParameter.Width_L, -1),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 9, 8, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 14, eBlockDimentionCotationTypeParameter.Width_ML, -1),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 3, 16, eBlockDimentionCotationTypeParameter.Width_ML)
            });
        }

        /// <summary>
        /// Returns the midpoint of the left wall, passed through Transform; with the defaults that
        /// is local (-4500, -1500, 0).
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(-(TPosition + TWidth / 2), -Depth / 2, 0));
        }

        /// <summary>
        /// Returns the midpoint of the projection's front edge; with TDepth 0 this point lies on
        /// the main front wall at (0, -Depth).
        /// </summary>
        public Vect3 Shape02FaceOrigo()
        {
            return Transform(new Vect3(0, -(Depth + TDepth), 0));
        }

        /// <summary>
        /// Copies a connected face's values without limits. A neutral Face02 sets TWidth and a left
        /// Face01 sets Depth, each also bringing its eave and ridge heights. Faces on the same side
        /// are then synchronized with the source, and faces on the other side receive only the two
        /// heights. A face that does not cast to the expected type leaves the block unchanged.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            if (pConnectionFace.ConnectionSide == ConnectionSide.Neutral)
            {
                Face02 f2 = pConnectionFace as Face02;
                if (f2 != null)
                {
                    TWidth = f2.Width;
                    EveHeight = f2.EveHeight;
                    RidgeHeight = f2.RidgeHeight;
                    // TotalHeight follows the ridge plus the series height offset whenever the
                    // ridge changes.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide == ConnectionSide.Neutral)
                            otherFace.SynchronizeParameters(f2);
                        else
                        {
                            otherFace.UpdateParameters(ObjectParameter.RIDGE_HEIGHT, f2.RidgeHeight);
                            otherFace.UpdateParameters(ObjectParameter.EVE_HEIGHT, f2.EveHeight);
                        }
                    }
                }
            }
            else
            {
                Face01 f1 = pConnectionFace as Face01;
                if (f1 != null)
                {
                    Depth = f1.Width;
                    EveHeight = f1.EveHeight;
                    RidgeHeight = f1.RidgeHeight;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide != ConnectionSide.Neutral)
                            otherFace.SynchronizeParameters(f1);
                        else
                        {
                            otherFace.UpdateParameters(ObjectParameter.RIDGE_HEIGHT, f1.RidgeHeight);
                            otherFace.UpdateParameters(ObjectParameter.EVE_HEIGHT, f1.EveHeight);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does the same work as UpdateParametersImpl, but clamps every incoming value to the
        /// current limits. It returns this block if any value was clamped and null if all were
        /// accepted. Unlike the unchecked path, it forwards only the heights, and only to faces on
        /// the other side.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock res = null;
            if (pConnectionFace.ConnectionSide == ConnectionSide.Neutral)
            {
                Face02 f2 = pConnectionFace as Face02;
                if (f2 != null)
                {
                    // Example: with Width 6000 the TWIDTH maximum is 5700, so an incoming face
                    // width of 6200 sets TWidth to 5700 and marks the result as clamped.
                    if (f2.Width > (double)GetMaxValue(ObjectParameter.TWIDTH))
                    { TWidth = (double)GetMaxValue(ObjectParameter.TWIDTH); res = this; }
                    else if (f2.Width < (double)GetMinValue(ObjectParameter.TWIDTH))
                    { TWidth = (double)GetMinValue(ObjectParameter.TWIDTH); res = this; }
                    else TWidth = f2.Width;

                    // The EVE_HEIGHT maximum depends on the ridge height, so the incoming ridge,
                    // capped at its maximum, is set first; the ridge is checked fully after the eave.
                    RidgeHeight = Math.Min(f2.RidgeHeight, (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT));
                    if (f2.EveHeight > (double)GetMaxValue(ObjectParameter.EVE_HEIGHT))
                    { EveHeight = (double)GetMaxValue(ObjectParameter.EVE_HEIGHT); res = this; }
                    else if (f2.EveHeight < (double)GetMinValue(ObjectParameter.EVE_HEIGHT))
                    { EveHeight = (double)GetMinValue(ObjectParameter.EVE_HEIGHT); res = this; }
                    else EveHeight = f2.EveHeight;

                    // This second ridge check replaces the preset value; its minimum is the larger
                    // of the configured minimum and EveHeight + RidgeEveMinimumDifference, using
                    // the eave just set.
                    if (f2.RidgeHeight > (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT))
                    { RidgeHeight = (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT); res = this; }
                    else if (f2.RidgeHeight < (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT))
                    { RidgeHeight = (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT); res = this; }
                    else RidgeHeight = f2.RidgeHeight;

                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                    // Only faces other than the neutral one receive the clamped heights; the
                    // neutral source face is not written back, even when its values were clamped.
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide != ConnectionSide.Neutral)
                        {
                            otherFace.UpdateParameters(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
                            otherFace.UpdateParameters(ObjectParameter.EVE_HEIGHT, EveHeight);
                        }
                    }
                }
            }
            else
            {
                Face01 f1 = pConnectionFace as Face01;
                if (f1 != null)
                {
                    // The left face's width drives Depth and is clamped to the configured DEPTH
                    // range.
                    if (f1.Width > (double)GetMaxValue(ObjectParameter.DEPTH))
                    { Depth = (double)GetMaxValue(ObjectParameter.DEPTH); res = this; }
                    else if (f1.Width < (double)GetMinValue(ObjectParameter.DEPTH))
                    { Depth = (double)GetMinValue(ObjectParameter.DEPTH); res = this; }
                    else Depth = f1.Width;

                    // The same ridge preset as the neutral branch, so the EVE_HEIGHT maximum below
                    // reads the capped incoming ridge.
                    RidgeHeight = Math.Min(f1.RidgeHeight, (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT));
                    if (f1.EveHeight > (double)GetMaxValue(ObjectParameter.EVE_HEIGHT))
                    { EveHeight = (double)GetMaxValue(ObjectParameter.EVE_HEIGHT); res = this; }
                    else if (f1.EveHeight < (double)GetMinValue(ObjectParameter.EVE_HEIGHT))
                    { EveHeight = (double)GetMinValue(ObjectParameter.EVE_HEIGHT); res = this; }
                    else EveHeight = f1.EveHeight;

                    if (f1.RidgeHeight > (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT))
                    { RidgeHeight = (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT); res = this; }
                    else if (f1.RidgeHeight < (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT))
                    { RidgeHeight = (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT); res = this; }
                    else RidgeHeight = f1.RidgeHeight;

                    // As in the neutral branch, TotalHeight is recomputed here after a
                    // side-face change.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    // Only the neutral face receives the clamped heights here.
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide == ConnectionSide.Neutral)
                        {
                            otherFace.UpdateParameters(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
                            otherFace.UpdateParameters(ObjectParameter.EVE_HEIGHT, EveHeight);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns a boxed double for the handled parameters and null for any other parameter.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch(paramType)
            {
                case ObjectParameter.DEPTH:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.WIDTH:
                    // The main body to the left of the projection must keep at least the
                    // configured minimum width: with TWidth 3000 the minimum Width is 3000 plus
                    // that value.
                    return TWidth + BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.TDEPTH:
                    return tDepthMinVal;
                case ObjectParameter.TWIDTH:
                    return tWidthMinVal;
                case ObjectParameter.EVE_HEIGHT:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.HEIGHT:
                    // The ridge must sit at least RidgeEveMinimumDifference above the current eave
                    // and must not fall below the configured ridge minimum.
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// For WIDTH this ignores the current TWidth and gives only the configured minimum; every
        /// other parameter uses GetMinValue.
        /// </summary>
        public override object GetAbsoluteMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.WIDTH:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
            }
            return GetMinValue(paramType);
        }

        /// <summary>
        /// Like GetMinValue, this returns null for unhandled parameters.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.DEPTH:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.WIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.TDEPTH:
                    return tDepthMaxVal;
                case ObjectParameter.TWIDTH:
                    // Keeps TPosition at 300 or more; with Width 6000 the largest TWidth is 5700.
                    return mWidth - 300.0; // TWidth smaller than Width
                case ObjectParameter.EVE_HEIGHT:
                    // Reads the ridge field as it is at the time of the call, which is why the
                    // checked update presets the ridge before it clamps the eave.
                    return mRidgeHeight - RidgeEveMinimumDifference;
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.HEIGHT:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// For TWIDTH this uses the configured maximum width instead of the current Width, giving
        /// the largest TWidth any block could reach.
        /// </summary>
        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.TWIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumWidth - 300.0; // TWidth smaller than Width
            }
            return GetMaxValue(paramType);
        }

        /// <summary>
        /// Returns the four stored lengths as boxed doubles; heights and all other parameters come
        /// from the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.WIDTH:
                    return mWidth;
                case ObjectParameter.DEPTH:
                    return mDepth;
                case ObjectParameter.TDEPTH:
                    return mTDepth;
                case ObjectParameter.TWIDTH:
                    return mTWidth;
            }
            return base.GetParameter(paramType);
        }
        /// <summary>
        /// HEIGHT is reported as TotalHeight, that is, the ridge plus the series offset.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> res = new Dictionary<ObjectParameter, object>();
            res.Add(ObjectParameter.WIDTH, Width);
            res.Add(ObjectParameter.DEPTH, Depth);
            res.Add(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
            res.Add(ObjectParameter.EVE_HEIGHT, EveHeight);
            res.Add(ObjectParameter.TWIDTH, TWidth);
            res.Add(ObjectParameter.TDEPTH, TDepth);
            res.Add(ObjectParameter.HEIGHT, TotalHeight);
            return res;
        }

        /// <summary>
        /// Setting WIDTH keeps TWidth: TPosition (Width - TWidth) takes the change, as the WIDTH
        /// minimum (TWidth plus the minimum width) expects. For example, going from 6000 to 7000
        /// with TWidth 3000 keeps TWidth at 3000 and moves TPosition to 4000. The neutral face
        /// then receives TWidth as its DEPTH.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            // Each case unboxes value with (double), so the caller must pass a boxed double; a
            // boxed int fails the cast at runtime.
            switch (param)
            {
                case ObjectParameter.WIDTH:
                    Width = (double)value;
                    // TPosition is evaluated after Width is assigned, so this works out to Width -
                    // (Width - TWidth), which leaves TWidth unchanged.
                    TWidth = Width - TPosition;
                    // The neutral face receives TWidth as its DEPTH.
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide == ConnectionSide.Neutral)
                            otherFace.UpdateParameters(ObjectParameter.DEPTH, TWidth);
                    }
                    break;
                // Width stays fixed, so TPosition takes up the difference. From 3000 to 4000, the
                // right wall moves from x 1500 to 2000 and the left wall from -4500 to -4000.
                case ObjectParameter.TWIDTH:
                    TWidth = (double)value;
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide == ConnectionSide.Neutral)
                            otherFace.UpdateParameters(ObjectParameter.DEPTH, TWidth);
                    }
                    break;
                // Only the non-neutral faces, which span the depth, receive the new DEPTH.
                case ObjectParameter.DEPTH:
                    Depth = (double)value;
                    foreach (var otherFace in ConnectionFaces)
                    {
                        if (otherFace.ConnectionSide != ConnectionSide.Neutral)
                            otherFace.UpdateParameters(param, (double)value);
                    }
                    break;
                // Every face receives the ridge, and TotalHeight is recomputed from it.
                case ObjectParameter.RIDGE_HEIGHT:
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (var otherFace in ConnectionFaces)
                    {
                        otherFace.UpdateParameters(param, (double)value);
                    }
                    break;
                // Every face receives the new eave; TotalHeight depends only on the ridge and is
                // left alone.
                case ObjectParameter.EVE_HEIGHT:
                    EveHeight = (double)value;
                    foreach (var otherFace in ConnectionFaces)
                    {
                        otherFace.UpdateParameters(param, (double)value);
                    }
                    break;
                // TDepth is not forwarded to any face.
                case ObjectParameter.TDEPTH:
                    TDepth = (double)value;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the footprint outline in local coordinates and passes each point through
        /// Transform. The order runs from the back-left corner down the left wall, along the main
        /// front to the projection, round the projection, and back along the rear. It gives 8
        /// points when TDepth is non-zero and 7 when it is zero.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            mActVertices.Add(Transform(new Vect2(-(TPosition + TWidth / 2), 0)));
            mActVertices.Add(Transform(new Vect2(-(TPosition + TWidth / 2), -Depth)));
            mActVertices.Add(Transform(new Vect2(-TWidth / 2, -Depth)));
            // With a zero TDepth, this corner would coincide with the previous point, (-TWidth/2,
            // -Depth), so it is left out. That leaves 7 vertices and shifts every later index down
            // by one.
            if (!ApproximateComparer.Default.IsZero(TDepth))
            {
                mActVertices.Add(Transform(new Vect2(-TWidth / 2, -(Depth + TDepth))));
            }
            // (0, front) and (0, 0) are the ends of the ridge line over the projection;
            // CreateWireframe raises them to RidgeHeight.
            mActVertices.Add(Transform(new Vect2(0, -(Depth + TDepth))));
            mActVertices.Add(Transform(new Vect2(TWidth / 2, -(Depth + TDepth))));
            mActVertices.Add(Transform(new Vect2(TWidth / 2, 0)));
            mActVertices.Add(Transform(new Vect2(0, 0)));
        }

        /// <summary>
        /// Adds the vertices at ground level, then again at roof level, so with n footprint points
        /// the roof copy of point i has index n + i. It then adds the edges and faces through index
        /// tables written separately for n = 7 (no projection) and n = 8.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();

            WireframeVertex vi;

            // This must match the test in GenerateVerticesImpl, because the index tables below
            // assume its vertex count.
            bool noTopShape = ApproximateComparer.Default.IsZero(TDepth);

            wireframe.BeginOperation(group);
            // Regenerates mActVertices if needed before they are read.
            EnsureVerticesGenerated();
            foreach (var vertex in mActVertices)
            {
                vi = wireframe.AddVertex(new Vect3(vertex.x, vertex.y, 0));
                vertices.Add(vi);
            }

            // The back-left corner and the two centreline points, front and rear, go to
            // RidgeHeight and all other points to EveHeight. With 8 points the centreline points
            // are at indices 4 and 7; with 7 points they are at 3 and 6.
            for (int i = 0; i < mActVertices.Count; ++i)
            {
                bool onRidge;
                switch (i)
                {
                    case 0:
                        onRidge = true;
                        break;
                    case 4:
                    case 7:
                        onRidge = !noTopShape;
                        break;
                    default:
                        // In the 7-point case, index 4 is the (TWidth/2, -Depth) corner; it fails
                        // this test and the case above gives it false, so it stays at eave height.
                        onRidge = (i == 3 || i == 6) && noTopShape;
                        break;
                }
                if (onRidge) vi = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else vi = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                vertices.Add(vi);
            }

            // Index 0 is the left face and index 1 the neutral face, in the order the constructor
            // added them.
            Connection leftConnection = GetConnection(ConnectionFaces[0]);
            Connection rightConnection = GetConnection(ConnectionFaces[1]);

            // In this layout the ground points are 0 to 6 and the roof points 7 to 13. The ground
            // centreline points 3 and 6 lie on straight edges and are skipped, so ground edges run
            // 2 to 4 and 5 to 0.
            if (noTopShape)
            {
                AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe);
                AddEdge(vertices[1], vertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[2], vertices[4], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe);
                AddEdge(vertices[4], vertices[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[5], vertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                AddEdge(vertices[7], vertices[8], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe);
                AddEdge(vertices[8], vertices[9], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[9], vertices[10], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(vertices[10], vertices[11], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(vertices[11], vertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[12], vertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[13], vertices[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                // These are the ridge from the front midpoint (10) to the rear midpoint (13) and
                // the hip from the front-left corner (9) to the rear midpoint.
                AddEdge(vertices[9], vertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[10], vertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                // The vertical corner edges join each ground point to its roof copy at index + 7.
                AddEdge(vertices[0], vertices[7], ConnectionFaceEdgeType.BackEdge, leftConnection, wireframe);
                AddEdge(vertices[1], vertices[8], ConnectionFaceEdgeType.WallEdge, leftConnection, wireframe);
                AddEdge(vertices[2], vertices[9], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(vertices[4], vertices[11], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(vertices[5], vertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                // The left wall face and the front gable face are created only while no block is
                // connected to that face. BlockFaceID numbers the faces ID*100 + 0, 1, and so on.
                if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, vertices, new int[] { 0, 1, 8, 7 }).BlockFaceID = ID * 100;
                CreateFace(wireframe, vertices, new int[] { 1, 2, 9, 8 }).BlockFaceID = ID * 100 + 1;
                if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, vertices, new int[] { 2, 4, 11, 10, 9 }).BlockFaceID = ID * 100 + 2;
                CreateFace(wireframe, vertices, new int[] { 4, 5, 12, 11 }).BlockFaceID = ID * 100 + 3;
                CreateFace(wireframe, vertices, new int[] { 8, 9, 13, 7 }).BlockFaceID = ID * 100 + 4;
                CreateFace(wireframe, vertices, new int[] { 9, 10, 13 }).BlockFaceID = ID * 100 + 5;
                CreateFace(wireframe, vertices, new int[] { 11, 12, 13, 10 }).BlockFaceID = ID * 100 + 6;
                // The ground face lists its points in reverse order of the outline, skipping the
                // collinear points.
                CreateFace(wireframe, vertices, new int[] { 5, 4, 1, 0 }).BlockFaceID = ID * 100 + 7;
            }
            else
            {
                // In this layout the ground points are 0 to 7 and the roof points 8 to 15. The
                // projection-front midpoint 4 and the rear midpoint 7 stay off the ground outline,
                // and each point's roof copy is at index + 8.
                AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe);
                AddEdge(vertices[1], vertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[2], vertices[3], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[3], vertices[5], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe);
                AddEdge(vertices[5], vertices[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[6], vertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                AddEdge(vertices[8], vertices[9], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe);
                AddEdge(vertices[9], vertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[10], vertices[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[11], vertices[12], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(vertices[12], vertices[13], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(vertices[13], vertices[14], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[14], vertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[15], vertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                AddEdge(vertices[0], vertices[8], ConnectionFaceEdgeType.BackEdge, leftConnection, wireframe);
                AddEdge(vertices[1], vertices[9], ConnectionFaceEdgeType.WallEdge, leftConnection, wireframe);
                AddEdge(vertices[2], vertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[3], vertices[11], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(vertices[5], vertices[13], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(vertices[6], vertices[14], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                // These are the hip from the inner projection corner (10) and the ridge from the
                // front midpoint (12), both meeting the rear ridge point (15).
                AddEdge(vertices[10], vertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(vertices[12], vertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                // As in the no-projection case, faces 0 (left wall) and 3 (projection gable) are
                // skipped while a block is connected there.
                if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, vertices, new int[] { 0, 1, 9, 8 }).BlockFaceID = ID * 100;
                CreateFace(wireframe, vertices, new int[] { 1, 2, 10, 9 }).BlockFaceID = ID * 100 + 1;
                CreateFace(wireframe, vertices, new int[] { 2, 3, 11, 10 }).BlockFaceID = ID * 100 + 2;
                if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, vertices, new int[] { 3, 5, 13, 12, 11 }).BlockFaceID = ID * 100 + 3;
                CreateFace(wireframe, vertices, new int[] { 5, 6, 14, 13 }).BlockFaceID = ID * 100 + 4;
                CreateFace(wireframe, vertices, new int[] { 9, 10, 15, 8 }).BlockFaceID = ID * 100 + 5;
                CreateFace(wireframe, vertices, new int[] { 10, 11, 12, 15 }).BlockFaceID = ID * 100 + 6;
                CreateFace(wireframe, vertices, new int[] { 13, 14, 15, 12 }).BlockFaceID = ID * 100 + 7;
                // The six-point ground face also lists its points in reverse order.
                CreateFace(wireframe, vertices, new int[] { 6, 5, 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 8;
            }


            // Closing the operation requests a triangulation of the faces just added.
            wireframe.EndOperation(EndOperationTasks.ComputeTriangulation);
        }

        /// <summary>
        /// Rebuilds mDimensions from scratch on each call: Width, Depth, TDepth and TWidth in plan,
        /// plus eave and ridge heights taken from ShapeReference.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            Vect2 v1 = Transform(new Vect2(-(TPosition + TWidth / 2), -Depth - TDepth));
            Vect2 v2 = Transform(new Vect2(TWidth / 2, -Depth - TDepth));
            // Width is measured along the outermost front line, y = -(Depth + TDepth), over the
            // full span, and is offset two spacings outward so it clears the TWidth dimension
            // drawn one spacing out.
            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(0, -2 * ParametricObjectDimension.Spacing, 0)), ObjectParameter.WIDTH, this));
            v1 = Transform(new Vect2(-(TPosition + TWidth / 2), 0));
            v2 = Transform(new Vect2(-(TPosition + TWidth / 2), -Depth));
            mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.DEPTH, this));
            v1 = Transform(new Vect2(-(TPosition + TWidth / 2), -Depth));
            v2 = Transform(new Vect2(-(TPosition + TWidth / 2), -Depth - TDepth));
            // TDepth is measured on the extension of the left wall, from the main front down to
            // the projection front.
            mDimensions.Add(mTDepthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.TDEPTH, this));
            v1 = Transform(new Vect2(-TWidth / 2, -Depth - TDepth));
            v2 = Transform(new Vect2(TWidth / 2, -Depth - TDepth));
            mDimensions.Add(mTWidthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.TWIDTH, this));
            v1 = Transform(new Vect2(TWidth / 2, -Depth - TDepth - ParametricObjectDimension.Spacing));
            v2 = v1;
            // The eave height is drawn as a vertical span at the projection's right front corner,
            // moved out by one spacing.
            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(v1, 0), new Vect3(v2, EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.EVE_HEIGHT, this));
            v1 = Transform(new Vect2(-(TPosition + TWidth / 2), 0));
            v2 = v1;
            mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(v1, 0), new Vect3(v2, RidgeHeight), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.RIDGE_HEIGHT, this));
        }
        /// <summary>
        /// Copies the current model values into each dimension's D.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = Width;
            mDepthDimension.D = Depth;
            mTWidthDimension.D = TWidth;
            mTDepthDimension.D = TDepth;
        }

        /// <summary>
        /// Copies the current model values into each dimension's W.
        /// </summary>
        public void InitDimensions()
        {
            mWidthDimension.W = Width;
            mDepthDimension.W = Depth;
            mTWidthDimension.W = TWidth;
            mTDepthDimension.W = TDepth;
        }
        /// <summary>
        /// Width and TDepth call UpdateDeltas(true); Depth and TWidth use the no-argument overload.
        /// The shape reference is recomputed last.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas(true);
            mDepthDimension.UpdateDeltas();
            mTWidthDimension.UpdateDeltas();
            mTDepthDimension.UpdateDeltas(true);
            ShapeReference.ComputeShapeFromW();
        }

        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        /// <summary>
        /// Recomputes from W first, then returns the TWidth dimension and the shape's eave and
        /// symmetric-ridge D values; it always returns true.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            ComputeShapeFromW();

            length = mTWidthDimension.D;
            H1 = ShapeReference.EveHeight.D;
            H2 = ShapeReference.SymmetricRidgeHeight.D;

            return true;
        }

        /// <summary>
        /// Returns dimension-side D values, not the stored model values that GetParameter returns;
        /// other parameters go to the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.EVE_HEIGHT:
                    return ShapeReference.EveHeight.D;
                case ObjectParameter.DEPTH:
                    return mDepthDimension.D;
                case ObjectParameter.WIDTH:
                    return mWidthDimension.D;
                case ObjectParameter.RIDGE_HEIGHT:
                    return ShapeReference.RidgeHeight.D;
                case ObjectParameter.TWIDTH:
                    return mTWidthDimension.D;
                case ObjectParameter.TDEPTH:
                    return mTDepthDimension.D;
            }
            return base.GetDimensionValue(paramType);
        }
        /// <summary>
        /// For a length, this calls UpdateDeltas before overwriting D, then passes the dimension's
        /// W, read after D is set, to base.SetDimensionValue. For a height, it sets D on the shape
        /// reference, recomputes the shape from D, and forwards both the eave and ridge W whichever
        /// one was edited.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.EVE_HEIGHT:
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EVE_HEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RIDGE_HEIGHT, ShapeReference.RidgeHeight.W);
                    break;
                // Changing depth also refreshes the block and its shape reference through
                // BlockUpdater, then re-derives both heights, since Shape is built on DEPTH.
                case ObjectParameter.DEPTH:
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.DEPTH, mDepthDimension.W);
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EVE_HEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RIDGE_HEIGHT, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.WIDTH:
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, mWidthDimension.W);
                    break;
                case ObjectParameter.TDEPTH:
                    mTDepthDimension.UpdateDeltas();
                    mTDepthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, mTDepthDimension.W);
                    break;
                case ObjectParameter.TWIDTH:
                    mTWidthDimension.UpdateDeltas();
                    mTWidthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, mTWidthDimension.W);
                    break;
                case ObjectParameter.RIDGE_HEIGHT:
                    ShapeReference.RidgeHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EVE_HEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RIDGE_HEIGHT, ShapeReference.RidgeHeight.W);
                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// Clearing first lets Read call this again after loading without keeping offset entries
        /// from an earlier call; it needs both connection faces to exist.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(Shape02FaceOrigo));
        }

        /// <summary>
        /// Reads the base data, then a version byte, then the four lengths through their property
        /// setters, so each one triggers BlockNotifyUndoRedo.
        /// </summary>
        public override bool Read(Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);
            byte version = buffer.readByte("Version");
            // When VersionBuildingBlock is positive and the first version byte is 0, one more byte
            // is read and used as the version.
            if(VersionBuildingBlock > 0 && version == 0)
            {
                version = buffer.readByte("Version");
            }

            // The order must match Write: Depth, TDepth, TWidth, Width.
            Depth = buffer.readDouble("Depth");
            TDepth = buffer.readDouble("TDepth");
            TWidth = buffer.readDouble("TWidth");
            Width = buffer.readDouble("Width");

            // Rebuilds the face-to-offset map once the lengths it depends on are loaded.
            InitConnectionFaceOffset();

            return !buffer.error();
        }

        public override bool Write(Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);
            // Always writes version 1, then the lengths in the order Read expects.
            buffer.writeByte(1, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(TDepth, "TDepth");
            buffer.writeDouble(TWidth, "TWidth");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }

        public override byte GetTypeID()
        {
            return 15;
        }
    }
}
