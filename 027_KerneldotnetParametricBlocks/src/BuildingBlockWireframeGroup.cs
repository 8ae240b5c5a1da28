/*
 * Ties a wireframe group to the building-block chain it belongs to and persists that link. Read
 * and Write put a version byte ahead of the base group data, then store the chain as its index in
 * the linker's buildingBlockChains list. Both therefore need a BuildingBlockContextLinker whose
 * list has the same order when writing and when reading.
 */
using System;

using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockWireframeGroup : WireframeGroup
    {
        public BuildingBlockChain BuildingBlockChain { get; set; }

        protected internal BuildingBlockWireframeGroup() : base()
        {
        }

        public BuildingBlockWireframeGroup(WireframeModel wireframe)
            : base(wireframe)
        {
        }

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            byte version = buffer.readByte("Version");
            base.Read(buffer, linker);
            int id = buffer.readInt32("BuildingBlockChain");
            BuildingBlockChain = (linker as BuildingBlockContextLinker).buildingBlockChains[id];

            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(0, "Version");
            base.Write(buffer, linker);
            // IndexOf gives -1 when the chain is not in the linker's list.
            int id = (linker as BuildingBlockContextLinker).buildingBlockChains.IndexOf(BuildingBlockChain);
            buffer.writeInt32(id, "BuildingBlockChain");

            return !buffer.error();
        }
    }
}
