/*
 * A WinForms dialog for choosing a DWG file path and version: it builds its controls, maps the
 * combo box selection to a version ID and writes that ID as a byte into native configuration
 * memory. Folder selection is deferred through BeginInvoke, and disposal releases the component
 * container and the version list before the base form.
 */
using System;
using System.Windows;
using Kernel;
using Presentation;
using Presentation.Winforms.Ccs;
using GlmSharp;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MelneRen;
using ImageProvider;
using Presentation.Winforms.GraphicPanel;
using Telnetix;

namespace Ccs
{
    public partial class Dlg_WF_Batch_DWG_Config : System.Windows.Forms.Form
    {
        private unsafe CStringList* m_pDrawingNamesList;
        private unsafe H_JobItemList* m_pJobItems;
        /// <summary>
        /// Native configuration; the byte at its phn field receives the selected version ID.
        /// </summary>
        private unsafe H_DxfConfig* m_pDxfConfig;
        /// <summary>
        /// Maps combo box positions to version IDs; this form disposes it.
        /// </summary>
        private HN_SelectItemList m_pSIListVersions;
        private HN_Manager m_pManager;
        private System.Windows.Forms.Button BT_Ok;
        private MelneRen.CcsComboBox CB_DwgConfiguration;
        private System.Windows.Forms.Button BT_SelectFolder;
        private System.Windows.Forms.Label LB_FilesPath;
        private System.Windows.Forms.TextBox TXT_DwgPath;
        private System.Windows.Forms.Label LB_DwgVersion;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelEx1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        #region Methods
        private void BT_SelectFolder_Click(object sender, EventArgs e)
        {
            MFCallBack pCallback = BT_SelectFolder_DoClick;
            // BeginInvoke queues BT_SelectFolder_DoClick on the UI message loop, so it runs after
            // this Click handler has returned.
            base.BeginInvoke(pCallback);
        }

        private void BT_Cancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                // Suppressing the key press keeps Escape from going to the button; setting
                // DialogResult closes the modal dialog as Cancel.
                e.SuppressKeyPress = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private unsafe void CB_DwgConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte val;
            CcsComboBox pCB = CB_DwgConfiguration;

            // The index becomes a list ID, and the byte cast keeps its low 8 bits, so 300 would be
            // stored as 44.
            val = (byte)m_pSIListVersions.IDByIndex(pCB.SelectedIndex);

            *(m_pDxfConfig->phn) = val;

