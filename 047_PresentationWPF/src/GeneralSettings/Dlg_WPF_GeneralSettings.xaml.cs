/*
 * Hosts the CAD module settings tabs and fills each settings control from the given
 * HN_UserConfiguration. On OK it saves every control back, then raises SavePartsListConfigEvent
 * for the parts list tab, whose WinForms control the caller adds through AddWinformsControlToGrid.
 * Both OK and Cancel set DialogResult, so the window must be opened with ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using Presentation.WPF.UserControls;
using System.Windows.Controls;

namespace Presentation.WPF.GeneralSettings
{
	public partial class Dlg_WPF_GeneralSettings
	{
		private H_Translate translate;

		/// <summary>
		/// Raised on OK after the four controls have saved; nothing happens when there is no
		/// subscriber.
		/// </summary>
		public event Action SavePartsListConfigEvent;

		public Dlg_WPF_GeneralSettings(HN_UserConfiguration configuration)
		{
			this.InitializeComponent();

			this.Translate();
			this.SetWindowIcon();


			//dialog data binding
			this._printerSetupControl.InitializeControlsFromUserConfig(configuration.GetOtherConfiguration().GetPrinterConfiguration());
			this._dxfConfigControl.InitializeControlsFromUserConfig(configuration.GetDxfConfiguration());
			this._dimensionConfigControl.InitializeControlsFromUserConfig(configuration.GetOtherConfiguration().GetDimensionConfiguration());
			this._stylesControl._titleBlocksControl.InitializeControlsFromUserConfig(configuration.GetOtherConfiguration().GetTitleBlockConfiguration());
		}

		/// <summary>
		/// Metoda ke konfiguraci ikony dialogu
		/// </summary>
		private void SetWindowIcon()
		{
			// Converts the brand icon to a GDI bitmap handle and then to a WPF BitmapSource,
			// because Window.Icon takes an ImageSource.
			Bitmap brand = HN_Utils.GetBrandIcon().ToBitmap();
			var hbmp = brand.GetHbitmap();
			var icon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbmp,
				System.IntPtr.Zero, System.Windows.Int32Rect.Empty,
				System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
			this.Icon = icon;
		}
		
		private void Translate()
		{
			// Each Get looks up a numbered string in GENERAL_SETTINGS and uses the second argument
			// when no translation is found.
			this.translate = new H_Translate("GENERAL_SETTINGS");
			this.Title=this.translate.Get(0, "CAD Module Settings");
			this.tabStyles.Header = this.translate.Get(1, "Styles");
			this.tabPrinterSetup.Header = this.translate.Get(2, "Printer Setup");
			this.tabDxfConfig.Header = this.translate.Get(3, "Output Configuration");
			this.tabDimensionConfig.Header= this.translate.Get(4, "Dimension Configuration");
			this.tabPartsListConfig.Header=this.translate.Get(25, "Parts List");

			//buttons
			this.bt_OK.Content=this.translate.Get(16, "OK");
			this.bt_Cancel.Content=this.translate.Get(17, "Cancel");
		}

		private void bt_OK_OnClick(object sender, RoutedEventArgs e)
		{
			//save and close
			this._dxfConfigControl.SaveToUserConfiguration();
			this._dimensionConfigControl.SaveToUserConfiguration();
			this._stylesControl.SaveToUserConfiguration();
			this._printerSetupControl.SaveToUserConfiguration();
			//save the data to the configuration
			this.SavePartsListConfigEvent?.Invoke();

			// On a window shown with ShowDialog, setting DialogResult returns true to the caller
			// and closes the window.
			this.DialogResult = true;
			this.Close();
		}

		private void bt_Cancel_OnClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
			this.Close();
		}

		public void AddWinformsControlToGrid(System.Windows.Forms.Integration.WindowsFormsHost control)
		{
			// The parts list editor is a WinForms control, so the caller wraps it in a
			// WindowsFormsHost before it is placed in _PartsListWinforms.
			this._PartsListWinforms.Children.Add(control);
		}
	}
}
