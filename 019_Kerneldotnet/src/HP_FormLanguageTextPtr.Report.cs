using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// A stored text (a report form) of the database: found by its code, with its description,
    /// its history of changes, and stored back compressed.
    /// </summary>
    public partial class HP_FormLanguageTextPtr
    {
        /// <summary>The stored text of the given code, null when there is none.</summary>
        public static unsafe HP_FormLanguageTextPtr Get(string code)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(code ?? string.Empty);
            try
            {
                HP_FormLanguageText* form = Module1.HP_FormLanguageText_get((sbyte*)text);
                return form == null ? null : new HP_FormLanguageTextPtr(form);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }

        public unsafe string GetCode()
        {
            string result = toString(Module1.HP_FormLanguageText_getCode(pointer));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe string GetDescription()
        {
            string result = toString(Module1.HP_FormLanguageText_getDescription(pointer));
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Sets the description; with store it is written to the database at once.</summary>
        public unsafe void SaveDescription(string description, bool store)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(description ?? string.Empty);
            try
            {
                Module1.HP_FormLanguageText_setDescription(pointer, (sbyte*)text, store);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Opens the kernel's history dialog; true when the history was changed.</summary>
        public unsafe bool EditHistory()
        {
            bool result = Module1.HP_FormLanguageText_editHistory(pointer);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Opens the kernel's description dialog; the new description, null when cancelled.</summary>
        public unsafe string EditDescriptions()
        {
            string result = toString(Module1.HP_FormLanguageText_editDescriptions(pointer));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe string GetLastHistory()
        {
            string result = toString(Module1.HP_FormLanguageText_getLastHistory(pointer));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe HP_BasisPtr GetHistory()
        {
            HP_BasisPtr result = new HP_BasisPtr(Module1.HP_FormLanguageText_getHistory(pointer));
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Stores the text compressed, without a history entry; true when it was stored.</summary>
        public bool CompressAndStore()
        {
            return CompressAndStoreWithHistory(null);
        }

        /// <summary>Stores the text compressed, adding the history entry when one is given.</summary>
        public unsafe bool CompressAndStoreWithHistory(string history)
        {
            IntPtr text = history == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(history);
            try
            {
                bool result = Module1.HP_FormLanguageText_compressAndStore(pointer, (sbyte*)text);
                GC.KeepAlive(this);
                return result;
            }
            finally
            {
                if (text != IntPtr.Zero)
                    Marshal.FreeHGlobal(text);
            }
        }

        private static unsafe string toString(sbyte* text)
        {
            return text == null ? null : new string(text);
        }
    }

    /// <summary>The history of a stored text: its changes, each with a date and a description.</summary>
    public class HP_BasisPtr
    {
        private unsafe HP_Basis* pointer;

        public unsafe HP_BasisPtr(HP_Basis* t)
        {
            pointer = t;
        }

        public unsafe List<HP_ChangePtr> GetChanges()
        {
            var result = new List<HP_ChangePtr>();
            int count = pointer == null ? 0 : Module1.HP_Basis_getChangeCount(pointer);
            for (int i = 0; i < count; i++)
                result.Add(new HP_ChangePtr(Module1.HP_Basis_getChange(pointer, i)));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void Release()
        {
            if (pointer != null)
                Module1.destroy_PtObject((PtObject*)pointer, 0L);
            GC.KeepAlive(this);
        }
    }
}
