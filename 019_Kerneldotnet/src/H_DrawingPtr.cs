using Kernel.dotnet.SceneGraph;
using System;

namespace Kernel.dotnet
{
  public partial class H_DrawingPtr : DrawingBase
  {
      public unsafe H_DrawingPtr(H_Drawing* t) : base(t) { }

    /// <summary>True once the drawing has been released (or was never made).</summary>
    public unsafe bool is_nullptr()
    {
      bool result = this.pointer == null;
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Removes the element from the native drawing only; the element wrapper keeps its own pointer.
    /// </summary>
    public unsafe void RemoveHgBase(HG_BasePtr hgBasePtr)
    {
      Module1.ixh(this.pointer, hgBasePtr.ToPointer());
      GC.KeepAlive(this);
    }
  }
}
