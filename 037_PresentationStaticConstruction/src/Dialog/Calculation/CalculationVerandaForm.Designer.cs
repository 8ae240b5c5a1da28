using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
	partial class CalculationVerandaForm : CalculationForm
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
            this.gbEave = new System.Windows.Forms.GroupBox();
            this.gbRoof = new System.Windows.Forms.GroupBox();
            this.cbxRoofTransomIY = new System.Windows.Forms.CheckBox();
            this.cbRafter = new System.Windows.Forms.ComboBox();
            this.lRoofTransomIX = new System.Windows.Forms.Label();
            this.lRafter = new System.Windows.Forms.Label();
            this.lRoofTransomIY = new System.Windows.Forms.Label();
            this.cbRoofTransomIY = new System.Windows.Forms.ComboBox();
            this.cbRoofTransomIX = new System.Windows.Forms.ComboBox();
            this.cbEaveIX = new System.Windows.Forms.ComboBox();
            this.lEaveIY = new System.Windows.Forms.Label();
            this.lEaveIX = new System.Windows.Forms.Label();
            this.cbEaveIY = new System.Windows.Forms.ComboBox();
            this.gbFacade = new System.Windows.Forms.GroupBox();
            this.cbxFacadeTransomIY = new System.Windows.Forms.CheckBox();
            this.cbMullion = new System.Windows.Forms.ComboBox();
            this.lFacadeTransomIX = new System.Windows.Forms.Label();
            this.lMullion = new System.Windows.Forms.Label();
            this.lFacadeTransomIY = new System.Windows.Forms.Label();
            this.cbFacadeTransomIY = new System.Windows.Forms.ComboBox();
            this.cbFacadeTransomIX = new System.Windows.Forms.ComboBox();
            this.gbEave.SuspendLayout();
            this.gbRoof.SuspendLayout();
            this.gbFacade.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbEave
            // 
            this.gbEave.Controls.Add(this.cbEaveIX);
            this.gbEave.Controls.Add(this.lEaveIY);
            this.gbEave.Controls.Add(this.lEaveIX);
            this.gbEave.Controls.Add(this.cbEaveIY);
            this.gbEave.Location = new System.Drawing.Point(4, 165);
            this.gbEave.Name = "gbEave";
            this.gbEave.Size = new System.Drawing.Size(166, 111);
            this.gbEave.TabIndex = 7;
            this.gbEave.TabStop = false;
            this.gbEave.Text = "_Eave";
            // 
            // gbRoof
            // 
            this.gbRoof.Controls.Add(this.cbxRoofTransomIY);
            this.gbRoof.Controls.Add(this.cbRafter);
            this.gbRoof.Controls.Add(this.lRoofTransomIX);
            this.gbRoof.Controls.Add(this.lRafter);
            this.gbRoof.Controls.Add(this.lRoofTransomIY);
            this.gbRoof.Controls.Add(this.cbRoofTransomIY);
            this.gbRoof.Controls.Add(this.cbRoofTransomIX);
            this.gbRoof.Location = new System.Drawing.Point(4, 4);
            this.gbRoof.Name = "gbRoof";
            this.gbRoof.Size = new System.Drawing.Size(166, 155);
            this.gbRoof.TabIndex = 9;
            this.gbRoof.TabStop = false;
            this.gbRoof.Text = "_Roof";
            // 
            // cbxRoofTransomIY
            // 
            this.cbxRoofTransomIY.AutoSize = true;
            this.cbxRoofTransomIY.Checked = true;
            this.cbxRoofTransomIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxRoofTransomIY.Location = new System.Drawing.Point(108, 124);
            this.cbxRoofTransomIY.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxRoofTransomIY.Name = "cbxRoofTransomIY";
            this.cbxRoofTransomIY.Size = new System.Drawing.Size(51, 17);
            this.cbxRoofTransomIY.TabIndex = 14;
            this.cbxRoofTransomIY.Text = "3 mm";
            this.cbxRoofTransomIY.UseVisualStyleBackColor = true;
            // 
            // cbRafter
            // 
            this.cbRafter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRafter.FormattingEnabled = true;
            this.cbRafter.Location = new System.Drawing.Point(37, 34);
            this.cbRafter.Margin = new System.Windows.Forms.Padding(5);
            this.cbRafter.Name = "cbRafter";
            this.cbRafter.Size = new System.Drawing.Size(63, 21);
            this.cbRafter.TabIndex = 11;
            // 
            // lRoofTransomIX
            // 
            this.lRoofTransomIX.AutoSize = true;
            this.lRoofTransomIX.Location = new System.Drawing.Point(6, 60);
            this.lRoofTransomIX.Name = "lRoofTransomIX";
            this.lRoofTransomIX.Size = new System.Drawing.Size(67, 13);
            this.lRoofTransomIX.TabIndex = 9;
            this.lRoofTransomIX.Text = "_Transom IX";
            // 
            // lRafter
            // 
            this.lRafter.AutoSize = true;
            this.lRafter.Location = new System.Drawing.Point(6, 16);
            this.lRafter.Name = "lRafter";
            this.lRafter.Size = new System.Drawing.Size(42, 13);
            this.lRafter.TabIndex = 8;
            this.lRafter.Text = "_Rafter";
            // 
            // lRoofTransomIY
            // 
            this.lRoofTransomIY.AutoSize = true;
            this.lRoofTransomIY.Location = new System.Drawing.Point(6, 104);
            this.lRoofTransomIY.Name = "lRoofTransomIY";
            this.lRoofTransomIY.Size = new System.Drawing.Size(67, 13);
            this.lRoofTransomIY.TabIndex = 10;
            this.lRoofTransomIY.Text = "_Transom IY";
            // 
            // cbRoofTransomIY
            // 
            this.cbRoofTransomIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoofTransomIY.FormattingEnabled = true;
            this.cbRoofTransomIY.Location = new System.Drawing.Point(37, 122);
            this.cbRoofTransomIY.Name = "cbRoofTransomIY";
            this.cbRoofTransomIY.Size = new System.Drawing.Size(63, 21);
            this.cbRoofTransomIY.TabIndex = 13;
            // 
            // cbRoofTransomIX
            // 
            this.cbRoofTransomIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoofTransomIX.FormattingEnabled = true;
            this.cbRoofTransomIX.Location = new System.Drawing.Point(37, 78);
            this.cbRoofTransomIX.Name = "cbRoofTransomIX";
            this.cbRoofTransomIX.Size = new System.Drawing.Size(63, 21);
            this.cbRoofTransomIX.TabIndex = 12;
            // 
            // cbEaveIX
            // 
            this.cbEaveIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEaveIX.FormattingEnabled = true;
            this.cbEaveIX.Location = new System.Drawing.Point(37, 34);
            this.cbEaveIX.Margin = new System.Windows.Forms.Padding(5);
            this.cbEaveIX.Name = "cbEaveIX";
            this.cbEaveIX.Size = new System.Drawing.Size(63, 21);
            this.cbEaveIX.TabIndex = 15;
            // 
            // lEaveIY
            // 
            this.lEaveIY.AutoSize = true;
            this.lEaveIY.Location = new System.Drawing.Point(6, 60);
            this.lEaveIY.Name = "lEaveIY";
            this.lEaveIY.Size = new System.Drawing.Size(17, 13);
            this.lEaveIY.TabIndex = 14;
            this.lEaveIY.Text = "IY";
            // 
            // lEaveIX
            // 
            this.lEaveIX.AutoSize = true;
            this.lEaveIX.Location = new System.Drawing.Point(6, 16);
            this.lEaveIX.Name = "lEaveIX";
            this.lEaveIX.Size = new System.Drawing.Size(17, 13);
            this.lEaveIX.TabIndex = 13;
            this.lEaveIX.Text = "IX";
            // 
            // cbEaveIY
            // 
            this.cbEaveIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEaveIY.FormattingEnabled = true;
            this.cbEaveIY.Location = new System.Drawing.Point(37, 78);
            this.cbEaveIY.Name = "cbEaveIY";
            this.cbEaveIY.Size = new System.Drawing.Size(63, 21);
            this.cbEaveIY.TabIndex = 16;
            // 
            // gbFacade
            // 
            this.gbFacade.Controls.Add(this.cbxFacadeTransomIY);
            this.gbFacade.Controls.Add(this.cbMullion);
            this.gbFacade.Controls.Add(this.lFacadeTransomIX);
            this.gbFacade.Controls.Add(this.lMullion);
            this.gbFacade.Controls.Add(this.lFacadeTransomIY);
            this.gbFacade.Controls.Add(this.cbFacadeTransomIY);
            this.gbFacade.Controls.Add(this.cbFacadeTransomIX);
            this.gbFacade.Location = new System.Drawing.Point(4, 282);
            this.gbFacade.Name = "gbFacade";
            this.gbFacade.Size = new System.Drawing.Size(166, 155);
            this.gbFacade.TabIndex = 10;
            this.gbFacade.TabStop = false;
            this.gbFacade.Text = "_Facade";
            // 
            // cbxFacadeTransomIY
            // 
            this.cbxFacadeTransomIY.AutoSize = true;
            this.cbxFacadeTransomIY.Checked = true;
            this.cbxFacadeTransomIY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxFacadeTransomIY.Location = new System.Drawing.Point(108, 124);
            this.cbxFacadeTransomIY.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbxFacadeTransomIY.Name = "cbxFacadeTransomIY";
            this.cbxFacadeTransomIY.Size = new System.Drawing.Size(51, 17);
            this.cbxFacadeTransomIY.TabIndex = 14;
            this.cbxFacadeTransomIY.Text = "3 mm";
            this.cbxFacadeTransomIY.UseVisualStyleBackColor = true;
            // 
            // cbMullion
            // 
            this.cbMullion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMullion.FormattingEnabled = true;
            this.cbMullion.Location = new System.Drawing.Point(37, 34);
            this.cbMullion.Margin = new System.Windows.Forms.Padding(5);
            this.cbMullion.Name = "cbMullion";
            this.cbMullion.Size = new System.Drawing.Size(63, 21);
            this.cbMullion.TabIndex = 11;
            // 
            // lFacadeTransomIX
            // 
            this.lFacadeTransomIX.AutoSize = true;
            this.lFacadeTransomIX.Location = new System.Drawing.Point(6, 60);
            this.lFacadeTransomIX.Name = "lFacadeTransomIX";
            this.lFacadeTransomIX.Size = new System.Drawing.Size(67, 13);
            this.lFacadeTransomIX.TabIndex = 9;
            this.lFacadeTransomIX.Text = "_Transom IX";
            // 
            // lMullion
            // 
            this.lMullion.AutoSize = true;
            this.lMullion.Location = new System.Drawing.Point(6, 16);
            this.lMullion.Name = "lMullion";
            this.lMullion.Size = new System.Drawing.Size(46, 13);
            this.lMullion.TabIndex = 8;
            this.lMullion.Text = "_Mullion";
            // 
            // lFacadeTransomIY
            // 
            this.lFacadeTransomIY.AutoSize = true;
            this.lFacadeTransomIY.Location = new System.Drawing.Point(6, 104);
            this.lFacadeTransomIY.Name = "lFacadeTransomIY";
            this.lFacadeTransomIY.Size = new System.Drawing.Size(67, 13);
            this.lFacadeTransomIY.TabIndex = 10;
            this.lFacadeTransomIY.Text = "_Transom IY";
            // 
            // cbFacadeTransomIY
            // 
            this.cbFacadeTransomIY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFacadeTransomIY.FormattingEnabled = true;
            this.cbFacadeTransomIY.Location = new System.Drawing.Point(37, 122);
            this.cbFacadeTransomIY.Name = "cbFacadeTransomIY";
            this.cbFacadeTransomIY.Size = new System.Drawing.Size(63, 21);
            this.cbFacadeTransomIY.TabIndex = 13;
            // 
            // cbFacadeTransomIX
            // 
            this.cbFacadeTransomIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFacadeTransomIX.FormattingEnabled = true;
            this.cbFacadeTransomIX.Location = new System.Drawing.Point(37, 78);
            this.cbFacadeTransomIX.Name = "cbFacadeTransomIX";
            this.cbFacadeTransomIX.Size = new System.Drawing.Size(63, 21);
            this.cbFacadeTransomIX.TabIndex = 12;
            // 
            // CalculationVerandaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.gbFacade);
            this.Controls.Add(this.gbRoof);
            this.Controls.Add(this.gbEave);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationVerandaForm";
            this.Size = new System.Drawing.Size(173, 440);
            this.gbEave.ResumeLayout(false);
            this.gbEave.PerformLayout();
            this.gbRoof.ResumeLayout(false);
            this.gbRoof.PerformLayout();
            this.gbFacade.ResumeLayout(false);
            this.gbFacade.PerformLayout();
            this.ResumeLayout(false);

		}
		private GroupBox gbEave;
		private GroupBox gbRoof;
		private CheckBox cbxRoofTransomIY;
		private ComboBox cbRafter;
		private Label lRoofTransomIX;
		private Label lRafter;
		private Label lRoofTransomIY;
		private ComboBox cbRoofTransomIY;
		private ComboBox cbRoofTransomIX;
		private ComboBox cbEaveIX;
		private Label lEaveIY;
		private Label lEaveIX;
		private ComboBox cbEaveIY;
		private GroupBox gbFacade;
		private CheckBox cbxFacadeTransomIY;
		private ComboBox cbMullion;
		private Label lFacadeTransomIX;
		private Label lMullion;
		private Label lFacadeTransomIY;
		private ComboBox cbFacadeTransomIY;
		private ComboBox cbFacadeTransomIX;
	}
}
