/*
 * Holds the part containers that belong to one destination table type, plus a description string
 * that callers may replace. Containers are appended in the order they are added, with no duplicate
 * check.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;

namespace Ccs
{
public class HN_PL_PartsTypesComposition
{
    List<HN_PL_PartTypeContainer> _childrenParts;
	E_PartListTable _type;
	string _description;
    public HN_PL_PartsTypesComposition(E_PartListTable type)
    {
		int typeValue = (int)type;
		// The initial description is the type's numeric value as text; for example, value 2 gives
		// "2" until Description is set.
		_description = typeValue.ToString();
        _type = type;
		_childrenParts = new List<HN_PL_PartTypeContainer>();
    }
	public E_PartListTable GetType()
	{
		return _type;
	}
	
	public string Description 
	{
		get 
		{
			return _description;
		}
		set 
		{
			_description = value;
		}
	}
	
    public void AddPartsContainer(HN_PL_PartTypeContainer partsContainer)
    {
        _childrenParts.Add(partsContainer);
        GC.KeepAlive(this);
    }
	
    public List<HN_PL_PartTypeContainer> GetPartsContainers()
    {
        return _childrenParts;
    }
}
}
