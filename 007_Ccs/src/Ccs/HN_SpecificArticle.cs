using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// Manage a <see cref="CCS_pt_specificArticleItem">CCS specific article</see> object.
	/// Access all its fields as needed in the user interface and ask the updates of the modified fields.
	/// </summary>
	public unsafe partial class HN_SpecificArticle : HN_EditedObject
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Native resources are freed on both paths, so the finalizer releases them too
				// when Dispose was never called.
				FreeNativeResources();
			}
			else
			{
				FreeNativeResources();
			}
			base.Dispose(disposing);
		}

		H_SpecificArticleItem* m_pSpecificArticleItem;
		H_CcsObjectHandler* m_TheUserConfiguration;
		CCS_pt_type m_fTypeObject;

		public override bool Delete()
		{
			// Skips the confirmation and reports the delete as accepted.
			if (this.DoNotAskToDelete)
				return true;

			DialogResult rep = MessageBox.Show(Translation.Get(21, "Are you sure to delete this specific article from the job") +
				" " + this.Code + " " + this.Description, Translation.Get(22, "Delete specific article"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// Returns true only when the user answers Yes; the caller does the actual removal.
			return rep == DialogResult.Yes;
		}

        public new H_SpecificArticleItem* Item { get { return m_pSpecificArticleItem; } }

	}//HN_SpecificArticle
}
