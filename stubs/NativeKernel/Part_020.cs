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
  // A limit channel's relative limit, absolute limit and id (its formula): as made (Part_004.cs).
  internal static int vwz(global::H_LimitChannelDisplacement* a0) { return (int)Record_GetLong(a0, "Relative"); }
  internal static double vxa(global::H_LimitChannelDisplacement* a0) { return Record_GetDouble(a0, "Absolute"); }
  internal static int vxb(global::H_LimitChannelDisplacement* a0) { return (int)Record_GetLong(a0, "Formula"); }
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
  internal static double H_StaticSectionMinMaxValues_getMaxWY(global::H_StaticSectionMinMaxValues* a0) { return default; }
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

// An order article of the kernel with the fields that the wrappers read (its prices by kind).
[StructLayout(LayoutKind.Sequential)] public unsafe partial struct H_OrderArticle { public int packageUnit; public H_OrderArticlePrice price; public int quantityPackaged; public int quantityPackageUnit; public int quantityToOrder; public int quantityWanted; }
public enum PriceType { Gross, Net }
[StructLayout(LayoutKind.Sequential)] public struct H_OrderArticlePrice
{
  public double gross; public double net;
  public double getValue(PriceType type) { return type == PriceType.Net ? net : gross; }
}
// A piece article of an order: the order article, then the prospect part it was ordered for and
// the index of the chosen surface finish in the part's finish table.
[StructLayout(LayoutKind.Sequential)] public unsafe partial struct H_OrderPieceArticle
{
  public H_OrderArticle _h_orderArticle; public H_ProspectPart* _h_prospectPart; public int selectedSurfaceFinishIndex;
}
[StructLayout(LayoutKind.Sequential)] public struct H_ProspectPart { public H_PartRecord _h_part; }
[StructLayout(LayoutKind.Sequential)] public struct H_PartRecord { public H_GId surfaceFinishGId; }
[StructLayout(LayoutKind.Sequential)] public struct H_GId { public int tabId; public int recId; }

// The administration (the firm's settings) and the cache of its default values: the number of
// decimals that prices are rounded to. The stand-in has one administration with two decimals.
public unsafe class Administration
{
  static Administration _instance;
  public void* _wrapped;
  public static Administration getInstance() { return _instance ?? (_instance = new Administration { _wrapped = NativeHeap.Block(8) }); }
}
public struct H_DefaultValues { public int nbDigitsAfterComma; }
public static unsafe class DefaultValuesCache
{
  public static H_DefaultValues get(void* administration) { return new H_DefaultValues { nbDigitsAfterComma = 2 }; }
}

