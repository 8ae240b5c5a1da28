/*
 * Records a link between two building blocks, plus three flags for whether their wall, roof and
 * back are merged; all three flags are true by default. The link is unordered: Connects matches
 * the pair either way round, and AnotherBlock returns the opposite end. Read and Write store each
 * block as its index in the linker's buildingBlocks list, so that list must hold both blocks in
 * the same order on both sides.
 */
using System;

using Kernel.dotnet.Utils;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.ParametricBlocks
{
    public class Connection : VerandaObject
    {
        private BuildingBlock mBlockA;
        private BuildingBlock mBlockB;
        private bool mMergeWall = true;
        private bool mMergeRoof = true;
        private bool mMergeBack = true;

        public BuildingBlock BlockA
        {
            get { return mBlockA; }
            set { mBlockA = value; }
        }

        public BuildingBlock BlockB
        {
            get { return mBlockB; }
            set { mBlockB = value; }
        }

        public bool MergeWall
        {
            get { return mMergeWall; }
            set { mMergeWall = value; }
        }

        public bool MergeRoof
        {
            get { return mMergeRoof; }
            set { mMergeRoof = value; }
        }

        public bool MergeBack
        {
            get { return mMergeBack; }
            set { mMergeBack = value; }
        }

        public Connection()
        {
        }

        /// <summary>
        /// Both blocks are checked with Validator before being stored; the parameterless
        /// constructor leaves them null for Read to fill.
        /// </summary>
        public Connection(BuildingBlock pBlockA, BuildingBlock pBlockB)
        {
            Validator.Check(pBlockA, "pBlockA");
            Validator.Check(pBlockB, "pBlockB");

            mBlockA = pBlockA;
            mBlockB = pBlockB;
        }

        public bool Connects(BuildingBlock pBlockA, BuildingBlock pBlockB)
        {
            Validator.Check(pBlockA, "pBlockA");
            Validator.Check(pBlockB, "pBlockB");

            // && binds tighter than ||, so this matches (A, B) in order or reversed; e.g.
            // Connects(b, a) is true for a connection made as (a, b).
            return pBlockA == mBlockA && pBlockB == mBlockB || pBlockA == mBlockB && pBlockB == mBlockA;
        }

        public BuildingBlock AnotherBlock(BuildingBlock pBlock)
        {
            // Any block that is not BlockA, even one outside this connection, yields BlockA.
            return pBlock == mBlockA ? mBlockB : mBlockA;
        }

        public virtual bool Read(BRANEREN_MemoryReader buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;
            
            byte version = buffer.readByte("Version");
            BlockA = linker.buildingBlocks[buffer.readInt32("BlockARef")];
            BlockB = linker.buildingBlocks[buffer.readInt32("BlockBRef")];
            // Read in the same order Write uses (back, roof, wall), which differs from the
            // declaration order.
            MergeBack = buffer.readBool("MergeBack");
            MergeRoof = buffer.readBool("MergeRoof");
            MergeWall = buffer.readBool("MergeWall");

            return !buffer.error();
        }

        public virtual bool Write(BRANEREN_MemoryWriter buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(0, "Version");
            buffer.writeInt32(linker.buildingBlocks.IndexOf(BlockA), "BlockARef");
            buffer.writeInt32(linker.buildingBlocks.IndexOf(BlockB), "BlockBRef");
            buffer.writeBool(MergeBack, "MergeBack");
            buffer.writeBool(MergeRoof, "MergeRoof");
            buffer.writeBool(MergeWall, "MergeWall");

            return !buffer.error();
        }
    }
}
