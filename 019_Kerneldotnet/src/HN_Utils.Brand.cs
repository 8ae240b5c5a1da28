namespace Kernel.dotnet
{
    public partial class HN_Utils
    {
        /// <summary>
        /// The brand's colour, which marks the selected items of the lists; the brand's art is not
        /// in the commit, so the system's selection colour stands in for it.
        /// </summary>
        public static System.Drawing.Color GetBrandColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }
    }
}
