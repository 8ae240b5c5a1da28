namespace Presentation.Winforms.UserControls
{
    partial class DoubleVariableDistance
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cbFirstNode;
        private System.Windows.Forms.ComboBox cbSecondNode;
        private System.Windows.Forms.Label lbFirstNode;
        private System.Windows.Forms.Label lbSecondNode;
        private System.Windows.Forms.PictureBox pbEditFirstNode;
        private System.Windows.Forms.PictureBox pbEditSecondNode;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubleVariableDistance));
            this.cbFirstNode = new System.Windows.Forms.ComboBox();
            this.cbSecondNode = new System.Windows.Forms.ComboBox();
            this.lbFirstNode = new System.Windows.Forms.Label();
            this.lbSecondNode = new System.Windows.Forms.Label();
            this.pbEditFirstNode = new System.Windows.Forms.PictureBox();
            this.pbEditSecondNode = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbEditFirstNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEditSecondNode)).BeginInit();
            this.SuspendLayout();
            // 
            // cbFirstNode
            // 
            this.cbFirstNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFirstNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirstNode.FormattingEnabled = true;
            this.cbFirstNode.Location = new System.Drawing.Point(98, 10);
            this.cbFirstNode.Name = "cbFirstNode";
            this.cbFirstNode.Size = new System.Drawing.Size(307, 21);
            this.cbFirstNode.TabIndex = 0;
            this.cbFirstNode.SelectedIndexChanged += new System.EventHandler(this.cbFirstNode_SelectedIndexChanged);
            // 
            // cbSecondNode
            // 
            this.cbSecondNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSecondNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecondNode.FormattingEnabled = true;
            this.cbSecondNode.Location = new System.Drawing.Point(98, 37);
            this.cbSecondNode.Name = "cbSecondNode";
            this.cbSecondNode.Size = new System.Drawing.Size(307, 21);
            this.cbSecondNode.TabIndex = 1;
            this.cbSecondNode.SelectedIndexChanged += new System.EventHandler(this.cbSecondNode_SelectedIndexChanged);
            // 
            // lbFirstNode
            // 
            this.lbFirstNode.AutoSize = true;
            this.lbFirstNode.Location = new System.Drawing.Point(3, 13);
            this.lbFirstNode.Name = "lbFirstNode";
            this.lbFirstNode.Size = new System.Drawing.Size(61, 13);
            this.lbFirstNode.TabIndex = 2;
            this.lbFirstNode.Text = "_First Node";
            // 
            // lbSecondNode
            // 
            this.lbSecondNode.AutoSize = true;
            this.lbSecondNode.Location = new System.Drawing.Point(3, 40);
            this.lbSecondNode.Name = "lbSecondNode";
            this.lbSecondNode.Size = new System.Drawing.Size(79, 13);
            this.lbSecondNode.TabIndex = 3;
            this.lbSecondNode.Text = "_Second Node";
            // 
            // pbEditFirstNode
            // 
            this.pbEditFirstNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbEditFirstNode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbEditFirstNode.Image = ((System.Drawing.Image)(resources.GetObject("pbEditFirstNode.Image")));
            this.pbEditFirstNode.Location = new System.Drawing.Point(411, 10);
            this.pbEditFirstNode.Name = "pbEditFirstNode";
            this.pbEditFirstNode.Size = new System.Drawing.Size(22, 21);
            this.pbEditFirstNode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbEditFirstNode.TabIndex = 10;
            this.pbEditFirstNode.TabStop = false;
            this.pbEditFirstNode.Click += new System.EventHandler(this.pbEditFirstNode_Click);
            // 
            // pbEditSecondNode
            // 
            this.pbEditSecondNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbEditSecondNode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbEditSecondNode.Image = ((System.Drawing.Image)(resources.GetObject("pbEditSecondNode.Image")));
            this.pbEditSecondNode.Location = new System.Drawing.Point(411, 37);
            this.pbEditSecondNode.Name = "pbEditSecondNode";
            this.pbEditSecondNode.Size = new System.Drawing.Size(22, 21);
            this.pbEditSecondNode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbEditSecondNode.TabIndex = 11;
            this.pbEditSecondNode.TabStop = false;
            this.pbEditSecondNode.Click += new System.EventHandler(this.pbEditSecondNode_Click);
            // 
            // DoubleVariableDistance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbEditSecondNode);
            this.Controls.Add(this.pbEditFirstNode);
            this.Controls.Add(this.lbSecondNode);
            this.Controls.Add(this.lbFirstNode);
            this.Controls.Add(this.cbSecondNode);
            this.Controls.Add(this.cbFirstNode);
            this.MaximumSize = new System.Drawing.Size(1000, 70);
            this.MinimumSize = new System.Drawing.Size(440, 70);
            this.Name = "DoubleVariableDistance";
            this.Size = new System.Drawing.Size(440, 70);
            ((System.ComponentModel.ISupportInitialize)(this.pbEditFirstNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEditSecondNode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
