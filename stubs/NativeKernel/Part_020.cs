// Stand-in for the native kernel (020_Kerneldotnet and 019's configuration wrappers): the kernel
// functions whose type the generator cannot read from their callers (the result goes into a `var`
// or a cast), declared as the wrappers take them. Like the generated ones they hold no CAD data:
// a new zeroed block where an object is asked for, the type's default elsewhere.
using System.Runtime.InteropServices;

// The user preferences (HP_UserConfiguration) are in Part_047.cs, one record for the session.

internal unsafe partial class Module1
{
  internal static global::H_Job* gfc(global::H_JobItem* a0) { return (global::H_Job*)NativeHeap.Block(sizeof(global::H_Job)); }
  internal static global::H_DebugCtrl* gni() { return (global::H_DebugCtrl*)NativeHeap.Block(sizeof(global::H_DebugCtrl)); }
  internal static global::std.ye* gzs(global::H_LengthPart* a0) { return (global::std.ye*)NativeHeap.Block(sizeof(global::std.ye)); }
  internal static global::std.dq* hsg(global::H_TreatmentInformationExpression* a0) { return (global::std.dq*)NativeHeap.Block(sizeof(global::std.dq)); }
  internal static global::std.dq* htb(global::H_TreatmentInformation* a0) { return (global::std.dq*)NativeHeap.Block(sizeof(global::std.dq)); }
  internal static global::DbId* jaldenor(global::H_Address* a0) { return (global::DbId*)NativeHeap.Block(sizeof(global::DbId)); }
  internal static global::HM_SurfaceFinish* u_cli_length_article_get_surface_finish(global::H_LengthArticle* a0) { return (global::HM_SurfaceFinish*)NativeHeap.Block(sizeof(global::HM_SurfaceFinish)); }
  internal static global::H_JobItem* u_cli_rod_part_get_job_item(global::H_RodPart* a0) { return (global::H_JobItem*)NativeHeap.Block(sizeof(global::H_JobItem)); }
  internal static int vey(global::H_Construction* a0, void* a1) { return default; }
  internal static double vkz(global::H_GlassConfig* a0) { return default; }
  internal static double vla(global::H_GlassConfig* a0) { return default; }
  internal static double vlb(global::H_GlassConfig* a0) { return default; }
  internal static double vlc(global::H_GlassConfig* a0) { return default; }
  internal static double vld(global::H_GlassConfig* a0) { return default; }
  internal static double vle(global::H_GlassConfig* a0) { return default; }
  internal static double vlf(global::H_GlassConfig* a0) { return default; }
  internal static double vlg(global::H_GlassConfig* a0) { return default; }
  internal static double vlh(global::H_GlassConfig* a0) { return default; }
  internal static double vli(global::H_GlassConfig* a0) { return default; }
  internal static bool vlj(global::H_GlassConfig* a0) { return default; }
  internal static bool vlk(global::H_GlassConfig* a0) { return default; }
  internal static bool vll(global::H_GlassConfig* a0) { return default; }
  internal static bool vlm(global::H_GlassConfig* a0) { return default; }
  internal static bool vln(global::H_GlassConfig* a0) { return default; }
  internal static bool vlo(global::H_GlassConfig* a0) { return default; }
  internal static bool vlp(global::H_GlassConfig* a0) { return default; }
  internal static bool vlq(global::H_GlassConfig* a0) { return default; }
  internal static bool vlr(global::H_GlassConfig* a0) { return default; }
  internal static int vwz(global::H_LimitChannelDisplacement* a0) { return default; }
  internal static double vxa(global::H_LimitChannelDisplacement* a0) { return default; }
  internal static int vxb(global::H_LimitChannelDisplacement* a0) { return default; }
  internal static global::H_GeorgianBarDataHolder* wjr(global::H_OrderFixedGlazing* a0) { return (global::H_GeorgianBarDataHolder*)NativeHeap.Block(sizeof(global::H_GeorgianBarDataHolder)); }
  internal static global::H_PanelCompound* wli(void* a0) { return (global::H_PanelCompound*)NativeHeap.Block(sizeof(global::H_PanelCompound)); }
  internal static global::H_GeorgianBarDataHolder* wmb(global::H_PanePart* a0) { return (global::H_GeorgianBarDataHolder*)NativeHeap.Block(sizeof(global::H_GeorgianBarDataHolder)); }
  internal static int wmz(global::H_PanePart* a0) { return default; }
  internal static int wna(global::H_PanePart* a0) { return default; }
  internal static global::E_UMethod woy(global::H_UCombination* a0) { return default; }
  internal static global::E_StaticTypes wsg(global::H_StaticItem* a0) { return default; }
  internal static double wug(global::H_StaticResourcesProfileData* a0) { return default; }
  internal static int wuh(global::H_StaticResourcesProfileData* a0) { return default; }
  internal static int wvh(global::H_StaticSupport* a0) { return default; }
  internal static global::HM_SurfaceFinish* wwu(global::HM_SurfaceFinish* a0) { return (global::HM_SurfaceFinish*)NativeHeap.Block(sizeof(global::HM_SurfaceFinish)); }
  internal static global::HM_SurfaceFinish* wwv(global::HM_SurfaceFinish* a0) { return (global::HM_SurfaceFinish*)NativeHeap.Block(sizeof(global::HM_SurfaceFinish)); }
  internal static int wyr(global::H_WindLoadResultSerializer* a0) { return default; }
  internal static double wzu(global::H_WindLoadResultSerializer* a0) { return default; }
  internal static double wzv(global::H_WindLoadResultSerializer* a0) { return default; }
  internal static double wzw(global::H_WindLoadResultSerializer* a0) { return default; }
  internal static bool wzx(global::H_WindLoadResultSerializer* a0) { return default; }
  internal static int xan(global::WindLoad.H_WindLoadZoneResult* a0) { return default; }
}
internal static unsafe partial class NativeMethods
{
  internal static int GetInfillPartSubType(global::H_InfillPart* a0) { return default; }
  internal static int GetInfillType(void* a0) { return default; }
  internal static int GetMaterialType(global::H_MaterialItem* a0) { return default; }
  internal static int GetPartType(global::H_Part* a0) { return default; }
  internal static int GetPermanentDataType(void* a0) { return default; }
}
// The user settings' configurations (H_StaticUserConfiguration, H_UserPerferenceConfiguration,
// H_DxfUserConfiguration) are records in Part_047.Settings.cs.
internal unsafe partial class Module1
{
  // The stand-in's surface finish table is empty: no finish is found by id, and a finish has no code.
  internal static global::HM_SurfaceFinish* HM_SurfaceFinish_Retrieve(global::DbIdHandle* a0) { return null; }
  internal static sbyte* HM_SurfaceFinish_GetIDCode(global::HM_SurfaceFinish* a0) { return null; }
}

