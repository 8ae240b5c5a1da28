// Stand-in for the native kernel (019_Kerneldotnet): the Windows module handle type that the
// string-resource loader takes (an opaque block like the generated ones), and the kernel
// functions that 019's wrappers call, typed as they take them. The stand-in holds no CAD data:
// its lists are empty and its records hold what is written into them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] public unsafe struct HINSTANCE__ { }

internal unsafe partial class Module1
{
    // A framework type reference of the stand-in holds the name given to it (Part_004.cs), no
    // description or code (null text), subtype 0, and is not editable.
    internal static sbyte* TypeReference_GetName(H_FrameworkTypeReference* a0) { return TypeReferenceName(a0); }
    internal static sbyte* TypeReference_GetDescription(H_FrameworkTypeReference* a0) { return null; }
    internal static sbyte* TypeReference_GetIDCode(H_FrameworkTypeReference* a0) { return null; }
    internal static int TypeReference_GetSubType(H_FrameworkTypeReference* a0) { return 0; }
    internal static bool TypeReference_IsEditable(H_FrameworkTypeReference* a0) { return false; }
    // A type reference list keeps the references written into it (appended, set at an index,
    // cleared), in their order.
    internal static List<IntPtr> TypeReferences(void* list)
    {
        List<IntPtr> items = NativeRecordValues.Get<List<IntPtr>>(list, "TypeReferences");
        if (items == null)
            NativeRecordValues.Set(list, "TypeReferences", items = new List<IntPtr>());
        return items;
    }

    internal static int TypeReferenceList_Count(NativeTypeReferenceListHandle* a0) { return TypeReferences(a0).Count; }
    internal static H_FrameworkTypeReference* TypeReferenceList_At(NativeTypeReferenceListHandle* a0, int a1) { return (H_FrameworkTypeReference*)TypeReferences(a0)[a1]; }
    internal static void hzo(NativeTypeReferenceListHandle* a0) { TypeReferences(a0).Clear(); }
    internal static void DestroyCrossSection3DInfo(H_CrossSection3DInfo* a0) { }
  // A new empty type reference: a zeroed block.
  internal static H_FrameworkTypeReference* TypeReference_Create() { return (H_FrameworkTypeReference*)NativeHeap.Block(sizeof(H_FrameworkTypeReference)); }
}

internal static unsafe class ConfigurationFileStandIn
{
    // The kernel's configuration file, Ccs.ini beside the program: "[CATEGORY]" lines open a
    // category, "KEY=value" lines give its entries (names without regard to case, ';' starts a
    // comment line). Read again when the file changes.
    internal static string File = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ccs.ini");
    private static readonly Dictionary<string, IntPtr> entries = new Dictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase);
    private static string loadedFile;
    private static DateTime loadedStamp;

    internal static sbyte* Get(string category, string key)
    {
        lock (entries)
        {
            DateTime stamp = System.IO.File.Exists(File) ? System.IO.File.GetLastWriteTimeUtc(File) : DateTime.MinValue;
            if (loadedFile != File || loadedStamp != stamp)
            {
                foreach (IntPtr p in entries.Values) Marshal.FreeHGlobal(p);
                entries.Clear();
                loadedFile = File;
                loadedStamp = stamp;
                string current = "";
                if (stamp != DateTime.MinValue)
                    foreach (string raw in System.IO.File.ReadAllLines(File))
                    {
                        string line = raw.Trim();
                        int eq = line.IndexOf('=');
                        if (line.StartsWith("[") && line.EndsWith("]"))
                            current = line.Substring(1, line.Length - 2).Trim();
                        else if (eq > 0 && !line.StartsWith(";") && !entries.ContainsKey(current + "\n" + line.Substring(0, eq).Trim()))
                            entries[current + "\n" + line.Substring(0, eq).Trim()] = Marshal.StringToHGlobalAnsi(line.Substring(eq + 1).Trim());
                    }
            }
            IntPtr text;
            return entries.TryGetValue(category + "\n" + key, out text) ? (sbyte*)text : null;
        }
    }
}

