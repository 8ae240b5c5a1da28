// Stand-in for the native kernel behind 047's sum list, EPD export and sketch windows: the sum list management
// (that 019's HN_SumListManagement hands the categories to and reads the job's order list rows from), the stock
// web service that the sum list asks for availabilities, the EPD items and material lists of a job, the cut
// sketches of a job, the open job and freeing a choice. The stand-in holds no job: it has no rows, job items,
// material or sketches and no texts for article types or calculation variables; the categories added to it are
// kept by name (renamed as they are written) until deleted, and hold nothing else. The stock query goes to
// 051's SOAP client (CML_WS_QuotationSoftware, its address a setting), one line an order line (its article's
// code, surface finish and quantity to order), for the customer of the [SAP_STOCK] category of Ccs.ini (SOLD_TO,
// SALES_ORGANIZATION, DISTRIBUTION_CHANNEL, TOKEN); a line's result is "OK", "NO" or the service's error code.
// The stand-in knows no base surface finish: it asks for none.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
  private static readonly Dictionary<IntPtr, string> sumListCategoryNames = new Dictionary<IntPtr, string>();

  internal static int H_SumListManagement_RowCount(global::H_SumListManagement* a0) { return 0; }
  internal static sbyte* H_SumListManagement_GetRowValue(global::H_SumListManagement* a0, int a1, sbyte* a2) { return null; }
  internal static global::H_SumListCategory* H_SumListManagement_FindCategory(global::H_SumListManagement* a0, sbyte* a1)
  {
    string name = a1 == null ? null : new string(a1);
    foreach (var pair in sumListCategoryNames)
      if (pair.Value == name)
        return (global::H_SumListCategory*)pair.Key;
    return null;
  }
  internal static global::H_SumListCategory* H_SumListManagement_AddCategory(global::H_SumListManagement* a0, sbyte* a1)
  {
    var category = (global::H_SumListCategory*)NativeHeap.Block(sizeof(global::H_SumListCategory));
    sumListCategoryNames[(IntPtr)category] = a1 == null ? null : new string(a1);
    return category;
  }
  internal static void H_SumListManagement_DeleteCategory(global::H_SumListManagement* a0, global::H_SumListCategory* a1) { sumListCategoryNames.Remove((IntPtr)a1); }
  internal static void H_SumListManagement_FillCategoryItems(global::H_SumListManagement* a0, global::H_SumListCategory* a1) { }
  internal static sbyte* H_SumListManagement_ArticleTypeText(global::H_SumListManagement* a0, int a1) { return null; }
  internal static sbyte* H_SumListManagement_CalculationVariableText(global::H_SumListManagement* a0, sbyte* a1) { return null; }
  internal static void H_SumListCategory_Set(global::H_SumListCategory* a0, sbyte* a1, sbyte* a2, sbyte* a3, sbyte* a4, bool a5, sbyte* a6)
  {
    if (sumListCategoryNames.ContainsKey((IntPtr)a0))
      sumListCategoryNames[(IntPtr)a0] = a1 == null ? null : new string(a1);
  }
  internal static void H_SumListCategory_SetDisplayIndex(global::H_SumListCategory* a0, int a1) { }
  internal static void H_SumListCategory_SetAttribute(global::H_SumListCategory* a0, sbyte* a1, bool a2, int a3) { }
  internal static void H_SumListCategory_RemoveFilters(global::H_SumListCategory* a0, sbyte* a1) { }
  internal static void H_SumListCategory_AddFilter(global::H_SumListCategory* a0, sbyte* a1, sbyte* a2, sbyte* a3) { }
  internal static void H_SumListCategory_CopyDescription(global::H_SumListCategory* a0, global::H_SumListCategory* a1) { }
  internal static bool H_SumListCategory_Save(global::H_SumListCategory* a0) { return sumListCategoryNames.ContainsKey((IntPtr)a0); }

  private sealed class SapStockQuery { internal bool Availability; internal readonly List<string> Lines = new List<string>(); internal readonly List<string[]> Results = new List<string[]>(); }
  private static readonly Dictionary<IntPtr, SapStockQuery> sapStockQueries = new Dictionary<IntPtr, SapStockQuery>();
  private static SapStockQuery SapQuery(global::H_WebServicesSapStock* a0) { lock (sapStockQueries) { if (!sapStockQueries.TryGetValue((IntPtr)a0, out var q)) sapStockQueries[(IntPtr)a0] = q = new SapStockQuery(); return q; } }
  private static string SapCustomer(string key) { sbyte* value = ConfigurationFileStandIn.Get("SAP_STOCK", key); return value == null ? "" : new string(value); }
  private static sbyte* SapText(string text) { return (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text); }

  internal static bool areCustomerInformationsValid_native() { return SapCustomer("SOLD_TO") != "" && SapCustomer("SALES_ORGANIZATION") != "" && SapCustomer("DISTRIBUTION_CHANNEL") != ""; }
  internal static global::H_WebServicesSapStock* H_WebServicesSapStock_constructor(global::H_WebServicesSapStock* a0) { return a0; }
  internal static void H_WebServicesSapStock_destructor(global::H_WebServicesSapStock* a0) { lock (sapStockQueries) sapStockQueries.Remove((IntPtr)a0); }
  internal static void H_WebServicesSapStock_ClearParameters(global::H_WebServicesSapStock* a0, bool a1, bool a2) { var q = SapQuery(a0); q.Availability = a1; q.Lines.Clear(); q.Results.Clear(); }
  internal static void H_WebServicesSapStock_AddOrderPointer(global::H_WebServicesSapStock* a0, sbyte* a1) { SapQuery(a0).Lines.Add(new string(a1)); }
  internal static int H_WebServicesSapStock_Execute(global::H_WebServicesSapStock* a0)
  {
    SapStockQuery q = SapQuery(a0);
    q.Results.Clear();
    if (!q.Availability || q.Lines.Count == 0) return 0;
    var lines = new List<tStockAvailabilityLineQuery>();
    for (int i = 0; i < q.Lines.Count; i++)
    {
      var line = (global::H_OrderArticle*)Convert.ToInt64(q.Lines[i], 16);
      var finish = NativeRecordValues.Get<IntPtr>(line, "SurfaceFinish");
      lines.Add(new tStockAvailabilityLineQuery
      {
        qIdItem = i, qReference = new string(line->GetArticleId()->GetCode()), qQuantityRequested = line->quantityToOrder,
        qSurfaceFinish = finish == IntPtr.Zero ? "" : new string(((global::HM_SurfaceFinish*)finish)->GetDbId()->GetCode())
      });
    }
    var header = new tStockAvailabilityHeaderQuery { qSoldTo = SapCustomer("SOLD_TO"), qSalesOrganization = SapCustomer("SALES_ORGANIZATION"), qDistributionChannel = SapCustomer("DISTRIBUTION_CHANNEL"), qItemList = lines.ToArray() };
    tStockAvailabilityResponse response = new CML_WS_QuotationSoftware().StockAvailabilty(new tStockAvailabilityQuery { Token = SapCustomer("TOKEN"), StockAvailabilityQueryList = new[] { header } });
    foreach (tStockAvailabilityHeaderResponse answer in response?.StockAvailabilityResponseList ?? new tStockAvailabilityHeaderResponse[0])
      foreach (tStockAvailabilityLineResponse item in answer.ItemList ?? new tStockAvailabilityLineResponse[0])
        if (item.IdItem >= 0 && item.IdItem < q.Lines.Count)
          q.Results.Add(new[] { q.Lines[item.IdItem], item.IsError ? item.ErrorCode : item.IsAvailable ? "OK" : "NO" });
    return q.Results.Count;
  }
  internal static sbyte* H_WebServicesSapStock_ResultOrderPointer(global::H_WebServicesSapStock* a0, int a1) { return SapText(SapQuery(a0).Results[a1][0]); }
  internal static sbyte* H_WebServicesSapStock_ResultErrorCode(global::H_WebServicesSapStock* a0, int a1) { return SapText(SapQuery(a0).Results[a1][1]); }
  internal static bool H_WebServicesSapStock_ResultIsBaseSF(global::H_WebServicesSapStock* a0, int a1) { return false; }

  internal static void H_Choice8_Delete(global::H_Choice8* a0) { }
}

