using System;
using System.Drawing;
using Kernel.dotnet;

/// <summary>
/// The drawing side of the view: its native view state (coordinate system, view, rotation
/// sphere points, mouse point), made when the view is built and freed with it, and the painting
/// of a drawing or a construction, which the kernel's renderer does on the view's device context.
/// </summary>
public partial class Dlg_WU_DrawView
{
	private unsafe void Initialize()
	{
		InitializeComponent();
		m_pCsys = (H_CsysOn3D*)NativeHeap.Block(sizeof(H_CsysOn3D));
		m_pViewD = (H_ViewD*)NativeHeap.Block(sizeof(H_ViewD));
		m_FirstSpherePnt = (H_Point3D*)NativeHeap.Block(sizeof(H_Point3D));
		m_SecondSpherePnt = (H_Point3D*)NativeHeap.Block(sizeof(H_Point3D));
		m_CurrentMousePnt = (H_Point2D*)NativeHeap.Block(sizeof(H_Point2D));
		m_viewWnd = Module1.CreateViewWnd(m_rendererType);
		m_pDrawing = null;
		m_pCustomRenderer = null;
		kx = 1.0;
		ky = 1.0;
		m_dCurrZoomFactor = 1.0;
		m_bShowCoordSys = true;
		m_RotationIsInit = false;
	}

	/// <summary>Frees the native view state that Initialize made.</summary>
	private unsafe void tyx()
	{
		NativeHeap.Free(m_pCsys);
		NativeHeap.Free(m_pViewD);
		NativeHeap.Free(m_FirstSpherePnt);
		NativeHeap.Free(m_SecondSpherePnt);
		NativeHeap.Free(m_CurrentMousePnt);
		m_pCsys = null;
		m_pViewD = null;
		m_FirstSpherePnt = null;
		m_SecondSpherePnt = null;
		m_CurrentMousePnt = null;
	}

	/// <summary>
	/// The point of the rotation sphere under a window point: the point's offset from the view's
	/// middle, in sphere radii, lifted onto the sphere (or onto its rim when outside it).
	/// </summary>
	private unsafe void CalcSpherePnt(H_Point3D* target, CPoint* point, H_ViewD* vw_d)
	{
		double radius = get_SphereRad(vw_d);
		if (radius <= 0.0)
			radius = Math.Max(1, Math.Min(Width, Height)) * 0.5 / Math.Cos(Math.PI / 4.0);
		double x = (((int*)point)[0] - Width * 0.5) / radius;
		double y = (Height * 0.5 - ((int*)point)[1]) / radius;
		double d2 = x * x + y * y;
		double z;
		if (d2 <= 1.0)
		{
			z = Math.Sqrt(1.0 - d2);
		}
		else
		{
			double d = Math.Sqrt(d2);
			x /= d;
			y /= d;
			z = 0.0;
		}
		Module1.kuh(target, x, y, z);
		m_RotationIsInit = true;
		GC.KeepAlive(this);
	}

	public unsafe void UpdateDrawing(H_Drawing* pDrawing, Graphics graphics)
	{
		Graphics g = BeginDraw(graphics);
		IntPtr hdc = g.GetHdc();
		try { Module1.DrawDrawing(m_viewWnd, pDrawing, m_pViewD, hdc, ClientSize.Width, ClientSize.Height, m_bHiddenMode); }
		finally { EndDraw(g, hdc, graphics); }
	}

	public unsafe void UpdateDrawing(H_Construction* pConstruction, Graphics graphics)
	{
		Graphics g = BeginDraw(graphics);
		IntPtr hdc = g.GetHdc();
		try { Module1.DrawConstruction(m_viewWnd, pConstruction, m_pViewD, hdc, ClientSize.Width, ClientSize.Height, m_bHiddenMode); }
		finally { EndDraw(g, hdc, graphics); }
	}

	public unsafe void UpdateDrawingIPA(H_Drawing* pDrawing, Graphics graphics)
	{
		UpdateDrawingIPA(default(CPoint), pDrawing, 0, graphics);
	}

	/// <summary>
	/// The interactive view of a drawing at the present zoom; the mode tells the renderer what
	/// changed (3: the zoom around the given point).
	/// </summary>
	public unsafe void UpdateDrawingIPA(CPoint point, H_Drawing* pDrawing, int mode, Graphics graphics)
	{
		Graphics g = BeginDraw(graphics);
		IntPtr hdc = g.GetHdc();
		try { Module1.DrawDrawingInteractive(m_viewWnd, pDrawing, m_pViewD, hdc, ClientSize.Width, ClientSize.Height, &point, mode, m_dCurrZoomFactor); }
		finally { EndDraw(g, hdc, graphics); }
	}

	// The view is cleared for the renderer, which draws on its device context; without the
	// Graphics of a paint event the view's own is used, and released after.
	private Graphics BeginDraw(Graphics graphics)
	{
		Graphics g = graphics ?? CreateGraphics();
		g.Clear(BackColor);
		kx = ClientSize.Width > 0 ? 1.0 / ClientSize.Width : 1.0;
		ky = ClientSize.Height > 0 ? 1.0 / ClientSize.Height : 1.0;
		return g;
	}

	private void EndDraw(Graphics g, IntPtr hdc, Graphics graphics)
	{
		g.ReleaseHdc(hdc);
		if (graphics == null)
			g.Dispose();
		GC.KeepAlive(this);
	}
}
