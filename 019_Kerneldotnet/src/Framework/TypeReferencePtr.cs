/*
 * Base wrapper for a native framework type reference. It owns an error list and caches the
 * reference's name, description, code, subtype and editability. UpdateData refreshes that cache
 * from the kernel; until it runs, the cached strings are null. IsUsed instead goes to the kernel
 * on every read and write. Dispose, Release and the finalize path all end by releasing the error
 * list.
 */
using Kernel.dotnet.SceneGraph;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  public partial class TypeReferencePtr : ClippableObject, IDisposable
  {
    private string name;
    private string description;
    private string idCode;
    private int subType;
    private M_Error errors;
    private bool isEditable;

    private void OnDispose()
    {
      this.errors.Release();
      GC.KeepAlive(this);
    }

    private void OnFinalize()
    {
      this.errors.Release();
      GC.KeepAlive(this);
    }

    public unsafe TypeReferencePtr(H_FrameworkTypeReference* typeReference)
    {
      // The pointer goes into NativeObject's protected field; derived constructors then call
      // UpdateData to fill the cache.
      this.pointer = typeReference;
      this.errors = new M_Error();
    }

    /// <summary>
    /// Reads the cached name, description, code, subtype and editability back from the native
    /// type reference.
    /// </summary>
    protected virtual unsafe void UpdateData()
    {
      // A null native string becomes empty, so Name, Description and IDcode are never null once
      // this has run.
      this.name = Marshal.PtrToStringAnsi((IntPtr) Module1.TypeReference_GetName(this.pointer)) ?? "";
      this.description = Marshal.PtrToStringAnsi((IntPtr) Module1.TypeReference_GetDescription(this.pointer)) ?? "";
      this.idCode = Marshal.PtrToStringAnsi((IntPtr) Module1.TypeReference_GetIDCode(this.pointer)) ?? "";
      this.subType = Module1.TypeReference_GetSubType(this.pointer);
      this.isEditable = Module1.TypeReference_IsEditable(this.pointer);
      GC.KeepAlive(this);
    }

    public virtual void Release()
    {
      this.errors.Release();
    }

    public string Name
    {
      get
      {
        return this.name;
      }
    }

    public string Description
    {
      get
      {
        return this.description;
      }
    }

    public string IDcode
    {
      get
      {
        return this.idCode;
      }
    }

    public int SubType
    {
      get
      {
        return this.subType;
      }
    }

    public M_Error Errors
    {
      get
      {
        return this.errors;
      }
    }

    public bool Editable
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.isEditable;
      }
    }

    public unsafe bool IsUsed
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Nothing is cached here: the flag is read from, and written to, the native object each
        // time.
        bool used = Module1.fzx(this.pointer);
        GC.KeepAlive(this);
        return used;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        Module1.fzy(this.pointer, value);
        GC.KeepAlive(this);
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.OnDispose();
      }
      else
      {
        this.OnFinalize();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Dispose(true) has already released the error list, so finalization is suppressed.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
