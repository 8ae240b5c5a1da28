/*
 * A tree node for the part list that wraps an optional part and an item path string, and holds its
 * child nodes, a parent link, an icon and a free Tag object. AddNode sets the child's parent link,
 * so a node can be walked both down and up. The text and data type come from the part when one
 * exists; otherwise GetText falls back to the item path.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ccs
{
public class HN_PartList_Node
{
    List<HN_PartList_Node> nodes;
    HN_PartList_Part partsListNode;
    HN_PartList_Node parentNode;
    Image icon;
    string itemPath;
    public object Tag;
    public HN_PartList_Node(HN_PartList_Part partsListNode, string itemPath)
    {
        this.itemPath = itemPath;
        this.partsListNode = partsListNode;
        nodes = new List<HN_PartList_Node>();
        parentNode = null;
    }
    /// <summary>
    /// Returns the default piece_type value when the node has no part.
    /// </summary>
    public piece_type GetPartsListDataType()
    {
		 HN_PartList_Part part = this.partsListNode;
		if (part != null)
		{
			piece_type returnValue = part.GetPartsListDataType();
			GC.KeepAlive(this);
			return returnValue;
		}
		GC.KeepAlive(this);
		return default(piece_type);
	}
	
    public string GetItemId()
    {
        return itemPath;
    }
	
	public void SetItemId(string itemPath)
	{
		this.itemPath = itemPath;
	}
	
	public HN_PartList_Node GetParentNode()
	{
		 return this.parentNode;
	}

    public HN_PartList_Part GetPart()
    {
        return partsListNode;
    }

    /// <summary>
    /// Without a part, the item path is used as the text.
    /// </summary>
    public string GetText()
    {
		 HN_PartList_Part part = this.partsListNode;
		if (part == null)
		{
			return this.itemPath;
		}
		string returnValue = part.GetText();
		GC.KeepAlive(this);
        return returnValue;
	}
	
	public void AddNode(HN_PartList_Node node)
    {
        // The child's parent link is set here, so GetParentNode only works for nodes added through
        // AddNode.
        node.parentNode = this;
        this.nodes.Add(node);
        GC.KeepAlive(this);
    }
	
    public List<HN_PartList_Node> GetNodes()
    {
        return nodes;
    }
	
    public void SetIcon(Image icon)
    {
        this.icon = icon;
    }
    public Image GetIcon()
    {
        return icon;
    }
}
}
