/*
 * A Windows Forms dialog for exporting to Excel. The user picks one header row from a details list
 * (title, user, saved in) and chooses a vertical or horizontal column alignment. Export stays
 * disabled until a row is selected, and Escape acts like the Close button. Translate replaces the
 * placeholder captions set in InitializeComponent with localized text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet.Database;
using Kernel.dotnet.Translation;
using Kernel.StaticConstruction.Data;
using Kernel.StaticConstruction.ExcelExport;
using Presentation.StaticConstruction.Settings2;

namespace Ccs
{
    public partial class Dlg_WF_ExcelExport : Form
    {
        private HN_Job m_pCurrentJob = null;

        #region Controls
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.Panel panelBar;
        private System.Windows.Forms.Label lDescription;
        private System.Windows.Forms.GroupBox gpHeaderSelection;
        private System.Windows.Forms.GroupBox gpAlignment;
        private System.Windows.Forms.Label lAlignmentDescription;
        private System.Windows.Forms.RadioButton rbHorizontalAlignment;
        private System.Windows.Forms.RadioButton rbVerticalAlignment;
        private System.Windows.Forms.ListView lvHeaders;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chUser;
        private System.Windows.Forms.ColumnHeader chSavedIn;
        private System.Windows.Forms.Panel panelMain;
        #endregion


        /// <summary>
        /// Holds designer-created components; DisposeComponents disposes it when the form is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing, DisposeComponents runs first, and the finally still runs
            // base.Dispose(true) if it throws. The return skips the base.Dispose(false) below, so
            // the base is disposed once on either path.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void Translate()
        {
            HN_Translation hN_Translation = new HN_Translation("WF_EXCELEX");
            HN_Translation hN_Translation2 = new HN_Translation("BUTT_TXT");
            if (hN_Translation2 != null)
            {
                // Button captions come from the BUTT_TXT table under keys 94 and 9, with the
                // second argument passed alongside the key.
                this.bExport.Text = hN_Translation2.Get(94, "__Export");
                this.bClose.Text = hN_Translation2.Get(9, "__Close");
            }
            hN_Translation.Translate(this.lDescription, 1);
            hN_Translation.Translate(this.lAlignmentDescription, 6);
            hN_Translation.Translate(this.gpHeaderSelection, 0);
            hN_Translation.Translate(this.gpAlignment, 5);
            hN_Translation.Translate(this.rbHorizontalAlignment, 7);
            hN_Translation.Translate(this.rbVerticalAlignment, 8);
            // Columns 0, 1 and 2 follow the AddRange order chTitle, chUser, chSavedIn, so they get
            // keys 2, 3 and 4.
            hN_Translation.Translate(this.lvHeaders.Columns[0], 2);
            hN_Translation.Translate(this.lvHeaders.Columns[1], 3);
            hN_Translation.Translate(this.lvHeaders.Columns[2], 4);
            base.Text = hN_Translation.Get(9, base.Text);
            IDisposable disposable;
            // Both translation objects are disposed once every caption has been set.
            if ((disposable = hN_Translation2) != null)
            {
                disposable.Dispose();
            }
            if ((disposable = hN_Translation) != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void Dlg_WF_ExcelExport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Going through PerformClick reuses the Close button's behaviour, including its
                // DialogResult.OK.
                this.bClose.PerformClick();
            }
            GC.KeepAlive(this);
        }

        private void lvHeaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is selected. Export starts disabled and is
            // enabled only while a row is selected.
            if (this.lvHeaders.SelectedItems.Count > 0)
            {
                this.bExport.Enabled = true;
            }
            else
            {
                this.bExport.Enabled = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the layout: the button bar docks to the bottom of panelMain, and vertical
        /// alignment is checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            bClose = new System.Windows.Forms.Button();
            bExport = new System.Windows.Forms.Button();
            panelMain = new System.Windows.Forms.Panel();
            gpAlignment = new System.Windows.Forms.GroupBox();
            rbHorizontalAlignment = new System.Windows.Forms.RadioButton();
            rbVerticalAlignment = new System.Windows.Forms.RadioButton();
            lAlignmentDescription = new System.Windows.Forms.Label();
            panelBar = new System.Windows.Forms.Panel();
            gpHeaderSelection = new System.Windows.Forms.GroupBox();
            lvHeaders = new System.Windows.Forms.ListView();
            chTitle = new System.Windows.Forms.ColumnHeader();
            chUser = new System.Windows.Forms.ColumnHeader();
            chSavedIn = new System.Windows.Forms.ColumnHeader();
            lDescription = new System.Windows.Forms.Label();
            panelMain.SuspendLayout();
            gpAlignment.SuspendLayout();
            panelBar.SuspendLayout();
            gpHeaderSelection.SuspendLayout();
            SuspendLayout();

            bClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            bClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            bClose.BackColor = System.Drawing.Color.Transparent;
            bClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            bClose.Location = new System.Drawing.Point(264, 6);
            bClose.Name = "bClose";
            bClose.Size = new System.Drawing.Size(75, 23);
            bClose.TabIndex = 41;
            bClose.Text = "_Close";
            bClose.UseVisualStyleBackColor = false;

            bExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            bExport.Anchor = System.Windows.Forms.AnchorStyles.None;
            bExport.BackColor = System.Drawing.Color.Transparent;
            bExport.Enabled = false;
            bExport.Location = new System.Drawing.Point(183, 6);
            bExport.Name = "bExport";
            bExport.Size = new System.Drawing.Size(75, 23);
            bExport.TabIndex = 40;
            bExport.Text = "_Export";
            bExport.UseVisualStyleBackColor = false;
            bExport.Click += new System.EventHandler(bExport_Click);

            panelMain.Controls.Add(gpAlignment);
            panelMain.Controls.Add(panelBar);
            panelMain.Controls.Add(gpHeaderSelection);
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(342, 397);
            panelMain.TabIndex = 43;

            gpAlignment.Controls.Add(rbHorizontalAlignment);
            gpAlignment.Controls.Add(rbVerticalAlignment);
            gpAlignment.Controls.Add(lAlignmentDescription);
            gpAlignment.Location = new System.Drawing.Point(12, 271);
            gpAlignment.Name = "gpAlignment";
            gpAlignment.Size = new System.Drawing.Size(318, 86);
            gpAlignment.TabIndex = 49;
            gpAlignment.TabStop = false;
            gpAlignment.Text = "_Alignment";

            rbHorizontalAlignment.AutoSize = true;
            rbHorizontalAlignment.ForeColor = System.Drawing.SystemColors.WindowText;
            rbHorizontalAlignment.Location = new System.Drawing.Point(20, 63);
            rbHorizontalAlignment.Name = "rbHorizontalAlignment";
            rbHorizontalAlignment.Size = new System.Drawing.Size(127, 17);
            rbHorizontalAlignment.TabIndex = 52;
            rbHorizontalAlignment.Text = "_Horizontal Alignment";
            rbHorizontalAlignment.UseVisualStyleBackColor = true;

            rbVerticalAlignment.AutoSize = true;
            rbVerticalAlignment.Checked = true;
            rbVerticalAlignment.ForeColor = System.Drawing.SystemColors.WindowText;
            rbVerticalAlignment.Location = new System.Drawing.Point(20, 40);
            rbVerticalAlignment.Name = "rbVerticalAlignment";
            rbVerticalAlignment.Size = new System.Drawing.Size(115, 17);
            rbVerticalAlignment.TabIndex = 51;
            rbVerticalAlignment.TabStop = true;
            rbVerticalAlignment.Text = "_Vertical Alignment";
            rbVerticalAlignment.UseVisualStyleBackColor = true;

            lAlignmentDescription.BackColor = System.Drawing.Color.Transparent;
            lAlignmentDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            lAlignmentDescription.Location = new System.Drawing.Point(7, 21);
            lAlignmentDescription.Name = "lAlignmentDescription";
            lAlignmentDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lAlignmentDescription.Size = new System.Drawing.Size(306, 13);
            lAlignmentDescription.TabIndex = 50;
            lAlignmentDescription.Text = "_Select the alignment of the exported excel columns:";

            panelBar.BackColor = System.Drawing.SystemColors.Control;
            panelBar.Controls.Add(bExport);
            panelBar.Controls.Add(bClose);
            panelBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBar.Location = new System.Drawing.Point(0, 362);
            panelBar.Name = "panelBar";
            panelBar.Size = new System.Drawing.Size(342, 35);
            panelBar.TabIndex = 48;

            gpHeaderSelection.BackColor = System.Drawing.Color.Transparent;
            gpHeaderSelection.Controls.Add(lvHeaders);
            gpHeaderSelection.Controls.Add(lDescription);
            gpHeaderSelection.Location = new System.Drawing.Point(12, 12);
            gpHeaderSelection.Name = "gpHeaderSelection";
            gpHeaderSelection.Size = new System.Drawing.Size(318, 253);
            gpHeaderSelection.TabIndex = 1;
            gpHeaderSelection.TabStop = false;
            gpHeaderSelection.Text = "_Select Header";

            lvHeaders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            chTitle,
            chUser,
            chSavedIn});
            lvHeaders.ForeColor = System.Drawing.SystemColors.WindowText;
            lvHeaders.FullRowSelect = true;
            lvHeaders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvHeaders.Location = new System.Drawing.Point(6, 39);
            lvHeaders.MultiSelect = false;
            lvHeaders.Name = "lvHeaders";
            lvHeaders.Size = new System.Drawing.Size(306, 208);
            lvHeaders.TabIndex = 50;
            lvHeaders.UseCompatibleStateImageBehavior = false;
            lvHeaders.View = System.Windows.Forms.View.Details;
            lvHeaders.SelectedIndexChanged += new System.EventHandler(lvHeaders_SelectedIndexChanged);

            chTitle.Text = "_Title";
            chTitle.Width = 110;

            chUser.Text = "_User";
            chUser.Width = 70;

            chSavedIn.Text = "_Saved in";
            chSavedIn.Width = 113;

            lDescription.BackColor = System.Drawing.Color.Transparent;
            lDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            lDescription.Location = new System.Drawing.Point(6, 20);
            lDescription.Name = "lDescription";
            lDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lDescription.Size = new System.Drawing.Size(310, 16);
            lDescription.TabIndex = 49;
            lDescription.Text = "_Select the Header you want to export:";

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(342, 397);
            Controls.Add(panelMain);
            ForeColor = System.Drawing.SystemColors.WindowText;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "Dlg_WF_ExcelExport";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "_Excel Export";
            KeyDown += new System.Windows.Forms.KeyEventHandler(Dlg_WF_ExcelExport_KeyDown);
            panelMain.ResumeLayout(false);
            gpAlignment.ResumeLayout(false);
            gpAlignment.PerformLayout();
            panelBar.ResumeLayout(false);
            gpHeaderSelection.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
