using System;
using Kernel.dotnet.Utils;

namespace Presentation.Winforms.PrintControl
{
    /// <summary>
    /// Logs an exception with the class and method it came from. Used in an exception filter, it
    /// returns false so the exception goes on up after it is logged.
    /// </summary>
    internal class ErrH
    {
        private readonly string mClassName;
        private readonly string mMethodName;

        public ErrH(string pClassName, string pMethodName)
        {
            mClassName = pClassName;
            mMethodName = pMethodName;
        }

        public bool LogExceptionAndReturnFalse(string pMessage)
        {
            Log.Default.Error("{0}.{1}: {2}", mClassName, mMethodName, pMessage);
            return false;
        }
    }
}
