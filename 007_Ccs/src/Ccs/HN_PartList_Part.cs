/*
 * Base class for a part-list entry. It holds an id, text, icon index, data type, destination
 * table, an owning included part, a native list of connected objects and a related tree node. Its
 * virtual methods give neutral defaults for accumulation, hashing, relation, equality and the
 * destination table. The HN_PL classes call these methods when they group, accumulate and match
 * parts. The protected copy constructor lets Duplicate-style copies carry over the plain fields.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using TX.Data.DbModel;

namespace Ccs
{
public partial class HN_PartList_Part : IDisposable
{
	string partId;
	string text;
    uint _iconIndex;
    piece_type partsListDataType;
    E_PartListTable dstTable;
    HN_PL_IncludedPart _owner;
    protected unsafe HG_List* connectedObjects;
    protected HN_PartList_TreeNode partTreeNode;
    public HN_PartList_Part(string partId)
    {
        this.partId = partId;
    }
    /// <summary>
    /// Copies the id, text, icon index, data type, table and owner; connectedObjects and
    /// partTreeNode are left unset in the new object.
    /// </summary>
    protected HN_PartList_Part(HN_PartList_Part src)
    {
        _iconIndex = src._iconIndex;
        partId = src.partId;
        text = src.text;
        partsListDataType = src.partsListDataType;
        dstTable = src.dstTable;
        _owner = src._owner;
    }
    protected void SetIconIndex(uint iconIndex)
    {
        _iconIndex = iconIndex;
    }
	 /// <summary>
	 /// Joins path and id with a colon; for example, "a/b" and "7" give "a/b:7".
	 /// </summary>
	 protected void SetPartId(string pathToPart,string partId)
    {
        this.partId = pathToPart + ":" + partId;
        GC.KeepAlive(this);
    }

    public void SetOwner(HN_PL_IncludedPart owner)
    {
        _owner = owner;
    }
	public HN_PL_IncludedPart GetOwner()
	{
	 return _owner;
	}
    public uint GetIconIndex()
    {
        return _iconIndex;
    }
    /// <summary>
    /// The base class refuses every accumulation, so containers and accumulated parts grow only
    /// when a derived class overrides this.
    /// </summary>
    public virtual bool TryAcumulatePart(HN_PartList_Part partToAcumulate)
    {
        return false;
    }
    public virtual string GetSimpleHashOfPart()
    {
        return "";
    }
    public virtual string GetDetailedHashOfPart()
    {
        return "";
    }
    /// <summary>
    /// Enum value -1 is the default when a derived class does not name a table.
    /// </summary>
    public virtual E_PartListTable GetTypeOfDestinationTable()
    {
        return (E_PartListTable)(-1);
    }
    public virtual bool IsPartRelatedToPart(HN_PartList_Part part)
    {
        return false;
    }
    public virtual List<Tuple<string, string>> GetListOfValues()
    {
        return new List<Tuple<string, string>>();
    }
    /// <summary>
    /// The base class treats no two parts as equal, so
    /// HN_PL_Part.AddIncludedPartWithGraphicRepresentation matches nothing unless a derived class
    /// overrides this.
    /// </summary>
    public virtual bool IsEqual(HN_PartList_Part part)
    {
        return false;
    }
    /// <summary>
    /// Copies the source part's connected object list into this part's native list through the
    /// native call.
    /// </summary>
    public unsafe void SetConnectedObjectsFrom(HN_PartList_Part src)
    {
        NativeMethods.hom_copy_list_cnc_CAHvAHAivAHvAH(this.connectedObjects, src.GetConnectedObjects());
        GC.KeepAlive(this);
    }
    public void SetRelatedNodeTree(HN_PartList_TreeNode partTreeNode)
    {
        this.partTreeNode = partTreeNode;
    }
    public virtual string GetText()
    {
        return text;
    }

    public void SetText(string text)
    {
        this.text = text;
    }
    public virtual string GetNodeId()
    {
        return partId;
    }
    public void SetNodeId(string partId)
    {
        this.partId = partId;
    }
    public piece_type GetPartsListDataType()
    {
        return partsListDataType;
    }
    public virtual unsafe HG_List* GetConnectedObjects()
    {
        return connectedObjects;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            svu();
        }
        else
        {
            DisposeThroughInterface();
        }
    }

    private void DisposeThroughInterface()
    {
        (this as IDisposable).Dispose();
    }
    /// <summary>
    /// Runs the disposing path, then suppresses finalization for this object.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
}
