// The links of a group to its records, as the data controller moves records between groups: the
// group's element list of the kernel holds a link (type and code) for each record.
public partial class HN_Group
{
    /// <summary>Takes the record's link out of the group's element list.</summary>
    public unsafe bool DeleteLinkInGroup(HN_EditedObject item)
    {
        return Module1.GroupElementList_Remove(Group, item.TypeObject, item.Code);
    }

    /// <summary>
    /// Puts a link to the record at the given place of the group's element list; false when the
    /// group already links it (sParentCode names the record's parent for a child record, or is empty).
    /// </summary>
    public unsafe bool InsertAt(HN_EditedObject item, int index, string sParentCode)
    {
        if (Contains(item))
            return false;
        Module1.GroupElementList_InsertAt(Group, item.TypeObject, item.Code, sParentCode, index);
        return true;
    }
}
