using System;
using Kernel.dotnet.Error;

namespace Kernel.dotnet.Framework
{
  public partial class InfillTypeReferencePtr
  {
    /// <summary>
    /// Reads the type back from the native infill type: its own node, edge, infill and composition
    /// types (the lists are made on the first read and filled again on each later one), and the
    /// names of its four edge types.
    /// </summary>
    protected override unsafe void UpdateData()
    {
      base.UpdateData();
      H_TypeReferenceInfill* infill = Module1.gbp(this.pointer);
      if (this.nodeTypeReferenceList == null)
      {
        this.nodeTypeReferenceList = new NodeTypeReferenceList(Module1.TypeReferenceInfill_NodeTypes(infill));
        this.edgeTypeReferenceList = new EdgeTypeReferenceList(Module1.TypeReferenceInfill_EdgeTypes(infill));
        this.infillTypeReferenceList = new InfillTypeReferenceList(Module1.TypeReferenceInfill_InfillTypes(infill));
        this.compositionTypeReferenceList = new CompositionTypeReferenceList(Module1.TypeReferenceInfill_CompositionTypes(infill));
      }
      else
      {
        this.nodeTypeReferenceList.update();
        this.edgeTypeReferenceList.update();
        this.infillTypeReferenceList.update();
        this.compositionTypeReferenceList.update();
      }
      this.mEdgeBottomName = new string(Module1.TypeReferenceInfill_EdgeTypeName(infill, 0));
      this.mEdgeRightName = new string(Module1.TypeReferenceInfill_EdgeTypeName(infill, 1));
      this.mEdgeTopName = new string(Module1.TypeReferenceInfill_EdgeTypeName(infill, 2));
      this.mEdgeLeftName = new string(Module1.TypeReferenceInfill_EdgeTypeName(infill, 3));
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Updates the model objects of the types that this infill type holds; their errors are added
    /// to errors. True when every one succeeded.
    /// </summary>
    private bool UpdateModelObjectChildren(FrameworkPtr framework, M_Error errors)
    {
      bool succeeded = true;
      foreach (NodeTypeReferencePtr nodeType in this.nodeTypeReferenceList)
      {
        succeeded &= nodeType.UpdateModelObject(framework);
        errors.AppendErrors(nodeType.Errors.GetErrors());
      }
      foreach (EdgeTypeReferencePtr edgeType in this.edgeTypeReferenceList)
      {
        succeeded &= edgeType.UpdateModelObject(framework);
        errors.AppendErrors(edgeType.Errors.GetErrors());
      }
      foreach (InfillTypeReferencePtr infillType in this.infillTypeReferenceList)
      {
        succeeded &= infillType.UpdateModelObject(framework);
        errors.AppendErrors(infillType.Errors.GetErrors());
      }
      return succeeded;
    }
  }
}
