/*
 * A node in the DevComponents AdvTree control that carries a part and an item id. The selection
 * overrides only defer to the base node. On construction it registers itself with its part through
 * SetRelatedNodeTree. If construction fails partway, the finally block disposes the base node
 * before the exception leaves the constructor.
 */
using DevComponents.AdvTree;

namespace Ccs
{
public class HN_PartList_TreeNode : Node
{
    HN_PartList_Part part;
    string itemId;
    protected override void OnSelected(eTreeAction action)
    {
        base.OnSelected(action);
    }
    protected override void OnDeselected(eTreeAction action)
    {
        base.OnDeselected(action);
    }

    public HN_PartList_TreeNode(HN_PartList_Part part, string itemId)
    {
		bool switchState = false;
		try {
        this.itemId = itemId;
        this.part = part;
        part.SetRelatedNodeTree(this);
		// Set only after every step has succeeded, so the finally block disposes the node only
		// when an exception has left construction unfinished.
		switchState = true;
		}
		finally 
		{
			if (switchState == false)
			{
				base.Dispose(true);
			}
		}
    }
    public HN_PartList_Part GetPart()
    {
        return part;
    }

    public string GetItemId()
    {
        return itemId;
    }
}
}