// The values of an article's permanent data (HP), read by the order articles and the parts.
[StructLayout(LayoutKind.Sequential)] public unsafe struct HP_ArticleData
{
  public sbyte* description; public sbyte* calculationVariable; public sbyte* serieCode; public sbyte* supplierReference; public sbyte* orderNumber;
  public int packageType; public int packageUnit; public int articleType; public int offerLevel; public byte isAdditionalSupplier;
  public double weight; public double grossPrice; public double discount; public double margin; public int materialType; public int constructionDisplayGroup;
  public double defaultLength; public int brandId; public byte isConfigurable; public byte isAluminiumSheet; public int nbPaintedFaces;
}
[StructLayout(LayoutKind.Sequential)] public struct H_DateTime { public int year; public int month; public int day; }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct H_OrderCosts { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct H_OrderWeightCosts { }

internal unsafe partial class Module1
{
  // Orders (020's Order, OrderArticle and the parts call these unqualified). The stand-in's orders
  // and parts hold no data but their lines (Part_020.JobOutputs.cs): zero values, empty texts and
  // lists, no stored address.
  internal static global::DbId* H_OrderNew_getSupplierAddressId(global::H_OrderNew* a0) { return (global::DbId*)NativeHeap.Block(sizeof(long)); }
  internal static global::DbId* H_OrderNew_getDelivryAddressId(global::H_OrderNew* a0) { return (global::DbId*)NativeHeap.Block(sizeof(long)); }
  internal static global::H_Address* H_OrderNew_getDeliveryAddress(global::H_OrderNew* a0) { return (global::H_Address*)NativeHeap.Block(sizeof(global::H_Address)); }
  internal static int H_OrderNew_getType(global::H_OrderNew* a0) { return 0; }
  internal static double H_OrderNew_getPrice(global::H_OrderNew* a0, int a1) { return 0; }
  internal static double H_OrderNew_getProfileWeight(global::H_OrderNew* a0) { return 0; }
  internal static double H_OrderNew_getTotalWeight(global::H_OrderNew* a0) { return 0; }
  internal static int H_OrderNew_getNumberOfBars(global::H_OrderNew* a0) { return 0; }
  // The stand-in's orders are created on the day they are read.
  internal static global::H_DateTime* H_OrderNew_getCreationDate(global::H_OrderNew* a0)
  {
    var d = (global::H_DateTime*)NativeHeap.Block(sizeof(global::H_DateTime));
    System.DateTime now = System.DateTime.Today;
    d->year = now.Year; d->month = now.Month; d->day = now.Day;
    return d;
  }
  internal static int* H_DateTime_getYear(global::H_DateTime* a0) { return &a0->year; }
  internal static int* H_DateTime_getMonth(global::H_DateTime* a0) { return &a0->month; }
  internal static int* H_DateTime_getDay(global::H_DateTime* a0) { return &a0->day; }
  internal static global::H_OrderCosts* H_OrderNew_getCosts(global::H_OrderNew* a0) { return (global::H_OrderCosts*)NativeHeap.Block(sizeof(global::H_OrderCosts)); }
  internal static global::H_OrderWeightCosts* H_OrderNew_getWeightCosts(global::H_OrderNew* a0) { return (global::H_OrderWeightCosts*)NativeHeap.Block(sizeof(global::H_OrderWeightCosts)); }
  internal static double H_OrderNew_getSetupCostSurcharge(global::H_OrderCosts* a0) { return 0; }
  internal static double H_OrderNew_getAdditionalPricePerWeight(global::H_OrderCosts* a0) { return 0; }
  internal static double H_OrderNew_getWeightSetupCostSurcharge(global::H_OrderWeightCosts* a0) { return 0; }

  internal static int HP_OrderArticle_getQuantity(global::HP_OrderArticle* a0) { return 0; }
  internal static double* HP_OrderArticle_getPrice(global::HP_OrderArticle* a0, int a1) { return (double*)NativeHeap.Block(sizeof(double)); }
  internal static double HP_Util_Price2Double(double* a0) { return *a0; }
  internal static global::HP_ArticleData* HP_OrderArticle_getArticleData(global::HP_OrderArticle* a0) { return (global::HP_ArticleData*)NativeHeap.Block(sizeof(global::HP_ArticleData)); }
  // The system currency: a new record with two decimals.
  internal static global::Kernel.dotnet.CurrencyPtr H_Util_getSystemCurrency()
  {
    var c = (global::H_Currency*)NativeHeap.Block(sizeof(global::H_Currency));
    c->decimalCount = 2;
    return new global::Kernel.dotnet.CurrencyPtr(c);
  }
  internal static global::HM_SurfaceFinish* H_OrderLengthArticle_getSurfaceFinish(global::H_OrderLengthArticle* a0) { return (global::HM_SurfaceFinish*)NativeHeap.Block(sizeof(global::HM_SurfaceFinish)); }
  internal static global::DbIdHandle* H_SurfaceFinish_getId(global::HM_SurfaceFinish* a0) { return (global::DbIdHandle*)NativeHeap.Block(sizeof(long)); }
  internal static bool H_OrderLengthArticle_isInsideSurfaceFirst(global::H_OrderLengthArticle* a0) { return false; }
  internal static double H_OrderLengthArticle_getLength(global::H_OrderLengthArticle* a0) { return 0; }
  internal static double H_OrderLengthArticle_getWeightBarLM(global::H_OrderLengthArticle* a0) { return 0; }
  internal static double H_OrderLengthArticle_getAluWeightBarLM(global::H_OrderLengthArticle* a0) { return 0; }
  internal static bool H_OrderLengthArticle_isForAluminiumWeight(global::H_OrderLengthArticle* a0) { return false; }
  internal static double H_OrderVulcanizedFrame_getWidth(global::H_OrderVulcanizedFrame* a0) { return 0; }
  internal static double H_OrderVulcanizedFrame_getHeight(global::H_OrderVulcanizedFrame* a0) { return 0; }
  internal static double H_OrderConstructionArticle_getWidth(global::H_OrderConstructionArticle* a0) { return 0; }
  internal static double H_OrderConstructionArticle_getHeight(global::H_OrderConstructionArticle* a0) { return 0; }

  internal static double H_Part_getQuantity(global::H_Part* a0) { return 0; }
  internal static global::HP_ArticleData* H_PiecePart_getArticleData(global::H_PiecePart* a0) { return (global::HP_ArticleData*)NativeHeap.Block(sizeof(global::HP_ArticleData)); }
  internal static int H_PiecePart_getTimeCount(global::H_PiecePart* a0) { return 0; }
  internal static global::H_ArticleAdditionalTimes* H_PiecePart_getTime(global::H_PiecePart* a0, int a1) { return null; }
  internal static int H_PiecePart_getMaterialCount(global::H_PiecePart* a0) { return 0; }
  internal static global::H_MaterialItem* H_PiecePart_getMaterial(global::H_PiecePart* a0, int a1) { return null; }
  internal static double H_PanePart_getHeight(global::H_PanePart* a0) { return 0; }
  internal static double H_PanePart_getWidth(global::H_PanePart* a0) { return 0; }
  internal static double H_PanePart_getVisibleHeight(global::H_PanePart* a0) { return 0; }
  internal static double H_PanePart_getVisibleWidth(global::H_PanePart* a0) { return 0; }
  internal static global::HP_ArticleData* H_PanePart_getArticleData(global::H_PanePart* a0) { return (global::HP_ArticleData*)NativeHeap.Block(sizeof(global::HP_ArticleData)); }
  internal static global::H_PartList* H_CompositePart_getPartList(global::H_CompositePart* a0) { return (global::H_PartList*)NativeHeap.Block(sizeof(global::H_PartList)); }
  internal static global::HP_ArticleData* H_FramePart_getArticleData(global::H_FramePart* a0, int a1) { return (global::HP_ArticleData*)NativeHeap.Block(sizeof(global::HP_ArticleData)); }
  internal static int H_FramePart_getArticleMaterialCount(global::H_FramePart* a0, int a1) { return 0; }
  internal static global::H_MaterialItem* H_FramePart_getArticleMaterial(global::H_FramePart* a0, int a1, int a2) { return null; }
  internal static double H_FramePart_getMargin(global::H_FramePart* a0) { return 0; }
  internal static double H_FramePart_getDiscount(global::H_FramePart* a0) { return 0; }
}

// A currency of the kernel: the number of decimals that its amounts show.
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_Currency { public int decimalCount; }
internal static unsafe partial class NativeMethods
{
  internal static int* HR_Currency_getNumbersAfterDecimal(global::H_Currency* a0) { return &a0->decimalCount; }
}

// A cost of a job's supplier as the kernel lists it (Job.CostSuppliers).
[StructLayout(LayoutKind.Sequential)] public unsafe struct H_CostData { public sbyte* name; public sbyte* unit; public double value; public sbyte* description; public sbyte* formula; public int nbDecimals; }

internal unsafe partial class Module1
{
  // The stand-in's jobs have no cost suppliers and no EPD data to drop.
  internal static int H_Job_getCostSupplierCount(global::H_Job* a0) { return 0; }
  internal static sbyte* H_Job_getCostSupplierName(global::H_Job* a0, int a1) { return null; }
  internal static int H_Job_getCostCount(global::H_Job* a0, int a1) { return 0; }
  internal static global::H_CostData* H_Job_getCost(global::H_Job* a0, int a1, int a2) { return null; }
  internal static void H_Job_CleanEpd(global::H_Job* a0) { }
}
