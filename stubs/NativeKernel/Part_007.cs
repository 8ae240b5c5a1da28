// VELRANEX_pt_type is the kernel's CCS_pt_type under the other prefix: the files compare one with
// the other (HN_Item is made a VELRANEX_pt_type.PTJOBITEM and HN_Job reads its TypeObject, a
// CCS_pt_type), so the one name stands for the other.
global using VELRANEX_pt_type = CCS_pt_type;
// Stands in for the native parts of the C++ kernel that 007_Ccs (the main program) reaches: the
// object lock of the permanent-data store (HEXAGON.Path.lockcreate) and the native namespaces that
// its files import while naming no type of them. The kernel itself is not rebuilt: a lock spec is
// the block the caller hands in, kept as it is.
#pragma warning disable
using System;

namespace HEXAGON
{
    public static unsafe class Path
    {
        // Makes pLockSpec the lock spec of a lock of the given kind and depth, and hands it back.
        public static PtLockSpec* lockcreate(PtLockSpec* pLockSpec, int kind, PtDepthMode depth) { return pLockSpec; }
    }
}

public enum PtDepthMode { DEPTH_OWN_ELEMENTS }

namespace H3DReadModel { internal static class NamespaceMarker007 { } }
namespace st { internal static class NamespaceMarker007 { } }
namespace HWS.LocalUI { internal static class NamespaceMarker007 { } }
namespace HNDefinitionCpp { internal static class NamespaceMarker007 { } }
namespace HNDefinitionCppCLI { internal static class NamespaceMarker007 { } }
namespace HNApplicationLayer { internal static class NamespaceMarker007 { } }
namespace HNApplicationLayerCSharp { internal static class NamespaceMarker007 { } }
namespace H3d { internal static class NamespaceMarker007 { } }
namespace Dotnet { internal static class NamespaceMarker007 { } }

// The kind of an entry of the kernel's filtered lists, and the precalculated statics of an edge
// type, that a permanent-data record carries (HN_EditedObject.NumType, ETPD); opaque here.
public enum FILTER_LIST_ITEM_TYPE { }
public class H_EdgeTypePrecalculatedDataStatics { }

// The kind of a command of a construction in the kernel (length article, piece article, glass,
// macro call, ...), as the main window, the job items and the kernel's command wrapper name it.
public enum ConstructionCommandType { AdditionalGlass, AdditionalPieceArticle, AdditionalPieceArticleList, CCT_BASE_ADDED, CCT_BASE_UPDATED, CCT_DELETED, CCT_NEW, CCT_SUSPENDED, CST_CALCULATION, CST_CODE_EXPRESSION, CST_CONDITION, CST_CONSTRUCTION_ARTICLE, CST_CONSTRUCTION_MACRO, CST_GLASS_PANE, CST_LENGTH_ARTICLE, CST_PIECE_ARTICLE, CST_SPECIAL_PIECE_ARTICLE, ConstructionMacro, ExtraLengthArticle, SpecialPieceArticle, cmctAdditionalCostsAndHours, cmctExtraLengthArticle, cmctExtraPane, cmctExtraPieceArticle, cmctMacroCall, cmctSetPieceArticle, cmctSpecialPieceArticle, ctAdditionalCostHour, ctAdditionalPiece, ctGlassItem, ctMultipleLength, ctMultiplePiece }

// The kind of a fixed-glazing article of the kernel: glass, panel, composite, metal sheet, door panel.
public enum fixed_glazing_article { FROMFFT_GLASS, FROMFFT_PANEL, FROMFFT_COMPOSITE, FROMFFT_METAL_SHEET, FROMFFT_DOOR_PANEL }

// The renderer that a drawing view of the kernel draws with.
public enum E_RendererType { E_RenderType_DirectX }

// The kernel's colour conversion that the two-colour control (Dlg_WU_DualColorCtrl) calls: the
// native colour block is opaque here, so it converts to the default colour value (black).
namespace HT
{
    public static unsafe class _CNV
    {
        public static int SAR_RGBtoInt32(MAT_RGBA_COLOR* color) { return default(int); }
    }
}

