/*
 * Clears a selection by setting its length to zero.
 */
namespace Kernel.dotnet.ReportGenerator.Extensions
{
    using TXTextControl;

    public static class TXSelectionExtension
    {
        public static void Clean(this Selection selection)
        {
            selection.Length = 0;
        }        
    }
}
