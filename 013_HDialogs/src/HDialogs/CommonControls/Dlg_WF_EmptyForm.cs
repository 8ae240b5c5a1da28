/*
 * Hosts a user control that implements IClosableUserControl above an OK/Cancel button row. Closing
 * with OK first asks the control's CanClose and stays open if it returns false. The window size is
 * stored in the current user's registry under a key named after the hosted control's type. It is
 * restored in the constructor and saved on every close that goes ahead.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Kernel.dotnet;
using HDialogs.Interfaces;
using Presentation.Winforms.Translation;

namespace HDialogs.CommonControls
{
    /// <summary>
    /// Dialog form to show a custom Control
    /// </summary>
    public partial class Dlg_WF_EmptyForm : Form
    {
        private IClosableUserControl _userControl;

        /// <summary>
        /// Create Dialog form for the custom control.
        /// </summary>
        /// <param name="userControl">User control</param>
        /// <param name="caption">Window caption</param>
        public Dlg_WF_EmptyForm(IClosableUserControl userControl, string caption)
        {
            this.InitializeComponent();

            this.Text = caption;
            this.Icon = HN_Utils.GetBrandIcon();

            // An object that is not a UserControl is neither stored nor shown. The dialog then has
            // an empty body, skips the CanClose check and uses the fallback settings name.
            if (userControl is UserControl)
            {
                this._userControl = userControl;
                this.tlMain.Controls.Add((UserControl)userControl, 0, 0);
                ((UserControl)this._userControl).Dock = DockStyle.Fill;
            }

            Translate();
            // Must follow the assignment of _userControl, because the registry key name depends on
            // it.
            this.RestoreWindowSettings();
        }

        private void bOK_Click(object sender, EventArgs e)
        {	
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Dlg_WF_EmptyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked; Cancel, Escape or the window's close box skip CanClose.
            if (this._userControl != null && this.DialogResult == DialogResult.OK)
            {
                if (!this._userControl.CanClose())
                {
                    // Returning here keeps the form open and also skips saving the size.
                    e.Cancel = true;
                    return;
                }
            }
            this.SaveWindowSettings();
        }

        #region windowpos settings
        private String UserControlName()
        {
            if (this._userControl != null)
            {
                return this._userControl.GetType().ToString();
            }
            return "Dlg_WF_EmptyForm";
        }

        private void SaveWindowSettings()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\" + UserControlName());
            key.SetValue("Width", this.Width, RegistryValueKind.DWord);
            key.SetValue("Height", this.Height, RegistryValueKind.DWord);
        }

        private void RestoreWindowSettings()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\" + UserControlName());

            if (key == null)
            {
                // Not found
                return;
            }

            // The key can exist without one value; that size then falls back to 700 or 600. The
            // cast expects the DWORD written by SaveWindowSettings.
            int nWidth = (int)key.GetValue("Width", 700);
            int nHeight = (int)key.GetValue("Height", 600);
            this.Width = nWidth;
            this.Height = nHeight;
        }

        #endregion

        private void Translate()
        {
            H_Translate translate = new H_Translate("BUTT_TXT");
            if (translate != null)
            {
                // The designer text is passed as the second argument alongside ids 1 and 2 of the
                // BUTT_TXT group.
                this.bOK.Text = translate.Get(1, this.bOK.Text);
                this.bCancel.Text = translate.Get(2, this.bCancel.Text);
            }
        }
    }
}