// The kernel's global of the job that the permanent data tabs are tied to (the main window clears
// it when another tab is selected): a value held here.
namespace HN
{
    public static class CurrentJob
    {
        public static int Value;
    }
}

// The kernel's kind of a persistent object (pt type). The files name one kind under several names
// (a job item is JOBITEM_PT_TYPE to HN_Job, PTJOBITEM to HN_Item, C_pt_item to HN_Phase, a hatch
// is CCS_pt_Hatch to the ribbon and eHatchType to HN_Hatch, ...): those names share one value, so
// what one file makes another recognises. The other names are distinct.
public enum CCS_pt_type
{
    PT_UNDEFINED,
    // The kinds whose numbers the code names bare: the job (20: the thermal-only mode's current
    // kind, the paste rules), the piece article that the additional pieces fold into (25), the
    // surface finish and the group (26 and 27: the surface finish picker, group tabs), the job item
    // and the phase (500 and 501: copied job items pasted into a job).
    JOB_PT_TYPE = 20, CCS_pt_type_Job = JOB_PT_TYPE, CCS_pt_job = JOB_PT_TYPE, pt_Job = JOB_PT_TYPE, pt_job = JOB_PT_TYPE, VELRANEX_PT_JOB = JOB_PT_TYPE, locPtType_Job = JOB_PT_TYPE, CCS_OT_JOB = JOB_PT_TYPE,
    CCS_PT_PIECE_ARTICLE = 25, pt_PieceArticle = CCS_PT_PIECE_ARTICLE, CCS_PT_PIECE = CCS_PT_PIECE_ARTICLE, C_T_PT_PIECE = CCS_PT_PIECE_ARTICLE,
    SURFACE_FINISH_PT_TYPE = 26, CCS_SURFACE_FINISH = SURFACE_FINISH_PT_TYPE, SurfaceFinish = SURFACE_FINISH_PT_TYPE, eSurfaceType = SURFACE_FINISH_PT_TYPE,
    pt_type_group = 27, CCS_pt_type_Group = pt_type_group, CCS_PERMANENT_DATA = pt_type_group, pt_group = pt_type_group, pt_Group = pt_type_group, PT_GROUP = pt_type_group, E_GRP = pt_type_group, eGroup = pt_type_group,
    JOBITEM_PT_TYPE = 500, PTJOBITEM = JOBITEM_PT_TYPE, CCS_PT_JOB_ITEM = JOBITEM_PT_TYPE, PT_ITEM = JOBITEM_PT_TYPE, CCS_pt_type_Item = JOBITEM_PT_TYPE, C_pt_item = JOBITEM_PT_TYPE, E_ITM = JOBITEM_PT_TYPE, eItem = JOBITEM_PT_TYPE, pt_Item = JOBITEM_PT_TYPE, ePT_JobItem = JOBITEM_PT_TYPE, CCS_PT_ITEM = JOBITEM_PT_TYPE, CCS_OT_JOB_ITEM = JOBITEM_PT_TYPE, ccsJobItemCode = JOBITEM_PT_TYPE,
    PHASE_PT_TYPE = 501, C_pt_phase = PHASE_PT_TYPE, PTPHASE = PHASE_PT_TYPE, CCS_PT_PHASE = PHASE_PT_TYPE, PT_PHASE = PHASE_PT_TYPE, CCS_pt_type_Phase = PHASE_PT_TYPE, E_PHA = PHASE_PT_TYPE, ePhase = PHASE_PT_TYPE, pt_Phase = PHASE_PT_TYPE, ePT_Phase = PHASE_PT_TYPE, ccsPhaseCode = PHASE_PT_TYPE,
    // The other kinds, the names of one kind sharing one value.
    GLASS_TABLE_PT_TYPE = 1000, CCS_PT_GLASS_TABLE = GLASS_TABLE_PT_TYPE, CCS_GLASS_TABLE = GLASS_TABLE_PT_TYPE, C_T_PT_GTABLE = GLASS_TABLE_PT_TYPE, GlassTable = GLASS_TABLE_PT_TYPE, PT_PERMANENT_GLAZING_TABLES = GLASS_TABLE_PT_TYPE,
    CCS_ORDER_TYPE, pt_order = CCS_ORDER_TYPE, pt_Order = CCS_ORDER_TYPE, PT_ORDER = CCS_ORDER_TYPE,
    CCS_PT_LENGTH_ARTICLE, CCS_OT_LENGTH = CCS_PT_LENGTH_ARTICLE, CCS_PT_PROFIL = CCS_PT_LENGTH_ARTICLE,
    SolarProtection, PT_PERMANENT_SAVE_PROTECTION = SolarProtection,
    CCS_pt_Hatch, eHatchType = CCS_pt_Hatch,
    DRAWING, eDrawingType = DRAWING,
    pt_DynamicSelection, eDynamicSelectionListType = pt_DynamicSelection,
    PT_ADRESS, CCS_SUPP_GLASS_ADDRESS = PT_ADRESS,
    pt_formLanguageText, CCS_FORMLANGUAGE_PT = pt_formLanguageText,
    CCS_COLORS_RAL,
    CCS_EPD_TRANSPORT,
    CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE,
    CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE,
    CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE,
    CCS_MANAGEMENT_TYPE_SURFACES,
    CCS_OT_GROUP_ITEM,
    CCS_OT_JOB_PART_LIST,
    CCS_PT_ANGLE_BEAD,
    CCS_PT_BBDD_LINKER,
    CCS_PT_BISEL,
    CCS_PT_EMPTY_DATA_TYPE,
    CCS_PT_FILE,
    CCS_PT_FOLDER,
    CCS_PT_GLASS_BEAD,
    CCS_PT_GLASS_COMP,
    CCS_PT_INFILL_POINT,
    CCS_PT_NONE,
    CCS_PT_SCOP_SWITCHER,
    CCS_PT_SERIES,
    CCS_PT_SPECIAL_OPENING,
    CCS_PT_TECHNICAL_GROUP,
    CCS_pt_type_AccessKey,
    CCS_pt_type_InsertPoint,
    CCS_pt_type_KitDef_Articles,
    CCS_structure_type,
    ccsPerma_PhaseCode,
    CCSPT_UNKNOWN,
    E_SCL,
    EdgeType,
    eDonType,
    eDrawingInformationType,
    eEmptyDataType,
    eHatchInformationType,
    EL_PT_drawing_list,
    EL_PT_dynamic_selection_list,
    EL_PT_glass_table_list,
    eLayoutType,
    eProfileType,
    eSceneType,
    eSolProtListType,
    eSurfaceInformationType,
    Fabricator,
    FabricatorSystem,
    HD_PT_ACTION,
    InfillType,
    kLBC_3DFRAMEWORK,
    Layer,
    LOCALSOURCING_CCS,
    MACHINE_CCS,
    MaterialsList,
    mph_material,
    NodeType,
    none,
    order_object,
    OrderList,
    PieceArticleList,
    PRODUCTION_DATA_AREA_ARTICLE,
    PRODUCTION_DATA_GLASS_TABLE,
    PRODUCTION_DATA_LENGTH_ARTICLE,
    pt_AccidentalLoad,
    pt_AccumulatableParameters,
    pt_actionList,
    pt_article,
    pt_AssemblyStandard,
    pt_BucklingLength,
    pt_CalculationTable,
    pt_Choice,
    pt_Construction,
    pt_ConstructionMacro,
    pt_Currency,
    pt_DataIntegration,
    pt_DefaultForceUnit,
    pt_DefaultLengthUnit,
    pt_DefaultSectionAssembly,
    pt_DeformationLimitCombination,
    PT_DIRECTORY,
    PT_DWGDIRECTORY,
    pt_EdgeTypeMacro,
    pt_FatigueLoadCombination,
    pt_formLanguageTextGroup,
    PT_FORMULAS,
    pt_GapMethod,
    pt_glass_composite,
    pt_glass_flat,
    pt_glass_pane,
    pt_Help,
    PT_HTMLDIRECTORY,
    PT_IMGDIRECTORY,
    pt_InfillTypeMacro,
    pt_IrregularShapedGlassTable,
    PT_JOB_DIRECTORY,
    PT_JOBLIB_DIRECTORY,
    pt_JobRelatedArticleSet,
    pt_ListVulcanizedFrames,
    PT_MACHINES,
    pt_MaterialConcrete,
    pt_MaterialFoundationConcrête,
    pt_MaterialFoundationSteel,
    pt_MaterialParameter,
    pt_MaterialSteel,
    pt_MemberPositionReferenceFactor,
    pt_metalsheet,
    pt_NodeTypeMacro,
    pt_OCMText,
    pt_OrderConfiguration,
    pt_OrderNumberConfiguration,
    pt_Others,
    pt_Palette,
    pt_PartLengthArticle,
    pt_product_trader_list,
    pt_ProfileCombination,
    pt_PushoverAnalysis,
    pt_RegressionLine,
    PT_ROOT_DIRECTORY,
    pt_RotationalConstraintOfUnitaryElement,
    pt_RulesDefinition,
    pt_RWOToHollow,
    pt_RWOToThinWalled,
    pt_Section,
    pt_setup,
    pt_SoftwareConfiguration,
    pt_SpectralsAnalysis,
    pt_StandardRWOAsym,
    pt_StrengthLimitCombination,
    PT_STRUCTURE,
    PT_SYSTEM_DIRECTORY,
    pt_TextData,
    pt_TimeHistoryAnalysis,
    PT_TXTDIRECTORY,
    pt_type_permanentdata,
    pt_type_size,
    pt_TypeParameter,
    pt_TypesMacro,
    pt_UnitInformation,
    pt_unknown,
    PT_USER_DIRECTORY,
    pt_UserConfiguration,
    ptOrderArticle,
    ptOrderMetalSheet,
    ptOrderPort,
    ptTransport,
    STCO,
    User,
    VELRANEX_PT_BALCONYWALL,
    VELRANEX_PT_BALCONYWALLELEMENTS,
    VELRANEX_PT_BALLUST,
    VELRANEX_PT_BALUSTRADEELEMENTS,
    VELRANEX_PT_BASEMENTWALL,
    VELRANEX_PT_BONDSTRUT,
    VELRANEX_PT_BRACINGELEMENTS,
    VELRANEX_PT_CEILING,
    VELRANEX_PT_COMPONENT,
    VELRANEX_PT_CONSOLE,
    VELRANEX_PT_COVERINGLOWER,
    VELRANEX_PT_COVERINGUPPER,
    VELRANEX_PT_COVERINGUPPERPIRHFLAT,
    VELRANEX_PT_COVERINGUPPERPIRLFLAT,
    VELRANEX_PT_CUTBACK,
    VELRANEX_PT_DENSEFRAME,
    VELRANEX_PT_DENSEFRAMEELEMENTS,
    VELRANEX_PT_DGOPTIONMARK,
    VELRANEX_PT_FENCE,
    VELRANEX_PT_FOUNDATION,
    VELRANEX_PT_FRAMEELEMENTS,
    VELRANEX_PT_FRAMEWORK,
    VELRANEX_PT_FRAMEWORK_OLD,
    VELRANEX_PT_GENERICFRAME,
    VELRANEX_PT_GENERICFRAMEELEMENTS,
    VELRANEX_PT_INFILL,
    VELRANEX_PT_INFILLELEMENT,
    VELRANEX_PT_MANSARDROOF,
    VELRANEX_PT_MANSARDROOFBUILDING,
    VELRANEX_PT_MULLION,
    VELRANEX_PT_PARAPET,
    VELRANEX_PT_PLATFORM,
    VELRANEX_PT_PORCHLOWER,
    VELRANEX_PT_PORCHUPPER,
    VELRANEX_PT_PUMPCELL,
    VELRANEX_PT_RIDGECAPPING,
    VELRANEX_PT_ROOF,
    VELRANEX_PT_ROOF3D,
    VELRANEX_PT_ROOFHATCH,
    VELRANEX_PT_ROOFOBJECT,
    VELRANEX_PT_ROOFTRUSS,
    VELRANEX_PT_ROOFTRUSSBAR,
    VELRANEX_PT_RVKELEMENT,
    VELRANEX_PT_SHEETING,
    VELRANEX_PT_SIDECANOPY,
    VELRANEX_PT_STAIR,
    VELRANEX_PT_STOREY,
    VELRANEX_PT_STRUCTURE,
    VELRANEX_PT_SUPPORT,
    VELRANEX_PT_SWIRLLARMFRAME,
    VELRANEX_PT_TOW,
    VELRANEX_PT_UPPERFLAT,
    VELRANEX_PT_UPPERFLATPIRH,
    VELRANEX_PT_UPPERFLATPIRL,
    VELRANEX_PT_INFILLPIECES,
    VELRANEX_PT_LEG,
    locPtType_JobGroup,
    C_T_PT_IUD,
    C_T_PT_EP_DIRECT,
    ep_ipa_paArticle,
    PT_FOLDER,
    void_pt
}

