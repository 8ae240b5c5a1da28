/*
 * Models a building block whose footprint is a quarter disc of radius Depth centred on local
 * (0,0); the curved side is approximated by chords, and the straight edge from (0,-Depth) to (0,0)
 * is its single right-side connection face. Parameters arrive either from a connected Face01
 * (copied directly, or clamped against configured limits) or through SetParameterImpl, and each
 * path pushes the resulting width and heights back to the connection faces. GenerateVerticesImpl
 * builds the transformed footprint polygon. CreateWireframe lifts that polygon into walls and a
 * roof that rises from eave height on the perimeter to ridge height over the centre. Read and
 * Write serialize Depth and NoOfSegments after the base data, and Read registers the face offset
 * calculator again afterwards.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks
{
    public class PB021 : BuildingBlock
    {
        /// <summary>
        /// Radius of the quarter-disc footprint and also the width of the connection face; the
        /// constructor hands this default of 3000 to the face.
        /// </summary>
        private double mDepth = 3000;
        private int mNoOfSegments = 3;

        /// <summary>
        /// Minimum and maximum are both 3, so the limits reported for NO_OF_SEGMENTS_OF_CURVE admit
        /// only three chords; GenerateVerticesImpl has a separate four-chord layout for any other
        /// value.
        /// </summary>
        public readonly int segmentsMinVal = 3;
        public readonly int segmentsMaxVal = 3;
        public double Depth
        {
            get => this.mDepth;
            set => this.mDepth = value;
        }

        public int NoOfSegments
        {
            get => this.mNoOfSegments;
            set => this.mNoOfSegments = value;
        }

        /// <summary>
        /// Creates the one connection face, facing +x on the right side, seeded with the block's
        /// current heights and the default depth. Its offset is tied to the midpoint of the
        /// straight edge. InitConnectionFaceOffset then clears and re-adds that calculator and sets
        /// the face's NumericId to 0.
        /// </summary>
        public PB021()
        {
            Face01 pivotRightFace = new Face01(new Vect2(1, 0), ConnectionSide.Right, this);
            pivotRightFace.RidgeHeight = this.RidgeHeight;
            pivotRightFace.EveHeight = this.EveHeight;
            pivotRightFace.Width = this.Depth;
            AddConnectionFace(pivotRightFace, new OffsetCalculator(RightTrapezoidFaceOrigo));
            InitConnectionFaceOffset();
        }

        /// <summary>
        /// Midpoint of the connection edge, which runs from (0,0) to (0,-Depth) in local
        /// coordinates; with Depth 3000 the local point is (0,-1500,0) before Transform.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -this.Depth / 2, 0));
        }
        #region parameter utility
        /// <summary>
        /// Accepts only Face01 sources; any other face type leaves the block untouched. Values are
        /// copied without range checks, TotalHeight is rederived as ridge plus the global offset,
        /// and every connection face is then synchronized to the source.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 source = pConnectionFace as Face01;
            if (source != null)
            {
                this.Depth = source.Width;
                this.EveHeight = source.EveHeight;
                this.RidgeHeight = source.RidgeHeight;
                this.TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                foreach (ConnectionFace face in ConnectionFaces)
                    face.SynchronizeParameters(source);
            }
        }

        /// <summary>
        /// Clamps width, eave and ridge to the limits from GetMinValue and GetMaxValue. Returns
        /// this when any value had to be clamped, and null when everything was accepted as given or
        /// the source is not a Face01.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock newBlock = null;
            Face01 source = pConnectionFace as Face01;
            if (source != null)
            {
                // FACE_WIDTH limits are the configured depth limits, so the width clamps to
                // MinimumDepth and MaximumDepth.
                if (source.Width > (double)GetMaxValue(ObjectParameter.FACE_WIDTH))
                {
                    Depth = (double)GetMaxValue(ObjectParameter.FACE_WIDTH);
                    newBlock = this;
                }
                else if (source.Width < (double)GetMinValue(ObjectParameter.FACE_WIDTH))
                {
                    Depth = (double)GetMinValue(ObjectParameter.FACE_WIDTH);
                    newBlock = this;
                }
                else
                    Depth = source.Width;


                // Order matters. The eave maximum uses the incoming ridge height, capped at its
                // maximum, and the ridge minimum below is computed from the eave height just set.
                RidgeHeight = Math.Min(source.RidgeHeight, (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT));
                // Example with assumed numbers: if RidgeEveMinimumDifference were 500 and the
                // source had ridge 4000 and eave 3800, the eave maximum would be 3500. The eave
                // then becomes 3500 and the block is flagged. The ridge minimum becomes 4000, so
                // the ridge stays 4000 unless a configured limit is stricter.
                if (source.EveHeight > (double)GetMaxValue(ObjectParameter.EVE_HEIGHT))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.EVE_HEIGHT);
                    newBlock = this;
                }
                else if (source.EveHeight < (double)GetMinValue(ObjectParameter.EVE_HEIGHT))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.EVE_HEIGHT);
                    newBlock = this;
                }
                else
                    EveHeight = source.EveHeight;

                // Compares the raw source ridge again, so a ridge that was silently capped above
                // is still flagged here.
                if (source.RidgeHeight > (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT);
                    newBlock = this;
                }
                else if (source.RidgeHeight < (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT);
                    newBlock = this;
                }
                else
                    RidgeHeight = source.RidgeHeight;

                TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                // When nothing was clamped, the faces can mirror the source directly. Otherwise
                // they receive the block's clamped values one parameter at a time, so they do not
                // take on the out-of-range source values.
                if (newBlock == null)
                {
                    foreach (ConnectionFace face in ConnectionFaces)
                        face.SynchronizeParameters(source);
                }
                else
                {
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(ObjectParameter.FACE_WIDTH, Depth);
                        face.UpdateParameters(ObjectParameter.EVE_HEIGHT, EveHeight);
                        face.UpdateParameters(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
                    }
                }
            }
            return newBlock;
        }
        #endregion

        #region IParameterized Members

        /// <summary>
        /// Limits are returned boxed: width and heights come from BuildingBlockConfiguration, the
        /// segment count is an int, and any other parameter yields null. The ridge minimum, which
        /// TOTAL_HEIGHT shares, depends on the current eave height, keeping the ridge at least
        /// RidgeEveMinimumDifference above the eave.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.FACE_WIDTH:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;

                case ObjectParameter.EVE_HEIGHT:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;

                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.TOTAL_HEIGHT:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, this.EveHeight + RidgeEveMinimumDifference);

                case ObjectParameter.NO_OF_SEGMENTS_OF_CURVE:
                    return this.segmentsMinVal;
            }
            return null;
        }

        /// <summary>
        /// The eave maximum depends on the current RidgeHeight, so the eave and ridge limits move
        /// together and change whenever either height is set.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.FACE_WIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;

                case ObjectParameter.EVE_HEIGHT:
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);

                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.TOTAL_HEIGHT:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;


                case ObjectParameter.NO_OF_SEGMENTS_OF_CURVE:
                    return this.segmentsMaxVal;
            }
            return null;
        }

        /// <summary>
        /// Width and segment count are answered from this block's fields; every other parameter,
        /// including the heights, is left to the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.FACE_WIDTH:
                    return this.mDepth;

                case ObjectParameter.NO_OF_SEGMENTS_OF_CURVE:
                    return this.mNoOfSegments;
            }
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Builds a fresh dictionary on each call with width, ridge, eave and total height; the
        /// segment count is not included, although GetParameter reports it.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> par = new Dictionary<ObjectParameter, object>();
            par.Add(ObjectParameter.FACE_WIDTH, Depth);
            par.Add(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
            par.Add(ObjectParameter.EVE_HEIGHT, EveHeight);
            par.Add(ObjectParameter.TOTAL_HEIGHT, TotalHeight);
            return par;
        }

        /// <summary>
        /// Each value is unboxed with a (double) cast, so a boxed value of another numeric type
        /// throws InvalidCastException. Only width, ridge and eave are handled, and any other
        /// parameter, including the segment count, is ignored. Only the ridge case rederives
        /// TotalHeight.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.FACE_WIDTH:
                    Depth = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.RIDGE_HEIGHT:
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.EVE_HEIGHT:
                    EveHeight = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Builds the footprint in local coordinates and transforms each point. It starts at
        /// (-Depth,0), follows chords around the quarter circle of radius Depth, reaches (0,-Depth)
        /// and ends at the centre (0,0), so the last edge of the polygon is the connection edge.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();
            mActVertices.Add(Transform(new Vect2(-Depth, 0)));
            if (NoOfSegments == 3)
            {
                // The divisor makes the chords meet the end points exactly. For Depth 3000 the
                // length is about 1553, giving points near (-2598,-1500) and (-1500,-2598), which
                // lie on the circle at 210 and 240 degrees, so each chord spans 30 degrees.
                double actSegmentLength = Depth / (Math.Cos(BaseMath.Deg2Rad(15)) + Math.Sin(BaseMath.Deg2Rad(15)) + Math.Cos(BaseMath.Deg2Rad(45)));
                mActVertices.Add(Transform(new Vect2(-Depth + actSegmentLength * Math.Sin(BaseMath.Deg2Rad(15)), -actSegmentLength * Math.Cos(BaseMath.Deg2Rad(15)))));
                mActVertices.Add(Transform(new Vect2(-actSegmentLength * Math.Cos(BaseMath.Deg2Rad(15)), -Depth + actSegmentLength * Math.Sin(BaseMath.Deg2Rad(15)))));
            }
            else
            {
                // Four-chord layout for any other segment count. With Depth 3000 the length is
                // about 804, placing (-3000,-804), (-2196,-2196) and (-804,-3000) between the end
                // points.
                double actSegmentLength = Depth / (2 + Math.Sqrt(3));
                mActVertices.Add(Transform(new Vect2(-Depth, -actSegmentLength)));
                mActVertices.Add(Transform(new Vect2(-Depth + actSegmentLength, -Depth + actSegmentLength)));
                mActVertices.Add(Transform(new Vect2(-actSegmentLength, -Depth)));
            }
            mActVertices.Add(Transform(new Vect2(0, -Depth)));
            mActVertices.Add(Transform(new Vect2(0, 0)));
        }
        /// <summary>
        /// With n footprint points, indices 0 to n-1 are ground copies and n to 2n-1 are upper
        /// copies. Every upper point sits at EveHeight except the last, the centre, which sits at
        /// RidgeHeight and serves as the roof apex. All edges and faces are added between
        /// BeginOperation and EndOperation, and EndOperation is asked to generate faces.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();
            List<WireframeVertex> frontVertices = new List<WireframeVertex>();
            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();
            WireframeVertex newVertex;

            // act1 equals n, so vertices[act1 - 1] below is the ground copy of the centre point.
            int act1 = mActVertices.Count;
            foreach (Vect2 point in mActVertices)
            {
                newVertex = wireframe.AddVertex(new Vect3(point.x, point.y, 0));
                vertices.Add(newVertex);
                frontVertices.Add(newVertex);
            }
            for (int i = 0; i < mActVertices.Count; i++)
            {
                if (i == mActVertices.Count - 1)
                    newVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else
                    newVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                vertices.Add(newVertex);
            }
            // The connection is passed with the edges on the straight connection side so that they
            // are tagged by their role.
            Connection conn = GetConnection(ConnectionFaces[0]);
            //Ground
            for (int i = 0; i < mActVertices.Count - 1; i++)
            {
                // Ground edges follow the footprint; only the last one, from (0,-Depth) to the
                // centre, is tagged as the connection's ground edge.
                if (!(i == mActVertices.Count - 2))
                    AddEdge(vertices[i], vertices[i + 1], wireframe);
                else
                    AddEdge(vertices[mActVertices.Count - 2], vertices[mActVertices.Count - 1], ConnectionFaceEdgeType.GroundEdge, conn, wireframe);
            }

            //RoofSide
            for (int i = mActVertices.Count; i < 2 * mActVertices.Count - 1; i++)
            {
                // The upper chain mirrors the ground chain and ends in the tagged roof edge from
                // the upper (0,-Depth) corner to the apex.
                if (!(i == 2 * mActVertices.Count - 2))
                    AddEdge(vertices[i], vertices[i + 1], wireframe);
                else
                    AddEdge(vertices[2 * mActVertices.Count - 2], vertices[2 * mActVertices.Count - 1], ConnectionFaceEdgeType.RoofEdge, conn, wireframe);
            }
            // Rafters run from each upper perimeter point before the connection corner to the
            // apex; that corner's own rafter is the roof edge added above.
            for (int i = 0; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[mActVertices.Count + i], vertices[2 * mActVertices.Count - 1], wireframe);
            }
            // Verticals at the curved-side points; the vertical at (0,-Depth) is added below as
            // the wall edge and the one at the centre as the back edge.
            for (int i = 0; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[i], vertices[mActVertices.Count + i], wireframe);

            }
            // Closes the ground polygon from the centre back to (-Depth,0).
            AddEdge(vertices[act1 - 1], vertices[0], wireframe);
            AddEdge(vertices[mActVertices.Count - 2], vertices[2 * mActVertices.Count - 2], ConnectionFaceEdgeType.WallEdge, conn, wireframe);
            AddEdge(vertices[mActVertices.Count - 1], vertices[2 * mActVertices.Count - 1], ConnectionFaceEdgeType.BackEdge, conn, wireframe);
            // Curved wall quads numbered from ID*100+2; with n 5 and ID 7 they get 702, 703 and
            // 704.
            for (int i = 0; i < mActVertices.Count - 2; i++)
            {
                WireframeFace wf = CreateFace(wireframe, vertices, new int[] { i, i + 1, i + 1 + mActVertices.Count, i + mActVertices.Count });
                wf.BlockFaceID = ID * 100 + i + 2;
            }

            // The connection-side wall is built only when no block is attached to the face, and it
            // gets ID*100+1.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
            {
                WireframeFace wf = CreateFace(wireframe, vertices, new int[] { mActVertices.Count - 2, mActVertices.Count - 1, 2 * mActVertices.Count - 1, 2 * mActVertices.Count - 2 });
                wf.BlockFaceID = ID * 100 + 1;
            }
            // Roof triangles fan from the apex, one per segment; with n 5, ID 7 and three segments
            // their IDs are 706, 707 and 708.
            for (int i = 0; i < mNoOfSegments; i++)
            {
                WireframeFace wf = CreateFace(wireframe, vertices, new int[] { mActVertices.Count + i, mActVertices.Count + i + 1, 2 * mActVertices.Count - 1 });
                wf.BlockFaceID = ID * 100 + mActVertices.Count + i + 1;
            }

            // The ground points are reversed before they form the floor face, ID*100, so its
            // winding is opposite to the order in which they were added.
            frontVertices.Reverse();
            var wf4 = wireframe.AddFace(frontVertices);
            wf4.BlockFaceID = ID * 100;

            wireframe.EndOperation(EndOperationTasks.GENERATE_FACES);
        }
        /// <summary>
        /// Clearing first leaves exactly one calculator, bound to face 0, however often this runs.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
        #region Serialization
        /// <summary>
        /// Reads must follow the order used by Write: base data, a version byte, Depth, then
        /// NoOfSegments. The offset calculator is registered again afterwards, and the result
        /// reports whether the buffer is in an error state after the reads.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Read(buffer, linker);
            byte version = buffer.readByte("Version");
            Depth = buffer.readDouble("Depth");
            NoOfSegments = buffer.readInt32("NoOfSegments");
            InitConnectionFaceOffset();
            return !buffer.error();
        }

        /// <summary>
        /// Writes version 0 after the base data; the field order must match Read.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Write(buffer, linker);
            buffer.writeByte(0, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeInt32(NoOfSegments, "NoOfSegments");
            return !buffer.error();
        }

        public override byte GetTypeID()
        {
            return 21;
        }
        #endregion
    }
}
