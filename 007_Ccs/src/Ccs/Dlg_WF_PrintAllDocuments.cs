/*
 * Shows a modal dialog where the user picks which job documents to print and which to preview,
 * including four report rows set by a prefix combo box and a text box. On load it fills the four
 * prefix combo boxes, lets InitControlsFromObject set the controls, then brings the enabled states
 * into line with the print boxes. Closing with OK checks the four report rows and, when
 * m_bForPrinting is set, that at least one document is ticked; SaveControlsToObjects runs only if
 * neither check cancels the close. Callers read the choices through read-only properties that
 * return the check boxes' current state.
 */
using System;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms;

namespace Ccs {
	public partial class Dlg_WF_PrintAllDocuments : Form {

		private unsafe H_PrintAllDocuments* m_printAllDocuments;

		/// <summary>
		/// While true, CBX_Print_CheckedChanged leaves every enabled state as it is.
		/// </summary>
		private bool m_bLoadingData = false;
		/// <summary>
		/// When true, OK is refused unless at least one of the eleven print boxes is checked.
		/// </summary>
		private bool m_bForPrinting = false;

		unsafe protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			// Runs whether or not disposing is true, after the container has been released.
			Destruct();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		private unsafe void Destruct() {
		}

		/// <summary>
		/// Every control's KeyDown is wired here, so Escape cancels the dialog wherever focus is.
		/// </summary>
		private void Dlg_WF_PrintAllDocuments_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				// Stops the Escape key from reaching the focused control; setting DialogResult on
				// the modal form then closes it with Cancel.
				e.SuppressKeyPress = true;
				DialogResult = DialogResult.Cancel;
			}
		}

		private unsafe void Dlg_Wf_PrintAllDocuments_FormClosing(object sender, FormClosingEventArgs e)
		{
			HN_Translation tra = new HN_Translation("WF_PRALDOC");
			// Validation runs only for OK; Cancel or Escape closes without checks or saving.
			if (DialogResult == DialogResult.OK)
			{
				// The || stops at the first report row that fails, so only one error message shows
				// for the report rows.
				if (!checkCustomReport(CBX_PrintText1, CBX_PrefixText1, TXT_PrefixText1) || 
					!checkCustomReport(CBX_PrintText2, CBX_PrefixText2, TXT_PrefixText2) || 
					!checkCustomReport(CBX_PrintText3, CBX_PrefixText3, TXT_PrefixText3) || 
					!checkCustomReport(CBX_PrintText4, CBX_PrefixText4, TXT_PrefixText4))
				{
					MessageBox.Show(tra.Get(14, "__Reports must exists in database and must be WYSIWYG"), tra.Get(15, "__Database"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
				}

				// Runs even if the report check above already cancelled the close, so the user can
				// see two messages in a row.
				if (m_bForPrinting)
				{
					if (!CBX_PrintText4.Checked && !CBX_PrintText3.Checked && 
						!CBX_PrintText2.Checked && !CBX_PrintText1.Checked &&
						!CBX_PrintCostListBySupplierByJob.Checked && !
						CBX_PrintCostListBySupplierByJobItem.Checked &&
						!CBX_PrintSumList.Checked && !CBX_PrintCuttingList.Checked && !
						CBX_PrintGlassList.Checked && !CBX_PrintPartList.Checked && !
						CBX_PrintEstimate.Checked)
					{
						MessageBox.Show(tra.Get(16, "__There was no document selected!"), tra.Get(17, "__Print"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
					}
				}

				// Saving happens only when the close goes ahead, so a refused OK leaves the stored
				// choices unchanged.
				if (!e.Cancel)
				{
					SaveControlsToObjects();
				}
			}

			// The translation object is released on every path, including Cancel.
			IDisposable idisp = tra;
			if (idisp != null) {
				idisp.Dispose();
			}

			GC.KeepAlive(this);
		}

		private void Dlg_Wf_PrintAllDocuments_Load(object sender, EventArgs e)
		{
			System.Collections.IList prefixList4 = CBX_PrefixText4.Items;
			prefixList4.Clear();
			Module1.PopulateComboBoxWithPartnerPrefix(CBX_PrefixText4, false);
			// Selecting index 0 needs at least one prefix in the list and raises
			// CBX_PrefixText_SelectedIndexChanged. The same steps repeat for rows 3, 2 and 1.
			CBX_PrefixText4.SelectedIndex = 0;

			System.Collections.IList prefixList3 = CBX_PrefixText3.Items;
			prefixList3.Clear();
			Module1.PopulateComboBoxWithPartnerPrefix(CBX_PrefixText3, false);
			CBX_PrefixText3.SelectedIndex = 0;

			System.Collections.IList prefixList2 = CBX_PrefixText2.Items;
			prefixList2.Clear();
			Module1.PopulateComboBoxWithPartnerPrefix(CBX_PrefixText2, false);
			CBX_PrefixText2.SelectedIndex = 0;

			System.Collections.IList prefixList1 = CBX_PrefixText1.Items;
			prefixList1.Clear();
			Module1.PopulateComboBoxWithPartnerPrefix(CBX_PrefixText1, false);
			CBX_PrefixText1.SelectedIndex = 0;

			InitControlsFromObject();

			// Called directly to set the enabled states once after loading. Null arguments are
			// safe because the handler reads neither argument.
			CBX_Print_CheckedChanged(null, null);
		}

		/// <summary>
		/// Every print box shares this handler, and it rebuilds every row rather than only the row
		/// of the box that changed. Example: unticking CBX_PrintText2 disables its prefix button,
		/// combo box, text box and Preview box. A Preview box is only disabled and keeps its
		/// Checked value, so its preview property can still return true.
		/// </summary>
		private void CBX_Print_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bLoadingData)
			{				
				BTN_PrefixText4.Enabled = CBX_PrintText4.Checked;
				CBX_PrefixText4.Enabled = CBX_PrintText4.Checked;
				TXT_PrefixText4.Enabled = CBX_PrintText4.Checked;
				CBX_PreviewText4.Enabled = CBX_PrintText4.Checked;

				BTN_PrefixText3.Enabled = CBX_PrintText3.Checked;
				CBX_PrefixText3.Enabled = CBX_PrintText3.Checked;
				TXT_PrefixText3.Enabled = CBX_PrintText3.Checked;
				CBX_PreviewText3.Enabled = CBX_PrintText3.Checked;

				BTN_PrefixText2.Enabled = CBX_PrintText2.Checked;
				CBX_PrefixText2.Enabled = CBX_PrintText2.Checked;
				TXT_PrefixText2.Enabled = CBX_PrintText2.Checked;
				CBX_PreviewText2.Enabled = CBX_PrintText2.Checked;

				BTN_PrefixText1.Enabled = CBX_PrintText1.Checked;
				CBX_PrefixText1.Enabled = CBX_PrintText1.Checked;
				TXT_PrefixText1.Enabled = CBX_PrintText1.Checked;
				CBX_PreviewText1.Enabled = CBX_PrintText1.Checked;

				CBX_PreviewEstimate.Enabled = CBX_PrintEstimate.Checked;
				CBX_PreviewPartList.Enabled = CBX_PrintPartList.Checked;
				CBX_PreviewGlassList.Enabled = CBX_PrintGlassList.Checked;
				CBX_PreviewCuttingList.Enabled = CBX_PrintCuttingList.Checked;
				CBX_PreviewSumList.Enabled = CBX_PrintSumList.Checked;
				CBX_PreviewCostListBySupplierByJobItem.Enabled = CBX_PrintCostListBySupplierByJobItem.Checked;
				CBX_PreviewCostListBySupplierByJob.Enabled = CBX_PrintCostListBySupplierByJob.Checked;
			}

			// Keeps the form reachable until the handler has finished.
			GC.KeepAlive(this);			
		}

		/// <summary>
		/// Printout
		/// </summary>
		public bool TextId1Print { get { return CBX_PrintText1.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool TextId2Print { get { return CBX_PrintText2.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool TextId3Print { get { return CBX_PrintText3.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool TextId4Print { get { return CBX_PrintText4.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool EstimatePrint { get { return CBX_PrintEstimate.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool PartlistPrint { get { return CBX_PrintPartList.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool GlassListPrint { get { return CBX_PrintGlassList.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool CuttingListPrint { get { return CBX_PrintCuttingList.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool SumListPrint { get { return CBX_PrintSumList.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool CostListBySupplierByJobItemPrint { get { return CBX_PrintCostListBySupplierByJobItem.Checked; } }
		/// <summary>
		/// Printout
		/// </summary>
		public bool CostListBySupplierByJobPrint { get { return CBX_PrintCostListBySupplierByJob.Checked; } }

		// preview

		/// <summary>
		/// Printpreview
		/// </summary>
		public bool TextId1Preview { get { return CBX_PreviewText1.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool TextId2Preview { get { return CBX_PreviewText2.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool TextId3Preview { get { return CBX_PreviewText3.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool TextId4Preview { get { return CBX_PreviewText4.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool EstimatePreview { get { return CBX_PreviewEstimate.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool PartlistPreview { get { return CBX_PreviewPartList.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool GlassListPreview { get { return CBX_PreviewGlassList.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool CuttingListPreview { get { return CBX_PreviewCuttingList.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool SumListPreview { get { return CBX_PreviewSumList.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool CostListBySupplierByJobItemPreview { get { return CBX_PreviewCostListBySupplierByJobItem.Checked; } }
		/// <summary>
		/// Printpreview
		/// </summary>
		public bool CostListBySupplierByJobPreview { get { return CBX_PreviewCostListBySupplierByJob.Checked; } }
	}
}
