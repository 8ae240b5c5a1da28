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

    /// The memory image of a native object of the record's type (HN_GenericObject makes one for
    /// its type): the kernel writes the object into a buffer, and reads it back into the object,
    /// which the record then holds and reads its properties from.
    protected unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(PermanentData* ccs, bool useCompare)
    {
        return Module1.PermanentData_GenerateMemoryBuffer(ccs, useCompare);
    }   //  GenerateMemoryBuffer

    protected unsafe E_DB_ACCESS OpenCCSObjectFromMemory(PermanentData* ccs, H_Error* A_Error)
    {
        if (!Module1.PermanentData_ReadFromMemory(ccs, A_Error))
            return E_DB_ACCESS.READ_ONLY;
        SetHPObject(ccs);
        return PostOpenCCSObject(A_Error) ? E_DB_ACCESS.DB_AC_READ_WRITE : E_DB_ACCESS.READ_ONLY;
    }   //  OpenCCSObjectFromMemory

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

    /// Writes the properties into the native object, which the kernel stores under the record's code
    /// and description; with bUpdateList the record's text in the tree follows.
    public virtual unsafe void SaveCCSObjectToDB(bool bUpdateList)
    {
        WritePropertyToCCSObject();
        Module1.SavePermanentData(fTypeObject, Code, Description, GetHPObject());
        if (bUpdateList && m_pManager != null && m_pManager.TreeViewGroup != null)
            m_pManager.RefreshTextNode(m_pManager.TreeViewGroup.Nodes, this);
    }   //  SaveCCSObjectToDB

    public virtual void InitDataAfterCreate()
    {
    }   //  InitDataAfterCreate

    /// Deletes the record in the kernel and takes it out of the list of the manager; a record type
    /// kept elsewhere overrides it.
    public virtual bool DeleteDatabase()
    {
        if (m_pManager == null)
            return false;
        Module1.DeletePermanentData(fTypeObject, Code);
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
