// Stand-in for the native kernel's job commands (Dlg_WU_Job.Commands.cs): the job's calculation,
// which the stand-in does not compute (the prices are the kernel's work) and answers done once the
// job's selection names a calculation table of the permanent data, so that the outputs go on (its
// optimisation: Part_003.Job.cs); and the job's outputs. An output that managed code of the commit
// serves is handed to it over the job's own data, and its answer is the output's: the 3D statics
// result (Part_003.Job.cs), the parts lists of the job's items (Velranex.Dlg_WF_PartsList over their parts,
// the members of each item's 3D framework), the order of the job's articles (a new order of those
// parts), the price details, sum lists, EPD and ERP exports,
// the machines and the optimisation's ideal order lengths (047's WPF windows, which Mono can't
// load); an output that no managed code of the commit holds produces nothing and answers done.
// The parts of a construction and the IFC scene of a job item (GenerateConstructionScene) are the
// members of its 3D framework as 003 reads them, each shown as the framework's scene shows it.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Ccs;

internal unsafe partial class Module1
{
    // The job's states as the job sets them (optimised: Part_003.Job.cs): calculated, its items'
    // unit prices calculated.
    internal static void ojl(H_Job* job, bool calculated) { NativeRecordValues.Set(job, "PricesCalculated", calculated); }
    internal static bool ojm(H_Job* job) { return NativeRecordValues.Get<bool>(job, "PricesCalculated"); }
    internal static void ojj(H_Job* job, bool calculated) { NativeRecordValues.Set(job, "UnitPricesCalculated", calculated); }
    internal static bool ojk(H_Job* job) { return NativeRecordValues.Get<bool>(job, "UnitPricesCalculated"); }

    // The calculation of the job with its selection: done once the selection names a table.
    internal static bool JobCalculate(H_Job* job, H_CalculationSelection* selection) { return nrt(selection, 0, null) != -1; }
    // The unit prices of the job items, on top of the calculation.
    internal static bool nrj(H_Job* job, bool allItems) { return job != null; }

    // The job's calculation selection: the code of the calculation table it names, read (0) when
    // the permanent data holds a table of that code, else not (-1); the table's cost list is kept
    // with the table's record.
    internal static H_CalculationSelection* nru(H_Job* job) { return (H_CalculationSelection*)NativeRecordValues.Owned(job, "CalculationSelection", sizeof(H_CalculationSelection)); }
    internal static void CalculationSelection_SetCode(H_CalculationSelection* selection, string code) { NativeRecordValues.Set(selection, "Code", code); }
    internal static string CalculationSelection_Code(H_CalculationSelection* selection) { return NativeRecordValues.Get<string>(selection, "Code"); }
    internal static string CalculationSelection_Description(H_CalculationSelection* selection) { return CalculationTable(selection)?.Description; }
    internal static bool CalculationSelection_FromDb(H_CalculationSelection* selection) { return CalculationTable(selection) != null; }
    internal static int nrt(H_CalculationSelection* selection, int mode, void* error) { return CalculationTable(selection) != null ? 0 : -1; }
    internal static H_CostList* nrr(H_CalculationSelection* selection)
    {
        PermanentDataStore.Record table = CalculationTable(selection);
        return table == null ? null : (H_CostList*)NativeRecordValues.Owned((void*)table.Block, "CostList", sizeof(H_CostList));
    }
    private static PermanentDataStore.Record CalculationTable(H_CalculationSelection* selection)
    {
        string code = CalculationSelection_Code(selection);
        return string.IsNullOrEmpty(code) ? null : PermanentDataStore.Find(CCS_pt_type.pt_CalculationTable, code);
    }

    // The calculation tables of the permanent data.
    internal static int CalculationTable_Count() { return GetPermanentDataCount(CCS_pt_type.pt_CalculationTable, 0); }
    internal static string CalculationTable_IdAt(int index) { return GetPermanentDataCode(CCS_pt_type.pt_CalculationTable, 0, index); }
    internal static string CalculationTable_DescriptionAt(int index) { return GetPermanentDataDescription(CCS_pt_type.pt_CalculationTable, 0, index); }

