namespace FilterableGridView.Controls.Text
{
    partial class TextFilterPanel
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new System.Windows.Forms.TabControl();
            tabPageValues = new System.Windows.Forms.TabPage();
            textSelectorPanel = new System.Windows.Forms.Panel();
            tabPageFilter = new System.Windows.Forms.TabPage();
            filterPanel = new System.Windows.Forms.Panel();
            tabControl.SuspendLayout();
            tabPageValues.SuspendLayout();
            tabPageFilter.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageValues);
            tabControl.Controls.Add(tabPageFilter);
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(200, 300);
            tabControl.TabIndex = 0;
            tabControl.SelectedIndexChanged += OnSelectedTabChanged;
            // 
            // tabPageValues
            // 
            tabPageValues.Controls.Add(textSelectorPanel);
            tabPageValues.Location = new System.Drawing.Point(4, 22);
            tabPageValues.Name = "tabPageValues";
            tabPageValues.Padding = new System.Windows.Forms.Padding(3);
            tabPageValues.Size = new System.Drawing.Size(192, 274);
            tabPageValues.TabIndex = 0;
            tabPageValues.Text = "__Values";
            tabPageValues.UseVisualStyleBackColor = true;
            // 
            // textSelectorPanel
            // 
            textSelectorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            textSelectorPanel.Location = new System.Drawing.Point(3, 3);
            textSelectorPanel.Name = "textSelectorPanel";
            textSelectorPanel.Size = new System.Drawing.Size(186, 268);
            textSelectorPanel.TabIndex = 0;
            // 
            // tabPageFilter
            // 
            tabPageFilter.Controls.Add(filterPanel);
            tabPageFilter.Location = new System.Drawing.Point(4, 22);
            tabPageFilter.Name = "tabPageFilter";
            tabPageFilter.Padding = new System.Windows.Forms.Padding(3);
            tabPageFilter.Size = new System.Drawing.Size(192, 274);
            tabPageFilter.TabIndex = 1;
            tabPageFilter.Text = "__Text Filter";
            tabPageFilter.UseVisualStyleBackColor = true;
            // 
            // filterPanel
            // 
            filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            filterPanel.Location = new System.Drawing.Point(3, 3);
            filterPanel.Name = "filterPanel";
            filterPanel.Size = new System.Drawing.Size(186, 268);
            filterPanel.TabIndex = 0;
            // 
            // TextFilterPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabControl);
            Name = "TextFilterPanel";
            Size = new System.Drawing.Size(200, 300);
            tabControl.ResumeLayout(false);
            tabPageValues.ResumeLayout(false);
            tabPageFilter.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageValues;
        private System.Windows.Forms.Panel textSelectorPanel;
        private System.Windows.Forms.TabPage tabPageFilter;
        private System.Windows.Forms.Panel filterPanel;
    }
}
