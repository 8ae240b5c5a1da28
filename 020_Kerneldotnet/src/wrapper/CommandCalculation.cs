/*
 * Command subclass for calculation commands. It holds a list of CostHour wrappers and a helper
 * that reinterprets the held pointer as H_ConstructionCalculation.
 */
using Kernel.dotnet;
using System.Collections.Generic;
using System.Security;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 53, DefaultLabel = "Command Calculation")]
	public class CommandCalculation : Command
	{
		public unsafe CommandCalculation(H_ConstructionCommand* p) : base(p) { }

		private List<CostHour> _costsHours;

		private unsafe H_ConstructionCalculation* CommandCalculationPointer()
		{
			return (H_ConstructionCalculation*)pointer;
		}
	}
}
