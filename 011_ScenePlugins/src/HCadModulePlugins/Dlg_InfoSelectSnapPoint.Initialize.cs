namespace HCadModulePlugins
{
	public partial class Dlg_InfoSelectSnapPoint
	{
		/// <summary>
		/// The designer marks each caption still to be put into words with "__"; the form shows
		/// the caption without the mark.
		/// </summary>
		private void Initialize()
		{
			this.Text = Unmarked(this.Text);
			this.lInformation.Text = Unmarked(this.lInformation.Text);
			this.btnYes.Text = Unmarked(this.btnYes.Text);
			this.btnNo.Text = Unmarked(this.btnNo.Text);
		}

		private static string Unmarked(string caption)
		{
			return caption.StartsWith("__") ? caption.Substring(2) : caption;
		}
	}
}