internal unsafe partial class Module1
{
    // An entry that the file lacks gives no text (null), so the caller's default is used.
    internal static sbyte* ConfigurationFile_GetString(sbyte* category, sbyte* key, sbyte* def, bool A_3)
    {
        return ConfigurationFileStandIn.Get(new string(category), new string(key));
    }
}

internal unsafe partial class Module1
{
    // The stand-in draws nothing and keeps no construction variables.
    internal static void AddConstructionDimension(H_Construction* construction, double x0, double y0, double z0, double x1, double y1, double z1, int offsetLevel) { }
    internal static void SetFrameworkDimensionVariables(double width, double length) { }
}

internal unsafe partial class Module1
{
    // The type lists of a native infill type (empty lists of the stand-in) and the names of its
    // edge types (bottom, right, top, left: none in the stand-in).
    internal static H_FrameworkTypeReferenceList* TypeReferenceInfill_NodeTypes(H_TypeReferenceInfill* a0) { return (H_FrameworkTypeReferenceList*)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList)); }
    internal static H_FrameworkTypeReferenceList* TypeReferenceInfill_EdgeTypes(H_TypeReferenceInfill* a0) { return (H_FrameworkTypeReferenceList*)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList)); }
    internal static H_FrameworkTypeReferenceList* TypeReferenceInfill_InfillTypes(H_TypeReferenceInfill* a0) { return (H_FrameworkTypeReferenceList*)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList)); }
    internal static H_FrameworkTypeReferenceList* TypeReferenceInfill_CompositionTypes(H_TypeReferenceInfill* a0) { return (H_FrameworkTypeReferenceList*)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList)); }
    internal static sbyte* TypeReferenceInfill_EdgeTypeName(H_TypeReferenceInfill* a0, int side) { return null; }
}

internal unsafe partial class Module1
{
    // The stand-in's Excel export holds no rows. A cell keeps the text written into it.
    internal static int ExcelIO_RowCount(H_ExcelIO* a0) { return 0; }
    internal static int ExcelIO_CellCount(H_ExcelIO* a0, int row) { return 0; }
    internal static sbyte* ExcelIO_CellText(H_ExcelIO* a0, int row, int cell) { return null; }
    private static readonly Dictionary<IntPtr, IntPtr> cellTexts = new Dictionary<IntPtr, IntPtr>();
    internal static sbyte* GetCellValue(H_ExcelCell* cell)
    {
        lock (cellTexts) { IntPtr t; return cellTexts.TryGetValue((IntPtr)cell, out t) ? (sbyte*)t : null; }
    }
    internal static void SetCellValue(H_ExcelCell* cell, sbyte* text)
    {
        lock (cellTexts)
        {
            IntPtr old;
            if (cellTexts.TryGetValue((IntPtr)cell, out old)) Marshal.FreeHGlobal(old);
            cellTexts[(IntPtr)cell] = Marshal.StringToHGlobalAnsi(new string(text));
        }
    }

    // The framework's data blobs (one of each per framework, Part_004.cs), the job's optimisation data and the Excel header's entry list,
    // typed as their callers take them.
    internal static H_Blob* grx(H_3DFramework* a0) { return FrameworkBlob(a0, 0); }
    internal static H_Blob* gry(H_3DFramework* a0) { return FrameworkBlob(a0, 1); }
    internal static H_OptimizationData* GetJobOptiData() { return null; }
    internal static std.lc* fxr(H_ExcelHeader* a0) { return (std.lc*)NativeHeap.Block(sizeof(std.lc)); }
}

// The kernel's dimension kinds (the callers pass their number) and type reference subtypes.
public enum E_DimensionType { eDimensionWidth, eDimensionHeight, eDimensionAdded }
public enum eSubType { None, Infill }

internal unsafe partial class Module1
{
    // The stand-in's dimension configuration lists hold no configuration; its clipboard's type
    // reference lists are empty and removing from them does nothing.
    internal static H_CrossSectionDimensionConfig* GetDimensionConfig(H_CrossSectionDimensionConfigList* a0, E_DimensionType a1) { return null; }
    internal static H_FrameworkTypeReferenceList* GetTypeReferenceList(H_FrameworkTypeClipboard* a0, CCS_pt_type a1, eSubType a2) { return (H_FrameworkTypeReferenceList*)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList)); }
    internal static void RemoveTypeReference(H_FrameworkTypeReferenceList* a0, H_FrameworkTypeReference* a1) { }
}

