/*
 * Hosts the rich-text editor control in a form with OK and Cancel buttons and reads the edited
 * remark back from that control. The constructor builds the controls, swaps the placeholder
 * captions for translated ones, hands the control the starting texts and the manager, and hides
 * its editor button. Both getters ask the control for the text, either as stored or without its
 * rich-text format.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Database;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Translation;

namespace Ccs
{
	public partial class Dlg_WF_RtfEditor : System.Windows.Forms.Form
	{
		public unsafe Dlg_WF_RtfEditor(SelectionValue* sCommentMFC, string sComment, HN_Manager aManager)
		{
			bool success = false;
			try
			{
				InitializeComponent();
				translate();
				wuRtEditor.SetTexts(sCommentMFC, sComment);
				wuRtEditor.Manager = aManager;
				wuRtEditor.HideButtonEditor();
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				// A throw in any step above skips success = true, so the form is disposed before
				// the exception leaves the constructor.
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}


		public string GetRemark()
		{
			string result = wuRtEditor.GetRemark();
			GC.KeepAlive(this);
			return result;
		}


		public string GetRemarkWithoutRftFormat()
		{
			string result = wuRtEditor.GetRemarkWithoutRftFormat();
			GC.KeepAlive(this);
			return result;
		}


		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Managed_Dispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		Dlg_WU_RtEditor wuRtEditor;
		IContainer components;
		System.Windows.Forms.Button btnCancel;
		System.Windows.Forms.Button btnOK;
		private void Managed_Dispose()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void translate()
		{
			HN_Translation htrans = new HN_Translation("WU_RTEDIT");
			// Each Get pairs an index in the WU_RTEDIT table with the same placeholder the
			// designer set, so translate has to run after InitializeComponent.
			this.Text = htrans.Get(0, "__Text Editor");
			this.btnOK.Text = htrans.Get(16, "__OK");
			this.btnCancel.Text = htrans.Get(17, "__Cancel");
			var d = htrans as IDisposable;
			if (d != null) { d.Dispose(); }
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			this.wuRtEditor = new Ccs.Dlg_WU_RtEditor();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// wuRtEditor
			// 
			this.wuRtEditor.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.wuRtEditor.Location = new System.Drawing.Point(5, 0);
			this.wuRtEditor.Name = "wuRtEditor";
			this.wuRtEditor.Size = new System.Drawing.Size(788, 559);
			this.wuRtEditor.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(713, 565);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "__Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(632, 565);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "__OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// Dlg_WF_RtfEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.wuRtEditor);
			this.MinimumSize = new System.Drawing.Size(600, 200);
			this.MinimizeBox = false;
			this.Name = "Dlg_WF_RtfEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "__Text Editor";
			this.ResumeLayout(false);
		}
	}
}
