/*
 * A native-backed struct whose Assign does nothing, so copying one leaves the destination
 * untouched.
 */
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClassAttribute]
    internal struct NativeCopyable
    {
        [SpecialNameAttribute]
        public static unsafe void Assign(NativeCopyable* destination, NativeCopyable* source)
        {

        }
    }
}
