/*
 * A 16-byte sequential value type whose CopyInto passes destination and source to Module1.vee, and
 * skips the call when destination is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct H_NodeMethodCode
{
	private long _data;

	[SpecialName]
	public unsafe static void CopyInto(H_NodeMethodCode* destination, H_NodeMethodCode* source)
	{
		if (destination != null)
		{
			Module1.vee(destination, source);
		}
	}
}