    internal static bool JobOutput(H_Job* job, int output)
    {
        switch ((Dlg_WU_Job.E_JOB_OUTPUT)output)
        {
            case Dlg_WU_Job.E_JOB_OUTPUT.PartList:
            case Dlg_WU_Job.E_JOB_OUTPUT.JobPartList:
                bool done = true;
                foreach (IntPtr item in H_JobItemList.Items(H_JobItemList.FromJob(job)).ToList())
                    done &= ShowPartsList((H_Construction*)item);
                return done;
            case Dlg_WU_Job.E_JOB_OUTPUT.Fwk3DStaticsResult: return JobFwk3DStaticsResult(job);
            case Dlg_WU_Job.E_JOB_OUTPUT.CreateOrder: return CreateOrder(job);
            case Dlg_WU_Job.E_JOB_OUTPUT.PriceDetails: return JobOutputWindows.PriceDetails(job);
            case Dlg_WU_Job.E_JOB_OUTPUT.SumList:
            case Dlg_WU_Job.E_JOB_OUTPUT.SumListsCustom: return JobOutputWindows.SumList(job);
            case Dlg_WU_Job.E_JOB_OUTPUT.Epd: return JobOutputWindows.Epd(job);
            case Dlg_WU_Job.E_JOB_OUTPUT.ErpSettings:
            case Dlg_WU_Job.E_JOB_OUTPUT.ErpExport: return JobOutputWindows.Erp(job);
            case Dlg_WU_Job.E_JOB_OUTPUT.MachineManagement: return JobOutputWindows.Machines();
            case Dlg_WU_Job.E_JOB_OUTPUT.CuttingListSettings: return JobOutputWindows.IdealOrderLengths(job);
            default: return job != null;
        }
    }

    // The parts list of a construction: its window over the construction's parts, with the
    // construction's parts-list information; Ok writes the choice back into the construction.
    private static bool ShowPartsList(H_Construction* construction)
    {
        var information = (H_DGPartsListInformation*)NativeRecordValues.Owned(construction, "PartsListInformation", sizeof(H_DGPartsListInformation));
        using (var model = new HN_PartsListModel(construction, information))
        using (var window = new Velranex.Dlg_WF_PartsList(construction, information))
        {
            var presenter = new Velranex.HN_PartsListPresenter(window, model);
            window.SetPresenter(presenter);
            return window.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }
    }

    // The order of the job's articles: a new order of the permanent data, one length article line a
    // part of each of the job's items (the members of its framework, the line's article its type).
    private static bool CreateOrder(H_Job* job)
    {
        var record = CreateTypedCCSPtObject(CCS_pt_type.pt_order, null);
        H_OrderNew* order = oyg((HP_Order*)record);
        foreach (IntPtr item in H_JobItemList.Items(H_JobItemList.FromJob(job)))
            foreach (WireframeEdge member in FrameworkMembers((H_Construction*)item, out _))
            {
                H_OrderArticle* line = H_OrderNew_NewArticle(order, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE);
                *line->GetArticleId() = *MakeDbId("", member.EdgeTypeName);
                line->quantityWanted = line->quantityToOrder = 1;
                H_List_Add(H_OrderNew_GetArticles(order), line);
            }
        string code;
        for (int n = 1; PermanentDataCodeExists(CCS_pt_type.pt_order, code = "CO" + n.ToString("D5")); n++) { }
        SavePermanentData(CCS_pt_type.pt_order, code, "", record);
        return true;
    }

    // The members of a construction's 3D framework, as 003 reads the framework (none when the
    // construction has no framework or it holds no wireframe).
    private static List<WireframeEdge> FrameworkMembers(H_Construction* construction, out Framework3D.VirtualDatabase.Framework framework)
    {
        framework = new Framework3D.VirtualDatabase.Framework(new Kernel.dotnet.Framework.FrameworkPtr(Construction_Get3DFramework(construction)));
        return framework.LoadWireframeFromSyrotec(new M_Error()) ? framework.Wireframe.Edges.ToList() : new List<WireframeEdge>();
    }

