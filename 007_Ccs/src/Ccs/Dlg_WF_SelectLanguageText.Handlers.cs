// The handlers of the language text choice dialog (the input-code dialog's twin) that its designer and its own handlers call. On opening it lists
// the libraries (prefixes) of the data type and lays itself out for the caller's mode; the picker buttons fill the code (or the "from" code) with an
// existing object chosen in the kernel's picker; OK is accepted only with the code of an existing text, which is then handed back in the caller's
// parameter block. The picker, the database check and the parameter block are the native kernel's (Module1).
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_SelectLanguageText
    {
        private unsafe void Dlg_WF_SelectLanguageText_Load(object sender, EventArgs e)
        {
            Module1.PopulateComboBoxWithSelectList(CB_Library, LibrairieList);
            if (CB_Library.Items.Count > 0)
                CB_Library.SelectedIndex = 0;
            CB_Library.Visible = CB_Library.Items.Count > 1;
            TXT_DataCode.Select();
        }

        private void BTN_SelectPicker_DoClick()
        {
            string code = Module1.OpenPermanentDataPicker(m_CurrentObjectType);
            if (!string.IsNullOrEmpty(code))
                TXT_DataCode.Text = code;
        }

        private void BTN_SelectPickerCompletion_DoClick()
        {
            string code = Module1.OpenPermanentDataPicker(m_CurrentObjectType);
            if (!string.IsNullOrEmpty(code))
                CBX_CompletionData.Text = code;
        }

        /// <summary>
        /// A code is required and must name an existing text of the data type; the chosen code and
        /// the "from" code go back to the caller.
        /// </summary>
        private unsafe bool ValidateResult()
        {
            string code = TXT_DataCode.Text.Trim();
            int library = CB_Library.SelectedItem is HN_SelectItem item ? item.ID : 0;
            string message = null;
            using (HN_Translation translation = new HN_Translation("DBCOND"))
            {
                if (code == "")
                    message = translation.Get(9, "__A code is required.");
                else if (!Module1.PermanentDataCodeExists(m_CurrentObjectType, code))
                    message = translation.Get(11, "__This code does not exist.");
                if (message != null)
                {
                    MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TXT_DataCode.Select();
                    return false;
                }
            }
            if (m_aDataCodeParameter != null)
                Module1.SetInputDataCodeResult(m_aDataCodeParameter, library, code, CBX_CompletionData.Text.Trim());
            return true;
        }
    }
}
