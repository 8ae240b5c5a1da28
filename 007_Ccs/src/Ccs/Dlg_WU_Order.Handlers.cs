using System;
using System.Windows.Forms;

namespace Ccs
{
    /// <summary>
    /// The handlers of the order form that its InitializeComponent wires: the load, the texts
    /// kept on leaving their panels, the calculation table fields, the split, the outputs and the
    /// XML exchange of the order.
    /// </summary>
    public partial class Dlg_WU_Order
    {
        private void Dlg_WU_Order_Load(object sender, EventArgs e)
        {
            InitControlsFromObject();
        }

        /// <summary>The remarks typed in go to the order.</summary>
        private void PNL_Remarks_Leave(object sender, EventArgs e)
        {
            if (CurrentOrderDialog == null || m_RichTextEditorComments == null)
                return;
            CurrentOrderDialog.Comments = m_RichTextEditorComments.GetRemark();
            CurrentOrderDialog.WriteCommentsToCCSObject();
            UpdateBTN_Remarks();
        }

        /// <summary>The delivery remarks typed in go to the order.</summary>
        private void PNL_Delivery_Leave(object sender, EventArgs e)
        {
            if (CurrentOrderDialog == null || m_RichTextEditorDelivery == null)
                return;
            CurrentOrderDialog.DeliveryComments = m_RichTextEditorDelivery.GetRemark();
            CurrentOrderDialog.WriteDeliveryCommentsToCCSObject();
        }

        /// <summary>A table code typed in (from the database or kept in the order) is read and priced.</summary>
        private void TXT_CodeCalcTableFromDb_Validated(object sender, EventArgs e)
        {
            CalcTableChanged();
        }

        private void cbPrefixCalcTableFromDB_Validated(object sender, EventArgs e)
        {
            CalcTableChanged();
        }

        private void TXT_CodeCalcTableSavedInOrder_Validated(object sender, EventArgs e)
        {
            CalcTableChanged();
        }

        /// <summary>The table kept in the order is used instead of the database's (see rbCalcTableFromDb_CheckedChanged).</summary>
        private unsafe void rbCalcTableSavedInOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bDeactivateCheckChange || !((RadioButton)sender).Checked)
                return;
            CcsMFC2CLR.Api.SetUsingOptimalCalculationTable(CcsMFC2CLR.Api.GetCalculationSelection(CurrentOrderDialog.GetOrder()), 1);
            CalcTableChanged();
        }

        private void CalcTableChanged()
        {
            if (m_bDeactivateCheckChange || CurrentOrderDialog == null)
                return;
            SetCalculationTable();
            SaveCalcTableToObjects();
            UpdateCurrency();
        }

        /// <summary>The prices of the order's articles again, with the weights of its profiles.</summary>
        private void BTN_PriceForWeight_Click(object sender, EventArgs e)
        {
            UpdatePrice(1, 1, true);
            refreshSetupCostAndSurchargeOfProfile();
        }

        private void btnSetupCostDetail_Click(object sender, EventArgs e)
        {
            refreshSetupCostAndSurchargeOfProfile();
        }

        /// <summary>Splits the order as the main window's Split command does.</summary>
        private void BTN_SplitOrder_Click(object sender, EventArgs e)
        {
            if (CurrentOrderDialog == null || !CurrentOrderDialog.IsSplitPossible())
                return;
            SaveControlsToObjects();
            CurrentOrderDialog.SplitOrderFromOrderList();
        }

        private void BTN_OutputSendPrint_Click(object sender, EventArgs e)
        {
            OutputResult(H_ResultDestination.PRINTER);
        }

        private void BTN_OutputSendEMail_Click(object sender, EventArgs e)
        {
            OutputResult(H_ResultDestination.EMAIL);
        }

        private void BTN_OutputSendEMailAlvetec_Click(object sender, EventArgs e)
        {
            OutputResult(H_ResultDestination.ALVETEC);
        }

        /// <summary>The order's document to the printer, by mail, or to the supplier's portal.</summary>
        private unsafe void OutputResult(H_ResultDestination destination)
        {
            if (CurrentOrderDialog == null)
                return;
            SaveControlsToObjects();
            Module1.OrderOutputResult(CurrentOrderDialog.GetOrder(), destination);
        }

        /// <summary>Writes the order to an XML file the user names.</summary>
        private unsafe void buttonXMLExport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "XML (*.xml)|*.xml", FileName = CurrentOrderDialog.Code + ".xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                SaveControlsToObjects();
                Module1.OrderXmlExport(CurrentOrderDialog.GetOrder(), dialog.FileName);
            }
        }

        /// <summary>Reads the order's articles from an XML file the user picks and shows them.</summary>
        private unsafe void buttonXMLImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "XML (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Module1.OrderXmlImport(CurrentOrderDialog.GetOrder(), dialog.FileName);
                InitControlsFromObject();
            }
        }
    }
}