// The kernel's U value and solar factor methods (E_UNKNOWN: the combination has none of its own).
public enum E_UMethod { E_UNKNOWN, uM_DIN10077_1, uM_DIN10077_2 }
public enum E_SolarFactorMethod { }

internal static unsafe partial class ProjectLink
{
  // The stand-in's preferences do not use U values.
  internal static bool? UserPref_GetUse_UValue(void* a0) { return false; }
  internal static global::E_UMethod UserPref_GetUValueMethod(void* a0) { return default; }
  internal static global::E_SolarFactorMethod UserPref_GetSolarFactorMethod(void* a0) { return default; }
  // The version record of the running program: a new zeroed block.
  internal static global::H_CcsVersion* Software_GetCurrent(void* a0) { return (global::H_CcsVersion*)NativeHeap.Block(sizeof(global::H_CcsVersion)); }
  // The stand-in's choice table is empty: no choice is found by name.
  internal static global::HP_Choice* Choice_GetByName(sbyte* a0) { return null; }
  internal static int Choice_GetValueCount(global::HP_Choice* a0) { return 0; }
  internal static int Choice_GetValueId(global::HP_Choice* a0, int a1) { return 0; }
  internal static sbyte* Choice_GetValueDescription(global::HP_Choice* a0, int a1) { return null; }
  internal static sbyte* Choice_GetValueAlphaDescription(global::HP_Choice* a0, int a1) { return null; }
  internal static int Choice_GetValueAlphaLanguage(global::HP_Choice* a0, int a1) { return 0; }
}

