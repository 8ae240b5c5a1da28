/*
 * Pergola block whose two connection faces lie on the back edge at y = -Depth and on the +X side
 * at x = Width/2. The left face sits on the back edge and spans Width; the right face sits on the
 * +X side and spans Depth. A change on a neighbour's face comes in through UpdateParametersImpl,
 * or through UpdateCheckedParametersImpl when bounds must be checked. Either one copies the face's
 * length into Width or Depth, takes its heights and then resynchronizes both faces.
 * CreateWireframe draws the box from the base footprint, tags the edges on those two sides with
 * their connections and leaves a side face out when a block is attached there.
 */
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.ParametricBlocks
{
    public class PergolaLNegative : PergolaBlock
    {
        #region Ctor
        public PergolaLNegative()
        {
            // The left face, with direction (0,-1), spans the back edge, so its width is the block
            // Width; the right face below spans the +X side and gets Depth. The left face is added
            // first, and later code relies on it being ConnectionFaces[0].
            Face01 faceB = new Face01(new Vect2(0, -1), ConnectionSide.PergolaLeft, this);
            faceB.RidgeHeight = RidgeHeight;
            faceB.EveHeight = EveHeight;
            faceB.Width = Width;
            AddConnectionFace(faceB, new OffsetCalculator(LeftTrapezoidFaceOrigo));

            Face01 faceA = new Face01(new Vect2(1, 0), ConnectionSide.PergolaRight, this);
            faceA.RidgeHeight = RidgeHeight;
            faceA.EveHeight = EveHeight;
            faceA.Width = Depth;
            AddConnectionFace(faceA, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // Numbers the faces 0 and 1 and replaces the calculators just passed to
            // AddConnectionFace with a fresh map.
            InitConnectionFaceOffset();
        }
        #endregion

        #region OffsetParameters
        /// <summary>
        /// Left trapezoidal Face
        /// </summary>
        public override Vect3 LeftTrapezoidFaceOrigo()
        {
            // Midpoint of the back edge: with Depth 3500 it is (0,-3500,0) before Transform.
            return Transform(new Vect3(0, -Depth, 0));
        }

        /// <summary>
        /// Right lateral Face
        /// </summary>
        public override Vect3 RightTrapezoidFaceOrigo()
        {
            // Midpoint of the +X side: with 4000 by 3500 it is (2000,-1750,0) before Transform.
            return Transform(new Vect3(Width / 2.0, -Depth / 2.0, 0));
        }

        #endregion OffsetParameters

        #region Methods override specifici

        /// <summary>
        /// Faces that are not Face01 are ignored. The incoming face's width becomes Width for the
        /// left face and Depth otherwise, and its heights are copied without bounds. Each face is
        /// then synchronized from it and given its own span as Depth: Width for the left face,
        /// Depth for the right.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 affectedFace = pConnectionFace as Face01;
            if (affectedFace == null)
                return;

            if (IsLeftConnectionFace(affectedFace))
                Width = affectedFace.Width;
            else
                Depth = affectedFace.Width;

            EveHeight = affectedFace.EveHeight;
            RidgeHeight = affectedFace.RidgeHeight;
            TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;


            foreach (ConnectionFace face in ConnectionFaces)
            {
                face.SynchronizeParameters(affectedFace);
                face.UpdateParameters(ObjectParameter.Depth, (IsLeftConnectionFace(face) ? Width : Depth));
            }
        }
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            // After the base call gives all faces Depth, a Width change is forwarded only to the
            // front (left) face.
            base.SetParameterImpl(param, value);
            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces.Where(e => IsLeftConnectionFace(e)))
                        face.UpdateParameters(ObjectParameter.Depth, (double)value);
                    break;
            }
        }
        /// <summary>
        /// Clamped variant of UpdateParametersImpl. It returns this when any value had to be
        /// clamped and null when the face fit as given; a non-Face01 face returns null and changes
        /// nothing.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 affectedFace = pConnectionFace as Face01;
            if (affectedFace == null)
                return null;

            BuildingBlock newBlock = null;
            if (IsLeftConnectionFace(affectedFace))
            {
                // Both spacing bounds equal the current Depth, so the left face's width is
                // accepted only when it matches Depth. With Depth 3500, a width of 4000 makes
                // Width 3500 and marks the block as changed.
                if (affectedFace.Width > (double)GetMaxValue(ObjectParameter.VerticalConnectionSpacing))
                {
                    Width = (double)GetMaxValue(ObjectParameter.VerticalConnectionSpacing);
                    newBlock = this;
                }
                else if (affectedFace.Width < (double)GetMinValue(ObjectParameter.VerticalConnectionSpacing))
                {
                    Width = (double)GetMinValue(ObjectParameter.VerticalConnectionSpacing);
                    newBlock = this;
                }
                else
                    Width = affectedFace.Width;
            }
            else
            {
                // For the right face the bound is also mDepth, so an out-of-range width leaves
                // Depth at its current value and only flags the change.
                if (affectedFace.Width > (double)GetMaxValue(ObjectParameter.HorizontalConnectionSpacing))
                {
                    Depth = (double)GetMaxValue(ObjectParameter.HorizontalConnectionSpacing);
                    newBlock = this;
                }
                else if (affectedFace.Width < (double)GetMinValue(ObjectParameter.HorizontalConnectionSpacing))
                {
                    Depth = (double)GetMinValue(ObjectParameter.HorizontalConnectionSpacing);
                    newBlock = this;
                }
                else
                    Depth = affectedFace.Width;
            }

            // Eave and ridge are clamped independently, the eave between the minimum eave height
            // and the maximum ridge height, so the two can end up different. The wireframe then
            // slopes the top from the y = 0 edge at ridge height down to the back edge at eave
            // height.
            if (affectedFace.EveHeight > (double)GetMaxValue(ObjectParameter.HeightEve))
            {
                EveHeight = (double)GetMaxValue(ObjectParameter.HeightEve);
                newBlock = this;
            }
            else if (affectedFace.EveHeight < (double)GetMinValue(ObjectParameter.HeightEve))
            {
                EveHeight = (double)GetMinValue(ObjectParameter.HeightEve);
                newBlock = this;
            }
            else
                EveHeight = affectedFace.EveHeight;

            if (affectedFace.RidgeHeight > (double)GetMaxValue(ObjectParameter.HeightRidge))
            {
                RidgeHeight = (double)GetMaxValue(ObjectParameter.HeightRidge);
                newBlock = this;
            }
            else if (affectedFace.RidgeHeight < (double)GetMinValue(ObjectParameter.HeightRidge))
            {
                RidgeHeight = (double)GetMinValue(ObjectParameter.HeightRidge);
                newBlock = this;
            }
            else
                RidgeHeight = affectedFace.RidgeHeight;

            TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
            // Nothing was clamped, so the faces only need synchronizing and their span. The loop
            // casts every face to Face01, which holds for the two faces made in the constructor.
            if (newBlock == null)
            {
                foreach (Face01 face in ConnectionFaces)
                {
                    face.SynchronizeParameters(affectedFace);
                    face.UpdateParameters(ObjectParameter.Depth, (IsLeftConnectionFace(face) ? Width : Depth));
                }
            }
            else
            {
                // Something was clamped. After copying from the incoming face, each face is given
                // the block's span and clamped heights, so those are the values it receives last.
                foreach (Face01 face in ConnectionFaces)
                {
                    face.SynchronizeParameters(affectedFace);
                    if (IsLeftConnectionFace(face))
                    {
                        face.UpdateParameters(ObjectParameter.Depth, Width);
                        face.UpdateParameters(ObjectParameter.HeightEve, EveHeight);
                        face.UpdateParameters(ObjectParameter.HeightRidge, RidgeHeight);
                    }
                    else
                    {
                        face.UpdateParameters(ObjectParameter.Depth, Depth);
                        face.UpdateParameters(ObjectParameter.HeightEve, EveHeight);
                        face.UpdateParameters(ObjectParameter.HeightRidge, RidgeHeight);
                    }
                }
            }
            return newBlock;
        }
        /// <summary>
        /// Points 0-3 are the footprint corners in GenerateVerticesImpl order, and 4-7 sit above
        /// them. Points 4 and 7 are on the y = 0 edge at RidgeHeight; points 5 and 6 are on the
        /// back edge at EveHeight.
        /// </summary>
        public override void CreateWireframe(Wireframe.WireframeModel wireframe, Wireframe.WireframeGroup group)
        {
            wireframe.BeginOperation(group);
            EnsureVerticesGenerated();

            List<WireframeVertex> points = new List<WireframeVertex>();

            //First the insert points
            foreach (Vect2 vertex in mActVertices)
                points.Add(wireframe.AddVertex(new Vect3(vertex.x, vertex.y, 0), null));

            //Then the upper side vertices
            points.Add(wireframe.AddVertex(new Vect3(mActVertices[0].x, mActVertices[0].y, RidgeHeight), null));
            points.Add(wireframe.AddVertex(new Vect3(mActVertices[1].x, mActVertices[1].y, EveHeight), null));
            points.Add(wireframe.AddVertex(new Vect3(mActVertices[2].x, mActVertices[2].y, EveHeight), null));
            points.Add(wireframe.AddVertex(new Vect3(mActVertices[3].x, mActVertices[3].y, RidgeHeight), null));

            // Face 0 is the back edge and face 1 the +X side; the edges along those sides are
            // tagged with these connections.
            Connection connection1 = GetConnection(ConnectionFaces[0]);
            Connection connection2 = GetConnection(ConnectionFaces[1]);

            //Bottom
            AddEdge(points[0], points[1], wireframe);
            AddEdge(points[1], points[2], ConnectionFaceEdgeType.GroundEdge, connection1, wireframe);
            AddEdge(points[2], points[3], ConnectionFaceEdgeType.GroundEdge, connection2, wireframe);
            AddEdge(points[3], points[0], wireframe);


            //Top
            AddEdge(points[4], points[5], wireframe);
            AddEdge(points[5], points[6], ConnectionFaceEdgeType.RoofEdge, connection1, wireframe);
            AddEdge(points[6], points[7], ConnectionFaceEdgeType.RoofEdge, connection2, wireframe);
            AddEdge(points[7], points[4], wireframe);

            //Lati
            AddEdge(points[0], points[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(points[1], points[5], ConnectionFaceEdgeType.BackEdge, connection1, wireframe);
            AddEdge(points[2], points[6], ConnectionFaceEdgeType.WallEdge, connection2, wireframe);
            AddEdge(points[3], points[7], ConnectionFaceEdgeType.BackEdge, connection2, wireframe);

            //+X+ Weather Face
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, points, new int[] { 2, 3, 7, 6 }).BlockFaceID = ID * 100;

            // -X+ Wall Face
            if (ConnectionFaces[0].ConnectedBuildingBlock == null) // Left
                CreateFace(wireframe, points, new int[] { 1, 2, 6, 5 }).BlockFaceID = ID * 100 + 1;

            // -X- Rear Face
            CreateFace(wireframe, points, new int[] { 5, 6, 7, 4 }).BlockFaceID = ID * 100 + 2;
                
            // -Y+ Roof Face
            CreateFace(wireframe, points, new int[] { 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 3;
           
            // The faces above cover the +X side and the back edge only while no block is attached
            // there, plus the top 5-6-7-4 and the bottom 3-2-1-0 always. Their IDs run from ID*100
            // to ID*100+3, so ID 7 gives 700 to 703, and the -X side and the y = 0 edge get no
            // face.
            wireframe.EndOperation(EndOperationTasks.RemoveRepetitions);
        }

        public override void InitConnectionFaceOffset()
        {
            // Numbers the faces by list position and rebuilds the offset map, so index 0 must be
            // the left face and index 1 the right; Read calls this after loading.
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;

            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
        #endregion Methods override specifici

        /// <summary>
        /// Returns the fixed value 25; PergolaLPositive returns 26.
        /// </summary>
        public override byte GetTypeID()
        {
            return 25;
        }

    }
}
