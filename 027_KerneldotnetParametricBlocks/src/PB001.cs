/*
 * Models a rectangular single-slope block. Its footprint is Width by Depth, and its roof sits at
 * RidgeHeight along the y=0 edge and drops to EveHeight along the y=-Depth edge. Two Face01
 * connection faces sit on the left and right ends. Parameter changes arrive either directly
 * through SetParameterImpl or from a neighbouring block through a connection face, and the new
 * depth and heights are then pushed out to the connection faces so that neighbours stay in step.
 * GenerateVerticesImpl builds the footprint, which CreateWireframe lifts into eight vertices,
 * twelve edges and up to six faces, while CreateDimensions places dimensions whose edits go
 * through SetDimensionValue and the shared ShapeReference. Read and Write persist Depth and Width
 * after the base block data, behind a version byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Une dale une toiture
    /// 
    ///     ______L2____R3___2
    ///    /1            4\    \
    ///   / |           | \   Dl
    ///  /  |           |  \   \
    /// 7___|___________|___\___6
    ///         D3      D4
    /// </summary>
    public class PB001 : BuildingBlock, IBlock
    {
        #region Members

        /// <summary>
        /// Dimension helper for the width, built in the constructor with four cotation entries;
        /// BlockDimensions, CreateDimensions and the W/D methods below all read it.
        /// </summary>
        private BlockDimension mWidthDimension;
        /// <summary>
        /// Dimension helper for the depth, built with five cotation entries; CreateDimensions
        /// places it on the left side, or on the right side when the left face is connected.
        /// </summary>
        private BlockDimension mDepthDimension;

        /// <summary>
        /// Default footprint of 4000 by 3000; the constructor copies the depth into both connection
        /// faces as their Width.
        /// </summary>
        private double mWidth = 4000;
        private double mDepth = 3000;

        #endregion

        #region Exposed bypass has ShapeReference properties for connected SB001 updates

        /// <summary>
        /// Backing field for the shape used for height dimensions; null until assigned, and
        /// CreateDimensions, GetDimensionValue and SetDimensionValue all dereference it.
        /// </summary>
        private SlopeShape _shapeReference;
        public SlopeShape ShapeReference
        {
            get { return _shapeReference; }
            set
            {
                // Notified before the field changes so undo/redo can capture the previous value;
                // AfterParameterSet then reacts to the new one. Width and Depth follow the same
                // three steps.
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
                AfterParameterSet();
            }
        }

        #endregion


        #region SlopeShape dependancies
        /// <summary>
        /// Each read builds a new SingleSlopeShape tied to this block, the Depth parameter and the
        /// depth dimension, so two reads do not return the same instance.
        /// </summary>
        public SlopeShape Shape { get => new SingleSlopeShape(this, ObjectParameter.Depth, mDepthDimension); }
        #endregion


        public double Width
        {
            get { return mWidth; }
            set
            {
                BlockNotifyUndoRedo("Width");
                mWidth = value;
                AfterParameterSet();
            }
        }

        /// <summary>
        /// Depth is the span of each end face: the constructor copies it into each face's Width,
        /// and UpdateParametersImpl copies a face's Width back into it.
        /// </summary>
        public double Depth
        {
            get { return mDepth; }
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
                AfterParameterSet();
            }
        }

        #region Standard code
        /// <summary>
        /// Built anew on every read, mapping Width and Depth to their dimension helpers; changing
        /// the returned dictionary does not change the block.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                var accessors = new Dictionary<ObjectParameter, BlockDimension>();
                accessors.Add(ObjectParameter.Width, mWidthDimension);
                accessors.Add(ObjectParameter.Depth, mDepthDimension);

                return accessors;
            }
        }

        public PB001() : base()
        {

            // Both end faces start from the current heights and take Depth as their Width; the
            // left face points along -x and the right along +x, and each is registered with the
            // delegate that locates its origin.
            var face01 = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this) { RidgeHeight = RidgeHeight, EveHeight = EveHeight, Width = Depth };
            AddConnectionFace(face01, LeftTrapezoidFaceOrigo);
            var face02 = new Face01(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(1, 0), ConnectionSide.Right, this) { RidgeHeight = RidgeHeight, EveHeight = EveHeight, Width = Depth };
            AddConnectionFace(face02, RightTrapezoidFaceOrigo);

            // Gives the two faces ids 0 and 1 and registers their offset delegates, the same step
            // Read repeats after loading.
            InitConnectionFaceOffset();

            mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 9, eBlockDimentionCotationTypeParameter.Width_MR),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5, 4, eBlockDimentionCotationTypeParameter.Width_MR),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 10, eBlockDimentionCotationTypeParameter.Width_ML),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6, 6, eBlockDimentionCotationTypeParameter.Width_ML));

            mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5, 5, eBlockDimentionCotationTypeParameter.Width_L),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6, 5, eBlockDimentionCotationTypeParameter.Width_R),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 9, eBlockDimentionCotationTypeParameter.Width_ML),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 10, eBlockDimentionCotationTypeParameter.Width_MR),
                                                       new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 4, 7, eBlockDimentionCotationTypeParameter.Width_MR));



        }


        /// <summary>
        /// Origin of the left end face, at the middle of the x=-Width/2 side, because the footprint
        /// runs from y=0 to y=-Depth; with Width 4000 and Depth 3000 that is (-2000, -1500, 0)
        /// before Transform.
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(-Width / 2, -Depth / 2, 0));
        }
        /// <summary>
        /// Mirror of the left origin on the x=+Width/2 side, e.g. (2000, -1500, 0) for the default
        /// size.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(Width / 2, -Depth / 2, 0));
        }
        #endregion
        #region ConnectionFace

        /// <summary>
        /// Premet de mettre a jour les paramètres du composant apres modification d'un Face de connection
        /// </summary>
        /// <param name="pConnectionFace"></param>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {

            // Only Face01 faces are handled; any other face type leaves the block unchanged.
            var face = pConnectionFace as Face01;
            if (face != null)
            {
                // Values are copied without the range checks that UpdateCheckedParametersImpl
                // applies.
                Depth = face.Width;
                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
                // TotalHeight follows the ridge plus the series offset, the same rule
                // SetParameterImpl applies.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Every face, including the one that triggered the update, is synchronized from
                // it, so both ends carry the same depth and heights.
                foreach (var faceConnected in ConnectionFaces)
                {
                    faceConnected.SynchronizeParameters(face);
                }
            }
        }

        /// <summary>
        /// Premet de mettre a jour les paramètres du composant apres modification d'un Face de connection et 
        /// renvoi un block a sauvegarder dans le undo redo
        /// </summary>
        /// <param name="pConnectionFace"></param>
        /// <returns></returns>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            // Stays null while each value fits its limits; set to this as soon as any one is
            // clamped, telling the caller the block must be saved for undo/redo.
            BuildingBlock ret = null;

            var face = pConnectionFace as Face01;
            if (face != null)
            {
                // Width - Ridge
                // -----
                if (face.Width > (double)GetMaxValue(ObjectParameter.Depth))
                {
                    // Depth is clamped to the configured range; e.g. with a maximum of 12000 a
                    // face Width of 15000 gives Depth 12000 and marks the block changed.
                    Depth = (double)GetMaxValue(ObjectParameter.Depth);
                    ret = this;
                }
                else if (face.Width < (double)GetMinValue(ObjectParameter.Depth))
                {
                    Depth = (double)GetMinValue(ObjectParameter.Depth);
                    ret = this;
                }
                else
                {
                    Depth = face.Width;
                }

                // EveHeight
                // -----
                var maxEveHeight = System.Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight,
                                                   System.Math.Min(face.RidgeHeight, BuildingBlockConfiguration.Instance.MaximumRidgeHeight) - RidgeEveMinimumDifference);
                // The cap is the smaller of the eve limit and the face ridge (itself capped at the
                // ridge limit) minus the required gap; e.g. eve limit 4000, face ridge 3500, ridge
                // limit 6000 and gap 500 give min(4000, 3000) = 3000, so an eve of 3200 becomes
                // 3000.
                if (face.EveHeight > maxEveHeight)
                {
                    EveHeight = maxEveHeight;
                    ret = this;
                }
                else if (face.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                    ret = this;
                }
                else
                {
                    EveHeight = face.EveHeight;
                }

                // RidgeHeight
                // -----
                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                {
                    // The ridge is checked after EveHeight is assigned, so GetMinValue already
                    // uses the new eve plus the gap; reordering these blocks would check the ridge
                    // against the old eve.
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                    ret = this;
                }
                else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                    ret = this;
                }
                else
                {
                    RidgeHeight = face.RidgeHeight;
                }

                // Recomputed from the ridge after any clamping.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // With nothing clamped, the faces copy the source face directly; otherwise each
                // face receives the clamped Depth, EveHeight and RidgeHeight one at a time, so
                // neighbours see the limited values and not the requested ones.
                if (ret == null)
                {
                    foreach (var faceConnected in ConnectionFaces)
                    {
                        faceConnected.SynchronizeParameters(face);
                    }
                }
                else
                {
                    foreach (var faceConnected in ConnectionFaces)
                    {
                        faceConnected.UpdateParameters(ObjectParameter.Depth, Depth);
                        faceConnected.UpdateParameters(ObjectParameter.EveHeight, EveHeight);
                        faceConnected.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                    }
                }
            }

            // Null when no limit applied or the face was not a Face01; this block otherwise.
            return ret;
        }

        #endregion  // ConnectionFace

        #region BuildingBlock Members

        /// <summary>
        /// Lower bounds come from the shared configuration; ridge and total height share one rule,
        /// which keeps the ridge at least RidgeEveMinimumDifference above the current eve.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    // e.g. minimum ridge 2500, eve 2400 and gap 300 give max(2500, 2700) = 2700.
                    return System.Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
            }

            // Parameters outside these cases have no bound here and get null.
            return null;
        }

        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.EveHeight:
                    // The eve may not exceed the current ridge minus the gap; e.g. ridge 3500 and
                    // gap 500 cap it at 3000 when the configured eve limit is higher.
                    return System.Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }

            return null;
        }
        /// <summary>
        /// Width and Depth come from this block's fields; every other parameter, heights included,
        /// is answered by the base block.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return mWidth;
                case ObjectParameter.Depth:
                    return mDepth;
            }
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Builds a new dictionary on each call with five entries; the heights are read through the
        /// inherited properties.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            var param = new Dictionary<ObjectParameter, object>();
            param.Add(ObjectParameter.Width, this.Width);
            param.Add(ObjectParameter.Depth, this.Depth);
            param.Add(ObjectParameter.RidgeHeight, this.RidgeHeight);
            param.Add(ObjectParameter.EveHeight, this.EveHeight);
            param.Add(ObjectParameter.TotalHeight, this.TotalHeight);

            return param;
        }

        /// <summary>
        /// Width is only stored, while Depth, RidgeHeight and EveHeight are also pushed to every
        /// connection face, because a face's Width stands for this block's Depth and its heights
        /// match the block's; other parameters are ignored.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Width:
                    this.Width = (double)value;
                    break;
                case ObjectParameter.Depth:
                    this.Depth = (double)value;
                    foreach (var face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.RidgeHeight:
                    this.RidgeHeight = (double)value;
                    // Keeps TotalHeight tied to the ridge before the faces are updated.
                    this.TotalHeight = this.RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (var face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.EveHeight:
                    this.EveHeight = (double)value;
                    foreach (var face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
            }
        }

        /// <summary>
        /// Corners in order (-W/2, 0), (-W/2, -D), (W/2, -D), (W/2, 0) before Transform;
        /// CreateWireframe relies on this order, with corners 0 and 3 on the ridge side and 1 and 2
        /// on the eve side.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>()
            {
                Transform(new Vect2(-Width/2,  0)),
                Transform(new Vect2(-Width/2, -Depth)),
                Transform(new Vect2( Width/2, -Depth)),
                Transform(new Vect2( Width/2,  0))
            };
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            wireframe.BeginOperation(group);

            // Makes sure mActVertices holds the four corners before they are indexed below.
            EnsureVerticesGenerated();

            // Create 4 vertices
            var verts = mActVertices.Select(vect => wireframe.AddVertex(new Vect3(vect, 0))).ToList();

            // Add ridge and eve for front and left sides
            verts.Add(wireframe.AddVertex(new Vect3(mActVertices[0].x, mActVertices[0].y, RidgeHeight)));    // 4
            // Corners 1 and 2 lie at y=-Depth and rise only to EveHeight, while 0 and 3 at y=0
            // rise to RidgeHeight, which gives the single slope.
            verts.Add(wireframe.AddVertex(new Vect3(mActVertices[1].x, mActVertices[1].y, EveHeight)));       // 5
            verts.Add(wireframe.AddVertex(new Vect3(mActVertices[2].x, mActVertices[2].y, EveHeight)));       // 6
            verts.Add(wireframe.AddVertex(new Vect3(mActVertices[3].x, mActVertices[3].y, RidgeHeight)));    // 7

            // ConnectionFaces[0] is the left face and [1] the right, in the order the constructor
            // added them; edges on each end are tagged with that end's connection.
            var leftConnection = GetConnection(ConnectionFaces[0]);
            var rightConnection = GetConnection(ConnectionFaces[1]);

            // Contour Dale (Front)
            AddEdge(verts[0], verts[1], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe);
            // Contour Dale (IG)
            AddEdge(verts[1], verts[2], wireframe);
            // Contour Dale (Back)
            AddEdge(verts[2], verts[3], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe);
            // Contour Dale (ID)
            AddEdge(verts[3], verts[0], wireframe);

            // Contour Toiture (Front)
            AddEdge(verts[4], verts[5], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe);
            // Contour Toiture (IG)
            AddEdge(verts[5], verts[6], wireframe);
            // Contour Toiture (Back)
            AddEdge(verts[6], verts[7], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
            // Contour Toiture (ID)
            AddEdge(verts[7], verts[4], wireframe);

            // Verticales
            AddEdge(verts[0], verts[4], ConnectionFaceEdgeType.BackEdge, leftConnection, wireframe);
            // The eve-side verticals are tagged as wall edges and the ridge-side ones as back
            // edges.
            AddEdge(verts[1], verts[5], ConnectionFaceEdgeType.WallEdge, leftConnection, wireframe);
            AddEdge(verts[2], verts[6], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
            AddEdge(verts[3], verts[7], ConnectionFaceEdgeType.BackEdge, rightConnection, wireframe);

            //faces
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, verts, new[] { 0, 1, 5, 4 }).BlockFaceID = ID * 100;
            // An end face is created only when no block is connected on that side, so the IDs
            // ID*100 and ID*100+1 can be absent.
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, verts, new[] { 2, 3, 7, 6 }).BlockFaceID = ID * 100 + 1;
            // Face IDs are ID*100 plus an index from 0 to 5; e.g. block ID 7 gives 700 to 705 when
            // both ends are free.
            CreateFace(wireframe, verts, new[] { 1, 2, 6, 5 }).BlockFaceID = ID * 100 + 2;
            CreateFace(wireframe, verts, new[] { 5, 6, 7, 4 }).BlockFaceID = ID * 100 + 3;
            CreateFace(wireframe, verts, new[] { 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 4;
            CreateFace(wireframe, verts, new[] { 3, 0, 4, 7 }).BlockFaceID = ID * 100 + 5;

            // Closes the operation opened at the start and asks the wireframe to build the faces.
            wireframe.EndOperation(EndOperationTasks.CreateFaces);
        }

        public override void CreateDimensions()
        {
            // The list is rebuilt from scratch on each call.
            mDimensions.Clear();
            // Width
            // -----

            var leftPosition = Transform(new Vect2(-Width / 2, -Depth));
            // The width dimension runs along the eve side at y=-Depth and is offset outward by
            // Spacing in -y.
            var rightPosition = Transform(new Vect2(Width / 2, -Depth));
            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(leftPosition, 0), new Vect3(rightPosition, 0),
                                                            TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.Width, this));

            // Depth is shown on the left side when that side has no connection; otherwise it moves
            // to the right side, offset outward in +x there.
            if (GetConnection(ConnectionFaces[0]) == null)
            {
                leftPosition = Transform(new Vect2(-Width / 2, 0));
                rightPosition = Transform(new Vect2(-Width / 2, -Depth));
                mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(leftPosition, 0), new Vect3(rightPosition, 0),
                                                                TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.Depth, this));
            }
            else
            {
                leftPosition = Transform(new Vect2(Width / 2, 0));
                rightPosition = Transform(new Vect2(Width / 2, -Depth));
                mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(leftPosition, 0), new Vect3(rightPosition, 0),
                                                                TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.Depth, this));

            }

            // Eve height is measured at the eve-side right corner and ridge height at the
            // ridge-side right corner, each as a vertical dimension from 0 to the height;
            // ShapeReference must be assigned before this runs.
            leftPosition = Transform(new Vect2(Width / 2, -Depth));
            rightPosition = leftPosition;
            // EveHeight
            // ---------

            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(leftPosition, 0), new Vect3(rightPosition, EveHeight),
                                                                    TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.EveHeight, this));

            leftPosition = Transform(new Vect2(Width / 2, 0));
            rightPosition = leftPosition;
            // RidgeHeight
            // ---------

            mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(leftPosition, 0), new Vect3(rightPosition, RidgeHeight),
                                                        TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.RidgeHeight, this));

        }
        /// <summary>
        /// Copies the current Width and Depth into the D values of the dimension helpers;
        /// InitDimensions does the same for W.
        /// </summary>
        public void ReinterpretDimensions()
        {
            this.mWidthDimension.D = this.Width;
            this.mDepthDimension.D = this.Depth;
        }

        public void InitDimensions()
        {
            this.mWidthDimension.W = this.Width;
            this.mDepthDimension.W = this.Depth;
        }

        public void ComputeShapeFromW()
        {
            // Refreshes the deltas of both dimensions, the width with true, before the shared
            // shape recomputes from its W values.
            this.mWidthDimension.UpdateDeltas(true);
            this.mDepthDimension.UpdateDeltas();
            ShapeReference.ComputeShapeFromW();
        }

        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        /// <summary>
        /// Returns fixed values: false, with all three outputs set to zero.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0; H1 = 0; H2 = 0;
            return false;
        }

        public override object GetDimensionValue(ObjectParameter paramType)
        {
            // Heights are read from the shared shape's data and Width and Depth from this block's
            // dimension helpers; other parameters go to the base block.
            switch (paramType)
            {
                case ObjectParameter.EveHeight: return ShapeReference.mEveHeightData.D; // R slope right
                case ObjectParameter.Depth: return this.mDepthDimension.D; // Depth/profondeur
                case ObjectParameter.Width: return this.mWidthDimension.D; // Width/largeur
                case ObjectParameter.RidgeHeight: return ShapeReference.mRidgeHeightData.D; // Faitage/cremaillere/ridge (before/backbehind) (arriere/arrière)
            }

            return base.GetDimensionValue(paramType);
        }

        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                // Height edits go through the shared shape: the new D is set, the shape
                // recomputes, and both the eve and ridge W values are written back to the block.
                case ObjectParameter.EveHeight: // R slope right
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.Depth: // Depth/profondeur
                    // Deltas are refreshed before D is replaced, and the resulting W becomes the
                    // block depth; the block and its shape reference are updated before the shape
                    // recomputes, and only then are the heights written back.
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.Depth, this.mDepthDimension.W);
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.Width: // Width/largeur
                    // Width writes back only its W; the shape and heights stay as they are.
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, this.mWidthDimension.W);
                    break;
                case ObjectParameter.RidgeHeight: // Faitage/cremaillere/ridge (before/backbehind) (arriere/arrière)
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
        #endregion // BuildingBlock

        #region IBlock Members


        /// <summary>
        /// Permet de lire depuis un buffer le composant actuel
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            // A buffer already in error is left untouched and reported as a failure.
            if (buffer.error())
                return false;

            // The base data comes first, in the same order Write uses.
            base.Read(buffer, linker);

            // A leading zero byte is skipped and the next byte taken as the version; Write stores
            // 1.
            byte ver = buffer.readByte("Version");
            if (ver == 0)
                ver = buffer.readByte("Version");

            // Depth then Width, the order Write uses; assigning through the properties also runs
            // the undo/redo notification and AfterParameterSet for each value.
            this.Depth = buffer.readDouble("Depth");
            this.Width = buffer.readDouble("Width");

            // Reassigns face ids and offset delegates for the faces present after loading.
            InitConnectionFaceOffset();

            // Succeeds only if no read set the buffer error.
            return !buffer.error();
        }


        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Write(buffer, linker);

            // Version 1 comes before the two doubles, which Read expects in this order.
            buffer.writeByte(1, "Version");
            buffer.writeDouble(this.Depth, "Depth");
            buffer.writeDouble(this.Width, "Width");

            return !buffer.error();
        }

        /// <summary>
        /// Type identifier 1 for this block.
        /// </summary>
        public override byte GetTypeID()
        {
            return 1;
        }

        #endregion // IBlock

        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;
            // Cleared first so that repeated calls, such as the one from Read, start from empty
            // before the left and right faces are registered with their origin delegates.
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], LeftTrapezoidFaceOrigo);
            mOffsetCalculators.Add(ConnectionFaces[1], RightTrapezoidFaceOrigo);
        }
    }
}
