// Stand-in for the native kernel's user settings (the other-, dimensioning-, printer-, title
// block- and DXF configurations that 047's settings controls edit). Each setting is a field of its
// configuration's record that keeps what is written into it; a new record holds zeros (no flag
// set, distances 0, first corner, first text mode and DWG version).
using System;

internal static unsafe partial class H_UserPerferenceConfiguration
{
    /// <summary>
    /// Hands out named fields of the user-configuration records through Module1.RecordField. A user
    /// configuration gives its other- and DXF-configuration records. An other configuration gives
    /// its dimensioning, printer, statics and title-block records. The getters and setters then
    /// read and write single fields of those records: booleans, bytes, lists, a corner value, and
    /// doubles handed out as pointers. Flags are handed out as addresses that only GetFlag and
    /// SetFlag read and write, as ints. Texts are 256-byte zero-ended fields; SetText copies at
    /// most 255 characters, each cut to one byte, so a null value leaves an empty text.
    /// </summary>
    internal static H_OtherConfiguration* GetOtherConfigPtr(HP_UserConfiguration* a0) { return (H_OtherConfiguration*)Module1.RecordField(a0, "OtherConfiguration", sizeof(H_OtherConfiguration)); }
    internal static H_DxfConfig* GetDxfConfigPtr(HP_UserConfiguration* a0) { return (H_DxfConfig*)Module1.RecordField(a0, "DxfConfig", sizeof(H_DxfConfig)); }
    internal static H_DimensioningConfig* GetDimensionConfigPtr(H_OtherConfiguration* a0) { return (H_DimensioningConfig*)Module1.RecordField(a0, "DimensionConfig", sizeof(H_DimensioningConfig)); }
    internal static H_PrinterSetupConfiguration* GetPrinterConfigPtr(H_OtherConfiguration* a0) { return (H_PrinterSetupConfiguration*)Module1.RecordField(a0, "PrinterConfig", sizeof(H_PrinterSetupConfiguration)); }
    internal static IH_StaticsGlobalConfig* GetStaticConfigPtr(H_OtherConfiguration* a0) { return (IH_StaticsGlobalConfig*)Module1.RecordField(a0, "StaticConfig", sizeof(IH_StaticsGlobalConfig)); }
    internal static H_TitleBlockConfiguration* GetTitleBlockConfigPtr(H_OtherConfiguration* a0) { return (H_TitleBlockConfiguration*)Module1.RecordField(a0, "TitleBlockConfig", sizeof(H_TitleBlockConfiguration)); }
}

internal static unsafe partial class H_StaticUserConfiguration
{
    private static bool* Bool(void* record, string name) { return (bool*)Module1.RecordField(record, name, sizeof(bool)); }
    private static double* Distance(H_DimensioningConfig* a0, string name) { return (double*)Module1.RecordField(a0, name, sizeof(double)); }
    private static H_CrossSectionDimensionConfigList* List(H_DimensioningConfig* a0, string name) { return (H_CrossSectionDimensionConfigList*)Module1.RecordField(a0, name, sizeof(H_CrossSectionDimensionConfigList)); }

