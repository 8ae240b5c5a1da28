using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Kernel.dotnet
{
    public partial class H_DbIdPtr : ObservableObject
    {
	public static H_DbIdPtr Create(string code)
{
return new H_DbIdPtr(code);
}
/// <summary>
/// Passes a throwaway error string, so any failure text from the full overload is discarded and
/// only the returned flag reaches the caller.
/// </summary>
[return: MarshalAsAttribute(UnmanagedType.U1)]
public bool OpenPicker(ePermanentData type, H_DbIdPtr groupName)
{
string error;
error = null;
return OpenPicker(type, groupName, ref error);
}
[return: MarshalAsAttribute(UnmanagedType.U1)]
public bool OpenPicker(ePermanentData type)
{
string error;
error = null;
// No group is passed, so the picker opens without a group restriction.
return OpenPicker(type, null, ref error);
}
[return: MarshalAsAttribute(UnmanagedType.U1)]
public unsafe bool IsValid()
{
// Valid only when the native check returns zero; any non-zero status means invalid.
bool ret_ = Module1.hbi(pointer) == 0;
// Keeps this wrapper reachable until the native call returns, so a finalizer cannot release the
// handle mid-call.
GC.KeepAlive(this);
return ret_;
}
[return: MarshalAsAttribute(UnmanagedType.U1)]
public unsafe bool IsClient()
{
bool ret_ = Module1.ixg(pointer, Module1.NoError()) == (int)1;
GC.KeepAlive(this);
return ret_;
}
public string AsText()
{
// Uses "/" as the default separator.
return AsText("/");
}
[return: MarshalAsAttribute(UnmanagedType.U1)]
public unsafe bool HasInvalidCharacter()
{
bool ret_ = Module1.ixf(pointer);
GC.KeepAlive(this);
return ret_;
}
    }
}