            // Keeps the form reachable until the write through the raw pointer has finished.
            GC.KeepAlive(this);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_Batch_DWG_Config));
            panel1 = new System.Windows.Forms.Panel();
            BT_Cancel = new System.Windows.Forms.Button();
            BT_Ok = new System.Windows.Forms.Button();
            panelEx1 = new System.Windows.Forms.Panel();
            CB_DwgConfiguration = new MelneRen.CcsComboBox();
            BT_SelectFolder = new System.Windows.Forms.Button();
            LB_FilesPath = new System.Windows.Forms.Label();
            TXT_DwgPath = new System.Windows.Forms.TextBox();
            LB_DwgVersion = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            panel1.SuspendLayout();
            panelEx1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel1.Controls.Add(BT_Cancel);
            panel1.Controls.Add(BT_Ok);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 90);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(352, 35);
            panel1.TabIndex = 11;
            // 
            // BT_Cancel
            // 
            BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
            BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BT_Cancel.Location = new System.Drawing.Point(274, 6);
            BT_Cancel.MinimumSize = new System.Drawing.Size(0, 20);
            BT_Cancel.Name = "BT_Cancel";
            BT_Cancel.Size = new System.Drawing.Size(75, 23);
            BT_Cancel.TabIndex = 1;
            BT_Cancel.Text = "Cancel";
            BT_Cancel.UseVisualStyleBackColor = false;
            BT_Cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(BT_Cancel_KeyDown);
            // 
            // BT_Ok
            // 
            BT_Ok.AccessibleRole = AccessibleRole.PushButton;
            BT_Ok.BackColor = System.Drawing.Color.Transparent;
            BT_Ok.CausesValidation = false;
            BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            BT_Ok.Location = new System.Drawing.Point(192, 6);
            BT_Ok.MinimumSize = new System.Drawing.Size(0, 20);
            BT_Ok.Name = "BT_Ok";
            BT_Ok.Size = new System.Drawing.Size(75, 23);
            BT_Ok.TabIndex = 0;
            BT_Ok.Text = "Ok";
            BT_Ok.UseVisualStyleBackColor = false;
            BT_Ok.Click += new System.EventHandler(BT_Ok_Click);
            // 
            // panelEx1
            // 
            panelEx1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelEx1.BackColor = System.Drawing.SystemColors.Window;
            panelEx1.Controls.Add(CB_DwgConfiguration);
            panelEx1.Controls.Add(BT_SelectFolder);
            panelEx1.Controls.Add(LB_FilesPath);
            panelEx1.Controls.Add(TXT_DwgPath);
            panelEx1.Controls.Add(LB_DwgVersion);
            panelEx1.Location = new System.Drawing.Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(353, 85);
            panelEx1.TabIndex = 12;
            // 
            // CB_DwgConfiguration
            // 
            CB_DwgConfiguration.AutoSizeDropDown = true;
            CB_DwgConfiguration.DisabledBackColor = System.Drawing.SystemColors.Window;
            CB_DwgConfiguration.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            CB_DwgConfiguration.DisplayMember = "Text";
            CB_DwgConfiguration.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            CB_DwgConfiguration.DropDownHeight = 200;
            CB_DwgConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_DwgConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            CB_DwgConfiguration.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
            CB_DwgConfiguration.FormattingEnabled = true;
            CB_DwgConfiguration.IntegralHeight = false;
            CB_DwgConfiguration.IsStandalone = false;
            CB_DwgConfiguration.ItemHeight = 14;
            CB_DwgConfiguration.Location = new System.Drawing.Point(108, 50);
            CB_DwgConfiguration.MaxDropDownItems = 60;
            CB_DwgConfiguration.Name = "CB_DwgConfiguration";
            CB_DwgConfiguration.Size = new System.Drawing.Size(206, 20);
            CB_DwgConfiguration.TabIndex = 11;
            CB_DwgConfiguration.SelectedIndexChanged += new System.EventHandler(CB_DwgConfiguration_SelectedIndexChanged);
            // 
            // BT_SelectFolder
            // 
            BT_SelectFolder.AccessibleRole = AccessibleRole.PushButton;
            BT_SelectFolder.BackColor = System.Drawing.Color.Transparent;
            BT_SelectFolder.Image = (System.Drawing.Image)resources.GetObject("BT_SelectFolder.Image");
            BT_SelectFolder.Location = new System.Drawing.Point(320, 13);
            BT_SelectFolder.MinimumSize = new System.Drawing.Size(0, 20);
            BT_SelectFolder.Name = "BT_SelectFolder";
            BT_SelectFolder.Size = new System.Drawing.Size(22, 20);
            BT_SelectFolder.TabIndex = 10;
            BT_SelectFolder.Text = ".....";
            toolTip1.SetToolTip(this.BT_SelectFolder, "__Select file/folder");
            BT_SelectFolder.UseVisualStyleBackColor = false;
            BT_SelectFolder.Click += new System.EventHandler(BT_SelectFolder_Click);
            // 
            // LB_FilesPath
            // 
            LB_FilesPath.BackColor = System.Drawing.Color.Transparent;
            LB_FilesPath.ForeColor = System.Drawing.SystemColors.WindowText;
            LB_FilesPath.Location = new System.Drawing.Point(13, 16);
            LB_FilesPath.MinimumSize = new System.Drawing.Size(0, 15);
            LB_FilesPath.Name = "LB_FilesPath";
            LB_FilesPath.Size = new System.Drawing.Size(89, 23);
            LB_FilesPath.TabIndex = 9;
            LB_FilesPath.Text = "__File path";
            // 
            // TXT_DwgPath
            // 
            TXT_DwgPath.BackColor = System.Drawing.SystemColors.Window;
            TXT_DwgPath.ForeColor = System.Drawing.SystemColors.WindowText;
            TXT_DwgPath.Location = new System.Drawing.Point(108, 13);
            TXT_DwgPath.MinimumSize = new System.Drawing.Size(4, 20);
            TXT_DwgPath.Name = "TXT_DwgPath";
            TXT_DwgPath.Size = new System.Drawing.Size(206, 20);
            TXT_DwgPath.TabIndex = 8;
            TXT_DwgPath.WordWrap = false;
            // 
            // LB_DwgVersion
            // 
            LB_DwgVersion.BackColor = System.Drawing.Color.Transparent;
            LB_DwgVersion.ForeColor = System.Drawing.SystemColors.WindowText;
            LB_DwgVersion.Location = new System.Drawing.Point(13, 50);
            LB_DwgVersion.MinimumSize = new System.Drawing.Size(0, 15);
            LB_DwgVersion.Name = "LB_DwgVersion";
            LB_DwgVersion.Size = new System.Drawing.Size(89, 23);
            LB_DwgVersion.TabIndex = 7;
            LB_DwgVersion.Text = "__Version:";
            // 
            // Dlg_WF_Batch_DWG_Config
            // 
            AcceptButton = BT_Ok;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            CancelButton = BT_Cancel;
            ClientSize = new System.Drawing.Size(352, 125);
            Controls.Add(panelEx1);
            Controls.Add(panel1);

            ForeColor = System.Drawing.SystemColors.WindowText;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dlg_WF_Batch_DWG_Config";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "__DWG configuration";
            Load += new System.EventHandler(Dlg_WF_Batch_DWG_Config_Load);
            panel1.ResumeLayout(false);
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Both branches run their own cleanup inside try, so base.Dispose still runs if that
        /// cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void DisposeManaged()
        {
            HN_SelectItemList pObj;
            System.ComponentModel.IContainer pContainer;

            // ReferenceEquals tests for null without calling any overloaded equality operator.
            if (! object.ReferenceEquals((pContainer = components), null))
            {
                pContainer.Dispose();
            }
            if (! object.ReferenceEquals((pObj = m_pSIListVersions), null))
            {
                ((System.IDisposable)pObj).Dispose();
            }
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }
        #endregion
    }
}
