using System;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Translation;
using MelneRen;
using LicenseTools;

namespace Ccs
{
    /// <summary>
    /// Form used for License Activation.
    /// </summary>
    public partial class Dlg_WF_ActivateLicense : Form
    {
        #region Fields

        /// <summary>
        /// Boolean that indicates if the user provided an online activation Serial Key.
        /// </summary>
        private bool _isOnlineSerialKey;

        /// <summary>
        /// Boolean that indicates if the user asked to install the license on server-side.
        /// </summary>
        private bool _isServerActivation;

        /// <summary>
        /// Data used to save the initial value of Firstname contained into the serial key.
        /// </summary>
        private string _dataFirstname;

        /// <summary>
        /// Data used to save the initial value of Lastname contained into the serial key.
        /// </summary>
        private string _dataLastname;

        /// <summary>
        /// Data used to save the initial value of Email contained into the serial key.
        /// </summary>
        private string _dataEmail;

        /// <summary>
        /// Data used to save the initial value of IP Address contained into the serial key.
        /// </summary>
        private string _dataIPAddress;

        /// <summary>
        /// Data used to save the initial value of Port contained into the serial key.
        /// </summary>
        private string _dataPort;

        /// <summary>
        /// Boolean that indicates if the license file is corrupted and displays a message.
        /// </summary>
        private bool _showCorruptedLicenseFile;

        /// <summary>
        /// Boolean used to disable OnProductKeyChanged while the key fields are being filled.
        /// </summary>
        private bool _disableEventSerialKeyChanged;

        /// <summary>
        /// Registry root.
        /// </summary>
        private static string _registerRoot = "HKEY_CURRENT_USER";

        /// <summary>
        /// Registry subkey.
        /// </summary>
        private static string _registerSubkey = @"Software\VALRONIX";

        /// <summary>
        /// Full registry key.
        /// </summary>
        private static string _registerKey = _registerRoot + "\\" + _registerSubkey;
        
        #endregion

        #region Methods

        /// <summary>
        /// Check if the serial key used for activation is an online one.
        /// </summary>
        /// <returns>If true, serial key is online. Otherwise, it is offline.</returns>
        public bool IsOnlineActivation()
        {
            // This reflects the last key checked in OnProductKeyChanged.
            return _isOnlineSerialKey;
        }

        /// <summary>
        /// Check if the serial key used for activation is an offline one.
        /// </summary>
        /// <returns>If true, serial key is offline. Otherwise, it is online.</returns>
        public bool IsOfflineActivation()
        {
            return !_isOnlineSerialKey;
        }

        /// <summary>
        /// Check if the license has to be installed on server-side.
        /// </summary>
        /// <returns>If true, the license is installed on server-side. Otherwise, it is installed on client-side.</returns>
        public bool IsServerActivation()
        {
            // This reads the checkbox, not _isServerActivation.
            return cbServerActivation.Checked;
        }

        /// <summary>
        /// Get the Port of the license server.
        /// </summary>
        /// <returns>Value of the Port.</returns>
        public int GetPort()
        {
            // tbPort must hold a decimal integer. Empty or non-numeric text throws
            // FormatException, and a value beyond the Int32 range throws OverflowException.
            return Convert.ToInt32(tbPort.Text);
        }

