/// <summary>
/// Used by TitleBlockPosition and SourceTypePropertyGridEditor to translate the corner labels.
/// </summary>
public class TitleBlocksTranslations
{
    private Presentation.Winforms.Translation.H_Translate _translate;

    /// <summary>
    /// The label's text number in the title-block section, or the label itself where the section
    /// holds no text for it.
    /// </summary>
    public string GetTranslation(string label, int id)
    {
        if (_translate == null)
            _translate = new Presentation.Winforms.Translation.H_Translate("TITLE_BLOCKS");
        return _translate.Get(id, label);
    }
}
