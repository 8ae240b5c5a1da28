internal partial class WindLoadTranslations
{
    /// <summary>
    /// Creates an instance without setting any state of its own.
    /// </summary>
    public WindLoadTranslations()
    {
    }
}
