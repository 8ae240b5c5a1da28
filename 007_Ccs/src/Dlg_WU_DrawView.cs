/*
 * A WinForms user control that paints either a native construction or a native drawing, both held
 * as raw pointers, on its Paint event. Callers first hand it a construction via SetConstruction or
 * a drawing via SetDrawing, plus optional view flags, a renderer type and a custom renderer. Each
 * paint picks one source and a double-buffering mode, then calls UpdateDrawing or UpdateDrawingIPA
 * with the event's Graphics. SuspendPaint and ResumePaint detach and reattach that handler, and
 * disposal runs ReleaseManagedResources before the base control is disposed.
 */
using System;
using Ccs;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel.dotnet;
using System.Drawing;
using Presentation.Model.Velranex;

public partial class Dlg_WU_DrawView : System.Windows.Forms.UserControl
{
	private unsafe H_CsysOn3D* m_pCsys;

	private unsafe H_Drawing* m_pDrawing;

	private double kx;

	private double ky;

	private double dCenterx;

	private double dCentery;

	private double dCenterz;

	private unsafe H_ViewD* m_pViewD;

	private double m_dTurnPhi;

	private double m_dTurnDelta;

	private double m_dTurnPsi;

	/// <summary>
	/// Filled by CalcSpherePnt through set_FirstSpherePnt; m_SecondSpherePnt is filled the same way
	/// through set_SecondSpherePnt.
	/// </summary>
	private unsafe H_Point3D* m_FirstSpherePnt;

	private unsafe H_Point3D* m_SecondSpherePnt;

	private bool m_RotationIsInit;

	private bool m_PlaneRotation;

	private bool m_IsMouseDown;

	private bool m_isInIPAView;

	private unsafe H_ViewWnd* m_viewWnd;

	private bool m_bShowMouseAxisLines;

	private bool m_bHiddenMode;

	private bool m_bShowCoordSys;

	private unsafe H_Point2D* m_CurrentMousePnt;

	private double m_dCurrZoomFactor;

	private E_RendererType m_rendererType;

	private unsafe H_ViewRenderer* m_pCustomRenderer;

	private bool m_bUseOutlineDrawing;

	private global::System.ComponentModel.Container components;

	private HN_Construction m_Construction;

