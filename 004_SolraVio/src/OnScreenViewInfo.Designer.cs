namespace SolraVio {
    partial class OnScreenViewInfo {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.lbView = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbView
            // 
            this.lbView.AutoSize = true;
            this.lbView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbView.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbView.Location = new System.Drawing.Point(0, 0);
            this.lbView.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbView.Name = "lbView";
            this.lbView.Size = new System.Drawing.Size(37, 17);
            this.lbView.TabIndex = 0;
            this.lbView.Text = "View";
            // 
            // OnScreenViewInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbView);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "OnScreenViewInfo";
            this.Size = new System.Drawing.Size(107, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbView;


    }
}