internal unsafe partial class Module1
{
  // The native background event keeps the worker's progress and cancel callbacks; the stand-in's
  // kernel runs no work that would call them.
  internal static void H_K_BackgroundWorkerEvent_SetCallbacks(global::H_K_BackgroundWorkerEvent* a0, global::System.IntPtr a1, global::System.IntPtr a2) { }
}

// The kernel's optimisation kinds for ideal order lengths.
public enum Ideal_Optimization_Type { }

internal unsafe partial class Module1
{
  // A native list of kernel objects: the objects added to it (an order's lines, Part_020.JobOutputs.cs).
  internal static int H_List_Count(global::H_List* a0) { return ListItems(a0).Count; }
  internal static void* H_List_At(global::H_List* a0, int a1) { return (void*)ListItems(a0)[a1]; }
  // hcx (two ideal order length settings compared) is in Part_047.cs, over the settings' record.
}

// Where a profile combination's thermal value comes from (the kernel's numbering, which 047's
// eCombinationThermalValueOrigin follows).
public enum E_CombinationThermalValueOrigin { NotExtracted, FullCombination, ReducedCombination, RegressionLine }

internal unsafe partial class Module1
{
  // The stand-in's combinations keep no formula and no origin id (empty text).
  internal static sbyte* H_UCombination_GetFormula(global::H_UCombination* a0) { return null; }
  internal static void H_UCombination_SetFormula(global::H_UCombination* a0, sbyte* a1) { }
  internal static sbyte* H_UCombination_GetIdFromOrigin(global::H_UCombination* a0) { return null; }
}

internal unsafe partial class Module1
{
  // A native list of profile combinations: the stand-in's lists are empty, a copy is a new empty list.
  internal static global::H_UCombinationList* H_UCombinationList_Copy(global::H_UCombinationList* a0) { return (global::H_UCombinationList*)NativeHeap.Block(sizeof(global::H_UCombinationList)); }
  internal static int H_UCombinationList_Count(global::H_UCombinationList* a0) { return 0; }
  internal static global::H_UCombination* H_UCombinationList_At(global::H_UCombinationList* a0, int a1) { return null; }
  internal static void H_UCombinationList_Delete(global::H_UCombinationList* a0) { }
}

// The kernel's language numbering (HERROR_getLanguage, the variable lists' languages).
public enum language_type { Belarusian, Bosnian, Bulgarian, Croatian, Czech, Danish, Dutch, EnglishUK, EnglishUS, Finnish, French, German, Greek, Hungarian, Italian, Lang_ESHARED, Lang_KW, Lang_NULL, Lang_RO, Lang_RU, Lang_VESTEUROPA, NONE, Norwegian, Polish, Portuguese, PortugueseBrazil, Romanian, Russian, Serbian, Slovak, Slovenian, Spanish, Swedish, Ukrainian, LanguageN_A,
  // The names of the article texts' languages, numbered in the order of the piece article's
  // technical data menu, which keeps one text row per language at its number.
  english = 0, deutsch = 1, francais = 2, japanese = 3, chinese_ = 4, russian = 5, italiano = 6, portugues = 7, spanish_ = 8, bosnian_ = 9, korean_ = 10, slovenian_ = 11, finnish_ = 12, swedish_ = 13, norwegian_ = 14, dutch_ = 15, polish_ = 16, czech_ = 17, hungarian_ = 18, danish_ = 19, turkish_ = 20, croatian_ = 21, slovak = 22, greek_ = 23, estonian_ = 24, thai = 26 }

internal unsafe partial class Module1
{
  // A length part's automatic treatments (a vector of shared records): the stand-in's parts have
  // none. Its manual treatments are those added to it (Part_004.cs).
  internal static void* H_LengthPart_GetAutomaticTreatments(global::H_LengthPart* a0) { return null; }
}

internal unsafe partial class Module1
{
  // The value text a variable proxy shows: the stand-in's proxies hold no value (empty text).
  internal static sbyte* H_VariableExpressionProxy_GetValueText(global::H_VariableExpressionProxy* a0) { return null; }
}

