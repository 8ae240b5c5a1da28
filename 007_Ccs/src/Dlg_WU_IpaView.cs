/*
 * A WinForms view draws a 3D scene through a native renderer context that is made once the window
 * handle exists. The context's viewport follows the control's size, and the context is released on
 * dispose or finalization. Dragging the mouse rotates or translates the scene depending on the
 * mode flags, and the wheel zooms. Each of these changes re-renders at once, as do Paint and
 * Render. Most fields are plain view state read and written through get/set pairs. GC.KeepAlive
 * after the native calls keeps the control reachable until each call returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class Dlg_WU_IpaView : System.Windows.Forms.UserControl
{
	public double WinXCoeficient() { return kx; }
	public double WinYCoeficient() { return ky; }
	public unsafe void GetCenter(H_Point3D* pnt)
	{
		// Copies the stored center coordinates into the caller's native point.
		NativeMethods.InitPoint3D(pnt, dCenterx, dCentery, dCenterz);
		GC.KeepAlive(this);
	}
	public bool GetShowCoordSys() { return m_bShowCoordSys; }
	public void SetShowCoordSys(bool hm) { m_bShowCoordSys = hm; }
	public bool GetUseOutlineDrawing() { return m_bUseOutlineDrawing; }
	public void SetUseOutlineDrawing(bool UseOldr) { m_bUseOutlineDrawing = UseOldr; }
	public modif_type TransformStatus() { return m_TransStatus; }
	public void SetTransformStatus(modif_type newType) { m_TransStatus = newType; }
	public bool GetShowMouseAxisLines() { return m_bShowMouseAxisLines; }
	public void SetShowMouseAxisLines(bool showAxisLines) { m_bShowMouseAxisLines = showAxisLines; }
	public unsafe void SetProfileDrawingVisibility(int profileId, bool visible)
	{
		NativeMethods.SetProfileVisibility(this._openglContext, profileId, visible);
		GC.KeepAlive(this);
	}
	public unsafe void PrepareProfileDrawingList(int profileId)
	{
		NativeMethods.PrepareProfileList(this._openglContext, profileId);
		// The profile's list is rebuilt and the scene is redrawn right away, so the change shows
		// without waiting for a Paint.
		NativeMethods.RenderScene(this._openglContext);
		GC.KeepAlive(this);
	}

	public void SetInRotateMode(bool value)
	{
		m_bInRotateMode = value;
	}
	public void SetInTranslateMode(bool value)
	{
		m_bInTranslateMode = value;
	}


	protected override void Dispose(bool disposing)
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
				// On the finalizer path only the native context is released, and the managed
				// components are left alone.
				this.ReleaseOpenGlContext();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	private void DisposeComponents()
	{
		System.ComponentModel.Container container = this.components;
		if (container != null)
		{
			container.Dispose();
		}
		this.ReleaseOpenGlContext();
	}

	private unsafe void ReleaseOpenGlContext()
	{
		PrivateImplementation* openglContext = this._openglContext;
		if (openglContext != null)
		{
			NativeMethods.DestroyContext(openglContext);
			// The renderer tears the context down before its memory is freed. Nulling the field
			// makes a second release do nothing.
			NativeMethods.delete((void*)openglContext, 1208uL);
			this._openglContext = null;
		}
		GC.KeepAlive(this);
	}

	protected unsafe override void OnSizeChanged(System.EventArgs e)
	{
		// Size changes before the handle exists are skipped, and OnHandleCreated sets the viewport
		// once the context is made.
		if (this._openglContext != null)
		{
			NativeMethods.ResizeViewport(this._openglContext, base.Width, base.Height);
		}
		base.OnSizeChanged(e);
	}

	private void InitializeComponent()
	{
		base.SuspendLayout();
		SizeF promotedSizeF = new SizeF(6f, 13f);
		base.AutoScaleDimensions = promotedSizeF;
		AutoScaleMode promotedFont = AutoScaleMode.Font;
		base.AutoScaleMode = promotedFont;
		AutoValidate promotedPreventFocusChange = AutoValidate.EnablePreventFocusChange;
		base.AutoValidate = promotedPreventFocusChange;
		Color promotedWhite = Color.White;
		this.BackColor = promotedWhite;
		this.Name = "Dlg_WU_IpaView";
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.RenderView);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
		this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
		this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
		this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
		base.ResumeLayout(false);
	}

	private unsafe void RenderView(object sender, PaintEventArgs e)
	{
		NativeMethods.RenderScene(this._openglContext);
		GC.KeepAlive(this);
	}

	public unsafe void Render()
	{
		NativeMethods.RenderScene(this._openglContext);
		GC.KeepAlive(this);
	}
	private double kx;
	private double ky;
	private double dCenterx;
	private double dCentery;
	private double dCenterz;
	private bool m_bShowCoordSys;
	private bool m_RotationIsInit;
	private bool m_PlaneRotation;
	private bool m_bUseOutlineDrawing;
	private bool m_bInRotateMode;
	private bool m_bInTranslateMode;
	private int m_nMode;
	private int m_nMessage;
	private bool m_bSelectObjects;
	private bool m_bMultiSelect;
	private unsafe HICON__* m_hCursor;
	private E_ViewCrossSectionDirection m_CrossDir;
	private modif_type m_TransStatus;
	private unsafe CRect* m_SelectRect;
	private double m_dSelRectWidth;
	private HG_JOB_TYPE m_nCurrType;
	private unsafe W_ZOOM_FRAME* m_pZoomFrame;
	private bool m_bSelectZoomFrame;
	private bool m_bSelectOnlyOne;
	private bool m_bShowMouseAxisLines;
	private unsafe PrivateImplementation* _openglContext;
	private System.ComponentModel.Container components;

	private Point m_LastMousePosition;

	public Dlg_WU_IpaView()
	{
		InitializeComponent();
	}

	/// <summary>The native renderer's context is made for the window once it has a handle.</summary>
	protected unsafe override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		// The guard ensures that a context is made only when none is held.
		if (this._openglContext == null)
		{
			this._openglContext = NativeMethods.CreateContext((void*)base.Handle);
			NativeMethods.ResizeViewport(this._openglContext, base.Width, base.Height);
		}
	}

	private void OnMouseDown(object sender, MouseEventArgs e)
	{
		m_LastMousePosition = e.Location;
		// A rotation counts as started only if rotate mode was on when the button went down.
		m_RotationIsInit = m_bInRotateMode;
		// Taking focus lets the control receive the wheel events that follow.
		base.Focus();
	}

	private void OnMouseUp(object sender, MouseEventArgs e)
	{
		m_RotationIsInit = false;
	}

	/// <summary>
	/// Dragging with a button down turns the scene in rotate mode and moves it in translate mode,
	/// by the distance the mouse went since the last move.
	/// </summary>
	private unsafe void OnMouseMove(object sender, MouseEventArgs e)
	{
		// Any pressed button drags. Without a context, or with neither mode on, only the last
		// position is updated.
		if (e.Button != MouseButtons.None && this._openglContext != null && (m_bInRotateMode || m_bInTranslateMode))
		{
			// For example, from a last point of (100, 50) to (104, 47) the deltas are dx = 4 and
			// dy = -3.
			int dx = e.X - m_LastMousePosition.X;
			int dy = e.Y - m_LastMousePosition.Y;
			// When both modes are on, rotation takes precedence.
			if (m_bInRotateMode)
				NativeMethods.RotateScene(this._openglContext, dx, dy);
			else
				NativeMethods.TranslateScene(this._openglContext, dx, dy);
			NativeMethods.RenderScene(this._openglContext);
		}
		// The position is updated on every move, so a new drag measures from the point where it
		// started rather than from where the last drag ended.
		m_LastMousePosition = e.Location;
		GC.KeepAlive(this);
	}

	/// <summary>The wheel zooms in (forward) or out (backward) by a tenth a notch.</summary>
	private unsafe void OnMouseWheel(object sender, MouseEventArgs e)
	{
		if (this._openglContext != null && e.Delta != 0)
		{
			// Only the sign of the delta counts: 120 or 240 both give a factor of 1.1, and -120
			// gives 1 / 1.1, about 0.909.
			NativeMethods.ZoomScene(this._openglContext, e.Delta > 0 ? 1.1 : 1.0 / 1.1);
			NativeMethods.RenderScene(this._openglContext);
		}
		GC.KeepAlive(this);
	}

	/// <summary>Drops any zoom window and shows the whole scene again.</summary>
	public unsafe void ResetZoomState()
	{
		// Clearing the frame flag and pointer means a later zoom-frame selection starts empty.
		m_bSelectZoomFrame = false;
		m_pZoomFrame = null;
		if (this._openglContext != null)
		{
			NativeMethods.ResetView(this._openglContext);
			NativeMethods.RenderScene(this._openglContext);
		}
		GC.KeepAlive(this);
	}
}
