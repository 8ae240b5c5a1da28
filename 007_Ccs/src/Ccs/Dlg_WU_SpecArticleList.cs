using System;
using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// The list of the specific articles of a job, an order or a local sourcing (the kernel's
	/// H_SpecificArticle that CurrentSpecificArticle names), shown in a read-only grid: code and
	/// description of each. RebuildList reads the list again.
	/// </summary>
	public unsafe class Dlg_WU_SpecArticleList : UserControl
	{
		private readonly HN_Manager m_pManager;
		private readonly DataGridView m_ListView;
		private HN_SpecificArticleList m_pList;

		public Dlg_WU_SpecArticleList(HN_Manager aManager)
		{
			m_pManager = aManager;
			m_ListView = new DataGridView
			{
				Dock = DockStyle.Fill,
				ReadOnly = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				RowHeadersVisible = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
			};
			m_ListView.Columns.Add("Code", "Code");
			m_ListView.Columns.Add("Description", "Description");
			Controls.Add(m_ListView);
		}

		public H_SpecificArticle* CurrentSpecificArticle { get; set; }

		public DataGridView GetListView()
		{
			return m_ListView;
		}

		public void RebuildList()
		{
			m_ListView.Rows.Clear();
			m_pList?.Dispose();
			m_pList = null;
			if (CurrentSpecificArticle != null)
			{
				m_pList = new HN_SpecificArticleList(m_pManager, CurrentSpecificArticle);
				foreach (HN_EditedObject article in m_pList)
					m_ListView.Rows.Add(article.Code, article.Description);
			}
			GC.KeepAlive(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_pList?.Dispose();
				m_pList = null;
			}
			base.Dispose(disposing);
		}
	}
}
