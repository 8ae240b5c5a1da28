/*
 * Builds a standalone block whose footprint approximates a quarter circle of radius Depth. Two
 * straight sides meet at the local origin, and the curved part is either three equal chords or
 * four sides in the ratio 1:2:2:1. A left and a right Face01 sit on the two straight sides;
 * joining either face copies width and heights in, directly or clamped against GetMinValue and
 * GetMaxValue. CreateWireframe builds walls at eave height, lifts the corner at the origin to the
 * ridge and fans roof triangles from the curved edge to it. Read and Write persist Depth and the
 * segment count.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    public class PB020 : BuildingBlock
    {
        /// <summary>
        /// Serves as the length of both straight sides, as the radius of the curved part and as the
        /// Width parameter.
        /// </summary>
        private double mDepth = 3000;
        public double Depth
        { get { return mDepth; } set { mDepth = value; } }

        private int mNoOfSegments = 3;
        public int NoOfSegments
        { get { return mNoOfSegments; } set { mNoOfSegments = value; } }

        /// <summary>
        /// Minimum and maximum are both 3, so the reported segment limits admit only the
        /// three-chord layout.
        /// </summary>
        public readonly int segmentsMinVal = 3;
        public readonly int segmentsMaxVal = 3;

        public PB020()
        {
            // The left face looks along -x and the right face along +y, each facing outward from
            // the straight side it sits on.
            Face01 faceLT = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
            faceLT.RidgeHeight = RidgeHeight;
            faceLT.EveHeight = EveHeight;
            faceLT.Width = Depth;
            AddConnectionFace(faceLT, new OffsetCalculator(LeftTrapezoidFaceOrigo));

            Face01 faceRT = new Face01(new Vect2(0, 1), ConnectionSide.Right, this);
            faceRT.RidgeHeight = RidgeHeight;
            faceRT.EveHeight = EveHeight;
            faceRT.Width = Depth;
            AddConnectionFace(faceRT, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // This rebuilds the offset map so that ConnectionFaces[0] maps to LeftTrapezoidFaceOrigo
            // and ConnectionFaces[1] to RightTrapezoidFaceOrigo. The per-face calculators added just above are replaced.
            InitConnectionFaceOffset();
        }

        /// <summary>
        /// Midpoint of the straight side along local x = 0, passed through Transform; a Depth of
        /// 3000 gives (0, -1500, 0).
        /// </summary>
        private Vect3 LeftTrapezoidFaceOrigo()
        {
            Vect3 facePos = new Vect3(0, -Depth / 2, 0);

            return Transform(facePos);
        }
        /// <summary>
        /// Midpoint of the straight side along y = 0, which is (1500, 0, 0) for a Depth of 3000.
        /// </summary>
        private Vect3 RightTrapezoidFaceOrigo()
        {
            Vect3 facePos = new Vect3(Depth / 2, 0, 0);

            return Transform(facePos);
        }

        /// <summary>
        /// Copies the joined face's width into Depth and its heights without checks, then
        /// synchronizes every face, including the other straight side, with it.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 faceRT = pConnectionFace as Face01;
            if (faceRT != null)
            {
                Depth = faceRT.Width;
                EveHeight = faceRT.EveHeight;
                RidgeHeight = faceRT.RidgeHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                foreach (ConnectionFace rCF in ConnectionFaces)
                {
                    rCF.SynchronizeParameters(faceRT);
                }
            }
        }
        /// <summary>
        /// Returns null when all values were in range and this when any was clamped; Depth holds
        /// the accepted width.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock returnedBuildingBlock = null;
            Face01 faceRT = pConnectionFace as Face01;
            if (faceRT != null)
            {
                if (faceRT.Width > (double)GetMaxValue(ObjectParameter.Width))
                {
                    Depth = (double)GetMaxValue(ObjectParameter.Width);
                    returnedBuildingBlock = this;
                }
                else if (faceRT.Width < (double)GetMinValue(ObjectParameter.Width))
                {
                    Depth = (double)GetMinValue(ObjectParameter.Width);
                    returnedBuildingBlock = this;
                }
                else
                    Depth = faceRT.Width;
                // Example with a RidgeEveMinimumDifference of 500: an incoming ridge of 4000
                // within the ridge maximum lets the eave reach min(MaximumEveHeight, 3500), so an
                // incoming eave of 3800 ends at 3500 or lower.
                RidgeHeight = Math.Min(faceRT.RidgeHeight, (double)GetMaxValue(ObjectParameter.PB_RidgeHeight));
                // The eave maximum depends on the RidgeHeight just taken from the joined face, and the ridge minimum
                // depends on the EveHeight just set. Moving the ridge clamp ahead of the eave
                // clamp would change the results.
                if (faceRT.EveHeight > (double)GetMaxValue(ObjectParameter.PB_EveHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.PB_EveHeight);
                    returnedBuildingBlock = this;
                }
                else if (faceRT.EveHeight < (double)GetMinValue(ObjectParameter.PB_EveHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.PB_EveHeight);
                    returnedBuildingBlock = this;
                }
                else
                    EveHeight = faceRT.EveHeight;

                // The ridge minimum is max(MinimumRidgeHeight, EveHeight +
                // RidgeEveMinimumDifference), evaluated here with the final eave.
                if (faceRT.RidgeHeight > (double)GetMaxValue(ObjectParameter.PB_RidgeHeight))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.PB_RidgeHeight);
                    returnedBuildingBlock = this;
                }
                else if (faceRT.RidgeHeight < (double)GetMinValue(ObjectParameter.PB_RidgeHeight))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.PB_RidgeHeight);
                    returnedBuildingBlock = this;
                }
                else
                    RidgeHeight = faceRT.RidgeHeight;

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                if (returnedBuildingBlock == null)
                {
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.SynchronizeParameters(faceRT);
                    }
                }
                else
                {
                    // Each face gets the clamped Depth and heights one by one, so both straight
                    // sides agree with this block rather than with faceRT.
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.UpdateParameters(ObjectParameter.Width, Depth);

                        rCF.UpdateParameters(ObjectParameter.PB_EveHeight, EveHeight);
                        rCF.UpdateParameters(ObjectParameter.PB_RidgeHeight, RidgeHeight);
                    }
                }
            }
            return returnedBuildingBlock;
        }

        /// <summary>
        /// The ridge and total-height minimum moves with the current EveHeight, so raising the eave
        /// raises it. Width uses the configured depth limits, and unlisted parameters give null.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.PB_EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.PB_RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                case ObjectParameter.PB020_SegmentsNo:
                    return segmentsMinVal;
            }
            return null;
        }
        /// <summary>
        /// The eave maximum falls with the current RidgeHeight: a ridge of 4000 and a difference of
        /// 500 cap it at 3500, unless the configured maximum is lower.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.PB_EveHeight:
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.PB_RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.PB020_SegmentsNo:
                    return segmentsMaxVal;

            }
            return null;
        }
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return mDepth;
                case ObjectParameter.PB020_SegmentsNo:
                    return mNoOfSegments;
            }
            return base.GetParameter(paramType);
        }
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> parameters = new Dictionary<ObjectParameter, object>();
            parameters.Add(ObjectParameter.Width, Depth);
            parameters.Add(ObjectParameter.PB_RidgeHeight, RidgeHeight);
            parameters.Add(ObjectParameter.PB_EveHeight, EveHeight);
            parameters.Add(ObjectParameter.TotalHeight, TotalHeight);
            return parameters;
        }

        /// <summary>
        /// Sets values without range checks and forwards each one to every connection face. Only a
        /// ridge change recomputes TotalHeight, since TotalHeight is the ridge plus the global
        /// offset; other parameter keys are ignored.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Width:
                    Depth = (double)value;
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.PB_RidgeHeight:
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.PB_EveHeight:
                    EveHeight = (double)value;
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.UpdateParameters(param, (double)value);
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds the outline in order: (0, -Depth), the curved part, (Depth, 0) and the corner (0,
        /// 0), each passed through Transform. The last two vertices end the straight sides on which
        /// the connection faces sit.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();
            mActVertices.Add(Transform(new Vect2(0, -Depth)));

            if (NoOfSegments == 3)
            {
                // Three chords of 30° each on a circle of radius Depth about the corner; the
                // denominator equals 1/(2 sin 15°) ≈ 1.932. With Depth 3000 the chord is ≈ 1552.9,
                // and the vertices are (0, -3000), (1500, -2598.1), (2598.1, -1500) and (3000, 0),
                // all 3000 from the corner.
                double segmentLength = Depth / (Math.Cos(BaseMath.Deg2Rad(15)) + Math.Sin(BaseMath.Deg2Rad(15)) + Math.Cos(BaseMath.Deg2Rad(45)));
                mActVertices.Add(Transform(new Vect2(segmentLength * Math.Cos(BaseMath.Deg2Rad(15)), -Depth + segmentLength * Math.Sin(BaseMath.Deg2Rad(15)))));
                mActVertices.Add(Transform(new Vect2(Depth - segmentLength * Math.Sin(BaseMath.Deg2Rad(15)), -segmentLength * Math.Cos(BaseMath.Deg2Rad(15)))));
            }
            else
            {
                // Depth / (2 + √3) equals Depth × tan 15°, which is ≈ 803.8 for Depth 3000. This
                // gives (803.8, -3000), (2196.2, -2196.2) and (3000, -803.8), with side lengths
                // 803.8, 1607.7, 1607.7 and 803.8 up to (3000, 0).
                double segmentLength = Depth / (2 + Math.Sqrt(3));
                mActVertices.Add(Transform(new Vect2(segmentLength, -Depth)));
                mActVertices.Add(Transform(new Vect2(Depth - segmentLength, -Depth + segmentLength)));
                mActVertices.Add(Transform(new Vect2(Depth, -segmentLength)));
            }

            mActVertices.Add(Transform(new Vect2(Depth, 0)));
            mActVertices.Add(Transform(new Vect2(0, 0)));
        }

        public override void CreateDimensions()
        {
            mDimensions.Clear();

            Vect2 spot1 = Transform(new Vect2(0, 0));
            Vect2 spot2 = Transform(new Vect2(0, -Depth));
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(spot1, 0),
                new Vect3(spot2, 0),
                TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
                ObjectParameter.Width,
                this));

            // Equal start and end spots give vertical dimensions: the eave height at the (0,
            // -Depth) corner and the ridge height at the origin, where the ridge vertex sits.
            spot1 = spot2 = Transform(new Vect2(0, -Depth));
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(spot1, 0),
                new Vect3(spot2, EveHeight),
                TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
                ObjectParameter.PB_EveHeight,
                this));

            spot1 = spot2 = Transform(new Vect2(0, 0));
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(spot1, 0),
                new Vect3(spot2, RidgeHeight),
                TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
                ObjectParameter.PB_RidgeHeight,
                this));
        }

        /// <summary>
        /// With N = mActVertices.Count, ground vertices 0..N-1 follow the outline order and top
        /// vertices are N..2N-1. With three segments N = 5, and top vertex 9, above the corner, is
        /// the ridge.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();
            List<WireframeVertex> groundVertices = new List<WireframeVertex>();

            wireframe.BeginOperation(group);

            EnsureVerticesGenerated();

            WireframeVertex newVertex;
            foreach (Vect2 vrt in mActVertices)
            {
                newVertex = wireframe.AddVertex(new Vect3(vrt.x, vrt.y, 0), null);
                vertices.Add(newVertex);
                groundVertices.Add(newVertex);
            }

            for (int i = 0; i < mActVertices.Count; i++)
            {
                if (i == mActVertices.Count - 1)
                    newVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
                else
                    newVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);
                vertices.Add(newVertex);
            }

            // Generate edges
            Connection groundConnection = GetConnection(ConnectionFaces[0]);
            Connection perpendicularConnection = GetConnection(ConnectionFaces[1]);

            // The vertical under the ridge belongs to both straight sides; it takes the left
            // side's connection if there is one, otherwise the right side's.
            Connection usedConnection = groundConnection == null ? perpendicularConnection : groundConnection;

            // Ground edge from the corner to (0, -Depth), which is the left face's side, tagged
            // with its connection.
            AddEdge(vertices[mActVertices.Count - 1], vertices[0], ConnectionFaceEdgeType.GroundEdge, groundConnection, wireframe);
            for (int i = 0; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[i], vertices[i + 1], wireframe);
            }
            // Ground edge from (Depth, 0) to the corner, which is the right face's side.
            AddEdge(vertices[mActVertices.Count - 2], vertices[mActVertices.Count - 1], ConnectionFaceEdgeType.GroundEdge, perpendicularConnection, wireframe);

            // The two roof edges run from the ridge down to the far top corner of each straight
            // side, each tagged with that side's connection.
            AddEdge(vertices[2 * mActVertices.Count - 1], vertices[mActVertices.Count], ConnectionFaceEdgeType.RoofEdge, groundConnection, wireframe);
            AddEdge(vertices[2 * mActVertices.Count - 1], vertices[2 * mActVertices.Count - 2], ConnectionFaceEdgeType.RoofEdge, perpendicularConnection, wireframe);

            for (int i = mActVertices.Count; i < 2 * mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[i], vertices[i + 1], wireframe);
            }

            // Spokes start at 1 and stop before N-2 because top vertices N and 2N-2 are already
            // joined to the ridge by the roof edges above.
            for (int i = 1; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[mActVertices.Count + i], vertices[2 * mActVertices.Count - 1], wireframe);
            }

            AddEdge(vertices[mActVertices.Count - 1], vertices[2 * mActVertices.Count - 1], ConnectionFaceEdgeType.BackEdge, usedConnection, wireframe);

            // The verticals at the outer ends of the straight sides carry their own face's
            // connection.
            AddEdge(vertices[0], vertices[mActVertices.Count], ConnectionFaceEdgeType.WallEdge, groundConnection, wireframe);
            AddEdge(vertices[mActVertices.Count - 2], vertices[2 * mActVertices.Count - 2], ConnectionFaceEdgeType.WallEdge, perpendicularConnection, wireframe);
            for (int i = 1; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[i], vertices[mActVertices.Count + i], wireframe);
            }

            // Generate faces

            for (int i = 0; i < mActVertices.Count - 2; i++)
                CreateFace(wireframe, vertices, new int[] { i, i + 1, i + 1 + mActVertices.Count, i + mActVertices.Count }).BlockFaceID = ID * 100 + i + 1;
            // The wall quads above cover only the curved sides, with IDs from ID*100+1, and the
            // straight sides get no wall face. Roof triangles fan from the curved top edge to the
            // ridge: with N = 5 and ID 7, the walls are 701–703 and the roof is 705–707.
            for (int i = 0; i < mNoOfSegments; i++)
                CreateFace(wireframe, vertices, new int[] { mActVertices.Count + i, mActVertices.Count + i + 1, 2 * mActVertices.Count - 1 }).BlockFaceID = ID * 100 + i + mActVertices.Count;

            // Reversed so the floor winds opposite to its insertion order; it takes ID*100.
            groundVertices.Reverse();
            wireframe.AddFace(groundVertices).BlockFaceID = ID * 100;

            wireframe.EndOperation(EndOperationTasks.FillFaces);
        }

        /// <summary>
        /// Maps face 0 to the left origin and face 1 to the right one, replacing the whole map;
        /// only face 0 gets a NumericId here.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
        /// <summary>
        /// Fields are read in the order Write stores them: a version byte, Depth as a double and
        /// the segment count as a 32-bit integer. The offset map is rebuilt afterwards.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);
            byte vers = buffer.readByte("Version");
            mDepth = buffer.readDouble("Depth");
            mNoOfSegments = buffer.readInt32("NoOfSegments");

            InitConnectionFaceOffset();

            return !buffer.error();
        }
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);
            byte vers = 0;
            buffer.writeByte(vers, "Version");
            buffer.writeDouble(mDepth, "Depth");
            buffer.writeInt32(mNoOfSegments, "NoOfSegments");

            return !buffer.error();
        }
        public override byte GetTypeID()
        {
            return 20;
        }
    }
}
