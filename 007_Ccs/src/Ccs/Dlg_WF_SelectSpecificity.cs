/*
 * A fixed-size dialog to choose a specificity: a prefix combo box, a code text box, a read-only
 * description box, picker and edit buttons, and an Ok/Cancel bar. Each key release in the code box
 * and each prefix change re-checks whether the Edit button may be enabled. Picker and Edit clicks
 * are queued with BeginInvoke, so their work runs after the click event has finished. Disposal
 * releases the component container and the dual color control before the base form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TxBaseLib.Base;
using MelneRen;
using TX.Exceptions;

namespace Ccs {
  /// <summary>
  ///    Select/Edit Specificity article from a parent Specific article list.
  /// </summary>
  public partial class Dlg_WF_SelectSpecificity : System.Windows.Forms.Form {
    HN_Manager m_pManager;
    HN_SpecificArticle m_pSpecificArticle;
    HN_SpecificArticleList m_pCurrentList;
    /// <summary>
    /// Owned by the dialog: DisposeManagedResources disposes it and clears the field.
    /// </summary>
    Dlg_WU_DualColorCtrl m_DualColorCtrl;
    private MelneRen.CcsComboBox CBX_PrefixSpecificity;
    private System.Windows.Forms.TextBox TXT_SurfaceFinishOrderCode;
    private System.Windows.Forms.Panel PNL_Receptor;
    private System.Windows.Forms.GroupBox GBX_SelectSpecificity;
    private System.Windows.Forms.Button BT_PickerSpecificity;
    private System.Windows.Forms.Button BTN_Edit;
    private System.Windows.Forms.TextBox TXT_CodeCalcTableFromDb;
    private System.Windows.Forms.TextBox TXT_Description;
    private System.Windows.Forms.Panel PNL_Color;
    private System.Windows.Forms.Button BT_Cancel;
    private System.Windows.Forms.Button BT_Ok;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Queues BT_PickerSpecificity_DoClick on the form's message loop, so it runs after this Click
    /// handler returns rather than inside it.
    /// </summary>
    private void BT_PickerSpecificity_Click(object sender, System.EventArgs e) {
      base.BeginInvoke(new MFCallBack(this.BT_PickerSpecificity_DoClick));
    }



    private void TXT_CodeCalcTableFromDb_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
      AllowEdit();
    }

    private void CBX_PrefixSpecificity_SelectedIndexChanged(object sender, System.EventArgs e) {
      AllowEdit();
    }

    /// <summary>
    /// Defers BTN_Edit_DoClick in the same way as the picker button.
    /// </summary>
    private void BTN_Edit_Click(object sender, System.EventArgs e) {
      base.BeginInvoke(new MFCallBack(this.BTN_Edit_DoClick));
    }

    /// <summary>
    /// BTN_Edit stays enabled only while ValidIdEntered returns true.
    /// </summary>
    private void AllowEdit() {
      this.BTN_Edit.Enabled = this.ValidIdEntered();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The container owns toolTip1. Nulling m_DualColorCtrl makes a repeated call skip it.
    /// </summary>
    private void DisposeManagedResources() {
      System.ComponentModel.IContainer container = this.components;
      if (container != null) {
        container.Dispose();
      }
      Dlg_WU_DualColorCtrl dlg_WU_DualColorCtrl = this.m_DualColorCtrl;
      if (dlg_WU_DualColorCtrl != null) {
        dlg_WU_DualColorCtrl.Dispose();
        this.m_DualColorCtrl = null;
      }
    }
    /// <summary>
    /// PNL_Receptor fills the form and holds the group box and a 35-pixel bottom bar, where Ok and
    /// Cancel are anchored bottom-right.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      PNL_Receptor = new System.Windows.Forms.Panel();
      panel1 = new System.Windows.Forms.Panel();
      BT_Cancel = new System.Windows.Forms.Button();
      BT_Ok = new System.Windows.Forms.Button();
      GBX_SelectSpecificity = new System.Windows.Forms.GroupBox();
      TXT_SurfaceFinishOrderCode = new System.Windows.Forms.TextBox();
      BTN_Edit = new System.Windows.Forms.Button();
      CBX_PrefixSpecificity = new MelneRen.CcsComboBox();
      TXT_Description = new System.Windows.Forms.TextBox();
      BT_PickerSpecificity = new System.Windows.Forms.Button();
      TXT_CodeCalcTableFromDb = new System.Windows.Forms.TextBox();
      PNL_Color = new System.Windows.Forms.Panel();
      toolTip1 = new System.Windows.Forms.ToolTip(components);
      PNL_Receptor.SuspendLayout();
      panel1.SuspendLayout();
      GBX_SelectSpecificity.SuspendLayout();
      SuspendLayout();
      PNL_Receptor.Controls.Add(panel1);
      PNL_Receptor.Controls.Add(GBX_SelectSpecificity);
      PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
      PNL_Receptor.Location = new System.Drawing.Point(0, 0);
      PNL_Receptor.Name = "PNL_Receptor";
      PNL_Receptor.Size = new System.Drawing.Size(489, 148);
      PNL_Receptor.TabIndex = 0;

      panel1.BackColor = System.Drawing.SystemColors.Control;
      panel1.Controls.Add(BT_Cancel);
      panel1.Controls.Add(BT_Ok);
      panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      panel1.Location = new System.Drawing.Point(0, 113);
      panel1.Name = "panel1";
      panel1.Size = new System.Drawing.Size(489, 35);
      panel1.TabIndex = 54;
      BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      BT_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      BT_Cancel.BackColor = System.Drawing.Color.Transparent;
      BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      BT_Cancel.Location = new System.Drawing.Point(411, 6);
      BT_Cancel.Name = "BT_Cancel";
      BT_Cancel.Size = new System.Drawing.Size(75, 23);
      BT_Cancel.TabIndex = 53;
      BT_Cancel.Text = "Cancel";
      BT_Cancel.UseVisualStyleBackColor = false;
      BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      BT_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      BT_Ok.BackColor = System.Drawing.Color.Transparent;
      BT_Ok.DialogResult = System.Windows.Forms.DialogResult.No;
      BT_Ok.Location = new System.Drawing.Point(330, 6);
      BT_Ok.Name = "BT_Ok";
      BT_Ok.Size = new System.Drawing.Size(75, 23);
      BT_Ok.TabIndex = 52;
      BT_Ok.Text = "Ok";
      BT_Ok.UseVisualStyleBackColor = false;

      GBX_SelectSpecificity.Controls.Add(TXT_SurfaceFinishOrderCode);
      GBX_SelectSpecificity.Controls.Add(BTN_Edit);
      GBX_SelectSpecificity.Controls.Add(CBX_PrefixSpecificity);
      GBX_SelectSpecificity.Controls.Add(TXT_Description);
      GBX_SelectSpecificity.Controls.Add(BT_PickerSpecificity);
      GBX_SelectSpecificity.Controls.Add(TXT_CodeCalcTableFromDb);
      GBX_SelectSpecificity.Location = new System.Drawing.Point(13, 9);
      GBX_SelectSpecificity.Name = "GBX_SelectSpecificity";
      GBX_SelectSpecificity.Size = new System.Drawing.Size(466, 89);
      GBX_SelectSpecificity.TabIndex = 51;
      GBX_SelectSpecificity.TabStop = false;
      GBX_SelectSpecificity.Text = "__Select Specificity";
      TXT_SurfaceFinishOrderCode.BackColor = System.Drawing.SystemColors.Window;
      TXT_SurfaceFinishOrderCode.ForeColor = System.Drawing.SystemColors.WindowText;
      TXT_SurfaceFinishOrderCode.Location = new System.Drawing.Point(15, 17);
      TXT_SurfaceFinishOrderCode.MaxLength = 10;
      TXT_SurfaceFinishOrderCode.MinimumSize = new System.Drawing.Size(4, 20);
      TXT_SurfaceFinishOrderCode.Name = "TXT_SurfaceFinishOrderCode";
      TXT_SurfaceFinishOrderCode.Size = new System.Drawing.Size(393, 20);
      TXT_SurfaceFinishOrderCode.TabIndex = 57;
      TXT_SurfaceFinishOrderCode.WordWrap = false;
      TXT_SurfaceFinishOrderCode.KeyUp += new System.Windows.Forms.KeyEventHandler(TXT_SurfaceFinishOrderCode_KeyUp);
      BTN_Edit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      BTN_Edit.BackColor = System.Drawing.Color.Transparent;
      BTN_Edit.Location = new System.Drawing.Point(440, 19);
      BTN_Edit.Name = "BTN_Edit";
      BTN_Edit.Size = new System.Drawing.Size(20, 20);
      BTN_Edit.TabIndex = 50;
      BTN_Edit.UseVisualStyleBackColor = false;
      BTN_Edit.Click += new System.EventHandler(BTN_Edit_Click);
      CBX_PrefixSpecificity.AutoSizeDropDown = true;
      CBX_PrefixSpecificity.DisabledBackColor = System.Drawing.SystemColors.Window;
      CBX_PrefixSpecificity.DisabledForeColor = System.Drawing.SystemColors.WindowText;
      CBX_PrefixSpecificity.DisplayMember = "Text";
      CBX_PrefixSpecificity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      CBX_PrefixSpecificity.DropDownHeight = 200;
      CBX_PrefixSpecificity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      CBX_PrefixSpecificity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      CBX_PrefixSpecificity.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
      CBX_PrefixSpecificity.ForeColor = System.Drawing.Color.Black;
      CBX_PrefixSpecificity.FormattingEnabled = true;
      CBX_PrefixSpecificity.IntegralHeight = false;
      CBX_PrefixSpecificity.IsStandalone = false;
      CBX_PrefixSpecificity.ItemHeight = 15;
      CBX_PrefixSpecificity.Location = new System.Drawing.Point(15, 19);
      CBX_PrefixSpecificity.MaxDropDownItems = 60;
      CBX_PrefixSpecificity.Name = "CBX_PrefixSpecificity";
      CBX_PrefixSpecificity.Size = new System.Drawing.Size(94, 21);
      CBX_PrefixSpecificity.TabIndex = 49;
      CBX_PrefixSpecificity.SelectedIndexChanged += new System.EventHandler(CBX_PrefixSpecificity_SelectedIndexChanged);
      TXT_Description.BackColor = System.Drawing.SystemColors.Window;
      TXT_Description.Enabled = false;
      TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
      TXT_Description.Location = new System.Drawing.Point(15, 48);
      TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
      TXT_Description.Name = "TXT_Description";
      TXT_Description.Size = new System.Drawing.Size(393, 20);
      TXT_Description.TabIndex = 48;
      TXT_Description.WordWrap = false;
      BT_PickerSpecificity.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      BT_PickerSpecificity.BackColor = System.Drawing.Color.Transparent;
      BT_PickerSpecificity.Location = new System.Drawing.Point(414, 19);
      BT_PickerSpecificity.Name = "BT_PickerSpecificity";
      BT_PickerSpecificity.Size = new System.Drawing.Size(20, 20);
      BT_PickerSpecificity.TabIndex = 45;
      BT_PickerSpecificity.UseVisualStyleBackColor = false;
      BT_PickerSpecificity.Click += new System.EventHandler(BT_PickerSpecificity_Click);
      TXT_CodeCalcTableFromDb.BackColor = System.Drawing.SystemColors.Window;
      TXT_CodeCalcTableFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
      TXT_CodeCalcTableFromDb.Location = new System.Drawing.Point(116, 19);
      TXT_CodeCalcTableFromDb.MaxLength = 50;
      TXT_CodeCalcTableFromDb.MinimumSize = new System.Drawing.Size(4, 20);
      TXT_CodeCalcTableFromDb.Name = "TXT_CodeCalcTableFromDb";
      TXT_CodeCalcTableFromDb.Size = new System.Drawing.Size(292, 20);
      TXT_CodeCalcTableFromDb.TabIndex = 47;
      TXT_CodeCalcTableFromDb.WordWrap = false;
      TXT_CodeCalcTableFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(TXT_CodeCalcTableFromDb_KeyUp);
      PNL_Color.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      PNL_Color.Location = new System.Drawing.Point(285, 37);
      PNL_Color.Margin = new System.Windows.Forms.Padding(0);
      PNL_Color.MaximumSize = new System.Drawing.Size(41, 20);
      PNL_Color.MinimumSize = new System.Drawing.Size(41, 20);
      PNL_Color.Name = "PNL_Color";
      PNL_Color.Size = new System.Drawing.Size(41, 20);
      PNL_Color.TabIndex = 58;
      PNL_Color.Text = "Color";
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackColor = System.Drawing.SystemColors.Window;
      ClientSize = new System.Drawing.Size(489, 148);
      Controls.Add(PNL_Receptor);
      ForeColor = System.Drawing.SystemColors.WindowText;
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new System.Drawing.Size(300, 150);
      Name = "Dlg_WF_SelectSpecificity";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "Specificity article selection";
      FormClosing += new System.Windows.Forms.FormClosingEventHandler(Dlg_WF_SelectSpecificity_FormClosing);
      Load += new System.EventHandler(Dlg_WF_SelectSpecificity_Load);
      PNL_Receptor.ResumeLayout(false);
      panel1.ResumeLayout(false);
      GBX_SelectSpecificity.ResumeLayout(false);
      GBX_SelectSpecificity.PerformLayout();
      ResumeLayout(false);
    }


    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Managed resources are released only on an explicit dispose. The finally block still runs
      // base.Dispose(true) if DisposeManagedResources throws.
      if (disposing) {
        try {
          this.DisposeManagedResources();
        } finally {
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }
  }
}
