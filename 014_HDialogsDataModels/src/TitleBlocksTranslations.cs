/// <summary>
/// Used by TitleBlockPosition and SourceTypePropertyGridEditor to translate the corner labels.
/// </summary>
public class TitleBlocksTranslations
{
}
