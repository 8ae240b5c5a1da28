/*
 * Adds a block to the structure's blocks, optionally snapped to another block. The first run
 * assigns a fresh ID, lets AddBlock choose the chain, and remembers that chain and the connection
 * joining the block to the snapped block. ExecuteCore re-adds the same block with those stored
 * values and does not assign a new ID.
 */
using Kernel.dotnet.Utils.Commands;

namespace Kernel.dotnet.ParametricBlocks.Commands
{
  public class AddBuildingBlockAction : Command
  {
    private readonly BuildingBlock _block;
    private readonly BuildingBlock _snappedBlock;
    private BuildingBlockChain _chain;
    private readonly BuildingBlockStructure _structure;
    private Connection _connection;

    public AddBuildingBlockAction(BuildingBlockStructure structure, BuildingBlock block, BuildingBlock snappedBlock = null)
    {
      _structure = structure;
      _block = block;
      _snappedBlock = snappedBlock;
    }

    protected override bool FirstExecuteCore()
    {
      _block.ID = _structure.Blocks.GetNextBlockID();
      _chain = _structure.Blocks.AddBlock(_block, _snappedBlock, null);
      foreach (var connection in _block.Connections)
      {
        if (connection.Connects(_block, _snappedBlock))
        {
          _connection = connection;
          break;
        }
      }

      return true;
    }

    protected override bool ExecuteCore()
    {
      if (_snappedBlock != null)
        _structure.Blocks.AddBlock(_block, _snappedBlock, _connection);
      else
        _structure.Blocks.AddBlock(_block, _chain);
      return true;
    }
  }
}
