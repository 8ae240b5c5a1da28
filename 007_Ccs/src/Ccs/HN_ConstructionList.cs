namespace Ccs
{
	public class HN_ConstructionList : HN_List
	{
		/// <summary>
		/// HN constructor for list of composition in the main article
		/// </summary>
		public HN_ConstructionList(CCS_pt_type value, HN_Manager aManager)
			: base(value, aManager)
		{
		}
		/// <summary>
		/// HN constructor for full article list
		/// </summary>
		public HN_ConstructionList(HN_Manager aManager)
			: base(aManager)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Clearing with true on dispose releases the items this list holds along with the
				// list.
				Clear(true);
			}
			else
			{
			}
			base.Dispose(disposing);
		}
	}
}
