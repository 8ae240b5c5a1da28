using System;

/// The side of HN_EditedObject that reaches the permanent-data store through the native kernel:
/// the native object that a record wraps, its memory image, and opening, deleting and listing it in
/// the history of edited objects. A record type that wraps a native object overrides these; the base
/// record wraps none.
public partial class HN_EditedObject
{
    public virtual unsafe void SetHPObject(PermanentData* ccs)
    {
    }   //  SetHPObject

    public virtual unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare)
    {
        return null;
    }   //  GenerateMemoryBuffer

    public virtual unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
    {
        return PostOpenCCSObject(A_Error) ? E_DB_ACCESS.DB_AC_READ_WRITE : E_DB_ACCESS.READ_ONLY;
    }   //  OpenCCSObjectFromMemory

    /// The memory image of the record's native object (the bytes of its block), kept in a memory
    /// buffer of the kernel until the record is opened from it again.
    private Kernel.dotnet.MemoryBuffer.HN_MemoryBufferWriter m_MemoryImage;

    protected unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(PermanentData* ccs, bool useCompare)
    {
        if (ccs == null)
            return null;
        m_MemoryImage = new Kernel.dotnet.MemoryBuffer.HN_MemoryBufferWriter((uint)sizeof(PermanentData));
        for (int i = 0; i < sizeof(PermanentData); i++)
            m_MemoryImage.writeByte(((byte*)ccs)[i], null);
        return m_MemoryImage.ToPointer();
    }   //  GenerateMemoryBuffer

    /// Fills the native object from the record's memory image and reads the record from it.
    protected unsafe E_DB_ACCESS OpenCCSObjectFromMemory(PermanentData* ccs, H_Error* A_Error)
    {
        if (ccs == null || m_MemoryImage == null)
            return E_DB_ACCESS.READ_ONLY;
        var reader = new Kernel.dotnet.MemoryBuffer.HN_MemoryBufferReader(m_MemoryImage, true, 0);
        for (int i = 0; i < sizeof(PermanentData); i++)
            ((byte*)ccs)[i] = reader.readByte(null);
        reader.Release();
        SetHPObject(ccs);
        return PostOpenCCSObject(A_Error) ? E_DB_ACCESS.DB_AC_READ_WRITE : E_DB_ACCESS.READ_ONLY;
    }   //  OpenCCSObjectFromMemory

    /// The memory image of the native object that the record wraps (GetHPObject).
    protected unsafe H_MemoryBufferWriter* GenerateTypedMemoryBuffer(bool useCompare)
    {
        return GenerateMemoryBuffer(GetHPObject(), useCompare);
    }   //  GenerateTypedMemoryBuffer

    protected unsafe E_DB_ACCESS OpenTypedCCSObjectFromMemory(H_Error* A_Error)
    {
        PermanentData* ccs = GetHPObject();
        return OpenCCSObjectFromMemory(ccs != null ? ccs : (PermanentData*)Module1.@new((ulong)sizeof(PermanentData)), A_Error);
    }   //  OpenTypedCCSObjectFromMemory

    public virtual unsafe bool PostOpenCCSObject(H_Error* A_Error)
    {
        return ReadPropertyFromCCSObject();
    }   //  PostOpenCCSObject

    public virtual E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
    {
        E_DB_ACCESS result = OpenCCSObjectFromDB(!viewMode);
        if (result == E_DB_ACCESS.DB_AC_READ_WRITE)
        {
            ReadPropertyFromCCSObject();
            if (!viewMode)
                AddMfcObjectInHistory();
        }
        return result;
    }   //  OpenAndReadObjectForEdit

    public E_DB_ACCESS OpenCCSObjectFromDB(bool lockWrite)
    {
        return OpenCCSObjectFromDB(lockWrite, default(H_Error));
    }   //  OpenCCSObjectFromDB

    /// Lets go of the native object once its properties are read or saved.
    public virtual unsafe void CloseCCSObject()
    {
        SetHPObject(null);
    }   //  CloseCCSObject

    /// Writes the properties into the native object, which the kernel stores; with bUpdateList the
    /// record's text in the tree follows.
    public virtual void SaveCCSObjectToDB(bool bUpdateList)
    {
        WritePropertyToCCSObject();
        if (bUpdateList && m_pManager != null && m_pManager.TreeViewGroup != null)
            m_pManager.RefreshTextNode(m_pManager.TreeViewGroup.Nodes, this);
    }   //  SaveCCSObjectToDB

    public virtual void InitDataAfterCreate()
    {
    }   //  InitDataAfterCreate

    /// Takes the record out of the list of the manager; a record type kept elsewhere overrides it.
    public virtual bool DeleteDatabase()
    {
        if (m_pManager == null)
            return false;
        m_pManager.CurrentList.Remove(this);
        return true;
    }   //  DeleteDatabase

    /// Edits the record in its editor of the kernel; a record that has one overrides it.
    public virtual void EditMfcObject()
    {
    }   //  EditMfcObject

    /// The history of opened records belongs to the native shell, which is not rebuilt.
    public virtual void AddMfcObjectInHistory()
    {
    }   //  AddMfcObjectInHistory

}
