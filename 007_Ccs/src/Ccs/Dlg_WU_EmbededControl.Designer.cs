namespace Ccs
{
    public partial class Dlg_WU_EmbededControl
    {

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected void InitializeComponent_Dispose()
		{
			if( components != null )
				components.Dispose();
		}

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Dlg_WU_EmbededControl
            // 
            this.Name = "Dlg_WU_EmbededControl";
            this.Size = new System.Drawing.Size(930, 458);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
