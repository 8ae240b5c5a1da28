/*
 * Models a parametric building block with a rectangular footprint and a double-slope roof whose
 * ridge runs front to back along its centre line. Width and Depth are stored here, and the eave
 * and ridge heights come from the base class. The two connection faces at the front and back edges
 * exchange width and heights with neighbouring blocks, clamped to the configured limits. The same
 * values drive the footprint vertices, the 3D wireframe, the on-screen dimensions and the linked
 * shape reference. State is saved and restored through a versioned memory buffer.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public class PB011 : BuildingBlock, IBlock
    {
        /// <summary>
        /// Width across the gable (x axis). The undo/redo notification runs while the field still
        /// holds the old value.
        /// </summary>
        public double Width
        {
            get {return mWidth;}
            set
            {
                BlockNotifyUndoRedo("Width");
                mWidth = value;
            }
        }

        /// <summary>
        /// Depth along the ridge (y axis). The back connection face sits at y = -Depth.
        /// </summary>
        public double Depth
        {
            get {return mDepth;}
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
            }
        }

        /// <summary>
        /// Shape used by CreateDimensions, GetDimensionValue and SetDimensionValue. Those calls
        /// dereference it without a check, so it must be assigned before any of them run.
        /// </summary>
        public SlopeShape ShapeReference
        {
            get {return _shapeReference;}
            set
            {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
        }

        /// <summary>
        /// Builds a new DoubleSlopeShape on each read, tied to the width dimension. Unlike
        /// ShapeReference, nothing is cached.
        /// </summary>
        public SlopeShape Shape
        {
            get { return new DoubleSlopeShape(this, ObjectParameter.ePB101_Width, mWidthDimension); }
        }

        /// <summary>
        /// Returns a new two-entry map on each call, so callers may change it without affecting the
        /// block.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> dimension = new Dictionary<ObjectParameter, BlockDimension>();
                dimension.Add(ObjectParameter.ePB101_Width, mWidthDimension);
                dimension.Add(ObjectParameter.ePB101_Depth, mDepthDimension);
                return dimension;
            }
        }

        private BlockDimension mWidthDimension;
        private BlockDimension mDepthDimension;

        /// <summary>
        /// Default footprint in model units, 4000 wide by 3000 deep. These initializers run before
        /// the constructor body, so the connection faces start with Width 4000.
        /// </summary>
        private double mWidth = 4000;
        private double mDepth = 3000;
        private SlopeShape _shapeReference;

        /// <summary>
        /// Face 0 faces +y and sits at the local origin. Face 1 faces -y and sits at the back edge.
        /// Other methods rely on this index order: the wireframe edges, the gable faces and the
        /// offsets all use ConnectionFaces[0] and [1].
        /// </summary>
        public PB011()
        {
            Face02 con0 = new Face02((new Vect2(0, 1)), ConnectionSide.Neutral, this);
            Face02 con1 = new Face02((new Vect2(0, -1)), ConnectionSide.Neutral, this);

            con0.RidgeHeight = RidgeHeight;
            con0.EveHeight = EveHeight;
            con0.Width = Width;

            con1.RidgeHeight = RidgeHeight;
            con1.EveHeight = EveHeight;
            con1.Width = Width;

            AddConnectionFace(con0, new OffsetCalculator(Shape02TopFaceOrigo));
            AddConnectionFace(con1, new OffsetCalculator(Shape02BottomFaceOrigo));
            // Rebuilds the offset table and assigns NumericIds 0 and 1 after both faces are added.
            InitConnectionFaceOffset();

            mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 11, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5, 4, eBlockDimentionCotationTypeParameter.Width_R), new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 12, eBlockDimentionCotationTypeParameter.Width_ML), new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 7, 7, eBlockDimentionCotationTypeParameter.Width_L));
            mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 4, 9, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 0, 10, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5, 5, eBlockDimentionCotationTypeParameter.Width_ML), new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 11, eBlockDimentionCotationTypeParameter.Width_ML));
        }

        /// <summary>
        /// Anchor of the front connection face: the local origin mapped through the block
        /// transform.
        /// </summary>
        public Vect3 Shape02TopFaceOrigo()
        {
            return Transform(Vect3.Zero);
        }

        /// <summary>
        /// Anchor of the back face. It is computed on every call, so it follows later Depth
        /// changes.
        /// </summary>
        public Vect3 Shape02BottomFaceOrigo()
        {
            return Transform(new Vect3(0, -Depth, 0));
        }


        /// <summary>
        /// Copies the neighbour's gable width and heights without any limit check, then aligns both
        /// faces with the incoming face. The loop casts each connection face to Face02, so a face
        /// of any other type would throw InvalidCastException.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face02 cface02 = pConnectionFace as Face02;
            if (cface02 != null)
            {
                Width = cface02.Width;
                EveHeight = cface02.EveHeight;
                RidgeHeight = cface02.RidgeHeight;
                // TotalHeight is always ridge plus the series offset, e.g. 4500 + 200 = 4700.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                foreach (Face02 face02 in ConnectionFaces)
                    face02.SynchronizeParameters(cface02);
            }
        }

        /// <summary>
        /// Same copy as UpdateParametersImpl, but each value is clamped to its limits. Returns this
        /// when any value was clamped, and null when all were accepted. Non-Face02 faces are
        /// ignored and give null.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock buildingBlock = null;
            Face02 cface02 = pConnectionFace as Face02;

            if (cface02 != null)
            {
                // The face's width maps to this block's Width, but it is checked against the
                // ePB101_Depth limits. That is the key under which the faces carry it (see
                // SetParameterImpl).
                if (cface02.Width > (double)GetMaxValue(ObjectParameter.ePB101_Depth))
                {
                    Width = (double)GetMaxValue(ObjectParameter.ePB101_Depth);
                    buildingBlock = this;
                }
                else if (cface02.Width < (double)GetMinValue(ObjectParameter.ePB101_Depth))
                {
                    Width = (double)GetMinValue(ObjectParameter.ePB101_Depth);
                    buildingBlock = this;
                }
                else
                    Width = cface02.Width;


                // The eave limits depend on RidgeHeight (see GetMaxValue), so the incoming ridge,
                // capped at its maximum, is set first; the ridge is checked fully after the eave.
                RidgeHeight = Math.Min(cface02.RidgeHeight, (double)GetMaxValue(ObjectParameter.ePB101_RidgeHeight));
                // With ridge R and minimum gap g, an incoming eave above min(config max, R - g) is
                // lowered to that bound.
                if (cface02.EveHeight > (double)GetMaxValue(ObjectParameter.ePB101_EveHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.ePB101_EveHeight);
                    buildingBlock = this;
                }
                else if (cface02.EveHeight < (double)GetMinValue(ObjectParameter.ePB101_EveHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.ePB101_EveHeight);
                    buildingBlock = this;
                }
                else
                    EveHeight = cface02.EveHeight;



                // Rechecked against the full limits, including the lower bound Max(config min,
                // EveHeight + g), which now uses the eave just set.
                if (cface02.RidgeHeight > (double)GetMaxValue(ObjectParameter.ePB101_RidgeHeight))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.ePB101_RidgeHeight);
                    buildingBlock = this;
                }
                else if (cface02.RidgeHeight < (double)GetMinValue(ObjectParameter.ePB101_RidgeHeight))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.ePB101_RidgeHeight);
                    buildingBlock = this;
                }
                else
                    RidgeHeight = cface02.RidgeHeight;

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Without clamping, the faces simply take the neighbour's values. Otherwise each
                // face receives the corrected values one parameter at a time, with width sent as
                // ePB101_Depth.
                if (buildingBlock == null)
                {
                    foreach (ConnectionFace face in ConnectionFaces)
                        face.SynchronizeParameters(cface02);
                }
                else
                {
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(ObjectParameter.ePB101_Depth, Width);
                        face.UpdateParameters(ObjectParameter.ePB101_EveHeight, EveHeight);
                        face.UpdateParameters(ObjectParameter.ePB101_RidgeHeight, RidgeHeight);
                    }
                }
            }
            return buildingBlock;
        }

        /// <summary>
        /// Limits are boxed doubles, and any unlisted parameter gives null. The ridge minimum
        /// tracks the current eave, and the eave maximum tracks the current ridge. Together they
        /// keep the ridge at least RidgeEveMinimumDifference above the eave.
        /// </summary>
        public override Object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.ePB101_Depth: return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.ePB101_Width: return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.ePB101_EveHeight: return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                // TotalHeight shares the ridge limits.
                case ObjectParameter.ePB101_TotalHeight:
                case ObjectParameter.ePB101_RidgeHeight: 
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + BuildingBlock.RidgeEveMinimumDifference);
            }
            return null;
        }

        public override Object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.ePB101_Depth: return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.ePB101_Width: return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.ePB101_EveHeight: return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - BuildingBlock.RidgeEveMinimumDifference);
                case ObjectParameter.ePB101_TotalHeight:
                case ObjectParameter.ePB101_RidgeHeight: return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }
            return null;
        }

        /// <summary>
        /// Width and Depth come from the fields. Every other parameter is delegated to the base
        /// class.
        /// </summary>
        public override Object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.ePB101_Width: return mWidth;
                case ObjectParameter.ePB101_Depth: return mDepth;
            }
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Returns a new snapshot on each call, with all five values read through the properties.
        /// </summary>
        public override Dictionary<ObjectParameter, Object> GetParameters()
        {
            Dictionary<ObjectParameter, Object> param = new Dictionary<ObjectParameter, Object>();
            param.Add(ObjectParameter.ePB101_Depth, Depth);
            param.Add(ObjectParameter.ePB101_Width, Width);
            param.Add(ObjectParameter.ePB101_RidgeHeight, RidgeHeight);
            param.Add(ObjectParameter.ePB101_EveHeight, EveHeight);
            param.Add(ObjectParameter.ePB101_TotalHeight, TotalHeight);
            return param;
        }

        /// <summary>
        /// value must be a boxed double, or the unboxing cast throws. Depth changes only this
        /// block, because the faces do not carry it. The ridge updates TotalHeight and the faces.
        /// The eave updates the faces but not TotalHeight.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, Object value)
        {
            switch (param)
            {
                case ObjectParameter.ePB101_Depth:
                    Depth = (double)value;
                    break;
                case ObjectParameter.ePB101_RidgeHeight:
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace face in ConnectionFaces)
                        face.UpdateParameters(param, (double)value);
                    break;
                case ObjectParameter.ePB101_EveHeight:
                    EveHeight = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                        face.UpdateParameters(param, (double)value);
                    break;
                case ObjectParameter.ePB101_Width:
                    Width = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                        face.UpdateParameters(ObjectParameter.ePB101_Depth, (double)value);
                    break;
            }
        }

        /// <summary>
        /// Six footprint points going round the rectangle, with midpoints 2 and 5 on the back and
        /// front edges under the ridge. With the defaults they are (-2000,0), (-2000,-3000),
        /// (0,-3000), (2000,-3000), (2000,0) and (0,0), before Transform.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            mActVertices.Add(Transform(new Vect2(-Width / 2, 0)));
            mActVertices.Add(Transform(new Vect2(-Width / 2, -Depth)));
            mActVertices.Add(Transform(new Vect2(0, -Depth)));
            mActVertices.Add(Transform(new Vect2(Width / 2, -Depth)));
            mActVertices.Add(Transform(new Vect2(Width / 2, 0)));
            mActVertices.Add(Transform(new Vect2(0, 0)));
        }

        /// <summary>
        /// Vertices 0-5 are the footprint at z = 0. Vertices 6-11 repeat them at eave height,
        /// except 8 and 11, which rise to the ridge. All edges and faces are added between
        /// BeginOperation and EndOperation, and the closing call asks for triangulation.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();
            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();

            foreach (Vect2 v in mActVertices)
            {
                WireframeVertex actVertex = wireframe.AddVertex(new Vect3(v, 0));
                vertices.Add(actVertex);
            }

            for (int i = 0; i < mActVertices.Count; i++)
            {
                WireframeVertex actVertex;

                if ((i == 2) || (i == 5))
                    actVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else 
                    actVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                
                vertices.Add(actVertex);
            }

            // Edges tagged with a connection are linked to the neighbour on that side: con0 for
            // the front, con1 for the back.
            Connection con0 = GetConnection(ConnectionFaces[0]);
            Connection con1 = GetConnection(ConnectionFaces[1]);

            AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[1], vertices[3], ConnectionFaceEdgeType.GroundEdge, con1, wireframe);
            AddEdge(vertices[3], vertices[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[4], vertices[0], ConnectionFaceEdgeType.GroundEdge, con0, wireframe);

            AddEdge(vertices[6], vertices[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[7], vertices[8], ConnectionFaceEdgeType.RoofEdge, con1, wireframe);

            AddEdge(vertices[8], vertices[9], ConnectionFaceEdgeType.RoofEdge, con1, wireframe);
            AddEdge(vertices[9], vertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[10], vertices[11], ConnectionFaceEdgeType.RoofEdge, con0, wireframe);
            AddEdge(vertices[11], vertices[6], ConnectionFaceEdgeType.RoofEdge, con0, wireframe);

            AddEdge(vertices[0], vertices[6], ConnectionFaceEdgeType.WallEdge, con0, wireframe);
            AddEdge(vertices[1], vertices[7], ConnectionFaceEdgeType.WallEdge, con1, wireframe);
            AddEdge(vertices[3], vertices[9], ConnectionFaceEdgeType.WallEdge, con1, wireframe);
            AddEdge(vertices[4], vertices[10], ConnectionFaceEdgeType.WallEdge, con0, wireframe);

            // Ridge line between the two ridge-height vertices.
            AddEdge(vertices[8], vertices[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            // Face IDs are ID * 100 plus 0-6, so block 7 gets 700-706.
            CreateFace(wireframe, vertices, new int[] { 0, 1, 7, 6 }).BlockFaceID = ID * 100;

            // A gable wall is built only when no block is connected on that side, so joined blocks
            // leave their shared wall open.
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { 1, 3, 9, 8, 7 }).BlockFaceID = ID * 100 + 1;

            CreateFace(wireframe, vertices, new int[] { 3, 4, 10, 9 }).BlockFaceID = ID * 100 + 2;

            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { 4, 0, 6, 11, 10 }).BlockFaceID = ID * 100 + 3;

            // The two roof slopes meet along edge 8-11. Face 6 is the floor.
            CreateFace(wireframe, vertices, new int[] { 6, 7, 8, 11 }).BlockFaceID = ID * 100 + 4;
            CreateFace(wireframe, vertices, new int[] { 9, 10, 11, 8 }).BlockFaceID = ID * 100 + 5;
            CreateFace(wireframe, vertices, new int[] { 4, 3, 1, 0 }).BlockFaceID = ID * 100 + 6;

            wireframe.EndOperation(EndOperationTasks.CreateTriangulation);
        }

        /// <summary>
        /// Rebuilds all four dimensions from scratch. Width is measured along the back edge, offset
        /// outward in -y. Depth is measured along the left edge, offset in -x. The eave dimension
        /// is vertical at the back-right corner. The ridge dimension is vertical at the front
        /// midpoint, offset in +y.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();

            Vect2   dimStart,
                    dimEnd;

            dimStart = Transform(new Vect2(-Width / 2, -Depth));
            dimEnd = Transform(new Vect2(Width / 2, -Depth));

            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(dimStart, 0), new Vect3(dimEnd, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.ePB101_Width, this));

            dimStart = Transform(new Vect2(-Width / 2, 0));
            dimEnd = Transform(new Vect2(-Width / 2, -Depth));

            mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(dimStart, 0), new Vect3(dimEnd, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.ePB101_Depth, this));

            dimStart = Transform(new Vect2(Width / 2, -Depth));
            dimEnd = dimStart;

            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(dimStart, 0), new Vect3(dimEnd, EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.ePB101_EveHeight, this));

            dimStart = Transform(new Vect2(0, 0));
            dimEnd = dimStart;

            mDimensions.Add(ShapeReference.SymmetricRidgeHeight.CreateDimension(new Vect3(dimStart, 0), new Vect3(dimEnd, RidgeHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.ePB101_RidgeHeight, this));
        }

        /// <summary>
        /// Sets each dimension's D from the current geometry. InitDimensions does the same for W.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = Width;
            mDepthDimension.D = Depth;
        }

        public void InitDimensions()
        {
            mWidthDimension.W = Width;
            mDepthDimension.W = Depth;
        }

        /// <summary>
        /// The width deltas are updated with the flag set and the depth deltas without it. Both run
        /// before the shape is recomputed from W.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas(true);
            mDepthDimension.UpdateDeltas();
            ShapeReference.ComputeSymetricShapeFromW();
        }

        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        /// <summary>
        /// Recomputes the shape first, so all three outputs reflect the current W values. Always
        /// returns true.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            ComputeShapeFromW();
            length = mWidthDimension.D;
            H1 = ShapeReference.EveHeight.D;
            H2 = ShapeReference.SymmetricRidgeHeight.D;
            return true;
        }

        /// <summary>
        /// Heights are read from the shape reference and plan sizes from the block's own
        /// dimensions. Other parameters fall back to the base class.
        /// </summary>
        public override Object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.ePB101_EveHeight: return ShapeReference.EveHeight.D;
                case ObjectParameter.ePB101_Depth: return mDepthDimension.D;
                case ObjectParameter.ePB101_Width: return mWidthDimension.D;
                case ObjectParameter.ePB101_RidgeHeight: return ShapeReference.RidgeHeight.D;
            }

            return base.GetDimensionValue(paramType);
        }

        public override void SetDimensionValue(ObjectParameter pParameter, Object value)
        {
            switch (pParameter)
            {
                // Editing the eave recomputes the whole shape from D, then writes both derived
                // heights back, because changing one moves the other.
                case ObjectParameter.ePB101_EveHeight:
                    ShapeReference.EveHeight.D = (Double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.ePB101_EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.ePB101_RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.ePB101_Depth:
                    // Deltas are refreshed before D is assigned, so W is derived with the deltas
                    // of the current geometry.
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (Double)value;
                    base.SetDimensionValue(pParameter, mDepthDimension.W);
                    break;
                case ObjectParameter.ePB101_Width:

                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (Double)value;
                    base.SetDimensionValue(ObjectParameter.ePB101_Width, mWidthDimension.W);
                    // A width change reshapes the roof. After the blocks and shape reference
                    // update, the heights are recomputed from D and written back.
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.ePB101_EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.ePB101_RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.ePB101_RidgeHeight:
                    ShapeReference.SymmetricRidgeHeight.D = (Double)value;
                    ShapeReference.ComputeSymmetricShapeFromD();
                    base.SetDimensionValue(ObjectParameter.ePB101_EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.ePB101_RidgeHeight, ShapeReference.SymmetricRidgeHeight.W);
                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// Clears the offset table before refilling it, so it can be called more than once without
        /// duplicate keys.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;

            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(Shape02TopFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(Shape02BottomFaceOrigo));
        }

        /// <summary>
        /// The field order must match Write: base data, a version byte, then Depth and Width. The
        /// values are assigned through the properties, so undo notifications fire while reading.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");
            // A leading zero byte is followed by a second byte, which replaces it as the version.
            if (version == 0)
            {
                version = buffer.readByte("Version");
            }

            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");

            return (!buffer.error());
        }

        /// <summary>
        /// Always writes version 1, so Read never takes its zero-byte branch for data written here.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);

            buffer.writeByte(1, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");

            return (!buffer.error());
        }

        /// <summary>
        /// Type code 11 identifies this block kind.
        /// </summary>
        public override Byte GetTypeID()
        {
            return 11;
        }
    }
}
