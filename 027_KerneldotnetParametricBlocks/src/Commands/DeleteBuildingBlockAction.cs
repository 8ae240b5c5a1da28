/*
 * Removes a block from its chain and splits the remaining blocks into new chains. The constructor
 * records the block's chain and its neighbours before anything changes. CommonPre unregisters and
 * detaches those neighbours from the block and removes the old chain. The first run then builds
 * one new chain, with its own wireframe group, for each set of blocks still linked through
 * Connections. ExecuteCore re-adds those same chains and points their blocks back at them.
 */
using Kernel.dotnet.Utils.Commands;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks.Commands
{
  public class DeleteBuildingBlockAction : Command
  {
    private readonly BuildingBlockStructure _structure;
    private readonly BuildingBlock _block;

    private readonly BuildingBlockChain _chain;
    internal BuildingBlockChain OldChain { get { return _chain; } }

    internal IEnumerable<BuildingBlockChain> NewChains { get { return _chains; } }

    private readonly List<BuildingBlockChain> _chains = new List<BuildingBlockChain>();
    private readonly List<BuildingBlock> _connectedBlocks = new List<BuildingBlock>();
    private readonly List<ConnectionFace> _connectedFaces = new List<ConnectionFace>();

    public DeleteBuildingBlockAction(BuildingBlockStructure structure, BuildingBlock block)
    {
      _structure = structure;
      _block = block;

      _chain = _block?.Chain;

      if (_block != null)
      {
        foreach (var connection in _block.ConnectionFaces)
          if (connection.ConnectedBuildingBlock != null)
            _connectedBlocks.Add(connection.ConnectedBuildingBlock);
      }
    }

    protected override bool FirstExecuteCore()
    {
      // CommonPre runs before Collect, so the walk over Connections starts from neighbours that
      // DetachConnectionsFrom has already been applied to.
      CommonPre();
      if (_connectedBlocks.Count > 0)
      {
        List<BuildingBlock> DoneBlocks = new List<BuildingBlock>();
        foreach (var block in _connectedBlocks)
        {
          // A neighbour already gathered into an earlier chain is skipped, which gives one chain
          // per group. Example: deleting B from A-B-C gives chains {A} and {C}. If A and C are
          // also connected directly, both land in one chain.
          if (DoneBlocks.Contains(block)) continue;
          var wireframeGroup = _structure.Blocks.ChainFactory.CreateWireframeGroup();
          _structure.Wireframe.RootGroup.AddGroup(wireframeGroup, true);
          var chain = _structure.Blocks.ChainFactory.CreateChain(wireframeGroup);
          _chains.Add(chain);
          Collect(block, chain);
          chain.__UpdateConnectionsBasedOnBlocks();
          _structure.Blocks.AddChain(chain);
          foreach (BuildingBlock b in chain) DoneBlocks.Add(b);
        }
      }
      return true;
    }

    protected override bool ExecuteCore()
    {
      CommonPre();
      foreach (var c in _chains)
      {
        foreach (BuildingBlock b in c)
          b.Chain = c;
        _structure.Blocks.AddChain(c);
      }
      return true;
    }

    private void CommonPre()
    {
      if (_block != null)
      {
        _connectedFaces.Clear();
        foreach (var bb in _connectedBlocks)
        {
          foreach (var face in bb.ConnectionFaces)
          {
            if (face.ConnectedBuildingBlock == _block)
            {
              face.UnregisterBuildingBlockConnection(_block);
              _connectedFaces.Add(face);
            }
          }
          bb.DetachConnectionsFrom(_block);
        }

        _structure.Blocks.RemoveChain(_chain);
      }
    }

    /// <summary>
    /// Depth-first recursion that adds each block reachable through Connections once, with
    /// chain.Contains stopping it on cycles.
    /// </summary>
    private void Collect(BuildingBlock block, BuildingBlockChain chain)
    {
      chain.AddBlock(block);
      foreach (var connection in block.Connections)
      {
        var otherBlock = connection.AnotherBlock(block);
        if (!chain.Contains(otherBlock))
          Collect(otherBlock, chain);
      }
    }
  }
}
