using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Kernel.dotnet
{
    public partial class H_DbIdPtr : ObservableObject, IDisposable
    {
        public unsafe H_DbIdPtr(DbId* t) : base(t) { }

        /// <summary>A new native id holding the code; Release or Dispose frees it.</summary>
        public unsafe H_DbIdPtr(string code) : base((DbId*)Module1.CreateDbId())
        {
            this.Code = code;
        }

        /// <summary>The record's code; writing it changes the native id and tells the bindings.</summary>
        public unsafe string Code
        {
            get
            {
                string code = new string((sbyte*)Module1.H_DbId_GetCode(pointer));
                GC.KeepAlive(this);
                return code;
            }
            set
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(value ?? string.Empty);
                try
                {
                    Module1.H_DbId_SetCode(pointer, (sbyte*)text);
                }
                finally
                {
                    Marshal.FreeHGlobal(text);
                }
                GC.KeepAlive(this);
                OnPropertyChanged("Code");
            }
        }

        /// <summary>The id as text, its parts joined by the separator.</summary>
        public unsafe string AsText(string separator)
        {
            IntPtr sep = Marshal.StringToHGlobalAnsi(separator);
            try
            {
                string text = new string((sbyte*)Module1.H_DbId_AsText(pointer, (sbyte*)sep));
                GC.KeepAlive(this);
                return text;
            }
            finally
            {
                Marshal.FreeHGlobal(sep);
            }
        }

        /// <summary>
        /// Opens the kernel's picker on the records of the type (within the group of from, when
        /// given); a pick sets this id and returnCode, and gives true. A failure's text goes to
        /// returnCode when nothing was picked.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool OpenPicker(ePermanentData type, H_DbIdPtr from, ref string returnCode)
        {
            sbyte* text = null;
            bool picked = Module1.H_DbId_OpenPicker(pointer, (int)type, from == null ? null : from.ToPointer(), &text);
            GC.KeepAlive(from);
            GC.KeepAlive(this);
            if (text != null)
                returnCode = new string(text);
            if (picked)
                OnPropertyChanged("Code");
            return picked;
        }

        /// <summary>
        /// The kernel's picker with a filter: opens on code within filter, and on a pick gives the
        /// picked code and the filter the user left; withFilter false opens it without the filter.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static unsafe bool PickerWithFilter(ePermanentData type, ref string code, ref string filter, bool withFilter)
        {
            using (H_DbIdPtr id = new H_DbIdPtr(code))
            {
                IntPtr f = Marshal.StringToHGlobalAnsi(filter ?? string.Empty);
                try
                {
                    sbyte* newFilter = null;
                    if (!Module1.H_DbId_PickerWithFilter(id.ToPointer(), (int)type, (sbyte*)f, withFilter, &newFilter))
                        return false;
                    code = id.Code;
                    if (newFilter != null)
                        filter = new string(newFilter);
                    return true;
                }
                finally
                {
                    Marshal.FreeHGlobal(f);
                }
            }
        }

        /// <summary>The kernel's piece article picker on the articles that this choice allows; true on a pick.</summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool OpenPickerPieceArticleAllowedWithChoiceDbId()
        {
            bool picked = Module1.H_DbId_OpenPickerPieceArticleAllowedWithChoice(pointer);
            GC.KeepAlive(this);
            return picked;
        }

        public void Dispose()
        {
            Release();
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
