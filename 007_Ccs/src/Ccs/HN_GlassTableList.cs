namespace Ccs
{
	/// <summary>
	/// HN object list corresponding to the kernel object <see cref="CCS_pt_glass_table_list"/>:
	/// this defines a list of data linking with a glass id.
	/// All the information wich are needed for calculating the glass price are put in the cit <see cref="CCS_pt_glass_table"/>
	/// </summary>
	public class HN_GlassTableList : HN_List
	{
		public HN_GlassTableList(HN_Manager aManager)
			: base(CCS_pt_type.EL_PT_glass_table_list, aManager)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			else
			{
			}
			// The glass table entries are left to the base list to free.
			base.Dispose(disposing);
		}
	}
}
