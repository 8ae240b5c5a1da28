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

	public H_Flags32(int bits)
	{
		_Bits = bits;
	}

	/// <summary>The value (0 or 1) of the given bit.</summary>
	public int Get(int bit)
	{
		return (int)((_Bits >> bit) & 1);
	}

	/// <summary>Sets the given bit to 1 when value is not 0, else to 0.</summary>
	public void Put(int bit, int value)
	{
		if (value != 0)
			_Bits |= 1L << bit;
		else
			_Bits &= ~(1L << bit);
	}

	[SpecialName]
	public static unsafe void Assign(H_Flags32* pTarget, H_Flags32* pSource)
	{
		// Assigning to a null target does nothing.
		if (pTarget != null)
		{
			Module1.AssignFlags(pTarget, pSource);
		}
	}
}
