/*
 * Moves a block either in place or by deleting it and adding a replacement. A block alone in its
 * chain with no snap target only has its origin changed and its wireframe group shifted. Any other
 * case runs DeleteBuildingBlockCommand on the old block and AddBuildingBlockCommand on
 * _blockToPlace, then records the old chain and all resulting chains.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Commands;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks.Commands
{
  public class MoveBuildingBlockCommand : DynamicBatchCommand
  {
    private readonly BuildingBlockStructure _structure;
    private readonly BuildingBlock _blockToDelete;
    private readonly BuildingBlock _blockToPlace;
    private readonly BuildingBlock _snappedBlock;
    private readonly Vect3 _originalPosition;
    private readonly Vect3 _newPosition;

    public BuildingBlockChain OldChain;
    public List<BuildingBlockChain> NewChains;

    public MoveBuildingBlockCommand(BuildingBlockStructure structure, BuildingBlock blockToDelete, BuildingBlock blockToPlace, BuildingBlock snappedBlock)
    {
      _structure = structure;
      _blockToDelete = blockToDelete;
      _blockToPlace = blockToPlace;
      _snappedBlock = snappedBlock;
      // Both positions are captured here, before the move changes the origin of _blockToDelete.
      _originalPosition = _blockToDelete.Origo;
      _newPosition = _blockToPlace.Origo;
    }

    public Vect3 BlockOrigo
    {
      get { return _blockToDelete.Origo; }
      // Records the property change with the wireframe's UndoRedo before writing the value, then
      // invalidates the scene's blocks when a SceneUpdater is set.
      set
      {
        _structure.Wireframe.UndoRedo.AddChangedProperty(this, "BlockOrigo");
        _blockToDelete.Origo = value;
        _structure.Wireframe.SceneUpdater?.InvalidateBlocks();
      }
    }

    protected override bool FirstExecuteCore()
    {
      if (_blockToDelete.Chain.BlockCount == 1 && _snappedBlock == null)
      {
        ProcessAction(() => BlockOrigo = _newPosition);
        // The group moves by the difference of the positions: from (0,0,0) to (1000,0,0) it shifts
        // by (1000,0,0). OldChain and NewChains stay null on this path.
        _structure.Wireframe.MoveGroup(_blockToDelete.Chain.WireframeGroup, _newPosition - _originalPosition);
      }
      else
      {
        var deleteCmd = new DeleteBuildingBlockCommand(_structure, _blockToDelete);
        ProcessCommand(deleteCmd);
        ProcessCommand(new AddBuildingBlockCommand(_structure, _blockToPlace, _snappedBlock));

        OldChain = deleteCmd.OldChain;
        NewChains = new List<BuildingBlockChain>();
        NewChains.AddRange(deleteCmd.NewChains);
        NewChains.Add(_blockToPlace.Chain);
      }

      return true;
    }
  }
}
