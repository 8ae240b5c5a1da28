// Native kernel stand-in (part of stubs/NativeKernel): what the 007 main window's dialogs (ccs-main)
// call on the native kernel and that no file declares: the general options' licensed numbering flag,
// the list helpers of the Excel headers and the kernel functions of the dialogs (the typed native
// types in place of generated entries are in Part_007f.Typed.cs). Opaque as the rest of the stand-in.
using System.Runtime.InteropServices;

/// The kernel's configuration as the general options dialog reads it. The automatic job numbering
/// is a licensed module: the stand-in's licence manager grants no module, so it is off (0).
internal static unsafe class CcsNative
{
    internal static void* GetConfig() { return NativeHeap.Block(64); }
    internal static int GetAutomaticNumbering(void* config) { return 0; }
}

/// The kernel's list helpers that the Excel headers dialog uses on its native header list.
internal static unsafe class NativeHelpers
{
    /// Removes an element from a native list (the stand-in's lists are opaque blocks: nothing to unlink).
    internal static void RemoveFromList(H_List* list, void* element) { }
    /// Moves an element of a native array from one index to another (opaque here as well).
    internal static void MoveInArray(H_Parray* array, int from, int to) { }
}

/// The kernel functions that the main window's dialogs (ccs-main) call. The kernel's database and
/// documents are not rebuilt: a query answers "none" (false, 0, an empty block, null text), and a
/// command that writes into the database or a document leaves it as it is.
internal unsafe partial class Module1
{
    // ---- attend data (Dlg_WF_AttentPermanentData, Dlg_WF_AttentPermanentDataFromFile, Dlg_WF_Main)
    internal static bool ChangePermanentDataCodeNumber(CCS_pt_type type, string currentObject) { return false; }
    internal static bool ChangePermanentDataCode(CCS_pt_type type, string code, string newCode, bool duplicate) { return false; }
    internal static void RefreshCustomerPalettes() { }
    /// An empty job code: every job.
    internal static void UpdateMaterialsInJobs(string jobCode) { }
    internal static void ChangePermanentDataCurrency(bool allDataTypes, CCS_pt_type type, DbIdHandle* currency) { }
    internal static void GenerateRealisticDrawings(CCS_pt_type type) { }
    internal static void CalculateGlassTableStaticsData() { }
    internal static void ExportDynamicSelectionGroups(CCS_pt_type type, string fileName) { }
    internal static void UpdatePermanentDataType(bool lengthArticles, bool pieceArticles, bool glassTables, bool silent) { }
    internal static int CCS3DGETIntoDB() { return 0; }
    internal static bool IsWateringSystemInventoried() { return false; }

    // ---- batch export settings and drawing selection
    internal static string GetDxfConfigFilesPath(H_DxfConfig* config) { return null; }
    internal static void SetDxfConfigFilesPath(H_DxfConfig* config, string path) { }
    internal static int JobItemDrawingCount(H_JobItemList* jobItems) { return 0; }
    internal static string JobItemDrawingJobItemNumber(H_JobItemList* jobItems, int index) { return null; }
    internal static string JobItemDrawingName(H_JobItemList* jobItems, int index) { return null; }
    internal static bool PrintJobItemDrawing(H_JobItemList* jobItems, int index) { return false; }
    internal static bool ExportJobItemDrawingDwg(H_JobItemList* jobItems, int index, string fileName, int version) { return false; }
    internal static bool ExportJobItemDrawingDxf(H_JobItemList* jobItems, int index, string fileName, int textMode) { return false; }
    internal static bool ExportJobItemDrawingPdf(H_JobItemList* jobItems, int index, string fileName) { return false; }

    // ---- dimension configuration (a slot of a target's list)
    internal static bool DimConfigIsActive(void* slot) { return false; }
    internal static double DimConfigTextHeight(void* slot) { return 0; }
    internal static double DimConfigArrowSize(void* slot) { return 0; }
    internal static int DimConfigArrowStyle(void* slot) { return 0; }
    internal static void DimConfigSetArrowStyle(void* slot, int style) { }
    internal static int DimConfigColor(void* slot) { return 0; }
    internal static bool DimConfigOffsetActive(void* slot) { return false; }
    internal static bool DimConfigTotalActive(void* slot) { return false; }
    internal static bool DimConfigAxisActive(void* slot) { return false; }
    internal static bool DimConfigAngleActive(void* slot) { return false; }
    internal static bool DimConfigProjectionActive(void* slot) { return false; }

