using System;
using Kernel.dotnet.Error;

namespace Presentation.Winforms
{
    /// <summary>
    /// The error of the row that the user clicked in the error panel; null when no error is bound
    /// to the row.
    /// </summary>
    public class ErrorSelectedEventArgs : EventArgs
    {
        public ErrorSelectedEventArgs(Error error)
        {
            Error = error;
        }

        public Error Error { get; }
    }
}
