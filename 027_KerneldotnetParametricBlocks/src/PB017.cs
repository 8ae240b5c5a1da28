/*
 * A building block with one connection face, whose width drives a 5- or 6-segment contour and a
 * ridge and eave height, and which emits that outline as a wireframe. Width and the two heights
 * flow in from the connection face through UpdateParametersImpl or UpdateCheckedParametersImpl,
 * which rebuild the contour in calculator, and parameter edits flow back to the face through
 * SetParameterImpl and UpdateConnectionFacePair. Dimension edits set a D value on mWidthDimension
 * or ShapeReference, recompute the shape, then push the resulting W values into the base
 * parameters. Read and Write persist a version byte and the width.
 */
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;
using System;

namespace Kernel.dotnet.ParametricBlocks {
    public class PB017 : AsymmetricParametricBlock, IBlock {
        /// <summary>
        /// Created last in the constructor, so Shape and BlockDimensions can only use it once
        /// construction has finished.
        /// </summary>
        private BlockDimension mWidthDimension;
        /// <summary>
        /// Set from outside; CreateDimensions, ComputeShapeFromW and the dimension value methods
        /// all dereference it.
        /// </summary>
        private SlopeShape _shapeReference;

        /// <summary>
        /// The as-cast yields null when the first connection face is not a Face02, so Width would
        /// then throw.
        /// </summary>
        public Face02 ConnectionFace => ConnectionFaces[0] as Face02;
        public double Width {
            get {
                return ConnectionFace.Width;
            }
            set {
                // The undo/redo notification is raised before the face width changes.
                BlockNotifyUndoRedo("Width");
                ConnectionFace.Width = value;
            }
        }

        public SlopeShape ShapeReference {
            get {
                return _shapeReference;
            }
            set {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
        }
        /// <summary>
        /// A new DoubleSlopeShape is built on every access, separate from the stored
        /// ShapeReference.
        /// </summary>
        public SlopeShape Shape => new DoubleSlopeShape(this, ObjectParameter.Width, mWidthDimension);

        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions {
            get {
                // A fresh dictionary is returned on each call, so changing it does not affect the
                // block.
                Dictionary<ObjectParameter, BlockDimension> d = new Dictionary<ObjectParameter, BlockDimension> {
                    { ObjectParameter.Width, mWidthDimension },
                };
                return d;
            }
        }

        public PB017() {
            segmentsMinVal = 5;
            segmentsMaxVal = 6;
            mNoOfSegments = 5;
            mConnectionFaceWidthParameter = ObjectParameter.Width;
            // The Width side must exist before RefreshParameters, which reads its length before
            // dropping all sides.
            calculator.AddSide(ObjectParameter.Width, 3000);
            RefreshParameters();
            Face02 face = new Face02(new Vect2(0, 1), ConnectionSide.Neutral, this) {
                RidgeHeight = RidgeHeight,
                EveHeight = EveHeight,
                Width = 3000
            };
            // The face is registered together with an offset calculator that places it at the
            // block's transformed origin.
            AddConnectionFace(face, new OffsetCalculator(Shape02FaceOrigo));
            InitConnectionFaceOffset();
            mWidthDimension = new BlockDimension(this);
        }

        public Vect3 Shape02FaceOrigo() {
            return Transform(Vect3.Zero);
        }

        /// <summary>
        /// Takes the face values without limits; a face that is not a Face02 is ignored.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace) {
            Face02 face = pConnectionFace as Face02;
            if (face != null) {
                calculator.RebuildContour(ObjectParameter.Width, face.Width, false);
                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
            }
        }

