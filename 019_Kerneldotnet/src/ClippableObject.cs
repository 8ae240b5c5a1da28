/*
 * Supplies default clipboard behaviour for wrappers over a native type reference. A copy counts as
 * one item, InitElement does nothing, the buffer size comes from the kernel, and GetTypeName
 * throws unless a subclass overrides it.
 */
using Kernel.dotnet.SceneGraph;
using System;

namespace Kernel.dotnet
{
  public class ClippableObject : NativeObject, IClippable
  {
    public virtual string GetTypeName()
    {
      throw new Exception("An error occured in the application");
    }

    public virtual unsafe int BufferSize()
    {
      uint size = Module1.gad((H_MemoryItem*) this.ToPointer());
      GC.KeepAlive(this);
      return (int) size;
    }

    public virtual int CountItemsCopy()
    {
      return 1;
    }

    public virtual void InitElement()
    {
    }
  }
}
