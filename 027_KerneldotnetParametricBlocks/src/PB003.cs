/*
 * Models a building block whose footprint has a straight edge along one axis, an equally long edge
 * along the other, and NoOfSegments straight pieces between them that touch a circle of radius
 * Depth. GenerateVerticesImpl builds that 2D outline. CreateWireframe lifts it into a solid with a
 * ground face, eave-height outer walls, roof triangles fanned from one ridge-height corner, and
 * two trapezoid side walls. A single Face01 connection face on the x = 0 side carries Depth as its
 * width, together with the eave and ridge heights. The update and SetParameter paths copy these
 * values between the block and that face, and Read and Write store Depth and NoOfSegments after
 * the base data in matching order.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Depth is both the length of the two straight outline edges and the radius of the circle the
    /// segment edges touch, so changing it rescales the whole outline.
    /// </summary>
    public class PB003: BuildingBlock
    {
        
        /// <summary>
        /// Initial depth, used until a connection face update, SetParameter or Read replaces it.
        /// </summary>
        private double mDepth = 3000;
        /// <summary>
        /// Number of straight pieces along the curved side of the outline; the footprint then has
        /// NoOfSegments + 2 vertices.
        /// </summary>
        private int mNoOfSegments = 3;

        public double Depth 
        {
            get { return mDepth; }
            set { mDepth = value; }
        }

        public int NoOfSegments
        {
            get { return mNoOfSegments; }
            set { mNoOfSegments = value; }
        }

        /// <summary>
        /// These bounds are reported through GetMinValue and GetMaxValue for NoOfSegments.
        /// </summary>
        public readonly int segmentsMinVal = 3;
        public readonly int segmentsMaxVal = 4;

        public PB003() : base()
        {
            // The block's only connection face points along (1,0). It starts with the block's
            // current heights and uses Depth as its width, so face and block agree before any
            // update.
            Face01 face0 = new Face01(new Vect2(1, 0), ConnectionSide.Right, this);
            face0.RidgeHeight = this.RidgeHeight;
            face0.EveHeight = this.EveHeight;
            face0.Width = this.Depth;
            AddConnectionFace(face0, new OffsetCalculator(RightTrapezoidFaceOrigo));
            // Sets the face's numeric id to 0, then clears the offset calculators and registers
            // one for this face.
            InitConnectionFaceOffset();
        }

        /// <summary>
        /// Midpoint of the connection face's ground edge, which runs from (0,0) to (0,-Depth) in
        /// block coordinates, mapped through the block transform. With Depth 3000 the local point
        /// is (0,-1500,0); it is computed on each call, so it follows later Depth changes.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(0, -Depth / 2, 0));
        }

        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            // Only a Face01 carries width and heights, so any other face type leaves the block
            // unchanged. Values are taken without the range checks done in
            // UpdateCheckedParametersImpl.
            Face01 face = pConnectionFace as Face01;
            if (face != null)
            {
                Depth = face.Width;
                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
                // TotalHeight is RidgeHeight shifted by GlobalOffsetHeightSerie and must be
                // recomputed whenever RidgeHeight changes.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                foreach (ConnectionFace cf in ConnectionFaces)
                {
                    cf.SynchronizeParameters(face);
                }
            }
        }

        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {                       
            // Stays null while every incoming value is within its limits and becomes this block
            // once any value is clamped, so a non-null result means the block did not take all
            // requested values.
            BuildingBlock newBlock = null; 
            Face01 face = pConnectionFace as Face01;            
            if (face != null)
            {                
                // Example with MaximumDepth 6000: an incoming width of 7000 sets Depth to 6000 and
                // flags the block.
                if (face.Width > (double)GetMaxValue(ObjectParameter.Depth))
                {
                    Depth = (double)GetMaxValue(ObjectParameter.Depth);
                    newBlock = this;
                }
                else
                {
                    if (face.Width < (double)GetMinValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMinValue(ObjectParameter.Depth);
                        newBlock = this;
                    }
                    else
                    {
                        Depth = face.Width;
                    }
                }

                // Eave height is checked before ridge height. Its maximum uses the incoming
                // ridge capped at the ridge maximum, and the ridge minimum then uses the eave just
                // set, so swapping the two blocks changes the results.
                RidgeHeight = Math.Min(face.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
                // Example with RidgeEveMinimumDifference 500, incoming ridge 3000 and eave 2800:
                // the eave maximum is min(MaximumEveHeight, 2500), so the eave becomes at most
                // 2500 and the block is flagged.
                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.EveHeight);
                    newBlock = this;
                }
                else
                {
                    if (face.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))
                    {
                        EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                        newBlock = this;
                    }
                    else
                    {
                        EveHeight = face.EveHeight;
                    }
                }

                // The test uses the incoming ridge, not the capped value, so a too-high ridge
                // still flags the block. Its minimum is at least EveHeight +
                // RidgeEveMinimumDifference, using the eave just set.
                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                    newBlock = this;
                }
                else
                {
                    if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                        newBlock = this;
                    }
                    else
                    {
                        RidgeHeight = face.RidgeHeight;
                    }
                }

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Without clamping, own faces copy the incoming face directly. With clamping they
                // receive the clamped values one by one, so out-of-range incoming values never
                // reach them.
                if (newBlock == null)
                {
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.SynchronizeParameters(face);
                    }                                
                }
                else
                {
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.UpdateParameters(ObjectParameter.Depth, Depth);
                        cf.UpdateParameters(ObjectParameter.EveHeight, EveHeight);
                        cf.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                    }                
                
                }
            }
            return newBlock;
        }
        

        /// <summary>
        /// Callers unbox the result with (double) or (int), so each case must box exactly that
        /// type; parameters not listed return null. The ridge minimum depends on the current
        /// EveHeight, while the eave maximum depends on the current RidgeHeight.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    {
                        return BuildingBlockConfiguration.Instance.MinimumDepth;
                    };
                case ObjectParameter.EveHeight:
                    {
                        return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                    };
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    {
                        // Example with a configured minimum of 2000, EveHeight 2500 and a
                        // difference of 500: the minimum ridge is max(2000, 3000) = 3000.
                        // TotalHeight shares these limits.
                        return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                    };
                case ObjectParameter.NoOfSegments:
                    return segmentsMinVal;
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetMinValue: TotalHeight shares the ridge limits, and parameters not listed
        /// return null.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    {
                        return BuildingBlockConfiguration.Instance.MaximumDepth;
                    };
                case ObjectParameter.EveHeight:
                    {
                        // Keeps room for the ridge above the eave. With RidgeHeight 4000 and a
                        // difference of 500, the eave may go no higher than 3500, even if the
                        // configured maximum is larger.
                        return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                    };
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    {
                        return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                    };
                case ObjectParameter.NoOfSegments:
                    return segmentsMaxVal;
            }
            return null;
        }

        /// <summary>
        /// Depth and NoOfSegments are held here; every other parameter, including both heights, is
        /// answered by the base class.
        /// </summary>
        public override Object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    {
                        return mDepth;
                    };
                case ObjectParameter.NoOfSegments:
                    return mNoOfSegments;
            }
            return base.GetParameter(paramType);
        }

        public override Dictionary<ObjectParameter, Object> GetParameters()
        {
            // Builds a new dictionary on each call, so changing it does not change the block.
            Dictionary<ObjectParameter, Object> d = new Dictionary<ObjectParameter, object>()
            {
                {ObjectParameter.Depth, Depth},
                {ObjectParameter.RidgeHeight, RidgeHeight},
                {ObjectParameter.EveHeight, EveHeight},
                { ObjectParameter.NoOfSegments, NoOfSegments },
                { ObjectParameter.TotalHeight, TotalHeight }
            };
            return d;
        }

        protected override void SetParameterImpl(ObjectParameter param, Object value)
        {
            // The value is unboxed directly: a boxed double for lengths, a boxed int for
            // NoOfSegments. Depth and both heights are pushed to every connection face,
            // NoOfSegments only changes the outline, and parameters not listed are ignored.
            switch (param)
            {
                case ObjectParameter.Depth:
                    {
                        Depth = (double)value;
                        foreach (ConnectionFace cf in ConnectionFaces)
                        {
                            cf.UpdateParameters(param,(double)value);
                        }
                        break;
                    };
                case ObjectParameter.RidgeHeight:
                    {
                        RidgeHeight = (double)value;
                        // Only the ridge feeds TotalHeight, so the eave case below leaves
                        // TotalHeight as it is.
                        TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                        foreach (ConnectionFace cf in ConnectionFaces)
                        {
                            cf.UpdateParameters(param, (double)value);
                        }
                        break;
                    };
                case ObjectParameter.EveHeight:
                    {
                        EveHeight = (double)value;
                        foreach (ConnectionFace cf in ConnectionFaces)
                        {
                            cf.UpdateParameters(param, (double)value);
                        }
                        break;
                    };
                case ObjectParameter.NoOfSegments:
                    {
                        NoOfSegments = (int)value;
                        break;
                    };
            }
        }

        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            // The curved side touches the circle of radius Depth at NoOfSegments directions,
            // spaced (π/2)/(NoOfSegments - 1) apart. Its corners sit halfway between those
            // directions, at radius Depth / cos(half step).
            double trapezoidAngle = (Math.PI / 2) / (mNoOfSegments - 1);
            double radius;
            double angle = Math.PI / 2 - trapezoidAngle / 2.0;
            // Example with Depth 3000 and 3 segments: the step is 45°, the first corner angle is
            // 67.5° and the radius is about 3247. That gives the outline (0,0), (0,-3000),
            // (-1243,-3000), (-3000,-1243), (-3000,0).
            radius = Depth / (Math.Cos(trapezoidAngle / 2.0));

            // Index 0 becomes the ridge-height corner and index 1 ends the connection side;
            // CreateWireframe relies on this order.
            mActVertices.Add(Transform(new Vect2(0,0)));
            mActVertices.Add(Transform(new Vect2(0, -Depth)));

            // Adds NoOfSegments - 1 corners, going from the (0,-Depth) end toward the (-Depth,0)
            // end.
            for (int i = 1; i < mNoOfSegments; i++)
            {
                mActVertices.Add(Transform(new Vect2(-radius * Math.Cos(angle), -radius * Math.Sin(angle))));
                angle -= trapezoidAngle;
            }

            mActVertices.Add(Transform(new Vect2(-Depth, 0)));
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            // mainVertices holds the outline at z = 0 in indices 0..rowLength-1 and raised copies
            // in rowLength..2*rowLength-1, so vertex i sits below vertex i + rowLength. Only the
            // copy of vertex 0 goes to RidgeHeight and the rest to EveHeight, so the roof slopes
            // down from that corner.
            List<WireframeVertex> mainVertices = new List<WireframeVertex>();
            List<WireframeVertex> ridgeVertices = new List<WireframeVertex>();

            // Every vertex, edge and face below is added between BeginOperation and EndOperation
            // on the same group.
            wireframe.BeginOperation(group);

            // Zakladni body
            EnsureVerticesGenerated();
            
            WireframeVertex tmp;
            

            int rowLength = mActVertices.Count;
            foreach (Vect2 v in mActVertices)
            {
                tmp = wireframe.AddVertex(new Vect3(v.x, v.y, 0));
                mainVertices.Add(tmp);
            }

            for (int i = 0; i < rowLength; i++)
            {
                if (i == 0) tmp = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else tmp = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                mainVertices.Add(tmp);
                // ridgeVertices gathers the z = 0 row in reverse order; the Reverse before its use
                // restores the original order.
                ridgeVertices.Add(mainVertices[rowLength - i - 1]);
            }

            // The four edges of the x = 0 side are tagged and tied to this face's connection: the
            // ground edge, the vertical at the ridge corner, the vertical at (0,-Depth) and the
            // sloped top.
            Connection con = GetConnection(ConnectionFaces[0]);

            /* ***** EDGES ***** */

            AddEdge(mainVertices[0], mainVertices[1], ConnectionFaceEdgeType.GroundEdge, con, wireframe);
            AddEdge(mainVertices[0], mainVertices[rowLength], ConnectionFaceEdgeType.BackEdge, con, wireframe);
            AddEdge(mainVertices[1],mainVertices[rowLength+1], ConnectionFaceEdgeType.WallEdge, con, wireframe);
            AddEdge(mainVertices[rowLength], mainVertices[rowLength + 1], ConnectionFaceEdgeType.RoofEdge, con, wireframe);


            // Adds the bottom and top edge of each outline piece. Verticals and fan edges to the
            // ridge corner start at i = 2, because those for index 1 were added above as wall and
            // roof edges; with rowLength 5, i runs 1..3.
            for (int i = 1; i < rowLength - 1; i++)
            {
                AddEdge(mainVertices[i], mainVertices[i + 1], wireframe);
                AddEdge(mainVertices[i + rowLength], mainVertices[i + rowLength + 1], wireframe);
                if (i > 1)
                {
                    AddEdge(mainVertices[i], mainVertices[i + rowLength], wireframe);
                    AddEdge(mainVertices[rowLength], mainVertices[i + rowLength], wireframe);
                }
            }
            // Closes the outline back to index 0 and adds the vertical and fan edge for the last
            // point, which the loop does not reach.
            AddEdge(mainVertices[rowLength - 1], mainVertices[0], wireframe);
            AddEdge(mainVertices[rowLength - 1], mainVertices[(2*rowLength)-1], wireframe);
            AddEdge(mainVertices[(2*rowLength) - 1], mainVertices[rowLength], wireframe);

            /* ***** FACES ***** */

            WireframeFace tmpFace;

            // The face on the connection side is created only while no block is connected to it.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
            {                
                tmpFace = CreateFace(wireframe, mainVertices, 0, rowLength, rowLength + 1, 1);
                // Face ids are ID * 100 plus a local number: 0 ground, 1 connection side, 2i outer
                // wall and 2i + 1 roof triangle for piece i, and (rowLength - 1) * 2 for the back
                // wall. With 3 segments, the walls are 2, 4, 6, the roof triangles 3, 5, 7 and the
                // back wall 8.
                tmpFace.BlockFaceID = ID * 100 + 1;
            }

            for (int i = 1; i < rowLength - 1; i++)
            {
                // Outer wall quad between outline points i and i + 1; the next face joins their
                // raised copies to the ridge corner as a roof triangle.
                tmpFace = CreateFace(wireframe, mainVertices, i, i + rowLength, i + rowLength + 1, i + 1);
                tmpFace.BlockFaceID = ID * 100 + i * 2;

                tmpFace = CreateFace(wireframe, mainVertices, i + rowLength, rowLength, i + rowLength + 1);
                tmpFace.BlockFaceID = ID * 100 + i * 2 + 1;
            }
            // Back wall on the y = 0 side, made of the last outline point, its raised copy, the
            // ridge corner and the origin.
            tmpFace = CreateFace(wireframe, mainVertices, rowLength - 1, (2 * rowLength) - 1, rowLength, 0);
            tmpFace.BlockFaceID = ID * 100 + (rowLength - 1) * 2;

            ridgeVertices.Reverse();
            // Ground face built from the z = 0 row.
            wireframe.AddFace(ridgeVertices).BlockFaceID = ID * 100;

            wireframe.EndOperation();
        }

        public override void InitConnectionFaceOffset()
        {
            // Leaves exactly one offset calculator, for the single connection face; Read calls
            // this after loading so the face has a calculator bound to this instance.
            ConnectionFaces[0].NumericId = 0;

            this.mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }        

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            // Returns at once if the buffer has already failed; otherwise it reads the base data,
            // then its own fields in the order Write stores them.
            if (buffer.error()) return false;

            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");

            Depth = buffer.readDouble("Depth");

            NoOfSegments = buffer.readInt32("NoOfSegments");

            InitConnectionFaceOffset();

            // Success is decided by the buffer's error state after all reads.
            return (!buffer.error());
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);

            // Version 0 comes before the block's own fields; any change to this layout needs the
            // same change in Read.
            buffer.writeByte(0, "Version");

            buffer.writeDouble(Depth, "Depth");

            buffer.writeInt32(NoOfSegments, "NoOfSegments");


            return (!buffer.error());
        }

        public override byte GetTypeID()
        {
            return 3;
        }
    }
}
