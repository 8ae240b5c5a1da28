using System;
using System.Windows.Forms;

// The half of the supplier selection panel that its window (Dlg_WF_SupplierSelection) and its own
// handlers use: the constructor over the supplier's address, the choice of the prefix, the address
// picker and the address's text.
namespace Ccs
{
	public partial class Dlg_WU_SupplierSelection
	{
		public Dlg_WU_SupplierSelection(HN_Manager aManager, HN_Address aSupplierAddress)
		{
			m_pManager = aManager;
			m_pSupplierAddress = aSupplierAddress;
			m_bEvent = true;
			InitializeComponent();
			Translate();
			if (aManager != null && aManager.IconList22x20 != null)
				SetIcons();
			InitCtrlsFromObject();
		}

		/// <summary>A new prefix starts a new supplier: the subcode is emptied unless the combo is being filled.</summary>
		void CMB_Prefix_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_bDeactivateSelectedIndexChanged != 0 || this.m_pSupplierAddress == null || CMB_Prefix.SelectedItem == null)
				return;
			this.m_pSupplierAddress.Prefix = CMB_Prefix.SelectedItem.ToString();
			TXT_SubCode.Text = "";
			this.m_pSupplierAddress.SubCode = "";
			TXT_Desc.Text = "";
		}

		/// <summary>The picker of the addresses of the chosen prefix; the chosen one becomes the supplier.</summary>
		void BTN_Select_DoClick()
		{
			if (this.m_pSupplierAddress == null)
				return;
			string code = Module1.PickAddress(m_pManager, this.m_pSupplierAddress.Prefix, this.m_pSupplierAddress.SubCode);
			if (string.IsNullOrEmpty(code))
				return;
			int sep = code.IndexOf('/');
			TXT_SubCode.Text = sep >= 0 ? code.Substring(sep + 1) : code;
			this.m_pSupplierAddress.SubCode = TXT_SubCode.Text;
			SupplierAddressValidated();
		}

		/// <summary>The name of the address of that code, empty when there is none.</summary>
		string GetAddressDesc(string aCode)
		{
			if (string.IsNullOrEmpty(this.m_pSupplierAddress.SubCode))
				return "";
			this.m_pSupplierAddress.RefreshName(aCode, false);
			return this.m_pSupplierAddress.Name ?? "";
		}
	}

	public partial class Dlg_WF_SupplierSelection
	{
		/// <summary>aAllowEmptySupplier: Ok also closes the window when no supplier is chosen.</summary>
		public Dlg_WF_SupplierSelection(HN_Manager aManager, HN_Address aSupplierAddress, bool aAllowEmptySupplier)
		{
			m_pManager = aManager;
			m_bAllowEmptySupplier = aAllowEmptySupplier ? 1 : 0;
			InitializeComponent();
			m_pDlgSupplierSelection = new Dlg_WU_SupplierSelection(aManager, aSupplierAddress);
			m_pDlgSupplierSelection.Dock = DockStyle.Fill;
			PNL_General.Controls.Add(m_pDlgSupplierSelection);
		}

		/// <summary>Ok is refused while no supplier is chosen, unless an empty supplier is allowed; the result is 1 on Ok.</summary>
		void Dlg_WF_SupplierSelection_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_ocfResult = 0;
			if (DialogResult != DialogResult.Yes)
				return;
			HN_Address address = SupplierAddress;
			bool empty = address == null || string.IsNullOrEmpty(address.SubCode);
			if ((empty && m_bAllowEmptySupplier == 0) || !m_pDlgSupplierSelection.CheckValidityOfDialogInputData())
			{
				e.Cancel = true;
				return;
			}
			m_ocfResult = 1;
		}
	}
}
