namespace FilterableGridView.Controls.Number
{
    partial class NumberRangeSelector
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            rangeSlider = new DevComponents.DotNetBar.Controls.RangeSlider();
            labelFrom = new System.Windows.Forms.Label();
            labelTo = new System.Windows.Forms.Label();
            numericUpDownMin = new System.Windows.Forms.NumericUpDown();
            numericUpDownMax = new System.Windows.Forms.NumericUpDown();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMax).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(rangeSlider, 0, 1);
            tableLayoutPanel1.Controls.Add(labelFrom, 0, 0);
            tableLayoutPanel1.Controls.Add(labelTo, 2, 0);
            tableLayoutPanel1.Controls.Add(numericUpDownMin, 1, 0);
            tableLayoutPanel1.Controls.Add(numericUpDownMax, 3, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(264, 275);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // rangeSlider
            // 
            rangeSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            tableLayoutPanel1.SetColumnSpan(rangeSlider, 4);
            rangeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
            rangeSlider.FocusCuesEnabled = false;
            rangeSlider.Location = new System.Drawing.Point(3, 29);
            rangeSlider.Name = "rangeSlider";
            rangeSlider.RangeTooltipFormat = "Min: {0} - Max: {1}";
            rangeSlider.ShowRangeTooltip = false;
            rangeSlider.Size = new System.Drawing.Size(258, 40);
            rangeSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            rangeSlider.TabIndex = 0;
            rangeSlider.TicksVisible = false;
            rangeSlider.Value = new DevComponents.DotNetBar.RangeValue(0, 10);
            rangeSlider.ValueChanged += OnSliderValueChanged;
            // 
            // labelFrom
            // 
            labelFrom.AutoSize = true;
            labelFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            labelFrom.Location = new System.Drawing.Point(3, 0);
            labelFrom.Name = "labelFrom";
            labelFrom.Size = new System.Drawing.Size(34, 26);
            labelFrom.TabIndex = 1;
            labelFrom.Text = "__From";
            labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTo
            // 
            labelTo.AutoSize = true;
            labelTo.Dock = System.Windows.Forms.DockStyle.Fill;
            labelTo.Location = new System.Drawing.Point(135, 0);
            labelTo.Name = "labelTo";
            labelTo.Size = new System.Drawing.Size(34, 26);
            labelTo.TabIndex = 2;
            labelTo.Text = "__To";
            labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDownMin
            // 
            numericUpDownMin.Dock = System.Windows.Forms.DockStyle.Fill;
            numericUpDownMin.Location = new System.Drawing.Point(43, 3);
            numericUpDownMin.Name = "numericUpDownMin";
            numericUpDownMin.Size = new System.Drawing.Size(86, 20);
            numericUpDownMin.TabIndex = 5;
            numericUpDownMin.ValueChanged += OnMinValueChanged;
            // 
            // numericUpDownMax
            // 
            numericUpDownMax.Dock = System.Windows.Forms.DockStyle.Fill;
            numericUpDownMax.Location = new System.Drawing.Point(175, 3);
            numericUpDownMax.Name = "numericUpDownMax";
            numericUpDownMax.Size = new System.Drawing.Size(86, 20);
            numericUpDownMax.TabIndex = 6;
            numericUpDownMax.ValueChanged += OnMaxValueChanged;
            // 
            // NumberRangeSelector
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "NumberRangeSelector";
            Size = new System.Drawing.Size(264, 275);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMin).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMax).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.Controls.RangeSlider rangeSlider;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.NumericUpDown numericUpDownMin;
        private System.Windows.Forms.NumericUpDown numericUpDownMax;
    }
}
