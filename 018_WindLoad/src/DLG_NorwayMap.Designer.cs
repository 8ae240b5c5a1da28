using System.Drawing;

namespace WindLoad
{
	partial class DLG_NorwayMap
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_NorwayMap));
			this.ccsPanelMain = new System.Windows.Forms.Panel();
			this.pictureBoxMask = new System.Windows.Forms.PictureBox();
			this.pictureBoxMap = new System.Windows.Forms.PictureBox();
			this.ccsGroupBoxMap = new System.Windows.Forms.GroupBox();
			this.ccsButtonClose = new System.Windows.Forms.Button();
			this.ccsPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
			this.SuspendLayout();
			// 
			// ccsPanelMain
			// 
			this.ccsPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
			this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
			this.ccsPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelMain.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelMain.Name = "ccsPanelMain";
			this.ccsPanelMain.Size = new System.Drawing.Size(617, 630);
			this.ccsPanelMain.TabIndex = 4;
			// 
			// pictureBoxMask
			// 
			this.pictureBoxMask.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMask.InitialImage")));
			this.pictureBoxMask.Location = new System.Drawing.Point(134, 588);
			this.pictureBoxMask.Name = "pictureBoxMask";
			this.pictureBoxMask.Size = new System.Drawing.Size(100, 31);
			this.pictureBoxMask.TabIndex = 5;
			this.pictureBoxMask.TabStop = false;
			// 
			// pictureBoxMap
			// 
			this.pictureBoxMap.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMap.InitialImage")));
			this.pictureBoxMap.Location = new System.Drawing.Point(12, 583);
			this.pictureBoxMap.Name = "pictureBoxMap";
			this.pictureBoxMap.Size = new System.Drawing.Size(100, 36);
			this.pictureBoxMap.TabIndex = 4;
			this.pictureBoxMap.TabStop = false;
			this.pictureBoxMap.Visible = false;
			// 
			// ccsGroupBoxMap
			// 
			this.ccsGroupBoxMap.Dock = System.Windows.Forms.DockStyle.Top;
			this.ccsGroupBoxMap.Location = new System.Drawing.Point(0, 0);
			this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			this.ccsGroupBoxMap.Size = new System.Drawing.Size(617, 575);
			this.ccsGroupBoxMap.TabIndex = 3;
			this.ccsGroupBoxMap.TabStop = false;
			this.ccsGroupBoxMap.Text = "__Map";
			// 
			// ccsButtonClose
			// 
            this.ccsButtonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonClose.Location = new System.Drawing.Point(534, 598);
			this.ccsButtonClose.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonClose.Name = "ccsButtonClose";
			this.ccsButtonClose.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonClose.TabIndex = 2;
			this.ccsButtonClose.Text = "__Close";
			this.ccsButtonClose.UseVisualStyleBackColor = false;
			this.ccsButtonClose.Click += new System.EventHandler(this.ccsButtonClose_Click);
			// 
			// DLG_NorwayMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(617, 630);
			this.Controls.Add(this.ccsPanelMain);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLG_NorwayMap";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ccsPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel ccsPanelMain;
		private System.Windows.Forms.Button ccsButtonClose;
		private System.Windows.Forms.GroupBox ccsGroupBoxMap;
		private CTR_MapView mapView;
		private System.Windows.Forms.PictureBox pictureBoxMap;
		private System.Windows.Forms.PictureBox pictureBoxMask;
	}
}
