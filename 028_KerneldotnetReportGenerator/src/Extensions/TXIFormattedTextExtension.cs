/*
 * Lets callers activate or deactivate any formatted text part the same way: header and footer
 * parts are switched, and every other kind of part is ignored.
 */
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator.Extensions
{
    public static class TXIFormattedTextExtension
    {
        public static void Activate(this IFormattedText textPart)
        {
            if (textPart is HeaderFooter)
            {
                (textPart as HeaderFooter).Activate();
            }
        }

        public static void Deactivate(this IFormattedText textPart)
        {
            if (textPart is HeaderFooter)
            {
                (textPart as HeaderFooter).Deactivate();
            }
        }
    }
}
