/*
 * A user control made of one auto-scrolling panel that fills it, with a second panel placed near
 * that panel's bottom edge inside it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.Winforms.UserControls
{
    public partial class PanelContainer : UserControl
    {
        #region Constructor

        public PanelContainer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods : Private

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._panelContent = new System.Windows.Forms.Panel();
            this._floatPanel = new System.Windows.Forms.Panel();
            this._panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelContent
            // 
            this._panelContent.AutoScroll = true;
            this._panelContent.Controls.Add(this._floatPanel);
            this._panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelContent.Location = new System.Drawing.Point(0, 0);
            this._panelContent.Name = "_panelContent";
            this._panelContent.Size = new System.Drawing.Size(567, 588);
            this._panelContent.TabIndex = 0;
            // 
            // _floatPanel
            // 
            this._floatPanel.Location = new System.Drawing.Point(3, 536);
            this._floatPanel.Name = "_floatPanel";
            this._floatPanel.Size = new System.Drawing.Size(561, 49);
            this._floatPanel.TabIndex = 0;
            // 
            // PanelContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panelContent);
            this.Name = "PanelContainer";
            this.Size = new System.Drawing.Size(567, 588);
            this._panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private Panel _panelContent;
        private Panel _floatPanel;

        #endregion
    }
}
