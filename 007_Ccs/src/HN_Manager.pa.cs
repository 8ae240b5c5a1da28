// The members of the application manager that the piece article panel reaches (ccs-pa): the panel
// asks Manager.PManager for the manager of the brand's drawings; the list pickers leave out the
// tree nodes that lie in the recycle bin.
public partial class HN_Manager
{
    /// <summary>The application manager itself, as the piece article panel names it.</summary>
    public HN_Manager PManager
    {
        get { return this; }
    }

    /// <summary>The manager of the brand's drawings; this program registers none, so the panel's view tools stay open.</summary>
    public object DrawingManager
    {
        get { return null; }
    }

    /// <summary>True when the node lies under the recycle bin group's node.</summary>
    public bool IsInRecycleBin(HN_TreeNode node)
    {
        for (DevComponents.AdvTree.Node parent = node?.Parent; parent != null; parent = parent.Parent)
        {
            if (parent is HN_TreeNode groupNode && groupNode.ItemData != null && groupNode.ItemData == RecycleBinGroup)
                return true;
        }
        return false;
    }
}
