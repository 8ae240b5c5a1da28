using System.Drawing;
using System.Windows.Forms;

// The half of the supplier list selection (an order's suppliers, to split it by) that its own code
// uses: a check box per supplier of the kernel's list, and on Ok the choice written back into the
// list.
namespace Ccs
{
	public partial class Dlg_WF_SupplierListSelection
	{
		private unsafe void FillSupplierCheckBoxes()
		{
			int count = m_SupplierList == null ? 0 : Module1.CCSSuppNameList_Count(m_SupplierList);
			for (int i = 0; i < count; i++)
			{
				CheckBox checkBox = new CheckBox();
				checkBox.AutoSize = true;
				checkBox.Text = Module1.CCSSuppNameList_NameAt(m_SupplierList, i);
				checkBox.Checked = Module1.CCSSuppNameList_IsSelected(m_SupplierList, i);
				checkBox.Location = new Point(12, 12 + 24 * i);
				CHK_SupplierList.Add(checkBox);
				PNL_General.Controls.Add(checkBox);
			}
			CBX_UseSplitCriteria.Location = new Point(12, 12 + 24 * count + 8);
		}

		/// <summary>Ok keeps the checked suppliers in the list; Cancel leaves the list as it was.</summary>
		private unsafe void Dlg_WF_SupplierListSelection_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.Yes || m_SupplierList == null)
				return;
			for (int i = 0; i < CHK_SupplierList.Count; i++)
				Module1.CCSSuppNameList_SetSelected(m_SupplierList, i, CHK_SupplierList[i].Checked);
		}
	}
}
