namespace cscc
{
    /// <summary>Helpers of the calculation items for strings that the kernel's records give with a fixed length.</summary>
    internal static class ComUtil
    {
        /// <summary>A string of the given fixed length, blank (all nul characters) as the kernel declares one.</summary>
        internal static string StringDeclare(int length)
        {
            return new string('\0', length);
        }
    }
}
