// The grid of the list that the main window embeds (an order's article list), which the main
// window's commands read its selection from.
using System.Windows.Forms;

namespace Ccs
{
    public partial class HN_ListObject
    {
        public DataGridView GetListView()
        {
            return m_rDlgArticleList?.GetListView();
        }
    }
}
