using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Ccs
{
	/// <summary>
	/// The user's data of the activation (names, e-mail, licence server) are kept in the user's
	/// registry key between two activations; unlinking and refreshing the licence file go to the
	/// licence manager.
	/// </summary>
	public partial class Dlg_WF_ActivateLicense
	{
		public Dlg_WF_ActivateLicense()
		{
			InitializeComponent();
			_dataFirstname = ReadData("Firstname");
			_dataLastname = ReadData("Lastname");
			_dataEmail = ReadData("Email");
			_dataIPAddress = ReadData("IPAddress");
			_dataPort = ReadData("Port");
			tbFirstname.Text = _dataFirstname;
			tbLastname.Text = _dataLastname;
			tbEmail.Text = _dataEmail;
		}

		private static string ReadData(string name)
		{
			return Registry.GetValue(_registerKey, name, "") as string ?? "";
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;
			Registry.SetValue(_registerKey, "Firstname", tbFirstname.Text);
			Registry.SetValue(_registerKey, "Lastname", tbLastname.Text);
			Registry.SetValue(_registerKey, "Email", tbEmail.Text);
			Registry.SetValue(_registerKey, "IPAddress", tbIPAddress.Text);
			Registry.SetValue(_registerKey, "Port", tbPort.Text);
		}

		/// <summary>
		/// Unlinking the licence from this computer (unlink) and reading the licence file again are
		/// the native licence manager's; the dialog learns whether it then holds a valid licence.
		/// </summary>
		private unsafe bool unlinkLicense(bool unlink)
		{
			HLicenseManager.Manager* manager = Native.MHLicenseManager_Instance();
			return Native.MHLicense_IsValid(Native.MHLicenseManager_GetHLicense(manager));
		}
	}
}
