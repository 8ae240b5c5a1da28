/*
 * Native-marked struct with no fields, whose CopyConstruct copies nothing.
 */
namespace std
{
    using System.Runtime.CompilerServices;

    [NativeCppClass]
    internal unsafe struct NativeSChar
    {
        public static void CopyConstruct(NativeSChar* target, NativeSChar* source)
        {
        }
    }
}
