/*
 * Tracks the selection flag of one native graphic object and links it to the included parts that
 * display it. Selection here flows upward: setting it makes every parent included part recompute
 * its own flag, and each of those then rechecks its owning HN_PL_Part. Deselection through
 * TryDeselect is refused while any parent is still selected. The construction-sync method reads
 * the native object's state and propagates only when that state differs from the stored flag.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;
using  Ccs;
using TX.Data.DbModel;

namespace Ccs
{
public class HN_PL_GraphicRepresentation
{
  unsafe HG_Base* _graphObj;
 bool _selected;
  List<HN_PL_IncludedPart> _parentIncludedParts;
    public unsafe HG_Base* GetNativeGraphObject()
    {
        return _graphObj;
    }
	
	public void AddParent(HN_PL_IncludedPart parentIncludedPart)
    {
        _parentIncludedParts.Add(parentIncludedPart);
        GC.KeepAlive(this);
    }
	
	public List<HN_PL_IncludedPart> GetParents()
    {
        return _parentIncludedParts;
    }

    public void Select()
    {
        _selected = true;
    }

    /// <summary>
    /// Deselects unless an included part that shows this object is still selected.
    /// </summary>
    public void TryDeselect()
    {
        foreach (HN_PL_IncludedPart parentItem in _parentIncludedParts)
        {
            if (parentItem.Selected())
                return;
        }
        _selected = false;
    }

    public bool Selected()
    {
        return _selected;
    }
    public void SelectWithPropagationToParents(bool select)
	{
	_selected = select;
        foreach (HN_PL_IncludedPart parentItem in _parentIncludedParts)
        {
            parentItem.ValidateSelectionByGraphicsRepresentations();
        }
        GC.KeepAlive(this);	
	}
	
	public unsafe void UpdateSelectionFromConstructionWithPropagationToParent() 
	{
		HG_Base* list = _graphObj;
		if (list != null)
		{
			// A nonzero result from the native call counts as selected.
			bool selectionFromConstruction = (NativeMethods.hom_select_CAbORSC((H_GraphicObject*) _graphObj) == 0 ? false : true);
			// Propagates only on a real change, so an object whose flag already matches the native
			// state causes no revalidation of its parents.
			if (_selected != selectionFromConstruction)
			{
				if (selectionFromConstruction == true)
				{
					this.SelectWithPropagationToParents(true);
				}
				else 
				{
					this.SelectWithPropagationToParents(false);
				}
			}
		}
	}
}
}
