/*
 * Runs AddBuildingBlockAction inside a batch command, then builds the model for the block's chain.
 * The model step has to come after the action, because the chain is read from _block.Chain, which
 * is only known once the block has been added.
 */
using Kernel.dotnet.Utils.Commands;

namespace Kernel.dotnet.ParametricBlocks.Commands
{
  public class AddBuildingBlockCommand : DynamicBatchCommand
  {
    private readonly BuildingBlockStructure _structure;
    private readonly BuildingBlock _block;
    private readonly BuildingBlock _snappedBlock;

    public AddBuildingBlockCommand(BuildingBlockStructure structure, BuildingBlock block, BuildingBlock snappedBlock = null)
    {
      _structure = structure;
      _block = block;
      _snappedBlock = snappedBlock;
    }

    protected override bool FirstExecuteCore()
    {
      ProcessCommand(new AddBuildingBlockAction(_structure, _block, _snappedBlock));
      _structure.Blocks.CreateModelFromChain(_block.Chain);

      return true;
    }
  }
}
