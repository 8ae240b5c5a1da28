using System;

namespace Kernel.dotnet
{
    public partial class HN_Utils
    {
        /// <summary>The document folder of the job being edited, null when no job is open.</summary>
        public static unsafe string getPathJobDirectory()
        {
            sbyte* path = Module1.H_GetPathJobDirectory();
            return path == null ? null : new string(path);
        }

        /// <summary>
        /// A file name made of the given text (null stays null); with replaceNotPermitted the
        /// characters that a path does not allow become "_".
        /// </summary>
        public static string getFileName(string text, bool replaceNotPermitted)
        {
            if (text == null)
                return null;
            return replaceNotPermitted ? ReplaceNotPermittedCharInPath(text, "_").Replace(":", "_").Replace("\"", "_") : text;
        }
    }
}
