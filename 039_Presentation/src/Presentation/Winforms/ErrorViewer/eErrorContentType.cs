/*
 * Enumerates three content kinds: error, warning and information, with Error as the default value.
 */
using Kernel.dotnet.Error;

namespace Presentation.Winforms.ErrorViewer
{
    public enum eErrorContentType
    {
        Error,
        Warning,
        Information
    }
}
