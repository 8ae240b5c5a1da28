/*
 * Declares an eight-byte native block whose DestroyNative hands its address to Module1.FreeHandle.
 */
using Kernel.dotnet;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
internal struct NativeBlock
{
	private long data;

	[SpecialName]
	public unsafe static void DestroyNative(NativeBlock* block)
	{
		Module1.FreeHandle(block);
	}
}