// The kind of record in the wind load results: pressures or coefficients.
public enum E_Type_Record { TYPE_PRESSURE, TYPE_COEFFICIENT }

internal unsafe partial class Module1
{
  // The stand-in's wind load results hold no zones.
  internal static int wzs(global::H_WindLoadResultSerializer* a0, global::E_Type_Record a1) { return 0; }
  internal static global::WindLoad.H_WindLoadZoneResult* wzr(global::H_WindLoadResultSerializer* a0, global::E_Type_Record a1, global::E_ELEVATION_NAME a2, int a3) { return null; }
}

internal unsafe partial class Module1
{
  // A section's limit values (020's SectionMinMaxValues calls them unqualified).
  internal static int H_StaticSectionMinMaxValues_getType(global::H_StaticSectionMinMaxValues* a0) { return default; }
  internal static double H_StaticSectionMinMaxValues_getMaxIX(global::H_StaticSectionMinMaxValues* a0) { return default; }
  internal static double H_StaticSectionMinMaxValues_getMaxIY(global::H_StaticSectionMinMaxValues* a0) { return default; }
  internal static double H_StaticSectionMinMaxValues_getMaxWX(global::H_StaticSectionMinMaxValues* a0) { return default; }
  internal static void H_StaticSectionMinMaxValues_delete(global::H_StaticSectionMinMaxValues* a0) { }
}

// A native list of profile data of the static resources; the stand-in's lists are empty.
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_StaticResourcesProfileDataList { }

internal unsafe partial class Module1
{
  internal static global::H_StaticResourcesProfileDataList* wto(global::H_StaticResources* a0) { return (global::H_StaticResourcesProfileDataList*)NativeHeap.Block(sizeof(global::H_StaticResourcesProfileDataList)); }
  internal static global::H_StaticResourcesProfileDataList* wtp(global::H_StaticResources* a0) { return (global::H_StaticResourcesProfileDataList*)NativeHeap.Block(sizeof(global::H_StaticResourcesProfileDataList)); }
  internal static global::H_StaticResourcesProfileDataList* wtq(global::H_StaticResources* a0) { return (global::H_StaticResourcesProfileDataList*)NativeHeap.Block(sizeof(global::H_StaticResourcesProfileDataList)); }
  internal static global::H_StaticResourcesProfileDataList* wtr(global::H_StaticResources* a0) { return (global::H_StaticResourcesProfileDataList*)NativeHeap.Block(sizeof(global::H_StaticResourcesProfileDataList)); }
  internal static global::H_StaticResourcesProfileDataList* wts(global::H_StaticResources* a0) { return (global::H_StaticResourcesProfileDataList*)NativeHeap.Block(sizeof(global::H_StaticResourcesProfileDataList)); }
  internal static int StaticResourcesProfileDataList_Count(global::H_StaticResourcesProfileDataList* a0) { return 0; }
  internal static global::H_StaticResourcesProfileData* StaticResourcesProfileDataList_At(global::H_StaticResourcesProfileDataList* a0, int a1) { return null; }
}

// Native enums of the kernel that the wrappers read and cast to their own report enums (the
// values are the kernel's; the stand-in names only those that the wrappers name).
public enum E_StaticTypes { E_STATIC_LINE_LOAD, E_STATIC_POINT_LOAD }
public enum NodeIndex { Left, Right }
public enum HEdgePosition { }
public enum ArticleType1Type { }
public enum ArticleType3Type { }
public enum E_SolarFactorDetailLevel { }
public enum E_ConstructionType { }
public enum E_InfillType { }

