/*
 * Groups parts that share one destination table and can be accumulated into a single main part.
 * The constructor takes the table type from the first part, keeps a Duplicate of its part as the
 * main part, and lists the first part as a child. TryAddPartToContainer rejects parts of another
 * table type. It then lets the main part try to absorb the new part's data, and adds the new part
 * as a child only when that succeeds. The icon and description come from the main part.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;
using TX.Data.DbModel;

namespace Ccs
{
public class HN_PL_PartTypeContainer
{
    E_PartListTable _type;
    HN_PartList_Part _mainPart;
    bool _selected;
    List<HN_PL_Part> _childrenParts;

    public HN_PL_PartTypeContainer(HN_PL_Part firstPart)
    {
        _type = firstPart.GetOldPart().GetTypeOfDestinationTable();
        _mainPart = firstPart.GetOldPart().Duplicate();
        _childrenParts = new List<HN_PL_Part>() { firstPart };
        GC.KeepAlive(this);
    }

    public bool TryAddPartToContainer(HN_PL_Part partToAdd)
    {
        bool addState = true;
        if (partToAdd.GetOldPart().GetTypeOfDestinationTable() != _type)
        {
            return false;
        }

        // When there is no main part, a duplicate of the new part becomes the main part and the
        // call reports success.
        if (_mainPart == null)
        {
            _mainPart = partToAdd.GetOldPart().Duplicate();			
			GC.KeepAlive(this);
            return true;
        }

        if (_mainPart.TryAcumulatePart(partToAdd.GetOldPart()) == addState)
        {
            _childrenParts.Add(partToAdd);
            GC.KeepAlive(this);
            return true;
        }
        return false;
    }
    public List<HN_PL_Part> GetParts()
    {
        return _childrenParts;
    }
    public E_PartListTable GetType()
    {
        return _type;
    }
	
	/// <summary>
	/// Returns 0 when there is no main part.
	/// </summary>
	public uint GetIconIndex()
	{
		HN_PartList_Part part = _mainPart;
		if (part == null)
		{
			return 0;
		}
		uint returnValue = part.GetIconIndex();
		GC.KeepAlive(this);
		return returnValue;
	}
	
	public bool Selected 
	{
		get 
		{
			return _selected;
		}
		set 
		{
			_selected = value;
		}
	}
	
    public string GetDescription()
    {
		// Expects a main part to be present; there is no null check here.
		string text = _mainPart.GetText();
		GC.KeepAlive(this);
        return text;
    }
}
}
