// The half of the general options dialog that Module1 (OptionGeneralSetting, from the main window's
// options) and the designer call: the constructor with the order number settings, the example of
// the automatic job numbering, the document folder, the currency of the price per kg, and the
// closing that writes the settings back when the dialog is confirmed. The settings other than the
// two fields of the settings block (the order number, the automatic numbering, the document folder,
// the price) are the native kernel's, read and written through Module1; CcsNative answers for the
// licensed automatic numbering.
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_OptionGeneral
    {
        private readonly HN_SelectItemList m_Currencies = new HN_SelectItemList();

        public unsafe Dlg_WF_OptionGeneral(HN_Manager aManager, HP_OrderNumberConfig* pOptionsGeneralConfig)
        {
            m_pManager = aManager;
            m_pOptionsGeneralConfig = pOptionsGeneralConfig;
            InitializeComponent();
            m_iNumber = Module1.GetCurrentOrderNumber();
            m_iHighestNumber = Module1.GetHighestOrderNumber();
            ShowOrderNumber();
            if (m_pOptionsGeneralConfig != null)
                ShowBackupTab();
            int variables = Module1.JobNumberingVariableCount();
            for (int i = 0; i < variables; i++)
                LBX_NumberingVariables.Items.Add(new ListViewItem(new[] { Module1.JobNumberingVariableDescription(i), Module1.JobNumberingVariableToken(i) }));
            CHK_ActivateAutomaticNumbering.Checked = Module1.GetAutomaticNumberingActive();
            CBX_AutomaticNumberingFormat.Text = Module1.GetAutomaticNumberingFormat() ?? "";
            TXT_NextJobNumber.SetNumericValue(Module1.GetAutomaticNumberingNextNumber());
            CheckAutomaticNumberingControl();
            TXT_defPathDocument.Text = Module1.GetDefaultDocumentPath() ?? "";
            CHK_DisableRecycleBin.Checked = Module1.GetRecycleBinDisabled();
            m_Currencies.PopulateWithCurrencies();
            Module1.PopulateComboBoxWithSelectList(cbCurrency, m_Currencies);
            Module1.SelectComboBoxItemByID(cbCurrency, Module1.GetPricePerKgCurrency());
            TXT_Price.SetNumericValue(Module1.GetPricePerKg());
            cbCurrency_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void BTN_ResetToZeroOrderNumber_Click(object sender, EventArgs e)
        {
            m_iNumber = 0;
            ShowOrderNumber();
        }

        /// <summary>The job number that the format gives for the next number.</summary>
        private string MakeExample(string format)
        {
            return Module1.MakeJobNumberExample(format, (int)TXT_NextJobNumber.GetNumericValue()) ?? "";
        }

        /// <summary>A price per kg needs its currency.</summary>
        private void cbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            TXT_Price.Enabled = cbCurrency.SelectedIndex >= 0;
        }

        private void BTN_defPathDocument_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = TXT_defPathDocument.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    TXT_defPathDocument.Text = dlg.SelectedPath;
            }
        }

        /// <summary>Only a confirmed dialog writes its settings back.</summary>
        private unsafe void Dlg_WF_OptionGeneral_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            if (m_pOptionsGeneralConfig != null)
            {
                m_pOptionsGeneralConfig->DeleteJobOlderThanDays = TXT_DeleteJobOlderThan.GetNumericValue();
                m_pOptionsGeneralConfig->AutosaveMaximumSizeOnDiskInMegaByte = TXT_MaximumBackupSize.GetNumericValue();
            }
            Module1.SetCurrentOrderNumber(m_iNumber);
            Module1.SetAutomaticNumbering(CHK_ActivateAutomaticNumbering.Checked, CBX_AutomaticNumberingFormat.Text, (int)TXT_NextJobNumber.GetNumericValue());
            Module1.SetDefaultDocumentPath(TXT_defPathDocument.Text);
            Module1.SetRecycleBinDisabled(CHK_DisableRecycleBin.Checked);
            if (cbCurrency.SelectedItem is HN_SelectItem currency)
                Module1.SetPricePerKg(TXT_Price.GetNumericValue(), currency.ID);
        }
    }
}