// The kernel's constants of the pt types of a job, a job item, a phase, a glass table and a surface
// finish (HN_Job makes and tests its objects with them).
public static class H_Constant
{
    public const CCS_pt_type JOB_PT_TYPE = CCS_pt_type.JOB_PT_TYPE;
    public const CCS_pt_type JOBITEM_PT_TYPE = CCS_pt_type.JOBITEM_PT_TYPE;
    public const CCS_pt_type PHASE_PT_TYPE = CCS_pt_type.PHASE_PT_TYPE;
    public const CCS_pt_type GLASS_TABLE_PT_TYPE = CCS_pt_type.GLASS_TABLE_PT_TYPE;
    public const CCS_pt_type SURFACE_FINISH_PT_TYPE = CCS_pt_type.SURFACE_FINISH_PT_TYPE;
}

// Native enums of the kernel that 007's views and conversions name, with the members they use:
// the transform state of a drawing view, the direction and the dimensions of a cross section, the
// prefix of a permanent-data code, the kind of a drawing job and of a material.
public enum modif_type { MODIF_NOTHING, MODIF_3DZOOM_SECTION }
public enum E_ViewCrossSectionDirection { S_NONE, S_HORIZONTAL_TO_TOP, S_HORIZONTAL_TO_BOTTOM, e_unknown, e_horizontal, e_vertical }
public enum E_CrossSectionDimensionsType { e_unknown, e_external, e_internal }
public enum ePrefix { None, NoPrefix, A, B, C, D, AS, BS, CS, DS, AE, BE, CE, DE }
public enum HG_JOB_TYPE { }
public enum material_type { }

