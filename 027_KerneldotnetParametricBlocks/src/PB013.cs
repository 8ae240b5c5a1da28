/*
 * Models a block with a Width-by-Depth rectangular footprint that extends from its local origin
 * toward negative x and y. Its roof rises from eave height at three corners to ridge height at the
 * origin corner. A single connection face sits on the right (x = 0) side. Depth, eave and ridge
 * values coming from that face are copied, or clamped, into the block and then pushed back out to
 * its connection faces; Width is never taken from the face. GenerateVerticesImpl builds the
 * footprint, CreateWireframe lifts it into eight vertices with tagged edges and faces, and
 * Read/Write persist Depth and Width after the base data.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks
{
    public class PB013 : BuildingBlock
    {
         
        /// <summary>
        /// Plain accessor over mWidth with no range check; limits are applied only in
        /// UpdateCheckedParametersImpl, and only to face-driven values.
        /// </summary>
        public double Width
        {
            get
            {
                return mWidth;
            }

            set
            {
                mWidth = value;
            }
        }
        
        /// <summary>
        /// Plain accessor over mDepth; Depth is the dimension shared with the right connection
        /// face, whose Width maps onto it.
        /// </summary>
        public double Depth
        {
            get
            {
                return mDepth;
            }

            set
            {
                mDepth = value;
            }
        }

        /// <summary>
        /// Default footprint of 4000 by 3000, used until a face update, SetParameterImpl or Read
        /// replaces it.
        /// </summary>
        double mWidth = 4000;

        double mDepth = 3000;

        public PB013()
        {

            // The face is built from the block's current values, so at construction its Width is
            // the default Depth of 3000.
            var rightConn = new Face01(new Vect2(1, 0), ConnectionSide.Right, this);
            rightConn.RidgeHeight = RidgeHeight;
            rightConn.EveHeight = EveHeight;
            rightConn.Width = Depth;


            // InitConnectionFaceOffset then sets the face's NumericId to 0 and rebuilds the offset
            // map so it holds exactly one calculator, keyed on this face.
            AddConnectionFace(rightConn, new OffsetCalculator(RightTrapezoidFaceOrigo));
            InitConnectionFaceOffset();

        }

        /// <summary>
        /// Midpoint of the right side, which runs from (0,0) to (0,-Depth); with Depth 3000 the
        /// local point is (0,-1500,0) before Transform maps it.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -Depth / 2.0, 0));
        }

        /// <summary>
        /// Unchecked path: face values are copied without limits, and every connection face,
        /// including the source, is then synchronized from it.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            var face = pConnectionFace as Face01;

            if (face != null)
            {
                Depth = face.Width;
                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
               
                // TotalHeight follows the ridge plus the global series offset and must be
                // recomputed whenever RidgeHeight changes.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                foreach (var connFace in ConnectionFaces)
                {
                    connFace.SynchronizeParameters(face);
                }
            }
        }

        /// <summary>
        /// Returns this when any value had to be clamped and null when the face values were all
        /// within bounds. For example, with a depth maximum of 10000, a face Width of 12000 sets
        /// Depth to 10000 and returns this.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock retVal = null;
            var face = pConnectionFace as Face01;
            if (face != null)
            {
                if (face.Width > (double)GetMaxValue(ObjectParameter.DEPTH))
                {
                    Depth = (double)GetMaxValue(ObjectParameter.DEPTH);
                    retVal = this;
                }
                else if (face.Width < (double)GetMinValue(ObjectParameter.DEPTH))
                {
                    Depth = (double)GetMinValue(ObjectParameter.DEPTH);
                    retVal = this;
                }
                else
                    Depth = face.Width;

                // The eave maximum depends on RidgeHeight, so the incoming ridge, capped at its
                // maximum, is set first; the ridge is checked fully after the eave.
                RidgeHeight = Math.Min(face.RidgeHeight, (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT));
                // The eave maximum is min(config maximum, RidgeHeight minus
                // RidgeEveMinimumDifference), so it uses the provisional ridge set just above. For
                // example, with a ridge of 5000 and a difference of 500, the eave is capped at
                // 4500.
                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.EAVE_HEIGHT))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.EAVE_HEIGHT);
                    retVal = this;
                }
                else if (face.EveHeight < (double)GetMinValue(ObjectParameter.EAVE_HEIGHT))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.EAVE_HEIGHT);
                    retVal = this;
                }
                else
                    EveHeight = face.EveHeight;

                // The ridge minimum is max(config minimum, EveHeight plus the difference), so this
                // check uses the now-final eave and may raise the ridge above the incoming value.
                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT);
                    retVal = this;
                }
                else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT);
                    retVal = this;
                }
                else
                    RidgeHeight = face.RidgeHeight;


                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Nothing was clamped, so the face already matches the block and can be
                // synchronized as is.
                if (retVal == null)
                {
                    foreach (var connFace in ConnectionFaces)
                    {
                        connFace.SynchronizeParameters(face);
                    }
                }
                else
                {
                    // After clamping, each face receives the block's corrected values one by one,
                    // so it does not keep the out-of-range input.
                    foreach (var connFace in ConnectionFaces)
                    {
                        connFace.UpdateParameters(ObjectParameter.DEPTH, Depth);
                        connFace.UpdateParameters(ObjectParameter.EAVE_HEIGHT, EveHeight);
                        connFace.UpdateParameters(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
                    }
                }
            }
            return retVal;
        }

        
        /// <summary>
        /// Ridge and total height share the same bounds. Because the ridge minimum depends on the
        /// current eave and the eave maximum depends on the current ridge, the order in which the
        /// two are set changes the limits. Unlisted parameters yield null.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.DEPTH:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.WIDTH:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.EAVE_HEIGHT:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.TOTAL_HEIGHT:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + BuildingBlock.RidgeEveMinimumDifference);
            }
            return null;
        }

        /// <summary>
        /// The eave maximum falls as the ridge falls, which keeps the eave at least
        /// RidgeEveMinimumDifference below it.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.DEPTH:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.WIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.EAVE_HEIGHT:
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - BuildingBlock.RidgeEveMinimumDifference);
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.TOTAL_HEIGHT:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }
            return null;
        }

        /// <summary>
        /// Width and Depth are read straight from the fields; every other parameter is resolved by
        /// the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.WIDTH:
                    return mWidth;
                case ObjectParameter.DEPTH:
                    return mDepth;
            }

            return base.GetParameter(paramType);
        }

        /// <summary>
        /// A new dictionary is built on every call, so callers get a snapshot that later changes to
        /// the block do not affect.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            var dict = new Dictionary<ObjectParameter, object>();


            dict.Add(ObjectParameter.DEPTH, Depth);
            dict.Add(ObjectParameter.WIDTH, Width);
            dict.Add(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
            dict.Add(ObjectParameter.EAVE_HEIGHT, EveHeight);
            dict.Add(ObjectParameter.TOTAL_HEIGHT, TotalHeight);


            return dict;
        }

        /// <summary>
        /// Applies values without bounds checks. Depth, ridge and eave are forwarded to every
        /// connection face. Width is not forwarded, because the right face spans the Depth.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                
                case ObjectParameter.DEPTH:
                    Depth = (double)value;
                    foreach (var connFace in ConnectionFaces)
                    {
                        connFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.RIDGE_HEIGHT:
                    RidgeHeight = (double)value;
                    // Only the ridge feeds TotalHeight; an eave change leaves TotalHeight as it
                    // is.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                    foreach (var connFace in ConnectionFaces)
                    {
                        connFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.EAVE_HEIGHT:
                    EveHeight = (double)value;
                    foreach (var connFace in ConnectionFaces)
                    {
                        connFace.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.WIDTH:
                    Width = (double)value;
                    break;
            }
        }

        /// <summary>
        /// Order matters: index 3 must be the origin corner, because CreateWireframe raises that
        /// corner to RidgeHeight and tags the edges from indices 2 and 3 as the connection side.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            mActVertices.Add(Transform(new Vect2(-Width, 0)));
            mActVertices.Add(Transform(new Vect2(-Width, -Depth)));
            mActVertices.Add(Transform(new Vect2(0, -Depth)));
            mActVertices.Add(Transform(new Vect2(0, 0)));
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            // The list ends up with indices 0–3 for the ground corners and 4–7 for the same
            // corners at height, so vertex i+4 sits above vertex i.
            var vertices = new List<WireframeVertex>();
            wireframe.BeginOperation(group);

            EnsureVerticesGenerated();

            foreach (var v in mActVertices)
            {
                var wireframeVertex = wireframe.AddVertex(new Vect3(v, 0));
                vertices.Add(wireframeVertex);
            }
            for (int i = 0; i < mActVertices.Count; i++)
            {
                WireframeVertex wireframeVertex;
                if (i == 3)
                    wireframeVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else
                    wireframeVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                vertices.Add(wireframeVertex);
            }
            // The edges along x = 0 (2–3, 6–7, 2–6 and 3–7) are tagged with their connection edge
            // types, so the right face's outline can be matched to the connection.
            var conn = GetConnection(ConnectionFaces[0]);
            AddEdge(vertices[0], vertices[1], wireframe);
            AddEdge(vertices[1], vertices[2], wireframe);
            AddEdge(vertices[2], vertices[3], ConnectionFaceEdgeType.GroundEdge, conn, wireframe);
            AddEdge(vertices[3], vertices[0], wireframe);

            AddEdge(vertices[4], vertices[5], wireframe);
            AddEdge(vertices[5], vertices[6], wireframe);
            AddEdge(vertices[6], vertices[7], ConnectionFaceEdgeType.RoofEdge, conn, wireframe);
            AddEdge(vertices[7], vertices[4], wireframe);

            // The diagonal from 5 to 7 splits the roof into the two triangles created below as
            // faces 3 and 4.
            AddEdge(vertices[5], vertices[7], wireframe);
            AddEdge(vertices[0], vertices[4], wireframe);
            AddEdge(vertices[1], vertices[5], wireframe);
            AddEdge(vertices[2], vertices[6], ConnectionFaceEdgeType.WallEdge, conn, wireframe);
            AddEdge(vertices[3], vertices[7], ConnectionFaceEdgeType.BackEdge, conn, wireframe);

            // Face IDs are ID*100 plus a slot number; for example, block ID 7 gives 700 through
            // 706.
            var f0 = CreateFace(wireframe, vertices, 0, 1, 5, 4);
            f0.BlockFaceID = ID * 100 + 0;

            var f1 = CreateFace(wireframe, vertices, 1, 2, 6, 5);
            f1.BlockFaceID = ID * 100 + 1;

            // The right end wall is created only when nothing is attached there, so joined blocks
            // get no internal wall; slot 2 is then absent from the IDs.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
            {
                //right end
                var f2 = CreateFace(wireframe, vertices, 2, 3, 7, 6);
                f2.BlockFaceID = ID * 100 + 2;
            }
            //roof left
            var f3 = CreateFace(wireframe, vertices, 4, 5, 7);
            f3.BlockFaceID = ID * 100 + 3;

            //roof right
            var f4 = CreateFace(wireframe, vertices, 5, 6, 7);
            f4.BlockFaceID = ID * 100 + 4;

            //ground
            var f5 = CreateFace(wireframe, vertices, 3, 2, 1, 0);
            f5.BlockFaceID = ID * 100 + 5;

            //back
            var f6 = CreateFace(wireframe, vertices, 3, 0, 4, 7);
            f6.BlockFaceID = ID * 100 + 6;


            // Volumes are calculated once, after every face has been added inside the operation.
            wireframe.EndOperation(EndOperationTasks.CalculateVolumes);
        }

        /// <summary>
        /// Clears the map before adding, so repeated calls, such as after Read, leave a single
        /// entry for face 0.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }

        /// <summary>
        /// Returns false at once if the buffer has already failed. Otherwise it reads the base
        /// data, then the version byte, then Depth and Width, in the order Write uses.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");

            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");

            // The offset map is rebuilt after reading, so the calculator reflects the freshly
            // loaded Depth.
            InitConnectionFaceOffset();
            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Write(buffer, linker);

            // Block data is written as version 0, followed by Depth and then Width, matching Read.
            buffer.writeByte(0, "Version");


            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }

        /// <summary>
        /// Returns the fixed type identifier 13 for this block class.
        /// </summary>
        public override byte GetTypeID()
        {
            return 13;
        }
    }
}
