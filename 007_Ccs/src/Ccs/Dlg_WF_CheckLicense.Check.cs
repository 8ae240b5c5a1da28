using System;
using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// The check itself: once the (invisible) window shows, the licence of the licence manager is
	/// checked; without a valid licence the user is asked to activate the product (error 10, "not
	/// activated"), and when that fails the program must exit.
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
			if (IsLicenseValid() || CreateNewLicense(10, false))
				Close();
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
