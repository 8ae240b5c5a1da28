using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the variable expression editor (050) asks of a record id beside H_DbIdPtr.cs: its code to
    // read and write, the kernel's pickers with a filter and of the piece articles a choice allows,
    // and Dispose for the ids it makes in a using block.
    public partial class H_DbIdPtr : IDisposable
    {
        /// <summary>The record's code; writing it changes the native id and tells the bindings.</summary>
        public unsafe string Code
        {
            get
            {
                return AsText();
            }
            set
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(value ?? string.Empty);
                try
                {
                    Module1.DbId_SetText(pointer, (sbyte*)text);
                }
                finally
                {
                    Marshal.FreeHGlobal(text);
                }
                GC.KeepAlive(this);
                OnPropertyChanged("Code");
            }
        }

        /// <summary>
        /// The kernel's picker with a filter: opens on code within filter, and on a pick gives the
        /// picked code and the filter the user left; withFilter false opens it without the filter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool PickerWithFilter(ePermanentData type, ref string code, ref string filter, bool withFilter)
        {
            using (H_DbIdPtr id = new H_DbIdPtr(code))
            {
                IntPtr f = Marshal.StringToHGlobalAnsi(filter ?? string.Empty);
                try
                {
                    sbyte* newFilter = null;
                    if (!Module1.DbId_PickerWithFilter(id.ToPointer(), (int)type, (sbyte*)f, withFilter, &newFilter))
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
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenPickerPieceArticleAllowedWithChoiceDbId()
        {
            bool picked = Module1.DbId_OpenPickerPieceArticleAllowedWithChoice(pointer);
            GC.KeepAlive(this);
            return picked;
        }

        public void Dispose()
        {
            Release();
        }
    }
}
