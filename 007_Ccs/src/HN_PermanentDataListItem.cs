/*
 * Keeps process-wide lookup tables of HN_CbxPermanentDataItem entries. Two static instances, one
 * built with includeGroup false and one with true, are created when the type is first used and
 * replaced by RefreshPermanentDataLists. Each instance pairs a list for position lookups with a
 * dictionary keyed by the integer value of CCS_pt_type for ID lookups, and
 * SortedPermanentDataList, called from the constructors, works on both. A lookup that misses
 * returns a fixed fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class HN_PermanentDataListItem : IDisposable {
    /// <summary>
    /// Position order read by every ...ByIndex method and by IndexByID, so an index only means
    /// something for the instance that produced it.
    /// </summary>
    private List<HN_CbxPermanentDataItem> m_pPermanentDataList;

    /// <summary>
    /// Keyed by (int)CCS_pt_type; the ID lookups except IndexByID use this for constant-time
    /// access.
    /// </summary>
    private Dictionary<int, HN_CbxPermanentDataItem> m_pPermanentDataMap;

    /// <summary>
    /// Each old instance is disposed before its replacement is assigned. Disposal clears the old
    /// list and map, so code still holding an old reference afterwards sees Count 0 and only
    /// fallback values.
    /// </summary>
    public static void RefreshPermanentDataLists() {
        HN_PermanentDataListItem permanentDataItemList = PermanentDataItemList;
        if (permanentDataItemList != null) {
            permanentDataItemList.Dispose();
        }

        PermanentDataItemList = new HN_PermanentDataListItem();
        HN_PermanentDataListItem permanentDataItemListWithGroups = PermanentDataItemListWithGroups;
        if (permanentDataItemListWithGroups != null) {
            permanentDataItemListWithGroups.Dispose();
        }

        PermanentDataItemListWithGroups = new HN_PermanentDataListItem(includeGroup: true);
    }

    /// <summary>
    /// Both containers must exist before SortedPermanentDataList runs, since it receives an
    /// instance whose list and map are empty.
    /// </summary>
    private HN_PermanentDataListItem([MarshalAs(UnmanagedType.U1)] bool includeGroup) {
        m_pPermanentDataList = new List<HN_CbxPermanentDataItem>();
        m_pPermanentDataMap = new Dictionary<int, HN_CbxPermanentDataItem>();
        SortedPermanentDataList(includeGroup);
    }

    /// <summary>
    /// Same as the includeGroup constructor with the flag fixed to false.
    /// </summary>
    private HN_PermanentDataListItem() {
        m_pPermanentDataList = new List<HN_CbxPermanentDataItem>();
        m_pPermanentDataMap = new Dictionary<int, HN_CbxPermanentDataItem>();
        SortedPermanentDataList(includeGroup: false);
    }

    private void ClearLists() {
        m_pPermanentDataList.Clear();
        m_pPermanentDataMap.Clear();
    }

    private void ReleaseUnmanaged() {
    }

    /// <summary>
    /// Linear scan returning the first matching position. Example: IDs [5, 7, 7] and aId 7 give 1;
    /// an absent ID gives -1.
    /// </summary>
    public int IndexByID(CCS_pt_type aId) {
        int i = 0;
        while (i < m_pPermanentDataList.Count) {
            if (m_pPermanentDataList[i].ID == aId) {
                return i;
            }

            i++;
        }

        {
            int result = -1;
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Returns 18 when the ID is not in the map.
    /// </summary>
    public int IconByID(CCS_pt_type ptType) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)ptType, out value)) {
            int indexIcon = value.IndexIcon;
            GC.KeepAlive(this);
            return indexIcon;
        }

        {
            int result = 18;
            GC.KeepAlive(this);
            return result;
        }
    }

    public int IconByIndex(int aIndex) {
        // Valid range is 0 to Count-1. With Count 3, index 3 or -1 returns 18; with Count 0 every
        // index falls back.
        if (aIndex < 0 || aIndex > m_pPermanentDataList.Count - 1) {
            int result = 18;
            GC.KeepAlive(this);
            return result;
        }

        int indexIcon = m_pPermanentDataList[aIndex].IndexIcon;
        GC.KeepAlive(this);
        return indexIcon;
    }

    public CCS_pt_type IDByIndex(int aIndex) {
        if (aIndex < 0 || aIndex > m_pPermanentDataList.Count - 1) {
            // The fallback is the enum value -1, which callers must check before using the result
            // as a real ID.
            CCS_pt_type result = (CCS_pt_type)(-1);
            GC.KeepAlive(this);
            return result;
        }

        CCS_pt_type iD = m_pPermanentDataList[aIndex].ID;
        GC.KeepAlive(this);
        return iD;
    }

    public string TextByIndex(int aIndex) {
        if (aIndex < 0 || aIndex > m_pPermanentDataList.Count - 1) {
            // Out-of-range indexes yield an empty string, not null.
            string result = "";
            GC.KeepAlive(this);
            return result;
        }

        string text = m_pPermanentDataList[aIndex].Text;
        GC.KeepAlive(this);
        return text;
    }

    public string TextByID(CCS_pt_type aId) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)aId, out value)) {
            string text = value.Text;
            GC.KeepAlive(this);
            return text;
        }

        {
            // Same fallback text as MainGroupName and MainGroupDefaultDescription.
            string result = "Unkown";
            GC.KeepAlive(this);
            return result;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool InsertedInMenuByIndex(int aIndex) {
        // Index -1 or an index past the end returns false.
        if (aIndex != -1 && aIndex <= m_pPermanentDataList.Count - 1) {
            bool insertedMenu = m_pPermanentDataList[aIndex].InsertedMenu;
            GC.KeepAlive(this);
            return insertedMenu;
        }

        {
            bool result = false;
            GC.KeepAlive(this);
            return result;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool InsertedInMenuByID(CCS_pt_type aId) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)aId, out value)) {
            bool insertedMenu = value.InsertedMenu;
            GC.KeepAlive(this);
            return insertedMenu;
        }

        {
            bool result = false;
            GC.KeepAlive(this);
            return result;
        }
    }

    public string MainGroupName(CCS_pt_type aId) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)aId, out value)) {
            string mainGroupName = value.MainGroupName;
            GC.KeepAlive(this);
            return mainGroupName;
        }

        {
            string result = "Unkown";
            GC.KeepAlive(this);
            return result;
        }
    }

    public string MainGroupDefaultDescription(CCS_pt_type aId) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)aId, out value)) {
            string mainGroupDefaultDescription = value.MainGroupDefaultDescription;
            GC.KeepAlive(this);
            return mainGroupDefaultDescription;
        }

        {
            string result = "Unkown";
            GC.KeepAlive(this);
            return result;
        }
    }

    public string PrefixSeparatorByID(CCS_pt_type aId) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)aId, out value)) {
            string prefixSeparator = value.PrefixSeparator;
            GC.KeepAlive(this);
            return prefixSeparator;
        }

        {
            string result = "";
            GC.KeepAlive(this);
            return result;
        }
    }

    public E_TYPE_EDIT TypeEditByID(CCS_pt_type aId) {
        HN_CbxPermanentDataItem value = null;
        if (m_pPermanentDataMap.TryGetValue((int)aId, out value)) {
            E_TYPE_EDIT typeEdit = value.TypeEdit;
            GC.KeepAlive(this);
            return typeEdit;
        }

        {
            // An absent ID reports ttStandard as its edit type.
            E_TYPE_EDIT result = E_TYPE_EDIT.ttStandard;
            GC.KeepAlive(this);
            return result;
        }
    }

    public int Count {
        get {
            int count = m_pPermanentDataList.Count;
            GC.KeepAlive(this);
            return count;
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // The disposing path clears both containers and returns without calling ReleaseUnmanaged;
        // only the false path reaches it.
        if (disposing) {
            ClearLists();
            return;
        }

        ReleaseUnmanaged();
    }

    public void Dispose() {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Public and reassignable; RefreshPermanentDataLists swaps both fields, so callers should read
    /// them each time rather than cache them.
    /// </summary>
    public static HN_PermanentDataListItem PermanentDataItemList = new HN_PermanentDataListItem();

    public static HN_PermanentDataListItem PermanentDataItemListWithGroups = new HN_PermanentDataListItem(includeGroup: true);
}
