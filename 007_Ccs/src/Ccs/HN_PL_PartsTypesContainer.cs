/*
 * Keeps one composition for each destination table type, in the order each type was first
 * requested.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;

namespace Ccs
{
public class HN_PL_PartsTypesContainer
{
    List<HN_PL_PartsTypesComposition> _childrenParts;
    public HN_PL_PartsTypesContainer()
    {
        _childrenParts = new List<HN_PL_PartsTypesComposition>();
    }
	
	/// <summary>
	/// Does a linear search by type and appends a new composition only when none matches. If every
	/// composition is created through this method, each type appears once and repeated calls return
	/// the same object.
	/// </summary>
	public HN_PL_PartsTypesComposition GetOrCreateCompostionByType(E_PartListTable type)
    {
        foreach(HN_PL_PartsTypesComposition item in _childrenParts)
        {
            HN_PL_PartsTypesComposition childPart = item;
            if (childPart.GetType() == type)
            {
                GC.KeepAlive(this);
                return childPart;
            }
        }
        var newComposition = new HN_PL_PartsTypesComposition(type);
        _childrenParts.Add(newComposition);
        GC.KeepAlive(this);
        return newComposition;
    }
	
    public List<HN_PL_PartsTypesComposition> GetTypes()
    {
        return _childrenParts;
    }
}
}