        /// <summary>
        /// Show an error message according to the error code given in parameter.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        public void SetErrorCode(int errorCode)
        {
            HN_Translation i18N = new HN_Translation("LIC_DLG");
            
            lErrorMessage.Text = "";

            // Both buttons are hidden on every call. Only codes 12, 6 and 4 show Unlink again, and
            // only the corrupted-file case shows Refresh.
            btn_Unlink.Visible = false;
            btn_Refresh.Visible = false;

            if (errorCode == 8)
            {
                lErrorMessage.Text = i18N.Get(12, @"__Your license has expired. You must activate a new one");
            }
            else if (errorCode == 12)
            {
                lErrorMessage.Text = i18N.Get(17, @"__The license is linked to another computer");
                btn_Unlink.Visible = true;
            }
            else if (errorCode == 9)
            {
                lErrorMessage.Text = i18N.Get(39, @"__The license is unlinked and must be re-activated");
            }
            else if (errorCode == 7)
            {
                lErrorMessage.Text = i18N.Get(40, @"__Your license has been blocked. You must activate a new one");
            }
            else if (errorCode == 6)
            {
                lErrorMessage.Text = i18N.Get(21, @"__The license is already activated");
                btn_Unlink.Visible = true;
            }
            else if (errorCode == 13)
            {
                lErrorMessage.Text = i18N.Get(46, @"__The license does not match the current version");
            }
            else if (errorCode == 10)
            {
                lErrorMessage.Text = i18N.Get(9, @"__The license is not activated");
            }
            else if (errorCode == 5)
            {
                lErrorMessage.Text = i18N.Get(13, @"__The license cannot be found on the server");
            }
            else if (errorCode == 14)
            {
                lErrorMessage.Text = i18N.Get(15, @"__The license could not be activated");
            }
            else if (errorCode == 3)
            {
                lErrorMessage.Text = i18N.Get(18, @"__The license has an invalid serial key");
            }
            else if (errorCode == 4)
            {
                lErrorMessage.Text = i18N.Get(36, @"__User's data are not valid for the license");
                btn_Unlink.Visible = true;
            }
            else if (errorCode == -1)
            {
                lErrorMessage.Text = i18N.Get(56, @"__Connection to our servers impossible. Please, check your firewall and/or proxy settings");
            }
            else if (errorCode != 0)
            {
                // Other non-zero codes are shown by their enum name. A value that is not a defined
                // member is printed as its number.
                lErrorMessage.Text = string.Format(i18N.Get(11, @"__Something happened on server-side. Please, try again or contact support (err: {0})"), (LicenseWeb.Enums.eResult)errorCode);
            }

            // The corrupted-file message is used only when the error code produced no text, for
            // example code 0.
            if (string.IsNullOrEmpty(lErrorMessage.Text) && _showCorruptedLicenseFile)
            {
                lErrorMessage.Text = i18N.Get(53, @"__License file cannot be read or is corrupted. Please, use the button 'Refresh License File'");
                btn_Refresh.Visible = true;
            }

            // The panel is visible when there is a message or the corrupted flag is set.
            pErrorMessage.Visible = !string.IsNullOrEmpty(lErrorMessage.Text) || _showCorruptedLicenseFile;

            (i18N as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Display the message about the corrupted license file.
        /// </summary>
        /// <param name="enable">State used to show the error.</param>
        public void ShowCorruptedLicenseFile(bool enable)
        {
            // Only the flag is stored here. It takes effect on the next SetErrorCode call.
            _showCorruptedLicenseFile = enable;
        }

        /// <summary>
        /// Parse the serial key and set its value into the corresponding fields.
        /// </summary>
        /// <param name="serialKey">Serial key.</param>
        private void setLicenseKeyInFields(string serialKey)
        {
            // A null or empty clipboard text leaves the fields unchanged.
            if (serialKey != null && serialKey.Length > 0)
            {
                // The first group is greedy, so with more than five dashes the extra ones stay in
                // part one: "A-B-C-D-E-F-G" gives "A-B", "C", "D", "E", "F", "G". Text with fewer
                // than five dashes gives no match. Because "." stops at a line break, a trailing
                // newline from the clipboard is not copied into part six.
                System.Text.RegularExpressions.MatchCollection groups = new System.Text.RegularExpressions.Regex("(.*)-(.*)-(.*)-(.*)-(.*)-(.*)").Matches(serialKey);
                
                if (groups.Count > 0)
                {
                    // set keys in fields
                    _disableEventSerialKeyChanged = true;
                    // Events stay off for the first five parts, so the key is not validated
                    // against half-filled fields.
                    tbProductKey1.Text = groups[0].Groups[1].Value;
                    tbProductKey2.Text = groups[0].Groups[2].Value;
                    tbProductKey3.Text = groups[0].Groups[3].Value;
                    tbProductKey4.Text = groups[0].Groups[4].Value;
                    tbProductKey5.Text = groups[0].Groups[5].Value;
                    // Events are back on before part six is set, so its TextChanged validates the
                    // whole key once. If part six already holds the same text, no event is raised.
                    _disableEventSerialKeyChanged = false;
                    string lastPart = groups[0].Groups[6].Value;
                    // MaxLength does not limit text set from code, so the last part is cut here:
                    // "FGHIJKL" becomes "FGHIJ". The other parts are set as they come.
                    tbProductKey6.Text = lastPart.Length > 5 ? lastPart.Substring(0, 5) : lastPart;
                }
            }
        }

        /// <summary>
        /// Get the product key value from the different fields.
        /// </summary>
        /// <returns>Product key.</returns>
        private string getProductKey()
        {
            // get serial key from fields
            string productKey = tbProductKey1.Text + "-" + tbProductKey2.Text + "-" + tbProductKey3.Text + "-" + tbProductKey4.Text + "-" + tbProductKey5.Text + "-" + tbProductKey6.Text;
            
            return productKey;
        }

        /// <summary>
        /// Called on load form.
        /// </summary>
        /// <param name="sender">Form object.</param>
        /// <param name="e">Event.</param>
        private void OnWindowLoad(object sender, EventArgs e)
        {
            HN_Translation i18N = new HN_Translation("LIC_DLG");
			// The current title is the fallback when no translation exists.
			Text = i18N.Get(32, Text);
			i18N.Translate(lProductKey, 4); // Product Key
			i18N.Translate(lComputerID, 34); // Computer ID
			i18N.Translate(gbPersonalData, 8); // Personal Data
			i18N.Translate(lFirstname, 5); // Firstname
			i18N.Translate(lLastname, 6); // Lastname
			i18N.Translate(lEmail, 7); // Email
			i18N.Translate(cbServerActivation, 3); // Install the license on server-side
			i18N.Translate(gbServerData, 47); // Server Data
			i18N.Translate(lIPAddress, 48); // IP Address
			i18N.Translate(lPort, 49); // Port
            btn_Quit.Text = i18N.Get(2, @"__Exit");
            btn_Activate.Text = i18N.Get(1, @"__Activate");
            btn_Unlink.Text = i18N.Get(54, @"__Unlink");
            btn_Refresh.Text = i18N.Get(55, @"__Refresh License File");

            (i18N as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Method called when the Serial Key is changed.
        /// </summary>
        /// <param name="sender">Textbox that raised the event.</param>
        /// <param name="e">Event used.</param>
        private void OnProductKeyChanged(object sender, EventArgs e)
        {
            if (!_disableEventSerialKeyChanged)
            {
                // change focus if the textbox is complete
                TextBox t = (TextBox)sender;

                // Focus moves on only when a part is exactly 5 characters long. Part six has no
                // next field.
                if (t.Text.Length == 5)
                {
                    if (t == tbProductKey1)
                    {
                        tbProductKey2.Select();
                    }
                    else if (t == tbProductKey2)
                    {
                        tbProductKey3.Select();
                    }
                    else if (t == tbProductKey3)
                    {
                        tbProductKey4.Select();
                    }
                    else if (t == tbProductKey4)
                    {
                        tbProductKey5.Select();
                    }
                    else if (t == tbProductKey5)
                    {
                        tbProductKey6.Select();
                    }
                }

                // get serial key from fields
                string productKey = tbProductKey1.Text + "-" + tbProductKey2.Text + "-" + tbProductKey3.Text + "-" + tbProductKey4.Text + "-" + tbProductKey5.Text + "-" + tbProductKey6.Text;
                
                // check the validity of the key
                LicenseGeneration.ExtractedData extractedData = null;

                // used to see if the serial key is valid
                if (LicenseGeneration.IsSerialKeyValid(productKey, tbComputerID.Text, out extractedData))
                {
                    // Setting Checked raises OnInstallLicenseChanged, which shows or hides the
                    // server group and fills or clears its fields.
                    cbServerActivation.Checked = _isServerActivation;
                    // Server installation and personal data are only available for online keys.
                    cbServerActivation.Enabled = extractedData.IsOnline;

                    // if the code allows online activation, allow data
                    tbFirstname.Enabled = extractedData.IsOnline;
                    tbLastname.Enabled = extractedData.IsOnline;
                    tbEmail.Enabled = extractedData.IsOnline;
                    
                    if (extractedData.IsOnline)
                    {
                        //always set user's specified person up
                        tbFirstname.Text = _dataFirstname;
                        tbLastname.Text = _dataLastname;
                        tbEmail.Text = _dataEmail;
                    }

                    btn_Activate.Enabled = true;
                    // Unlink is enabled only for a valid key. Whether it is visible is set by
                    // SetErrorCode.
                    btn_Unlink.Enabled = true;
                }
                else
                {
                    tbFirstname.Text = "";
                    tbLastname.Text = "";
                    tbEmail.Text = "";
                    // Unchecking raises OnInstallLicenseChanged, which also sets
                    // _isServerActivation to false. A key that becomes valid again therefore
                    // starts unchecked.
                    cbServerActivation.Checked = false;
                    cbServerActivation.Enabled = false;

                    // if the code is null or incorrect, disable data
                    tbFirstname.Enabled = false;
                    tbLastname.Enabled = false;
                    tbEmail.Enabled = false;

                    btn_Activate.Enabled = false;
                    btn_Unlink.Enabled = false;
                }

                _isOnlineSerialKey = extractedData.IsOnline;
            }
        }

        /// <summary>
        /// Method called when the Serial Key is pasted.
        /// </summary>
        /// <param name="sender">Textbox that raised the event.</param>
        /// <param name="e">Event used.</param>
        private void OnProductKeyPasted(object sender, ClipboardEventArgs e)
        {
            setLicenseKeyInFields(e.ClipboardText);
        }

        /// <summary>
        /// Method called when the user wants to install the license on server-side.
        /// </summary>
        /// <param name="sender">Checkbox that raised the event.</param>
        /// <param name="e">Event used.</param>
        private void OnInstallLicenseChanged(object sender, EventArgs e)
        {
            // Unchecking clears the IP address and port. Checking the box again restores the
            // stored values, not what the user had typed.
            gbServerData.Visible = cbServerActivation.Checked;

            _isServerActivation = cbServerActivation.Checked;

            if (!cbServerActivation.Checked)
            {
                tbIPAddress.Text = "";
                tbPort.Text = "";
            }
            else
            {
                tbIPAddress.Text = _dataIPAddress;
                tbPort.Text = _dataPort;
            }
        }

        /// <summary>
        /// Called when the product is unlinked.
        /// </summary>
        /// <param name="sender">The Unlink button.</param> 
        /// <param name="e">The raised event.</param>
        private void OnLicenseUnlinked(object sender, EventArgs e)
        {
            // The result is not used here. The dialog stays open.
            unlinkLicense(true);
        }

        /// <summary>
        /// Called when the license file is refreshed.
        /// </summary>
        /// <param name="sender">The Refresh License File button.</param> 
        /// <param name="e">The raised event.</param>
        private void OnLicenseFileRefreshed(object sender, EventArgs e)
        {
            // On success the dialog closes with OK, the same result as Activate.
            if (unlinkLicense(false))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On failure Refresh stays available for another try, and Unlink is hidden.
                btn_Unlink.Visible = false;
                btn_Refresh.Visible = true;
            }
        }

        #endregion
    }
}