// The kernel's glm vector that the drawing generators of Module1 take by value (an insert point);
// opaque here.
namespace glm
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] public struct gz { }
}

// The kernel's result of comparing two ids: the order list reads 0 as "the first comes first",
// 2 as "the second comes first" and eEqu (1) as equal; the order dialogs name equal Equal and
// CMP_EQUAL.
public enum cmp_type { eEqu = 1, Equal = eEqu, CMP_EQUAL = eEqu }

// The kernel's globals of the job, the job item and the order being edited, as the imported
// addresses that HN_Job and HN_Order read and clear: each a pointer-sized slot held here.
internal unsafe partial class Module1
{
    internal static readonly void** __imp_CurrentJob = (void**)NativeHeap.Block(8);
    internal static readonly void** __imp_CurrentJobItem = (void**)NativeHeap.Block(8);
    internal static readonly H_OrderNew** __imp_CurrentOrder = (H_OrderNew**)NativeHeap.Block(8);
}

// The kernel's global operator new and delete as HN_PtObject and HN_Group call them: blocks of
// the native heap stand-in.
internal static unsafe class operatorIndirect
{
    internal static void* @new(uint size) { return NativeHeap.Block(size); }
    internal static void deleteGlobal(void* block, uint size) { NativeHeap.Free(block); }
}

