/*
 * Builds a parametric block whose outline comes from a side-length calculator seeded with one
 * width. RefreshParameters reads that width, replaces all sides with a ring sized from it and
 * computes begin points. The single right-hand Face01 drives the block, either unchecked through
 * UpdateParametersImpl or clamped through UpdateCheckedParametersImpl, which reports whether it
 * had to clamp. CreateWireframe raises mActVertices to eave height, puts one vertex at the ridge
 * and fans the roof toward it. Read and Write store only a version byte after the base data.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    public class PB019 : AsymmetricParametricBlock
    {
        /// <summary>
        /// The width side is added before RefreshParameters because RefreshParameters sizes every
        /// new side from it. With depth 3000 and three segments, the derived segment length is 3000
        /// × tan(π/8) ≈ 1242.6.
        /// </summary>
        public PB019()
        {
            double depth = 3000;
            mNoOfSegments = 3;
            calculator.AddSide(ObjectParameter.Width, depth, 0, false);
            RefreshParameters();

            Face01 faceRT = new Face01(new Vect2(1, 0), ConnectionSide.Right, this)
            {
                EveHeight = mEveHeight,
                RidgeHeight = mRidgeHeight,
                Width = depth
            };
            // InitConnectionFaceOffset just below clears the offset map and re-adds
            // RightTrapezoidFaceOrigo keyed on ConnectionFaces[0], replacing the calculator passed
            // here.
            AddConnectionFace(faceRT, new OffsetCalculator(RightTrapezoidFaceOrigo));

            InitConnectionFaceOffset();
        }

        /// <summary>
        /// Places the face origin halfway along the width side on local negative y, then applies
        /// Transform; a width of 3000 gives (0, -1500, 0). The width is read from the calculator on
        /// each call, so the origin follows any later RebuildContour.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            Vect3 facePos = new Vect3(0, -calculator.GetSideLength(ObjectParameter.Width) / 2, 0);

            return Transform(facePos);
        }

        /// <summary>
        /// Takes the joined face's values without range checks, and ignores faces that are not
        /// Face01. The contour is rebuilt before the width is pushed to the faces, and then every
        /// face is synchronized with the incoming one.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 faceRT = pConnectionFace as Face01;
            if (faceRT != null)
            {
                EveHeight = faceRT.EveHeight;
                RidgeHeight = faceRT.RidgeHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                calculator.RebuildContour(ObjectParameter.Width, faceRT.Width, false);
                KeyValuePair<ObjectParameter, object> widthPair = new KeyValuePair<ObjectParameter, object>(ObjectParameter.Width, faceRT.Width);
                UpdateConnectionFaces(widthPair);

                foreach (ConnectionFace rCF in ConnectionFaces)
                {
                    rCF.SynchronizeParameters(faceRT);
                }
            }
        }
        /// <summary>
        /// Same clamping order as the corner bay. The eave clamp uses the incoming ridge, capped at
        /// its maximum, and the ridge clamp uses the new eave, so the order of the blocks matters.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            // Null means every incoming value was in range; this means at least one value was
            // clamped, so the caller can tell the two cases apart.
            BuildingBlock returnedBuildingBlock = null;
            Face01 faceRT = pConnectionFace as Face01;
            if (faceRT != null)
            {
                // The comparisons are strict, so a width equal to a limit is taken as is. Out of
                // range, the contour is rebuilt at the limit instead.
                if (faceRT.Width > (double)GetMaxValue(ObjectParameter.Width))
                {
                    calculator.RebuildContour(ObjectParameter.Width, (double)GetMaxValue(ObjectParameter.Width), false);
                    returnedBuildingBlock = this;
                }
                else if (faceRT.Width < (double)GetMinValue(ObjectParameter.Width))
                {
                    calculator.RebuildContour(ObjectParameter.Width, (double)GetMinValue(ObjectParameter.Width), false);
                    returnedBuildingBlock = this;
                }
                else
                    calculator.RebuildContour(ObjectParameter.Width, faceRT.Width, false);

                RidgeHeight = Math.Min(faceRT.RidgeHeight, (double)GetMaxValue(ObjectParameter.PB_RidgeHeight));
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

                // This checks the ridge again against its full range and overwrites the
                // provisional value set above; its minimum is evaluated only after EveHeight has
                // its final value.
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

                // When nothing was clamped, the faces copy faceRT. When something was, each face
                // gets the accepted values, with the width read from the calculator, so the faces
                // match this block rather than faceRT.
                if (returnedBuildingBlock == null)
                {
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.SynchronizeParameters(faceRT);
                    }
                }
                else
                {
                    foreach (ConnectionFace rCF in ConnectionFaces)
                    {
                        rCF.UpdateParameters(ObjectParameter.Width, calculator.GetSideLength(ObjectParameter.Width));
                        rCF.UpdateParameters(ObjectParameter.PB_EveHeight, EveHeight);
                        rCF.UpdateParameters(ObjectParameter.PB_RidgeHeight, RidgeHeight);
                    }
                }
            }
            return returnedBuildingBlock;
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            // Two rings of N = mActVertices.Count entries each: 0..N-1 at ground level and N..2N-1
            // on top. groundVertices keeps the first ring for the floor face.
            List<WireframeVertex> vertices = new List<WireframeVertex>();
            List<WireframeVertex> groundVertices = new List<WireframeVertex>();

            wireframe.BeginOperation(group);

            EnsureVerticesGenerated();

            WireframeVertex newVertex;
            // Each ring is rotated by one: slot i takes mActVertices[i + 1], and the last slot
            // wraps to mActVertices[0]. Top slot 2N-1 is the only vertex at RidgeHeight. With N =
            // 5, slots 0..3 hold mActVertices[1..4], slot 4 holds mActVertices[0], and top index 9
            // is the ridge point.
            for (int level = 0; level < 2; level++)
            {
                for (int i = 0; i < mActVertices.Count; i++)
                {
                    Vect2 vrt;
                    double height;
                    if (i == mActVertices.Count - 1)
                    {
                        vrt = mActVertices[0];
                        height = level == 0 ? 0 : RidgeHeight;
                    }
                    else
                    {
                        vrt = mActVertices[i + 1];
                        height = level == 0 ? 0 : EveHeight;
                    }
                    newVertex = wireframe.AddVertex(new Vect3(vrt.x, vrt.y, height), null);
                    vertices.Add(newVertex);
                    if (level == 0)
                        groundVertices.Add(newVertex);
                }
            }

            // Generate edges
            Connection connection = GetConnection(ConnectionFaces[0]);

            // Ground ring; its last edge, from N-2 to N-1, lies on the connection side and is
            // tagged GroundEdge with that face's connection.
            for (int i = 0; i < mActVertices.Count - 1; i++)
            {
                if (i == mActVertices.Count - 2)
                    AddEdge(vertices[mActVertices.Count - 2], vertices[mActVertices.Count - 1], ConnectionFaceEdgeType.GroundEdge, connection, wireframe);
                else
                    AddEdge(vertices[i], vertices[i + 1], wireframe);
            }
            AddEdge(vertices[mActVertices.Count - 1], vertices[0], wireframe);

            // Top ring ending at the ridge vertex with a RoofEdge. The ring is not closed here
            // because the first spoke below joins N to 2N-1.
            for (int i = mActVertices.Count; i < 2 * mActVertices.Count - 1; i++)
            {
                if (i == 2 * mActVertices.Count - 2)
                    AddEdge(vertices[2 * mActVertices.Count - 2], vertices[2 * mActVertices.Count - 1], ConnectionFaceEdgeType.RoofEdge, connection, wireframe);
                else
                    AddEdge(vertices[i], vertices[i + 1], wireframe);
            }

            for (int i = 0; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[mActVertices.Count + i], vertices[2 * mActVertices.Count - 1], wireframe);
            }

            // Plain verticals for slots 0..N-3; the two verticals on the connection side get their
            // tags below.
            for (int i = 0; i < mActVertices.Count - 2; i++)
            {
                AddEdge(vertices[i], vertices[mActVertices.Count + i], wireframe);
            }

            AddEdge(vertices[mActVertices.Count - 2], vertices[2 * mActVertices.Count - 2], ConnectionFaceEdgeType.WallEdge, connection, wireframe);
            AddEdge(vertices[mActVertices.Count - 1], vertices[2 * mActVertices.Count - 1], ConnectionFaceEdgeType.BackEdge, connection, wireframe);

            // Generate faces

            for (int i = 0; i < mActVertices.Count - 2; i++)
                CreateFace(wireframe, vertices, new int[] { i, i + 1, i + 1 + mActVertices.Count, i + mActVertices.Count }).BlockFaceID = ID * 100 + i + 2;
            // The wall quads above take IDs from ID*100+2 upward. The connection-side quad is
            // drawn only while nothing is attached to ConnectionFaces[0], and then takes ID*100+1.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { mActVertices.Count - 2, mActVertices.Count - 1, 2 * mActVertices.Count - 1, 2 * mActVertices.Count - 2 }).BlockFaceID = ID * 100 + 1;
            // One roof triangle per segment, each fanning from two neighbouring top slots to ridge
            // vertex 2N-1. IDs start at ID*100+N+1, so with N = 5 and ID 7 they are 706, 707 and
            // 708.
            for (int i = 0; i < mNoOfSegments; i++)
                CreateFace(wireframe, vertices, new int[] { mActVertices.Count + i, mActVertices.Count + i + 1, 2 * mActVertices.Count - 1 }).BlockFaceID = ID * 100 + mActVertices.Count + 1 + i;

            // Reversed so the floor face winds opposite to the order in which its vertices were
            // added; it takes ID*100.
            groundVertices.Reverse();
            wireframe.AddFace(groundVertices).BlockFaceID = ID * 100;

            wireframe.EndOperation(EndOperationTasks.FillFaces);
        }

        public override void RefreshParameters()
        {
            // The width is read before DropSides so that the new sides can be sized from it.
            double depth = calculator.GetSideLength(ObjectParameter.Width);
            calculator.DropSides();

            double segmentLength;
            // With width 3000, tan(π/8) gives 1242.6, so the sides between the two 3000 sides are
            // 1242.6, 2485.3 and 1242.6.
            if (mNoOfSegments == 3)
            {
                segmentLength = depth * Math.Tan(Math.PI / 8);
                calculator.AddSide(ObjectParameter.Length, depth, Math.PI, false);
                calculator.AddSide(ObjectParameter.Side3, segmentLength, Math.PI / 2, false);
                calculator.AddSide(ObjectParameter.Side2, segmentLength * 2, Math.PI / 4, false);
                calculator.AddSide(ObjectParameter.Side1, segmentLength, Math.PI / 4, false);
                calculator.AddSide(ObjectParameter.Width, depth, Math.PI / 2, false);
            }
            else
            {
                // Any other count gets four sides in the ratio 1:2:2:1; with width 3000, tan(π/12)
                // gives 803.8, 1607.7, 1607.7 and 803.8.
                segmentLength = depth * Math.Tan(Math.PI / 12);
                calculator.AddSide(ObjectParameter.Length, depth, Math.PI, false);
                calculator.AddSide(ObjectParameter.Side1, segmentLength, Math.PI / 2, false);
                calculator.AddSide(ObjectParameter.Side2, segmentLength * 2, Math.PI / 6, false);
                calculator.AddSide(ObjectParameter.Side3, segmentLength * 2, Math.PI / 6, false);
                calculator.AddSide(ObjectParameter.Side4, segmentLength, Math.PI / 6, false);
                calculator.AddSide(ObjectParameter.Width, depth, Math.PI / 2, false);
            }
            calculator.CalculateBeginPoints();
        }

        /// <summary>
        /// Only width changes are forwarded; any other key is ignored here.
        /// </summary>
        protected override void UpdateConnectionFacePair(KeyValuePair<ObjectParameter, object> pPair)
        {
            if (pPair.Key == ObjectParameter.Width)
            {
                // The width sent to the faces here is the calculator's side length.
                UpdateConnectionFaces(new KeyValuePair<ObjectParameter, object>(ObjectParameter.Width, calculator.GetSideLength(ObjectParameter.Width)));
            }
        }

        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
        /// <summary>
        /// Returns false at once if the buffer is already in error. The version byte is read at the
        /// position where Write puts it, and the offset map is rebuilt after loading.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);
            byte vers = buffer.readByte("Version");

            InitConnectionFaceOffset();

            return !buffer.error();
        }
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);
            byte vers = 0;
            buffer.writeByte(vers, "Version");

            return !buffer.error();
        }
        public override byte GetTypeID()
        {
            return 19;
        }
    }
}
