/*
 * Deletes a block through DeleteBuildingBlockAction, then drops the model of the old chain and
 * builds a model for each chain the deletion split off. OldChain and NewChains copy what the
 * action recorded and stay null until the first run. A null block makes the run return false
 * without doing anything.
 */
using Kernel.dotnet.Utils.Commands;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks.Commands
{
  public class DeleteBuildingBlockCommand : DynamicBatchCommand
  {
    private readonly BuildingBlockStructure _structure;
    private readonly BuildingBlock _block;

    public BuildingBlockChain OldChain;
    public IEnumerable<BuildingBlockChain> NewChains;

    public DeleteBuildingBlockCommand(BuildingBlockStructure structure, BuildingBlock block)
    {
      _structure = structure;
      _block = block;
    }

    protected override bool FirstExecuteCore()
    {
      if (_block != null)
      {
        var deletecmd = new DeleteBuildingBlockAction(_structure, _block);
        ProcessCommand(deletecmd);
        OldChain = deletecmd.OldChain;
        NewChains = deletecmd.NewChains;

        _structure.Blocks.RemoveChainModel(deletecmd.OldChain);
        foreach (var chain in deletecmd.NewChains)
        {
          _structure.Blocks.CreateModelFromChain(chain);
        }

        return true;
      }
      else
        return false;
    }
  }
}
