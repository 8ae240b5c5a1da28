/*
 * Models a building block whose plan is a four-sided trapezoid with corners (0,0), (0,-Depth),
 * (Width,-D1) and (Width,0), so the edge at x=0 is Depth long, the edge at x=Width is D1 long, and
 * the slanted edge between (0,-Depth) and (Width,-D1) sets the angle Alpha = 90 + atan((Depth -
 * D1) / Width) in degrees. The single connection face sits on the x=0 edge, so Depth, EveHeight
 * and RidgeHeight are taken from or pushed to a neighbour through it, while Width, D1 and Alpha
 * stay local. Dimension edits to Width, D1 or Alpha go through a three-entry stack: the edited
 * value moves to the end, the entry at the front is recomputed from the other two, and the edit is
 * reverted if that result leaves its range. The plan is lifted into a wireframe prism with the
 * (0,0) corner at ridge height and the other three at eave height. Alpha, D1, Depth and Width are
 * serialized after the base block data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Block with type code 24; its plan, limits and dimension anchors are all written in local
    /// coordinates and passed through Transform, with y running negative from the (0,0) corner.
    /// </summary>
    public class PB024 : BuildingBlock, IBlock
    {
        /// <summary>
        /// Dimension helpers for the three editable plan lengths; each holds W and D values that
        /// GetDimensionValue, SetDimensionValue and the set helpers move between, and each gets its
        /// own cotation table in the constructor.
        /// </summary>
        private BlockDimension mWidthDimension;
        private BlockDimension mDepthDimension;
        private BlockDimension mD1Dimension;


        /// <summary>
        /// Defaults give Alpha = 90 + atan((3000 - 1000) / 2000) = 90 + 45 = 135 degrees once the
        /// constructor calls calculateAlpha, so the 0 below never survives construction.
        /// </summary>
        private double mWidth = 2000;
        private double mDepth  = 3000;
        private double mD1 = 1000;
        private double mAlpha = 0;
        /// <summary>
        /// Supplies the eave and ridge height dimensions used by CreateDimensions,
        /// GetDimensionValue and SetDimensionValue; this class never assigns it, so those paths
        /// depend on a value set through ShapeReference beforehand.
        /// </summary>
        SlopeShape _shapeReference;
        /// <summary>
        /// Alpha, D1 and Width ordered by how recently each was edited through SetDimensionValue;
        /// index 0 is the least recently edited one and is the value recomputed from the other two.
        /// </summary>
        private List<ObjectParameter> EdgeShapeReferenceStack;

        /// <summary>
        /// Each setter calls BlockNotifyUndoRedo with the property name before storing, so every
        /// assignment, including those made by Read, is reported; none of them recomputes Alpha or
        /// any other derived value.
        /// </summary>
        public double Depth
        {
            get { return mDepth; }
            set { BlockNotifyUndoRedo("Depth"); mDepth = value; }
        }

        public double Width
        {
            get { return mWidth; }
            set { BlockNotifyUndoRedo("Width");  mWidth = value; }
        }

        public double D1
        {
            get { return mD1; }
            set { BlockNotifyUndoRedo("D1");  mD1 = value; }
        }

        /// <summary>
        /// Stores the angle as given without touching D1 or Width; keeping the trapezoid consistent
        /// is left to EdgeShapeReferenceStackCompute.
        /// </summary>
        public double Alpha
        {
            get { return mAlpha; }
            set { BlockNotifyUndoRedo("Alpha");  mAlpha = value; }
        }

        public SlopeShape ShapeReference
        {
            get { return _shapeReference; }
            set { BlockNotifyUndoRedo("ShapeReference"); _shapeReference = value; }
        }


        /// <summary>
        /// Builds a new SingleSlopeShape over Depth and its dimension on every read, unlike
        /// ShapeReference, which holds one instance.
        /// </summary>
        public SlopeShape Shape
        {
            get { return new SingleSlopeShape(this, ObjectParameter.Depth, mDepthDimension); }
        }

        /// <summary>
        /// The parameter at the front of the stack, i.e. the one the next Width, D1 or Alpha edit
        /// will recompute.
        /// </summary>
        public ObjectParameter getFreeDimensionParameter()
        {
            return EdgeShapeReferenceStack[0];
        }
        /// <summary>
        /// Lower limits for D1 and Alpha returned by GetMinValue; on the upper side GetMaxValue
        /// caps D1 at the current Depth and Alpha at _alphaMax, while GetAbsoluteMaxValue reports
        /// alphaMaxVal.
        /// </summary>
        public readonly double d1MinVal = 300;
        public readonly double d1MaxVal = 10000;
        public readonly double alphaMinVal = 90;
        public readonly double alphaMaxVal = 179;
        /// <summary>
        /// Working upper bound for Alpha in the range checks, below the 179 absolute limit.
        /// </summary>
        private readonly double _alphaMax = 160;

        /// <summary>
        /// A fresh angle dimension holding the current Alpha on each read.
        /// </summary>
        public ParametricObjectDimension AngleDimension
        {
            get
            {
                return new AngleDimension(Alpha, ObjectParameter.Alpha, this, false, false);
            }
        }

        /// <summary>
        /// A new dictionary on each call, but its entries are the block's own dimension objects, so
        /// changes made to them reach this block.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> mDims = new Dictionary<ObjectParameter, BlockDimension>();
                mDims.Add(ObjectParameter.Width, mWidthDimension);
                mDims.Add(ObjectParameter.Depth, mDepthDimension);
                mDims.Add(ObjectParameter.D1, mD1Dimension);
                return mDims;
            }
        }

        /// <summary>
        /// Creates the Face01 facing -x on the left side, gives it the current heights and Depth as
        /// its width, and registers it with an offset calculator at the midpoint of the x=0 edge;
        /// Alpha is derived from the defaults before the dimension objects exist.
        /// </summary>
        public PB024()
        {
            Face01 mFace = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);

            mFace.RidgeHeight = RidgeHeight;
            mFace.EveHeight = EveHeight;
            mFace.Width = Depth;

            AddConnectionFace(mFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            // Reads only Depth, D1 and Width, so it can run before the dimension objects are
            // built.
            calculateAlpha();
            // Gives face 0 NumericId 0 and rebuilds the offset calculator map with only that face.
            InitConnectionFaceOffset();

            // Each dimension is bound to this block and to a fixed list of cotation types; the
            // numbers are passed through as given.
            mWidthDimension = new BlockDimension(this,
                new PBlockDimentionCotationType[] { new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6, 10, eBlockDimentionCotationTypeParameter.Width_L),
                                                    new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 3, 7, eBlockDimentionCotationTypeParameter.Width_MR),
                                                    new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 1, 5, eBlockDimentionCotationTypeParameter.Undefined),
                                                  });

            mDepthDimension = new BlockDimension(this,
                    new PBlockDimentionCotationType[] { new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 7, 11, eBlockDimentionCotationTypeParameter.Width_ML),
                                                        new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5, 9, eBlockDimentionCotationTypeParameter.Width_L),
                                                        new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 5, eBlockDimentionCotationTypeParameter.Width_MR)
                                                     });

            mD1Dimension = new BlockDimension(this,
                    new PBlockDimentionCotationType[] { new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 7, 11, eBlockDimentionCotationTypeParameter.Width_ML),
                                                        new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 3, 7, eBlockDimentionCotationTypeParameter.Width_ML)
                                                     });

            // The starting order Alpha, D1, Width makes Alpha the value recomputed after the first
            // Width or D1 edit, and D1 the one recomputed after a first Alpha edit.
            EdgeShapeReferenceStack = new List<ObjectParameter>();
            EdgeShapeReferenceStack.Add(ObjectParameter.Alpha);
            EdgeShapeReferenceStack.Add(ObjectParameter.D1);
            EdgeShapeReferenceStack.Add(ObjectParameter.Width);

        }

        /// <summary>
        /// Converts the slant to degrees as the drop (Depth - D1) over Width plus 90: equal edges
        /// give exactly 90, and D1 above Depth gives less than 90.
        /// </summary>
        void calculateAlpha()
        {
            mAlpha = (180.0 * Math.Atan((Depth - D1) / Width)) / Math.PI + 90.0;
        }

        /// <summary>
        /// Writes the field directly, so the D1 setter's BlockNotifyUndoRedo call is skipped; with
        /// Depth 3000, Width 2000 and Alpha 135, tan(45°)=1 gives 3000 - 2000 = 1000.
        /// </summary>
        void calculateD1()
        {
            mD1 = Depth - Math.Tan(((mAlpha - 90.0) / 180.0) * Math.PI) * Width;
        }

        /// <summary>
        /// Midpoint of the x=0 edge at half the Depth, mapped through Transform; it is evaluated on
        /// each call, so a change of Depth moves the offset.
        /// </summary>
        Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -Depth / 2, 0));
        }

        /// <summary>
        /// Copies the left face without clamping: Depth from its Width, both heights as they are,
        /// TotalHeight recomputed from RidgeHeight, then each connection face resynchronized with
        /// the source face; unlike the checked path, D1 is not pulled down to Depth here.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 mFace = pConnectionFace as Face01;
            if (mFace != null)
            {
                this.Depth = mFace.Width;
                EveHeight = mFace.EveHeight;
                RidgeHeight = mFace.RidgeHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                foreach (var item in ConnectionFaces)
                {
                    item.SynchronizeParameters(mFace);
                }
            }
        }

        /// <summary>
        /// Limits Depth, EveHeight and RidgeHeight to their min and max and returns this block when
        /// any value had to be clamped, otherwise null; for example, with MaximumDepth 5000 and a
        /// face width of 6000, Depth becomes 5000 and the result is non-null.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock parent = null;

            Face01 mFace = pConnectionFace as Face01;

            if (mFace != null)
            {
                if (mFace.Width > (double)GetMaxValue(ObjectParameter.Depth))
                {
                    this.Depth = (double)GetMaxValue(ObjectParameter.Depth);
                    parent = this;
                }
                else if (mFace.Width < (double)GetMinValue(ObjectParameter.Depth))
                {
                    this.Depth = (double)GetMinValue(ObjectParameter.Depth);
                    parent = this;
                }
                else
                {
                    this.Depth = mFace.Width;
                }
                
                // GetMaxValue for D1 is the current Depth, so after Depth shrinks D1 is pulled
                // back within it; Alpha is not recomputed here.
                if (Depth < D1)
                {
                    D1 = Depth;
                }



                // Sets RidgeHeight first because the EveHeight maximum used just below is
                // RidgeHeight minus RidgeEveMinimumDifference; this step does not count as
                // clamping.
                RidgeHeight = Math.Min(mFace.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
                if (mFace.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.EveHeight);
                    parent = this;
                }
                else if (mFace.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                    parent = this;
                }
                else
                { 
                    this.EveHeight = mFace.EveHeight;
                }

                // Checked after EveHeight because the ridge minimum is EveHeight plus
                // RidgeEveMinimumDifference, so the final ridge respects the eave just chosen.
                if (mFace.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                    parent = this;
                }
                else if (mFace.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                    parent = this;
                }
                else
                {
                    this.RidgeHeight = mFace.RidgeHeight;
                }

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // With no clamping the faces copy the source face as is; otherwise the clamped
                // Depth and heights are sent to each face one by one, so neighbours see the
                // limited values.
                if (parent == null)
                {
                    foreach (var item in ConnectionFaces)
                    {
                        item.SynchronizeParameters(mFace);
                    }
                }
                else
                {
                    foreach (var item in ConnectionFaces)
                    {
                        item.UpdateParameters(ObjectParameter.Depth, Depth);
                        item.UpdateParameters(ObjectParameter.EveHeight, EveHeight);
                        item.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                    }
                }
            }
            return parent;
        }

        /// <summary>
        /// The RidgeHeight and TotalHeight floor rises with EveHeight: for example
        /// MinimumRidgeHeight 2500, EveHeight 2400 and a minimum difference of 200 give 2600. Other
        /// parameters return null, and casting that null to double throws.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth: return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width: return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.D1: return d1MinVal;
                case ObjectParameter.Alpha: return alphaMinVal;
                case ObjectParameter.EveHeight: return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
            }
            return null;
        }
        /// <summary>
        /// Alpha is answered before the switch with the working limit; the D1 and EveHeight limits
        /// depend on the current Depth and RidgeHeight, so they move as the block changes.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            if (paramType == ObjectParameter.Alpha)
                return _alphaMax;

            switch (paramType)
            {
                case ObjectParameter.Depth: return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.Width: return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.D1: return Depth;
                case ObjectParameter.EveHeight: return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }
            return null;
        }
        /// <summary>
        /// Only Alpha has a wider absolute limit; every other parameter falls back to GetMaxValue.
        /// </summary>
        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Alpha: return alphaMaxVal;
            }
            return GetMaxValue(paramType);
        }

        /// <summary>
        /// Depth, Width and D1 come from the fields; everything else, Alpha included, is answered
        /// by the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth: return mDepth;
                case ObjectParameter.Width: return mWidth;
                case ObjectParameter.D1: return mD1;
                default: return base.GetParameter(paramType);
            }
        }

        /// <summary>
        /// A new seven-entry snapshot; Alpha is reported as stored, not recomputed.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> mParameters = new Dictionary<ObjectParameter, object>();
            mParameters.Add(ObjectParameter.Depth, Depth);
            mParameters.Add(ObjectParameter.Width, Width);
            mParameters.Add(ObjectParameter.D1, D1);
            mParameters.Add(ObjectParameter.Alpha, Alpha);
            mParameters.Add(ObjectParameter.RidgeHeight, RidgeHeight);
            mParameters.Add(ObjectParameter.EveHeight, EveHeight);
            mParameters.Add(ObjectParameter.TotalHeight, TotalHeight);
            return mParameters;
        }

        /// <summary>
        /// Only Depth and the two heights are forwarded to the connection faces, since they
        /// describe the left face shared with a neighbour; Width and D1 stay local, and
        /// unrecognized parameters are ignored.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Depth:
                    Depth = (double)value;
                    foreach (var item in ConnectionFaces)
                    {
                        item.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.Width: Width = (double)value; break;
                case ObjectParameter.D1: D1 = (double)value; break;
                case ObjectParameter.Alpha:
                    // Skips the assignment when the angles are approximately equal, so an
                    // unchanged angle does not trigger the setter's BlockNotifyUndoRedo call.
                    if (!ApproximateComparer.Default.Equals(Alpha, (double)value))
                    {
                        Alpha = (double)value;
                    }
                    break;
                case ObjectParameter.RidgeHeight:
                    RidgeHeight = (double)value;
                    // TotalHeight follows RidgeHeight plus GlobalOffsetHeightSerie, the same as in
                    // the update paths.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (var item in ConnectionFaces)
                    {
                        item.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.EveHeight:
                    EveHeight = (double)value;
                    foreach (var item in ConnectionFaces)
                    {
                        item.UpdateParameters(param, (double)value);
                    }
                    break;
            }
        }
        /// <summary>
        /// Corner order (0,0), (0,-Depth), (Width,-D1), (Width,0) runs around the plan, and
        /// CreateWireframe relies on exactly these four entries in this order; the defaults give
        /// (0,0), (0,-3000), (2000,-1000), (2000,0) before Transform.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>()
            {            
                Transform(new Vect2(0, 0)),
                Transform(new Vect2(0, -Depth)),
                Transform(new Vect2(Width, -D1)),
                Transform(new Vect2(Width, 0)),
            };
        }

        /// <summary>
        /// Vertices 0-3 are the plan corners at z=0 and 4-7 the same corners raised, 4 to
        /// RidgeHeight and 5-7 to EveHeight. The four edges of the left face carry the connection
        /// and an edge type. The left face is drawn only while nothing is connected to face 0, and
        /// face IDs are ID*100 plus 0 to 5, so ID 7 gives 700 to 705.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> mVertexList = new List<WireframeVertex>();

            wireframe.BeginOperation(group);
            // Fills mActVertices if needed before its count is read.
            EnsureVerticesGenerated();

            WireframeVertex vView;
            int lCount = mActVertices.Count;
            foreach (var item in mActVertices)
            {
                vView = wireframe.AddVertex(new Vect3(item.x, item.y, 0), null);
                mVertexList.Add(vView);
            }

            for (int i = 0; i < lCount; i++)
            {
                if(i==0)
                    vView = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
                else
                    vView = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);

                mVertexList.Add(vView);
            }

            // The only connection face's connection, used to tag the left face edges.
            Connection mConnection = GetConnection(ConnectionFaces[0]);

            AddEdge(mVertexList[1], mVertexList[0], ConnectionFaceEdgeType.GroundEdge, mConnection, wireframe);
            AddEdge(mVertexList[1], mVertexList[2], wireframe);
            AddEdge(mVertexList[2], mVertexList[3], wireframe);
            AddEdge(mVertexList[3], mVertexList[0], wireframe);


            AddEdge(mVertexList[0], mVertexList[4], ConnectionFaceEdgeType.BackEdge, mConnection, wireframe);
            AddEdge(mVertexList[1], mVertexList[5], ConnectionFaceEdgeType.WallEdge, mConnection, wireframe);
            AddEdge(mVertexList[2], mVertexList[6], wireframe);
            AddEdge(mVertexList[3], mVertexList[7], wireframe);
            AddEdge(mVertexList[4], mVertexList[5], ConnectionFaceEdgeType.RoofEdge, mConnection, wireframe);
            AddEdge(mVertexList[5], mVertexList[6], wireframe);
            AddEdge(mVertexList[6], mVertexList[7], wireframe);
            AddEdge(mVertexList[7], mVertexList[4], wireframe);

            // Vertex 4 sits higher than 5-7, so the top quad is generally not flat; this diagonal
            // splits it into the two triangle faces created below.
            AddEdge(mVertexList[4], mVertexList[6], wireframe);

            //coté gauche
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, mVertexList, new int[] { 0, 1, 5, 4 }).BlockFaceID = ID * 100;

            // avant
            CreateFace(wireframe, mVertexList, new int[] { 1, 2, 6, 5 }).BlockFaceID = ID * 100 + 1;

            //cote oblique
            CreateFace(wireframe, mVertexList, new int[] { 2, 3, 7, 6 }).BlockFaceID = ID * 100 + 2;

            //cote droit
            CreateFace(wireframe, mVertexList, new int[] { 5, 6, 4 }).BlockFaceID = ID * 100 + 3;
            // Second half of the top, sharing the 4-6 diagonal with the triangle above it.
            CreateFace(wireframe, mVertexList, new int[] { 6, 7, 4 }).BlockFaceID = ID * 100 + 4;

            //dos
            CreateFace(wireframe, mVertexList, new int[] { 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 5;

            // Closes the operation begun at the start, requesting both the line string group end
            // and a display update.
            wireframe.EndOperation((EndOperationTasks)((int)EndOperationTasks.EndLineStringGroup
                + (int)EndOperationTasks.UpdateDisplay));
        }

        /// <summary>
        /// Cleared on each call and rebuilt only when the chain holds more than one block, so a
        /// lone block shows no dimensions. Width is measured along y=-Depth, Depth along x=0 and D1
        /// along x=Width, each pushed outward by ParametricObjectDimension.Spacing in the rotated
        /// frame, with vertical height dimensions at (0,-Depth) and (0,0).
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();

            if (Chain.BlockCount > 1)
            {
                Vect2 p0 = Transform(new Vect2(0, -Depth));
                Vect2 p1 = Transform(new Vect2(Width, -Depth));
                mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(p0, 0), new Vect3(p1, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.Width, this));

                p0 = Transform(new Vect2(0, 0));
                p1 = Transform(new Vect2(0, -Depth));
                mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(p0, 0), new Vect3(p1, 0),
                                        TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.Depth, this));

                p0 = Transform(new Vect2(Width, 0));
                p1 = Transform(new Vect2(Width, -D1));
                mDimensions.Add(mD1Dimension.CreateDimension(new Vect3(p0, 0), new Vect3(p1, 0),
                                        TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.D1, this));

                p0 = Transform(new Vect2(0, -Depth));
                p1 = p0;

                // The height dimensions come from ShapeReference, not from this block's own
                // dimension objects, so it must be set whenever the chain has several blocks.
                mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(p0, 0), new Vect3(p1, EveHeight),
                                        TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.EveHeight, this));

                p0 = Transform(new Vect2(0, 0));
                p1 = p0;

                mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(p0, 0), new Vect3(p1, RidgeHeight),
                                        TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.RidgeHeight, this));
            }
        }

        /// <summary>
        /// Copies the current lengths into each dimension's D; InitDimensions does the same for W.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = Width;
            mDepthDimension.D = Depth;
            mD1Dimension.D = D1;
        }

        public void InitDimensions()
        {
            mWidthDimension.W = Width;
            mDepthDimension.W = Depth;
            mD1Dimension.W = D1;
        }


        /// <summary>
        /// Width and D1 use UpdateDeltas(true) while Depth uses the default call, and then the
        /// shape reference continues from W.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas(true);
            mD1Dimension.UpdateDeltas(true);
            mDepthDimension.UpdateDeltas();

            ShapeReference.ComputeShapeFromW();
        }

        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        /// <summary>
        /// Always reports no values: all three outputs are zero and the result is false.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0.0;
            H1 = 0.0;
            H2 = 0.0;
            return false;
        }

        /// <summary>
        /// The transformed corner (Width,-D1), where the slanted edge meets the x=Width edge, at
        /// z=0.
        /// </summary>
        public Vect3 AngleCoord()
        {
            return new Vect3(Transform(new Vect2(Width, -D1)), 0);
        }

        /// <summary>
        /// Lengths and heights come from the dimension D values, while Alpha returns the stored
        /// angle because it has no BlockDimension here.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.EveHeight: return ShapeReference.EveHeight.D;
                case ObjectParameter.Depth: return mDepthDimension.D;
                case ObjectParameter.Width: return mWidthDimension.D;
                case ObjectParameter.RidgeHeight: return ShapeReference.RidgeHeight.D;
                case ObjectParameter.D1: return mD1Dimension.D;
                case ObjectParameter.Alpha: return Alpha;

                default:
                    break;
            }

            return base.GetDimensionValue(paramType);
        }

        /// <summary>
        /// For Depth, UpdateDeltas runs before D is replaced and the resulting W goes to the base;
        /// BlockUpdater then refreshes the block and its shape reference before both heights are
        /// recomputed from D and passed back as W values. Width, Alpha and D1 are solved together
        /// through the edge stack, and an eave or ridge edit recomputes both heights because the
        /// shape links them.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.EveHeight:
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);

                    break;
                case ObjectParameter.Depth:
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);

                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.Width:
                case ObjectParameter.Alpha:
                case ObjectParameter.D1:
                    EdgeShapeReferenceStackCompute(pParameter, (double)value);
                    break;
                case ObjectParameter.RidgeHeight:
                    ShapeReference.RidgeHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);

                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// Alpha has no dimension object, so the value goes straight to the base.
        /// </summary>
        void setAlpha(double value)
        {
            base.SetDimensionValue(ObjectParameter.Alpha, value);
        }

        /// <summary>
        /// Same order as the Depth case: the deltas are refreshed, D is replaced, and the W read
        /// back afterwards is what the base receives.
        /// </summary>
        void setWidth(double value)
        {
            mWidthDimension.UpdateDeltas();
            mWidthDimension.D = (double)value;
            base.SetDimensionValue(ObjectParameter.Width, mWidthDimension.W);
        }

        void setD1(double value)
        {
            mD1Dimension.UpdateDeltas();
            mD1Dimension.D = (double)value;
            base.SetDimensionValue(ObjectParameter.D1, mD1Dimension.W);
        }

        protected override void BeforeParameterSet()
        {
            // do nothing               
        }

        /// <summary>
        /// Every completed parameter set invalidates the geometry, so vertices and wireframe are
        /// rebuilt from the new values.
        /// </summary>
        protected override void AfterParameterSet()
        {
            base.InvalidateGeometry();
        }

        /// <summary>
        /// Applies the edit, moves it to the end of the stack, and solves the front entry from the
        /// other two; if the solved value is out of range, the edit is undone. With Depth 3000, D1
        /// 1000 and Width set to 4000, CalculateAlpha gives 90 + atan(0.5) ≈ 116.6, which lies in
        /// 90-160 and is kept; Width 500 would give about 166 and be reverted. Parameters not in
        /// the stack are ignored.
        /// </summary>
        private void EdgeShapeReferenceStackCompute(ObjectParameter Objparams, double value)
        {
            int index = EdgeShapeReferenceStack.IndexOf(Objparams);
            if (index == -1)
                return;

            // Read before the edit is applied, so a rejected result can restore it.
            double oldValue = (double)GetDimensionValue(Objparams);
            SetAngleWithD1Value(Objparams, value);
            // Moving the entry to the end marks it as most recently edited, and the new front
            // entry is the one solved.
            EdgeShapeReferenceStack.RemoveAt(index);
            EdgeShapeReferenceStack.Add(Objparams);

            ObjectParameter tmp = EdgeShapeReferenceStack[0];

            if (tmp == ObjectParameter.Alpha)
            {
                double tmpalpha = CalculateAlpha();
                if (tmpalpha >= (double)GetMinValue(ObjectParameter.Alpha) && tmpalpha <= (double)GetMaxValue(ObjectParameter.Alpha))
                {
                    setAlpha(tmpalpha);
                }
                else
                {
                    // Restores the old value through the same setter and reinserts the entry at
                    // its previous index, leaving the stack as it was before the call.
                    SetAngleWithD1Value(Objparams, oldValue);
                    EdgeShapeReferenceStack.Remove(Objparams);
                    EdgeShapeReferenceStack.Insert(index, Objparams);
                }
            }
            else if (tmp == ObjectParameter.D1)
            {
                // The upper bound is the current Depth, taken from GetMaxValue.
                double tmpd1 = CalculateD1();
                if (tmpd1 >= (double)GetMinValue(ObjectParameter.D1) && tmpd1 <= (double)GetMaxValue(ObjectParameter.D1))
                {
                    setD1(tmpd1);
                }
                else
                {
                    SetAngleWithD1Value(Objparams, oldValue);
                    EdgeShapeReferenceStack.Remove(Objparams);
                    EdgeShapeReferenceStack.Insert(index, Objparams);
                }
            }
            else
            {
                // With Alpha at 90 the tangent is 0 and the division gives infinity or NaN;
                // neither passes the range test, so the edit is reverted.
                double tmpwidth = CalculateWidth();
                if (tmpwidth >= (double)GetMinValue(ObjectParameter.Width) && tmpwidth <= (double)GetMaxValue(ObjectParameter.Width))
                {
                    setWidth(tmpwidth);
                }
                else
                {
                    SetAngleWithD1Value(Objparams, oldValue);
                    EdgeShapeReferenceStack.Remove(Objparams);
                    EdgeShapeReferenceStack.Insert(index, Objparams);
                }
            }
        }

        /// <summary>
        /// Dispatches to the matching setter; any parameter other than Alpha or D1 is treated as
        /// Width.
        /// </summary>
        private void SetAngleWithD1Value(ObjectParameter Objparams, double value)
        {
            if (Objparams == ObjectParameter.Alpha)
            {
                setAlpha(value);
            }
            else if (Objparams == ObjectParameter.D1)
            {
                setD1(value);
            }
            else
            {
                setWidth(value);
            }
        }

        /// <summary>
        /// Same formula as calculateAlpha but only returned. With Width 0 and Depth above D1, atan
        /// of +infinity is 90 degrees, so the result is 180 and fails the 160 limit.
        /// </summary>
        private double CalculateAlpha()
        {
            return 90.0 + (180.0 * Math.Atan((Depth - D1) / Width)) / Math.PI;
        }

        /// <summary>
        /// Width is the drop divided by tan(Alpha - 90): Depth 3000, D1 1000 and Alpha 135 give
        /// 2000 / 1 = 2000.
        /// </summary>
        private double CalculateWidth()
        {
            return (Depth - D1) / Math.Tan(((Alpha - 90) * Math.PI) / 180.0);
        }

        /// <summary>
        /// At Alpha 90 the tangent is 0, so D1 equals Depth and the slanted edge becomes
        /// perpendicular.
        /// </summary>
        private double CalculateD1()
        {
            return Depth - Width * Math.Tan((Alpha - 90) * Math.PI / 180.0);
        }

        /// <summary>
        /// Face 0 is the only connection face; the map is rebuilt with just that face so offset
        /// lookups use the midpoint of the x=0 edge, and Read calls this again after loading.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
        }


        /// <summary>
        /// Reads in the order Write emits: base data, a version byte, then Alpha, D1, Depth and
        /// Width. A zero version byte is followed by a second one that replaces it, and the version
        /// is not used further. Values go through the property setters, so each one calls
        /// BlockNotifyUndoRedo. A buffer already in error returns false before anything is read.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) { return false; }

            base.Read(buffer, linker);

            byte version;
            version = buffer.readByte("Version");
            if (version == 0)
            {
                version = buffer.readByte("Version");
            }
            

            Alpha = buffer.readDouble("Alpha");
            D1 = buffer.readDouble("D1");
            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");

            InitConnectionFaceOffset();

            return !buffer.error();
        }

        /// <summary>
        /// Always writes version 1, and the field order must stay matched with Read.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) { return false; }

            base.Write(buffer, linker);
            buffer.writeByte(1, "Version");

            buffer.writeDouble(Alpha, "Alpha");
            buffer.writeDouble(D1, "D1");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }

        /// <summary>
        /// Fixed type code for this block kind.
        /// </summary>
        public override byte GetTypeID()
        {
            return 24;
        }
    }
}
