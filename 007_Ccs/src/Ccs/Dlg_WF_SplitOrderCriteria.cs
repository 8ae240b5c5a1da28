/*
 * Shows a resizable dialog whose upper area hosts a Dlg_WU_SplitOrderCriteria control, built over
 * the criteria pointer passed in, above a bar with OK and Cancel buttons. The constructor builds
 * the designer controls first, then docks the criteria control into its panel, then replaces the
 * captions from translation tables. OK closes with DialogResult.Yes and Cancel with No, and the
 * closing handler calls the control's SaveControlsToObjects only for Yes.
 */
using System;
using System.Windows.Forms;
using Kernel.dotnet.Translation;
using Presentation.WPF;


namespace Ccs;

public class Dlg_WF_SplitOrderCriteria : Form
{
	private HN_Manager m_pManager;

	private Dlg_WU_SplitOrderCriteria m_rDlg_WU_SplitOrderCriteria;

	private Panel PNL_OkCancel;

	private Button BT_Cancel;

	private Button BT_Ok;

	private Panel PNL_ReceptorCriteria;

	private System.ComponentModel.IContainer components;

	/// <summary>Edits the split criteria in place, in the criteria control that fills the window.</summary>
	public unsafe Dlg_WF_SplitOrderCriteria(H_SplitOrderCriteria* aSplitOrderCriteria, HN_Manager aManager)
	{
		m_pManager = aManager;
		InitializeComponent();
		// This must follow InitializeComponent, which creates the panel that receives this
		// control.
		m_rDlg_WU_SplitOrderCriteria = new Dlg_WU_SplitOrderCriteria(aSplitOrderCriteria, aManager);
		m_rDlg_WU_SplitOrderCriteria.Dock = DockStyle.Fill;
		PNL_ReceptorCriteria.Controls.Add(m_rDlg_WU_SplitOrderCriteria);
		Translate();
	}

	private void Translate()
	{
		HN_Translation translation = new HN_Translation("WF_SPLITOR");
		base.Text = translation.Get(0, base.Text);
		HN_Translation translation2 = new HN_Translation("BUTT_TXT");
		BT_Ok.Text = translation2.Get(1, BT_Ok.Text);
		BT_Cancel.Text = translation2.Get(2, BT_Cancel.Text);
		if (translation2 is IDisposable disposable)
		{
			disposable.Dispose();
		}
		if (translation is IDisposable disposable2)
		{
			disposable2.Dispose();
		}
		GC.KeepAlive(this);
	}//in class Dlg_WF_SplitOrderCriteria:Form

	/// <summary>
	/// Yes comes from the OK button, which is also the accept button for Enter; Cancel and Escape
	/// give No, so the criteria control is not saved.
	/// </summary>
	private void Dlg_WF_SplitOrderCriteria_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (base.DialogResult == DialogResult.Yes)
		{
			m_rDlg_WU_SplitOrderCriteria.SaveControlsToObjects();
		}
		GC.KeepAlive(this);
	}//in class Dlg_WF_SplitOrderCriteria:Form

	private void DisposeComponents()
	{
		System.ComponentModel.IContainer components = this.components;
		if (components != null)
		{
			components.Dispose();
		}
		ReleaseUnmanaged();
	}//in class Dlg_WF_SplitOrderCriteria:Form

	private void ReleaseUnmanaged()
	{
	}//in class Dlg_WF_SplitOrderCriteria:Form

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_SplitOrderCriteria));
		PNL_OkCancel = new System.Windows.Forms.Panel();
		BT_Cancel = new System.Windows.Forms.Button();
		BT_Ok = new System.Windows.Forms.Button();
		PNL_ReceptorCriteria = new System.Windows.Forms.Panel();
		PNL_OkCancel.SuspendLayout();
		base.SuspendLayout();
		PNL_OkCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		PNL_OkCancel.BackColor = System.Drawing.SystemColors.Control;
		PNL_OkCancel.Controls.Add(BT_Cancel);
		PNL_OkCancel.Controls.Add(BT_Ok);
		PNL_OkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
		PNL_OkCancel.Location = new System.Drawing.Point(0, 454);
		PNL_OkCancel.Name = "PNL_OkCancel";
		PNL_OkCancel.Size = new System.Drawing.Size(826, 35);
		PNL_OkCancel.TabIndex = 3;
		BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		BT_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		BT_Cancel.BackColor = System.Drawing.Color.Transparent;
		BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.No;
		BT_Cancel.ForeColor = System.Drawing.SystemColors.WindowText;
		BT_Cancel.Location = new System.Drawing.Point(746, 6);
		BT_Cancel.Name = "BT_Cancel";
		BT_Cancel.Size = new System.Drawing.Size(75, 23);
		BT_Cancel.TabIndex = 1;
		BT_Cancel.Text = "Cancel";
		BT_Cancel.UseVisualStyleBackColor = false;
		BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		BT_Ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		BT_Ok.BackColor = System.Drawing.Color.Transparent;
		BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
		BT_Ok.ForeColor = System.Drawing.SystemColors.WindowText;
		BT_Ok.Location = new System.Drawing.Point(665, 6);
		BT_Ok.Name = "BT_Ok";
		BT_Ok.Size = new System.Drawing.Size(75, 23);
		BT_Ok.TabIndex = 0;
		BT_Ok.Text = "Ok";
		BT_Ok.UseVisualStyleBackColor = false;
		PNL_ReceptorCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
		PNL_ReceptorCriteria.Location = new System.Drawing.Point(0, 0);
		PNL_ReceptorCriteria.Name = "PNL_ReceptorCriteria";
		PNL_ReceptorCriteria.Size = new System.Drawing.Size(826, 454);
		PNL_ReceptorCriteria.TabIndex = 4;
		base.AcceptButton = BT_Ok;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.SystemColors.Window;
		base.CancelButton = BT_Cancel;
		base.ClientSize = new System.Drawing.Size(826, 489);
		base.Controls.Add(PNL_ReceptorCriteria);
		base.Controls.Add(PNL_OkCancel);
		ForeColor = System.Drawing.SystemColors.WindowText;
		base.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
		MinimumSize = new System.Drawing.Size(600, 300);
		base.Name = "Dlg_WF_SplitOrderCriteria";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "__Split order criteria";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Dlg_WF_SplitOrderCriteria_FormClosing);
		PNL_OkCancel.ResumeLayout(false);
		base.ResumeLayout(false);
	}//in class Dlg_WF_SplitOrderCriteria:Form

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeComponents();
				// The finally still runs base.Dispose(true) after this return, and the return
				// keeps the non-disposing branch below from running.
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		try
		{
			ReleaseUnmanaged();
		}
		finally
		{
			base.Dispose(false);
		}
	}//in class Dlg_WF_SplitOrderCriteria:Form
}
