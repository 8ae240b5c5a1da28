namespace Kernel.dotnet.PartList
{
    /// <summary>
    /// The kind of a part of the parts list (PartPtr.Type, read from the native part). The
    /// editor's files name the same kinds in several spellings; each stands for one kind here: a
    /// length (a profile bar cut from stock), a pane, a piece article, a frame, an infill.
    /// </summary>
    public enum part_type
    {
        LENGTH,
        PANE,
        PIECE,
        FRAME,
        INFILL,

        Length = LENGTH,
        LengthPart = LENGTH,
        PART_TYPE_LENGTH = LENGTH,
        piece_type = LENGTH,
        Pane = PANE,
        infill_type = PANE,
        Heel = PIECE,
        article_type = PIECE,
        InfillPart = INFILL,
        PART_TYPE_INFILL = INFILL
    }
}
