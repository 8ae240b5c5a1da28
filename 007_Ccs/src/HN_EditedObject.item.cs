using System;

/// The information and language windows of a permanent-data record, which the record forms (job
/// item, group, material, local sourcing, ...) open from their buttons; both are the kernel's.
public partial class HN_EditedObject
{
    /// Opens the kernel's information window of the record (who created and changed it, and when).
    public virtual unsafe void EditObjectInfo()
    {
        Module1.EditObjectInformation(GetHPObject());
        GC.KeepAlive(this);
    }   //  EditObjectInfo

    /// Opens the kernel's editor of the record's description in the other languages.
    public virtual unsafe void LanguageObjectInfo()
    {
        Module1.EditObjectLanguages(GetHPObject());
        GC.KeepAlive(this);
    }   //  LanguageObjectInfo
}
