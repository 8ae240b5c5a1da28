// Members of the job item that the main window calls (the additional article commands of the job
// ribbon, the tick on a job item in the tree) and that no file of the first commit holds. Adding a
// command to the item's construction is the native kernel's work (Module1).
public partial class HN_Item
{
    /// <summary>
    /// Adds an additional article command to the job item's construction; the article and the
    /// owner are optional, and the command is edited at once when asked.
    /// </summary>
    public unsafe void AddArticleCommand(H_ConstructionCommand* command, ConstructionCommandType type, string article, bool edit, HN_EditedObject owner)
    {
        if (command != null && m_pConstruction != null)
            Module1.AddJobItemArticleCommand((H_JobItem*)m_pConstruction, command, type, article, edit);
    }

    /// <summary>Adds a command of the type for the article (0: none chosen yet).</summary>
    public unsafe void AddArticleCommand(long article, ConstructionCommandType type)
    {
        AddArticleCommand(m_pManager.CreateAdditionalArticleCommand(type), type, article == 0 ? null : article.ToString(), false, null);
    }

    /// <summary>Ticks or unticks the job item (the tree's check box).</summary>
    public void Select(bool select)
    {
        IsSelected = select;
    }
}
