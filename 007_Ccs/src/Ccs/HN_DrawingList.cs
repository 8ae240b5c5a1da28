/*
 * Managed list for the drawing list type, with no disposal work beyond the base list.
 */
namespace Ccs
{
	public class HN_DrawingList : HN_List
	{
		public HN_DrawingList(HN_Manager aManager)
			: base(CCS_pt_type.EL_PT_drawing_list, aManager)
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
			base.Dispose(disposing);
		}
	}
}
