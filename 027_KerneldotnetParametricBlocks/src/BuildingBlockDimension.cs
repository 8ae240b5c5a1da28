/*
 * Stores a building block's dimension in a memory buffer and restores it, referring to the owning
 * block by its index in the linker's building block list. Read must consume fields in exactly the
 * order Write emits them: version byte, object index, End, EndRef, lockable flag, locked flag,
 * Start, StartRef. Both stop at once when the buffer already has an error, and both report failure
 * if any field access sets it.
 */
using System;

using Kernel.dotnet.Utils;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.ParametricBlocks {
  public class BuildingBlockDimension : ParametricObjectDimension{
    public BuildingBlockDimension() {
    }

    public BuildingBlockDimension(BuildingBlockDimension dim, ParametricObject obj) : base(dim, obj){}

    public BuildingBlockDimension(Vect3 startRef, Vect3 endRef, Vect3 offset, ObjectParameter param, ParametricObject obj, bool isLockable = false, bool isLocked = false) : base(startRef, endRef, offset, param, obj, isLockable, isLocked) { }

    public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker) {
      if (buffer.error()) {
        return (false);
      }

      byte version = buffer.readByte("Version");

      // The index is the one Write took from the same linker list, so that list must hold the
      // blocks in the same order when loading. The linker must be a BuildingBlockContextLinker.
      Object = (linker as BuildingBlockContextLinker).buildingBlocks[buffer.readInt32("ObjectRef")];
      Vect3 end = new Vect3();
      end.Read(buffer);
      End = end;
      Vect3 endRef = new Vect3();
      endRef.Read(buffer);
      EndRef = endRef;
      IsLockable = buffer.readBool("IsLockable");
      IsLocked = buffer.readBool("IsLocked");
      Vect3 start = new Vect3();
      start.Read(buffer);
      Start = start;
      Vect3 startRef = new Vect3();
      startRef.Read(buffer);
      StartRef = startRef;

      return (!buffer.error());
    }

    public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker) {
      if (buffer.error()) {
        return (false);
      }

      buffer.writeByte(0, "Version");

      // The stored reference is a position in the linker's list, not the object itself, which lets
      // Read find the block again by index.
      buffer.writeInt32((linker as BuildingBlockContextLinker).buildingBlocks.IndexOf(Object as BuildingBlock), "ObjectRef");
      End.Write(buffer);
      EndRef.Write(buffer);
      buffer.writeBool(IsLockable, "IsLockable");
      buffer.writeBool(IsLocked, "IsLocked");
      Start.Write(buffer);
      StartRef.Write(buffer);

      return (!buffer.error());
    }
  }
}
