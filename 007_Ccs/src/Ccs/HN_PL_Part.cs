/*
 * Builds a tree of parts, where each node wraps an HN_PartList_Part, knows its parent and
 * children, and groups matching parts into included parts. Each included part carries its graphic
 * representations. Selection runs three ways. A node can push its flag down to its included parts
 * and their representations. It can recompute its flag from its included parts when a
 * representation changes. It can recompute each ancestor from that ancestor's direct children,
 * walking up to the root. AddIncludedPartWithGraphicRepresentation is where included parts and
 * representations are created and cross-linked.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;
using TX.Data.DbModel;

namespace Ccs
{
public class HN_PL_Part
{
    HN_PartList_Part _part;
	bool _selected;
    List<HN_PL_IncludedPart> _includedParts;
	HN_PL_Part _parent;
	List<HN_PL_Part> _childrenParts;
		
	/// <summary>
	/// The node is selected exactly when at least one direct child is selected; with no children it
	/// ends up deselected.
	/// </summary>
	private void ValidateSeletionByChildrenParts()
	{
		bool selectState = true;
		foreach(HN_PL_Part part in _childrenParts)
		{
			if (part._selected == selectState)
			{
				_selected = true;
				GC.KeepAlive(this);
				return;
			}
		}
		_selected = false;
	}
	public HN_PL_Part(HN_PartList_Part part)
    {   
        _part = part;
		_parent = null;
		_includedParts = new List<HN_PL_IncludedPart>();
		_childrenParts = new List<HN_PL_Part>();
    }
	public HN_PL_Part GetParent()
	{
		return _parent;
	}
	/// <summary>
	/// Recursively follows _parent links to the topmost ancestor. Example: C's parent is B and B's
	/// parent is A, so C returns A. Null comes back only when this node's own _part is null. If an
	/// ancestor has a null _part, the walk stops at the node just below it: with A's _part null, C
	/// returns B.
	/// </summary>
	public HN_PL_Part GetRootParent()
	{
		if(_part == null)
		{
			return null;
		}
		HN_PL_Part parent = this._parent;
		if (parent == null)
		{
			return this;
		}
		HN_PL_Part returnValue = parent.GetRootParent();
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
	public List<HN_PL_Part> GetChildrenParts()
    {
        return _childrenParts;
    }
	/// <summary>
	/// Returns enum value 3 when the node has no part; otherwise the part decides the table.
	/// </summary>
	public E_PartListTable GetType()
    {
		HN_PartList_Part part = _part;
		if (part == null)
		{
			return (E_PartListTable)3;
		}
		E_PartListTable result = part.GetTypeOfDestinationTable();
		GC.KeepAlive(this);
        return result;
	}
	/// <summary>
	/// Sets the child's parent link before storing it, so GetRootParent and ValidateParentSelection
	/// can walk up from the child.
	/// </summary>
	public void AddChildrenPart(HN_PL_Part part)
    {
        part._parent = this;
        _childrenParts.Add(part);
        GC.KeepAlive(this);
    }
	public bool Selected()
    {
        return _selected;
    }
    public void Select(bool select)
    {
        _selected = select;
    }
    public HN_PartList_Part GetOldPart()
    {
        return _part;
    }
	public List<HN_PL_IncludedPart> GetIncludedPart()
    {
        return _includedParts;
    }
       
	public void SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(bool select)
	{
	_selected = select;
        foreach(HN_PL_IncludedPart includedPart in _includedParts)
        {
            includedPart.SelectWithPropagationToGraphicsRepresentations(select);
        }
        GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Recomputes the direct parent from its children, then repeats from the parent. Each ancestor
	/// is therefore updated in order from nearest to root, and each sees the already-updated state
	/// below it.
	/// </summary>
	public void ValidateParentSelection()
	{
		var parent = this._parent;
		if (parent != null)
		{
			parent.ValidateSeletionByChildrenParts();
			_parent.ValidateParentSelection();
			GC.KeepAlive(this);
		}
	}

    //Checks if selection state need to changed depending by the values on
    //_includedParts list
    public void ValidateSelectionByIncludedPart()
    {
        // Selected when any included part is selected, otherwise deselected. Unlike
        // ValidateParentSelection, this does not walk further up.
        bool selectState = true;
        foreach(HN_PL_IncludedPart includedPart in _includedParts)
        {
            if (includedPart.Selected() == selectState)
            {
				_selected = selectState;
				GC.KeepAlive(this);
				return;
            }
        }
		_selected = false;
    }
    /// <summary>
    /// Does nothing when this node has no part. The composition's own shared representation becomes
    /// the detailed one. The plain one is taken from the composition's top parent when there is
    /// one.
    /// </summary>
    public void AddIncludedPartWithGraphicRepresentation(HN_PL_PartConnectorComposition part)
    {
        bool addNewIncludedPart = true;

        if (this._part != null)
        {
            HN_PL_IncludedPart newIncludedPart;
            HN_PL_GraphicRepresentation detailedGraphicRepresentation = part.GetSharedGraphicRepresentation();
            HN_PL_GraphicRepresentation graphicRepresentation = part.GetSharedGraphicRepresentation();
			
            HN_PL_PartConnectorComposition topParentItem = part.GetTopParent();
            if (topParentItem != null)
            {
				graphicRepresentation = topParentItem.GetSharedGraphicRepresentation();
			}
			
            bool addedToAnyIncludedPartFlag = false;

            // Every included part whose part is equal to the composition's part gets both
            // representations, and each representation gets a back-link. Several included parts
            // can match.
            foreach (HN_PL_IncludedPart includedPartItem in _includedParts)
            {
                HN_PL_IncludedPart includedPart = includedPartItem;
                if (includedPart.IsPartEqualTo(part.GetPart()._part) == addNewIncludedPart)
                {
                    includedPart.AddGraphicRepresentation(graphicRepresentation);
                    graphicRepresentation.AddParent(includedPart);

                    includedPart.AddDetailedGraphicRepresentation(detailedGraphicRepresentation);
                    detailedGraphicRepresentation.AddParent(includedPart);

                    addedToAnyIncludedPartFlag = true;
                }
            }
            // A new included part is created only when no existing one matched, so a second
            // composition with an equal part reuses the first one's included part.
            if (addedToAnyIncludedPartFlag == true)
            {
                GC.KeepAlive(this);
                return;
            }
            HN_PartList_Part partToInclude = part.GetPart()._part;
            newIncludedPart = new HN_PL_IncludedPart(partToInclude, this);
            _includedParts.Add(newIncludedPart);
            newIncludedPart.AddGraphicRepresentation(graphicRepresentation);
            graphicRepresentation.AddParent(newIncludedPart);
            newIncludedPart.AddDetailedGraphicRepresentation(detailedGraphicRepresentation);
            detailedGraphicRepresentation.AddParent(newIncludedPart);
            GC.KeepAlive(this);

        }
    }
	
	/// <summary>
	/// Returns 0 when the node has no part.
	/// </summary>
	public uint GetIconIndex()
    {
		HN_PartList_Part part = _part;
		if (part == null)
		{
			return 0;
		}
		uint returnValue = part.GetIconIndex();
		GC.KeepAlive(this);
        return returnValue;
	}
}
}
