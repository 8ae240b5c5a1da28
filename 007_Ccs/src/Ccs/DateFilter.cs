using System;

namespace Ccs {
	
	/// <summary>
	/// Helper class for filtering dates
	/// </summary>
	public class DateFilter
	{
		private DateTime dateFrom;
		private DateTime dateTo;

		/// <summary>
		/// Time of day is dropped, so the range covers whole days and both end days count.
		/// </summary>
		public DateFilter(DateTime dateFrom, DateTime dateTo)
		{
			// kill the time item
			this.dateFrom=new DateTime(dateFrom.Year,dateFrom.Month,dateFrom.Day);
			this.dateTo=new DateTime(dateTo.Year,dateTo.Month,dateTo.Day);        
		}

		/// <summary>
		/// Check here if the date is between the FROM and the TO attributes
		/// </summary>
		public bool IsDateValid(DateTime date)
		{
			// The tested date is also cut to its day, so any time on dateTo still passes.
			DateTime testDate = new DateTime(date.Year, date.Month, date.Day);
			return (testDate.CompareTo(this.dateFrom) >= 0 && testDate.CompareTo(this.dateTo) <= 0);
		}
	}
}
