namespace Presentation.Winforms.UserControls
{
	partial class Dlg_WU_ArticleVariableExpression
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_ArticleVariableExpression));
			this.Button_ArticleType = new System.Windows.Forms.Button();
			this.Button_Picker = new System.Windows.Forms.Button();
			this.Button_Information = new System.Windows.Forms.Button();
			this.EditableLabel_Name = new Presentation.Winforms.CustomControls.EditableLabel_Alternative();
			this.EditableLabel_Value = new Presentation.Winforms.CustomControls.EditableLabel_Alternative();
			this.SuspendLayout();
			// 
			// Button_ArticleType
			// 
			this.Button_ArticleType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button_ArticleType.BackgroundImage")));
			this.Button_ArticleType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Button_ArticleType.Dock = System.Windows.Forms.DockStyle.Left;
			this.Button_ArticleType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button_ArticleType.ForeColor = System.Drawing.Color.White;
			this.Button_ArticleType.Location = new System.Drawing.Point(0, 0);
			this.Button_ArticleType.Margin = new System.Windows.Forms.Padding(0);
			this.Button_ArticleType.Name = "Button_ArticleType";
			this.Button_ArticleType.Size = new System.Drawing.Size(25, 29);
			this.Button_ArticleType.TabIndex = 0;
			this.Button_ArticleType.UseVisualStyleBackColor = true;
			this.Button_ArticleType.Click += new System.EventHandler(this.Button_ArticleType_Click);
			// 
			// Button_Picker
			// 
			this.Button_Picker.BackColor = System.Drawing.Color.White;
			this.Button_Picker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button_Picker.BackgroundImage")));
			this.Button_Picker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Button_Picker.Dock = System.Windows.Forms.DockStyle.Right;
			this.Button_Picker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button_Picker.ForeColor = System.Drawing.Color.White;
			this.Button_Picker.Location = new System.Drawing.Point(450, 0);
			this.Button_Picker.Margin = new System.Windows.Forms.Padding(0);
			this.Button_Picker.Name = "Button_Picker";
			this.Button_Picker.Size = new System.Drawing.Size(25, 29);
			this.Button_Picker.TabIndex = 3;
			this.Button_Picker.UseVisualStyleBackColor = false;
			this.Button_Picker.Click += new System.EventHandler(this.Button_Picker_Click);
			// 
			// Button_Information
			// 
			this.Button_Information.BackColor = System.Drawing.Color.White;
			this.Button_Information.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button_Information.BackgroundImage")));
			this.Button_Information.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Button_Information.Dock = System.Windows.Forms.DockStyle.Right;
			this.Button_Information.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button_Information.ForeColor = System.Drawing.Color.White;
			this.Button_Information.Location = new System.Drawing.Point(475, 0);
			this.Button_Information.Margin = new System.Windows.Forms.Padding(0);
			this.Button_Information.Name = "Button_Information";
			this.Button_Information.Size = new System.Drawing.Size(25, 29);
			this.Button_Information.TabIndex = 4;
			this.Button_Information.UseVisualStyleBackColor = false;
			this.Button_Information.Click += new System.EventHandler(this.Button_Information_Click);
			// 
			// EditableLabel_Name
			// 
			this.EditableLabel_Name.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.EditableLabel_Name.Location = new System.Drawing.Point(28, 5);
			this.EditableLabel_Name.Name = "EditableLabel_Name";
			this.EditableLabel_Name.Size = new System.Drawing.Size(200, 20);
			this.EditableLabel_Name.TabIndex = 5;
			this.EditableLabel_Name.Text = "ArticleID";
			// 
			// EditableLabel_Value
			// 
			this.EditableLabel_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.EditableLabel_Value.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.EditableLabel_Value.Location = new System.Drawing.Point(247, 5);
			this.EditableLabel_Value.Name = "EditableLabel_Value";
			this.EditableLabel_Value.Size = new System.Drawing.Size(200, 20);
			this.EditableLabel_Value.TabIndex = 6;
			this.EditableLabel_Value.Text = "MyValue";
			this.EditableLabel_Value.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Dlg_WU_ArticleVariableExpression
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.EditableLabel_Value);
			this.Controls.Add(this.EditableLabel_Name);
			this.Controls.Add(this.Button_ArticleType);
			this.Controls.Add(this.Button_Picker);
			this.Controls.Add(this.Button_Information);
			this.Name = "Dlg_WU_ArticleVariableExpression";
			this.Size = new System.Drawing.Size(500, 29);
			this.Load += new System.EventHandler(this.Dlg_WU_ArticleVariableExpression_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button Button_Picker;
		private System.Windows.Forms.Button Button_Information;
		private System.Windows.Forms.Button Button_ArticleType;
		private Presentation.Winforms.CustomControls.EditableLabel_Alternative EditableLabel_Name;
		private Presentation.Winforms.CustomControls.EditableLabel_Alternative EditableLabel_Value;
	}
}
