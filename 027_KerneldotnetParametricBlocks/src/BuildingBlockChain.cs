/*
 * Holds a set of building blocks and the set of connections between them, and records changes to
 * either set in the wireframe group's undo/redo. It builds a wireframe by walking connections
 * breadth-first from the first block. Each block is built in a temporary model and merged into the
 * target group, joined along a connection to an already-merged block where possible. Write and
 * Read store the group, blocks and connections as indices into the linker's lists, followed by
 * each object's own data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockChain : SyrotecObject, IEnumerable
    {
        public BuildingBlockWireframeGroup WireframeGroup { get; set; }

        private ObservableSet<BuildingBlock> _blocks = new ObservableSet<BuildingBlock>();
        /// <summary>
        /// The Changing handlers use WireframeGroup without a null check, so a chain made with the
        /// parameterless constructor needs its group set before either set changes.
        /// </summary>
        public ObservableSet<BuildingBlock> Blocks
        {
            get { return _blocks; }
            set
            {
                Blocks_Changing();
                _blocks = value;
                _blocks.Changing += Blocks_Changing;
                WireframeGroup.Model.SceneUpdater?.InvalidateBlocks();
            }
        }
        private void Blocks_Changing()
        {
            var newProperty = new ObservableSet<BuildingBlock>(Blocks);
            WireframeGroup.Model.UndoRedo.AddChangedProperty(this, "Blocks", newProperty);
        }

        private ObservableSet<Connection> _connections = new ObservableSet<Connection>();
        public ObservableSet<Connection> Connections
        {
            get { return _connections; }
            set
            {
                Connections_Changing();
                _connections = value;
                _connections.Changing += Connections_Changing;
                WireframeGroup.Model.SceneUpdater?.InvalidateBlocks();
            }
        }

        private void Connections_Changing()
        {
            var newProperty = new ObservableSet<Connection>(Connections);
            WireframeGroup.Model.UndoRedo.AddChangedProperty(this, "Connections", newProperty);
        }

        public int BlockCount { get { return Blocks.Count; } }

        public bool Contains(BuildingBlock block)
        {
            return Blocks.Contains(block);
        }

        /// <summary>
        /// True only when every block agrees; an empty chain gives true.
        /// </summary>
        public bool HideFacesWithHiddenEdges { get { return Blocks.All(b => b.HideFacesWithHiddenEdges); } }

        protected internal BuildingBlockChain()
        {
            _blocks.Changing += Blocks_Changing;
            _connections.Changing += Connections_Changing;
        }

        /// <summary>
        /// Links the group back to this chain so each side can reach the other.
        /// </summary>
        protected internal BuildingBlockChain(BuildingBlockWireframeGroup pObject)
        {
            WireframeGroup = pObject;
            pObject.BuildingBlockChain = this;
            _blocks.Changing += Blocks_Changing;
            _connections.Changing += Connections_Changing;
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return Blocks.GetEnumerator();
        }

        /// <summary>
        /// The guards keep the set free of duplicates and skip removing a connection that is
        /// absent.
        /// </summary>
        public void AddConnection(Connection c)
        {
            if (!Connections.Contains(c)) Connections.Add(c);
        }

        public void RemoveConnection(Connection c)
        {
            if (Connections.Contains(c)) Connections.Remove(c);
        }

        public void ClearConnections()
        {
            Connections.Clear();
        }

        /// <summary>
        /// Adds only connections reachable from the first block and never removes existing ones.
        /// </summary>
        public void __UpdateConnectionsBasedOnBlocks()
        {
            if (Blocks.Count > 0) CollectConnectionsFromBlocks(Blocks.First());
        }

        /// <summary>
        /// Recursion follows only newly added connections, which stops cycles. For A–B and B–C, it
        /// adds A–B, moves to B, skips A–B, adds B–C, moves to C, and stops.
        /// </summary>
        private void CollectConnectionsFromBlocks(BuildingBlock block)
        {
            foreach (var c in block.Connections)
            {
                if (!Connections.Contains(c))
                {
                    Connections.Add(c);
                    CollectConnectionsFromBlocks(c.AnotherBlock(block));
                }
            }
        }

        /// <summary>
        /// Setting Chain on the block records undo in this chain's model.
        /// </summary>
        public void AddBlock(BuildingBlock block)
        {
            Blocks.Add(block);
            block.Chain = this;
        }

        /// <summary>
        /// Clears the block's Chain even when the block was not in the set; the return value
        /// reports whether Remove found it.
        /// </summary>
        public bool RemoveBlock(BuildingBlock block)
        {
            bool ret = Blocks.Remove(block);
            block.Chain = null;
            return ret;
        }

        /// <summary>
        /// Only empties the set; blocks keep their Chain reference.
        /// </summary>
        public void ClearBlocks()
        {
            Blocks.Clear();
        }

        public void RecreateWireframe()
        {
            RemovePreviousWireframe();
            CreateNewWireframe();
        }

        /// <summary>
        /// Resetting the id provider lets the rebuilt elements be numbered from the start again.
        /// </summary>
        protected virtual void RemovePreviousWireframe()
        {
            var wo = WireframeGroup;
            wo.Model.RemoveGroupLocalElements(wo);
            wo.IdProvider.Reset();
        }

        /// <summary>
        /// Builds a standalone model without touching WireframeGroup, first giving an ID to every
        /// block still marked −1. Only blocks reachable from the first block are merged, and any
        /// block reached through a connection must be in Blocks, since visited is indexed by it.
        /// </summary>
        public BuildingBlockWireframeModel GetWireframeModel(BuildingBlocks blocks)
        {
            foreach (BuildingBlock bb in Blocks)
                if (bb.ID == -1) bb.ID = blocks.GetNextBlockID();

            BuildingBlockWireframeModel retModel = new BuildingBlockWireframeModel();
            WireframeGroup wo = retModel.CreateWireframeGroup();
            retModel.RootGroup.AddGroup(wo, true);

            if (Blocks.Count == 1)
            {
                Blocks.First().CreateWireframe(retModel, wo);
            }
            else if (Blocks.Count > 1)
            {
                Dictionary<BuildingBlock, bool> visited = new Dictionary<BuildingBlock, bool>();

                foreach (var c in Blocks) visited.Add(c, false);

                Queue<BuildingBlock> q = new Queue<BuildingBlock>();
                BuildingBlock block = Blocks.First();
                q.Enqueue(block);

                // A block can be queued more than once; the visited check on dequeue merges it
                // only once.
                while (q.Count > 0)
                {
                    var next = q.Dequeue();
                    if (!visited[next]) MergeBlockToWireframeGroup(next, wo, visited);
                    foreach (var c in next.Connections)
                    {
                        var anotherBlock = c.AnotherBlock(next);
                        if (!visited[anotherBlock]) q.Enqueue(anotherBlock);
                    }
                }
            }
            return retModel;
        }

        /// <summary>
        /// Merges the block on its first connection to an already-merged block. If
        /// MergeGroupOnConnection throws, it resets the command flag and falls back to a plain
        /// merge. A block with no merged neighbour, such as the first one, is merged plainly with a
        /// different end-operation task.
        /// </summary>
        private void MergeBlockToWireframeGroup(BuildingBlock pBlock, WireframeGroup wireframeGroup, Dictionary<BuildingBlock, bool> pVisited)
        {
            pVisited[pBlock] = true;

            BuildingBlockWireframeModel tempModel = new BuildingBlockWireframeModel();
            WireframeGroup tempGroup = tempModel.CreateWireframeGroup();
            tempModel.RootGroup.AddGroup(tempGroup, true);

            pBlock.CreateWireframe(tempModel, tempGroup);

            wireframeGroup.Model.BeginOperation(wireframeGroup);
            foreach (var c in pBlock.Connections)
            {
                if (pVisited[c.AnotherBlock(pBlock)])
                {
                    try
                    {
                        (wireframeGroup.Model as BuildingBlockWireframeModel).MergeGroupOnConnection(tempGroup, wireframeGroup, c);
                    }
                    catch (Exception)
                    {
                        wireframeGroup.Model.CommandExecutionInProgress = false;
                        BuildingBlockWireframeModel.MergeGroup(tempGroup, wireframeGroup);
                    }
                    wireframeGroup.Model.EndOperation(EndOperationTasks.None);
                    return;
                }
            }
            BuildingBlockWireframeModel.MergeGroup(tempGroup, wireframeGroup);
            wireframeGroup.Model.EndOperation(EndOperationTasks.UpdateBltFile);
        }

        /// <summary>
        /// Rebuilds into WireframeGroup itself, using the same breadth-first walk as
        /// GetWireframeModel. It then removes collinear vertices in a separate operation.
        /// </summary>
        protected virtual void CreateNewWireframe()
        {
            var wo = WireframeGroup;
            if (Blocks.Count == 1)
            {

                BuildingBlockWireframeModel tempModel = new BuildingBlockWireframeModel();
                WireframeGroup tempGroup = tempModel.CreateWireframeGroup();

                tempModel.RootGroup.AddGroup(tempGroup, true);

                Blocks.First().CreateWireframe(tempModel, tempGroup);

                wo.Model.BeginOperation(wo);
                BuildingBlockWireframeModel.MergeGroup(tempGroup, wo);
                wo.Model.EndOperation(EndOperationTasks.UpdateBltFile);
            }
            else if (Blocks.Count > 1)
            {
                Dictionary<BuildingBlock, bool> visited = new Dictionary<BuildingBlock, bool>();

                foreach (var c in Blocks) visited.Add(c, false);

                Queue<BuildingBlock> q = new Queue<BuildingBlock>();
                BuildingBlock block = Blocks.First();
                q.Enqueue(block);

                while (q.Count > 0)
                {
                    var next = q.Dequeue();
                    if (!visited[next]) Visit(next, visited, wo);
                    foreach (var c in next.Connections)
                    {
                        var anotherBlock = c.AnotherBlock(next);
                        if (!visited[anotherBlock]) q.Enqueue(anotherBlock);
                    }
                }
            }

            wo.Model.BeginOperation(wo);

            // Iterates over a snapshot, because removing and merging vertices changes Verts during
            // the loop.
            foreach (var vertex in WireframeGroup.Verts.ToArray())
                wo.Model.RemoveAndMergeIfColinear(vertex);

            wo.Model.EndOperation(EndOperationTasks.UpdateBqlMemory);
        }

        private void Visit(BuildingBlock pBlock, Dictionary<BuildingBlock, bool> pVisited, WireframeGroup wo)
        {
            pVisited[pBlock] = true;
            BuildingBlockWireframeModel tempModel = new BuildingBlockWireframeModel();
            WireframeGroup tempGroup = tempModel.CreateWireframeGroup();
            tempModel.RootGroup.AddGroup(tempGroup, true);

            pBlock.CreateWireframe(tempModel, tempGroup);

            wo.Model.BeginOperation(wo);
            foreach (var c in pBlock.Connections)
            {
                if (pVisited[c.AnotherBlock(pBlock)])
                {
                    try
                    {
                        (wo.Model as BuildingBlockWireframeModel).MergeGroupOnConnection(tempGroup, wo, c);
                    }
                    catch (Exception)
                    {
                        wo.Model.CommandExecutionInProgress = false;
                        BuildingBlockWireframeModel.MergeGroup(tempGroup, wo);
                    }
                    wo.Model.EndOperation(EndOperationTasks.None);
                    return;
                }
            }
            BuildingBlockWireframeModel.MergeGroup(tempGroup, wo);
            wo.Model.EndOperation(EndOperationTasks.UpdateBltFile);
        }

        /// <summary>
        /// Version 0 layout: the group index, then each block's index followed by its data, then
        /// each connection's index followed by its data.
        /// </summary>
        public bool Write(BRANEREN_MemoryWriter buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(0, "Version");
            buffer.writeInt32(linker.groupLink.IndexOf(WireframeGroup), "WireframeObjectRef");

            buffer.writeInt32(BlockCount, "BlockCount");
            foreach (var buildingBlock in Blocks)
            {
                buffer.writeInt32(linker.buildingBlocks.IndexOf(buildingBlock), "BuildingBlock");
                buildingBlock.Write(buffer, linker);
            }

            buffer.writeInt32(Connections.Count(), "ConnectionCount");
            foreach (var c in Connections)
            {
                buffer.writeInt32(linker.connections.IndexOf(c), "Connection");
                c.Write(buffer, linker);
            }
            
            return !buffer.error();
        }

        /// <summary>
        /// The linker's group, block and connection lists must already hold objects at the stored
        /// indices; this method fills those objects in place and attaches them to the chain.
        /// </summary>
        public bool Read(BRANEREN_MemoryReader buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;

            var version = buffer.readByte("Version");

            var wo = linker.groupLink[buffer.readInt32("WireframeObjectRef")] as BuildingBlockWireframeGroup;
            WireframeGroup = wo;

            int blockCount = buffer.readInt32("BlockCount");
            ClearBlocks();
            for (int i = 0; i < blockCount; i++)
            {
                var bb = linker.buildingBlocks[buffer.readInt32("BuildingBlock")];
                bb.Read(buffer, linker);
                AddBlock(bb);
            }

            int connCount = buffer.readInt32("ConnectionCount");
            ClearConnections();
            for (int i = 0; i < connCount; i++)
            {
                var c = linker.connections[buffer.readInt32("Connection")];
                c.Read(buffer, linker);
                AddConnection(c);
            }

            return !buffer.error();
        }
    }
}
