/// The memory image of a record that wraps a native object (glass tables, hatches, drawings,
/// dynamic selections): the kernel writes the object into a buffer, and reads it back into the
/// object, which then reads its properties again.
public partial class HN_EditedObject
{
    protected unsafe H_MemoryBufferWriter* GenerateTypedMemoryBuffer(bool useCompare)
    {
        return Module1.PermanentData_GenerateMemoryBuffer(GetHPObject(), useCompare);
    }

    protected unsafe E_DB_ACCESS OpenTypedCCSObjectFromMemory(H_Error* A_Error)
    {
        if (!Module1.PermanentData_ReadFromMemory(GetHPObject(), A_Error))
            return E_DB_ACCESS.READ_ONLY;
        return PostOpenCCSObject(A_Error) ? E_DB_ACCESS.DB_AC_READ_WRITE : E_DB_ACCESS.READ_ONLY;
    }
}
