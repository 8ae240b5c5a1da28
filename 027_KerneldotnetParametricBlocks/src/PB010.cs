/*
 * Models a building block whose floor plan is a straight side of length Width closed by a
 * polygonal half-round of NoOfSegments edges. Its walls rise to EveHeight and its roof rises to
 * RidgeHeight above the midpoint of the straight side. Parameter changes arrive through
 * SetParameterImpl, UpdateParametersImpl or the clamping UpdateCheckedParametersImpl. They are
 * stored through undo-notifying properties and passed on to the single connection face made in the
 * constructor. GenerateVerticesImpl builds the transformed outline that CreateWireframe turns into
 * floor, wall and roof faces, while the dimension methods keep mWidthDimension and ShapeReference
 * in step with Width and the heights. Read and Write persist, after the base data and a version
 * byte, only the segment count and Width.
 */
namespace Kernel.dotnet.ParametricBlocks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kernel.dotnet.MathUtils.LinearAlgebra;
    using Kernel.dotnet.Wireframe;
    using MemoryBuffer;

    public class PB010 : BuildingBlock, IBlock
    {
        /// <summary>
        /// This default is already set when the constructor copies Width into the first connection
        /// face, because field initializers run before the constructor body.
        /// </summary>
        private double mWidth = 3000;

        private int mNoOfSegments = 5;

        /// <summary>
        /// These bounds are only reported by GetMinValue and GetMaxValue for NoOfSegments; the
        /// NoOfSegments setter does not enforce them, and GenerateVerticesImpl needs a count of at
        /// least 2 so that its angle step does not divide by zero.
        /// </summary>
        public readonly int segmentsMinVal = 5;
        public readonly int segmentsMaxVal = 7;

        /// <summary>
        /// The only entry of BlockDimensions and the dimension handed to every new Shape;
        /// SetDimensionValue, GetDimensionValue and CreateDimensions read and write its D and W
        /// values.
        /// </summary>
        private BlockDimension mWidthDimension;
        private SlopeShape _shapeReference;


        /// <summary>
        /// The setter raises the undo/redo notification before storing the value, so the previous
        /// width is still in place when the notification runs; it neither clamps nor updates
        /// connection faces, which SetParameterImpl does.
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

        public int NoOfSegments
        {
            get { return mNoOfSegments; }
            set
            {
                BlockNotifyUndoRedo("NoOfSegments");
                mNoOfSegments = value;
            }
        }


        /// <summary>
        /// This is kept apart from Shape, and CreateDimensions, ComputeShapeFromW and the dimension
        /// get/set methods use it without a null check, so it must be assigned before any of them
        /// runs.
        /// </summary>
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
        /// Every read builds a new DoubleSlopeShape, so state changed on one instance is not seen
        /// through a later read; only the mWidthDimension it wraps is shared.
        /// </summary>
        public SlopeShape Shape => new DoubleSlopeShape(this, ObjectParameter.Width, mWidthDimension);

        /// <summary>
        /// The dictionary is rebuilt on each read, but the BlockDimension inside it is the shared
        /// field, so changes made through it persist.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions => new Dictionary<ObjectParameter, BlockDimension>
        {
            {ObjectParameter.Width,
                mWidthDimension}
        };

        /// <summary>
        /// The face copies the heights and default width at construction time;
        /// InitConnectionFaceOffset then resets the face's id and offset calculator so that face 0
        /// is placed at Shape02FaceOrigo.
        /// </summary>
        public PB010()
            : base()
        {
            Face02 face1 = new Face02(new Vect2(0.0, 1.0), ConnectionSide.Neutral, this)
            {
                RidgeHeight = this.RidgeHeight,
                EveHeight = this.EveHeight,
                Width = this.Width,
            };

            AddConnectionFace(face1, Shape02FaceOrigo);
            InitConnectionFaceOffset();

            // The entries fall into three groups of six, under the L5/R5, L6/R6 and L7/R7 type
            // families that getCotationSubType selects by NoOfSegments; each entry pairs two
            // integer indices with a width part.
            mWidthDimension = new BlockDimension(this,
                new[] {
                    //cotation partie calcul L5
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L5Dale,0,1,eBlockDimentionCotationTypeParameter.Width_ML),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L5Dale,1,9,eBlockDimentionCotationTypeParameter.Width_MR),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L5Toiture,8,6,eBlockDimentionCotationTypeParameter.Width_R),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R5Dale,5,2,eBlockDimentionCotationTypeParameter.Width_MR),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R5Dale,4,21,eBlockDimentionCotationTypeParameter.Width_ML),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R5Toiture,11,20,eBlockDimentionCotationTypeParameter.Width_L),

                    //Cotation partie calcul L6
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L6Dale,0,1,eBlockDimentionCotationTypeParameter.Width_ML),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L6Dale,1,9,eBlockDimentionCotationTypeParameter.Width_MR),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L6Toiture,9,6,eBlockDimentionCotationTypeParameter.Width_R),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R6Dale,6,2,eBlockDimentionCotationTypeParameter.Width_MR),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R6Dale,5,25,eBlockDimentionCotationTypeParameter.Width_ML),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R6Toiture,13,24,eBlockDimentionCotationTypeParameter.Width_L),

                    //cotation partie calcul L7
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L7Dale,0,1,eBlockDimentionCotationTypeParameter.Width_ML),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L7Dale,1,9,eBlockDimentionCotationTypeParameter.Width_MR),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.L7Toiture,10,6,eBlockDimentionCotationTypeParameter.Width_R),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R7Dale,7,2,eBlockDimentionCotationTypeParameter.Width_MR),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R7Dale,6,29,eBlockDimentionCotationTypeParameter.Width_ML),
                    new PBlockDimentionCotationType(eBlockDimentionCotationType.R7Toiture,13,28,eBlockDimentionCotationTypeParameter.Width_L)
                }
            );
        }

        /// <summary>
        /// The local origin is the midpoint of the straight side, the first outline vertex and the
        /// position of the roof apex; Transform moves it to the block's placement.
        /// </summary>
        public Vect3 Shape02FaceOrigo() => Transform(Vect3.Zero);


        /// <summary>
        /// Only a Face02 is accepted; any other face leaves the block unchanged. Values are copied
        /// without limit checks, TotalHeight is recomputed as ridge plus the global series offset,
        /// and every connection face is then synchronized to the incoming face.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face02 face = pConnectionFace as Face02;
            if (face != null)
            {
                this.Width = face.Width;
                this.EveHeight = face.EveHeight;
                this.RidgeHeight = face.RidgeHeight;
                this.TotalHeight = this.RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;

                foreach (Face02 connectionFace in ConnectionFaces)
                {
                    connectionFace.SynchronizeParameters(face);
                }
            }
        }

        /// <summary>
        /// Returns null when every incoming value was within its limits, and this block when at
        /// least one value was clamped, so callers can tell whether the neighbour must be
        /// corrected.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock returnValue = null;

            Face02 face = pConnectionFace as Face02;
            if (face != null)
            {
                if (face.Width > (double)GetMaxValue(ObjectParameter.Width))
                {
                    this.Width = (double)this.GetMaxValue(ObjectParameter.Width);
                    returnValue = this;
                }
                else if (face.Width < (double)GetMinValue(ObjectParameter.Width))
                {
                    this.Width = (double)this.GetMinValue(ObjectParameter.Width);
                    returnValue = this;
                }
                else
                    this.Width = face.Width;

                // The eave maximum depends on RidgeHeight, so the incoming ridge, capped at its
                // maximum, is set first; the ridge is checked fully after the eave.
                this.RidgeHeight = System.Math.Min(face.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
                // The eave limit uses the ridge just assigned above. For example, with a
                // RidgeEveMinimumDifference of 500, an incoming ridge of 3000 and an incoming eave
                // of 2800, the eave maximum is 2500, so the eave becomes 2500 and the block is
                // returned.
                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                {
                    this.EveHeight = (double)this.GetMaxValue(ObjectParameter.EveHeight);
                    returnValue = this;
                }
                else if (face.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))
                {
                    this.EveHeight = (double)this.GetMinValue(ObjectParameter.EveHeight);
                    returnValue = this;
                }
                else
                    this.EveHeight = face.EveHeight;

                // The ridge minimum now depends on the eave accepted above, through
                // max(MinimumRidgeHeight, eave + difference); in the example, 3000 is at least
                // 2500 + 500, so the ridge is kept.
                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                {
                    this.RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                    returnValue = this;
                }
                else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                {
                    this.RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                    returnValue = this;
                }
                else
                    this.RidgeHeight = face.RidgeHeight;

                this.TotalHeight = this.RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;

                // If nothing was clamped, the faces copy the incoming face. Otherwise they receive
                // the clamped values one by one, with Width sent as Length.
                if (returnValue == null)
                {
                    foreach (var connectionFace in ConnectionFaces)
                    {
                        connectionFace.SynchronizeParameters(face);
                    }
                }
                else
                {
                    foreach (var connectionFace in ConnectionFaces)
                    {
                        connectionFace.UpdateParameters(ObjectParameter.Length, this.Width);
                        connectionFace.UpdateParameters(ObjectParameter.EveHeight, this.EveHeight);
                        connectionFace.UpdateParameters(ObjectParameter.RidgeHeight, this.RidgeHeight);
                    }
                }
            }

            return returnValue;
        }



         /// <summary>
         /// The eave and ridge limits are coupled: the ridge minimum rises with the current
         /// EveHeight, and the eave maximum falls with the current RidgeHeight, so the results
         /// depend on the order of assignment. Parameters with no bound return null, and the
         /// results are boxed, so callers cast them.
         /// </summary>
         public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.RestoredRidgeHeight:
                    return System.Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, this.EveHeight + RidgeEveMinimumDifference);
                case ObjectParameter.NoOfSegments:
                    return segmentsMinVal;
                default:
                    return null;
            }
        }
        /// <summary>
        /// The eave maximum is the smaller of the configured maximum and the current ridge minus
        /// the minimum ridge-to-eave difference.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.EveHeight:
                    return System.Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, this.RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.RestoredRidgeHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.NoOfSegments:
                    return segmentsMaxVal;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only Width and NoOfSegments are read from this class's fields; the heights and all other
        /// parameters come from the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return mWidth;
                case ObjectParameter.NoOfSegments:
                    return mNoOfSegments;
                default:
                    return base.GetParameter(paramType);
            }
        }

        /// <summary>
        /// RestoredRidgeHeight reports TotalHeight, which is the ridge plus the global series
        /// offset, not the ridge itself.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            var dict = new Dictionary<ObjectParameter, object>();
            dict.Add(ObjectParameter.Width, this.Width);
            dict.Add(ObjectParameter.RidgeHeight, this.RidgeHeight);
            dict.Add(ObjectParameter.EveHeight, this.EveHeight);
            dict.Add(ObjectParameter.NoOfSegments, this.NoOfSegments);
            dict.Add(ObjectParameter.RestoredRidgeHeight, this.TotalHeight);

            return dict;
        }

        /// <summary>
        /// Values are not checked against limits, and the casts require a boxed double, or a boxed
        /// int for NoOfSegments. Width is forwarded to the faces as Length, NoOfSegments changes
        /// only this block, and unlisted parameters are ignored.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)value;
                    foreach (var connectionFace in this.ConnectionFaces)
                    {
                        connectionFace.UpdateParameters(ObjectParameter.Length, (double)value);
                    }
                    break;
                // TotalHeight is kept equal to ridge plus offset, as in the other update paths.
                case ObjectParameter.RidgeHeight:
                    this.RidgeHeight = (double)value;
                    this.TotalHeight = this.RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                    foreach (var connectionFace in this.ConnectionFaces)
                    {
                        connectionFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.EveHeight:
                    this.EveHeight = (double)value;
                    foreach (var connectionFace in this.ConnectionFaces)
                    {
                        connectionFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.NoOfSegments:
                    this.NoOfSegments = (int)value;
                    break;
            }
        }


        /// <summary>
        /// Builds NoOfSegments + 2 transformed points: the origin, then the perimeter from
        /// (-halfWidth, 0) around the arc to (halfWidth, 0).
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            double angleInc, angle, sagittaLen;
            double halfWidth = mWidth / 2;

            angleInc = System.Math.PI / (mNoOfSegments - 1);
            angle = System.Math.PI - angleInc / 2;
            // The radius is halfWidth divided by the cosine of half the step, so each arc edge
            // touches a circle of radius halfWidth at its midpoint angle, and the first and last
            // edges are vertical tangents at the ends of the straight side.
            sagittaLen = halfWidth / System.Math.Cos(angleInc / 2);

            // Vertex 0 is not part of the perimeter; CreateWireframe raises it to RidgeHeight as
            // the roof apex.
            mActVertices.Add(Transform(new Vect2(0, 0f)));
            mActVertices.Add(Transform(new Vect2(-halfWidth, 0f)));
            // Example with n = 5 and Width = 3000: the step is 45°, the points lie at 157.5°,
            // 112.5°, 67.5° and 22.5° on a radius of about 1623.6, and the first point has x =
            // -1500. The negated sine puts the arc on the negative-y side.
            for (int i = 1; i < mNoOfSegments; i++)
            {
                mActVertices.Add(Transform(new Vect2(sagittaLen * System.Math.Cos(angle), -sagittaLen * System.Math.Sin(angle))));
                angle -= angleInc;
            }

            // Closing at (halfWidth, 0) gives exactly NoOfSegments edges along the arc between the
            // two ends of the straight side.
            mActVertices.Add(Transform(new Vect2(halfWidth, 0)));
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> floorverts = new List<WireframeVertex>();
            List<WireframeVertex> wallverts = new List<WireframeVertex>();

            wireframe.BeginOperation(group);

            base.EnsureVerticesGenerated();

            WireframeVertex v;
            // After both loops, floorverts holds the floor vertices at 0..halfsize-1 and the top
            // vertices at halfsize..2*halfsize-1, so the top of vertex i is i + halfsize and
            // floorverts[halfsize] is the ridge apex.
            var halfsize = mActVertices.Count;

            foreach (Vect2 vv in mActVertices)
            {
                // create floor vertices
                v = wireframe.AddVertex(new Vect3(vv.x, vv.y, 0.0f));
                floorverts.Add(v);
            }

            for (int i = 0; i < mActVertices.Count; i++)
            {

                // Only the origin is raised to RidgeHeight; every perimeter vertex tops out at
                // EveHeight.
                if (i == 0)
                {
                    // create ceiling vertex
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, this.RidgeHeight));
                }
                else
                {
                    // create wall top vertex
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, this.EveHeight));
                    // This collects the floor-level perimeter vertices 1..count-1, which later
                    // form the floor face.
                    wallverts.Add(floorverts[i]);

                }
                floorverts.Add(v);
            }

            // The edges of the straight side are typed and tied to the connection of face 0. They
            // are the ground edge along the side, the two vertical edges at its ends, and the two
            // roof edges from those end tops to the apex.
            Connection con = this.GetConnection(ConnectionFaces[0]);
            AddEdge(floorverts[1], floorverts[halfsize - 1], ConnectionFaceEdgeType.GroundEdge, con, wireframe);
            AddEdge(floorverts[1], floorverts[halfsize + 1], ConnectionFaceEdgeType.WallEdge, con, wireframe);
            AddEdge(floorverts[halfsize - 1], floorverts[2 * halfsize - 1], ConnectionFaceEdgeType.WallEdge, con, wireframe);
            AddEdge(floorverts[halfsize + 1], floorverts[halfsize], ConnectionFaceEdgeType.RoofEdge, con, wireframe);
            AddEdge(floorverts[2 * halfsize - 1], floorverts[halfsize], ConnectionFaceEdgeType.RoofEdge, con, wireframe);

            // The loop adds the bottom and top perimeter edges. Vertical and radial roof edges are
            // added only for i > 1, because those at vertex 1 and at the last perimeter vertex
            // were already added above as connection edges.
            for (int i = 1; i < halfsize - 1; i++)
            {
                // floor edge
                AddEdge(floorverts[i], floorverts[i + 1], wireframe);
                AddEdge(floorverts[i + halfsize], floorverts[i + halfsize + 1], wireframe);
                // wall edges
                if (i > 1)
                {
                    AddEdge(floorverts[i], floorverts[i + halfsize], wireframe);
                    AddEdge(floorverts[halfsize], floorverts[i + halfsize], wireframe);
                }
            }

            // One wall quad (odd id) and one roof triangle to the apex (even id) per arc edge. For
            // example, n = 5 gives halfsize = 7, i = 1..5 and ids ID*100+1 to ID*100+10. The
            // straight side gets no wall face.
            for (int i = 1; i < halfsize - 1; i++)
            {
                CreateFace(wireframe, floorverts, new int[] { i, i + 1, i + halfsize + 1, i + halfsize }).BlockFaceID = ID * 100 + 2 * i - 1;
                CreateFace(wireframe, floorverts, new int[] { i + halfsize, i + halfsize + 1, halfsize }).BlockFaceID = ID * 100 + 2 * i;
            }

            // Reversing wallverts flips the floor face's winding against the order in which the
            // vertices were collected; the floor takes id ID*100.
            wallverts.Reverse();
            wireframe.AddFace(wallverts).BlockFaceID = ID * 100;

            wireframe.EndOperation(EndOperationTasks.EndAndDecompose);
        }

        /// <summary>
        /// Dimensions are built only when the chain holds more than one block; otherwise the list
        /// stays empty.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();

            if (Chain.BlockCount > 1)
            {

                // The width line runs at y = -halfWidth, the depth of the circle the arc
                // surrounds, and is offset by a further -Spacing.
                var p1 = Transform(new Vect2(-mWidth / 2.0, -mWidth / 2.0));
                var p2 = Transform(new Vect2(mWidth / 2.0, -mWidth / 2.0));
                mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(p1, 0.0), new Vect3(p2, 0.0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.Width, this));

                // The eave dimension stands vertically at the right end of the width line, from
                // floor level to EveHeight.
                p1 = Transform(new Vect2(mWidth / 2.0, -mWidth / 2.0));
                p2 = p1;
                mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(p1, 0.0), new Vect3(p2, this.EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.EveHeight, this));

                // The ridge dimension stands at the right end of the straight side, is offset by
                // +Spacing and is measured through SymmetricRidgeHeight.
                p1 = Transform(new Vect2(mWidth / 2.0, 0.0));
                p2 = p1;
                mDimensions.Add(ShapeReference.SymmetricRidgeHeight.CreateDimension(new Vect3(p1, 0.0), new Vect3(p2, this.RidgeHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.RidgeHeight, this));


            }
       }

        /// <summary>
        /// Copies Width into the D value of the width dimension; InitDimensions does the same for
        /// W.
        /// </summary>
        public void ReinterpretDimensions()
        {
            this.mWidthDimension.D = Width;
        }

        public void InitDimensions()
        {
            this.mWidthDimension.W = Width;
        }

        /// <summary>
        /// Deltas are updated before the symmetric shape is recomputed from the W values.
        /// </summary>
        public void  ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas(false);
            ShapeReference.ComputeSymetricShapeFromW();
        }


        /// <summary>
        /// Segment counts outside 5–7 fall through to the R7 type.
        /// </summary>
        public eBlockDimentionCotationType getCotationSubType()
        {
            switch (this.NoOfSegments)
            {
                case 5:
                    return eBlockDimentionCotationType.R5Undefined;
                case 6:
                    return eBlockDimentionCotationType.R6Undefined;
                case 7:
                    return eBlockDimentionCotationType.R7Undefined;
            }
            return eBlockDimentionCotationType.R7Undefined;
        }

        /// <summary>
        /// Always returns false and sets all outputs to zero.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0.0;
            H1 = 0.0;
            H2 = 0.0;
            return false;
        }

        /// <summary>
        /// The heights come from ShapeReference and the width from mWidthDimension; other
        /// parameters are read by the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.EveHeight:
                    return this.ShapeReference.EveHeight.D;
                case ObjectParameter.Width:
                    return this.mWidthDimension.D;
                case ObjectParameter.RidgeHeight:
                    return this.ShapeReference.RidgeHeight.D;
            }

            return base.GetDimensionValue(paramType);
        }


        /// <summary>
        /// Each case sets D from the value, recomputes the shape and forwards the resulting W
        /// values of the affected parameters to the base class.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.EveHeight:
                    {
                        // assignation de D
                        this.ShapeReference.EveHeight.D = (double)value;
                        ShapeReference.ComputeShapeFromD();
                        // forward affectation of W
                        base.SetDimensionValue(ObjectParameter.EveHeight, this.ShapeReference.EveHeight.W);
                        base.SetDimensionValue(ObjectParameter.RidgeHeight, this.ShapeReference.RidgeHeight.W);
                    }
                    break;
                case ObjectParameter.Width:
                    {
                        // UpdateDeltas runs before D is overwritten, so it still sees the previous
                        // value.
                        mWidthDimension.UpdateDeltas();
                        // assignation de D
                        this.mWidthDimension.D = (double)value;

                        // forward affectation of W
                        base.SetDimensionValue(ObjectParameter.Width, this.mWidthDimension.W);
                        // The block and its shape reference are updated with the new width before
                        // the shape is recomputed from D, so the heights forwarded next follow
                        // from the new width.
                        BlockUpdater.Update(this);
                        BlockUpdater.UpdateShapeReference(this);
                        ShapeReference.ComputeShapeFromD();
                        // forward affectation of W
                        base.SetDimensionValue(ObjectParameter.EveHeight, this.ShapeReference.EveHeight.W);
                        base.SetDimensionValue(ObjectParameter.RidgeHeight, this.ShapeReference.RidgeHeight.W);
                    }
                    break;
                // The ridge goes through SymmetricRidgeHeight and the symmetric computation, while
                // GetDimensionValue reads RidgeHeight.
                case ObjectParameter.RidgeHeight:
                    {
                        // assignation de D
                        this.ShapeReference.SymmetricRidgeHeight.D = (double)value;
                        ShapeReference.ComputeSymmetricShapeFromD();
                        // forward affectation of W
                        base.SetDimensionValue(ObjectParameter.EveHeight, this.ShapeReference.EveHeight.W);
                        base.SetDimensionValue(ObjectParameter.RidgeHeight, this.ShapeReference.SymmetricRidgeHeight.W);
                    }
                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// The block has a single face with id 0; clearing first leaves exactly one offset
        /// calculator when this runs again from Read.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            this.ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], Shape02FaceOrigo);
        }

        /// <summary>
        /// The read order must match Write: base data, version byte, segment count, then Width.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, Wireframe.ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);
            // A leading 0 byte is skipped and the next byte is taken as the version. Write always
            // emits 1, so this path only affects data that starts with 0, and the version value is
            // not used further.
            byte version1 = buffer.readByte("Version");
            if (version1 == 0)
                version1 = buffer.readByte("Version");

            // Both values go through the properties, so undo notifications are raised; neither is
            // clamped.
            NoOfSegments = buffer.readInt32("NoOfSegments");
            Width = buffer.readDouble("Width");

            // The offsets are rebuilt after reading so that face 0 again uses Shape02FaceOrigo.
            InitConnectionFaceOffset();

            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, Wireframe.ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);
            // The version is always 1, followed by the segment count and Width in the order Read
            // expects.
            buffer.writeByte(1, "Version");

            buffer.writeInt32(NoOfSegments, "NoOfSegments");
            buffer.writeDouble(Width, "Width");


            return !buffer.error();
        }

        public override byte GetTypeID()
        {
            return 10;
        }
    }
}