    // ---- Excel headers and export
    internal static H_ExcelHeader* AddExcelHeader(H_ExcelHeaderList* headers) { return (H_ExcelHeader*)NativeHeap.Block(sizeof(H_ExcelHeader)); }
    internal static H_ExcelHeader* ExcelHeaderAt(H_ExcelHeaderList* headers, int index) { return (H_ExcelHeader*)NativeHeap.Block(sizeof(H_ExcelHeader)); }
    internal static string ExcelHeaderTitle(H_ExcelHeader* header) { return null; }
    internal static string ExcelHeaderUser(H_ExcelHeader* header) { return null; }
    internal static string ExcelHeaderComment(H_ExcelHeader* header) { return null; }
    internal static void SetExcelHeaderTitle(H_ExcelHeader* header, string title) { }
    internal static void SetExcelHeaderComment(H_ExcelHeader* header, string comment) { }
    internal static int ExcelHeaderEntryCount(H_ExcelHeader* header) { return 0; }
    internal static int ExcelHeaderEntryId(H_ExcelHeader* header, int index) { return 0; }
    internal static void ClearExcelHeaderEntries(H_ExcelHeader* header) { }
    internal static void AddExcelHeaderEntry(H_ExcelHeader* header, int id) { }
    internal static int CostListCount(H_CostList* costList) { return 0; }
    internal static string CostListLineText(H_CostList* costList, int index) { return null; }
    internal static int CostListLineLevel(H_CostList* costList, int index) { return 0; }
    internal static int CostListDiscountCount(H_CostList* costList) { return 0; }
    internal static string CostListDiscountText(H_CostList* costList, int index) { return null; }
    internal static void ExportJobCostsToExcel(object job, int header, bool vertical, string fileName) { }

    // ---- import of a job with its data, load of permanent data, local sourcing
    internal static HN_ExchangeEntities* LoadExchangeEntities(string folder) { return (HN_ExchangeEntities*)NativeHeap.Block(sizeof(HN_ExchangeEntities)); }
    internal static void FillListFromExchangeEntities(HN_ExchangeEntities* entities, object list, PtLockSpec* locks) { }
    internal static void ImportExchangeEntity(HN_ExchangeEntities* entities, CCS_pt_type type, string code) { }
    internal static void UnlockExchangeEntities(PtLockSpec* locks) { }
    internal static H_DbIndexTextList* ReadPermanentDataFile(CCS_pt_type type, string path) { return (H_DbIndexTextList*)NativeHeap.Block(sizeof(H_DbIndexTextList)); }
    internal static int DbIndexTextListCount(H_DbIndexTextList* list) { return 0; }
    internal static H_DbIndexText* DbIndexTextListAt(H_DbIndexTextList* list, int index) { return (H_DbIndexText*)NativeHeap.Block(sizeof(H_DbIndexText)); }
    internal static void ReleaseDbIndexTextList(H_DbIndexTextList* list) { }
    internal static bool ImportPermanentDataItem(CCS_pt_type type, H_DbIndexTextList* content, int index, PermanentData* merged) { return false; }
    internal static PermanentData* MergePermanentData(CCS_pt_type type, H_DbIndexTextList* content, int index) { return null; }
    internal static string LocalSourcingFileCode(string fileName) { return null; }
    internal static string LocalSourcingFileDescription(string fileName) { return null; }
    internal static bool ImportLocalSourcingFile(string fileName, bool deleteFirst) { return false; }

    // ---- input of a data code, language texts
    internal static void SetInputDataCodeResult(H_WinFormInputDataCode* parameters, int library, string code, string from) { }

