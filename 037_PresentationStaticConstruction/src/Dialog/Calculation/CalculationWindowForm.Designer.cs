using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
	partial class CalculationWindowForm : CalculationForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lCentralOP = new System.Windows.Forms.Label();
            this.cbIY = new System.Windows.Forms.ComboBox();
            this.cbxIY = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lCentralOP
            // 
            this.lCentralOP.AutoSize = true;
            this.lCentralOP.Location = new System.Drawing.Point(4, 4);
            this.lCentralOP.Name = "lCentralOP";
            this.lCentralOP.Size = new System.Drawing.Size(124, 13);
            this.lCentralOP.TabIndex = 0;
            this.lCentralOP.Text = "_Central openning profile";
            // 
            // cbIY
            // 
            this.cbIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIY.FormattingEnabled = true;
            this.cbIY.Location = new System.Drawing.Point(35, 25);
            this.cbIY.Name = "cbVertical";
            this.cbIY.Size = new System.Drawing.Size(63, 21);
            this.cbIY.TabIndex = 1;
            // 
            // cbxIY
            // 
            this.cbxIY.AutoSize = true;
            this.cbxIY.Checked = true;
            this.cbxIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxIY.Location = new System.Drawing.Point(104, 27);
            this.cbxIY.Name = "cbxVertical";
            this.cbxIY.Size = new System.Drawing.Size(57, 17);
            this.cbxIY.TabIndex = 2;
            this.cbxIY.Text = "15 mm";
            this.cbxIY.UseVisualStyleBackColor = true;
            // 
            // CalculationWindowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cbxIY);
            this.Controls.Add(this.cbIY);
            this.Controls.Add(this.lCentralOP);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationWindowForm";
            this.Size = new System.Drawing.Size(164, 49);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private ComboBox cbIY;

		private Label lCentralOP;

		private CheckBox cbxIY;
	}
}