        /// <summary>
        /// Clamps width, eave height and ridge height into their min/max ranges and writes the
        /// clamped values back onto the face. The result is this block when any value was clamped,
        /// and null when none was or the face is not a Face02. For example, if the width maximum
        /// were 20000 and the face asked for 25000, the contour would be rebuilt at 20000,
        /// face.Width would become 20000 and this would be returned.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace) {
            BuildingBlock result = null;
            Face02 face = pConnectionFace as Face02;
            if (face != null) {

                if (face.Width > (double)GetMaxValue(ObjectParameter.Width)) {
                    calculator.RebuildContour(ObjectParameter.Width, (double)GetMaxValue(ObjectParameter.Width), false);
                    result = this;
                } else if (face.Width < (double)GetMinValue(ObjectParameter.Width)) {
                    calculator.RebuildContour(ObjectParameter.Width, (double)GetMinValue(ObjectParameter.Width), false);
                    result = this;
                } else {
                    calculator.RebuildContour(ObjectParameter.Width, face.Width, false);
                }

                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.OuterHeightHall)) {
                    EveHeight = (double)GetMaxValue(ObjectParameter.OuterHeightHall);
                    result = this;
                } else if (face.EveHeight < (double)GetMinValue(ObjectParameter.OuterHeightHall)) {
                    EveHeight = (double)GetMinValue(ObjectParameter.OuterHeightHall);
                    result = this;
                } else
                    EveHeight = face.EveHeight;

                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RoofHighMaxHeight)) {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RoofHighMaxHeight);
                    result = this;
                } else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RoofHighMaxHeight)) {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.RoofHighMaxHeight);
                    result = this;
                } else
                    RidgeHeight = face.RidgeHeight;

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                // The face width is read back from the contour, so it matches what calculator
                // actually stored.
                face.Width = calculator.GetSideLength(ObjectParameter.Width);
                face.EveHeight = EveHeight;
                face.RidgeHeight = RidgeHeight;
            }
            return result;
        }

        protected override void SetParameterImpl(ObjectParameter param, object value) {
            base.SetParameterImpl(param, value);
            // Keeps the face width in step after any parameter change, since the base may have
            // rebuilt the contour.
            ConnectionFace.Width = calculator.GetSideLength(ObjectParameter.Width);
        }

        /// <summary>
        /// With n contour vertices, verts holds n ground vertices at z = 0 followed by n top
        /// vertices, where the top of vertex 0 sits at RidgeHeight and every other top vertex sits
        /// at EveHeight.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group) {
            List<WireframeVertex> verts = new List<WireframeVertex>();
            List<WireframeVertex> posts = new List<WireframeVertex>();
            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();
            WireframeVertex tmpvertex;
            int vertLen = mActVertices.Count;
            foreach (Vect2 pNewVertex in mActVertices) {
                tmpvertex = wireframe.AddVertex(new Vect3(pNewVertex.x, pNewVertex.y, 0));
                verts.Add(tmpvertex);
            }
            for (int i = 0; i < mActVertices.Count; i++) {
                if (i == 0)
                    tmpvertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else
                    tmpvertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                verts.Add(tmpvertex);
                // posts gathers ground vertices 1 to n-1, which later form the closing face.
                if (i > 0)
                    posts.Add(verts[i]);
            }

            Connection c = GetConnection(ConnectionFaces[0]);

            // These five edges carry the connection: the ground edge between vertices 1 and n-1,
            // the two vertical walls at those ends, and the two roof edges from their tops to the
            // ridge vertex verts[n].
            AddEdge(verts[1], verts[vertLen - 1], ConnectionFaceEdgeType.GroundEdge, c, wireframe);
            AddEdge(verts[1], verts[vertLen + 1], ConnectionFaceEdgeType.WallEdge, c, wireframe);
            AddEdge(verts[vertLen - 1], verts[(2 * vertLen) - 1], ConnectionFaceEdgeType.WallEdge, c, wireframe);
            AddEdge(verts[vertLen + 1], verts[vertLen], ConnectionFaceEdgeType.RoofEdge, c, wireframe);
            AddEdge(verts[(2 * vertLen) - 1], verts[vertLen], ConnectionFaceEdgeType.RoofEdge, c, wireframe);

            // Links neighbours along the ground ring and the top ring; from i = 2 on it also adds
            // a vertical post and a line from the ridge vertex to that top vertex.
            for (int i = 1; i < vertLen - 1; i++) {
                AddEdge(verts[i], verts[i + 1], wireframe);
                AddEdge(verts[i + vertLen], verts[i + vertLen + 1], wireframe);
                if (i > 1) {
                    AddEdge(verts[i], verts[i + vertLen], wireframe);
                    AddEdge(verts[vertLen], verts[i + vertLen], wireframe);
                }
            }

            // Each segment gives a wall quad and a roof triangle that meets at the ridge vertex.
            // With ID 3, segment 1 gets face IDs 301 and 302, segment 2 gets 303 and 304, and the
            // closing face gets 300.
            for (int i = 1; i < vertLen - 1; i++) {
                WireframeFace face;
                face = CreateFace(wireframe, verts, new int[] { i, i + 1, i + vertLen + 1, i + vertLen });
                face.BlockFaceID = ID * 100 + i * 2 - 1;
                face = CreateFace(wireframe, verts, new int[] { i + vertLen, i + vertLen + 1, vertLen });
                face.BlockFaceID = ID * 100 + i * 2;
            }
            // The order is reversed before the closing face is built from the ground vertices.
            posts.Reverse();
            WireframeFace lastface = wireframe.AddFace(posts);
            lastface.BlockFaceID = ID * 100;
            wireframe.EndOperation(EndOperationTasks.RemoveDuplicateVertices);
        }

        public override void CreateDimensions() {
            mDimensions.Clear();
            // Dimensions are only produced when the chain holds more than one block.
            if (Chain.BlockCount > 1) {
                CreateDimensionsCore();

                // The eave-height dimension stands at mid-width on the x axis and runs from the
                // ground to EveHeight, offset by 1.5 times the standard spacing.
                Vect2 tmpCVec = Transform(new Vect2(calculator.GetSideLength(ObjectParameter.Width) / 2.0, 0));
                Vect2 tmpCVec2 = tmpCVec;
                mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(tmpCVec, 0), new Vect3(tmpCVec2, EveHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing * 1.5, 0)), ObjectParameter.OuterHeightHall, this));

                // The ridge dimension stands at the local origin and runs from the ground to
                // RidgeHeight.
                tmpCVec = Transform(new Vect2(0, 0));
                tmpCVec2 = tmpCVec;
                mDimensions.Add(ShapeReference.SymmetricRidgeHeight.CreateDimension(new Vect3(tmpCVec, 0), new Vect3(tmpCVec2, RidgeHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing * 1.5, 0)), ObjectParameter.RoofHighMaxHeight, this));
            }
        }

        public override void RefreshParameters() {
            // The width is saved before DropSides clears it, then added back as the last side.
            double width = calculator.GetSideLength(ObjectParameter.Width);
            calculator.DropSides();
            double dist;
            // The five-segment layout uses a tangent of pi/8. With width 3000, dist = 1500 ×
            // 0.4142 ≈ 621.3, so Xa and Xe are about 621.3 and Xb to Xd about 1242.6. Any segment
            // count other than 5 takes the six-segment branch, which uses a tangent of pi/10
            // (about 487.4 for the same width).
            if (mNoOfSegments == 5) {
                dist = (width / 2.0) * Math.Tan(0.39269908169872414);
                calculator.AddSide(ObjectParameter.HalfWidth, width / 2.0, Math.PI, false);
                calculator.AddSide(ObjectParameter.Xa, dist, Math.PI / 2.0, false);
                calculator.AddSide(ObjectParameter.Xb, dist * 2, Math.PI / 4.0, false);
                calculator.AddSide(ObjectParameter.Xc, dist * 2, Math.PI / 4.0, false);
                calculator.AddSide(ObjectParameter.Xd, dist * 2, Math.PI / 4.0, false);
                calculator.AddSide(ObjectParameter.Xe, dist, Math.PI / 4.0, false);
                calculator.AddSide(ObjectParameter.Width, width, Math.PI / 2.0, false);
            } else {
                dist = (width / 2.0) * Math.Tan(0.3141592653589793);
                calculator.AddSide(ObjectParameter.HalfWidth, width / 2.0, Math.PI, false);
                calculator.AddSide(ObjectParameter.Xa, dist, Math.PI / 2.0, false);
                calculator.AddSide(ObjectParameter.Xb, dist * 2, Math.PI / 5.0, false);
                calculator.AddSide(ObjectParameter.Xc, dist * 2, Math.PI / 5.0, false);
                calculator.AddSide(ObjectParameter.Xd, dist * 2, Math.PI / 5.0, false);
                calculator.AddSide(ObjectParameter.Xe, dist * 2, Math.PI / 5.0, false);
                calculator.AddSide(ObjectParameter.Xf, dist, Math.PI / 5.0, false);
                calculator.AddSide(ObjectParameter.Width, width, Math.PI / 2.0, false);
            }
            // Start points are only recomputed once every side has been added.
            calculator.CalculateBeginPoints();
        }

        protected override void UpdateConnectionFacePair(KeyValuePair<ObjectParameter, object> pPair) {
            // Only width changes reach the connection face; they are passed on as
            // ConnectionFaceWidth, taken from the contour length.
            if (pPair.Key == ObjectParameter.Width) {
                UpdateConnectionFaces(new KeyValuePair<ObjectParameter, object>(ObjectParameter.ConnectionFaceWidth, calculator.GetSideLength(ObjectParameter.Width)));
            }
        }

        public void ReinterpretDimensions() {
            // Copies the current width into the D value of the width dimension; InitDimensions
            // copies it into W instead.
            mWidthDimension.D = Width;
        }

        public void InitDimensions() {
            mWidthDimension.W = Width;
        }

        public void ComputeShapeFromW() {
            // Deltas are refreshed with the true flag before ShapeReference derives its symmetric
            // shape from W.
            mWidthDimension.UpdateDeltas(true);
            ShapeReference.ComputeSymetricShapeFromW();
        }

        public eBlockDimentionCotationType getCotationSubType() {
            // A count of 6, or any count other than 5, maps to R6Undefined.
            switch (NoOfSegments) {
                case 5:
                    return eBlockDimentionCotationType.R5Undefined;
                case 6:
                    return eBlockDimentionCotationType.R6Undefined;
                default:
                    return eBlockDimentionCotationType.R6Undefined;
            }
        }

        public bool GetTiranVariables(out double length, out double H1, out double H2) {
            // Always returns false with every output set to zero.
            length = 0D;
            H1 = 0D;
            H2 = 0D;
            return false;
        }

        /// <summary>
        /// Returns the D values of the width dimension or of ShapeReference; other parameters go to
        /// the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType) {
            switch (paramType) {
                case ObjectParameter.OuterHeightHall:
                    return ShapeReference.EveHeight.D;
                case ObjectParameter.Width:
                    return mWidthDimension.D;
                case ObjectParameter.RoofHighMaxHeight:
                    return ShapeReference.RidgeHeight.D;
                default:
                    return base.GetDimensionValue(paramType);
            }
        }

        /// <summary>
        /// Each case writes the new D value, recomputes the shape from it, and then stores the
        /// resulting W values through the base class so that D and W stay consistent.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value) {
            switch (pParameter) {
                case ObjectParameter.OuterHeightHall:
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.OuterHeightHall, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RoofHighMaxHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.Width:
                    // Deltas are updated before the new D is applied. The block and its shape
                    // reference are then updated with the new width before the heights are
                    // recomputed from D.
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.Width, mWidthDimension.W);
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.OuterHeightHall, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RoofHighMaxHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.RoofHighMaxHeight:
                    // This case goes through SymmetricRidgeHeight and the symmetric recomputation,
                    // so the ridge value written back comes from that dimension.
                    ShapeReference.SymmetricRidgeHeight.D = (double)value;
                    ShapeReference.ComputeSymmetricShapeFromD();
                    base.SetDimensionValue(ObjectParameter.OuterHeightHall, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RoofHighMaxHeight, ShapeReference.SymmetricRidgeHeight.W);
                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.OuterHeightHall, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RoofHighMaxHeight, ShapeReference.RidgeHeight.W);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the offset table so that it holds only face 0, which is given id 0.
        /// </summary>
        public override void InitConnectionFaceOffset() {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(Shape02FaceOrigo));
        }

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker) {
            if (buffer.error())
                return false;
            base.Read(buffer, linker);
            // Layout is the base data, a version byte and the width. A stored version of 0 is
            // followed by a second version byte, which is read here.
            byte version = buffer.readByte("Version");
            Width = buffer.readDouble("Width");
            if (version == 0) {
                version = buffer.readByte("Version");
            }
            // The offset calculator is re-registered after the width has been restored.
            InitConnectionFaceOffset();
            return !buffer.error();
        }
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker) {
            if (buffer.error())
                return false;
            base.Write(buffer, linker);
            // Always writes version 1, so Read never expects the extra version byte for data
            // written here.
            buffer.writeByte(1, "Version");
            buffer.writeDouble(Width, "Width");
            return !buffer.error();
        }

        public override byte GetTypeID() {
            // Fixed type identifier for this block kind.
            return 17;
        }
    }
}
