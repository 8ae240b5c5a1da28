/*
 * Forms a tree of compositions. Each composition pairs an HN_PL_Part with a shared graphic
 * representation. Children get their parent link set when added. GetTopParent walks those links
 * up. HN_PL_Part.AddIncludedPartWithGraphicRepresentation uses this walk to attach the top
 * composition's representation as the plain one and the composition's own representation as the
 * detailed one.
 */
using System;
using System.Collections.Generic;

namespace Ccs
{
public class HN_PL_PartConnectorComposition
{
    HN_PL_Part _part;
    HN_PL_GraphicRepresentation _sharedGraphicRepresentation;
	HN_PL_PartConnectorComposition _parent;
	List<HN_PL_PartConnectorComposition> _childrenParts;
    public HN_PL_PartConnectorComposition(HN_PL_Part part, HN_PL_GraphicRepresentation sharedGraphicRepresentation)
    {
		_part = part;
		_parent = null;
		_sharedGraphicRepresentation = sharedGraphicRepresentation;
		_childrenParts = new List<HN_PL_PartConnectorComposition>();
    }
	
	public HN_PL_GraphicRepresentation GetSharedGraphicRepresentation()
    {
        return _sharedGraphicRepresentation;
    }
	
	public HN_PL_Part GetPart()
    {
        return _part;
    }
    public void AddChildrenPart(HN_PL_PartConnectorComposition part)
    {
        part._parent = this;
        _childrenParts.Add(part);
        GC.KeepAlive(this);
    }
	
	public HN_PL_PartConnectorComposition GetParent()
	{
		return _parent;
	}
	/// <summary>
	/// Recursive walk up _parent links, returning the topmost composition. Null comes back only
	/// when this composition's _part is null. If an ancestor has a null _part, the walk stops at
	/// the composition just below it. Example: with C under B under A, C returns A; if A's _part is
	/// null, C returns B.
	/// </summary>
	public HN_PL_PartConnectorComposition GetTopParent()
	{
		if(_part == null)
		{
			return null;
		}
		HN_PL_PartConnectorComposition parent = this._parent;
		if (parent == null)
		{
			return this;
		}
		HN_PL_PartConnectorComposition returnValue = parent.GetTopParent();
		if (returnValue == null)
		{
			GC.KeepAlive(this);
			return this;
		}
		else
		{
			return returnValue;
		}
	}
	public List<HN_PL_PartConnectorComposition> GetChildrenParts()
    {
        return _childrenParts;
    }
}
}
