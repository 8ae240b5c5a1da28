// Stand-in for the native kernel's user preferences (019's HN_UserConfiguration and its other,
// DXF, dimensioning, printer and title block configurations): the generated functions of these
// hosts, typed as 019's wrappers take them where they read the result into a var (the generator
// can't see those types). The stand-in holds no user: a new zeroed record, no special rights or
// licences, not in client mode, language code 0, default settings.
// (Written by the report helper: the report generator 028 reads the user's rights; if 019's own
// stand-in declares these hosts too, keep that one and remove this file.)
#pragma warning disable
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct HP_UserConfiguration {
  internal static int GetClientModeType(global::HP_UserConfiguration* a0) { return default; }
  internal static void* GetCurrentUserConfig() { return (void*)NativeHeap.Block(8); }
  internal static int GetDataLanguage(global::HP_UserConfiguration* a0) { return 0; }
  internal static bool GetIfBeSpecialLicenses(global::HP_UserConfiguration* a0) { return false; }
  internal static int GetIfHasSpecialRights(global::HP_UserConfiguration* a0) { return default; }
  internal static int GetProgramLanguage(global::HP_UserConfiguration* a0) { return 0; }
  // The current user's preferences: one record for the whole run.
  private static global::HP_UserConfiguration* currentUser;
  internal static global::HP_UserConfiguration* GetUserPerferences() { if (currentUser == null) currentUser = (global::HP_UserConfiguration*)NativeHeap.Block(sizeof(global::HP_UserConfiguration)); return currentUser; }
  internal static void ReleaseObject(global::PtObject* a0, void* a1) { }
 }
internal static unsafe partial class H_StaticUserConfiguration {
  internal static bool GetAvoidTitleBlockAndFrame(global::H_TitleBlockConfiguration* a0) { return default; }
  internal static global::H_CrossSectionDimensionConfigList* GetCrossSectionDimConfigForFramework(global::H_DimensioningConfig* a0) { return (global::H_CrossSectionDimensionConfigList*)NativeHeap.Block(sizeof(global::H_CrossSectionDimensionConfigList)); }
  internal static global::H_CrossSectionDimensionConfigList* GetCrossSectionDimConfigForInfill1(global::H_DimensioningConfig* a0) { return (global::H_CrossSectionDimensionConfigList*)NativeHeap.Block(sizeof(global::H_CrossSectionDimensionConfigList)); }
  internal static global::H_CrossSectionDimensionConfigList* GetCrossSectionDimConfigForInfill2(global::H_DimensioningConfig* a0) { return (global::H_CrossSectionDimensionConfigList*)NativeHeap.Block(sizeof(global::H_CrossSectionDimensionConfigList)); }
  internal static double* GetDistance1Standard(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double* GetDistance2CornerMullion(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double* GetDistance4bDrawing(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double* GetDistance4wWorld(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double* GetDistanceDimensionLineInside(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double* GetDistanceDimensionLineOutside(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double* GetDistanceDimensionLines(global::H_DimensioningConfig* a0) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static int GetFlag(void* a0) { return default; }
  internal static bool GetPrintInColor(global::H_PrinterSetupConfiguration* a0) { return default; }
  internal static void* GetShowGlassThickness(global::H_DimensioningConfig* a0) { return (void*)NativeHeap.Block(8); }
  internal static global::TITLE_CORNER GetTitleBlockCorner(global::H_TitleBlockConfiguration* a0) { return default; }
  internal static void* GetWithBackground(global::H_DimensioningConfig* a0) { return (void*)NativeHeap.Block(8); }
  internal static void* GetWithGlassDimension(global::H_DimensioningConfig* a0) { return (void*)NativeHeap.Block(8); }
  internal static void* GetWithSideDimensionLeft(global::H_DimensioningConfig* a0) { return (void*)NativeHeap.Block(8); }
  internal static void* GetWithSideDimensionRight(global::H_DimensioningConfig* a0) { return (void*)NativeHeap.Block(8); }
  internal static void SetAvoidTitleBlockAndFrame(global::H_TitleBlockConfiguration* a0, bool a1) { }
  internal static void SetFlag(void* a0, int a1) { }
  internal static void SetPrintInColor(global::H_PrinterSetupConfiguration* a0, bool a1) { }
  internal static void SetTitleBlockCorner(global::H_TitleBlockConfiguration* a0, global::TITLE_CORNER a1) { }
}
internal static unsafe partial class H_UserPerferenceConfiguration {
  internal static global::H_DimensioningConfig* GetDimensionConfigPtr(global::H_OtherConfiguration* a0) { return (global::H_DimensioningConfig*)NativeHeap.Block(sizeof(global::H_DimensioningConfig)); }
  internal static global::H_DxfConfig* GetDxfConfigPtr(global::HP_UserConfiguration* a0) { return (global::H_DxfConfig*)NativeHeap.Block(sizeof(global::H_DxfConfig)); }
  internal static global::H_OtherConfiguration* GetOtherConfigPtr(global::HP_UserConfiguration* a0) { return (global::H_OtherConfiguration*)NativeHeap.Block(sizeof(global::H_OtherConfiguration)); }
  internal static global::H_PrinterSetupConfiguration* GetPrinterConfigPtr(global::H_OtherConfiguration* a0) { return (global::H_PrinterSetupConfiguration*)NativeHeap.Block(sizeof(global::H_PrinterSetupConfiguration)); }
  internal static global::IH_StaticsGlobalConfig* GetStaticConfigPtr(global::H_OtherConfiguration* a0) { return (global::IH_StaticsGlobalConfig*)NativeHeap.Block(sizeof(global::IH_StaticsGlobalConfig)); }
  internal static global::H_TitleBlockConfiguration* GetTitleBlockConfigPtr(global::H_OtherConfiguration* a0) { return (global::H_TitleBlockConfiguration*)NativeHeap.Block(sizeof(global::H_TitleBlockConfiguration)); }
}
internal static unsafe partial class H_DxfUserConfiguration {
  internal static bool GetBatchDwgFlag(global::H_DxfConfig* a0) { return default; }
  internal static bool GetBatchDwgOutWithBlocks(global::H_DxfConfig* a0) { return default; }
  internal static bool GetBatchDxfOutWithBlocks(global::H_DxfConfig* a0) { return default; }
  internal static bool GetBatchPdfFlag(global::H_DxfConfig* a0) { return default; }
  internal static bool GetBatchTxtFlag(global::H_DxfConfig* a0) { return default; }
  internal static bool GetDrawing2DOrN3D(global::H_DxfConfig* a0) { return default; }
  internal static byte GetTextMode(global::H_DxfConfig* a0) { return 0; }
  internal static byte GetVersionOfDwg(global::H_DxfConfig* a0) { return 0; }
  internal static void SetBatchDwgFlag(global::H_DxfConfig* a0, bool a1) { }
  internal static void SetBatchDwgOutWithBlocks(global::H_DxfConfig* a0, bool a1) { }
  internal static void SetBatchDxfOutWithBlocks(global::H_DxfConfig* a0, bool a1) { }
  internal static void SetBatchPdfFlag(global::H_DxfConfig* a0, bool a1) { }
  internal static void SetBatchTxtFlag(global::H_DxfConfig* a0, bool a1) { }
  internal static void SetDrawing2DOrN3D(global::H_DxfConfig* a0, bool a1) { }
  internal static void SetTextMode(global::H_DxfConfig* a0, byte a1) { }
  internal static void SetVersionOfDwg(global::H_DxfConfig* a0, byte a1) { }
}
