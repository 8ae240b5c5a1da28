namespace Presentation.Winforms.ErrorViewer
{
    partial class ErrorViewerContent
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorViewerContent));
            this.lContent = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.pLeft = new System.Windows.Forms.Panel();
            this.pRight = new System.Windows.Forms.Panel();
            this.pFill = new System.Windows.Forms.Panel();
            this.lShowMore = new System.Windows.Forms.Label();
            this.ilMain = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.pLeft.SuspendLayout();
            this.pRight.SuspendLayout();
            this.pFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // lContent
            // 
            this.lContent.AutoSize = true;
            this.lContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lContent.Location = new System.Drawing.Point(0, 3);
            this.lContent.MaximumSize = new System.Drawing.Size(202, 0);
            this.lContent.Name = "lContent";
            this.lContent.Size = new System.Drawing.Size(157, 13);
            this.lContent.TabIndex = 3;
            this.lContent.Text = "@Content test te st dsqd qss qs";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbImage
            // 
            this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbImage.Image = ((System.Drawing.Image)(resources.GetObject("pbImage.Image")));
            this.pbImage.Location = new System.Drawing.Point(3, 3);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(16, 16);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // pLeft
            // 
            this.pLeft.Controls.Add(this.pbImage);
            this.pLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pLeft.Location = new System.Drawing.Point(0, 0);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(22, 29);
            this.pLeft.TabIndex = 4;
            // 
            // pRight
            // 
            this.pRight.Controls.Add(this.btnClose);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRight.Location = new System.Drawing.Point(226, 0);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(22, 29);
            this.pRight.TabIndex = 5;
            // 
            // pFill
            // 
            this.pFill.AutoSize = true;
            this.pFill.Controls.Add(this.lContent);
            this.pFill.Controls.Add(this.lShowMore);
            this.pFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFill.Location = new System.Drawing.Point(22, 0);
            this.pFill.Name = "pFill";
            this.pFill.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pFill.Size = new System.Drawing.Size(204, 29);
            this.pFill.TabIndex = 6;
            this.pFill.SizeChanged += new System.EventHandler(this.evContentSizeChanged);
            // 
            // lShowMore
            // 
            this.lShowMore.AutoSize = true;
            this.lShowMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lShowMore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lShowMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lShowMore.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lShowMore.Location = new System.Drawing.Point(0, 16);
            this.lShowMore.Name = "lShowMore";
            this.lShowMore.Size = new System.Drawing.Size(66, 13);
            this.lShowMore.TabIndex = 4;
            this.lShowMore.Text = "Show more..";
            this.lShowMore.Visible = false;
            this.lShowMore.Click += new System.EventHandler(this.lShowMore_Click);
            // 
            // ilMain
            // 
            this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
            this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMain.Images.SetKeyName(0, "error.png");
            this.ilMain.Images.SetKeyName(1, "warning.png");
            this.ilMain.Images.SetKeyName(2, "information.png");
            // 
            // ErrorViewerContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pFill);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.pLeft);
            this.Name = "ErrorViewerContent";
            this.Size = new System.Drawing.Size(248, 29);
            this.Load += new System.EventHandler(this.evLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.pLeft.ResumeLayout(false);
            this.pRight.ResumeLayout(false);
            this.pFill.ResumeLayout(false);
            this.pFill.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lContent;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Panel pLeft;
        private System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.Panel pFill;
        private System.Windows.Forms.ImageList ilMain;
        private System.Windows.Forms.Label lShowMore;
    }
}