    // A drawing id is a text field of the title block record (at most 255 characters, zero-ended).
    private static sbyte* Text(void* record, string name) { return (sbyte*)Module1.RecordField(record, name, 256); }
    private static void SetText(void* record, string name, string value)
    {
        sbyte* text = Text(record, name);
        int i = 0;
        for (; value != null && i < value.Length && i < 255; i++) text[i] = (sbyte)value[i];
        text[i] = 0;
    }
    internal static sbyte* GetTitleBlockId(H_TitleBlockConfiguration* a0) { return Text(a0, "TitleBlockId"); }
    internal static void SetTitleBlockId(H_TitleBlockConfiguration* a0, string a1) { SetText(a0, "TitleBlockId", a1); }
    internal static sbyte* GetTitleBlockFrameId(H_TitleBlockConfiguration* a0) { return Text(a0, "TitleBlockFrameId"); }
    internal static void SetTitleBlockFrameId(H_TitleBlockConfiguration* a0, string a1) { SetText(a0, "TitleBlockFrameId", a1); }
    internal static bool GetAvoidTitleBlockAndFrame(H_TitleBlockConfiguration* a0) { return *Bool(a0, "AvoidTitleBlockAndFrame"); }
    internal static void SetAvoidTitleBlockAndFrame(H_TitleBlockConfiguration* a0, bool a1) { *Bool(a0, "AvoidTitleBlockAndFrame") = a1; }
    internal static TITLE_CORNER GetTitleBlockCorner(H_TitleBlockConfiguration* a0) { return *(TITLE_CORNER*)Module1.RecordField(a0, "TitleBlockCorner", sizeof(TITLE_CORNER)); }
    internal static void SetTitleBlockCorner(H_TitleBlockConfiguration* a0, TITLE_CORNER a1) { *(TITLE_CORNER*)Module1.RecordField(a0, "TitleBlockCorner", sizeof(TITLE_CORNER)) = a1; }
    internal static bool GetPrintInColor(H_PrinterSetupConfiguration* a0) { return *Bool(a0, "PrintInColor"); }
    internal static void SetPrintInColor(H_PrinterSetupConfiguration* a0, bool a1) { *Bool(a0, "PrintInColor") = a1; }
    internal static H_CrossSectionDimensionConfigList* GetCrossSectionDimConfigForFramework(H_DimensioningConfig* a0) { return List(a0, "Framework"); }
    internal static H_CrossSectionDimensionConfigList* GetCrossSectionDimConfigForInfill1(H_DimensioningConfig* a0) { return List(a0, "Infill1"); }
    internal static H_CrossSectionDimensionConfigList* GetCrossSectionDimConfigForInfill2(H_DimensioningConfig* a0) { return List(a0, "Infill2"); }
    internal static double* GetDistance1Standard(H_DimensioningConfig* a0) { return Distance(a0, "Distance1Standard"); }
    internal static double* GetDistance2CornerMullion(H_DimensioningConfig* a0) { return Distance(a0, "Distance2CornerMullion"); }
    internal static double* GetDistance4bDrawing(H_DimensioningConfig* a0) { return Distance(a0, "Distance4bDrawing"); }
    internal static double* GetDistance4wWorld(H_DimensioningConfig* a0) { return Distance(a0, "Distance4wWorld"); }
    internal static double* GetDistanceDimensionLineInside(H_DimensioningConfig* a0) { return Distance(a0, "DistanceDimensionLineInside"); }
    internal static double* GetDistanceDimensionLineOutside(H_DimensioningConfig* a0) { return Distance(a0, "DistanceDimensionLineOutside"); }
    internal static double* GetDistanceDimensionLines(H_DimensioningConfig* a0) { return Distance(a0, "DistanceDimensionLines"); }
    // A flag is a field of the dimensioning record; GetFlag and SetFlag read and write it.
    internal static void* GetShowGlassThickness(H_DimensioningConfig* a0) { return Module1.RecordField(a0, "ShowGlassThickness", sizeof(int)); }
    internal static void* GetWithBackground(H_DimensioningConfig* a0) { return Module1.RecordField(a0, "WithBackground", sizeof(int)); }
    internal static void* GetWithGlassDimension(H_DimensioningConfig* a0) { return Module1.RecordField(a0, "WithGlassDimension", sizeof(int)); }
    internal static void* GetWithSideDimensionLeft(H_DimensioningConfig* a0) { return Module1.RecordField(a0, "WithSideDimensionLeft", sizeof(int)); }
    internal static void* GetWithSideDimensionRight(H_DimensioningConfig* a0) { return Module1.RecordField(a0, "WithSideDimensionRight", sizeof(int)); }
    internal static int GetFlag(void* a0) { return *(int*)a0; }
    internal static void SetFlag(void* a0, int a1) { *(int*)a0 = a1; }
}

internal static unsafe partial class H_DxfUserConfiguration
{
    private static bool* Bool(H_DxfConfig* a0, string name) { return (bool*)Module1.RecordField(a0, name, sizeof(bool)); }
    private static byte* Byte(H_DxfConfig* a0, string name) { return (byte*)Module1.RecordField(a0, name, sizeof(byte)); }

    internal static bool GetBatchDwgFlag(H_DxfConfig* a0) { return *Bool(a0, "BatchDwgFlag"); }
    internal static void SetBatchDwgFlag(H_DxfConfig* a0, bool a1) { *Bool(a0, "BatchDwgFlag") = a1; }
    internal static bool GetBatchDwgOutWithBlocks(H_DxfConfig* a0) { return *Bool(a0, "BatchDwgOutWithBlocks"); }
    internal static void SetBatchDwgOutWithBlocks(H_DxfConfig* a0, bool a1) { *Bool(a0, "BatchDwgOutWithBlocks") = a1; }
    internal static bool GetBatchDxfFlag(H_DxfConfig* a0) { return *Bool(a0, "BatchDxfFlag"); }
    internal static void SetBatchDxfFlag(H_DxfConfig* a0, bool a1) { *Bool(a0, "BatchDxfFlag") = a1; }
    internal static bool GetBatchDxfOutWithBlocks(H_DxfConfig* a0) { return *Bool(a0, "BatchDxfOutWithBlocks"); }
    internal static void SetBatchDxfOutWithBlocks(H_DxfConfig* a0, bool a1) { *Bool(a0, "BatchDxfOutWithBlocks") = a1; }
    internal static bool GetBatchPdfFlag(H_DxfConfig* a0) { return *Bool(a0, "BatchPdfFlag"); }
    internal static void SetBatchPdfFlag(H_DxfConfig* a0, bool a1) { *Bool(a0, "BatchPdfFlag") = a1; }
    internal static bool GetBatchTxtFlag(H_DxfConfig* a0) { return *Bool(a0, "BatchTxtFlag"); }
    internal static void SetBatchTxtFlag(H_DxfConfig* a0, bool a1) { *Bool(a0, "BatchTxtFlag") = a1; }
    internal static bool GetDrawing2DOrN3D(H_DxfConfig* a0) { return *Bool(a0, "Drawing2DOrN3D"); }
    internal static void SetDrawing2DOrN3D(H_DxfConfig* a0, bool a1) { *Bool(a0, "Drawing2DOrN3D") = a1; }
    internal static byte GetTextMode(H_DxfConfig* a0) { return *Byte(a0, "TextMode"); }
    internal static void SetTextMode(H_DxfConfig* a0, byte a1) { *Byte(a0, "TextMode") = a1; }
    internal static byte GetVersionOfDwg(H_DxfConfig* a0) { return *Byte(a0, "VersionOfDwg"); }
    internal static void SetVersionOfDwg(H_DxfConfig* a0, byte a1) { *Byte(a0, "VersionOfDwg") = a1; }
}
