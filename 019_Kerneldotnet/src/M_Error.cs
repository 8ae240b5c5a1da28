/*
 * Extends the error wrapper with a Changed event and convenience calls. Clear empties the native
 * list and the managed entries, then notifies listeners. The Append overloads turn an int id into
 * an ObjectId, and the RemoveDuplicate calls ask the kernel to drop repeated entries. Disposing by
 * either path calls Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public partial class M_Error : H_ErrorPtr, System.IDisposable
  {
    private ErrorEventHandler changedHandler;

    public event ErrorEventHandler Changed
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        // The synchronized accessors lock on this instance, so concurrent subscribe and
        // unsubscribe calls do not lose handlers.
        this.changedHandler = (ErrorEventHandler)System.Delegate.Combine(this.changedHandler, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.changedHandler = (ErrorEventHandler)System.Delegate.Remove(this.changedHandler, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected void raise_Changed(object value0, Kernel.dotnet.Error.Error value1)
    {
      // Copying the handler to a local first means a handler removed meanwhile cannot leave it
      // null between the check and the call.
      ErrorEventHandler eventDelegate = this.changedHandler;
      if (eventDelegate != null)
        eventDelegate(value0, value1);
    }

    private void OnDispose()
    {
      this.Release();
    }

    private void OnFinalize()
    {
      this.Release();
    }

    public unsafe void Clear()
    {
      Module1.gwl(this.pointer);
      this.ClearEntries();
      ErrorEventHandler eventDelegate = this.changedHandler;
      if (eventDelegate == null)
        return;
      // Listeners receive this instance as sender and a null error when the list is cleared.
      eventDelegate(this, null);
    }

    public void AppendError(int id, string message)
    {
      this.AppendError(new Kernel.dotnet.Error.ObjectId(id), message);
    }

    public void AppendExtraWarning(int id, string message)
    {
      this.AppendExtraWarning(new Kernel.dotnet.Error.ObjectId(id), message);
    }

    public void AppendExtraInfo(int id, string message)
    {
      this.AppendExtraInfo(new Kernel.dotnet.Error.ObjectId(id), message);
    }

    public unsafe void RemoveDuplicateError()
    {
      Module1.inu(this.pointer);
      GC.KeepAlive(this);
    }

    public unsafe void RemoveDuplicateExtraWarning()
    {
      Module1.ins(this.pointer);
      GC.KeepAlive(this);
    }

    public unsafe void RemoveDuplicateExtraInfo()
    {
      Module1.inr(this.pointer);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches end in Release, so disposing and finalizing free the same way.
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
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
