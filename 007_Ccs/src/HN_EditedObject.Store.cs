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

    public virtual unsafe bool PostOpenCCSObject(H_Error* A_Error)
    {
        return ReadPropertyFromCCSObject();
    }   //  PostOpenCCSObject

    public virtual E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
    {
        E_DB_ACCESS result = OpenCCSObjectFromDB(!viewMode, null);
        if (result == E_DB_ACCESS.DB_AC_READ_WRITE)
        {
            ReadPropertyFromCCSObject();
            if (!viewMode)
                AddMfcObjectInHistory();
        }
        return result;
    }   //  OpenAndReadObjectForEdit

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

    /// The history of opened records belongs to the native shell, which is not rebuilt.
    public virtual void AddMfcObjectInHistory()
    {
    }   //  AddMfcObjectInHistory

}
