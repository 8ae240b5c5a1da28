/*
 * Base for a face through which one building block can attach to another. Each face knows its
 * owner block, a 2D normal, a side tag and at most one connected block. Connectable decides
 * whether two faces may meet, and Register/Unregister set or clear the connected block. Subclasses
 * copy size parameters from the partner through SynchronizeParameters. A change to the connected
 * block is registered with the owner chain's undo/redo before it is applied, and Read/Write store
 * both blocks as indices into the linker's buildingBlocks list.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.ParametricBlocks
{
    public abstract class ConnectionFace : SyrotecObject
    {
        protected Vect2 mNormal;
        protected ConnectionSide mConnectionSide;
        protected BuildingBlock mOwnerBuildingBlock;
        protected BuildingBlock _connectedBuildingBlock;

        public ConnectionSide ConnectionSide
        {
            get { return mConnectionSide; }
            set { mConnectionSide = value; }
        }

        public Vect2 Normal
        {
            get { return mNormal; }
            set { mNormal = value; }
        }

        /// <summary>
        /// Not stored: each read asks the owner block for this face's offset, so it follows the
        /// block's current geometry and needs an owner to be set.
        /// </summary>
        public Vect3 Origo
        {
            get { return mOwnerBuildingBlock.GetConnectionFaceOffset(this); }
        }

        public BuildingBlock OwnerBuildingBlock
        {
            get { return mOwnerBuildingBlock; }
            set { mOwnerBuildingBlock = value; }
        }

        public BuildingBlock ConnectedBuildingBlock
        {
            get { return _connectedBuildingBlock; }
            set
            {
                // The change is registered while the old value is still in place; with no owner or
                // no chain the value is set without being recorded.
                mOwnerBuildingBlock?.Chain?.WireframeGroup.Model.UndoRedo.AddChangedProperty(this, "ConnectedBuildingBlock");
                _connectedBuildingBlock = value;
            }
        }

        protected ConnectionFace()
        {
        }

        protected ConnectionFace(Vect2 pNormal, ConnectionSide pConnectionSide, BuildingBlock pOwnerBuildingBlock)
        {
            mNormal = pNormal;
            mConnectionSide = pConnectionSide;
            mOwnerBuildingBlock = pOwnerBuildingBlock;
        }

        public void ReplaceReferences(Dictionary<BuildingBlock, BuildingBlock> pBlockMap)
        {
            // Every connected block must be a key in pBlockMap, otherwise the Dictionary indexer
            // throws KeyNotFoundException; an unconnected face stays unconnected.
            if (ConnectedBuildingBlock != null)
            {
                ConnectedBuildingBlock = pBlockMap[ConnectedBuildingBlock];
            }
        }

        /// <summary>
        /// Parameters must be equal in order to connect faces.
        /// </summary>
        /// <param name="pConnectionFace"></param>
        public abstract void SynchronizeParameters(ConnectionFace pConnectionFace);

        public abstract void UpdateParameters(ObjectParameter paramName, object paramValue);

        public void RegisterBuildingBlockConnection(BuildingBlock pBuildingBlock)
        {
            ConnectedBuildingBlock = pBuildingBlock;
        }

        /// <summary>
        /// Clears the link only when it points at pBuildingBlock, so unregistering some other block
        /// leaves the face connected.
        /// </summary>
        public void UnregisterBuildingBlockConnection(BuildingBlock pBuildingBlock)
        {
            if (pBuildingBlock == ConnectedBuildingBlock) ConnectedBuildingBlock = null;
        }

        /// <summary>
        /// Determines whether this instance of ConnectionFace can connect to the given parameter.
        /// </summary>
        /// <param name="pConnectionFace"></param>
        /// <returns>True if connectable, false if not</returns>
        public bool Connectable(ConnectionFace pConnectionFace)
        {
            if (GetType() != pConnectionFace.GetType()) return false;				// Not the same type
            // Only this face's own connection is checked, not pConnectionFace's.
            if (ConnectedBuildingBlock != null) return false;         // Already registered with a connection

            // Sides must pair up: Neutral only with Neutral, Left with Right, and each pergola
            // side with its opposite. E.g. Left with Left, or Neutral with Left, falls through to
            // false.
            if (ConnectionSide == ConnectionSide.Neutral && pConnectionFace.ConnectionSide == ConnectionSide.Neutral) return true;
            if (ConnectionSide == ConnectionSide.Left && pConnectionFace.ConnectionSide == ConnectionSide.Right) return true;
            if (ConnectionSide == ConnectionSide.Right && pConnectionFace.ConnectionSide == ConnectionSide.Left) return true;
            if (ConnectionSide == ConnectionSide.PergolaLeft && pConnectionFace.ConnectionSide == ConnectionSide.PergolaRight) return true;
            if (ConnectionSide == ConnectionSide.PergolaRight && pConnectionFace.ConnectionSide == ConnectionSide.PergolaLeft) return true;
            if (ConnectionSide == ConnectionSide.PergolaFront && pConnectionFace.ConnectionSide == ConnectionSide.PergolaBack) return true;
            if (ConnectionSide == ConnectionSide.PergolaBack && pConnectionFace.ConnectionSide == ConnectionSide.PergolaFront) return true;

            return false;
        }

        public virtual bool Read(BRANEREN_MemoryReader buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;
            
            byte version = buffer.readByte("Version");
            int index = buffer.readInt32("OwnerBuildingBlock");
            // A stored index of -1, which Write produces for a block not in the list, reads back
            // as null.
            OwnerBuildingBlock = index >= 0 ? linker.buildingBlocks[index] : null;
            index = buffer.readInt32("ConnectedBuildingBlock");
            // Goes through the property setter, so the change is registered for undo when the
            // owner just read has a chain.
            ConnectedBuildingBlock = index >= 0 ? linker.buildingBlocks[index] : null;
            Vect2 normal = new Vect2();
            normal.Read(buffer);
            Normal = normal;
            ConnectionSide = (ConnectionSide)buffer.readByte("ConnectionSide");
            // Data written as version 0 carries a trailing NumericId; Write now emits version 1
            // and leaves it out.
            if (version < 1) NumericId = buffer.readInt32("NumericId");

            return !buffer.error();
        }

        public virtual bool Write(BRANEREN_MemoryWriter buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(1, "Version");
            buffer.writeInt32(linker.buildingBlocks.IndexOf(OwnerBuildingBlock), "OwnerBuildingBlock");
            buffer.writeInt32(linker.buildingBlocks.IndexOf(ConnectedBuildingBlock), "ConnectedBuildingBlock");
            Normal.Write(buffer);
            buffer.writeByte((byte)ConnectionSide, "ConnectionSide");

            return !buffer.error();
        }
    }

    public class InvalidSynchronizedParameterException : ApplicationException
    {
        public InvalidSynchronizedParameterException() : base() { }
    }
}
