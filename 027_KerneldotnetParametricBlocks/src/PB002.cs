/*
 * Models a parametric block whose footprint runs from a main point along two straight sides to two
 * eaves, with the outer side following a polyline around a quarter circle of radius Depth. The
 * class also builds the block's 3D wireframe, dimensions and serialized form. Depth and
 * NoOfSegments drive GenerateVerticesImpl. CreateWireframe raises those footprint points into
 * walls at EveHeight and roof triangles that rise to RidgeHeight at the main point. Two connection
 * faces, left and right, take values from neighbours through UpdateParametersImpl or the clamping
 * UpdateCheckedParametersImpl, and block changes are pushed back to them. A depth dimension and
 * the height dimensions of ShapeReference carry edited dimension values back into block
 * parameters.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.ParametricBlocks
{
    //--------------------------------------------------------------------

    public class PB002 : BuildingBlock, IBlock
    {
        //--------------------------------------------------------------------

        private BlockDimension mDepthDimension;
        /// <summary>
        /// Stored shape used for the ridge and eave height dimensions, set only through its
        /// property. CreateDimensions, ComputeShapeFromW and the dimension value methods
        /// dereference it, so it must be assigned before they run.
        /// </summary>
        private SlopeShape _shapeReference;

        public double Depth
        {
            get { return mDepth; }
            set
            {
                // The notification is raised before the assignment, so at that moment Depth still
                // returns the old value; NoOfSegments and ShapeReference follow the same order.
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
            }
        }

        public int NoOfSegments
        {
            get { return mNoOfSegments; }
            set
            {
                BlockNotifyUndoRedo("NoOfSegments");
                mNoOfSegments = value;
            }
        }

        public SlopeShape ShapeReference
        {
            get { return _shapeReference; }
            set
            {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
        }

        public SlopeShape Shape
        {
            // Each read builds a new SingleSlopeShape around the shared depth dimension, so two
            // reads never return the same instance; ShapeReference is the stored one.
            get { return new SingleSlopeShape(this, ObjectParameter.Depth, mDepthDimension); }
        }

        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                // A fresh dictionary on every call, holding only the depth entry; the
                // BlockDimension inside is the shared mDepthDimension, not a copy.
                Dictionary<ObjectParameter, BlockDimension> dimensions = new Dictionary<ObjectParameter, BlockDimension>();
                dimensions.Add(ObjectParameter.Depth, mDepthDimension);
                return dimensions;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the faces created there start
        /// with this 3000 width.
        /// </summary>
        private double mDepth = 3000.0;
        private int mNoOfSegments = 3;
        /// <summary>
        /// Bounds reported for NoOfSegments by GetMinValue and GetMaxValue; getCotationSubType
        /// gives its own sub-type only to these two counts.
        /// </summary>
        public readonly int segmentsMinVal = 3;
        public readonly int segmentsMaxVal = 4;

        public PB002()
        {
            // Left face: outward normal (-1,0), lying on the x = 0 side from the main point to the
            // eave at (0,-Depth), with its origin at that side's midpoint.
            Face01 newFace = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
            newFace.RidgeHeight = RidgeHeight;
            newFace.EveHeight = EveHeight;
            newFace.Width = Depth;
            AddConnectionFace(newFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));

            // Right face: normal (0,1), lying on the y = 0 side from the main point to (Depth,0).
            newFace = new Face01(new Vect2(0, 1), ConnectionSide.Right, this);
            newFace.RidgeHeight = RidgeHeight;
            newFace.EveHeight = EveHeight;
            newFace.Width = Depth;
            AddConnectionFace(newFace, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // Assigns NumericIds 0 and 1 and the offset calculators in the order the faces were
            // added; CreateWireframe also reads ConnectionFaces[0] as left and [1] as right.
            InitConnectionFaceOffset();
            // The single depth dimension, shared by Shape, BlockDimensions, CreateDimensions and
            // the dimension value methods, built with ten cotation type entries.
            mDepthDimension = new BlockDimension(
                this,
                new PBlockDimentionCotationType(eBlockDimentionCotationType.L3Dale, 1, 3, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.L3Toiture, 6, 4, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.R3Toiture, 8, 12, eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.R3Dale, 4, 15, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.R3Dale, 3, 13, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.L4Dale, 1, 3, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.L4Toiture, 7, 4, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.R4Toiture, 10, 16, eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.R4Dale, 5, 19, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.R4Dale, 4, 17, eBlockDimentionCotationTypeParameter.Width_ML)
             );
        }

        /// <summary>
        /// The offset delegates read Depth each time they run, so face origins follow later depth
        /// changes without rebuilding the calculators; for Depth 3000 this is Transform of
        /// (0,-1500,0).
        /// </summary>
        Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -Depth / 2.0, 0));
        }

        /// <summary>
        /// Midpoint of the right side: for Depth 3000, Transform of (1500,0,0).
        /// </summary>
        Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(Depth / 2.0, 0, 0));
        }

        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            // Copies the incoming face's values with no range checks and rederives TotalHeight
            // from the new ridge; a face that is not a Face01 is ignored.
            Face01 face = pConnectionFace as Face01;
            if (face != null)
            {
                Depth = face.Width;
                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Change also the parameters of the other faces
                foreach (ConnectionFace cFace in ConnectionFaces)
                {
                    // Every face, the source included, is synchronized with the incoming face.
                    cFace.SynchronizeParameters(face);
                }
            }
        }

        /// <summary>
        /// Clamps each incoming value into its range and returns this block if any value was
        /// clamped, or null when all were accepted as given.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock warningReport = null;
            Face01 face = pConnectionFace as Face01;

            if (face != null)
            {
                // Depth bounds come only from the global configuration, so depth is checked first
                // and independently of the heights.
                if (face.Width > (double)GetMaxValue(ObjectParameter.Depth))
                {
                    Depth = (double)GetMaxValue(ObjectParameter.Depth);
                    warningReport = this;
                }
                else if (face.Width < (double)GetMinValue(ObjectParameter.Depth))
                {
                    Depth = (double)GetMinValue(ObjectParameter.Depth);
                    warningReport = this;
                }
                else
                    Depth = face.Width;

                // The eave maximum depends on RidgeHeight, so the incoming ridge, capped at its
                // maximum, is set first; the ridge is checked fully after the eave.
                RidgeHeight = Math.Min(face.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
                // The eave maximum is the smaller of the configured maximum and RidgeHeight minus
                // RidgeEveMinimumDifference, using the provisional ridge set just above; an eave
                // too close to the ridge is pulled down and flagged.
                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.EveHeight);
                    warningReport = this;
                }
                else if (face.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                    warningReport = this;
                }
                else
                    EveHeight = face.EveHeight;

                // The ridge minimum now uses the final eave: it is the larger of the configured
                // minimum and EveHeight plus RidgeEveMinimumDifference, so a low ridge is raised
                // to stay that far above the eave.
                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                    warningReport = this;
                }
                else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                    warningReport = this;
                }
                else
                    RidgeHeight = face.RidgeHeight;

                // Recomputed after the ridge is final, so TotalHeight reflects any clamping.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;


                // Change also the parameters of the other faces
                if (warningReport == null)
                {
                    foreach (ConnectionFace cFace in ConnectionFaces)
                    {
                        cFace.SynchronizeParameters(face);
                    }
                }
                else
                {
                    foreach (ConnectionFace cFace in ConnectionFaces)
                    {
                        cFace.UpdateParameters(ObjectParameter.Depth, Depth);
                        cFace.UpdateParameters(ObjectParameter.EveHeight, EveHeight);
                        cFace.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                    }
                }
            }
            return warningReport;
        }

        public override object GetMinValue(ObjectParameter paramType)
        {
            // Bounds are returned boxed; any parameter other than the four handled kinds yields
            // null.
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    // The ridge minimum tracks the current eave: with EveHeight e, the ridge may
                    // not go below e + RidgeEveMinimumDifference even when the configured minimum
                    // is lower. TotalHeight shares the ridge bounds.
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                case ObjectParameter.NoOfSegments:
                    return segmentsMinVal;
            }
            return null;
        }

        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.EveHeight:
                    // Mirror of the ridge minimum: the eave may not rise above RidgeHeight -
                    // RidgeEveMinimumDifference, so both bounds move whenever either height
                    // changes.
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.NoOfSegments:
                    return segmentsMaxVal;
            }
            return null;
        }

        public override object GetParameter(ObjectParameter paramType)
        {
            // Only Depth and NoOfSegments are held by this class; heights and the rest come from
            // the base block.
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return mDepth;
                case ObjectParameter.NoOfSegments:
                    return mNoOfSegments;
            }
            return base.GetParameter(paramType);
        }

        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            // A new dictionary on each call, with the five block parameters read through their
            // properties.
            Dictionary<ObjectParameter, object> paramList = new Dictionary<ObjectParameter,object> { 
                {ObjectParameter.Depth, Depth}, {ObjectParameter.RidgeHeight, RidgeHeight}, 
                {ObjectParameter.EveHeight, EveHeight}, {ObjectParameter.TotalHeight, TotalHeight},
                {ObjectParameter.NoOfSegments, NoOfSegments}
            };
            return paramList;
        }

        protected override void SetParameterImpl(ObjectParameter param, Object value)
        {
            // value is unboxed directly, so depth and height values must arrive boxed as double
            // and the segment count as int; any other boxed type throws InvalidCastException.
            switch (param)
            {
                case ObjectParameter.Depth:
                    Depth = (double)value;
                    // Each face receives the new depth as well as the block.
                    foreach (ConnectionFace cFace in ConnectionFaces)
                    {
                        cFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.RidgeHeight:
                    RidgeHeight = (double)value;
                    // Only a ridge change recomputes TotalHeight; an eave change leaves it
                    // unchanged.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace cFace in ConnectionFaces)
                    {
                        cFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.EveHeight:
                    EveHeight = (double)value;
                    foreach (ConnectionFace cFace in ConnectionFaces)
                    {
                        cFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.NoOfSegments:
                    // The segment count is not passed to the faces; it only changes the outline
                    // built by GenerateVerticesImpl.
                    NoOfSegments = (int)value;
                    break;
            }
        }

        protected override void GenerateVerticesImpl()
        {
            // Footprint order: main point, left eave (0,-Depth), NoOfSegments-1 arc points, right
            // eave (Depth,0), each through Transform, giving NoOfSegments+2 points. Arc points sit
            // at radius Depth/cos(ang_step/2), midway between tangent angles, so each outer edge
            // touches the circle of radius Depth around the main point.
            mActVertices = new List<Vect2>();
            // For 3 segments and Depth 3000: ang_step is 45 degrees, the first angle 67.5 degrees
            // and rad about 3247.2. That gives arc points near (1242.6,-3000) and (3000,-1242.6),
            // so the first outer edge runs along y = -3000 and the last along x = 3000.
            double ang_step = Math.PI / 2 / (mNoOfSegments - 1);
            double ang = Math.PI / 2 - ang_step / 2;
            double rad = Depth / Math.Cos(ang_step / 2);
            mActVertices.Add(Transform(new Vect2(0, 0))); // main point
            mActVertices.Add(Transform(new Vect2(0, -Depth))); // eave       
            // Angles decrease from near 90 degrees, so the points run from the left eave toward
            // the right eave in one winding order.
            for (int i = 1; i < mNoOfSegments; i++)
            {
                mActVertices.Add(Transform(new Vect2(rad * Math.Cos(ang), -rad * Math.Sin(ang))));
                ang -= ang_step;
            }
            mActVertices.Add(Transform(new Vect2(Depth, 0))); // eave
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();
            List<WireframeVertex> faceVertices = new List<WireframeVertex>();
            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();
            WireframeVertex vertex;
            // segments holds the footprint point count, NoOfSegments + 2. Bottom vertices take
            // indices 0..segments-1, and their raised copies take segments..2*segments-1.
            int segments = mActVertices.Count;
            foreach (Vect2 pt in mActVertices)
            {
                vertex = wireframe.AddVertex(new Vect3(pt.x, pt.y, 0)); vertices.Add(vertex); faceVertices.Add(vertex);
            }
            for (int i = 0; i < segments; i++)
            {
                // Only the main point is raised to RidgeHeight; every other outline point is
                // raised to EveHeight, so the roof slopes from the main point down to the outer
                // edge.
                if (i == 0)
                    vertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else
                    vertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                vertices.Add(vertex);
            }
            Connection l = GetConnection(ConnectionFaces[0]);
            Connection r = GetConnection(ConnectionFaces[1]);
            // The back edge uses the left connection, falls back to the right one, and is null
            // when neither face is connected.
            Connection backedgeConnection = (l == null) ? r : l;
            // Fixed edges: the vertical at the main point, the ground edges along both connection
            // sides, and the left eave's wall and roof edges, each tagged with its type and its
            // side's connection.
            AddEdge(vertices[0], vertices[segments], ConnectionFaceEdgeType.BackEdge, backedgeConnection, wireframe); // main
            AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.GroundEdge, l, wireframe); // main-eave
            AddEdge(vertices[segments - 1], vertices[0], ConnectionFaceEdgeType.GroundEdge, r, wireframe); // eave-main
            AddEdge(vertices[1], vertices[segments + 1], ConnectionFaceEdgeType.WallEdge, l, wireframe); // eave-wall
            AddEdge(vertices[segments], vertices[segments + 1], ConnectionFaceEdgeType.RoofEdge, l, wireframe); // main-roof                                   
            // For outline edges 1..segments-2, adds bottom and top edges; interior arc points (i >
            // 1) also get a vertical and a roof diagonal from the ridge top. The eave verticals
            // are added separately as wall edges.
            for (int i = 1; i < segments - 1; i++)
            {
                AddEdge(vertices[i], vertices[i + 1], wireframe);
                AddEdge(vertices[i + segments], vertices[i + segments + 1], wireframe);
                if (i > 1)
                {
                    AddEdge(vertices[i], vertices[i + segments], wireframe); // quad section
                    AddEdge(vertices[segments], vertices[i + segments], wireframe); // triangle 
                }
            }
            AddEdge(vertices[segments - 1], vertices[segments * 2 - 1], ConnectionFaceEdgeType.WallEdge, r, wireframe); // eave-wall
            AddEdge(vertices[segments * 2 - 1], vertices[segments], ConnectionFaceEdgeType.RoofEdge, r, wireframe); // main-roof
            for (int i = 1; i < segments - 1; i++)
            {
                // Each outline edge i gets a wall quad and a roof triangle to the ridge vertex,
                // with ids ID*100 + 2i - 1 and ID*100 + 2i. With 3 segments (5 points), i runs
                // 1..3, giving walls +1, +3, +5 and roofs +2, +4, +6; the floor takes ID*100.
                CreateFace(wireframe, vertices, new int[] { i, i + 1, i + segments + 1, i + segments }).BlockFaceID = ID * 100 + i * 2 - 1;
                CreateFace(wireframe, vertices, new int[] { i + segments, i + segments + 1, segments }).BlockFaceID = ID * 100 + i * 2;
            }
            // The floor face uses the bottom points in reverse, giving it the opposite winding to
            // the outline order.
            faceVertices.Reverse();
            wireframe.AddFace(faceVertices).BlockFaceID = ID * 100;
            wireframe.EndOperation(EndOperationTasks.OptimizeStructure);
        }

        //---------------------------------------------------------------------------
        /**
        Methode pour créer les cotations
        */
        //----------------------------------------------------------------------------
        public override void CreateDimensions()
        {
            // On cree les cotes des parametres principaux        
            
            mDimensions.Clear();
            // Dimensions are produced only when the chain holds more than one block; otherwise the
            // list stays empty after Clear.
            if (Chain.BlockCount > 1)
            {
                // Depth is measured along y = -Depth from x = 0 to x = Depth, offset by Spacing
                // toward -y.
                Vect2 from = Transform(new Vect2(0, -Depth));
                Vect2 to = Transform(new Vect2(Depth, -Depth));
                mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(from, 0), new Vect3(to, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.Depth, this));

                from = Transform(new Vect2(Depth, 0));
                to = from;
                // Ridge height is a vertical dimension at (Depth,0) up to RidgeHeight, offset by
                // Spacing along x; the eave height one below stands at (Depth,-Depth).
                mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(from, 0), new Vect3(to, RidgeHeight), TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.RidgeHeight, this));

                from = Transform(new Vect2(Depth, -Depth));
                to = from;
                mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(from, 0), new Vect3(to, EveHeight), TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.EveHeight, this));

            }
        }

        public void ReinterpretDimensions()
        {
            // Copies the block's Depth into the dimension's D value; InitDimensions copies it into
            // W instead.
            mDepthDimension.D = Depth;
        }

        public void InitDimensions()
        {
            mDepthDimension.W = Depth;
        }

        // Fonction utilisee lors de la reinterpretation des cotations pour mettre a jour le Shape
        public void ComputeShapeFromW()
        {
            // The depth dimension's deltas are updated before the shared shape recomputes from W.
            mDepthDimension.UpdateDeltas();            
            ShapeReference.ComputeShapeFromW();
        }

        public eBlockDimentionCotationType getCotationSubType()
        {
            // Counts 3 and 4 map to their own sub-types; any other count falls back to
            // R4Undefined.
            switch (NoOfSegments)
            {
                case 3:
                    return eBlockDimentionCotationType.R3Undefined;
                case 4:
                    return eBlockDimentionCotationType.R4Undefined;
            }
            return eBlockDimentionCotationType.R4Undefined;
        }

        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            // Always reports failure, with all outputs zero.
            length = 0;
            H1 = 0;
            H2 = 0;
            return false;
        }

        public override object GetDimensionValue(ObjectParameter paramType)
        {
            // Returns the D value of the matching dimension: heights come from ShapeReference, and
            // depth from the block's own dimension.
            switch (paramType)
            {
                case ObjectParameter.EveHeight:
                    return ShapeReference.EveHeight.D;
                case ObjectParameter.Depth:
                    return mDepthDimension.D;
                case ObjectParameter.RidgeHeight:
                    return ShapeReference.RidgeHeight.D;                
            }
            return base.GetDimensionValue(paramType);
        }        

        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.EveHeight:
                    // Setting one height's D and recomputing the shape can change both heights, so
                    // both resulting W values are pushed back as block parameters.
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.Depth:
                    // The depth path updates the deltas, stores the new D and applies its W as the
                    // block Depth. BlockUpdater then refreshes the block and its shape reference,
                    // the shape recomputes from D, and both heights are pushed back as in the
                    // height cases.
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);                                    
                    BlockUpdater.Update(this);                    
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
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

        public override void InitConnectionFaceOffset()
        {
            // Relies on ConnectionFaces holding at least the two faces added in the constructor,
            // left first. Clearing first means later calls, such as the one in Read, replace the
            // calculators rather than adding to them.
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }

        //---------------------------------------------------------------------------
        // methode pour serialiser/deserialiser.
        //---------------------------------------------------------------------------

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Read(buffer, linker);
            // A zero version byte is followed by a second version byte, which replaces it; Write
            // emits a single version 1 byte.
            byte version = buffer.readByte("Version");
            if (version == 0)
            {
                version = buffer.readByte("Version");
            }
            // Fields are read in the order Write writes them: base data, version, Depth,
            // NoOfSegments. Both go through their setters, so each raises the undo/redo
            // notification.
            Depth = buffer.readDouble("Depth");
            NoOfSegments = buffer.readInt32("NoOfSegments");
            // Face ids and offset calculators are rebuilt after the fields are read.
            InitConnectionFaceOffset();
            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Write(buffer, linker);
            // Version 1 is written as one byte, which Read accepts without a second version byte.
            buffer.writeByte(1, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeInt32(NoOfSegments, "NoOfSegments");

            return !buffer.error();
        }

        public override byte GetTypeID()
        {
            // Type identifier 2 for this block kind.
            return 2;
        }
    }//class: PB002
    //--------------------------------------------------------------------
}//namespace: Kernel.dotnet.ParametricBlocks
