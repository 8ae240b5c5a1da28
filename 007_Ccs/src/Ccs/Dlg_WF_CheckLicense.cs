/*
 * A hidden helper form for the license check: it is fully transparent, minimized, without a
 * control box or taskbar entry, and does its work from its Shown event. When CreateNewLicense
 * finds that activation failed, it records that the program should exit and closes itself. Callers
 * read that outcome through ShouldExitProgram.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Presentation.Winforms.Ccs;

namespace Ccs
{
	public partial class Dlg_WF_CheckLicense : Form
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ShouldExitProgram()
		{
			return this._shouldExitProgram;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool CreateNewLicense(int errorCode, [MarshalAs(UnmanagedType.U1)] bool showCorruptedFile)
		{
			bool flag;
			// A false result from PopActivateProduct sets the exit flag before Close, so the flag
			// is already set when the form closes. The method then returns false; it returns true
			// only when activation succeeded.
			if (!this.PopActivateProduct(errorCode, showCorruptedFile))
			{
				this._shouldExitProgram = true;
				this.Close();
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void ReleaseComponents()
		{
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.ClientSize = new Size(417, 36);
			base.ControlBox = false;
			this.ForeColor = SystemColors.WindowText;
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "Dlg_WF_CheckLicense";
			base.Opacity = 0.0;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.WindowState = FormWindowState.Minimized;
			base.Shown += this.OnWindowShown;
			base.ResumeLayout(false);
		}

		private bool _shouldExitProgram;

		private bool _isWaitingForService;

		private Container components;
	}
}
