// The constructor of the licence's module list (Module1.OpenWFViewModules): the window is built by
// its designer half.
namespace Ccs
{
	public partial class Dlg_WF_ListModules
	{
		public Dlg_WF_ListModules()
		{
			InitializeComponent();
		}

		private void OnOkClicked(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
