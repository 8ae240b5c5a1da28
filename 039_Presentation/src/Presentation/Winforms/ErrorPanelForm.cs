/*
 * A dialog that shows a report's errors in an ErrorPanel and closes with OK when the user chooses
 * to open the report generator, or Cancel when the user closes it.
 */
using Kernel.dotnet;
using System;
using System.Windows.Forms;

namespace Presentation.Winforms
{
    public partial class ErrorPanelForm : Form
    {
        public ErrorPanelForm()
        {
            InitializeComponent();
        }

        public ErrorPanelForm(M_Error errors, Boolean canEditReport)
        {
            InitializeComponent();
            // Duplicates are removed in the M_Error itself before its errors are loaded into the
            // panel.
            errors.RemoveDuplicateError();
            errorPanel.SetErrors(errors.GetErrors());
            HN_Localization local = new HN_Localization("REPORT_GEN");
            this.Text = local.Translate(604, "__Errors have been found in the report. Fix them through the editor");
            // When canEditReport is false, only the close button is shown.
            btnOpenReport.Visible = canEditReport;
            btnOpenReport.Text = local.Translate(880, "_Open Report Generator");
            btnQuit.Text = local.Translate(881, "_Close");
        }

        private void OnFormQuitButtonClick(Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnOpenReportButtonClick(Object sender, System.EventArgs e)
        {
            // OK tells the caller to open the report generator.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
