/*
 * Models a building block whose plan is a right trapezoid with one raised corner, so its top is a
 * single sloped surface. Width, Depth, D1 and the corner angle Alpha are tied together by Alpha =
 * 90 + atan((Depth - D1) / Width) in degrees. Editing one of Width, D1 or Alpha through
 * SetDimensionValue recomputes whichever of the three was edited least recently, and rolls the
 * edit back if that result falls outside its limits. One connection face on the Depth edge carries
 * Depth, eave height and ridge height to and from a neighbouring block. CreateWireframe builds
 * eight vertices with their edges and faces, and Read and Write serialize the four sizes after the
 * base data.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using PBObjectParameter = Kernel.dotnet.Wireframe.ObjectParameter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Shed Roof
    /// </summary>
    public class PB023 : BuildingBlock, IBlock
    {
        /// <summary>
        /// Default sizes. The constructor derives Alpha from them: atan((3000 - 1000) / 2000) = 45
        /// degrees, plus 90, gives 135.
        /// </summary>
        private double mWidth = 2000;
        private double mDepth = 3000;
        private double mD1 = 1000;
        private double mAlpha = 0;

        private BlockDimension mWidthDimension;
        private BlockDimension mDepthDimension;
        private BlockDimension mD1Dimension;
        private SlopeShape _shapeReference;
        /// <summary>
        /// Holds Alpha, D1 and Width ordered from least to most recently edited. The first entry is
        /// the one EdgeShapeReferenceStackCompute recalculates after the other two change.
        /// </summary>
        private List<ObjectParameter> EdgeShapeReferenceStack;


        public double Depth /**< Depth*/
        {
            get { return mDepth; }
            set { BlockNotifyUndoRedo("Depth"); mDepth = value; }/**< Input: Depth*/
        }

        public double Width
        {
            get { return mWidth; }
            set { BlockNotifyUndoRedo("Width"); mWidth = value; }
        }

        public double D1
        {
            get { return mD1; }
            set { BlockNotifyUndoRedo("D1"); mD1 = value; }
        }

        public double Alpha
        {
            get { return mAlpha; }
            set { BlockNotifyUndoRedo("Alpha"); mAlpha = value; }
        }


        /// <summary>
        /// Fixed limits returned by GetMinValue and GetAbsoluteMaxValue. GetMaxValue uses Depth and
        /// 160 instead of d1MaxVal and alphaMaxVal.
        /// </summary>
        public readonly double d1MinVal = 300;
        public readonly double d1MaxVal = 10000;
        public readonly double alphaMinVal = 90;
        public readonly double alphaMaxVal = 175;

        public SlopeShape ShapeReference
        {
            get { return _shapeReference; }
            set{ BlockNotifyUndoRedo("ShapeReference"); _shapeReference = value; }
        }

        /// <summary>
        /// Builds a new SingleSlopeShape bound to the Depth parameter and its dimension on every
        /// read, so no instance is shared between calls.
        /// </summary>
        public SlopeShape Shape
        {
            get { return new SingleSlopeShape(this, PBObjectParameter.Depth, mDepthDimension); }
        }


        /// <summary>
        /// Reports the parameter at the front of the stack, which is the one the next Width, D1 or
        /// Alpha edit will recompute.
        /// </summary>
        public ObjectParameter getFreeDimensionParameter() { return EdgeShapeReferenceStack[0]; }

        public ParametricObjectDimension AngleDimension { get { return new AngleDimension(Alpha, PBObjectParameter.Alpha, this); } }

        /// <summary>
        /// Builds a fresh map on each call with the three linear dimensions. Alpha is absent
        /// because it is exposed through AngleDimension instead.
        /// </summary>
        public Dictionary<Kernel.dotnet.Wireframe.ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<Kernel.dotnet.Wireframe.ObjectParameter, BlockDimension> dimensions = new Dictionary<Kernel.dotnet.Wireframe.ObjectParameter, BlockDimension>();
                dimensions.Add(PBObjectParameter.Width, mWidthDimension);
                dimensions.Add(PBObjectParameter.Depth, mDepthDimension);
                dimensions.Add(PBObjectParameter.D1, mD1Dimension);
                return dimensions;
            }
        }

        public PB023() : base() 
        {
            // The face's direction (1, 0) and Width = Depth match the plan edge x = 0, which runs
            // from (0, 0) to (0, -Depth) before the block transform.
            Face01 face1 = new Face01(new Vect2(1, 0), ConnectionSide.Right, this);
            face1.RidgeHeight = this.RidgeHeight;//决定顶面ConnectionFace的个体属性不直接从配置文件中读取
            face1.EveHeight = this.EveHeight;
            face1.Width = Depth;
            AddConnectionFace(face1, RightTrapezoidFaceOrigo);//添加顶部 ConnectionFace
            // Must follow the size defaults so that Alpha agrees with Width, Depth and D1 from the
            // start.
            calculateAlpha();
            InitConnectionFaceOffset();


            // The numbers passed to each PBlockDimentionCotationType are kept as given. Each
            // BlockDimension gets one entry per cotation type it supports.
            mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]{
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5, 9,eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 5,eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RUndefined, 3, 7,eBlockDimentionCotationTypeParameter.Undefined) });

            mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]{
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RUndefined, 5, 8,eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 7, 10,eBlockDimentionCotationTypeParameter.Width_R),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 3, 7,eBlockDimentionCotationTypeParameter.Width_ML) });

            mD1Dimension = new BlockDimension(this, new PBlockDimentionCotationType[]{
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5, 8,eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 5, eBlockDimentionCotationTypeParameter.Width_MR) });

            // Alpha goes first, so the first edit of D1 or Width recomputes the angle, not another
            // size.
            EdgeShapeReferenceStack = new List<ObjectParameter>();

            EdgeShapeReferenceStack.Add(PBObjectParameter.Alpha);
            EdgeShapeReferenceStack.Add(PBObjectParameter.D1);
            EdgeShapeReferenceStack.Add(PBObjectParameter.Width);
        }



        /// <summary>
        /// Writes the field directly, so no undo notification is raised while the constructor runs.
        /// </summary>
        private void calculateAlpha()
        {
            mAlpha = 180 * Math.Atan((Depth - D1) / Width) / Math.PI + 90;
        }

        private void calculateD1()
        {
            mD1 = Depth - Math.Tan((mAlpha - 90) / 180 * Math.PI) * Width;
        }

        /// <summary>
        /// Returns the midpoint of the connecting edge, (0, -Depth/2, 0) in block space, mapped
        /// through Transform. InitConnectionFaceOffset registers it as the face's offset.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -Depth / 2, 0));
        }



        /// <summary>
        /// Unchecked sync from a neighbour: the face's Width becomes this block's Depth, and the
        /// heights are copied as given. Other face types are ignored.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 face01 = pConnectionFace as Face01;
            if (face01 != null)
            {
                Depth = face01.Width;
                EveHeight = face01.EveHeight;
                RidgeHeight = face01.RidgeHeight;
                // TotalHeight is always kept as RidgeHeight plus the series offset. Every branch
                // that changes RidgeHeight repeats this.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                foreach (ConnectionFace conenctionFace in ConnectionFaces)
                {
                    conenctionFace.SynchronizeParameters(face01);
                }
            }
        }
        /// <summary>
        /// Checked sync: clamps the incoming Depth, EveHeight and RidgeHeight to this block's
        /// limits. Returns this block if any value was clamped, or null if all were accepted.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {

            BuildingBlock returnBlock = null;
            Face01 face01 = pConnectionFace as Face01;
            if (face01 != null)
            {
                if (face01.Width > (double)GetMaxValue(PBObjectParameter.Depth))
                {
                    Depth = (double)GetMaxValue(PBObjectParameter.Depth);
                    returnBlock = this;
                }
                else if (face01.Width < (double)GetMinValue(PBObjectParameter.Depth))
                {
                    Depth = (double)GetMinValue(PBObjectParameter.Depth);
                    returnBlock = this;
                }
                else
                    Depth = face01.Width;

                // Keeps D1 no greater than Depth, matching GetMaxValue for D1. This adjustment
                // alone does not mark the block as clamped.
                if (Depth < D1)
                {
                    D1 = Depth;
                }

                // RidgeHeight is capped first because the EveHeight maximum below is RidgeHeight
                // minus RidgeEveMinimumDifference. Reading the old ridge value here would use a
                // stale bound.
                RidgeHeight = Math.Min(face01.RidgeHeight, (double)GetMaxValue(PBObjectParameter.RidgeHeight));
                if (face01.EveHeight > (double)GetMaxValue(PBObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMaxValue(PBObjectParameter.EveHeight);
                    returnBlock = this;
                }
                else if (face01.EveHeight < (double)GetMinValue(PBObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMinValue(PBObjectParameter.EveHeight);
                    returnBlock = this;
                }
                else
                    EveHeight = face01.EveHeight;

                // The RidgeHeight minimum depends on the EveHeight just settled, so this clamp
                // must come after the eave clamp.
                if (face01.RidgeHeight > (double)GetMaxValue(PBObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMaxValue(PBObjectParameter.RidgeHeight);
                    returnBlock = this;
                }
                else if (face01.RidgeHeight < (double)GetMinValue(PBObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMinValue(PBObjectParameter.RidgeHeight);
                    returnBlock = this;
                }
                else
                    RidgeHeight = face01.RidgeHeight;


                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                // With no clamping, the faces simply mirror the neighbour. Otherwise each face
                // receives the clamped values so it does not keep the rejected ones.
                if (returnBlock == null)
                {
                    foreach (ConnectionFace conenctionFace in ConnectionFaces)
                    {
                        conenctionFace.SynchronizeParameters(face01);
                    }
                }
                else
                {
                    foreach (ConnectionFace conenctionFace in ConnectionFaces)
                    {
                        conenctionFace.UpdateParameters(PBObjectParameter.Depth, Depth);
                        conenctionFace.UpdateParameters(PBObjectParameter.EveHeight, EveHeight);
                        conenctionFace.UpdateParameters(PBObjectParameter.RidgeHeight, RidgeHeight);
                    }
                }
            }
            return returnBlock;
        }


        /// <summary>
        /// Returns null for any parameter not listed. Callers here unbox the result to double, so
        /// they only ask for listed parameters.
        /// </summary>
        public override Object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case PBObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case PBObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                case PBObjectParameter.D1:
                    return d1MinVal;
                case PBObjectParameter.Alpha:
                    return alphaMinVal;
                case PBObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case PBObjectParameter.RidgeHeight:
                case PBObjectParameter.TotalHeight:
                    // The ridge must be at least RidgeEveMinimumDifference above the current eave.
                    // For example, an eave of 2500 and a difference of 200 give a minimum of 2700
                    // unless the configured minimum is higher.
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
            }
            return null;
        }


        public override Object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case PBObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case PBObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case PBObjectParameter.D1:
                    // D1 may reach Depth. At that point the plan is a rectangle and Alpha is 90.
                    return Depth;
                case PBObjectParameter.Alpha:
                    return 160d;
                case PBObjectParameter.EveHeight:
                    // The upper mirror of the ridge minimum: the eave stays at least
                    // RidgeEveMinimumDifference below the current ridge.
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case PBObjectParameter.RidgeHeight:
                case PBObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }
            return null;
        }

        /// <summary>
        /// Only Alpha has a separate absolute ceiling, 175, beyond the normal 160. Every other
        /// parameter falls back to GetMaxValue.
        /// </summary>
        public override Object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case PBObjectParameter.Alpha:
                    return alphaMaxVal;
                default:
                    return GetMaxValue(paramType);
            }
        }

        /// <summary>
        /// Alpha and the heights are not handled here and go to the base implementation.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case PBObjectParameter.Depth: return mDepth;
                case PBObjectParameter.Width: return mWidth;
                case PBObjectParameter.D1: return mD1;
            }
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Snapshot of seven current values, read through the property getters.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> parameters = new Dictionary<ObjectParameter, object>();
            parameters.Add(PBObjectParameter.Depth, Depth);
            parameters.Add(PBObjectParameter.Width, Width);
            parameters.Add(PBObjectParameter.D1, D1);
            parameters.Add(PBObjectParameter.Alpha, Alpha);
            parameters.Add(PBObjectParameter.RidgeHeight, RidgeHeight);
            parameters.Add(PBObjectParameter.EveHeight, EveHeight);
            parameters.Add(PBObjectParameter.TotalHeight, TotalHeight);
            return parameters;
        }


        /// <summary>
        /// Only Depth and the two heights are pushed to the connection faces. Width, D1 and Alpha
        /// stay local to this block.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, Object value)
        {
            switch (param)
            {
                case PBObjectParameter.Depth:
                    Depth = (double)value;
                    foreach (ConnectionFace conenctionFace in ConnectionFaces)
                    {
                        conenctionFace.UpdateParameters(param, (double)value);
                    }
                    break;

                case PBObjectParameter.Width:
                    Width = (double)value;
                    break;

                case PBObjectParameter.D1:
                    D1 = (double)value;
                    break;

                case PBObjectParameter.Alpha:
                    // Skips an Alpha write that is approximately equal to the current value, so
                    // the setter's undo/redo notification is not raised for no change.
                    if (!ApproximateComparer.Default.Equals(Alpha, (double)value))
                    {
                        Alpha = (double)value;
                    }
                    break;
                case PBObjectParameter.RidgeHeight:
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace conenctionFace in ConnectionFaces)
                    {
                        conenctionFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case PBObjectParameter.EveHeight:
                    EveHeight = (double)value;
                    foreach (ConnectionFace conenctionFace in ConnectionFaces)
                    {
                        conenctionFace.UpdateParameters(param, (double)value);
                    }
                    break;
            }
        }
        /// <summary>
        /// Plan outline in block space, from the corner at the ridge going round. With the defaults
        /// it is (0,0), (-2000,0), (-2000,-1000), (0,-3000), each mapped through Transform.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();
            mActVertices.Add(Transform(new Vect2(0, 0)));
            mActVertices.Add(Transform(new Vect2(-Width, 0)));
            mActVertices.Add(Transform(new Vect2(-Width, -D1)));
            mActVertices.Add(Transform(new Vect2(0, -Depth)));
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();
            List<WireframeVertex> points = new List<WireframeVertex>();
            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();
            WireframeVertex v;

            // Vertices 0-3 are the plan corners at z = 0, and 4-7 sit above them in the same
            // order.
            int verticesNumber = mActVertices.Count;
            foreach (Vect2 vertex in mActVertices)
            {
                v = wireframe.AddVertex(new Vect3(vertex.x, vertex.y, 0), null);
                vertices.Add(v);
            }
            for (int i = 0; i < verticesNumber; i++)
            {
                // Only the corner above plan vertex 0 rises to RidgeHeight, while the other three
                // stay at EveHeight. That single raised corner is what makes the top slope.
                if (i == 0)
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
                else
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);
                vertices.Add(v);
            }

            // The edges on the connecting side are tagged with this connection: ground 3-0, back
            // 0-4, wall 3-7 and roof 7-4. The remaining edges are untagged.
            Connection connection = GetConnection(ConnectionFaces.First());
            AddEdge(vertices[0], vertices[1], wireframe);
            AddEdge(vertices[1], vertices[2], wireframe);
            AddEdge(vertices[2], vertices[3], wireframe);
            AddEdge(vertices[3], vertices[0], ConnectionFaceEdgeType.GroundEdge, connection, wireframe);


            AddEdge(vertices[0], vertices[4], ConnectionFaceEdgeType.BackEdge, connection, wireframe);
            AddEdge(vertices[1], vertices[5], wireframe);
            AddEdge(vertices[2], vertices[6], wireframe);
            AddEdge(vertices[3], vertices[7], ConnectionFaceEdgeType.WallEdge, connection, wireframe);



            AddEdge(vertices[4], vertices[5], wireframe);
            AddEdge(vertices[5], vertices[6], wireframe);
            AddEdge(vertices[6], vertices[7], wireframe);
            AddEdge(vertices[7], vertices[4], ConnectionFaceEdgeType.RoofEdge, connection, wireframe);

            // With one raised corner the top quadrilateral is generally not planar, so the
            // diagonal 4-6 splits it into the two triangular faces created below.
            AddEdge(vertices[4], vertices[6], wireframe);

            // Face IDs are ID * 100 plus an offset from 0 to 5. The offset-0 face on the
            // connecting side is omitted when a neighbour already occupies it.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)//创建后侧墙面FACE
                CreateFace(wireframe, vertices, new int[] { 3, 0, 4, 7 }).BlockFaceID = ID * 100;
            CreateFace(wireframe, vertices, new int[] { 1, 2, 6, 5 }).BlockFaceID = ID * 100 + 1;
            CreateFace(wireframe, vertices, new int[] { 2, 3, 7, 6 }).BlockFaceID = ID * 100 + 2;
            CreateFace(wireframe, vertices, new int[] { 5, 6, 4 }).BlockFaceID = ID * 100 + 3;
            CreateFace(wireframe, vertices, new int[] { 6, 7, 4 }).BlockFaceID = ID * 100 + 4;
            // Bottom face, listed in reverse plan order 3, 2, 1, 0.
            CreateFace(wireframe, vertices, new int[] { 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 5;

            wireframe.EndOperation(EndOperationTasks.DxfGeneration);
        }

        /// <summary>
        /// Always clears the old dimensions, but rebuilds them only when the chain holds more than
        /// one block. Each dimension is offset by Spacing away from the outline.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            if (Chain.BlockCount > 1)
            {
                // Width
                Vect2 start = Transform(new Vect2(-Width, -Depth));
                Vect2 end = Transform(new Vect2(0, -Depth));
                mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(start, 0), new Vect3(end, 0),
                    TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), PBObjectParameter.Width, this));

                // Depth
                start = Transform(new Vect2(0, 0));
                end = Transform(new Vect2(0, -Depth));
                mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(start, 0), new Vect3(end, 0),
                    TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)), PBObjectParameter.Depth, this));


                // D1
                start = Transform(new Vect2(-Width, 0));
                end = Transform(new Vect2(-Width, -D1));
                mDimensions.Add(mD1Dimension.CreateDimension(new Vect3(start, 0), new Vect3(end, 0),
                    TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), PBObjectParameter.D1, this));

                //EveHeight
                start = Transform(new Vect2(0, -Depth));
                end = start;
                mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(start, 0), new Vect3(end, EveHeight),
                    TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), PBObjectParameter.EveHeight, this));

                //RidgeHeight

                start = Transform(new Vect2(0, 0));
                end = start;
                mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(start, 0), new Vect3(end, RidgeHeight),
                    TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), PBObjectParameter.RidgeHeight, this));
            }
        }


        /// <summary>
        /// Loads the block's current sizes into each linear dimension's D value. InitDimensions
        /// does the same for W.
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
        /// Width and D1 call UpdateDeltas(true) while Depth calls it without the flag. The shape
        /// reference is then recomputed from W.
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
        /// Reports no values: all three outputs are zero and the result is false.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0; H1 = 0; H2 = 0;
            return false;
        }

        /// <summary>
        /// Plan vertex 2, where Alpha is measured. The edge to vertex 1 points along +y, and the
        /// edge to vertex 3 is (Width, -(Depth - D1)). With Width 2000 and Depth - D1 2000, the
        /// angle between them is 135 degrees.
        /// </summary>
        public Vect3 AngleCoord()
        {
            return new Vect3(Transform(new Vect2(-Width, -D1)), 0);
        }

        /// <summary>
        /// Returns the D side of each dimension. Alpha has no BlockDimension, so its own value is
        /// returned.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case PBObjectParameter.Alpha:
                    return Alpha;
                case PBObjectParameter.EveHeight:
                    return ShapeReference.EveHeight.D;
                case PBObjectParameter.Depth:
                    return mDepthDimension.D;
                case PBObjectParameter.Width:
                    return mWidthDimension.D;
                case PBObjectParameter.RidgeHeight:
                    return ShapeReference.RidgeHeight.D;
                case PBObjectParameter.D1:
                    return mD1Dimension.D;
            }
            return base.GetDimensionValue(paramType);
        }
        public override void SetDimensionValue(ObjectParameter pParameter, Object value)
        {
            switch (pParameter)
            {
                // Height edits go through the shape reference: set D, recompute, then write back
                // both resulting W heights, since changing one height can move the other.
                case PBObjectParameter.EveHeight:
                    ShapeReference.EveHeight.D = (double)value;

                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(PBObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(PBObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);

                    break;
                case PBObjectParameter.Depth:
                    // Deltas are refreshed before D is overwritten. The W that results is what
                    // reaches the block.
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(PBObjectParameter.Depth, mDepthDimension.W);

                    // After Depth changes, the block and its shape reference are re-synchronised
                    // before the heights are recomputed and written back.
                    BlockUpdater.Update(this);//同步block参数
                    BlockUpdater.UpdateShapeReference(this);//shapeReference参数
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(PBObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(PBObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;


                // These three are linked by the Alpha formula, so they go through the stack logic
                // instead of being set alone.
                case PBObjectParameter.Width:
                case PBObjectParameter.Alpha:
                case PBObjectParameter.D1:
                    EdgeShapeReferenceStackCompute(pParameter, (double)value);
                    break;

                case PBObjectParameter.RidgeHeight:
                    ShapeReference.RidgeHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(PBObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(PBObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }
        private void setAlpha(double value)
        {
            base.SetDimensionValue(PBObjectParameter.Alpha, value);
        }
        /// <summary>
        /// Same order as the Depth branch: update the deltas, assign D, then hand the dimension's W
        /// to the base setter.
        /// </summary>
        private void setWidth(double value)
        {
            mWidthDimension.UpdateDeltas();
            mWidthDimension.D = (double)value;
            base.SetDimensionValue(PBObjectParameter.Width, mWidthDimension.W);
        }
        private void setD1(double value)
        {
            mD1Dimension.UpdateDeltas();
            mD1Dimension.D = (double)value;
            base.SetDimensionValue(PBObjectParameter.D1, mD1Dimension.W);
        }
        protected override void BeforeParameterSet()
        {
        }
        /// <summary>
        /// Runs after a parameter is written. It invalidates the geometry so outlines built from
        /// the old sizes are not reused.
        /// </summary>
        protected override void AfterParameterSet()
        {
            InvalidateGeometry();
        }
        /// <summary>
        /// Applies the edited value and moves that parameter to the end of the stack, then
        /// recomputes the parameter now at the front. If that result is outside its GetMinValue and
        /// GetMaxValue range, the edit is reverted and the stack order restored. For example, from
        /// [Alpha, D1, Width], setting D1 gives [Alpha, Width, D1] and recomputes Alpha. Setting
        /// Alpha next gives [Width, D1, Alpha] and recomputes Width.
        /// </summary>
        private void EdgeShapeReferenceStackCompute(ObjectParameter Objparams, double value)
        {
            int index = EdgeShapeReferenceStack.IndexOf(Objparams);
            // A parameter outside the stack is ignored.
            if (index == -1)
                return;
            // The prior value is kept so that a rejected edit can be undone.
            double initParamValue = (double)GetDimensionValue(Objparams);
            SetAngleWithD1Value(Objparams, value);
            // moving value to the end of the stack
            EdgeShapeReferenceStack.RemoveAt(index);
            EdgeShapeReferenceStack.Add(Objparams);

            ObjectParameter topstackObjparams = EdgeShapeReferenceStack[0];
            if (topstackObjparams == PBObjectParameter.Alpha)//reference geometry
            {
                double value2 = CalculateAlpha();
                // Alpha must lie between 90 and 160 as GetMinValue and GetMaxValue report. D1
                // larger than Depth makes the angle fall below 90, so that edit is rejected.
                if (value2 >= (double)GetMinValue(PBObjectParameter.Alpha) && value2 <= (double)GetMaxValue(PBObjectParameter.Alpha))
                {
                    setAlpha(value2);
                }
                else
                {
                    SetAngleWithD1Value(Objparams, initParamValue);
                    // Remove takes the entry just appended at the end, and Insert puts it back at
                    // its old index, so the order returns to what it was before the edit.
                    EdgeShapeReferenceStack.Remove(Objparams);
                    EdgeShapeReferenceStack.Insert(index, Objparams);
                }
            }
            else if (topstackObjparams == PBObjectParameter.D1)
            {
                double value2 = CalculateD1();
                // D1 is accepted only between 300 and the current Depth.
                if (value2 >= (double)GetMinValue(PBObjectParameter.D1) && value2 <= (double)GetMaxValue(PBObjectParameter.D1))
                {
                    setD1(value2);
                }
                else
                {
                    SetAngleWithD1Value(Objparams, initParamValue);
                    EdgeShapeReferenceStack.Remove(Objparams);
                    EdgeShapeReferenceStack.Insert(index, Objparams);

                }
            }
            else
            {
                // At Alpha 90 the tangent is zero, so Width comes out infinite, or NaN when Depth
                // equals D1. Either fails this range test and the edit is rolled back.
                double value2 = CalculateWidth();
                if (value2 >= (double)GetMinValue(PBObjectParameter.Width) && value2 <= (double)GetMaxValue(PBObjectParameter.Width))
                {
                    setWidth(value2);
                }
                else
                {
                    SetAngleWithD1Value(Objparams, initParamValue);
                    EdgeShapeReferenceStack.Remove(Objparams);
                    EdgeShapeReferenceStack.Insert(index, Objparams);
                }
            }
        }
        /// <summary>
        /// Routes a value to the matching setter. Anything other than Alpha or D1 is treated as
        /// Width.
        /// </summary>
        private void SetAngleWithD1Value(ObjectParameter Objparams, double value)
        {
            if (Objparams == PBObjectParameter.Alpha)
            {
                setAlpha(value);
            }
            else if (Objparams == PBObjectParameter.D1)
            {
                setD1(value);
            }
            else
            {
                setWidth(value);
            }
        }
        /// <summary>
        /// Inverse pairs with CalculateWidth and CalculateD1 over the same triangle, whose legs are
        /// Width and Depth - D1. With 2000 and 2000, the angle is 90 + 45 = 135.
        /// </summary>
        private double CalculateAlpha()
        {
            return 90 + 180 * Math.Atan((Depth - D1) / Width) / Math.PI;
        }
        private double CalculateWidth()
        {
            return (Depth - D1) / Math.Tan((Alpha - 90) * Math.PI / 180);
        }
        private double CalculateD1()
        {
            return Depth - Width * Math.Tan((Alpha - 90) * Math.PI / 180);
        }

        /// <summary>
        /// Face 0 is the block's only connection face. Its offset is recomputed from
        /// RightTrapezoidFaceOrigo, which follows the current Depth.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], RightTrapezoidFaceOrigo);
        }

        /// <summary>
        /// Reads the base data first and then this block's fields, in the same order Write emits
        /// them. A leading version byte of 0 is followed by a second version byte, which replaces
        /// it.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            base.Read(buffer, linker);
            byte version = buffer.readByte("Version");
            if (version == 0)
            {
                version = buffer.readByte("Version");
            }
            // These go through the property setters, so each raises an undo/redo notification.
            // Alpha is read as stored, not recomputed from the sizes.
            Alpha = buffer.readDouble("Alpha");
            D1 = buffer.readDouble("D1");
            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");
            // The connection face offset is re-registered after loading, so it is tied to the
            // loaded state.
            InitConnectionFaceOffset();

            return !buffer.error();
        }
        /// <summary>
        /// Writes nothing when the buffer is already in error. Otherwise it writes version 1
        /// followed by Alpha, D1, Depth and Width.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (!buffer.error())
            {
                base.Write(buffer, linker);
                buffer.writeByte(1/*version*/, "Version");
                buffer.writeDouble(Alpha, "Alpha");
                buffer.writeDouble(D1, "D1");
                buffer.writeDouble(Depth, "Depth");
                buffer.writeDouble(Width, "Width");
            }
            return !buffer.error();
        }
        /// <summary>
        /// Fixed type identifier for this block class.
        /// </summary>
        public override byte GetTypeID()
        {
            return 23;
        }
    }
}
