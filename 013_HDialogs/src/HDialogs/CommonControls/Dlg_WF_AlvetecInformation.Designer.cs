namespace HDialogs.CommonControls
{
    partial class Dlg_WF_AlvetecInformation
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbOrderUnit = new System.Windows.Forms.ComboBox();
            this.checkBoxConfigurable = new System.Windows.Forms.CheckBox();
            this.txtbArticle = new System.Windows.Forms.TextBox();
            this.txtbBrand = new System.Windows.Forms.TextBox();
            this.lbConfigurable = new System.Windows.Forms.Label();
            this.lbOrderUnit = new System.Windows.Forms.Label();
            this.lbArticle = new System.Windows.Forms.Label();
            this.lbBrand = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(196, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbOrderUnit);
            this.panel1.Controls.Add(this.checkBoxConfigurable);
            this.panel1.Controls.Add(this.txtbArticle);
            this.panel1.Controls.Add(this.txtbBrand);
            this.panel1.Controls.Add(this.lbConfigurable);
            this.panel1.Controls.Add(this.lbOrderUnit);
            this.panel1.Controls.Add(this.lbArticle);
            this.panel1.Controls.Add(this.lbBrand);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 144);
            this.panel1.TabIndex = 6;
            // 
            // cbOrderUnit
            // 
            this.cbOrderUnit.FormattingEnabled = true;
            this.cbOrderUnit.Location = new System.Drawing.Point(157, 69);
            this.cbOrderUnit.Name = "cbOrderUnit";
            this.cbOrderUnit.Size = new System.Drawing.Size(100, 21);
            this.cbOrderUnit.TabIndex = 8;
            // 
            // checkBoxConfigurable
            // 
            this.checkBoxConfigurable.AutoSize = true;
            this.checkBoxConfigurable.Location = new System.Drawing.Point(157, 101);
            this.checkBoxConfigurable.Name = "checkBoxConfigurable";
            this.checkBoxConfigurable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxConfigurable.TabIndex = 7;
            this.checkBoxConfigurable.UseVisualStyleBackColor = true;
            // 
            // txtbArticle
            // 
            this.txtbArticle.Location = new System.Drawing.Point(157, 40);
            this.txtbArticle.Name = "txtbArticle";
            this.txtbArticle.Size = new System.Drawing.Size(100, 20);
            this.txtbArticle.TabIndex = 5;
            // 
            // txtbBrand
            // 
            this.txtbBrand.Location = new System.Drawing.Point(157, 11);
            this.txtbBrand.Name = "txtbBrand";
            this.txtbBrand.Size = new System.Drawing.Size(100, 20);
            this.txtbBrand.TabIndex = 4;
            // 
            // lbConfigurable
            // 
            this.lbConfigurable.AutoSize = true;
            this.lbConfigurable.Location = new System.Drawing.Point(3, 101);
            this.lbConfigurable.Name = "lbConfigurable";
            this.lbConfigurable.Size = new System.Drawing.Size(81, 13);
            this.lbConfigurable.TabIndex = 3;
            this.lbConfigurable.Text = "__Configurable:";
            // 
            // lbOrderUnit
            // 
            this.lbOrderUnit.AutoSize = true;
            this.lbOrderUnit.Location = new System.Drawing.Point(3, 72);
            this.lbOrderUnit.Name = "lbOrderUnit";
            this.lbOrderUnit.Size = new System.Drawing.Size(70, 13);
            this.lbOrderUnit.TabIndex = 2;
            this.lbOrderUnit.Text = "__Order Unit:";
            // 
            // lbArticle
            // 
            this.lbArticle.AutoSize = true;
            this.lbArticle.Location = new System.Drawing.Point(3, 43);
            this.lbArticle.Name = "lbArticle";
            this.lbArticle.Size = new System.Drawing.Size(65, 13);
            this.lbArticle.TabIndex = 1;
            this.lbArticle.Text = "__Article ID:";
            // 
            // lbBrand
            // 
            this.lbBrand.AutoSize = true;
            this.lbBrand.Location = new System.Drawing.Point(3, 14);
            this.lbBrand.Name = "lbBrand";
            this.lbBrand.Size = new System.Drawing.Size(64, 13);
            this.lbBrand.TabIndex = 0;
            this.lbBrand.Text = "__Brand ID:";
            // 
            // Dlg_WF_AlvetecInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 201);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_AlvetecInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "__Alvetec Information";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbConfigurable;
        private System.Windows.Forms.Label lbOrderUnit;
        private System.Windows.Forms.Label lbArticle;
        private System.Windows.Forms.Label lbBrand;
        private System.Windows.Forms.CheckBox checkBoxConfigurable;
        private System.Windows.Forms.TextBox txtbArticle;
        private System.Windows.Forms.TextBox txtbBrand;
        private System.Windows.Forms.ComboBox cbOrderUnit;
    }
}
