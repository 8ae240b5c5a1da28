// The half of a job's specific article entry that its list (HN_SpecificArticleList) and the
// specificity windows use: the constructor over the kernel's item and the release of what the
// entry holds.
namespace Ccs
{
	public unsafe partial class HN_SpecificArticle
	{
		/// <summary>An entry over the kernel's item of the specific article; aTypeObject is the kind of article it stands for.</summary>
		public HN_SpecificArticle(string aCode, string aDescription, H_SpecificArticleItem* aItem, CCS_pt_type aTypeObject, HN_Manager aManager)
			: base(aCode, null, aDescription, aTypeObject, aManager)
		{
			m_pSpecificArticleItem = aItem;
			m_fTypeObject = aTypeObject;
			m_TheUserConfiguration = null;
		}

		/// <summary>
		/// The item belongs to the kernel's specific article (the list removes it there), so the
		/// entry only lets go of its pointers.
		/// </summary>
		private void FreeNativeResources()
		{
			m_pSpecificArticleItem = null;
			m_TheUserConfiguration = null;
		}
	}
}
