// Stand-in for the native kernel's user profile records that 014_HDialogsDataModels' controllers read and
// write: the profile handler with the user's configuration, the user group's printer setup and title
// block settings, the CAD style configuration, and a drawing's title block, frame and description. Each
// record keeps its values as plain fields; the stand-in grants no supervisor privilege.
using System.Runtime.InteropServices;

/// <summary>The kernel's profile handler: one user configuration for the session.</summary>
internal sealed unsafe class HProfileHandler
{
    private static readonly HProfileHandler handler = new HProfileHandler();
    private readonly H_ProfileUserConfiguration* _configuration = (H_ProfileUserConfiguration*)NativeHeap.Block(sizeof(H_ProfileUserConfiguration));

    internal static HProfileHandler GetProfileHandler() => handler;

    internal H_ProfileUserConfiguration* GetUserConfiguration() => _configuration;
}

/// <summary>The profile's user configuration: the user's group and activation.</summary>
public unsafe struct H_ProfileUserConfiguration
{
    private H_UserGroup _userGroup;
    private H_UserActivation _userActivation;

    public H_UserGroup* GetUserGroup() { fixed (H_UserGroup* group = &_userGroup) return group; }
    public H_UserActivation GetUserActivation() => _userActivation;
}

/// <summary>The user group's printer setup and title block settings.</summary>
public unsafe struct H_UserGroup
{
    private H_PrinterSetupConfiguration _printerSetups;
    private H_TitleBlockConfiguration _titleBlocks;

    public H_PrinterSetupConfiguration* GetPrinterSetups() { fixed (H_PrinterSetupConfiguration* setups = &_printerSetups) return setups; }
    public H_TitleBlockConfiguration* GetTitleBlocks() { fixed (H_TitleBlockConfiguration* titleBlocks = &_titleBlocks) return titleBlocks; }
}

/// <summary>The user's activation: privilege 1 is the supervisor, which the stand-in never grants.</summary>
public struct H_UserActivation
{
    public int GetPrivilege() => 0;
}

public struct H_PrinterSetupConfiguration
{
    private bool _printColor;

    public bool GetPrintColor() => _printColor;
    public void SetPrintColor(bool printColor) => _printColor = printColor;
}

/// <summary>The title block and frame of the user's drawings and the corner the title block sits in.</summary>
public unsafe struct H_TitleBlockConfiguration
{
    private DbIdHandle _id;
    private DbIdHandle _frameId;
    private TITLE_CORNER _corner;

    public H_TitleBlockConfiguration(H_TitleBlockConfiguration* source)
    {
        this = *source;
    }

    public DbIdHandle GetId() => _id;
    public DbIdHandle GetFrameId() => _frameId;
    public TITLE_CORNER GetCorner() => _corner;
    public void SetCorner(TITLE_CORNER corner) => _corner = corner;

    /// <summary>Writes these settings into the user's profile.</summary>
    public void Save() => *HProfileHandler.GetProfileHandler().GetUserConfiguration()->GetUserGroup()->GetTitleBlocks() = this;
}

/// <summary>The user's CAD styles: its text style and dimension style lists.</summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
public unsafe struct H_CADStyleConfiguration
{
    private NativeRecord11* _textStyles;
    private NativeRecord10* _dimensionStyles;

    internal static H_CADStyleConfiguration* CreateCopy(H_CADStyleConfiguration* source)
    {
        H_CADStyleConfiguration* copy = (H_CADStyleConfiguration*)NativeHeap.Block(sizeof(H_CADStyleConfiguration));
        if (source != null)
            copy->CopyFrom(source);
        return copy;
    }

    /// <summary>Takes over the other configuration's styles as its own copies (the kernel's assignment).</summary>
    internal void CopyFrom(H_CADStyleConfiguration* source)
    {
        CadStyleLists.Assign(getTextStyleList(), source->getTextStyleList());
        CadStyleLists.Assign(getDimensionStyleList(), source->getDimensionStyleList());
    }

    internal NativeRecord11* getTextStyleList()
    {
        if (_textStyles == null)
            _textStyles = (NativeRecord11*)NativeHeap.Block(sizeof(NativeRecord11));
        return _textStyles;
    }

