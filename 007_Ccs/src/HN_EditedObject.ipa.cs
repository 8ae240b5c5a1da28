/// <summary>
/// The object-info and translation commands of the edit windows (Dlg_WU_SolarProtection,
/// Dlg_WU_DynamicData and the others) call these on the object they edit. Both dialogs are the
/// native kernel's, opened on the object's permanent data; a class that keeps these elsewhere
/// overrides them, as HN_PieceArticleRoot does.
/// </summary>
public partial class HN_EditedObject
{
    public virtual unsafe void EditObjectInfo()
    {
        PermanentData* data = GetHPObject();
        if (data != null)
            Native.EditObjectInformation(data);
    }

    public virtual unsafe void LanguageObjectInfo()
    {
        PermanentData* data = GetHPObject();
        if (data != null)
            Native.EditObjectLanguages(data);
    }
}