    // ---- general options (kept for the session as they are set)
    private static int s_orderNumber, s_highestOrderNumber, s_pricePerKgCurrency;
    private static string s_defaultDocumentPath;
    private static bool s_recycleBinDisabled;
    private static double s_pricePerKg;
    internal static int GetCurrentOrderNumber() { return s_orderNumber; }
    internal static int GetHighestOrderNumber() { return s_highestOrderNumber; }
    internal static void SetCurrentOrderNumber(int number) { s_orderNumber = number; s_highestOrderNumber = System.Math.Max(s_highestOrderNumber, number); }
    internal static int JobNumberingVariableCount() { return 0; }
    internal static string JobNumberingVariableDescription(int index) { return null; }
    internal static string JobNumberingVariableToken(int index) { return null; }
    private static bool s_automaticNumbering;
    private static string s_automaticNumberingFormat;
    private static int s_automaticNumberingNext;
    internal static bool GetAutomaticNumberingActive() { return s_automaticNumbering; }
    internal static string GetAutomaticNumberingFormat() { return s_automaticNumberingFormat; }
    internal static int GetAutomaticNumberingNextNumber() { return s_automaticNumberingNext; }
    internal static void SetAutomaticNumbering(bool active, string format, int nextNumber) { s_automaticNumbering = active; s_automaticNumberingFormat = format; s_automaticNumberingNext = nextNumber; }
    internal static string MakeJobNumberExample(string format, int number) { return null; }
    internal static string GetDefaultDocumentPath() { return s_defaultDocumentPath; }
    internal static void SetDefaultDocumentPath(string path) { s_defaultDocumentPath = path; }
    internal static bool GetRecycleBinDisabled() { return s_recycleBinDisabled; }
    internal static void SetRecycleBinDisabled(bool disabled) { s_recycleBinDisabled = disabled; }
    internal static double GetPricePerKg() { return s_pricePerKg; }
    internal static int GetPricePerKgCurrency() { return s_pricePerKgCurrency; }
    internal static void SetPricePerKg(double price, int currency) { s_pricePerKg = price; s_pricePerKgCurrency = currency; }
    internal static void SetPriceAndCurrency(H_Price* price, double value, int currency) { }

    // ---- print all documents
    internal static bool PrintAllDocuments_GetPrint(H_PrintAllDocuments* settings, int document) { return false; }
    internal static bool PrintAllDocuments_GetPreview(H_PrintAllDocuments* settings, int document) { return false; }
    internal static void PrintAllDocuments_SetPrint(H_PrintAllDocuments* settings, int document, bool print) { }
    internal static void PrintAllDocuments_SetPreview(H_PrintAllDocuments* settings, int document, bool preview) { }
    internal static string PrintAllDocuments_GetTextId(H_PrintAllDocuments* settings, int text) { return null; }
    internal static void PrintAllDocuments_SetTextId(H_PrintAllDocuments* settings, int text, string id) { }

    // ---- statics settings of a country
    internal static double StaticConfig_GetValue(H_StaticConfig* config, int index) { return 0; }
    internal static void StaticConfig_SetValue(H_StaticConfig* config, int index, double value) { }
    internal static bool StaticConfig_GetVerticalCalculation(H_StaticConfig* config) { return false; }
    internal static void StaticConfig_SetVerticalCalculation(H_StaticConfig* config, bool vertical) { }
    internal static bool StaticConfig_GetGlazingPositionAbsolute(H_StaticConfig* config) { return false; }
    internal static void StaticConfig_SetGlazingPositionAbsolute(H_StaticConfig* config, bool absolute) { }
    internal static bool StaticConfig_GetMullionJointRigid(H_StaticConfig* config) { return false; }
    internal static void StaticConfig_SetMullionJointRigid(H_StaticConfig* config, bool rigid) { }

    // ---- balustrade segment
    internal static string[] BalustradeEdgeTypes(H_Framework* framework) { return null; }
    internal static string[] BalustradeInfillTypes(H_Framework* framework) { return null; }
    internal static double BalustradeSegmentLength(H_BalustradeSegment* segment) { return 0; }
    internal static double BalustradeSegmentSlabOffset(H_BalustradeSegment* segment) { return 0; }
    internal static double BalustradeSegmentBalusterInteraxis(H_BalustradeSegment* segment) { return 0; }
    internal static double BalustradeSegmentDrillingInteraxis(H_BalustradeSegment* segment) { return 0; }
    internal static void SetBalustradeSegmentDimension(H_BalustradeSegment* segment, double length, bool slabDimension, double slabOffset, double balusterInteraxis, double drillingInteraxis, int frames, int alignment, string edgeType, string infillType) { }

    // ---- the language flag (texts shown for translation): the kernel switches the program's
    // translation edit mode with it
    internal static void SetLanguageFlag(bool enabled) { Module1.InitTranslationEvent(enabled); }

    // ---- main window, job items, PLM
    internal static void AddJobItemArticleCommand(H_JobItem* jobItem, H_ConstructionCommand* command, ConstructionCommandType type, string article, bool edit) { }
    // A piece article's technical description in a language, kept by fabricator and article number.
    internal static readonly System.Collections.Generic.Dictionary<string, string> PieceArticleTechnicalDescriptions = new System.Collections.Generic.Dictionary<string, string>();
    internal static void SetPieceArticleTechnicalDescription(int fabricator, string articleNumber, string isoCode, string text) { PieceArticleTechnicalDescriptions[fabricator + "/" + articleNumber + "/" + isoCode] = text; }
}
