using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.GlassIO
{
    // What the glass Excel export and import windows (047 ExcelIO) ask of HN_GlassIO beside
    // Kernel.dotnet_managed.winmd.cs.
    public partial class HN_GlassIO
    {
        /// <summary>
        /// The glasses of the database that can be exported; a glass the kernel cannot read comes
        /// with its error message instead of a description and supplier.
        /// </summary>
        public unsafe List<Glass4Export> GetGlass4Export()
        {
            var glasses = new List<Glass4Export>();
            int count = Module1.GlassIO_GlassCount();
            for (int i = 0; i < count; i++)
            {
                string dbId = Marshal.PtrToStringAnsi((IntPtr)Module1.GlassIO_GlassId(i)) ?? "";
                string error = Marshal.PtrToStringAnsi((IntPtr)Module1.GlassIO_GlassError(i));
                glasses.Add(error != null
                    ? new Glass4Export(dbId, error)
                    : new Glass4Export(dbId, Marshal.PtrToStringAnsi((IntPtr)Module1.GlassIO_GlassDescription(i)) ?? "", Marshal.PtrToStringAnsi((IntPtr)Module1.GlassIO_GlassSupplier(i)) ?? ""));
            }
            GC.KeepAlive(this);
            return glasses;
        }

        /// <summary>
        /// Fills the export with the data of the given glasses, in the given language; ExportGlass
        /// then writes it to the file.
        /// </summary>
        public unsafe void CollectGlassDataForExport(List<string> glassIds, int languageId)
        {
            if (m_melbetro == null)
                m_melbetro = Module1.GlassIO_NewExport();
            foreach (string id in glassIds)
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(id);
                try
                {
                    Module1.GlassIO_AddGlass(m_melbetro, (sbyte*)text, languageId);
                }
                finally
                {
                    Marshal.FreeHGlobal(text);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the glass rows of the Excel file and hands each to the kernel, which writes it into
        /// the database; the result of each row by its number (the first data row is 1).
        /// </summary>
        public unsafe Dictionary<int, HN_ImportInfo> CollectGlassDataForImport(string filePath)
        {
            var result = new Dictionary<int, HN_ImportInfo>();
            List<Dictionary<string, string>> rows = MelbeTro.ExcelReader.ParseFile(filePath);
            for (int r = 0; r < rows.Count; r++)
            {
                HN_ImportInfo info = new HN_ImportInfo();
                foreach (KeyValuePair<string, string> cell in rows[r])
                {
                    IntPtr name = Marshal.StringToHGlobalAnsi(cell.Key);
                    IntPtr value = Marshal.StringToHGlobalAnsi(cell.Value);
                    Module1.GlassIO_SetImportValue((sbyte*)name, (sbyte*)value);
                    Marshal.FreeHGlobal(name);
                    Marshal.FreeHGlobal(value);
                }
                sbyte* message = Module1.GlassIO_ImportRow();
                if (message != null)
                {
                    info.ImportExitCode = HN_ImportInfo.ExitCode.Error;
                    info.InformationSteps.Add(new string(message));
                }
                result.Add(r + 1, info);
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