internal unsafe partial class Module1
{
  // H_FramePosition is declared by 020's WrapperMaster.cs (its 16-byte layout), which the build holds.
  internal static global::H_FramePosition* u_cli_rod_part_get_length_part_on_frame_location(global::H_RodPart* a0) { return (global::H_FramePosition*)NativeHeap.Block(sizeof(global::H_FramePosition)); }
}

internal unsafe partial class Module1
{
  // New profile data of an article for a length: a zeroed block (no section values).
  internal static global::H_StaticResourcesProfileData* H_StaticResourcesProfileData_Create(global::HM_EndLengthArticle* a0, double a1) { return (global::H_StaticResourcesProfileData*)NativeHeap.Block(sizeof(global::H_StaticResourcesProfileData)); }
}

internal unsafe partial class Module1
{
  // A job item's cloud id: the stand-in's items have none.
  internal static sbyte* H_JobItem_GetQRCodeID(global::H_JobItem* a0) { return null; }
  // Variables of a native list (its count is hzc): the stand-in's lists are empty; a variable's
  // copy is a new zeroed block, its name empty, and a name is translated as itself (the stand-in
  // holds no translation of variable names).
  internal static global::H_Variable* H_VariableList_At(global::H_VariableList* a0, int a1) { return null; }
  internal static sbyte* H_Variable_GetName(global::H_Variable* a0) { return null; }
  internal static global::H_Variable* H_Variable_Copy(global::H_Variable* a0) { return (global::H_Variable*)NativeHeap.Block(sizeof(global::H_Variable)); }
  internal static sbyte* H_Variable_TranslateName(sbyte* a0, int a1, int a2) { return a0; }
}

internal unsafe partial class Module1
{
  // The materials of an EPD group (Material is declared by 020's WrapperMaster.cs, which the build
  // holds): the stand-in's groups have none.
  internal static global::System.Collections.Generic.List<global::Kernel.dotnet.wrapper.Material> u_cli_to_material_list(void* a0) { return new global::System.Collections.Generic.List<global::Kernel.dotnet.wrapper.Material>(); }
}

internal unsafe partial class Module1
{
  // The LCA indicators of an EPD (code or name, value): the stand-in's EPDs have none.
  internal static int u_cli_epd_lca_material_indicator_count(global::H_EPD_Collection* a0) { return 0; }
  internal static sbyte* u_cli_epd_lca_material_indicator_name(global::H_EPD_Collection* a0, int a1) { return null; }
  internal static double u_cli_epd_lca_material_indicator_value(global::H_EPD_Collection* a0, int a1) { return 0; }
  internal static int u_cli_epd_lca_recycling_indicator_count(global::H_EPD_Collection* a0) { return 0; }
  internal static sbyte* u_cli_epd_lca_recycling_indicator_name(global::H_EPD_Collection* a0, int a1) { return null; }
  internal static double u_cli_epd_lca_recycling_indicator_value(global::H_EPD_Collection* a0, int a1) { return 0; }
}

// A job of the kernel, with the fields that the wrappers read (the generator types a field it
// cannot see through as long; the dates and amounts are records of their own).
[StructLayout(LayoutKind.Sequential)] public unsafe struct H_Job { public double adjustmentTotal; public global::H_Address* architectAddress; public long architectAddressGid; public global::H_Address* buildingOwnerAddress; public long buildingOwnerAddressGid; public global::H_Date creationDate; public global::H_Date customDate2; public global::H_Address* customerAddress; public long customerAddressGid; public double discount; public global::H_Amount exclTaxesAmount; public global::H_Amount inclTaxesAmount; public int isToBeSpread; public global::H_Address* jobAddress; public long jobAddressGid; public uint jobNumber; public global::H_Need* need; public uint oBatchNumber; public global::H_Date orderDate; public global::H_Date productionDate; public long responsibleAddressGid; public long salesManGid; public int surfaceCalculationTableType; public double totalArea; public int uValueActivation; public double uValueAverage; }
[StructLayout(LayoutKind.Sequential)] public struct H_Date { public sbyte days; public sbyte months; public short years; }
[StructLayout(LayoutKind.Sequential)] public struct H_Amount { public double d; }
