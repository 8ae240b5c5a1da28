using Kernel.dotnet.SceneGraph;
using System;

namespace Kernel.dotnet
{
  public class H_DrawingPtr : DrawingBase
  {
      public unsafe H_DrawingPtr(H_Drawing* t) : base(t) { }
    /// <summary>
    /// Removes the element from the native drawing only; the element wrapper keeps its own pointer.
    /// </summary>
    public unsafe void RemoveHgBase(HG_BasePtr hgBasePtr)
    {
      Module1.ixh(this.pointer, hgBasePtr.ToPointer());
      GC.KeepAlive((object) this);
    }
  }
}
