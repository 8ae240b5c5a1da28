/*
 * Keeps a managed list of specific article items tied to one native specific article. Adding and
 * deleting update both sides. AddSorted inserts into the managed list and then the native article,
 * while Delete removes from the native article first, then from the managed list, and then
 * disposes the item. The Exist queries ask the native article directly rather than scanning the
 * managed list.
 */
using System.Collections.Generic;
using Ccs;

namespace Ccs
{
	/// <summary>
	/// List of specific article <see cref="CCS_pt_specificArticleItem">CCS specific article</see> object
	/// </summary>
	public unsafe class HN_SpecificArticleList : HN_List
	{
		H_SpecificArticle* m_pCurrentSpecificArticle;

		/// <summary>
		/// Standard managed list
		/// </summary>
		public HN_SpecificArticleList(HN_Manager aManager, H_SpecificArticle* apSpecificArticle)
			: base(aManager)
		{
			// Stored before InitList runs, so the pointer is already set when the list is
			// initialised.
			m_pCurrentSpecificArticle = apSpecificArticle;
			InitList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Clear(true);
			}
			else
			{
			}
			base.Dispose(disposing);
		}

		public virtual unsafe void Delete(HN_EditedObject aItem)
		{
			string code = aItem.Code;
			// Items must be HN_SpecificArticle, or the cast throws before anything is removed.
			CCS.RemoveSpecificArticleItem(m_pCurrentSpecificArticle, ((HN_SpecificArticle)aItem).Item, aItem.TypeObject);
			Remove(aItem);
			aItem?.Dispose();

		}

		/// <summary>
		/// Add a new object in the list
		/// </summary>
		public override void AddSorted(HN_EditedObject aItem)
		{
			base.AddSorted(aItem);
			// The native add follows the managed insert, the reverse of the order Delete uses.
			CCS.AddSpecificArticleItem(this.m_pCurrentSpecificArticle, ((HN_SpecificArticle)aItem).Item, aItem.TypeObject);
		}

		public unsafe bool ExistGlass(H_DbId* aArticleId)
		{
			return CCS.ExistSpecificGlass(this.m_pCurrentSpecificArticle, aArticleId);
		}

		public unsafe bool ExistSurface(H_DbId* aArticleId)
		{
			return CCS.ExistSpecificSurface(this.m_pCurrentSpecificArticle, aArticleId);
		}

		public unsafe bool ExistLength(H_DbId* aArticleId, H_DbId* aSurfaceId, E_SEARCH_SPECIFIC_LENGTH aTypeSearch)
		{
			return CCS.ExistSpecificLength(this.m_pCurrentSpecificArticle, aArticleId, aSurfaceId, aTypeSearch);
		}
		public unsafe bool ExistLength(H_DbId* aArticleId)
		{
			return CCS.ExistSpecificLength(this.m_pCurrentSpecificArticle, aArticleId);
		}
		public unsafe bool ExistPiece(H_DbId* aArticleId)
		{
			return CCS.ExistSpecificPiece(this.m_pCurrentSpecificArticle, aArticleId);
		}

		/// <summary>The job's entry for that piece article in the given specific article.</summary>
		public unsafe H_SpecificArticlePiece* RetrievePiece(H_SpecificArticle* aSpecificArticle, H_DbId* aArticleId)
		{
			// Uses the article passed in, not the list's current one.
			return Module1.RetrieveSpecificPiece(aSpecificArticle, aArticleId);
		}

        /// <summary>
        /// Changing it redirects later adds, deletes and Exist queries without rebuilding the
        /// managed list.
        /// </summary>
        public unsafe new H_SpecificArticle* CurrentSpecificArticle { get { return m_pCurrentSpecificArticle; } set { m_pCurrentSpecificArticle = value; } }
	}//HN_SpecificArticleList
}
