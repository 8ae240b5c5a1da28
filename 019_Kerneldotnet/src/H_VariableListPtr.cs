/*
 * Wraps a native variable list and lets it be walked as (name, value) tuples. Its enumerator makes
 * a native iterator on the first MoveNext, advances it on later calls, and stops once the step
 * count reaches the list size, so the list should not change during a walk. Release and Dispose
 * destroy the native list the wrapper points to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public partial class H_VariableListPtr : VariableListBase, IEnumerable<Tuple<string, H_ValuePtr>>, IDisposable
  {
      public unsafe H_VariableListPtr(H_VariableList* t) : base(t) { }

    /// <summary>A new empty native list that this wrapper owns; Release or Dispose frees it.</summary>
    public static unsafe H_VariableListPtr Create()
    {
      return new H_VariableListPtr(Module1.CreateVariableList());
    }

    /// <summary>Records a variable whose value could not be made, so that it is known by name.</summary>
    public unsafe void appendFailed(string variableName)
    {
      // The name is copied to an ANSI buffer for the kernel, and the finally block frees it even
      // if the call throws.
      IntPtr name = Marshal.StringToHGlobalAnsi(variableName);
      try
      {
        Module1.H_VariableList_AppendFailed((gv*) this.pointer, (sbyte*) name);
      }
      finally
      {
        Marshal.FreeHGlobal(name);
      }
      GC.KeepAlive(this);
    }

    /// <summary>Destroys the native list; a second call does nothing.</summary>
    public unsafe void Release()
    {
      // Nulling the pointer makes a repeated Release or Dispose do nothing.
      if (this.pointer != null)
        Module1.DestroyVariableList(this.pointer);
      this.pointer = null;
    }

    public void Dispose()
    {
      this.Release();
    }
    public unsafe int Size()
    {
      // The kernel counts the list on each call; MoveNext uses this count as its bound.
      int size = Module1.hzc((gv*)this.pointer);
      GC.KeepAlive(this);
      return size;
    }

    public H_ValuePtr find_variable(string variableName, H_ErrorPtr error)
    {
      // Both flags are passed as false to the fuller overload.
      return this.find_variable(variableName, error, false, false);
    }

    public virtual IEnumerator<Tuple<string, H_ValuePtr>> GetEnumerator()
    {
      // Each call returns an independent enumerator with its own native iterator.
      return new H_VariableListPtr.enumerator(this);
    }

    public virtual IEnumerator GetEnumerator2()
    {
      return new H_VariableListPtr.enumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator2();
    }

    public partial class enumerator : IEnumerator<Tuple<string, H_ValuePtr>>
    {
      public H_VariableListPtr h_variableListPtrInst;
      public unsafe std.ko* Iterator;

      public unsafe enumerator(H_VariableListPtr myArr)
      {
        this.h_variableListPtrInst = myArr;
        this.Iterator = null;
      }

      // Position in the list: the native iterator is advanced once per step and the count bounds it.
      int _position = -1;

      public virtual unsafe bool MoveNext()
      {
        // The first call builds a fresh iterator at the start of the list; only later calls
        // advance it.
        if (_position < 0)
          Reset();
        else
          Module1.H_VariableListIterator_next(this.Iterator);
        _position++;
        GC.KeepAlive(this);
        // Example: with Size 2, successive calls return true at positions 0 and 1 and false at
        // position 2.
        return _position < this.h_variableListPtrInst.Size();
      }

      public virtual unsafe Tuple<string, H_ValuePtr> Current
      {
        get
        {
          // This is valid only after MoveNext has returned true; each read wraps the iterator's
          // current name and value in new objects.
          string name = new string(Module1.H_VariableListIterator_name(this.Iterator));
          H_ValuePtr value = new H_ValuePtr(Module1.H_VariableListIterator_value(this.Iterator));
          GC.KeepAlive(this);
          return Tuple.Create(name, value);
        }
      }

      object IEnumerator.Current
      {
        get
        {
          return Current;
        }
      }

      public virtual unsafe void Reset()
      {
        Module1.delete((void*) this.Iterator, 8UL);
        std.ko* variableIteratorPtr = (std.ko*) Module1.@new(8UL);
        // If building the iterator throws, the finally block frees the raw 8-byte block before the
        // exception leaves.
        bool iteratorConstructed = false;
        std.ko* variableIteratorPtr1;
        try
        {
          if ((IntPtr) variableIteratorPtr != IntPtr.Zero)
            variableIteratorPtr1 = Module1.gac((gv*) this.h_variableListPtrInst.ToPointer(), variableIteratorPtr);
          else
            variableIteratorPtr1 = null;
          iteratorConstructed = true;
        }
        finally
        {
          if (!iteratorConstructed)
            Module1.delete((void*) variableIteratorPtr, 8UL);
        }
        this.Iterator = variableIteratorPtr1;
        GC.KeepAlive(this);
      }

      private unsafe void DeleteIterator()
      {
        Module1.delete((void*) this.Iterator, 8UL);
        GC.KeepAlive((object) this);
      }

      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          Module1.delete((void*) this.Iterator, 8UL);
          // The pointer is cleared so the freed iterator is not used again.
          this.Iterator = null;
          GC.KeepAlive(this);
        }
      }

      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
    }
  }
}
