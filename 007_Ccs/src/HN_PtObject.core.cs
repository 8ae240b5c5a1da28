// The lock of a record in the permanent-data store, as HN_EditedObject.LockDB takes it: the kernel
// opens the record of the code and type and locks it with the object's lock spec.
public partial class HN_PtObject
{
    /// <summary>DB_AC_READ_WRITE when the record is now open and locked (until Unlock or Dispose); the store's answer otherwise.</summary>
    public unsafe E_DB_ACCESS Lock(int mode)
    {
        if (this.m_ptObj != null)
            return E_DB_ACCESS.DB_AC_READ_WRITE;
        PermanentData* ptObj = Module1.OpenPtObject(this.m_eType, this.m_sCode);
        if (ptObj == null)
            return E_DB_ACCESS.NONE;
        E_DB_ACCESS status = Module1.LockPtObject((PtObject*)ptObj, this.m_pPLS, mode);
        if (status == E_DB_ACCESS.DB_AC_READ_WRITE)
            this.m_ptObj = ptObj;
        else
            PtObject.close((PtObject*)ptObj, null);
        return status;
    }
}
