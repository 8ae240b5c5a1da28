/*
 * Wraps a native calculation item and exposes Value, which is read on each access by passing the
 * item through Module1.wqb and then Module1.vbu.
 */
using Kernel.dotnet;
using System;
using System.Security;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 123, DefaultLabel = "Cost & Hour")]
	public class CostHour : NativeCalculationItem
	{
		public unsafe CostHour(H_CalculationItem* t) : base(t) { }
		[ContextProperty(TranslateID = 116, DefaultLabel = "Value")]
		public unsafe double Value
		{
			get
			{
				double result = Module1.vbu(Module1.wqb(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