internal unsafe partial class Module1
{
  // The kernel's transport kinds for EPDs: the stand-in knows none, and a job keeps no distances.
  internal static int EPD_TransportCount() { return 0; }
  internal static sbyte* EPD_TransportName(int a0) { return null; }
  internal static void EPD_SetTransportDistance(global::H_Job* a0, sbyte* a1, double a2) { }
}

internal unsafe partial class Module1
{
  // The kernel's sum list categories: the stand-in's management holds none.
  internal static int H_SumListManagement_CategoryCount(global::H_SumListManagement* a0) { return 0; }
  internal static global::H_SumListCategory* H_SumListManagement_Category(global::H_SumListManagement* a0, int a1) { return null; }
  internal static void H_SumListManagement_destructor_native(global::H_SumListManagement* a0) { }
  internal static sbyte* H_SumListCategory_GetName(global::H_SumListCategory* a0) { return null; }
  internal static sbyte* H_SumListCategory_GetDescription(global::H_SumListCategory* a0) { return null; }
  internal static sbyte* H_SumListCategory_GetIdCode(global::H_SumListCategory* a0) { return null; }
  internal static sbyte* H_SumListCategory_GetIdName(global::H_SumListCategory* a0) { return null; }
  internal static bool H_SumListCategory_IsReference(global::H_SumListCategory* a0) { return false; }
  internal static sbyte* H_SumListCategory_GetBaseSqlRequest(global::H_SumListCategory* a0) { return null; }
  internal static int H_SumListCategory_AttributeCount(global::H_SumListCategory* a0) { return 0; }
  internal static sbyte* H_SumListCategory_GetAttributeName(global::H_SumListCategory* a0, int a1) { return null; }
  internal static sbyte* H_SumListCategory_GetAttributeDisplayedName(global::H_SumListCategory* a0, int a1) { return null; }
  internal static bool H_SumListCategory_IsAttributeEditable(global::H_SumListCategory* a0, int a1) { return false; }
  internal static bool H_SumListCategory_IsAttributeInternal(global::H_SumListCategory* a0, int a1) { return false; }
  internal static int H_SumListCategory_GetAttributeDisplayIndex(global::H_SumListCategory* a0, int a1) { return 0; }
}

