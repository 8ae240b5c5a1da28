/*
 * Declares a native C++ layout handle struct with a static Swap that takes two pointers to it.
 */
namespace App.Interop.Native
{
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct NativeBlockHandle
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void Swap(NativeBlockHandle* first, NativeBlockHandle* second)
		{
		}
	}

}