    // The parts of a construction (lnc, then lib): one length part a member of its framework, its
    // id the member's number; a part holds no other part.
    internal static void* lnc(H_Construction* construction) { return construction; }
    internal static HG_List* lib(void* construction)
    {
        var parts = new List<IntPtr>();
        int number = 0;
        foreach (WireframeEdge member in FrameworkMembers((H_Construction*)construction, out _))
        {
            var part = (H_Part*)NativeHeap.Block(sizeof(H_Part));
            NativeRecordValues.Set(part, "Id", System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(((++number).ToString() + " " + member.EdgeTypeName).Trim()));
            parts.Add((IntPtr)part);
        }
        return NewList(parts);
    }
    private static HG_List* NewList(List<IntPtr> items)
    {
        var list = (HG_List*)NativeHeap.Block(sizeof(HG_List));
        NativeRecordValues.Set(list, "Items", items);
        return list;
    }
    internal static int HG_List_Count(HG_List* list) { return NativeRecordValues.Get<List<IntPtr>>(list, "Items")?.Count ?? 0; }
    internal static H_Part* HG_List_At(HG_List* list, int index) { return (H_Part*)NativeRecordValues.Get<List<IntPtr>>(list, "Items")[index]; }
    internal static sbyte* H_Part_GetId(H_Part* part) { return (sbyte*)NativeRecordValues.Get<IntPtr>(part, "Id"); }
    internal static HG_List* H_Part_GetChildren(H_Part* part) { return NewList(new List<IntPtr>()); }

    // The scene of a job item's construction that the IFC export walks, and the data of its parts:
    // each member of its 3D framework as the framework's scene shows it (its profile, else the
    // small triangle of a member without one, extruded along the member), an edge part of its own.
    internal static void GenerateConstructionScene(H_Construction* construction, GraphElement root, ConstructionExport.IFC.ConstructionInfo info)
    {
        List<WireframeEdge> members = FrameworkMembers(construction, out Framework3D.VirtualDatabase.Framework framework);
        if (members.Count == 0)
            return;
        var scene = new Framework3D.VirtualDatabase.FrameworkScene(framework.Structure);
        uint id = 0;
        foreach (WireframeEdge member in members)
        {
            scene.AddGraphElement(member);
            Edge shown = member.SceneEdge;
            var profile = shown.CrossSection.SelectMany(polygon => polygon.Select(point => Tuple.Create(point, false))).ToList();
            root.Children.Add(new ExecutionEdge(++id, 0, profile, shown.Length) { Transform = shown.Transform });
            string name = string.IsNullOrEmpty(member.EdgeTypeName) ? id.ToString() : member.EdgeTypeName;
            info.edgePartData[id] = new ConstructionExport.IFC.EdgePartInfo
            {
                visualID = id, Name = name, Description = "", Material = "", IDNumber = id.ToString(), ArticleType = "", ArticleClassification = "",
                EdgeRefs = new List<ulong> { id }, edge = new ConstructionExport.IFC.EdgeInfo { Name = name, Description = "", Material = "" }
            };
        }
    }
}

// An order's lines: the list of its articles keeps the lines added to it, each of the kind it was
// made for (Part_007e.cs); an accumulated order takes a copy of each line of the orders it is made of.
internal unsafe partial class Module1
{
    internal static List<IntPtr> ListItems(void* list)
    {
        List<IntPtr> items = NativeRecordValues.Get<List<IntPtr>>(list, "Items");
        if (items == null && list != null)
            NativeRecordValues.Set(list, "Items", items = new List<IntPtr>());
        return items ?? new List<IntPtr>();
    }
    internal static H_List* H_OrderNew_GetArticles(H_OrderNew* order) { return (H_List*)NativeRecordValues.Owned(order, "Articles", sizeof(H_List)); }
    internal static void H_List_Add(H_List* list, H_OrderArticle* line) { ListItems(list).Add((IntPtr)line); }
    internal static void H_List_Delete(H_List* list, H_OrderArticle* line) { ListItems(list).Remove((IntPtr)line); }
    // The number of the order's lines (its form's totals).
    internal static int H_OrderNew_getLinesCount(H_OrderNew* order) { return ListItems(H_OrderNew_GetArticles(order)).Count; }

