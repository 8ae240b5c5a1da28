/*
 * Managed list for the dynamic selection list type. When disposed explicitly, it clears its
 * entries with Clear(true) before the base list disposes.
 */
namespace Ccs
{
	/// <summary>
	/// HN definition of <see cref="CCS_pt_dynamic_selection_list">HN_DynamicSelectionList</see> list
	/// </summary>
	public class HN_DynamicSelectionList : HN_List
	{
		public HN_DynamicSelectionList(HN_Manager aManager)
			: base(CCS_pt_type.EL_PT_dynamic_selection_list, aManager)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.Clear(true);
			else
			{
			}
			base.Dispose(disposing);
		}
	}
}