// The kernel's string constructor from a wide text, built in the given place (HN_Group's remark);
// the native string is opaque here, so the place is handed back as it is.
internal static unsafe class build
{
    internal static H_String* String_constructor1_wchar_t_new_(char* text, H_String* place) { return place; }
}

// The level at which a job's price is enforced, and whether its total with VAT is: the job, its
// phases and its job items name one level under several names (the job's "see job item details"
// is the job item level), so those names share one value.
public enum ENFORCEMENT_LEVEL
{
    NO_ENFORCEMENT, ENFORCEMENT_LEVEL_NONE = NO_ENFORCEMENT,
    TOTAL_OFFER, ENFORCEMENT_LEVEL_JOB = TOTAL_OFFER, E_Job = TOTAL_OFFER,
    EL_PHASE_LEVEL, E_Phase = EL_PHASE_LEVEL,
    EL_ITEM_LEVEL, SEE_JOBITEMDETAILS = EL_ITEM_LEVEL,
}
public enum JOB_ENFORCED_PRICE { DONT_FORCE_INCL_VAT, JOB_ENFORCED_PRICE_NONE = DONT_FORCE_INCL_VAT, JOB_ENFORCED_PRICE_JOB }

// The kernel's record of the variables of a definition type, that a dynamic selection collects its
// variables from (HN_DynSelCntrlr.Collect); opaque here.
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public struct DefinitionRecord { }

