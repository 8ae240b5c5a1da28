/*
 * Shows a print-in-color checkbox for a printer setup model. InitializeControlsFromUserConfig must
 * be called first: it stores the model, fills the checkbox and translates the labels.
 * SaveToUserConfiguration later writes the checkbox state back into that same model.
 */
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Interaction logic for UC_PrinterSetup.xaml
    /// </summary>
    public partial class UC_PrinterSetup :UserControl
    {
		#region Properties

		private H_PrinterSetupConfigurationPtr _model;
		private H_Translate translate;
		#endregion

		#region Constructor

		public UC_PrinterSetup()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Labels are looked up by language id in the GENERAL_SETTINGS translator, with the given
		/// English text passed alongside.
		/// </summary>
		private void Translate()
        {
			translate = new H_Translate("GENERAL_SETTINGS");

			cb_PrintInColor.Content = translate.Get(Kernel.dotnet.HLanguages.eLanguageId.PrintInColor, "Print in Color");
			gb_PrinterSetup.Header = translate.Get(Kernel.dotnet.HLanguages.eLanguageId.PrinterSetup, "PrinterSetup");
        }
		public void InitializeControlsFromUserConfig(H_PrinterSetupConfigurationPtr model)
		{
			_model = model;

			cb_PrintInColor.IsChecked = _model.PrintInColor;
			Translate();
		}

		public void SaveToUserConfiguration()
		{
			// An unchecked or indeterminate (null) checkbox is saved as false.
			_model.PrintInColor = cb_PrintInColor.IsChecked.GetValueOrDefault();
		}

		#endregion
    }
}
