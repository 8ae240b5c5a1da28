using System;

// Members of HN_EditedObject that the order and transport windows call (ccs-order): the kernel's
// editors of a record's information (its history) and of its texts in the languages.
public partial class HN_EditedObject
{
    /// <summary>Opens the kernel's information (history) of the record's permanent data.</summary>
    public virtual unsafe void EditObjectInfo()
    {
        PermanentData* data = GetHPObject();
        if (data != null)
            Module1.HP_PermanentData_EditObjectInfo(data);
        GC.KeepAlive(this);
    }

    /// <summary>Opens the kernel's editor of the record's description in the languages; the edited
    /// text in the user's language becomes the description.</summary>
    public virtual unsafe void LanguageObjectInfo()
    {
        PermanentData* data = GetHPObject();
        if (data == null)
            return;
        sbyte* text = Module1.HP_PermanentData_EditLanguageDescription(data, Description ?? "");
        if (text != null)
            Description = new string(text);
        GC.KeepAlive(this);
    }
}
