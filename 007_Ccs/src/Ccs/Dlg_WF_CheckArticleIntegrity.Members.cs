// The half of the article integrity check that its callers and its own file use and that the first
// commit lacks: the kinds of articles to check and of the supplier scan, and the constructors with
// the manager (Module1's zone and shell check, the main window's permanent data check).
namespace Ccs
{
	/// <summary>The articles whose integrity is checked (ePermanentData: the main window's check of all permanent data).</summary>
	public enum eArticleType { eNone, eLength, ePiece, eBoth, ePermanentData }

	/// <summary>The kind of articles whose supplier is scanned.</summary>
	public enum eArticleSelected { eNone, eLength, ePiece, eSurFinish }

	public partial class Dlg_WF_CheckArticleIntegrity
	{
		/// <summary>The check of the zones and shells of the length articles, run when the window shows.</summary>
		public Dlg_WF_CheckArticleIntegrity(HN_Manager aManager) : this(aManager, eArticleType.eLength)
		{
			m_bCheckZoneAndShellForLengthArticle = true;
		}

		public Dlg_WF_CheckArticleIntegrity(HN_Manager aManager, eArticleType aArticleType) : this()
		{
			m_pManager = aManager;
			m_articleType = aArticleType;
			Translate();
		}
	}
}
