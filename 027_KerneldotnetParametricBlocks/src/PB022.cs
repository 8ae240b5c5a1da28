/*
 * Models a building block with a two-slope roof whose ridge can sit off centre. The footprint is
 * Width by Depth, the left and right eave heights are separate, and the ridge line runs WidthRight
 * in from the right wall. Parameters go in and out through the switch-based
 * GetParameter/SetParameterImpl pair and the undo-notifying properties, and GetMinValue and
 * GetMaxValue give their ranges. GenerateVerticesImpl builds a six-point outline, and
 * CreateWireframe lifts it into a 12-vertex, 7-face solid. A value typed into one of the six
 * BlockDimension objects goes through SetDimensionValue and an AsymetricDoubleSlopeShape
 * recomputation, then back into the block's parameters.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Block type 22. It is built from the inherited BuildingBlock machinery plus the IBlock
    /// members below.
    /// </summary>
    public class PB022 : BuildingBlock, IBlock
    {
        /// <summary>
        /// Default sizes in the same units as the configuration limits. The two eave values here
        /// are replaced by the inherited mEveHeight in the constructor.
        /// </summary>
        private double mWidth = 4000;
        private double mWidthRight = 2000;
        private double mDepth = 3000;
        private double mEveHeightLeft = 3000;
        private double mEveHeightRight = 3000;
        /// <summary>
        /// Smallest distance between the ridge line and the right wall, and between the ridge line
        /// and the left wall. GetMinValue returns it directly, and GetMaxValue subtracts it from
        /// Width.
        /// </summary>
        public readonly double widthRightMinVal = 300.0;

        /// <summary>
        /// One dimension object per editable measure. These instances are created once and shared
        /// by BlockDimensions, CreateDimensions, the D/W copy methods and the shape solver, so
        /// changes made through any of them are seen by all.
        /// </summary>
        private BlockDimension mWidthDimension;
        private BlockDimension mRightWidthDimension;
        private BlockDimension mDepthDimension;
        private BlockDimension mRightEveHeightDimension;
        private BlockDimension mLeftEveHeightDimension;
        private BlockDimension mRidgeHeightDimension;

        /// <summary>
        /// The constructor sets the eaves, then builds each dimension with its fixed cotation
        /// entries. The numeric pairs in those entries are passed through unchanged and are not
        /// interpreted in this class.
        /// </summary>
        public PB022()
        {
            // Both eaves start from the single inherited eave height, so a new block begins
            // symmetric even though the fields above hold their own defaults.
            mEveHeightLeft = mEveHeight;
            mEveHeightRight = mEveHeight;


            // Width and right width each get four entries: left and right, slab and roof. The
            // depth dimension gets the same four kinds in a different order.
            mWidthDimension = new BlockDimension(this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 11,
                    eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5, 4,
                    eBlockDimentionCotationTypeParameter.Width_R),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 12,
                    eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 7, 7,
                    eBlockDimentionCotationTypeParameter.Width_L));

            mRightWidthDimension = new BlockDimension(this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 6, 14,
                    eBlockDimentionCotationTypeParameter.Undefined),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 6, 14,
                    eBlockDimentionCotationTypeParameter.Undefined),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 12,
                    eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 7, 7,
                    eBlockDimentionCotationTypeParameter.Width_R));

            mDepthDimension = new BlockDimension(this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 4, 9,
                    eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 0, 10,
                    eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5, 5,
                    eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 11,
                    eBlockDimentionCotationTypeParameter.Width_ML));

            // The height dimensions each get only an undefined-side entry plus a Gutter entry
            // (eaves) or a Ridge entry (ridge).
            mRightEveHeightDimension = new BlockDimension(this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 2, 2,
                    eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.Gutter));

            mLeftEveHeightDimension = new BlockDimension(this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 0, 0,
                    eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.Gutter));

            mRidgeHeightDimension = new BlockDimension(this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 2, 2,
                    eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.Ridge));
        }

        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {

        }

        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            return null;
        }

        /// <summary>
        /// Returns a boxed double for the handled parameters and null for any other, so callers
        /// must check for null before unboxing.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                // The right width can never go below 300, which keeps the ridge at least that far
                // from the right wall.
                case ObjectParameter.WidthRight:
                    return widthRightMinVal;
                case ObjectParameter.LeftEveHeight:
                case ObjectParameter.EveHeight:
                case ObjectParameter.RightEveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                // The ridge floor follows the higher eave. For example, with eaves of 3000 and
                // 3500 the floor is 3500 plus RidgeEveMinimumDifference, unless the configured
                // minimum ridge height is larger.
                case ObjectParameter.FinalHeight:
                case ObjectParameter.RidgeHeight:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight,
                        Math.Max(EveHeightLeft, EveHeightRight) + RidgeEveMinimumDifference);
            }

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
                case ObjectParameter.WidthRight:
                    // The upper bound depends on the current Width. With Width 4000 the range is
                    // 300 to 3700, which also keeps the ridge 300 from the left wall.
                    return Width - widthRightMinVal;
                case ObjectParameter.LeftEveHeight:
                case ObjectParameter.EveHeight:
                case ObjectParameter.RightEveHeight:
                    // The eave ceiling is the lower of the configured maximum and the current
                    // ridge minus the required gap, so an eave can never reach the ridge.
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight,
                        RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.FinalHeight:
                case ObjectParameter.RidgeHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }

            return null;


        }

        /// <summary>
        /// Reads the backing fields directly, without the properties. Any parameter not listed
        /// here, including the plain EveHeight, falls through to the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return mWidth;
                case ObjectParameter.WidthRight:
                    return mWidthRight;
                case ObjectParameter.Depth:
                    return mDepth;
                case ObjectParameter.RidgeHeight:
                    return mRidgeHeight;
                case ObjectParameter.LeftEveHeight:
                    return mEveHeightLeft;
                case ObjectParameter.RightEveHeight:
                    return mEveHeightRight;
                case ObjectParameter.FinalHeight:
                    return mTotalHeight;
            }
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Builds a fresh dictionary on each call with exactly these seven keys. The base class is
        /// not consulted, so its parameters are absent from this map.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> parameters = new Dictionary<ObjectParameter, object>();

            parameters.Add(ObjectParameter.Depth, Depth);
            parameters.Add(ObjectParameter.Width, Width);
            parameters.Add(ObjectParameter.WidthRight, WidthRight);
            parameters.Add(ObjectParameter.RidgeHeight, RidgeHeight);
            parameters.Add(ObjectParameter.LeftEveHeight, EveHeightLeft);
            parameters.Add(ObjectParameter.RightEveHeight, EveHeightRight);
            parameters.Add(ObjectParameter.FinalHeight, TotalHeight);

            return parameters;
        }

        /// <summary>
        /// Each value must be a boxed double: a boxed int or null makes the unboxing cast throw.
        /// Parameters not listed, such as FinalHeight, are ignored here.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Depth:
                    Depth = (double)value;
                    break;
                case ObjectParameter.RidgeHeight:
                    RidgeHeight = (double)value;
                    // Final height is kept in step only here. Setting the ridge always recomputes
                    // it as the ridge plus GlobalOffsetHeightSerie, so a ridge of 5000 with an
                    // offset of 200 gives 5200.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    break;
                case ObjectParameter.LeftEveHeight:
                    EveHeightLeft = (double)value;
                    break;
                case ObjectParameter.RightEveHeight:
                    EveHeightRight = (double)value;
                    break;
                case ObjectParameter.Width:
                    Width = (double)value;
                    break;
                case ObjectParameter.WidthRight:
                    WidthRight = (double)value;
                    break;
            }
        }

        /// <summary>
        /// Backing field for ShapeReference. It is not read anywhere else in this class.
        /// </summary>
        private SlopeShape _shapeReference;

        public double Width
        {
            set
            {
                // The notification runs before the assignment, so it happens while the old value
                // is still in the field. The other setters below follow the same order.
                BlockNotifyUndoRedo("Width");
                mWidth = value;
            }
            get
            {
                return mWidth;
            }
        }

        public double WidthRight
        {
            set
            {
                BlockNotifyUndoRedo("WidthRight");
                mWidthRight = value;
            }
            get
            {
                return mWidthRight;
            }
        }

        public double Depth
        {
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
            }
            get
            {
                return mDepth;
            }
        }

        public double EveHeightLeft
        {
            set
            {
                BlockNotifyUndoRedo("EveHeightLeft");
                mEveHeightLeft = value;
            }
            get
            {
                return mEveHeightLeft;
            }
        }

        public double EveHeightRight
        {
            set
            {
                BlockNotifyUndoRedo("EveHeightRight");
                mEveHeightRight = value;
            }
            get
            {
                return mEveHeightRight;
            }
        }

        /// <summary>
        /// Settable slope shape with the same undo notification as the numeric properties.
        /// </summary>
        public SlopeShape ShapeReference
        {
            set
            {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
            get
            {
                return _shapeReference;
            }
        }

        public SlopeShape Shape
        {
            get { return null; }
        }

        /// <summary>
        /// Maps each editable parameter to its dimension object. A new dictionary is built per
        /// call, but the values are the shared instances held in the fields. FinalHeight has no
        /// entry.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> BlockDimensions =
                    new Dictionary<ObjectParameter, BlockDimension>();
                BlockDimensions.Add(ObjectParameter.Width, mWidthDimension);
                BlockDimensions.Add(ObjectParameter.WidthRight, mRightWidthDimension);
                BlockDimensions.Add(ObjectParameter.Depth, mDepthDimension);
                BlockDimensions.Add(ObjectParameter.RightEveHeight, mRightEveHeightDimension);
                BlockDimensions.Add(ObjectParameter.LeftEveHeight, mLeftEveHeightDimension);
                BlockDimensions.Add(ObjectParameter.RidgeHeight, mRidgeHeightDimension);
                return BlockDimensions;
            }
        }

        /// <summary>
        /// Rebuilds the outline from scratch on each call, in local coordinates: x runs from
        /// -Width/2 to Width/2 and y from 0 back to -Depth, each point passed through Transform.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            // Below, raw points.
            mActVertices.Add(Transform(new Vect2(-Width / 2, 0)));
            mActVertices.Add(Transform(new Vect2(-Width / 2, -Depth)));
            // Points 2 and 5 mark the ridge line at x = Width/2 - WidthRight. For example, Width
            // 4000 with WidthRight 1000 puts the ridge at x = 1000, while WidthRight 2000 centres
            // it at x = 0.
            mActVertices.Add(Transform(new Vect2((Width / 2) - WidthRight, -Depth)));
            mActVertices.Add(Transform(new Vect2((Width / 2), -Depth)));
            mActVertices.Add(Transform(new Vect2((Width / 2), 0)));
            mActVertices.Add(Transform(new Vect2((Width / 2) - WidthRight, 0)));

        }

        /// <summary>
        /// The ground ring is added first (wireframe indices 0 to 5), then a second ring with the
        /// same x and y at roof heights (indices 6 to 11). Every edge and face below depends on
        /// that index offset of 6.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> wfVertices = new List<WireframeVertex>();
            wireframe.BeginOperation(group);
            // Makes sure mActVertices is filled before it is iterated. The vertex additions happen
            // inside the BeginOperation/EndOperation bracket.
            EnsureVerticesGenerated();
            foreach (Vect2 vert in mActVertices)
            {
                WireframeVertex wfvert = wireframe.AddVertex(new Vect3(vert.x, vert.y, 0));
                wfVertices.Add(wfvert);
            }

            // Corner points 0 and 1 get the left eave and points 3 and 4 the right eave. So index
            // 6 sits above point 0 at EveHeightLeft, and index 10 sits above point 4 at
            // EveHeightRight.
            for (var i = 0; i < mActVertices.Count; i++)
            {
                double height;
                switch (i)
                {
                    case 0:
                    case 1:
                        height = EveHeightLeft;
                        break;
                    case 3:
                    case 4:
                        height = EveHeightRight;
                        break;
                    // Points 2 and 5 lie on the ridge line, so their raised copies (8 and 11) take
                    // the ridge height and form the roof apex.
                    default:
                        height = RidgeHeight;
                        break;
                }
                WireframeVertex wfvert =
                    wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, height));
                wfVertices.Add(wfvert);
            }

            // The ground rectangle uses only the four corners. Ground points 2 and 5 get no edges.
            AddEdge(wfVertices[0], wfVertices[1], wireframe);
            AddEdge(wfVertices[1], wfVertices[3], wireframe);
            AddEdge(wfVertices[3], wfVertices[4], wireframe);
            AddEdge(wfVertices[4], wfVertices[0], wireframe);

            // The top ring is a hexagon: left eave, ridge and right eave, at the back and then at
            // the front.
            AddEdge(wfVertices[6], wfVertices[7], wireframe);
            AddEdge(wfVertices[7], wfVertices[8], wireframe);
            AddEdge(wfVertices[8], wfVertices[9], wireframe);
            AddEdge(wfVertices[9], wfVertices[10], wireframe);
            AddEdge(wfVertices[10], wfVertices[11], wireframe);
            AddEdge(wfVertices[11], wfVertices[6], wireframe);

            // There are four vertical wall corners, and then the ridge line joins the two apex
            // vertices 8 and 11.
            AddEdge(wfVertices[0], wfVertices[6], wireframe);
            AddEdge(wfVertices[1], wfVertices[7], wireframe);
            AddEdge(wfVertices[3], wfVertices[9], wireframe);
            AddEdge(wfVertices[4], wfVertices[10], wireframe);
            AddEdge(wfVertices[8], wfVertices[11], wireframe);

            // Face IDs are ID * 100 plus 0 to 6, so faces from blocks with different IDs never
            // collide while a block has fewer than 100 faces. With ID 7 they run from 700 to 706.
            // Keep each offset tied to the same face, because code that looks faces up by this
            // number will otherwise find a different side.
            CreateFace(wireframe, wfVertices, new int[]
            {
                0, 1, 7, 6
            }).BlockFaceID = ID * 100;
            // The back wall at y = -Depth is a pentagon rising from the left eave (7) to the ridge
            // (8) and down to the right eave (9).
            CreateFace(wireframe, wfVertices, new int[]
            {
                1, 3, 9, 8, 7
            }).BlockFaceID = ID * 100 + 1;
            // The right wall is a rectangle from the ground up to the right eave.
            CreateFace(wireframe, wfVertices, new int[]
            {
                3, 4, 10, 9
            }).BlockFaceID = ID * 100 + 2;
            // The left roof slope runs from the left eave edge (6, 7) up to the ridge edge (8,
            // 11). The right slope that follows mirrors it on the other side of the ridge.
            CreateFace(wireframe, wfVertices, new int[]
            {
                6, 7, 8, 11
            }).BlockFaceID = ID * 100 + 3;
            CreateFace(wireframe, wfVertices, new int[]
            {
                9, 10, 11, 8
            }).BlockFaceID = ID * 100 + 4;
            // The floor uses the four ground corners, listed in the reverse order of the ground
            // edge loop.
            CreateFace(wireframe, wfVertices, new int[]
            {
                4, 3, 1, 0
            }).BlockFaceID = ID * 100 + 5;
            // The front wall is a pentagon like the back one; its top runs from the left eave (6)
            // up to the ridge (11) and back down to the right eave (10).
            CreateFace(wireframe, wfVertices, new int[]
            {
                4, 0, 6, 11, 10
            }).BlockFaceID = ID * 100 + 6;

            // Closes the operation opened at the start. This has to come after every vertex, edge
            // and face has been added.
            wireframe.EndOperation(EndOperationTasks.Cleanup);
        }

        /// <summary>
        /// The list is always emptied first. New dimensions are added only when the chain holds
        /// more than one block, so a lone block ends with none.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            // The width dimension is offset by twice the spacing and the right width by one
            // spacing, so the two measures along the back edge are drawn at separate distances and
            // do not overlap.
            if (Chain.BlockCount > 1)
            {
                Vect2 p1 = Transform(new Vect2(-Width / 2, -Depth)); // POINT -> Transformée
                Vect2 p2 = Transform(new Vect2(Width / 2, -Depth)); // POINT -> Transformée


                // Width.
                mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(p1.x, p1.y, 0),
                    new Vect3(p2.x, p2.y, 0),
                    TransformOrientation(new Vect3(0, -2 * ParametricObjectDimension.Spacing, 0)), ObjectParameter.Width,
                    this));

                // The right width is measured along the back edge, from the ridge line's x to the
                // right wall.
                p1 = Transform(new Vect2(Width/ 2 - WidthRight, -Depth)); // POINT -> Transformée
                p2 = Transform(new Vect2(Width / 2, -Depth)); // POINT -> Transformée

                mDimensions.Add(mRightWidthDimension.CreateDimension(
                    new Vect3(p1.x, p1.y, 0), new Vect3(p2.x, p2.y, 0),
                    TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)),
                    ObjectParameter.WidthRight, this));

                // Depth is measured along the left wall, from the front corner to the back corner,
                // offset sideways by one spacing.
                p1 = Transform(new Vect2(-Width / 2, 0)); // POINT -> Transformée
                p2 = Transform(new Vect2(-Width / 2, -Depth)); // POINT -> Transformée

                // Depth.
                mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(p1.x, p1.y, 0),
                    new Vect3(p2.x, p2.y, 0),
                    TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
                    ObjectParameter.Depth, this));

                // Each height dimension starts and ends at the same plan point and differs only in
                // z, from 0 up to the height being measured.
                p1 = Transform(new Vect2(-Width / 2, 0)); // POINT -> Transformée
                p2 = p1;

                // Left eave height.
                mDimensions.Add(mLeftEveHeightDimension.CreateDimension(new Vect3(p1.x, p1.y, 0),
                    new Vect3(p2.x, p2.y, EveHeightLeft),
                    TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)),
                    ObjectParameter.LeftEveHeight, this));

                p1 = Transform(new Vect2(Width / 2, 0)); // POINT -> Transformée
                p2 = p1;

                // Right eave height.
                mDimensions.Add(mRightEveHeightDimension.CreateDimension(new Vect3(p1.x, p1.y, 0),
                    new Vect3(p2.x, p2.y, EveHeightRight),
                    TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)),
                    ObjectParameter.RightEveHeight, this));

                // The ridge height is drawn from the local origin (0, 0), whatever the current
                // WidthRight is.
                p1 = Transform(new Vect2(0, 0)); // POINT -> Transformée
                p2 = p1;

                // Ridge height.
                mDimensions.Add(mRidgeHeightDimension.CreateDimension(new Vect3(p1.x, p1.y, 0),
                    new Vect3(p2.x, p2.y, RidgeHeight),
                    TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)),
                    ObjectParameter.RidgeHeight, this));
            }
        }

        /// <summary>
        /// Copies the current parameter values into each dimension's D.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = Width;
            mRightWidthDimension.D = WidthRight;
            mDepthDimension.D = Depth;
            mRightEveHeightDimension.D = EveHeightRight;
            mLeftEveHeightDimension.D = EveHeightLeft;
            mRidgeHeightDimension.D = RidgeHeight;
        }

        /// <summary>
        /// Copies the current parameter values into each dimension's W. It writes the same six
        /// values as ReinterpretDimensions, but into the other field.
        /// </summary>
        public void InitDimensions()
        {
            mWidthDimension.W = Width;
            mRightWidthDimension.W = WidthRight;
            mDepthDimension.W = Depth;
            mRightEveHeightDimension.W = EveHeightRight;
            mLeftEveHeightDimension.W = EveHeightLeft;
            mRidgeHeightDimension.W = RidgeHeight;
        }

        /// <summary>
        /// The width deltas are updated first, and depth with the true flag. Then a shape solver is
        /// built over the depth and three height dimensions and run from their D values. The solver
        /// reads and writes the shared dimension objects, so its results are left in them.
        /// </summary>
        private void ComputeShapeFromD()
        {
            mWidthDimension.UpdateDeltas();
            mRightWidthDimension.UpdateDeltas();
            mDepthDimension.UpdateDeltas(true);

            AsymetricDoubleSlopeShape shape = new AsymetricDoubleSlopeShape(mDepthDimension, mLeftEveHeightDimension,
                mRightEveHeightDimension, mRidgeHeightDimension);
            shape.ComputeShapeFromD();
        }

        /// <summary>
        /// This matches ComputeShapeFromD step for step, except that the solver works from W. It is
        /// public, unlike the D variant.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas();
            mRightWidthDimension.UpdateDeltas();
            mDepthDimension.UpdateDeltas(true);

            AsymetricDoubleSlopeShape shape = new AsymetricDoubleSlopeShape(mDepthDimension, mLeftEveHeightDimension,
                mRightEveHeightDimension, mRidgeHeightDimension);
            shape.ComputeShapeFromW();
        }

        /// <summary>
        /// Always reports the RUndefined sub-type for this block.
        /// </summary>
        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0;
            H1 = 0;
            H2 = 0;
            return false;
        }

        /// <summary>
        /// Returns the D value of the matching dimension, which is what the dimension editor last
        /// set or ReinterpretDimensions copied in. Other parameters fall through to the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LeftEveHeight:
                    // Left eave height.
                    return mLeftEveHeightDimension.D;

                case ObjectParameter.RightEveHeight:
                    // Right eave height.
                    return mRightEveHeightDimension.D;

                case ObjectParameter.Depth:
                    // Depth.
                    return mDepthDimension.D;

                case ObjectParameter.Width:
                    // Width.
                    return mWidthDimension.D;
                case ObjectParameter.WidthRight:
                    // Width right.
                    return mRightWidthDimension.D;
                case ObjectParameter.RidgeHeight:
                    // Ridge height.
                    return mRidgeHeightDimension.D;
            }
            return base.GetDimensionValue(paramType);
        }

        /// <summary>
        /// Stores the typed value in the dimension's D, recomputes the shape, then passes the
        /// resulting W values to the base setter. Value must be a boxed double for the handled
        /// cases.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            AsymetricDoubleSlopeShape shape = new AsymetricDoubleSlopeShape(mDepthDimension, mLeftEveHeightDimension,
                mRightEveHeightDimension, mRidgeHeightDimension);
            switch (pParameter)
            {
                // Depth, both eaves and the ridge are solved together, so changing any one of them
                // pushes all four W values back. A change to one height can move the others.
                case ObjectParameter.LeftEveHeight:
                    mLeftEveHeightDimension.D = (double)value;
                    ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LeftEveHeight, mLeftEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RightEveHeight, mRightEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, mRidgeHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);
                    break;

                case ObjectParameter.RightEveHeight:
                    mRightEveHeightDimension.D = (double)value;
                    ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LeftEveHeight, mLeftEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RightEveHeight, mRightEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, mRidgeHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);
                    break;

                case ObjectParameter.Depth:
                    mDepthDimension.D = (double)value;
                    ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LeftEveHeight, mLeftEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RightEveHeight, mRightEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, mRidgeHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);
                    break;

                // Width dimensions are not part of the height and depth solver input, so only
                // their own W is pushed back.
                case ObjectParameter.Width:
                    mWidthDimension.D = (double)value;
                    ComputeShapeFromD();
                    base.SetDimensionValue(pParameter, mWidthDimension.W);
                    break;
                case ObjectParameter.WidthRight:
                    mRightWidthDimension.D = (double)value;
                    ComputeShapeFromD();
                    base.SetDimensionValue(pParameter, mRightWidthDimension.W);
                    break;
                case ObjectParameter.RidgeHeight:
                    mRidgeHeightDimension.D = (double)value;
                    ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LeftEveHeight, mLeftEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RightEveHeight, mRightEveHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, mRidgeHeightDimension.W);
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);
                    break;
                // Any parameter without a dimension object here is handed to the base class with
                // the raw value.
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// Leaves this block with no connection face offset calculators. Read calls it after
        /// loading.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            mOffsetCalculators.Clear();
        }

        /// <summary>
        /// Reads the base data first, then a version byte, then five doubles in the exact order
        /// Write emits them. Reordering either side would misread every following field.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);

            // When the first version byte is 0, a second byte is read and replaces it. Either way
            // the five doubles are read the same way afterwards.
            byte version = buffer.readByte("Version");
            if (version == 0)
            {
                version = buffer.readByte("Version");

            }

            // Assigning through the properties sends an undo notification for each loaded value.
            Depth = buffer.readDouble("Depth");
            EveHeightLeft = buffer.readDouble("EveHeightLeft");
            EveHeightRight = buffer.readDouble("EveHeightRight");
            Width = buffer.readDouble("Width");
            WidthRight = buffer.readDouble("WidthRight");
            InitConnectionFaceOffset();
            return !buffer.error();
        }

        /// <summary>
        /// Writes the base data, version 1, then Depth, left eave, right eave, Width and
        /// WidthRight. RidgeHeight is not written in this method.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);

            // Read accepts this byte before the five doubles. A 0 here would make Read consume one
            // extra byte.
            buffer.writeByte(1, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(EveHeightLeft, "EveHeightLeft");
            buffer.writeDouble(EveHeightRight, "EveHeightRight");
            buffer.writeDouble(Width, "Width");
            buffer.writeDouble(WidthRight, "WidthRight");

            return !buffer.error();
        }
        /// <summary>
        /// Fixed type number for this block class, matching the class's own number.
        /// </summary>
        public override byte GetTypeID()
        {
            return 22;
        }

    }
}
