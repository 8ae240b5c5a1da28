namespace Presentation.WPF.MergeDataType
{
    /// <summary>
    /// Display state of a node of the full merge tree, as three flags: View (shown in the reduced view),
    /// Comment (a comment node) and Diff (a node that differs). TreeHistoryDualNode moves a node between the
    /// states by adding or removing one flag at a time.
    /// </summary>
    public enum ViewNodeXml
    {
        None = 0,
        View = 1,
        Comment = 2,
        CommentView = Comment | View,
        Diff = 4,
        DiffView = Diff | View,
        CommentDiff = Comment | Diff,
        CommentDiffView = Comment | Diff | View,
    }
}