internal unsafe partial class Module1
{
  // The EPD copy of a job that the report cleans up: the stand-in makes none.
  internal static void Job_CleanEpd(global::H_Job* a0) { }
}

internal unsafe partial class Module1
{
  // The EPD of a job (019 HN_EPDManager): the stand-in's job has no selected job item and no material.
  internal static int EPD_JobItemCount(global::H_Job* a0) { return 0; }
  internal static global::H_JobItem* EPD_JobItem(global::H_Job* a0, int a1) { return null; }
  internal static sbyte* EPD_JobItemFileName(global::H_JobItem* a0) { return null; }
  internal static sbyte* EPD_JobNumber(global::H_Job* a0) { return null; }
  internal static sbyte* EPD_JobItemNumber(global::H_JobItem* a0) { return null; }
  internal static sbyte* EPD_JobItemDescription(global::H_JobItem* a0) { return null; }
  internal static int EPD_MaterialCount(global::H_Job* a0) { return 0; }
  internal static int EPD_JobItemMaterialCount(global::H_JobItem* a0) { return 0; }
}

internal unsafe partial class Module1
{
  // The cut sketches of a job (019 HN_SketchManager): the stand-in's job has none, reads no DXF head, draws
  // nothing and writes no file.
  internal static global::cSketch* Sketch_Create(global::H_Job* a0) { return (global::cSketch*)NativeHeap.Block(sizeof(global::cSketch)); }
  internal static int Sketch_CutCount(global::cSketch* a0) { return 0; }
  internal static global::cxSketch* Sketch_Cut(global::cSketch* a0, int a1) { return null; }
  internal static sbyte* Sketch_CutText(global::cxSketch* a0, int a1) { return null; }
  internal static int Sketch_CutQuantity(global::cxSketch* a0) { return 0; }
  internal static global::NativeScene* Sketch_CreateScene() { return (global::NativeScene*)NativeHeap.Block(sizeof(global::NativeScene)); }
  internal static void Sketch_DrawInScene(global::NativeScene* a0, global::H_Drawing* a1) { }
  internal static global::H_Drawing* Sketch_LoadHeadDxf(sbyte* a0) { return null; }
  internal static global::H_Drawing* Sketch_MakeDrawing(global::cxSketch* a0, global::H_Drawing* a1, bool a2) { return null; }
  internal static void Sketch_SaveDxf(global::H_Drawing* a0, sbyte* a1) { }
  internal static byte* Sketch_RenderDrawing(global::H_Drawing* a0, double a1, double a2, int* a3) { return null; }
}
