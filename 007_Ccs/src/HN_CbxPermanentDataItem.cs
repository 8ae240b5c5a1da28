/*
 * Holds one selectable entry: display text, a CCS_pt_type ID, an icon index, an edit type, a
 * prefix separator, a menu-inserted flag, and a main group name with its default description.
 * ToString returns the text, so anything that formats the item shows that text. Every field except
 * the group name and description can be changed after construction through its property. Dispose
 * does no cleanup of its own beyond suppressing finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class HN_CbxPermanentDataItem : IDisposable {
    private string m_sText;

    private CCS_pt_type m_iID;

    private int m_pIndexIcon;

    private E_TYPE_EDIT m_pTypeEdit;

    private string m_sPrefixSeparator;

    private bool m_bInsertedMenu;

    private string m_sMainGroupName;

    private string m_sDefaultDescription;

    /// <summary>
    /// Stores every argument as given with no checks, so a null string stays null until a caller
    /// reads it.
    /// </summary>
    public HN_CbxPermanentDataItem(string aText, CCS_pt_type aId, int aIndexIcon, E_TYPE_EDIT aTypeEdit,
        string aPrefixSeparator, [MarshalAs(UnmanagedType.U1)] bool aInsertedMenu, string aMainGroupName,
        string aDefaultDescription) {
        m_sText = aText;
        m_iID = aId;
        m_pIndexIcon = aIndexIcon;
        m_pTypeEdit = aTypeEdit;
        m_sPrefixSeparator = aPrefixSeparator;
        m_bInsertedMenu = aInsertedMenu;
        m_sMainGroupName = aMainGroupName;
        m_sDefaultDescription = aDefaultDescription;
    }

    public override string ToString() {
        return m_sText;
    }

    public bool InsertedMenu {
        // U1 marshals the flag as a single byte when the property is reached from native code.
        [return: MarshalAs(UnmanagedType.U1)]
        get { return m_bInsertedMenu; }
        [param: MarshalAs(UnmanagedType.U1)]
        set { m_bInsertedMenu = value; }
    }

    public E_TYPE_EDIT TypeEdit {
        get { return m_pTypeEdit; }
        set { m_pTypeEdit = value; }
    }

    public string PrefixSeparator {
        get { return m_sPrefixSeparator; }
        set { m_sPrefixSeparator = value; }
    }

    public int IndexIcon {
        get { return m_pIndexIcon; }
        set { m_pIndexIcon = value; }
    }

    public string Text {
        get { return m_sText; }
        set { m_sText = value; }
    }

    public CCS_pt_type ID {
        get { return m_iID; }
        set { m_iID = value; }
    }

    public string MainGroupName {
        get { return m_sMainGroupName; }
    }

    public string MainGroupDefaultDescription {
        get { return m_sDefaultDescription; }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    }

    public void Dispose() {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
