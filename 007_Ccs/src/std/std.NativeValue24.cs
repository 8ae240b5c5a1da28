/*
 * A 24-byte opaque native value. CopyFrom delegates to Module1.AssignVector only when the
 * destination is non-null, and Destroy always calls Module1.DestroyVector.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeValue24
	{
		private long _Mydata;

		[SpecialName]
		public static unsafe void CopyFrom(NativeValue24* pDestination, NativeValue24* pSource)
		{
			if (pDestination != null)
			{
				Module1.AssignVector(pDestination, pSource);
			}
		}

		[SpecialName]
		public static unsafe void Destroy(NativeValue24* pValue)
		{
			Module1.DestroyVector(pValue);
		}
	}
}
