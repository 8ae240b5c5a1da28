/*
 * Keeps a WGL device context and rendering context together with a native camera, canvas and font,
 * and drives zooming, resizing and buffer presentation for a Windows Forms control. Wheel input
 * and the zoom calls move the camera through Module1, tell the plugin manager that the scale
 * changed, render, and then swap buffers on m_hDC. Resize makes the rendering context current
 * before the viewport and camera are updated, and then resizes the window behind the DC. The class
 * frees its native pointers in ReleaseNativeResources, and every Dispose path, including
 * Dispose(false), ends there.
 */
using System.Windows.Forms;
internal partial class COpenGlPrivate : System.IDisposable
{
    private unsafe JALDENOR_Camera* _camera;
    private MOUSE_MODE _mouseMode;
    private unsafe glm.bz* _currentPointOnScene;
    private unsafe HDC__* m_hDC;
    private unsafe HGLRC__* m_hglrc;
    private bool dragMode;
    private double oldPointX;
    private double oldPointY;
    /// <summary>
    /// Last width and height passed to SetViewPort.
    /// </summary>
    private int currW;
    private int currH;
    private unsafe JALDENOR_Scene* _scene;
    private unsafe OpenGlCanvas* _canvas;
    private double zoom;
    private UserControl _parent;
    private NativeWindow _nativeWindow;
    private unsafe JALDENOR_Group* _coordinateSytsem;
    private ScenePlugins.ScenePluginManager _pluginManager;
    private unsafe H_Font* testF;
    public bool _enableRotation;
    public bool _coordSystem;
    public bool _rotationState;
    private NativeMouseMoveHandler _nativeMouseMoveHandler;
    public MouseEventHandler OnSceneMouseDown;
    public double dx;
    public double dy;
    /// <summary>
    /// Copies the delegate to a local before the null check, so a handler removed on another thread
    /// between the check and the call cannot lead to a null invocation.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
	protected void raise_onNativeMouseMoveChanged(int value0, int value1, double value2, double value3)
    {
        NativeMouseMoveHandler val = _nativeMouseMoveHandler;
        if (val is not null)
        {
            val.Invoke(value0, value1, value2, value3);
        }
    }

    /// <summary>
    /// Hands the new size to the camera through Module1.csj, sets a viewport that covers the whole
    /// surface from the origin, and records the size. glViewport acts on the thread's current
    /// context, which Resize makes current first.
    /// </summary>
    private unsafe void SetViewPort(int width, int height)
    {
        JALDENOR_Camera* camera = _camera;
        Module1.csj(camera, @width, height);
        Module1.glViewport(0, 0, width, height);
        currW = width;
        currH = height;
    }
	public unsafe JALDENOR_Camera* GetCamera()
    {
        return _camera;
    }

	/// <summary>
	/// pluginManager must not be null, because it is stored and then used at once to receive the
	/// camera pointer.
	/// </summary>
	public unsafe void SetPluginManager(ScenePlugins.ScenePluginManager pluginManager)
    {
        _pluginManager = pluginManager;
        pluginManager.SetPointerToCamera(_camera);
    }

	public void PluginsScaleChanged()
    {
        ScenePlugins.ScenePluginManager val = _pluginManager;
        if (val is not null)
        {
            val.OnScaleChanged();
        }
    }

	public void SetMouseMode(MOUSE_MODE mouseMode)
    {
        _mouseMode = mouseMode;
    }

	public MOUSE_MODE GetMouseMode()
    {
        return _mouseMode;
    }

	public unsafe JALDENOR_Scene* GetScene()
    {
        return _scene;
    }

