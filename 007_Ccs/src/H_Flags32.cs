using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 16-byte native layout. Only _Bits is declared; Size reserves the rest.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
public struct H_Flags32
{
	private long _Bits;

	[SpecialName]
	public static unsafe void Assign(H_Flags32* A_0, H_Flags32* A_1)
	{
		// Assigning to a null target does nothing.
		if (A_0 != null)
		{
			Module1.AssignFlags(A_0, A_1);
		}
	}
}
