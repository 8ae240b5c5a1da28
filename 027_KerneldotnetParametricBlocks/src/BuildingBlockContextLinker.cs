/*
 * Carries the building-block tables that travel with the wireframe index lists when a structure is
 * stored or loaded. Write emits a version byte, the chain count, the block count followed by one
 * type byte per block, and the connection count. Read consumes the same sequence and rebuilds each
 * list with placeholder objects: empty chains from the factory, blocks chosen by type byte, and
 * default connections. Later readers find these objects by their position in the lists and fill in
 * their contents, so list order is what ties stored data to objects.
 */
using Kernel.dotnet.MemoryBuffer;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockContextLinker : Kernel.dotnet.Wireframe.ContextLinker
    {
        /// <summary>
        /// The constructor leaves this null; it is assigned by Read or by the caller, and Write
        /// needs it to be set.
        /// </summary>
        public List<BuildingBlockChain> buildingBlockChains;
        public List<BuildingBlock> buildingBlocks;
        public List<Connection> connections = new List<Connection>();
        public BuildingBlockChainFactory buildingBlockChainFactory;
        

        public BuildingBlockContextLinker() : base()
        {
            buildingBlocks = new List<BuildingBlock>();
            connections = new List<Connection>();
            buildingBlockChainFactory = new BuildingBlockChainFactory();
        }

        /// <summary>
        /// Maps a stored type byte to a new concrete block. 26 and 27 both yield PergolaLPositive,
        /// and 29 and 30 both yield PergolaSimple, so those pairs do not come back as distinct
        /// types. Zero or any value above 30 returns null.
        /// </summary>
        public BuildingBlock CreateBlock(byte type)
        {
            switch (type)
            {
                case 1:
                    return new PB001();
                case 2:
                    return new PB002();
                case 3:
                    return new PB003();
                case 4:
                    return new PB004();
                case 5:
                    return new PB005();
                case 6:
                    return new PB006();
                case 7:
                    return new PB007();
                case 8:
                    return new PB008();
                case 9:
                    return new PB009();
                case 10:
                    return new PB010();
                case 11:
                    return new PB011();
                case 12:
                    return new PB012();
                case 13:
                    return new PB013();
                case 14:
                    return new PB014();
                case 15:
                    return new PB015();
                case 16:
                    return new PB016();
                case 17:
                    return new PB017();
                case 18:
                    return new PB018();
                case 19:
                    return new PB019();
                case 20:
                    return new PB020();
                case 21:
                    return new PB021();
                case 22:
                    return new PB022();
                case 23:
                    return new PB023();
                case 24:
                    return new PB024();
                case 25:
                    return new PergolaLNegative();
                case 26:
                case 27:
                    return new PergolaLPositive();
                case 28:
                    return new PergolaMain();
                case 29:
                case 30:
                    return new PergolaSimple();

                default:
                    return null;
            }
        }

        public override bool Read(BRANEREN_MemoryReader buffer)
        {
            if (buffer.error())
                return false;
            // The version byte is consumed to keep the stream aligned; its value does not change
            // how the rest is read.
            byte ver = buffer.readByte("Version");

            int n = buffer.readInt32("buildingBlockChains");
            
            buildingBlockChains = new List<BuildingBlockChain>();
            for (int i = 0; i < n; i++)
            {
                var chainBlock = buildingBlockChainFactory.CreateChain();
                buildingBlockChains.Add(chainBlock);
            }

            int nbb = buffer.readInt32("buildingBlockCount");
            for (int i = 0; i < nbb; i++)
            {
                // Blocks are appended, not replaced, so Read expects a fresh linker whose list is
                // still empty.
                var block = CreateBlock(buffer.readByte("BlockType"));
                buildingBlocks.Add(block);
            }

            int nconns = buffer.readInt32("connections");
            connections = new List<Connection>();
            for (int i = 0; i < nconns; i++)
            {
                connections.Add(new Connection());
            }
            
            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer)
        {
            if (buffer.error())
                return false;
            byte ver = 0;
            buffer.writeByte(ver, "Version");


            buffer.writeInt32(buildingBlockChains.Count, "buildingBlockChains");
            buffer.writeInt32(buildingBlocks.Count, "buildingBlockCount");
            foreach (var block in buildingBlocks)
            {
                // This byte must be one that CreateBlock accepts, or the block comes back as null
                // when read.
                buffer.writeByte(block.GetTypeID(), "BlockType");
            }
            buffer.writeInt32(connections.Count, "connections");

            return !buffer.error();
        }
    }
}
