/*
 * Declares opaque value types that mirror native C++ classes by byte size only, so managed code
 * can embed them or point at them without knowing their fields. Each struct's StructLayout Size
 * sets its length, and its single private field fills only the first slot. No code here reads
 * those fields, so the contents are reached only through pointers. The long-based blocks carry
 * UnsafeValueType; the int-based ones do not.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


#region native blocks

/// <summary>
/// NativeCppClass marks the type as a native C++ class. UnsafeValueType tells the runtime the type
/// may hold an unmanaged buffer that could overflow, so locals of this type get overrun checks.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 119)]
internal struct NativeBlock119
{
	/// <summary>
	/// The long covers bytes 0 to 7; the other 111 of the 119 bytes exist only because of Size.
	/// </summary>
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeBlock28
{
	/// <summary>
	/// At 28 bytes, the long takes bytes 0 to 7 and 20 unnamed bytes follow it.
	/// </summary>
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 29)]
internal struct NativeBlock29
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 30)]
internal struct NativeBlock30
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 31)]
internal struct NativeBlock31
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct NativeBlock32
{
	/// <summary>
	/// 32 bytes is room for four longs, yet only one is declared; the other 24 bytes come from
	/// Size.
	/// </summary>
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 33)]
internal struct NativeBlock33
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 34)]
internal struct NativeBlock34
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 35)]
internal struct NativeBlock35
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeBlock36
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 37)]
internal struct NativeBlock37
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 38)]
internal struct NativeBlock38
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 39)]
internal struct NativeBlock39
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeBlock40
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 41)]
internal struct NativeBlock41
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 42)]
internal struct NativeBlock42
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 43)]
internal struct NativeBlock43
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct NativeBlock44
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 45)]
internal struct NativeBlock45
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 46)]
internal struct NativeBlock46
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 47)]
internal struct NativeBlock47
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct NativeBlock48
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 49)]
internal struct NativeBlock49
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 50)]
internal struct NativeBlock50
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 51)]
internal struct NativeBlock51
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct NativeBlock52
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 53)]
internal struct NativeBlock53
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 54)]
internal struct NativeBlock54
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 55)]
internal struct NativeBlock55
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 57)]
internal struct NativeBlock57
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 59)]
internal struct NativeBlock59
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 62)]
internal struct NativeBlock62
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 63)]
internal struct NativeBlock63
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 66)]
internal struct NativeBlock66
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 67)]
internal struct NativeBlock67
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct NativeBlock68
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 73)]
internal struct NativeBlock73
{
	private long _storage;
}

/// <summary>
/// At 22 bytes this is the smallest long-based block here, still wider than its 8-byte field.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 22)]
internal struct NativeBlock22
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 85)]
internal struct NativeBlock85
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct NativeBlock88
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 89)]
internal struct NativeBlock89
{
	private long _storage;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 102)]
internal struct NativeBlock102
{
	/// <summary>
	/// At 102 bytes this is the largest block after NativeBlock119; the long covers 8 and 94
	/// follow.
	/// </summary>
	private long _storage;
}

#endregion

#region native int blocks

/// <summary>
/// The int blocks use a 4-byte int field instead of a long, and every Size among them is a multiple
/// of 4: 12, 20, 28, 36, 44, 52 and 76.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct NativeIntBlock20A
{
	/// <summary>
	/// At 20 bytes, the int covers bytes 0 to 3 and 16 unnamed bytes follow.
	/// </summary>
	private int _storage;
}

/// <summary>
/// Same 28-byte length as NativeBlock28, but with an int field and no UnsafeValueType, so the two
/// are not interchangeable.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeIntBlock28A
{
	private int _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NativeIntBlock12A
{
	private int _storage;
}

/// <summary>
/// Byte for byte the same as NativeIntBlock20A. The separate name keeps them distinct types, and
/// the same holds for the 28 and 12 pairs.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct NativeIntBlock20B
{
	private int _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeIntBlock28B
{
	private int _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeIntBlock36
{
	private int _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct NativeIntBlock44
{
	private int _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct NativeIntBlock52
{
	private int _storage;
}

/// <summary>
/// At 76 bytes, the int covers 4 and 72 follow.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct NativeIntBlock76
{
	private int _storage;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NativeIntBlock12B
{
	private int _storage;
}

#endregion