internal unsafe partial class Module1
{
  // Macro actions (H_ActionExpressionPtr, H_VariableActionPtr): a new action is a zeroed block; the
  // stand-in's variable lists are empty, and removing from them does nothing.
  internal static global::H_ActionExpression* H_ActionExpression_New() { return (global::H_ActionExpression*)NativeHeap.Block(sizeof(global::H_ActionExpression)); }
  internal static int H_VariableActionList_Count(global::pf* a0) { return 0; }
  internal static global::H_VariableActionExpression* H_VariableActionList_At(global::pf* a0, int a1) { return null; }
  internal static void H_VariableActionList_Remove(global::pf* a0, global::H_VariableActionExpression* a1) { }
  internal static global::H_VariableArticleExpression* H_ActionExpression_GetArticleVariableExpression(global::H_ActionExpression* a0) { return (global::H_VariableArticleExpression*)NativeHeap.Block(sizeof(global::H_VariableArticleExpression)); }
  internal static global::H_DoubleVariableExpression* H_VariableActionExpression_GetDoubleExpression(global::H_VariableActionExpression* a0) { return (global::H_DoubleVariableExpression*)NativeHeap.Block(sizeof(global::H_DoubleVariableExpression)); }
  // The comment and the insertion point kept by the stand-in for each action.
  static readonly System.Collections.Generic.Dictionary<System.IntPtr, string> actionComments = new System.Collections.Generic.Dictionary<System.IntPtr, string>();
  static readonly System.Collections.Generic.Dictionary<System.IntPtr, int> actionInsertionPoints = new System.Collections.Generic.Dictionary<System.IntPtr, int>();
  internal static sbyte* H_ActionExpression_GetComment(global::H_ActionExpression* a0)
  {
    string c;
    return actionComments.TryGetValue((System.IntPtr)a0, out c) ? (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(c) : null;
  }
  internal static void H_ActionExpression_SetComment(global::H_ActionExpression* a0, string a1) { actionComments[(System.IntPtr)a0] = a1; }
  internal static int H_ActionExpression_GetInsertionPointType(global::H_ActionExpression* a0) { int t; return actionInsertionPoints.TryGetValue((System.IntPtr)a0, out t) ? t : 0; }
  internal static void H_ActionExpression_SetInsertionPointType(global::H_ActionExpression* a0, int a1) { actionInsertionPoints[(System.IntPtr)a0] = a1; }
  // The kernel's own editors (a native window each) are not part of the stand-in: they return at once.
  internal static void H_ActionExpression_EditSideP(global::H_ActionExpression* a0) { }
  internal static void H_ActionExpression_EditRowType(global::H_ActionExpression* a0) { }
  internal static void H_ActionExpression_EditInsP(global::H_ActionExpression* a0) { }
  internal static void H_DoubleVariableDistanceExpression_EditFirstNode(global::H_DoubleVariableDistanceExpression* a0) { }
  internal static void H_DoubleVariableDistanceExpression_EditSecondNode(global::H_DoubleVariableDistanceExpression* a0) { }
  internal static void H_DoubleVariableAngleExpression_EditFirstNode(global::H_DoubleVariableAngleExpression* a0) { }
  internal static void H_DoubleVariableAngleExpression_EditSecondNode(global::H_DoubleVariableAngleExpression* a0) { }
  internal static void H_DoubleVariableAngleExpression_EditThirdNode(global::H_DoubleVariableAngleExpression* a0) { }
  // Node types are set on the kernel's node holders, which the stand-in does not keep.
  internal static void H_DoubleVariableDistanceExpression_SetFirstNodeType(global::H_DoubleVariableDistanceExpression* a0, int a1) { }
  internal static void H_DoubleVariableDistanceExpression_SetSecondNodeType(global::H_DoubleVariableDistanceExpression* a0, int a1) { }
  internal static void H_DoubleVariableAngleExpression_SetFirstNodeType(global::H_DoubleVariableAngleExpression* a0, int a1) { }
  internal static void H_DoubleVariableAngleExpression_SetSecondNodeType(global::H_DoubleVariableAngleExpression* a0, int a1) { }
  internal static void H_DoubleVariableAngleExpression_SetThirdNodeType(global::H_DoubleVariableAngleExpression* a0, int a1) { }
}

internal unsafe partial class Module1
{
  // The memory image of a kernel item (ClipboardBuffer): its bytes as they stand in memory.
  internal static void H_MemoryItem_WriteToBuffer(global::H_MemoryItem* a0, byte* a1, uint a2) { System.Buffer.MemoryCopy(a0, a1, a2, a2); }
  internal static void H_MemoryItem_ReadFromBuffer(global::H_MemoryItem* a0, byte* a1, uint a2) { if (a0 != null) System.Buffer.MemoryCopy(a1, a0, a2, a2); }
}

// One length part of a job's sketch as the kernel lists it (HN_SketchManager).
[StructLayout(LayoutKind.Sequential)] public unsafe struct H_SketchLengthPartData
{
  public sbyte* id; public sbyte* jobName; public sbyte* barName; public sbyte* length; public sbyte* angle; public sbyte* works; public int quantity; public global::cxSketch* cutSketch;
}

internal unsafe partial class Module1
{
  // A job's sketch: a zeroed block; the stand-in's sketches have no length parts.
  internal static global::cSketch* CreateSketch(void* a0) { return (global::cSketch*)NativeHeap.Block(sizeof(global::cSketch)); }
  internal static int Sketch_GetLengthPartCount(global::cSketch* a0) { return 0; }
  internal static global::H_SketchLengthPartData* Sketch_GetLengthPart(global::cSketch* a0, int a1) { return null; }
  internal static global::NativeScene* Sketch_CreateScene(global::cSketch* a0) { return (global::NativeScene*)NativeHeap.Block(sizeof(global::NativeScene)); }
}

// A machine's settings and a machine length article as the kernel gives them (019's Machine).
[StructLayout(LayoutKind.Sequential)] public unsafe struct H_MachineData
{
  public sbyte* id; public sbyte* description; public sbyte* name; public sbyte* manufacturer; public double minimumLength; public byte doAllArticles; public int machineType;
  public byte canExportCutsWithoutWorks; public int fileType; public sbyte* fileName; public sbyte* filePath; public sbyte* labelFile; public sbyte* labelPath; public int etkFileType;
  public byte etkBarcodeForAllPieces; public sbyte* dxfPath; public sbyte* fileNameTelriVia; public sbyte* filePathTelriVia; public sbyte* dxfPathTelriVia; public byte withDxf; public byte withSide7;
  public byte separateFiles; public byte withTreatments; public byte withActions; public byte withCrimpingActions; public byte framePosition; public byte exportSingleBars; public int barCodeLength;
  public byte jobItemNumberingStyle; public byte jobNumberStyle; public sbyte* telriviaCode; public byte runInTelrivia;
}
[StructLayout(LayoutKind.Sequential)] public unsafe struct H_MachineLengthArticleData { public sbyte* id; public sbyte* description; public byte isForLorretorEnabled; }

internal unsafe partial class Module1
{
  // The stand-in's machines and articles hold zeroed settings; a machine allows every article;
  // article collections are empty; a short text has no text; the kernel's editors return at once,
  // having changed nothing; a profile is drawn as a blank white picture of the asked size.
  internal static global::H_MachineData* H_Machine_getData(global::H_Machine* a0) { return (global::H_MachineData*)RecordField(a0, "MachineData", sizeof(global::H_MachineData)); }
  internal static global::H_TranslatedDescription* H_Machine_getShortText(global::H_Machine* a0) { return (global::H_TranslatedDescription*)NativeHeap.Block(sizeof(global::H_TranslatedDescription)); }
  internal static global::H_TranslatedDescription* H_TranslatedDescription_Copy(global::H_TranslatedDescription* a0)
  {
    var copy = (global::H_TranslatedDescription*)NativeHeap.Block(sizeof(global::H_TranslatedDescription));
    if (a0 != null) System.Buffer.MemoryCopy(a0, copy, sizeof(global::H_TranslatedDescription), sizeof(global::H_TranslatedDescription));
    return copy;
  }
  internal static void H_TranslatedDescription_Edit(global::H_TranslatedDescription* a0) { }
  internal static sbyte* H_TranslatedDescription_GetText(global::H_TranslatedDescription* a0) { return null; }
  internal static void H_TranslatedDescription_Delete(global::H_TranslatedDescription* a0) { }
  internal static int ArticleCollection_Count(global::ArticleCollection* a0) { return 0; }
  internal static void* ArticleCollection_At(global::ArticleCollection* a0, int a1) { return null; }
  internal static bool H_Machine_isArticleNotAllowed(global::H_Machine* a0, void* a1) { return false; }
  internal static global::H_MachineLengthArticleData* H_MachineLengthArticle_getData(void* a0) { return (global::H_MachineLengthArticleData*)NativeHeap.Block(sizeof(global::H_MachineLengthArticleData)); }
  internal static System.Drawing.Image H_MachineLengthArticle_DrawProfile(void* a0, int a1, int a2, int a3)
  {
    var picture = new System.Drawing.Bitmap(System.Math.Max(a2, 1), System.Math.Max(a3, 1));
    using (var g = System.Drawing.Graphics.FromImage(picture)) g.Clear(System.Drawing.Color.White);
    return picture;
  }
  internal static bool H_MachineLengthArticle_Edit(void* a0) { return false; }
  internal static void H_OptimizationData_Delete(global::H_OptimizationData* a0) { }
  internal static void H_MachineRankingElementList_Delete(global::std.H_MachineRankingElementList* a0) { }
  internal static void H_Blob_Delete(global::H_Blob* a0) { }
  internal static void NativeMachineList_Delete(global::NativeMachineList* a0) { }
}

internal static unsafe partial class NativeModule
{
  // Two language lists are equal when their records hold the same bytes.
  internal static bool LanguageItemListsAreEqual(global::H_LanguageItemList* a0, global::H_LanguageItemList* a1)
  {
    if (a0 == a1) return true;
    if (a0 == null || a1 == null) return false;
    byte* x = (byte*)a0, y = (byte*)a1;
    for (int i = 0; i < sizeof(global::H_LanguageItemList); i++) if (x[i] != y[i]) return false;
    return true;
  }
}

internal unsafe partial class Module1
{
  // Trims (HN_TrimsScene, HN_TrimsPreview, JALDENOR_TrimsGroupPtr, HP_EdgeTypePtr.OpenHP). The
  // stand-in's permanent data holds no edge type, so the trims viewer reports the generic edge type
  // as not found; its scenes are zeroed blocks with no edges and no articles, and a group keeps the
  // values written into it.
  internal static global::std.NativeScene* H_TrimsScene_new() { return (global::std.NativeScene*)NativeHeap.Block(sizeof(global::std.NativeScene)); }
  internal static global::std.NativeScene* H_TrimsScene_newPreview() { return (global::std.NativeScene*)NativeHeap.Block(sizeof(global::std.NativeScene)); }
  internal static void H_TrimsScene_SetEvent(global::std.NativeScene* a0, System.IntPtr a1, global::H_K_BackgroundWorkerEvent* a2) { }
  internal static bool H_TrimsScene_Initialize(global::std.NativeScene* a0, global::HP_EdgeType* a1, global::H_VariableExpressionList* a2) { return a1 != null; }
  internal static int H_TrimsScene_GetArticleCount(global::std.NativeScene* a0, int a1) { return 0; }
  internal static sbyte* H_TrimsScene_GetArticleId(global::std.NativeScene* a0, int a1, int a2) { return null; }
  internal static sbyte* H_TrimsScene_GetArticleDescription(global::std.NativeScene* a0, int a1, int a2) { return null; }
  internal static int H_TrimsScene_GetItemCount(global::std.NativeScene* a0) { return 0; }
  internal static global::JALDENOR_TrimsGroup* H_TrimsScene_GetItem(global::std.NativeScene* a0, int a1) { return null; }
  internal static bool H_TrimsGroup_IsSelected(global::JALDENOR_TrimsGroup* a0) { return false; }
  internal static void H_TrimsScene_RefreshItem(global::std.NativeScene* a0, global::JALDENOR_TrimsGroup* a1) { }
  internal static void H_TrimsScene_GenerateItem(global::std.NativeScene* a0, global::JALDENOR_TrimsGroup* a1) { }
  internal static void H_TrimsScene_SaveValue(global::H_VariableExpressionList* a0, global::JALDENOR_TrimsGroup* a1, int a2, string a3) { }
  internal static void H_TrimsPreview_Show(global::std.NativeScene* a0, string a1) { }
  internal static sbyte* H_Trims_GetVariableValue(string a0) { return null; }
  static readonly System.Collections.Generic.Dictionary<(System.IntPtr, int), string> trimsValues = new System.Collections.Generic.Dictionary<(System.IntPtr, int), string>();
  internal static sbyte* H_TrimsGroup_GetValue(global::JALDENOR_TrimsGroup* a0, int a1)
  {
    string v;
    return trimsValues.TryGetValue(((System.IntPtr)a0, a1), out v) ? (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(v) : null;
  }
  internal static void H_TrimsGroup_SetValue(global::JALDENOR_TrimsGroup* a0, int a1, string a2) { trimsValues[((System.IntPtr)a0, a1)] = a2; }
  internal static int H_TrimsGroup_GetSide(global::JALDENOR_TrimsGroup* a0) { return 0; }
  internal static global::HP_EdgeType* HP_EdgeType_Open(string a0) { return null; }
}

internal static unsafe partial class ModelInterface
{
    // The type reference lists' writes (Part_019.cs keeps the lists): a reference set at an index,
    // appended, the list cleared.
    internal static void gaw(NativeTypeReferenceListHandle* a0, int a1, H_FrameworkTypeReference* a2) { Module1.TypeReferences(a0)[a1] = (IntPtr)a2; }
    internal static void gba(NativeTypeReferenceListHandle* a0, H_FrameworkTypeReference* a1) { Module1.TypeReferences(a0).Add((IntPtr)a1); }
    internal static void hzo(NativeTypeReferenceListHandle* a0) { Module1.TypeReferences(a0).Clear(); }
}
