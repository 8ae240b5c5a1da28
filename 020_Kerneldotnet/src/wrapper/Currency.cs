/*
 * Currency settings read from native code on each access: the number of digits after the decimal
 * point and whether the symbol comes first.
 */
using Kernel.dotnet;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 128, DefaultLabel = "Currency")]
	public class Currency : NativeCurrency
	{
		public unsafe Currency(H_Currency* t) : base(t) { }
		[ContextProperty(TranslateID = 131, DefaultLabel = "Numbers after decimal")]
		public unsafe int NumbersAfterDecimal
		{
			get
			{
				// Dereferences the int that Module1.vjc points to.
				int result = *Module1.vjc(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 132, DefaultLabel = "Is symbol prefix?")]
		public unsafe bool IsSymbolPrefix
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// True only when Module1.vje, applied to the result of Module1.vjd, returns
				// exactly 1; any other value reads as false.
				bool isPrefix = Module1.vje(Module1.vjd(pointer)) == 1;
				GC.KeepAlive(this);
				return isPrefix;
			}
		}
	}
}
