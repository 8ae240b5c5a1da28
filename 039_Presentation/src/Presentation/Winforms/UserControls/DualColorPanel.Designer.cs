namespace Presentation.Winforms.UserControls
{
    partial class DualColorPanel
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlDualColor;
        private System.Windows.Forms.Panel pLeftColor;
        private System.Windows.Forms.Panel pRightColor;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlDualColor = new System.Windows.Forms.TableLayoutPanel();
            this.pLeftColor = new System.Windows.Forms.Panel();
            this.pRightColor = new System.Windows.Forms.Panel();
            this.tlDualColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlDualColor
            // 
            this.tlDualColor.ColumnCount = 2;
            this.tlDualColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlDualColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlDualColor.Controls.Add(this.pLeftColor, 0, 0);
            this.tlDualColor.Controls.Add(this.pRightColor, 1, 0);
            this.tlDualColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlDualColor.Location = new System.Drawing.Point(0, 0);
            this.tlDualColor.Margin = new System.Windows.Forms.Padding(0);
            this.tlDualColor.Name = "tlDualColor";
            this.tlDualColor.RowCount = 1;
            this.tlDualColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlDualColor.Size = new System.Drawing.Size(41, 20);
            this.tlDualColor.TabIndex = 0;
            // 
            // pLeftColor
            // 
            this.pLeftColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLeftColor.Location = new System.Drawing.Point(0, 0);
            this.pLeftColor.Margin = new System.Windows.Forms.Padding(0);
            this.pLeftColor.Name = "pLeftColor";
            this.pLeftColor.Size = new System.Drawing.Size(20, 20);
            this.pLeftColor.TabIndex = 0;
            // 
            // pRightColor
            // 
            this.pRightColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pRightColor.Location = new System.Drawing.Point(20, 0);
            this.pRightColor.Margin = new System.Windows.Forms.Padding(0);
            this.pRightColor.Name = "pRightColor";
            this.pRightColor.Size = new System.Drawing.Size(21, 20);
            this.pRightColor.TabIndex = 1;
            // 
            // DualColorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlDualColor);
            this.Name = "DualColorPanel";
            this.Size = new System.Drawing.Size(41, 20);
            this.tlDualColor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
