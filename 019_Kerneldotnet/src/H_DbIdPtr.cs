using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Kernel.dotnet
{
    public partial class H_DbIdPtr : ObservableObject
    {
public unsafe H_DbIdPtr(DbId* t) : base(t)
{
}
/// <summary>
/// A new native id that holds the given code.
/// </summary>
public unsafe H_DbIdPtr(string code) : base((DbId*)Module1.@new(64uL))
{
IntPtr text = Marshal.StringToHGlobalAnsi(code);
Module1.DbId_SetText(pointer, (sbyte*)text);
Marshal.FreeHGlobal(text);
}
/// <summary>
/// The kernel's picker of this type of data (within the group, when one is given) sets this id;
/// false when nothing was picked, and then error holds the kernel's reason, if it gave one.
/// </summary>
[return: MarshalAsAttribute(UnmanagedType.U1)]
public unsafe bool OpenPicker(ePermanentData type, H_DbIdPtr groupName, ref string error)
{
sbyte* reason = null;
bool picked = Module1.DbId_OpenPicker(pointer, (CCS_pt_type)type, groupName == null ? null : groupName.ToPointer(), &reason);
if (!picked && reason != null)
error = new string(reason);
GC.KeepAlive(this);
return picked;
}
/// <summary>
/// The id's code, its parts joined by the separator.
/// </summary>
public unsafe string AsText(string separator)
{
IntPtr text = Marshal.StringToHGlobalAnsi(separator);
string result = Marshal.PtrToStringAnsi(Module1.DbId_AsText(pointer, (sbyte*)text));
Marshal.FreeHGlobal(text);
GC.KeepAlive(this);
return result ?? "";
}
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
bool ret_ = Module1.ixg(pointer, Module1.NoError()) == 1;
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