    // The order's lines of one kind of result (its length or piece articles, its fixed glazings: glass tables).
    private static List<IntPtr> Lines(H_OrderNew* order, H_ResultType result)
    {
        CCS_pt_type kind = result == H_ResultType.LENGTH_ARTICLE_RESULT ? CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE
            : result == H_ResultType.PIECE_ARTICLE_RESULT ? CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE
            : result == H_ResultType.FIXED_GLAZING_RESULT ? CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE : CCS_pt_type.PT_UNDEFINED;
        return ListItems(H_OrderNew_GetArticles(order)).Where(line => NativeRecordValues.Get<CCS_pt_type>((void*)line, "Kind") == kind).ToList();
    }
    internal static int H_OrderNew_getArticleCount(H_OrderNew* order, H_ResultType result) { return Lines(order, result).Count; }
    internal static H_OrderArticle* H_OrderNew_getArticle(H_OrderNew* order, H_ResultType result, int index) { return (H_OrderArticle*)Lines(order, result)[index]; }

    internal static void H_OrderNew_Accumulate(H_OrderNew* accumulated, H_OrderNew* order)
    {
        foreach (IntPtr line in ListItems(H_OrderNew_GetArticles(order)))
        {
            var copy = (H_OrderArticle*)NativeHeap.Block(64);
            Buffer.MemoryCopy((void*)line, copy, 64, 64);
            NativeRecordValues.Set(copy, "Kind", NativeRecordValues.Get<CCS_pt_type>((void*)line, "Kind"));
            *copy->GetArticleId() = *((H_OrderArticle*)line)->GetArticleId();
            H_List_Add(H_OrderNew_GetArticles(accumulated), copy);
        }
    }
}

// The job's outputs shown in 047's WPF windows, one method a window so that a runtime without WPF
// (Mono) fails only at the window it can't load.
internal static unsafe class JobOutputWindows
{
    internal static bool PriceDetails(H_Job* job)
    {
        var window = new Presentation.WPF.Dlg_WPF_PriceDetails(new HN_CostListPtr(Module1.nrr(Module1.nru(job))),
            new HN_ExcelHeaderListPtr((H_ExcelHeaderList*)NativeRecordValues.Owned(job, "ExcelHeaders", sizeof(H_ExcelHeaderList))), new HN_JobPtr(job));
        window.ShowDialog();
        return true;
    }

    internal static bool SumList(H_Job* job)
    {
        Module1.ocy(Module1.neo(), job);
        return new Presentation.WPF.SumList.Dlg_WPF_SumList().ShowDialog() != false;
    }

    internal static bool Epd(H_Job* job) { return new Presentation.WPF.EPD.Dlg_WPF_EPDExport((IntPtr)job).ShowDialog() != false; }

    // The job's ERP export settings, edited on a copy that the window's Ok copies back.
    internal static bool Erp(H_Job* job)
    {
        var settings = (H_ERPExportConfig*)NativeRecordValues.Owned(job, "ERPExportConfig", 176);
        var copy = (H_ERPExportConfig*)NativeHeap.Block(176);
        Buffer.MemoryCopy(settings, copy, 176, 176);
        new Presentation.WPF.ERPExport.Dlg_WPF_ERPExport(new H_ERPExportConfigPtr(copy), new H_ERPExportConfigPtr(settings)).ShowDialog();
        return true;
    }

    internal static bool Machines() { return new Presentation.WPF.Machine.Dlg_MachineManagement(new Kernel.dotnet.Machine.HN_MachineManagementManager()).ShowDialog() != false; }

    // The ideal order lengths of the job's profile groups, which its optimisation orders by.
    internal static bool IdealOrderLengths(H_Job* job)
    {
        var settings = new HN_ProfileGroupIdealOrderLengthPtr((IntPtr)NativeRecordValues.Owned(job, "IdealOrderLength", 920));
        return new Presentation.WPF.JobOptimization.Dlg_WPF_ConfigurationIdealOrderLength(settings, false, false).ShowDialog() != false;
    }
}