// Functions of the kernel whose result type the generator cannot see through at every call: the
// job's specific article and option flags (HN_Job.CalcTable, Dlg_WU_Job) as blocks of their type
// (the calculation selection: Part_020.JobOutputs.cs), and the language of the application's configuration.
internal unsafe partial class Module1
{
    internal static H_SpecificArticle* ldv(H_Job* job) { return (H_SpecificArticle*)NativeHeap.Block(sizeof(H_SpecificArticle)); }
    internal static int* nro(H_Job* job) { return (int*)NativeHeap.Block(8); }

    // No configuration file is read: the language is the one of the user's interface culture.
    internal static language_type GetLanguage(void* appConfig)
    {
        switch (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
        {
            case "de": return language_type.German;
            case "fr": return language_type.French;
            case "nl": return language_type.Dutch;
            case "it": return language_type.Italian;
            case "es": return language_type.Spanish;
            default: return language_type.EnglishUK;
        }
    }
}

// The standard library's kinds and flags of a node of a regular expression (Module1.cxx.cs builds
// class and empty nodes), and the handler that Module1 registers to run at exit (gsg): the C runtime
// is not rebuilt, so nothing is left to release then.
namespace std
{
    public enum _Node_type { _N_class }
    public enum _Node_flags { _Fl_none }
}
internal unsafe partial class Module1
{
    internal static void gsh() { }
}

// The view of the main window's tree: the kind's records in their groups (the category view, all
// references), or one job opened with its items and phases, the form of the one being edited
// embedded beside it (the job's view: commissioned). The names of one view share one value.
public enum E_TREE_VIEW_MODE
{
    TVM_CATEGORY, E_TVM_ALL_REFERENCES = TVM_CATEGORY,
    TVM_EMBEDED_FORM, E_TVM_COMMISSIONED = TVM_EMBEDED_FORM,
    E_TREE_VIEW_MODE_LIST, E_TREE_VIEW_MODE_TEMPORARY, E_TVM_PIECE_ELEMENT, GROUPS_JOBS_ITEMS, PIECEARTICLE, tm_Checking, tm_Editing,
}

// The main window's show mode. The files name the single view, in which the selected record is
// edited in its form (the manager's start), under their versions' names: the item form fills its
// description and takes F7 in it (eNORMAL), a type or tab change leaves the edited record in it
// (em_EditingData, E_SMT_READ_WRITE) as the tree's selection does (SMT_SINGLEVIEW), a form text
// opened for writing sets it (E_SHOW_MODE_TYPE_ALL); so those names share one value. The list view,
// nothing edited (a kind's tab without a record), the embedded form and the recycle bin are others.
public enum E_SHOW_MODE_TYPE
{
    SMT_SINGLEVIEW, eNORMAL = SMT_SINGLEVIEW, E_SMT_READ_WRITE = SMT_SINGLEVIEW, em_EditingData = SMT_SINGLEVIEW,
    E_SHOW_MODE_TYPE_EDIT_DATA = SMT_SINGLEVIEW, E_SHOW_MODE_TYPE_ALL = SMT_SINGLEVIEW,
    SMT_MULTIVIEW, E_SMT_NULL, SMT_EMBEDDED, eShowMode_Trash,
}

// The kernel's answer to opening a record of the permanent-data store. The files name the one
// success (opened, locked for writing) under many names, so those names share one value, the
// kernel's "no error" 0; opened for reading only is another value, and nothing opened a third.
public enum E_DB_ACCESS
{
    OK, Ok = OK, eOK = OK, DB_OK = OK, all_ok = OK, CCS_DB_OK = OK, E_DB_ACCESS_OK = OK, DB_AC_READ_WRITE = OK,
    E_DB_ACCESS_READ_WRITE = OK, DATABASE_FULL_ACCESS = OK, CE_ACCESS_SUCCEEDED = OK, ACCESS_OBJECT_FOUND = OK,
    E_DBA_OPEN = OK, EDIT_RECORD = OK, EDITED = OK, DB_READ_OK = OK,
    READ_ONLY, E_DB_ACCESS_READ_ONLY = READ_ONLY,
    NONE,
}

// The kernel's global flag that a pricing run of the job's documents is under way (Dlg_WU_Job sets
// it around the calculation), and the local sourcing of a job's specific article as its block.
internal unsafe partial class Module1
{
    internal static int PrintAllDocumentsProcessing;
    internal static H_LocalSourcing* qhm(H_SpecificArticle* specificArticle) { return (H_LocalSourcing*)NativeHeap.Block(sizeof(H_LocalSourcing)); }
}

// The relation that a printed part list is grouped by, a number of the kernel's part list
// information (Module1.printPartListConfiguration); a block's first int here.
internal unsafe partial class Module1
{
    internal static int GetPartListRelation(H_PartsListInformation* info) { return info == null ? 0 : *(int*)info; }
    internal static void SetPartListRelation(H_PartsListInformation* info, int relation) { if (info != null) *(int*)info = relation; }
}

// The kernel's memory image of a record's native object (HN_EditedObject's memory buffers): the
// bytes of the object's block, written into a memory buffer and kept for that object; reading it
// back fills the object again from the last image made of it. A typed object over a stored one is
// the stored object itself here.
internal unsafe partial class Module1
{
    private static readonly System.Collections.Generic.Dictionary<IntPtr, byte[]> memoryImages = new System.Collections.Generic.Dictionary<IntPtr, byte[]>();

