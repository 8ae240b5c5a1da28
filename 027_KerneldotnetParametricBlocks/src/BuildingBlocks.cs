/*
 * Keeps the set of building-block chains of one wireframe model, hands out block IDs, and raises
 * events for added or removed blocks and chains and for selection. A block added next to a snapped
 * block joins that block's chain and is connected to every member whose connection face shares an
 * origin with one of its own. A block added alone gets a new chain and wireframe group under the
 * root group. Each change to the chain set first records a snapshot with the model's undo stack
 * through Chains_Changing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;

using Kernel.dotnet.Utils.Collections;

namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlocks
    {
        /// <summary>
        /// Null when the constructor's model is not a BuildingBlockWireframeModel; most operations
        /// then return early or return null.
        /// </summary>
        protected BuildingBlockWireframeModel _model;
        private int blockid = 0;

        private ObservableSet<BuildingBlockChain> _chains = new ObservableSet<BuildingBlockChain>();

        public int GetBlockID()
        {
            return blockid;
        }

        public int GetNextBlockID()
        {
            // Post-increment: with the counter at 5 this returns 5 and leaves 6 for the next call.
            return blockid++;
        }

        public int SetBlockID(int id)
        {
            return blockid = id;
        }

        public BuildingBlockChainFactory ChainFactory { get; set; }

        public int ChainCount
        {
            get
            {
                return Chains.Count;
            }
        }

        public ObservableSet<BuildingBlockChain> Chains
        {
            get
            {
                return _chains;
            }
            // The snapshot is taken before the field changes, so undo gets the previous set. The
            // new set is then hooked so its own changes are recorded too.
            set         
            {
                Chains_Changing();
                _chains = value;
                _chains.Changing += Chains_Changing;
                _model?.SceneUpdater?.InvalidateBlocks();
            }
        }

        private void Chains_Changing()
        {
            if (_model == null)
                return;
            // The recorded value is a new ObservableSet built from the current chains, not the
            // live _chains object.
            var value = new ObservableSet<BuildingBlockChain>(Chains);
            _model.UndoRedo.AddChangedProperty(this, "Chains", value);
        }

        public delegate void BuildingBlockChainDelegate(BuildingBlockChain chain, BuildingBlockWireframeModel model);

        public event BuildingBlockChainDelegate BuildingBlockChainAdded;
        public event BuildingBlockChainDelegate BuildingBlockChainRemoved;

        public event BuildingBlockChainDelegate BuildingBlockChainChanged;

        public delegate void BuildingBlockDelegate(ParametricObject block);

        public event BuildingBlockDelegate BuildingBlockAdded;
        public event BuildingBlockDelegate BuildingBlockRemoved;

        public event BuildingBlockDelegate BuildingBlockSelected;
        public event BuildingBlockDelegate BuildingBlockDeselected;

        /// <summary>
        /// Leaves the model null, so the public add methods return without adding anything.
        /// </summary>
        protected internal BuildingBlocks() : this(null)
        {

        }

        public BuildingBlocks(WireframeModel model)
        {
            _model = model as BuildingBlockWireframeModel;
            ChainFactory = new BuildingBlockChainFactory();
            Chains.Changing += Chains_Changing;
        }

        protected virtual void AddChainCore(BuildingBlockChain chain)
        {
            Chains.Add(chain);
        }

        protected virtual void RemoveChainCore(BuildingBlockChain chain)
        {
            Chains.Remove(chain);
        }

        public BuildingBlockChain AddBlock(BuildingBlock block, BuildingBlock snappedBlock, Connection connection = null)
        {

            BuildingBlockChain chain = null;
            if (snappedBlock != null)
            {
                SetActiveConnectionFaces(block, snappedBlock);
                // The block is first joined to the snapped block; the loop below then links it to
                // other members of that chain whose connection faces touch it.
                block.ConnectTo(snappedBlock, connection);
                //check if block is peninsula on the connection face
                foreach (BuildingBlock previousBlock in snappedBlock.Chain.Blocks)
                {
                    if (previousBlock == snappedBlock)
                        continue;
                    foreach (var cf in block.ConnectionFaces)
                        foreach (var tf in previousBlock.ConnectionFaces)
                        {
                            // Origins count as equal when their difference is zero within
                            // ApproximateComparer's tolerance. Such neighbours are connected with
                            // no explicit Connection object.
                            if (Kernel.dotnet.MathUtils.ApproximateComparer.Default.IsZero(cf.Origo - tf.Origo))
                            {
                                SetActiveConnectionFaces(block, previousBlock);
                                block.ConnectTo(previousBlock, null);
                            }
                        }
                }

                chain = snappedBlock.Chain;
            }
            return AddBlock(block, chain);
        }

        public BuildingBlockChain AddBlock(BuildingBlock block, BuildingBlockChain chain = null)
        {
            if (_model == null)
                return null;

            if (chain == null)
            {
                // A new chain gets its own wireframe group under the root group, and the chain is
                // built from that group.
                var group = ChainFactory.CreateWireframeGroup();
                _model.RootGroup.AddGroup(group, true);
                chain = ChainFactory.CreateChain(group);
            }

            // Only chains not yet in the set are added, so passing an existing chain just appends
            // the block to it.
            if (!Chains.Contains(chain))
                AddChainCore(chain);

            chain.AddBlock(block);

            if (BuildingBlockAdded != null)
                BuildingBlockAdded(block);

            return block.Chain;
        }

        public void SetActiveConnectionFaces(BuildingBlock block, BuildingBlock snappedBlock)
        {
            // Every face pair with coinciding origins is assigned; when several pairs match, the
            // last pair visited stays active.
            foreach (var cf in block.ConnectionFaces)
                foreach (var tf in snappedBlock.ConnectionFaces)
                    {
                        if (Kernel.dotnet.MathUtils.ApproximateComparer.Default.IsZero(cf.Origo - tf.Origo))
                        {
                            block.ActiveConnectionFace = cf;
                            snappedBlock.ActiveConnectionFace = tf;
                        }
                    }
        }

        public void CreateModelFromChain(BuildingBlockChain chain)
        {
            if (_model == null)
                return;

            if (chain != null)
            {
                if (Chains.Contains(chain))
                {
                    chain.RecreateWireframe();

                    if (BuildingBlockChainChanged != null)
                        BuildingBlockChainChanged(chain, _model);
                }
            }
        }

        public void RemoveChainModel(BuildingBlockChain chain)
        {
            if (_model == null)
                return;

            if (chain != null)
            {
                // Only a group that belongs to this model is removed; the chain itself stays in
                // Chains.
                if (chain.WireframeGroup != null && chain.WireframeGroup.Model == _model)
                    _model.RemoveGroup(chain.WireframeGroup);
            }
        }

        public void AddChain(BuildingBlockChain chain)
        {
            if (_model == null)
                return;

            if (chain != null)
            {
                // Null is ignored, but a duplicate chain or a chain without blocks throws
                // ArgumentException.
                if (Chains.Contains(chain))
                    throw new ArgumentException("Chain is already added.");

                if (chain.BlockCount == 0)
                    throw new ArgumentException("Chain doesn't contain any blocks.");

                AddChainCore(chain);

                if (BuildingBlockChainAdded != null)
                    BuildingBlockChainAdded(chain, _model);
            }
        }

        public void RemoveChain(BuildingBlockChain chain)
        {
            if (_model == null)
                return;

            if (chain != null)
            {
                // The removed event is raised for any non-null chain, with no membership check
                // first.
                RemoveChainCore(chain);

                if (BuildingBlockChainRemoved != null)
                    BuildingBlockChainRemoved(chain, _model);
            }
        }

        public void SetSelection(ParametricObject block, bool value)
        {
            if (block != null)
            {
                if (value && BuildingBlockSelected != null)
                    BuildingBlockSelected(block);
                if (!value && BuildingBlockDeselected != null)
                    BuildingBlockDeselected(block);
            }
        }

        public bool Read(BRANEREN_MemoryReader buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error())
                return false;
            byte ver = buffer.readByte("Version");
            // Version 0 data has no stored counter, so blockid keeps its current value.
            if (ver > 0)
                blockid = buffer.readInt32("BlockId");
            
            // These are the placeholder chains the linker created; each reads its own content in
            // the order Write used.
            foreach (var chain in linker.buildingBlockChains)
            {
                chain.Read(buffer, linker);
            }

            // Assigning through the property records the old set for undo, hooks the new set and
            // invalidates the scene's blocks.
            Chains = new ObservableSet<BuildingBlockChain>(linker.buildingBlockChains);
           
            return !buffer.error();
        }

        public bool Write(BRANEREN_MemoryWriter buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error())
                return false;
            byte ver = 1;
            buffer.writeByte(ver, "Version");
            buffer.writeInt32(blockid, "BlockId");
            // Chains are written from the linker's list, not from Chains, so the caller must fill
            // that list first, in the order a later Read will see.
            foreach (var chain in linker.buildingBlockChains)
            {
                chain.Write(buffer, linker);
            }

            return !buffer.error();
        }

    }
}
