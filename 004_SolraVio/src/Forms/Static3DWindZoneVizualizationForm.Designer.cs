namespace SolraVio.Forms
{
    partial class Static3DWindZoneVizualizationForm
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

        private void InitializeComponent()
        {
            this.pElevation = new System.Windows.Forms.Panel();
            this.pWind = new System.Windows.Forms.Panel();
            this.pZone = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pElevation
            // 
            this.pElevation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pElevation.Location = new System.Drawing.Point(0, 0);
            this.pElevation.Name = "pElevation";
            this.pElevation.Size = new System.Drawing.Size(280, 120);
            this.pElevation.TabIndex = 0;
            // 
            // pWind
            // 
            this.pWind.Dock = System.Windows.Forms.DockStyle.Top;
            this.pWind.Location = new System.Drawing.Point(0, 120);
            this.pWind.Name = "pWind";
            this.pWind.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pWind.Size = new System.Drawing.Size(280, 180);
            this.pWind.TabIndex = 1;
            // 
            // pZone
            // 
            this.pZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pZone.Location = new System.Drawing.Point(0, 300);
            this.pZone.Name = "pZone";
            this.pZone.Size = new System.Drawing.Size(280, 164);
            this.pZone.TabIndex = 2;
            // 
            // Static3DWindZoneVizualizationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pZone);
            this.Controls.Add(this.pWind);
            this.Controls.Add(this.pElevation);
            this.Name = "Static3DWindZoneVizualizationForm";
            this.Size = new System.Drawing.Size(280, 464);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pElevation;
        private System.Windows.Forms.Panel pWind;
        private System.Windows.Forms.Panel pZone;
    }
}
