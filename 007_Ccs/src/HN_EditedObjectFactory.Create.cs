// The factory's one job (HN_EditedObjectFactory.cs holds only its type): the object of a kind, empty
// or over a record of the kernel (its code and description), for the copy-paster's job items and
// phases, the manager's new permanent data and the lists of the records the kernel holds.
using System;
using Ccs;

public partial class HN_EditedObjectFactory
{
    /// <summary>A new empty job item or phase for the manager; null for a type it does not make.</summary>
    public static HN_EditedObject CreateInstance(CCS_pt_type type, HN_Manager manager)
    {
        if (type == CCS_pt_type.CCS_PT_JOB_ITEM)
            return new HN_Item(0, manager);
        if (type == CCS_pt_type.CCS_PT_PHASE)
            return new HN_Phase("", "", "", "", null, manager);
        return CreateInstance(type, "", "", manager);
    }

    /// <summary>The object of the kind with that code and description; null for a kind that no object wraps.</summary>
    public static HN_EditedObject CreateInstance(CCS_pt_type type, string code, string description, HN_Manager manager)
    {
        switch (type)
        {
            case CCS_pt_type.pt_Job: return new HN_Job(code, description, manager);
            case CCS_pt_type.pt_group: return new HN_Group(code, description, "", manager);
            case CCS_pt_type.pt_PieceArticle: return new HN_PieceArticle(code, description, CCS_pt_type.CCS_PT_PIECE_ARTICLE, manager);
            case CCS_pt_type.SolarProtection: return new HN_SolarProtection(code, description, manager);
            case CCS_pt_type.STCO: return new HN_StaticConstruction(code, description, manager);
            case CCS_pt_type.mph_material: return new HN_Material(code, description, manager);
            case CCS_pt_type.SurfaceFinish: return new HN_Surface(code, description, manager);
            case CCS_pt_type.DRAWING: return new HN_Drawing(code, description, manager);
            case CCS_pt_type.CCS_pt_Hatch: return new HN_Hatch(code, description, manager);
            case CCS_pt_type.pt_DynamicSelection: return new HN_DynamicSelection(code, description, manager);
            case CCS_pt_type.pt_formLanguageText: return new HN_FormLanguageText(code, description, false, manager);
            case CCS_pt_type.PT_ADRESS: return new HN_Address(manager) { Code = code, Description = description };
            case CCS_pt_type.CCS_GLASS_TABLE:
            case CCS_pt_type.pt_glass_flat: return new HN_GlassTable(code, description, manager, fixed_glazing_article.FROMFFT_GLASS);
            case CCS_pt_type.pt_glass_pane: return new HN_GlassTable(code, description, manager, fixed_glazing_article.FROMFFT_PANEL);
            case CCS_pt_type.pt_glass_composite: return new HN_GlassTable(code, description, manager, fixed_glazing_article.FROMFFT_COMPOSITE);
            case CCS_pt_type.pt_metalsheet: return new HN_GlassTable(code, description, manager, fixed_glazing_article.FROMFFT_METAL_SHEET);
            case CCS_pt_type.pt_order:
                var now = DateTime.Now;
                var order = new HN_Order(code, null, description, now, now, now, now, "", "", manager, "", 0);
                order.OpenCCSObjectFromDB(false); order.ReadPropertyFromCCSObject(); order.CloseCCSObject(); // its place in a split
                return order;
        }
        return null;
    }
}
