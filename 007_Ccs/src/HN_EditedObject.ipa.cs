/// <summary>
/// The object-info and translation commands of the edit windows (Dlg_WU_SolarProtection and the
/// others) call these on the object they edit; the base object has no info or texts to edit, a
/// class that has them overrides these, as HN_PieceArticleRoot does.
/// </summary>
public partial class HN_EditedObject
{
    public virtual void EditObjectInfo()
    {
    }

    public virtual void LanguageObjectInfo()
    {
    }
}
