/*
 * A native-layout struct of 16 bytes. Destroy frees the memory at the given address through
 * Module1.__ExceptionPtrDestroy, which calls NativeHeap.Free.
 */
namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct exception_ptr
    {
        private long _data;

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destroy(exception_ptr* exceptionPtr)
        {
            Module1.__ExceptionPtrDestroy((void*)exceptionPtr);
        }
    }
}
