using System;
using System.Windows.Forms;
using LicenseWeb;
using LicenseWeb.Models;
using Microsoft.Win32;

namespace Ccs
{
	/// <summary>
	/// The user's data of the activation (names, e-mail, licence server) are kept in the user's
	/// registry key between two activations. The computer id is the licence manager's; the
	/// activation, the unlink and the refresh of the licence file go to the web licence
	/// (WebManager, at its BaseUrl), whose answer the window shows as its error code.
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
			tbComputerID.Text = ComputerIds().Split(',')[0];
			btn_Activate.Click += OnActivate;
		}

		private static unsafe string ComputerIds()
		{
			return NativeLicenseManager.ComputerIds(Native.MHLicenseManager_Instance());
		}

		private static int ProductId { get { return Kernel.dotnet.wrapper.SoftwareInformation.GetCurrentSoftwareInformation().ProductID; } }
		private static string Platform { get { return Environment.Is64BitProcess ? "x64" : "x86"; } }

		/// <summary>
		/// Shows the web licence's answer: no answer is a connection error (-1), a refusal its
		/// result; true when the request succeeded.
		/// </summary>
		private bool Answered(WSResponse response)
		{
			int error = response == null ? -1 : (int)response.Result;
			if (error != 0)
				SetErrorCode(error);
			return error == 0;
		}

		/// <summary>
		/// Activate: the key of the fields activates the licence on the web licence for this
		/// computer; an empty key is refused before any request. A refusal stays in the window.
		/// </summary>
		private void OnActivate(object sender, EventArgs e)
		{
			string key = getProductKey();
			bool activated;
			if (key.Replace("-", "").Trim().Length == 0)
			{
				SetErrorCode(3);
				activated = false;
			}
			else
			{
				activated = Answered(WebManager.ActivateLicense(key, tbFirstname.Text, tbLastname.Text, tbEmail.Text, ComputerIds(),
					ProductId, Environment.UserName, Application.ProductVersion, "", 0, 0, Platform));
			}
			if (!activated)
				DialogResult = DialogResult.None;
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
		/// Unlinks the key's licence from its computer (unlink), or asks the web licence for the
		/// key's licence again (the licence file's refresh); true when the web licence agreed.
		/// </summary>
		private bool unlinkLicense(bool unlink)
		{
			string key = getProductKey();
			return Answered(unlink ? WebManager.UnlinkLicense(key, tbEmail.Text)
				: WebManager.UseLicense(key, ComputerIds(), ProductId, Environment.UserName, Application.ProductVersion, "", 0, 0, Platform));
		}
	}
}