    internal static H_MemoryBufferWriter* PermanentData_GenerateMemoryBuffer(PermanentData* ccs, bool useCompare)
    {
        if (ccs == null) return null;
        byte[] bytes = new byte[sizeof(PermanentData)];
        System.Runtime.InteropServices.Marshal.Copy((IntPtr)ccs, bytes, 0, bytes.Length);
        memoryImages[(IntPtr)ccs] = bytes;
        H_MemoryBufferWriter* writer = Kernel.dotnet.MemoryBuffer.NativeMethods.CreateWriter((uint)bytes.Length);
        fixed (byte* p = bytes) Kernel.dotnet.MemoryBuffer.NativeMethods.Write(writer, p, bytes.Length);
        return writer;
    }

    internal static bool PermanentData_ReadFromMemory(PermanentData* ccs, H_Error* error)
    {
        byte[] bytes;
        if (ccs == null || !memoryImages.TryGetValue((IntPtr)ccs, out bytes)) return false;
        System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (IntPtr)ccs, bytes.Length);
        return true;
    }

    internal static PermanentData* CreateTypedCCSPtObject(CCS_pt_type type, PermanentData* ccs)
    {
        return ccs != null ? ccs : (PermanentData*)NativeHeap.Block(sizeof(PermanentData));
    }
}

// The title and text of a help of the kernel (the RTF viewer shows them), and the native text of a
// form language text with its value (the RTF editor edits it): the native texts are opaque here,
// so a help has no title or text and a form text's value is empty.
internal unsafe partial class Module1
{
    internal static string Help_GetTitle(H_Help* help) { return null; }
    internal static string Help_GetText(H_Help* help) { return null; }
    internal static SelectionValue* FormLanguageText_GetText(HP_FormLanguageText* languageText) { return (SelectionValue*)NativeHeap.Block(sizeof(SelectionValue)); }
    internal static string FormLanguageText_GetTextValue(HP_FormLanguageText* languageText) { return null; }
}
