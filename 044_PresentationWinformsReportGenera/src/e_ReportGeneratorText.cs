namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Translation IDs (REPORT_GEN context) of the border buttons; the same IDs the ribbon's
    /// paragraph bar gives its border buttons (TranslateParagraphRibbonBar).
    /// </summary>
    public enum e_ReportGeneratorText
    {
        LEFTBORDERBUTTON = 148,
        TOPBORDERBUTTON = 149,
        RIGHTBORDERBUTTON = 150,
        BOTTOMBORDERBUTTON = 151,
        OUTSIDEBORDERBUTTON = 152,
        ALLBORDERBUTTON = 153,
        INSIDEHORIZONTAL_BORDERBUTTON = 154,
        INSIDEVERTIVAL_BORDERBUTTON = 155,
        NONEBORDERBUTTON = 156,
        INSIDE_BORDERBUTTON = 657,
    }
}
