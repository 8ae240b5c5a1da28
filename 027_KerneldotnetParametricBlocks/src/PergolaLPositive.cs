/*
 * Pergola block laid out opposite to the other L variant: its left face lies on the -X side at x =
 * -Width/2 and spans Depth, while its right face lies on the y = 0 edge and spans Width. Face
 * changes flow in through UpdateParametersImpl or the clamped UpdateCheckedParametersImpl. These
 * copy the face length into Depth or Width, take its heights and resynchronize both faces.
 * CreateWireframe builds the box from the base footprint and tags the edges along those two sides
 * with their connections. It always closes the +X side, the back edge, the top and the bottom, and
 * leaves a connected side open.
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
    public class PergolaLPositive : PergolaBlock
    {
        #region Ctor
        public PergolaLPositive()
        {
            // The left face, with direction (-1,0), spans the -X side, so its width is Depth; the
            // face below lies on the y = 0 edge and uses Width. The left face is added first and
            // is expected at ConnectionFaces[0].
            Face01 lateralFace = new Face01(new Vect2(-1, 0), ConnectionSide.PergolaLeft, this);
            lateralFace.RidgeHeight = RidgeHeight;
            lateralFace.EveHeight = EveHeight;
            lateralFace.Width = Depth;
            AddConnectionFace(lateralFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));

            Face01 rearFace = new Face01(new Vect2(0, 1), ConnectionSide.PergolaRight, this);
            rearFace.RidgeHeight = RidgeHeight;
            rearFace.EveHeight = EveHeight;
            rearFace.Width = Width;
            AddConnectionFace(rearFace, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // Numbers the faces 0 and 1 and rebuilds the offset map, replacing the calculators
            // added just above.
            InitConnectionFaceOffset();
        }
        #endregion
     
        #region Methods override comuni
        public override byte GetTypeID()
        {
            // Returns the fixed value 26, distinct from the 25 of PergolaLNegative.
            return 26;
        }
        
        #endregion

         #region OffsetParameters
         /// <summary>
        /// Left trapezoidal Face
        /// </summary>
        public override Vect3 LeftTrapezoidFaceOrigo()
        {
            // Midpoint of the -X side: with 4000 by 3500 it is (-2000,-1750,0) before Transform.
            return Transform(new Vect3(-Width / 2.0, -Depth / 2.0, 0));
        }

        /// <summary>
        /// Right lateral Face
        /// </summary>
        public override Vect3 RightTrapezoidFaceOrigo()
        {
            // Midpoint of the y = 0 edge, which is the block's local origin.
            return Transform(new Vect3(0, 0, 0));
        }
        #endregion OffsetParameters

        #region Methods override specifici
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            // The base call sends Depth to all faces. The Width case below then sends Width only
            // to the rear face, as that face's Depth.
            base.SetParameterImpl(param, value);
            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces.Where(e => !IsLeftConnectionFace(e)))
                        face.UpdateParameters(ObjectParameter.Depth, (double)value);
                    break;
            }
        }

        /// <summary>
        /// Non-Face01 faces are ignored. Unlike PergolaLNegative, the left face's width sets Depth
        /// and the other face's width sets Width. Heights are copied without bounds and TotalHeight
        /// is recomputed, then each face is synchronized and given its own span: Depth for the left
        /// face, Width for the right.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 affectedFace = pConnectionFace as Face01;
            if (affectedFace == null)
                return;

            if (IsLeftConnectionFace(affectedFace))
                Depth = affectedFace.Width;
            else
                Width = affectedFace.Width;

             EveHeight = affectedFace.EveHeight;
             RidgeHeight = affectedFace.RidgeHeight;
             TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;


             foreach (ConnectionFace face in ConnectionFaces)
             {                
                face.SynchronizeParameters(affectedFace);
                 face.UpdateParameters(ObjectParameter.Depth, (IsLeftConnectionFace(face) ? Depth : Width));
             }
        }

        /// <summary>
        /// Returns this when any value was clamped and null otherwise. The left face is checked
        /// against the horizontal spacing and the right against the vertical one, but both bounds
        /// are the current mDepth. So a left-face width other than Depth leaves Depth unchanged,
        /// and a right-face width of 4000 with Depth 3500 sets Width to 3500.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 affectedFace = pConnectionFace as Face01;
            if (affectedFace == null)
                return null;

            BuildingBlock newBlock = null;
            if (IsLeftConnectionFace(affectedFace))
            {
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
            else
            {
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

            // Eave and ridge are clamped on their own, so they can differ; the wireframe puts the
            // ridge on the y = 0 edge (points 4 and 7) and the eave on the back edge (points 5 and
            // 6).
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
            // No clamping happened, so each face is synchronized and given its span. The Face01
            // cast in the loop holds for the faces created in the constructor.
            if ( newBlock==null)
            {
                foreach (Face01 face in ConnectionFaces)
                {
                    face.SynchronizeParameters(affectedFace);
                    face.UpdateParameters(ObjectParameter.Depth, (IsLeftConnectionFace(face) ? Depth : Width));
                }
            }
            else
            {
                // After clamping, each face gets the block's span and clamped heights after
                // synchronizing, so those are the values it keeps last.
                foreach (ConnectionFace face in ConnectionFaces)
                {
                    face.SynchronizeParameters(affectedFace);
                    if (IsLeftConnectionFace(face))
                    {
                        face.UpdateParameters(ObjectParameter.Depth, Depth);
                        face.UpdateParameters(ObjectParameter.HeightEve, EveHeight);
                        face.UpdateParameters(ObjectParameter.HeightRidge, RidgeHeight);
                       
                    }
                    else
                    {
                        face.UpdateParameters(ObjectParameter.Depth, Width);
                        face.UpdateParameters(ObjectParameter.HeightEve, EveHeight);
                        face.UpdateParameters(ObjectParameter.HeightRidge, RidgeHeight); 
                    }
                }
            }
            return newBlock;
        }
        /// <summary>
        /// Points 0-3 are the ground-level footprint corners in GenerateVerticesImpl order, and 4-7
        /// are the matching top points. Edges along the -X side (0-1, 4-5) carry the left face's
        /// connection; edges along the y = 0 edge (3-0, 7-4) carry the right face's.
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

            Connection connection1 = GetConnection(ConnectionFaces[0]);
            Connection connection2 = GetConnection(ConnectionFaces[1]);

            //Bottom
            AddEdge(points[0], points[1], ConnectionFaceEdgeType.GroundEdge, connection1, wireframe);
            AddEdge(points[1], points[2], wireframe);
            AddEdge(points[2], points[3], wireframe);
            AddEdge(points[3], points[0], ConnectionFaceEdgeType.GroundEdge, connection2, wireframe);

            //Top
            AddEdge(points[4], points[5], ConnectionFaceEdgeType.RoofEdge, connection1, wireframe);
            AddEdge(points[5], points[6], wireframe);
            AddEdge(points[6], points[7], wireframe);
            AddEdge(points[7], points[4], ConnectionFaceEdgeType.RoofEdge, connection2, wireframe);

            //Lati
            WireframeEdge backEdge=AddEdge(points[0], points[4], ConnectionFaceEdgeType.BackEdge, connection1, wireframe);
            AddEdge(points[1], points[5], ConnectionFaceEdgeType.WallEdge, connection1, wireframe);
            AddEdge(points[2], points[6], wireframe);
            AddEdge(points[3], points[7], ConnectionFaceEdgeType.WallEdge, connection2, wireframe);

            //+X+ Weather Face
            CreateFace(wireframe, points, new int[] { 2, 3, 7, 6 }).BlockFaceID = ID * 100;

            // -X+ Wall Face
            CreateFace(wireframe, points, new int[] { 1, 2, 6, 5 }).BlockFaceID = ID * 100 + 1;

            // -X- Rear Face
            CreateFace(wireframe, points, new int[] { 5, 6, 7, 4 }).BlockFaceID = ID * 100 + 2;

            // -Y+ Roof Face
            CreateFace(wireframe, points, new int[] { 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 3;

            // Left +Y- Face
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, points, new int[] { 0, 1, 5, 4 }).BlockFaceID = ID * 100 + 4;

            // Right +Y+ Face
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, points, new int[] { 3, 0, 4, 7 }).BlockFaceID = ID * 100 + 5;


            // Face IDs run from ID*100 to ID*100+5, so ID 12 gives 1200 to 1205. The last two
            // faces, the -X side and the y = 0 edge, exist only while no block is attached on that
            // side.
            wireframe.EndOperation(EndOperationTasks.RemoveRepetitions);
        }
        public override void InitConnectionFaceOffset()
        {
            // Face 0 must be the left face and face 1 the right, because the wireframe and the
            // offset map both index faces by position.
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;

            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
        
        #endregion Methods override specifici
    }
}
