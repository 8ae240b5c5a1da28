/*
 * Context view of a native calculation coefficient. The coefficient, the margin coefficient, the
 * price value and the discount flag are all read through Module1 accessors each time they are
 * accessed.
 */
using Kernel.dotnet;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 42, DefaultLabel = "Calculation Coefficient")]
	public class CalculationCoefficient : NativeCalculationCoefficient
	{
		public unsafe CalculationCoefficient(H_CalculationCoefficient* t) : base(t) { }
		/// <summary>
		/// Optional currency wrapper, released by ReleaseComponents when it is set.
		/// </summary>
		private Currency _currency;

		[ContextProperty(TranslateID = 46, DefaultLabel = "Coefficient")]
		public unsafe double Coefficient
		{
			get
			{
				double result = Module1.uzq(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 47, DefaultLabel = "Margin Coefficient")]
		public unsafe double MarginCoefficient
		{
			get
			{
				double result = Module1.vab(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 48, DefaultLabel = "Price Value")]
		public unsafe double PriceValue
		{
			get
			{
				// Two-step read: Module1.uzz yields a sub-object of the coefficient, and
				// Module1.vaa is applied to that sub-object.
				double result = Module1.vaa(Module1.uzz(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 49, DefaultLabel = "Is Discount")]
		public unsafe bool IsDiscount
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero result from Module1.uzy means true.
				int isDiscount = ((Module1.uzy(pointer) != 0) ? 1 : 0);
				bool result = isDiscount != 0;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Releases only the currency held in _currency, not this object's own pointer, which still
		/// needs its own Release call.
		/// </summary>
		public virtual void ReleaseComponents()
		{
			Currency currency = _currency;
			if (currency != null)
			{
				currency.Release();
			}
			GC.KeepAlive(this);
		}
	}
}
