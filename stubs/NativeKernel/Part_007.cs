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
