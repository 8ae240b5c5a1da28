/*
 * Holds a currency's name, its symbol, and the number of decimal places its amounts are shown
 * with.
 */
namespace Presentation.WPF.JobOptimization {
	public class Currency {
		public string Name { get; set; }

		public string Symbol { get; set; }

		public int NrDecimalDigits { get; set; }

	}
}
