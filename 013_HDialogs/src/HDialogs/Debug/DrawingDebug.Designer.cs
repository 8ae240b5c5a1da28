namespace HDialogs.Debug
{
    public class DrawingDebug : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private HGraphicsViewer.HGraphicsViewerControl hGraphicsViewerControl1;

        public DrawingDebug()
        {
            InitializeComponent();
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hGraphicsViewerControl1 = new HGraphicsViewer.HGraphicsViewerControl();
            this.SuspendLayout();
            // 
            // hGraphicsViewerControl1
            // 
            this.hGraphicsViewerControl1.BackColor = System.Drawing.Color.Gray;
            this.hGraphicsViewerControl1.Location = new System.Drawing.Point(12, 12);
            this.hGraphicsViewerControl1.Name = "hGraphicsViewerControl1";
            this.hGraphicsViewerControl1.Size = new System.Drawing.Size(695, 476);
            this.hGraphicsViewerControl1.TabIndex = 0;
            // 
            // DrawingDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 500);
            this.Controls.Add(this.hGraphicsViewerControl1);
            this.Name = "DrawingDebug";
            this.Text = "DrawingDebug";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
