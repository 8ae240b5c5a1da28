using System;
using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// The check itself: once the (invisible) window shows, the licence of the licence manager is
	/// checked; without a valid licence the web licence is asked for this computer's trial, and
	/// when it refuses the user is asked to activate the product (error 10, "not activated"; -1
	/// when the web licence can't be reached); when that fails too the program must exit.
	/// </summary>
	public partial class Dlg_WF_CheckLicense
	{
		public Dlg_WF_CheckLicense()
		{
			InitializeComponent();
		}

		private static unsafe bool IsLicenseValid()
		{
			HLicenseManager.Manager* manager = Native.MHLicenseManager_Instance();
			return Native.MHLicense_IsValid(Native.MHLicenseManager_GetHLicense(manager));
		}

		private void OnWindowShown(object sender, EventArgs e)
		{
			// CreateNewLicense closes the window itself when the activation fails.
			int trial = IsLicenseValid() ? 0 : AskForTrial();
			if (trial == 0 && IsLicenseValid() || CreateNewLicense(trial == 0 ? 10 : trial, false))
				Close();
		}

		/// <summary>The web licence's answer to this computer's trial: 0 granted, 10 refused, -1 no answer.</summary>
		private static unsafe int AskForTrial()
		{
			LicenseWeb.Models.WSResponse response = LicenseWeb.WebManager.UseTrialMode(NativeLicenseManager.ComputerIds(Native.MHLicenseManager_Instance()),
				Kernel.dotnet.wrapper.SoftwareInformation.GetCurrentSoftwareInformation().ProductID);
			return response == null ? -1 : response.Result == 0 ? 0 : 10;
		}

		/// <summary>
		/// Shows the activation dialog; the product is activated only when the licence manager then
		/// holds a valid licence.
		/// </summary>
		private bool PopActivateProduct(int errorCode, bool showCorruptedFile)
		{
			_isWaitingForService = true;
			using (Dlg_WF_ActivateLicense dialog = new Dlg_WF_ActivateLicense())
			{
				dialog.ShowCorruptedLicenseFile(showCorruptedFile);
				dialog.SetErrorCode(errorCode);
				DialogResult result = dialog.ShowDialog(this);
				_isWaitingForService = false;
				if (result != DialogResult.OK)
					return false;
			}
			return IsLicenseValid();
		}
	}
}