    internal NativeRecord10* getDimensionStyleList()
    {
        if (_dimensionStyles == null)
            _dimensionStyles = (NativeRecord10*)NativeHeap.Block(sizeof(NativeRecord10));
        return _dimensionStyles;
    }
}

/// <summary>A drawing's layout settings: its title block and its frame.</summary>
public unsafe struct H_DrawingInformation
{
    private H_DrawingTitleBlock _titleBlock;
    private H_DrawingFrame _frame;

    public H_DrawingTitleBlock* GetTitleBlock() { fixed (H_DrawingTitleBlock* titleBlock = &_titleBlock) return titleBlock; }
    public H_DrawingFrame* GetFrame() { fixed (H_DrawingFrame* frame = &_frame) return frame; }
}

public struct H_DrawingTitleBlock
{
    private TITLE_CORNER _position;

    public TITLE_CORNER GetTitlePosition() => _position;
    public void SetTitlePosition(TITLE_CORNER position) => _position = position;
}

public struct H_DrawingFrame
{
    private bool _applyTitleBlockMargins;

    public bool GetApplyTitleBlockMargins() => _applyTitleBlockMargins;
    public void SetApplyTitleBlockMargins(bool apply) => _applyTitleBlockMargins = apply;
}

/// <summary>A drawing of the kernel: its result holds its descriptions as one text.</summary>
public unsafe struct HP_Drawing
{
    private H_DrawingResult _result;

    public H_DrawingResult* GetResult() { fixed (H_DrawingResult* result = &_result) return result; }
}

public unsafe struct H_DrawingResult
{
    private H_NativeText _descriptions;

    public H_NativeText* GetDescriptions() { fixed (H_NativeText* descriptions = &_descriptions) return descriptions; }
}

/// <summary>A short native text.</summary>
public unsafe struct H_NativeText
{
    private fixed sbyte _text[256];

    public sbyte* c_str() { fixed (sbyte* text = _text) return text; }
}

/// <summary>
/// The entries of the kernel's style vectors: a text style is its name, size and font; a dimension
/// style its name and the name of its text style. Each vector's entries are kept by its address.
/// </summary>
internal static unsafe class CadStyleLists
{
    private static readonly System.Collections.Generic.Dictionary<System.IntPtr, System.Collections.Generic.List<string[]>> entries =
        new System.Collections.Generic.Dictionary<System.IntPtr, System.Collections.Generic.List<string[]>>();

    private static System.Collections.Generic.List<string[]> Of(void* list)
    {
        System.Collections.Generic.List<string[]> items;
        if (!entries.TryGetValue((System.IntPtr)list, out items))
            entries[(System.IntPtr)list] = items = new System.Collections.Generic.List<string[]>();
        return items;
    }

    internal static void Assign(void* target, void* source)
    {
        Of(target).Clear();
        foreach (string[] item in Of(source)) Of(target).Add((string[])item.Clone());
    }

    internal static int Count(void* list) => Of(list).Count;
    internal static string Field(void* list, int index, int field) => Of(list)[index][field];
    internal static void Clear(void* list) => Of(list).Clear();
    internal static void Add(void* list, params string[] fields) => Of(list).Add(fields);
}

/// <summary>
/// The kernel's drawing list (permanent data): each drawing by its id, with the DXF/DWG file it was
/// imported from. An import reads the file; a missing file is refused.
/// </summary>
internal static unsafe partial class NativeApi
{
    private static readonly System.Collections.Generic.SortedDictionary<string, string> drawings =
        new System.Collections.Generic.SortedDictionary<string, string>(System.StringComparer.Ordinal);

    internal static System.Collections.Generic.IEnumerable<string> DrawingList_GetIds() => new System.Collections.Generic.List<string>(drawings.Keys);

    internal static bool DrawingList_ImportDxf(string path, string id)
    {
        if (string.IsNullOrEmpty(id) || !System.IO.File.Exists(path))
            return false;
        drawings[id] = path;
        return true;
    }

    internal static bool DrawingList_Remove(string id) => id != null && drawings.Remove(id);

    // The drawing editor is the kernel's window: the stand-in opens none.
    internal static void DrawingList_Edit(string id) { }
}
