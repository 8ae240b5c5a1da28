// Stand-in for the native kernel functions that the wrappers which 047_PresentationWPF's windows
// read call (cost and layer names, Excel header titles, choice texts). The stand-in holds no CAD
// data: a name is empty until one is written into the record.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static readonly Dictionary<IntPtr, IntPtr> recordTexts = new Dictionary<IntPtr, IntPtr>();

    private static sbyte* RecordText(void* record)
    {
        lock (recordTexts) { IntPtr t; return recordTexts.TryGetValue((IntPtr)record, out t) ? (sbyte*)t : null; }
    }

    private static void SetRecordText(void* record, sbyte* text)
    {
        lock (recordTexts)
        {
            IntPtr old;
            if (recordTexts.TryGetValue((IntPtr)record, out old)) Marshal.FreeHGlobal(old);
            recordTexts[(IntPtr)record] = Marshal.StringToHGlobalAnsi(text == null ? "" : new string(text));
        }
    }

    internal static sbyte* Cost_GetName(H_Cost* cost) { return RecordText(cost); }
    internal static sbyte* ExcelHeader_GetTitle(H_ExcelHeader* header) { return RecordText(header); }
    internal static void ExcelHeader_SetTitle(H_ExcelHeader* header, sbyte* title) { SetRecordText(header, title); }

    internal static sbyte* GetDimensionPrefix(H_CrossSectionDimensionConfig* config) { return RecordText(config); }
    internal static void SetDimensionPrefix(H_CrossSectionDimensionConfig* config, sbyte* prefix) { SetRecordText(config, prefix); }
    internal static sbyte* GetDimensioningFontName(H_DimensioningConfig* config) { return RecordText(config); }
    internal static void SetDimensioningFontName(H_DimensioningConfig* config, sbyte* name) { SetRecordText(config, name); }

    // A choice has one text per value; the stand-in keeps no translations, so each language reads it.
    internal static IntPtr H_Choice8_GetText(H_Choice8* choice, Kernel.dotnet.eLanguageCode language, int index)
    {
        int count = H_Choice8_ValueCount(choice);
        for (int i = 0; i < count; i++)
            if (H_Choice8_ValueIndex(choice, i) == index)
                return H_Choice8_ValueText(choice, i);
        return IntPtr.Zero;
    }
}

internal static unsafe partial class NativeMethods
{
    // The stand-in reads no drawing: a block has no layer, and a layer no name.
    internal static int HG_Block_getLayerCount(std.HG_Block* block) { return 0; }
    internal static H_Layer* HG_Block_getLayerAt(std.HG_Block* block, int index) { return null; }
    internal static sbyte* HR_Layer_getName(H_Layer* layer) { return null; }
}
