/*
 * Formats an exception as one line: an optional header and ": ", then its message, then the first
 * inner exception's message in parentheses.
 */
using System;

namespace Kernel.dotnet.ReportGenerator.Extensions
{
    public static class ExceptionExtension
    {
        public static string FormatError(this Exception th, string headerMessage = null)
        {
            string message = headerMessage == null ? string.Empty : string.Format("{0}: ", headerMessage);

            // Example: header "Load", message "Failed", inner "Timeout" gives "Load: Failed
            // (Timeout)".
            if (th.InnerException != null)
            {
                return string.Format("{0}{1} ({2})", message, th.Message, th.InnerException.Message);
            }
            return string.Format("{0}{1}", message, th.Message);
        }
    }
}
