using System;

/// The filling of a completion list (the job item form's surface finish and glass combos) from
/// the permanent data that the kernel holds for the list's type.
public partial class HN_CompletionList
{
    /// <summary>
    /// One completion entry for each record of the list's type under the given parent record (0
    /// for all), with its code and description; the entries are found by code afterwards.
    /// </summary>
    public unsafe void InitializeDataList(long parentId)
    {
        ClearList(m_pCompletionList);
        m_ContentDictionary.Clear();
        int count = Module1.GetPermanentDataCount(eCurrentObjectType, parentId);
        for (int i = 0; i < count; i++)
        {
            HN_CompletionItem item = new HN_CompletionItem();
            item.Id = Module1.GetPermanentDataCode(eCurrentObjectType, parentId, i);
            item.Description = Module1.GetPermanentDataDescription(eCurrentObjectType, parentId, i);
            m_pCompletionList.Add(item);
            m_ContentDictionary[item.Id] = item;
        }
        GC.KeepAlive(this);
    }

    /// <summary>Reads the list again from the kernel (after the records changed).</summary>
    public void InitRessourcesListData()
    {
        InitializeDataList(0L);
    }
}

public partial class HN_CompletionListSurfaceFinishList
{
    /// <summary>A surface finish completion list that shows every column, in the default order.</summary>
    public HN_CompletionListSurfaceFinishList(CCS_pt_type aCurrentObjectType, HN_Manager aManager)
        : base(aCurrentObjectType, aManager)
    {
        m_bShow_Code = true;
        m_bShow_Description = true;
        m_bShow_Output_Text = true;
        m_bShow_Code_Cde = true;
    }
}
