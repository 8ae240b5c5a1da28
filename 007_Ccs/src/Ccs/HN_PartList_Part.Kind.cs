namespace Ccs
{
public partial class HN_PartList_Part
{
    /// <summary>
    /// A new part of the given kind, with no id yet; the tables read the kind to treat a length
    /// article as one.
    /// </summary>
    protected HN_PartList_Part(piece_type partsListDataType)
    {
        this.partsListDataType = partsListDataType;
    }

    protected HN_PartList_Part()
    {
    }

    /// <summary>
    /// Lets go of the connected objects and the tree node; the native list stays the kernel's.
    /// </summary>
    unsafe void svu()
    {
        connectedObjects = null;
        partTreeNode = null;
    }

    protected static unsafe string GetInfillIdString(H_InfillId* infillId)
    {
        return NativeMethods.hom_infill_id_string(infillId);
    }

    /// <summary>
    /// A copy of this part as its own kind; each kind of part gives its own.
    /// </summary>
    public virtual HN_PartList_Part Duplicate()
    {
        return new HN_PartList_Part(this);
    }
}
}
