using System;

namespace Kernel.dotnet
{
    /// <summary>
    /// The settings of the kernel's picker of stored data (which kind it lists, whether a new entry
    /// may be created there, whether dual colours are shown), the picker itself, and what was picked.
    /// </summary>
    public class H_WinFormPickerParametersPtr
    {
        private unsafe H_WinFormPickerParameters* pointer;

        public unsafe H_WinFormPickerParametersPtr(H_WinFormPickerParameters* t)
        {
            pointer = t;
        }

        public static unsafe H_WinFormPickerParametersPtr Create(ePermanentData type)
        {
            return new H_WinFormPickerParametersPtr(Module1.H_WinFormPickerParameters_Create((int)type));
        }

        public unsafe void SetAllowCreation(bool allow)
        {
            Module1.H_WinFormPickerParameters_SetAllowCreation(pointer, allow);
            GC.KeepAlive(this);
        }

        public unsafe void SetShowDualColor(bool show)
        {
            Module1.H_WinFormPickerParameters_SetShowDualColor(pointer, show);
            GC.KeepAlive(this);
        }

        /// <summary>Opens the picker; true when an entry was chosen.</summary>
        public unsafe bool Picker()
        {
            bool result = Module1.H_WinFormPickerParameters_Picker(pointer);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>The code of the chosen entry.</summary>
        public unsafe string GetSelected_Code_Id()
        {
            sbyte* code = Module1.H_WinFormPickerParameters_GetSelectedCode(pointer);
            GC.KeepAlive(this);
            return code == null ? null : new string(code);
        }
    }
}
