namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// Class used for presenting the Order by in the combo box
    /// </summary>
    public class OrderByItem
    {
        /// <summary>
        /// Order By Mode
        /// </summary>
        public ContextGenerateInfo.eSortMode OrderBy { get; set; }

        /// <summary>
        /// Translation of the mode
        /// </summary>
        public string Translation { get; set; }

        /// <summary>
        /// Overloaded ToString display the Translation
        /// </summary>
        /// <returns>The Translation</returns>
        public override string ToString()
        {
            // The combo box shows this text; a null Translation displays as an empty item.
            return Translation;
        }
    }
}