	public event NativeMouseMoveHandler onNativeMouseMoveChanged
    {
        // The synchronized add and remove lock on the instance, so concurrent subscribers do not
        // overwrite each other's Combine or Remove result.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            _nativeMouseMoveHandler = (NativeMouseMoveHandler)System.Delegate.Combine(_nativeMouseMoveHandler, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            _nativeMouseMoveHandler = (NativeMouseMoveHandler)System.Delegate.Remove(_nativeMouseMoveHandler, value);
        }
    }
	private unsafe void ReleaseNativeResources()
    {
        glm.bz* pointOnScene = _currentPointOnScene;
        if (pointOnScene != null)
        {
            Module1.delete(pointOnScene, 8UL);
            _currentPointOnScene = null;
        }

        // The context is released from this thread before it is deleted, and then the window
        // behind the DC is destroyed.
        Module1.wglMakeCurrent(null, null);
        Module1.wglDeleteContext(m_hglrc);
        _nativeWindow.DestroyHandle();

        // Each native object is freed only while its pointer is set, and the field is nulled
        // afterwards, so a repeated call passes over it.
        JALDENOR_Camera* ownedCamera = _camera;
        if (ownedCamera != null)
        {
            Module1.cqy(ownedCamera);
            // 320 matches the declared size of JALDENOR_Camera.
            Module1.delete(ownedCamera, 320UL);
            _camera = null;
        }
        OpenGlCanvas* ownedCanvas = _canvas;
        if (ownedCanvas != null)
        {
            Module1.cqx(ownedCanvas);
            Module1.delete(ownedCanvas, 240UL);
            _canvas = null;
        }
        H_Font* testFont = testF;
        if (testFont != null)
        {
            Module1.cqm(testFont);
            Module1.delete(testFont, 2064UL);
            testF = null;
        }
    }

	/// <summary>
	/// Reached from Dispose(false), and it still releases everything. Dispose(false) calls
	/// FinalizeResources, which calls Dispose(), then Dispose(true), then ReleaseNativeResources,
	/// and finally SuppressFinalize.
	/// </summary>
	private void FinalizeResources()
    {
        Dispose();
    }

	public void MiddleButtonRelease()
    {
        dragMode = false;
    }

	public unsafe void MouseWheelAction(int x, int y, int zDelta)
    {
        // With no scene loaded the wheel does nothing, and the camera is not changed either.
        if (_scene != null)
        {
            // A negative delta such as -120 takes the camera call that ZoomOut uses, and a zero or
            // positive delta such as 120 takes the one that ZoomIn uses. Both calls get the cursor
            // position.
            if (zDelta < 0)
            {
                Module1.crq(_camera, x, y);
            }
            else
            {
                Module1.crr(_camera, x, y);
            }
            PluginsScaleChanged();
            Render();
            Module1.SwapBuffers(m_hDC);
        }
    }

	public unsafe void ZoomIn()
    {
        if (_scene != null)
        {
            Module1.crr(_camera);
            PluginsScaleChanged();
            Render();
            Module1.SwapBuffers(m_hDC);
        }
    }

	public unsafe void ZoomOut()
    {
        if (_scene != null)
        {
            Module1.crq(_camera);
            PluginsScaleChanged();
            Render();
            Module1.SwapBuffers(m_hDC);
        }
    }

	public void UpdateProjection()
    {
    }

	public unsafe void Resize(int w, int h)
    {
        Module1.wglMakeCurrent(m_hDC, m_hglrc);
        SetViewPort(@w, h);
        // Flags 6 combine SWP_NOMOVE (2) and SWP_NOZORDER (4), so the 0,0 position and the null
        // insert-after handle are ignored and only the size changes.
        Module1.SetWindowPos(Module1.WindowFromDC(m_hDC), null, 0, 0, @w, h, 6u);
    }

	public unsafe void SwapOpenGLBuffers()
    {
        Module1.SwapBuffers(m_hDC);
    }

	/// <summary>
	/// U1 marshals the flag as a single byte.
	/// </summary>
	public void EnableRotationByMouse([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enable)
    {
        _enableRotation = enable;
    }

	public void ShowCoordinateSystem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enable)
    {
        _coordSystem = enable;
    }

	public void ZoomWindowMode()
    {
        _mouseMode = MOUSE_MODE.ZOOM_WINDOW_MODE;
    }

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseNativeResources();
            return;
        }
        FinalizeResources();
    }

	public void Dispose()
    {
        Dispose(true);
        // Removes the object from finalization once its native resources are released.
        System.GC.SuppressFinalize(this);
    }
}