	public Dlg_WU_DrawView(E_RendererType m_rendererType)
	{
		// The renderer type is stored before Initialize runs, so Initialize can read it.
		this.m_rendererType = m_rendererType;
		bool constructed = false;
		try
		{
			Initialize();
			constructed = true;
		}
		finally
		{
			// If Initialize threw, the partly built control is disposed before the exception
			// leaves the constructor.
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	public Dlg_WU_DrawView()
	{
		// The zero value of E_RendererType is used when no renderer type is given.
		m_rendererType = default(E_RendererType);
		bool constructed = false;
		try
		{
			Initialize();
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	public unsafe void SetDrawing(H_Drawing* pDrawing)
	{
		m_pDrawing = pDrawing;
		H_ViewRenderer* ptr = m_pCustomRenderer;
		// A custom renderer is told about the drawing only at this point, so SetCustomRenderer
		// should be called before SetDrawing.
		if (ptr != null)
		{
			H_Drawing* p = pDrawing;
			Module1.qcd(ptr, p);
		}
		// Keeps this control reachable until the native call above has returned.
		GC.KeepAlive(this);
	}

	public void SetConstruction(HN_Construction aConstruction)
	{
		m_Construction = aConstruction;
	}

	public unsafe void UpdateDrawing(H_Drawing* pDrawing)
	{
		// A null Graphics is passed because no paint event supplies one here.
		UpdateDrawing(pDrawing, null);
	}

	public unsafe void InitCsys(H_CsysOn3D* Csys)
	{
		Module1.nvl(m_pCsys, Csys);
		GC.KeepAlive(this);
	}

	public void Clean()
	{
		// A temporary Graphics is used to clear to BackColor, and it is disposed afterwards.
		Graphics val = this.CreateGraphics();
		Color backColor = this.BackColor;
		val.Clear(backColor);
		if (val != null)
		{
			val.Dispose();
		}
		GC.KeepAlive(this);
	}

	public double WinXCoeficient()
	{
		return kx;
	}

	public double WinYCoeficient()
	{
		return ky;
	}

	public unsafe void GetCenter(H_Point3D* pnt)
	{
		Module1.kuh(pnt, dCenterx, dCentery, dCenterz);
		GC.KeepAlive(this);
	}

	public unsafe H_Drawing* GetDrawing()
	{
		return m_pDrawing;
	}

	public unsafe double get_SphereRad(H_ViewD* vw_d)
	{
		// Halves the value from Module1.mwj and divides by cos(π/4) ≈ 0.7071; for example 100
		// gives 50 / 0.7071 ≈ 70.71.
		double result = Module1.mwj(vw_d) * 0.5 / Math.Cos(Math.PI / 4.0);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void set_FirstSpherePnt(CPoint* point, H_ViewD* vw_d)
	{
		CalcSpherePnt(m_FirstSpherePnt, point, vw_d);
	}

	public unsafe void set_SecondSpherePnt(CPoint* point, H_ViewD* vw_d)
	{
		CalcSpherePnt(m_SecondSpherePnt, point, vw_d);
	}

	public void SetIsMouseDown([MarshalAs(UnmanagedType.U1)] bool IsDown)
	{
		m_IsMouseDown = IsDown;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsMouseDown()
	{
		return m_IsMouseDown;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetIsInIPAView()
	{
		return m_isInIPAView;
	}

	public void SetIsInIPAView([MarshalAs(UnmanagedType.U1)] bool value)
	{
		m_isInIPAView = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetShowMouseAxisLines()
	{
		return m_bShowMouseAxisLines;
	}

	public void SetShowMouseAxisLines([MarshalAs(UnmanagedType.U1)] bool showMouseAxisLines)
	{
		m_bShowMouseAxisLines = showMouseAxisLines;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetHiddenMode()
	{
		return m_bHiddenMode;
	}

	public void SetHiddenMode([MarshalAs(UnmanagedType.U1)] bool hm)
	{
		m_bHiddenMode = hm;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetShowCoordSys()
	{
		return m_bShowCoordSys;
	}

	public void SetShowCoordSys([MarshalAs(UnmanagedType.U1)] bool hm)
	{
		m_bShowCoordSys = hm;
	}

	public unsafe void AdaptZoomState(CPoint Pnt, double step)
	{
		// The step may be negative; for example 1.0 plus -0.25 gives 0.75, and the view is then
		// redrawn through UpdateDrawingIPA.
		m_dCurrZoomFactor = m_dCurrZoomFactor + step;
		UpdateDrawingIPA(Pnt, GetDrawing(), 3, null);
	}

	public E_RendererType GetRendererType()
	{
		return m_rendererType;
	}

	public unsafe void SetRendererType(E_RendererType rendererType)
	{
		m_rendererType = rendererType;
		// The new type is also forwarded to the native view window.
		Module1.lxk(m_viewWnd, rendererType);
		GC.KeepAlive(this);
	}

	public unsafe H_ViewRenderer* GetCustomRenderer()
	{
		return m_pCustomRenderer;
	}

	public unsafe void SetCustomRenderer(H_ViewRenderer* renderer)
	{
		// This only stores the pointer and does not pass it the current drawing.
		m_pCustomRenderer = renderer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool GetUseOutlineDrawing()
	{
		return m_bUseOutlineDrawing;
	}

	public void SetUseOutlineDrawing([MarshalAs(UnmanagedType.U1)] bool UseOldr)
	{
		m_bUseOutlineDrawing = UseOldr;
	}

	public void SuspendPaint()
	{
		// Each ResumePaint adds a subscription, so calls must be paired with this one to avoid
		// painting twice per event.
		Paint -= new global::System.Windows.Forms.PaintEventHandler(HMC_DrawView_Paint);
	}

	public void ResumePaint()
	{
		Paint += new global::System.Windows.Forms.PaintEventHandler(HMC_DrawView_Paint);
		// Forces a repaint of whatever was skipped while painting was suspended.
		this.Invalidate();
	}

	private void ReleaseManagedResources()
	{
		global::System.ComponentModel.IContainer components = this.components;
		if (components != null)
		{
			components.Dispose();
		}
		// tyx runs after the designer container has been disposed.
		tyx();
	}

	protected override void OnResize(global::System.EventArgs e)
	{
		// The whole client area is invalidated, so a resize redraws everything and not just the
		// newly exposed strip.
		this.Invalidate();
		base.OnResize(e);
	}

	private void InitializeComponent()
	{
		((global::System.Windows.Forms.Control)this).SuspendLayout();
		global::System.Drawing.Color backColor = default(global::System.Drawing.Color);
		global::System.Drawing.SizeF sizeF = new global::System.Drawing.SizeF(6f, 13f);
		((global::System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = sizeF;
		((global::System.Windows.Forms.ContainerControl)this).AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		AutoValidate = global::System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
		backColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
		((global::System.Windows.Forms.Control)this).BackColor = backColor;
		((global::System.Windows.Forms.Control)this).Name = "Dlg_WU_DrawView";
		((global::System.Windows.Forms.Control)this).Paint += new global::System.Windows.Forms.PaintEventHandler(HMC_DrawView_Paint);
		((global::System.Windows.Forms.Control)this).ResumeLayout(false);
	}

	private unsafe void HMC_DrawView_Paint(object sender, global::System.Windows.Forms.PaintEventArgs e)
	{
		// A construction takes priority, and m_pDrawing is painted only when no construction is
		// set.
		HN_Construction construction = m_Construction;
		if (construction != null)
		{
			H_Construction* construction2 = construction.Construction;
			if (construction2 != null)
			{
				if (this.DoubleBuffered)
				{
					this.DoubleBuffered = false;
				}
				// If Module1.qcc returns non-null, the construction itself is painted; otherwise
				// the drawing taken from Module1.lid is painted.
				if (Module1.qcc(construction2) != null)
				{
					UpdateDrawing(construction2, e.Graphics);
				}
				else
				{
					H_Drawing* drawSec = Module1.lid(construction2);
					UpdateDrawing(drawSec, e.Graphics);
				}
			}
		}
		else if (m_pDrawing != null)
		{
			if (m_isInIPAView)
			{
				// In the IPA view, the DirectX renderer paints with double buffering off and the
				// other renderers with it on; outside the IPA view it is always on.
				if (GetRendererType() == E_RendererType.E_RenderType_DirectX)
				{
					if (this.DoubleBuffered)
					{
						this.DoubleBuffered = false;
					}
				}
				else if (!this.DoubleBuffered)
				{
					this.DoubleBuffered = true;
				}
				UpdateDrawingIPA(m_pDrawing, e.Graphics);
			}
			else
			{
				if (!this.DoubleBuffered)
				{
					this.DoubleBuffered = true;
				}
				UpdateDrawing(m_pDrawing, e.Graphics);
			}
		}
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The finally blocks make sure the base control is disposed even if releasing resources
		// throws. A finalizer call (disposing false) runs only tyx and skips the designer
		// container.
		if (disposing)
		{
			try
			{
				ReleaseManagedResources();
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
				tyx();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
