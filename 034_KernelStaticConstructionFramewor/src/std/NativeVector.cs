/*
 * Lays out an opaque 24-byte native vector. AssignFrom passes both pointers to Module1.tyb unless
 * A_0 is null, and Release hands A_0 to Module1.ket.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeVector
	{
		private long _storage;

		[SpecialName]
		public static unsafe void AssignFrom(NativeVector* A_0, NativeVector* A_1)
		{
			if (A_0 != null)
			{
				Module1.tyb(A_0, A_1);
			}
		}

		[SpecialName]
		public static unsafe void Release(NativeVector* A_0)
		{
			Module1.ket(A_0);
		}
	}
}
