using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog
{
    /// <summary>
    /// Layout of the wind-load form: the wind module's configuration fills the upper panel, the
    /// save and cancel buttons sit below it.
    /// </summary>
    public partial class WindLoadForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.WindLoadMain = new Panel();
            this.lLoading = new Label();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.WindLoadMain.SuspendLayout();
            this.SuspendLayout();

            this.lLoading.Dock = DockStyle.Fill;
            this.lLoading.Name = "lLoading";
            this.lLoading.Text = "Loading...";
            this.lLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.WindLoadMain.Controls.Add(this.lLoading);
            this.WindLoadMain.Dock = DockStyle.Fill;
            this.WindLoadMain.Name = "WindLoadMain";

            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;

            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.WindLoadMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));

            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WindLoadForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wind load";
            this.Load += new System.EventHandler(this.WindLoadForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.WindLoadMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts the wind module's configuration in the current language.
        /// </summary>
        private void TranslateWindLoad()
        {
            _DLG_WindModuleConfig.TranslateComboBox();
        }

        /// <summary>
        /// Safety factor for snow of the chosen snow zone. The zone factors belong to the French
        /// operational law; for any other country the current factor stays.
        /// </summary>
        private double EvaluateSnowFactorBasedOnSnowZone(int snowZone, int country, WindLoad.DisplayType displayType)
        {
            if (country != (int)WindLoad.WindLoadCountry.eLoiOperationnelleFrance)
                return SnowFactorBasedOnZone;
            return _DLG_WindModuleConfig.GetSnowSafetyFactorBasedOnZone(SnowFactorBasedOnZone);
        }
    }
}
