using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace std
{
	/// <summary>
	/// Opaque 24-byte native value; copy and destroy both go through Module1.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeValue24
	{
		private long _Mydata;

		[SpecialName]
		public static unsafe void CopyFrom(NativeValue24* A_0, NativeValue24* A_1)
		{
			// A null destination makes CopyFrom do nothing; Destroy has no such check.
			if (A_0 != null)
			{
				Module1.AssignVector(A_0, A_1);
			}
		}

		[SpecialName]
		public static unsafe void Destroy(NativeValue24* A_0)
		{
			Module1.DestroyVector(A_0);
		}
	}
}
