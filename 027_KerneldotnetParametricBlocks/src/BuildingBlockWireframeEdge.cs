/*
 * Extends the wireframe edge with a connection-face edge type and a connection reference, and
 * stores the type after the base edge data under a version byte. Write always emits version 5,
 * then the base edge data, then the type byte. Read picks a layout from that byte: below 5 it
 * reads every field itself and drops some of them, otherwise it calls the base reader and then
 * reads the type byte. The edge can also fetch the slope shape and its reference edges from the
 * first block of its group's block chain.
 */
using System.Collections.Generic;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe.Resources;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using Kernel.dotnet.Framework;


namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockWireframeEdge : WireframeEdge
    {
        
        /// <summary>
        /// Defaults to NotConnectionFaceEdge, so an edge is only a connection-face edge once a type
        /// is assigned.
        /// </summary>
        private ConnectionFaceEdgeType mConnectionFaceEdgeType = ConnectionFaceEdgeType.NotConnectionFaceEdge;

        public ConnectionFaceEdgeType ConnectionFaceEdgeType
        {
            get { return mConnectionFaceEdgeType; }
            set { mConnectionFaceEdgeType = value; }
        }
        
        private Connection mConnection = null;
        public Connection Connection
        {
            get { return mConnection; }
            set { mConnection = value; }
        }

        /// <summary>
        /// True only when the owning group is a BuildingBlockWireframeGroup, which
        /// GetBlockReferenceEdge needs for its cast.
        /// </summary>
        public bool IsInBlock { get { return (Group is BuildingBlockWireframeGroup); } }

        #region constructors, write, read
        public BuildingBlockWireframeEdge(WireframeModel wireframeModel) : base(wireframeModel) { }
        protected internal BuildingBlockWireframeEdge(WireframeVertex pStart, WireframeVertex pEnd, WireframeModel pModel, string pCustomId = null)
            : base(pStart, pEnd, pModel, pCustomId)
        { }

        /// <summary>
        /// Only the connection-face edge type is copied in this body; Connection is not assigned
        /// here.
        /// </summary>
        public BuildingBlockWireframeEdge(BuildingBlockWireframeEdge edge, WireframeModel wireframeModel): base(edge, wireframeModel) 
        {
            ConnectionFaceEdgeType = edge.ConnectionFaceEdgeType;
        }

        public BuildingBlockWireframeEdge(WireframeVertex vertexStart, WireframeVertex vertexEnd, BuildingBlockWireframeEdge edge, WireframeModel wireframeModel)
            : base(vertexStart, vertexEnd, edge, wireframeModel) 
        {
            ConnectionFaceEdgeType = edge.ConnectionFaceEdgeType;
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            //! oznak verzie 
            int VersionPID = 5;
            // The version byte comes first because Read branches on it; the order version, base
            // data, type byte must match Read's branch for version 5 and above.
            buffer.writeByte((byte)VersionPID, "Version");
            base.Write(buffer, linker);

            buffer.writeByte((byte)ConnectionFaceEdgeType, "mConnectionFaceEdgeType");

            return !buffer.error();
        }

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            //! verzia IO pre vytvorenie objektu => nemoze byt BRANEREN_Object
            byte vPID = buffer.readByte("Version");
            // Versions below 5 use the older layout, read field by field here instead of through
            // base.Read.
            if (vPID < 5)
            {
                StartVertex = linker.vertexLink[buffer.readInt32("mStartVertex")];
                EndVertex = linker.vertexLink[buffer.readInt32("mEndVertex")];
                Model = linker.model;
                EdgeClass = (EdgeClassEnum)buffer.readByte("mEdgeClass");

                Group = linker.groupLink[buffer.readInt32("mGroup")];
                ConnectionFaceEdgeType = (ConnectionFaceEdgeType)buffer.readByte("mConnectionFaceEdgeType");

                // Versions below 1 hold extra fields; they are read only to move the buffer
                // forward, and their values are dropped.
                if (vPID < 1)
                {
                    
                    bool mReversed = buffer.readBool("mReversed");
                    //mReversedMidlineVector
                    Vect3 v = new Vect3();
                    v.Read(buffer);

                    double Angle1 = buffer.readDouble("AngleToRight");
                    double Angle2 = buffer.readDouble("AngleToLeft");
                    bool ll = buffer.readBool("FaceOnLeftSide");
                }

                if (vPID < 3)
                {
                    // Versions below 3 hold a hidden flag, read and discarded.
                    bool hidden = buffer.readBool("mIsHidden");
                }
                IsSelectable = buffer.readBool("IsSelectable");

                WireframeEdgeResource res = new WireframeEdgeResource();
                res.Read(buffer);
                Resource = res;

                // Only version 4 holds loads; a stored count of 2 gives two WireframeLoad.Create
                // calls, each attached to this edge.
                if (vPID == 4)
                {
                    int count = buffer.readInt32("LoadsCount");
                    for (int i = 0; i < count; i++)
                    {
                        WireframeLoad.Create(buffer, this);
                    }
                }
            }
            else
            {
                // For version 5 and above, the base reads its own data first, then the type byte
                // in the order Write emits it.
                base.Read(buffer, linker);

                ConnectionFaceEdgeType = (ConnectionFaceEdgeType)buffer.readByte("mConnectionFaceEdgeType");
            }

            // Returns false when any earlier read has put the buffer into its error state.
            return !buffer.error();
        }
        #endregion

        /// <summary>
        /// All four outputs are cleared first, so they stay null when the method returns false. The
        /// method reads the shape from the first block in the chain and returns true only when that
        /// block is an IBlock. Group must be a BuildingBlockWireframeGroup, or the cast throws.
        /// </summary>
        public bool GetBlockReferenceEdge(ref WireframeEdge gutter, ref WireframeEdge ridge, ref WireframeEdge ridgeSymetrical, ref SlopeShape shape)
        {
            gutter = null;
            ridge = null;
            ridgeSymetrical = null;
            shape = null;

            BuildingBlockChain blockchain = ((BuildingBlockWireframeGroup)Group).BuildingBlockChain;
            IEnumerator<BuildingBlock> enumerator = blockchain.Blocks.GetEnumerator();
            enumerator.MoveNext();

            IBlock blockRef = enumerator.Current as IBlock;
            if (blockRef != null)
            {
                shape = blockRef.ShapeReference;
                gutter = shape.edgeGutterReference;
                ridge = shape.edgeRidgeReference;
                ridgeSymetrical = shape.edgeRidgeSymetricalReference;
                return true;
            }
            else
                return false;
        }
    }
}
