/*
 * Hosts a native 3D view inside a WinForms control and passes painting, mouse rotation and
 * visibility changes to it through unmanaged pointers. Native calls are guarded by a non-null
 * check on view3D, and on visibility changes by a check on model as well. ReleaseNative frees both
 * native objects and nulls the fields, and both disposal paths reach it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WindLoad
{
	public class CTR_View3D : global::System.Windows.Forms.UserControl
	{
		private Container components;

		/// <summary>
		/// Unmanaged objects freed in ReleaseNative; null means the object is not present.
		/// </summary>
		private unsafe CView3D* view3D;

		private unsafe CModel* model;

		private bool mouseDown;

		private int iLastMX;

		private int iLastMY;

		private float fW;

		private float fH;

		private float fD;

		public CTR_View3D()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Width, height and depth of the building sketch, in metres; each change redraws it.
		/// </summary>
		public void SetW(float w)
		{
			this.fW = w;
			this.Invalidate();
		}

		public void SetH(float h)
		{
			this.fH = h;
			this.Invalidate();
		}

		public void SetD(float d)
		{
			this.fD = d;
			this.Invalidate();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
					this.ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			this.ReleaseNative();
		}

		/// <summary>
		/// Nulling each field after freeing it makes a second call do nothing.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			CView3D* ptr = this.view3D;
			if (ptr != null)
			{
				Module1.tw(ptr);
				NativeModule.Delete((void*)ptr, 264uL);
			}
			this.view3D = null;
			CModel* modelPtr = this.model;
			if (modelPtr != null)
			{
				Module1.xs(modelPtr);
				NativeModule.Delete((void*)modelPtr, 116088uL);
			}
			this.model = null;
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.ForeColor = SystemColors.WindowText;
			this.Name = "CTR_View3D";
			this.Size = new Size(132, 105);
			this.ResumeLayout(false);
		}

		protected override unsafe void OnPaint(PaintEventArgs e)
		{
			CView3D* ptr = this.view3D;
			if ((ulong)ptr != 0UL)
			{
				Module1.ua(ptr);
				Module1.tz(this.view3D);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.mouseDown = true;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.mouseDown = false;
		}

		protected override unsafe void OnMouseMove(MouseEventArgs e)
		{
			if (this.mouseDown && (ulong)this.view3D != 0UL)
			{
				// Vertical movement is passed first and horizontal second, each scaled by 0.01; a
				// 50-pixel drag to the right passes 0 and 0.5.
				Module1.ub(this.view3D, (e.Y - this.iLastMY) * 0.01f, (e.X - this.iLastMX) * 0.01f);
				Module1.ua(this.view3D);
				Module1.tz(this.view3D);
			}
			// Recorded on every move, so the first step of a drag is measured from the last hover
			// position.
			this.iLastMX = e.X;
			this.iLastMY = e.Y;
		}

		protected override void OnCreateControl()
		{
		}

		protected override unsafe void OnHandleDestroyed(EventArgs e)
		{
			CView3D* ptr = this.view3D;
			if ((ulong)ptr != 0UL)
			{
				Module1.ty(ptr);
			}
		}

		protected override unsafe void OnVisibleChanged(EventArgs e)
		{
			// Attaches the view to this control's current window handle and model, then finishes
			// with the same pair of calls as OnPaint.
			if ((ulong)this.view3D != 0UL && (ulong)this.model != 0UL)
			{
				Module1.ty(this.view3D);
				Module1.tx(this.view3D, (HWND__*)this.Handle.ToPointer(), false);
				Module1.uc(this.view3D, this.model);
				Module1.ua(this.view3D);
				Module1.tz(this.view3D);
			}
		}
	}
}
