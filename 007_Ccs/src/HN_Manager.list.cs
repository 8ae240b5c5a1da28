using System.Linq;
using System.Windows.Forms;
using Ccs;

// The list view of the manager (the main window's List View button and list mode).
public partial class HN_Manager
{
    /// <summary>
    /// In list mode, the kind's list form (an order list for orders, a glass table list for glass,
    /// else the generic list) takes the edit panel and lists the objects of the selected group, or
    /// of the group that holds the selected object (the root group when nothing is selected).
    /// </summary>
    public void ShowListForm()
    {
        var node = TreeViewGroup?.SelectedNode as HN_TreeNode;
        node = node?.ItemData is HN_Group ? node : node?.Parent ?? m_pRootGroup?.TreeNodeList.FirstOrDefault();
        if (ShowModeType != E_SHOW_MODE_TYPE.SMT_MULTIVIEW || node == null || DataTypeObjectComboIndex == CCS_pt_type.pt_Job)
            return;
        if (DataTypeObjectComboIndex == CCS_pt_type.pt_order)
        {
            var orders = new Dlg_WU_OrderList(this);
            orders.Init(this, node);
            orders.RefreshGrid(); // binds the grid to the sorted rows
            orders.InsertFormInPanel();
            EmbededForm = orders;
            return;
        }
        Dlg_WU_ListGeneric list = DataTypeObjectComboIndex == CCS_pt_type.CCS_GLASS_TABLE ? new Dlg_WU_GlassTableList(this) : new Dlg_WU_ListGeneric(this, DataTypeObjectComboIndex);
        list.Init(this, node);
        list.InsertFormInPanel();
        EmbededForm = list;
    }
}
