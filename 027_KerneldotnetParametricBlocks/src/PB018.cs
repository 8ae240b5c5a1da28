/*
 * Defines a parametric building block whose outline is rebuilt from a single left length into a
 * chain of sides, with a left and a right connection face whose widths, eave heights and ridge
 * heights are kept in step with that outline. Face edits come in through UpdateParametersImpl or
 * the clamping UpdateCheckedParametersImpl, which rebuild the contour and copy the heights to the
 * other face. Parameter and dimension edits flow the other way and write the calculator's side
 * lengths back onto the faces. CreateWireframe turns the generated outline into ground and top
 * vertex rings, with one top point raised to ridge height, then adds walls, roof triangles and a
 * floor. Dimension values pass through ShapeReference and two BlockDimension objects, and
 * serialization writes a version byte after the base data.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using static Kernel.dotnet.Wireframe.ObjectParameter;
using static Kernel.dotnet.Wireframe.LineType;
using static Kernel.dotnet.Wireframe.ParametricObjectDimension;
namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Connection face 0 is the left face and face 1 the right face, and the constructor adds the
    /// left face first. LeftFace, RightFace, InitConnectionFaceOffset and CreateWireframe all index
    /// the faces on that basis.
    /// </summary>
    public class PB018 : AsymmetricParametricBlock, IBlock
    {
        #region Members


        /// <summary>
        /// Backs the left length: it is the only entry in BlockDimensions, it feeds Shape, and
        /// Get/SetDimensionValue use it for LeftSideLength.
        /// </summary>
        private BlockDimension mDepthDimension;
        /// <summary>
        /// Backs the right length in Get/SetDimensionValue; unlike the depth dimension it is not
        /// listed in BlockDimensions.
        /// </summary>
        private BlockDimension mWidthDimension;
        /// <summary>
        /// The constructor leaves this null, and dimension reads, dimension writes,
        /// CreateDimensions and ComputeShapeFromW all dereference it, so it must be assigned before
        /// any of them run.
        /// </summary>
        private SlopeShape _shapeReference;

        #endregion

        /// <summary>
        /// Uses a cast with as, so this returns null rather than throwing when face 0 is not a
        /// Face01.
        /// </summary>
        public Face01 LeftFace
        {
            get { return ConnectionFaces[0] as Face01; }            
        }

        public Face01 RightFace
        {
            get { return ConnectionFaces[1] as Face01; }
        }

        /// <summary>
        /// Depth and Width read and write the face widths directly. SetParameterImpl and
        /// UpdateCheckedParametersImpl push the calculator's lengths onto these widths.
        /// </summary>
        public double Depth
        {
            get { return LeftFace.Width; }
            set
            {
                BlockNotifyUndoRedo("Depth");
                LeftFace.Width = value;
            }
        }

        public double Width
        {
            get { return RightFace.Width; }
            set
            {
                BlockNotifyUndoRedo("Width");
                RightFace.Width = value;
            }
        }

        public SlopeShape ShapeReference
        {
            get
            {
                return _shapeReference;
            }
            set
            {
                #region Undo/Redo
                BlockNotifyUndoRedo("ShapeReference");
                #endregion
                _shapeReference = value;
            }
        }

        /// <summary>
        /// Builds a new SingleSlopeShape on every read from the left length and the depth
        /// dimension, unlike ShapeReference, which holds one stored instance.
        /// </summary>
        public SlopeShape Shape
        {
            get
            {
                return new SingleSlopeShape(this, LeftSideLength, mDepthDimension);
            }
        }


        /// <summary>
        /// Returns a fresh one-entry map on every call, so any change made to the returned map is
        /// not kept.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                var dims = new Dictionary<ObjectParameter, BlockDimension>();
                dims.Add(LeftSideLength, mDepthDimension);
                return dims;
            }
        }

        public PB018()
        {
            var depth = 3000.0;
            // Must be set before RefreshParameters, which picks its contour branch from this
            // count.
            mNoOfSegments = 3;

            // The left length is seeded first because RefreshParameters reads it back before it
            // drops and re-adds every side.
            calculator.AddSide(LeftSideLength, depth, 0.0, false);

            

            RefreshParameters();
            // Both faces start with the same width as the seeded left length and with the block's
            // current eave and ridge heights.
            var face1 = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this)
            {
                EveHeight = mEveHeight,
                RidgeHeight = mRidgeHeight,
                Width = depth
            };

            AddConnectionFace(face1, LeftTrapezoidFaceOrigo);

            var face2 = new Face01(new Vect2(0, 1), ConnectionSide.Right, this)
            {
                EveHeight = mEveHeight,
                RidgeHeight = mRidgeHeight,
                Width = depth
            };

            AddConnectionFace(face2, RightTrapezoidFaceOrigo);
            // Runs only after both faces are added, since it indexes ConnectionFaces[0] and [1].
            InitConnectionFaceOffset();
            mDepthDimension = new BlockDimension(this);
            mWidthDimension = new BlockDimension(this);
        }

        /// <summary>
        /// Midpoint of the left side in local coordinates, moved into the block's frame by
        /// Transform; a left length of 3000 gives local (0, -1500, 0).
        /// </summary>
        private Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -calculator.GetSideLength(LeftSideLength) / 2, 0));
        }

        /// <summary>
        /// A point on the local x axis at half the right length; a right length of 3000 gives local
        /// (1500, 0, 0).
        /// </summary>
        private Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(calculator.GetSideLength(RightSideLength) / 2, 0, 0));
        }

        /// <summary>
        /// Applies a face edit without limits. It rebuilds the contour side that belongs to the
        /// face, takes the face's heights, and copies the heights, but not the width, onto the
        /// other face. A null or non-Face01 argument is ignored.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            var face = pConnectionFace as Face01;
            if (face != null)
            {
                if (face.ConnectionSide == ConnectionSide.Left)
                    calculator.RebuildContour(LeftSideLength, face.Width);
                else
                    calculator.RebuildContour(RightSideLength, face.Width);


                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
                // TotalHeight is kept as the ridge height plus the series offset, both here and in
                // the checked update.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                var oppositeFace = face.ConnectionSide == ConnectionSide.Left ? RightFace : LeftFace;

                oppositeFace.EveHeight = face.EveHeight;
                oppositeFace.RidgeHeight = face.RidgeHeight;
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateParametersImpl but clamps the width, eave height and
        /// ridge height to the parameter limits. It returns this when any value was clamped and
        /// null otherwise. For example, a left width of 6000 against a maximum of 5000 rebuilds the
        /// left side at 5000 and returns this.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock updated = null;
            var face = pConnectionFace as Face01;
            if (face != null)
            {
                if (face.ConnectionSide == ConnectionSide.Left)
                {
                    if (face.Width > GetMaxValue(LeftSideLength).AsDouble())
                    {
                        calculator.RebuildContour(LeftSideLength, GetMaxValue(LeftSideLength).AsDouble());
                        updated = this;                           
                    }
                    else if (face.Width < GetMinValue(LeftSideLength).AsDouble())
                    {
                        calculator.RebuildContour(LeftSideLength, GetMinValue(LeftSideLength).AsDouble());
                        updated = this;                           
                    }
                    else
                    {
                        calculator.RebuildContour(LeftSideLength, face.Width);
                    }                        
                }                 
                else
                {
                    if (face.Width > GetMaxValue(RightSideLength).AsDouble())
                    {
                        calculator.RebuildContour(RightSideLength, GetMaxValue(RightSideLength).AsDouble());
                        updated = this;                        
                    }                        
                    else if (face.Width < GetMinValue(RightSideLength).AsDouble())
                    {
                        calculator.RebuildContour(RightSideLength, GetMinValue(RightSideLength).AsDouble());
                        updated = this;                         
                    }
                    else
                    {
                        calculator.RebuildContour(RightSideLength, face.Width);
                    }
                     
                }




                // Each height is clamped against its own limits, one after the other.
                if (face.EveHeight > GetMaxValue(ObjectParameter.EveHeight).AsDouble())
                {
                    EveHeight = GetMaxValue(ObjectParameter.EveHeight).AsDouble();
                    updated = this;                            
                }                    
                else if (face.EveHeight < GetMinValue(ObjectParameter.EveHeight).AsDouble())
                {
                    EveHeight = GetMinValue(ObjectParameter.EveHeight).AsDouble();
                    updated = this;                     
                }                    
                else                     
                    EveHeight = face.EveHeight;

                if (face.RidgeHeight > GetMaxValue(ObjectParameter.RidgeHeight).AsDouble())
                {
                    RidgeHeight = GetMaxValue(ObjectParameter.RidgeHeight).AsDouble();
                    updated = this;                          
                }                    
                else if (face.RidgeHeight < GetMinValue(ObjectParameter.RidgeHeight).AsDouble())
                {
                    RidgeHeight = GetMinValue(ObjectParameter.RidgeHeight).AsDouble();
                    updated = this;                        
                }
                else                  
                    RidgeHeight = face.RidgeHeight;

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Both widths are read back from the calculator rather than from the face, so the
                // edited face also receives any clamped length.
                LeftFace.Width = calculator.GetSideLength(LeftSideLength);
                LeftFace.EveHeight = EveHeight;
                LeftFace.RidgeHeight = RidgeHeight;


                RightFace.Width = calculator.GetSideLength(RightSideLength);
                RightFace.EveHeight = EveHeight;
                RightFace.RidgeHeight = RidgeHeight;
            }

            return updated;
        }

        /// <summary>
        /// After the base class applies the parameter, both face widths are refreshed from the
        /// calculator so that Depth and Width match the contour.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            base.SetParameterImpl(param, value);

            LeftFace.Width = calculator.GetSideLength(LeftSideLength);
            RightFace.Width = calculator.GetSideLength(RightSideLength);
        }

        /// <summary>
        /// Builds the block mesh between BeginOperation and EndOperation. For N outline points,
        /// topVertices holds 2N entries: indices 0 to N-1 are the ground ring and N to 2N-1 the top
        /// ring. Each ring is rotated by one, so entry k is outline point k+1 and the last entry is
        /// outline point 0. In the top ring that last point sits at ridge height and the rest at
        /// eave height, which puts the apex at index 2N-1.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {                        
            int i;
            double height;

            var topVertices = new List<WireframeVertex>();
            var bottomVertices = new List<WireframeVertex>();

            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();

            for (int n = 0; n < 2; n++)
            {
                for (i = 0; i < mActVertices.Count; i++)
                {
                    Vect2 act;

                    // The wrap-around case: the last slot takes outline point 0, the only point
                    // raised to ridge height.
                    if (i==mActVertices.Count-1)
                    {
                        act = mActVertices[0];
                        height = n == 0 ? 0.0 : RidgeHeight;
                    }
                    else
                    {
                        act = mActVertices[i+1];
                        height = n == 0 ? 0.0 : EveHeight;
                    }
                                            

                    var wv = wireframe.AddVertex(
                                 new Vect3(act.x, act.y, height));


                    topVertices.Add(wv);

                    // Only the first pass feeds the floor list, so bottomVertices holds just the N
                    // ground vertices.
                    if (n == 0)
                        bottomVertices.Add(wv);
                }
            }

            // connection1 and connection2 belong to the left and right faces; oppositeConnection
            // is connection1 when that is not null, else connection2.
            var connection1 = GetConnection(ConnectionFaces[0]);
            var connection2 = GetConnection(ConnectionFaces[1]);
            var oppositeConnection = connection1 == null ? connection2 : connection1;

            // The ground sides from N-1 to 0 and from N-2 to N-1 are the two connection sides and
            // carry their connections. The loop below closes the rest of the ground ring from 0 to
            // N-2.
            AddEdge(topVertices[mActVertices.Count-1], topVertices[0], ConnectionFaceEdgeType.GroundEdge, connection1, wireframe);
            AddEdge(topVertices[mActVertices.Count - 2], topVertices[mActVertices.Count - 1], ConnectionFaceEdgeType.GroundEdge, connection2, wireframe);

            for (i = 0; i < mActVertices.Count-2; i++)
            {
                AddEdge(topVertices[i], topVertices[i + 1], wireframe);
            }

            // The two roof edges run from the apex down to top vertices N and 2N-2, over the left
            // and right connection sides.
            AddEdge(topVertices[2 * mActVertices.Count - 1], topVertices[mActVertices.Count], ConnectionFaceEdgeType.RoofEdge, connection1, wireframe);
            AddEdge(topVertices[2 * mActVertices.Count - 1], topVertices[2 * mActVertices.Count - 2], ConnectionFaceEdgeType.RoofEdge, connection2, wireframe);


            for (i = mActVertices.Count; i < 2 * mActVertices.Count-2; i++)
            {
                AddEdge(topVertices[i], topVertices[i + 1], wireframe);
            }

            // Adds roof edges from the apex to each interior top vertex, N+1 to 2N-3.
            for (i = 1; i < mActVertices.Count-2; i++)
            {
                AddEdge(topVertices[mActVertices.Count + i], topVertices[2*mActVertices.Count-1], wireframe);
            }

            // The vertical edge under the apex is the back edge; it gets a single connection, the
            // left one when present.
            AddEdge(topVertices[mActVertices.Count - 1], topVertices[2 * mActVertices.Count - 1], ConnectionFaceEdgeType.BackEdge, oppositeConnection, wireframe);

            // The vertical edges at ground 0 and N-2 bound the two connection openings; the loop
            // below adds the interior verticals.
            AddEdge(topVertices[0], topVertices[mActVertices.Count], ConnectionFaceEdgeType.WallEdge, connection1, wireframe);
            AddEdge(topVertices[mActVertices.Count - 2], topVertices[2*mActVertices.Count - 2], ConnectionFaceEdgeType.WallEdge, connection2, wireframe);

            for (i = 1; i < mActVertices.Count - 2; i++)
            {
                AddEdge(topVertices[i], topVertices[mActVertices.Count + i], wireframe);
            }


            // Wall quads run only between consecutive ground points 0 to N-2, so no face covers
            // the two connection sides. With N = 5 and ID = 7 the walls are (0,1,6,5), (1,2,7,6)
            // and (2,3,8,7), with IDs 700 to 702.
            for (i = 0; i < mActVertices.Count-2; i++)
                CreateFace(wireframe, topVertices, i, i + 1, i + 1 + mActVertices.Count, i + mActVertices.Count).BlockFaceID = ID*100 + (i);

            // Adds one roof triangle per segment, fanned from the apex. With N = 5 and three
            // segments they are (5,6,9), (6,7,9) and (7,8,9), with IDs 703 to 705. The indices
            // stay in range only while N is at least mNoOfSegments + 2.
            for (i = 0; i < mNoOfSegments; i++)
                CreateFace(wireframe, topVertices, mActVertices.Count + i, mActVertices.Count + i + 1, 2 * mActVertices.Count - 1).BlockFaceID = ID * 100 + mActVertices.Count - 2 + (i);



            // The ground ring is reversed so the floor face winds opposite to the ground
            // traversal; its ID follows the roof IDs, which gives 706 in the example above.
            bottomVertices.Reverse();
            wireframe.AddFace(bottomVertices, null).BlockFaceID = ID * 100 + mActVertices.Count - 2 + mNoOfSegments;




            wireframe.EndOperation(EndOperationTasks.ReduceSharedEdges);
        }

        /// <summary>
        /// Rebuilds the dimension list from scratch; a block that is alone in its chain ends up
        /// with no dimensions.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();



            if (Chain.BlockCount > 1)
            {
                CreateDimensionsCore();

                // The eave dimension stands at local x equal to the right length and the ridge
                // dimension at the local origin. Each is offset by Spacing along the transformed y
                // axis.
                var baseP = Transform(new Vect2(calculator.GetSideLength(RightSideLength), 0));
                mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(baseP, 0.0), new Vect3(baseP, EveHeight),
                    TransformOrientation(new Vect3(0, Spacing, 0.0)),
                    ObjectParameter.EveHeight, this));

                baseP = Transform(new Vect2(0, 0));
                mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(baseP, 0.0), new Vect3(baseP, RidgeHeight),
                    TransformOrientation(new Vect3(0, Spacing, 0.0)),
                    ObjectParameter.RidgeHeight, this));

            }
        }

        /// <summary>
        /// Rebuilds the whole side list from the current left length alone. The right side is
        /// re-added with that same length, so after a refresh both connection sides are equally
        /// long. The centre side or sides are twice as long as the outer middle sides.
        /// </summary>
        public override void RefreshParameters()
        {

            double depth;

            // Read first, because every side is dropped and rebuilt next.
            var localDepth = calculator.GetSideLength(LeftSideLength);

            calculator.DropSides();

            // With three segments, a left length of 3000 gives tan(π/8) × 3000 ≈ 1242.6, so the
            // middle sides are 1242.6, 2485.3 and 1242.6, and the last two are added at π/4.
            if (mNoOfSegments == 3)
            {
                depth = localDepth * Math.Tan(Math.PI/8);

                calculator.AddSide(LeftSideLength, localDepth, -Math.PI / 2);

                calculator.AddSide(SideLength024, depth, Math.PI / 2);

                calculator.AddSide(SideLength025, depth * 2.0, Math.PI / 4);
                calculator.AddSide(SideLength026, depth, Math.PI / 4);

                calculator.AddSide(RightSideLength, localDepth, Math.PI / 2);

                
            }
            else
            {
                // Any other count adds four middle sides. A left length of 3000 gives tan(π/12) ×
                // 3000 ≈ 803.8, so the sides are 803.8, 1607.7, 1607.7 and 803.8, and the last
                // three are added at π/6.
                depth = localDepth * Math.Tan(Math.PI / 12);

                calculator.AddSide(LeftSideLength, localDepth, -Math.PI / 2);

                calculator.AddSide(SideLength024, depth, Math.PI / 2);
                 
                calculator.AddSide(SideLength025, depth * 2.0, Math.PI / 6);
                calculator.AddSide(SideLength026, depth*2.0, Math.PI / 6);
                calculator.AddSide(SideLength027, depth, Math.PI / 6);

                calculator.AddSide(RightSideLength, localDepth, Math.PI / 2);
            }
            

            // Begin points are recalculated only after the full side list is in place.
            calculator.CalculateBeginPoints();
        }

        protected override void UpdateConnectionFacePair(KeyValuePair<ObjectParameter, object> pPair)
        {
            // Only a left-length change is pushed to the faces. The value is the calculator length.
            if (pPair.Key == LeftSideLength)
            {
                UpdateConnectionFaces(new KeyValuePair<ObjectParameter, object>(
                    LeftSideLength, calculator.GetSideLength(LeftSideLength)));
            }
        }


        #region IO

        /// <summary>
        /// ReinterpretDimensions fills D, and InitDimensions fills W, of both block dimensions from
        /// the current face widths.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mDepthDimension.D = Depth;
            mWidthDimension.D = Width;
        }

        public void InitDimensions()
        {
            mDepthDimension.W = Depth;
            mWidthDimension.W = Width;
        }

        /// <summary>
        /// Both dimension deltas are updated before ShapeReference recomputes from W.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mDepthDimension.UpdateDeltas();
            mWidthDimension.UpdateDeltas();

            ShapeReference.ComputeShapeFromW();
        }

        /// <summary>
        /// Only a count of 3 maps to the R3 type; 4 and every other count map to R4.
        /// </summary>
        public eBlockDimentionCotationType getCotationSubType()
        {
            switch (NoOfSegments)
            {
                case 3:
                    return eBlockDimentionCotationType.R3Undefined;
                case 4:
                    return eBlockDimentionCotationType.R4Undefined;
                default:
                    return eBlockDimentionCotationType.R4Undefined;
            }
        }

        /// <summary>
        /// Reports no values: all three outputs are zero and the result is false.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0.0;
            H1 = 0.0;
            H2 = 0.0;
            return false;
        }

        #endregion


        #region Set/GetDimension

        /// <summary>
        /// Heights are read from ShapeReference and the two lengths from the block dimensions;
        /// every other parameter falls back to the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.EveHeight:
                    return ShapeReference.EveHeight.D;
                case LeftSideLength:
                    return mDepthDimension.D;
                case RightSideLength:
                    return mWidthDimension.D;
                case ObjectParameter.RidgeHeight:
                    return ShapeReference.RidgeHeight.D;
                default:
                    return base.GetDimensionValue(paramType);
            }
        }

        /// <summary>
        /// Each branch puts the edited value on ShapeReference or on a block dimension and lets
        /// ShapeReference recompute from D. It then writes the resulting W eave and ridge heights
        /// through the base class, so the stored heights always come from the shape. For the four
        /// named parameters, value must be a boxed double, because the unboxing cast throws
        /// otherwise.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {

            switch (pParameter)
            {
                case ObjectParameter.EveHeight:
                    {
                        ShapeReference.EveHeight.D = (double)value;
                        ShapeReference.ComputeShapeFromD();

                        base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                        base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                        break;
                    }
                case LeftSideLength:
                    // Deltas are updated before D changes, and the base receives the dimension's W
                    // rather than the raw value. The block and its shape reference are then
                    // updated before the heights are recomputed.
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(LeftSideLength, mDepthDimension.W);


                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case RightSideLength:
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(RightSideLength, mWidthDimension.W);

                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);

                    break;
                case ObjectParameter.RidgeHeight:
                    {
                        ShapeReference.RidgeHeight.D = (double)value;
                        ShapeReference.ComputeShapeFromD();

                        base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                        base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                        break;
                    }
                // Any other parameter goes to the base unchanged, then goes through the same
                // update and height write-back as the length branches.
                default:
                    base.SetDimensionValue(pParameter, value);

                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
            }

            
        }

        #endregion

        /// <summary>
        /// Ties face 0 to the left origin and face 1 to the right origin. The offset list is
        /// cleared first because Read calls this again on a block that is already built.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;

            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], LeftTrapezoidFaceOrigo);
            mOffsetCalculators.Add(ConnectionFaces[1], RightTrapezoidFaceOrigo);
        }

        #region IO

        /// <summary>
        /// A version byte below 1 marks the older layout, which stores Depth, Width and a second
        /// version byte after the first. Write always emits 1, so its own output skips that branch.
        /// Setting Depth and Width here goes through their setters, which raise undo notifications.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Read(buffer, linker);

            var version = buffer.readByte("Version");

            if (version < 1)
            {
                Depth = buffer.readDouble("Depth");
                Width = buffer.readDouble("Width");

                version = buffer.readByte("Version");
                InitConnectionFaceOffset();
            }



            // Success is judged from the buffer's error state after all reads, base data included.
            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Write(buffer, linker);

            buffer.writeByte(1, "Version");


            return !buffer.error();
        }
        #endregion

        /// <summary>
        /// Fixed type number 18 for this block kind.
        /// </summary>
        public override byte GetTypeID()
        {
            return 18;
        }

    }
}
