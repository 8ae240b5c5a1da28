using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;

// The parts of the scene viewer that the other halves of these partial classes call: the event
// signatures, the menu entries a tool offers, the viewer's start and keys, and the plugin manager's
// register. Drawing and picking stay in the native scene (the kernel stand-in).

public delegate void NativeMouseMoveHandler(int x, int y, double xscene, double yscene);

namespace ScenePlugins
{
    public delegate void ActiveStateChanged(bool active, ScenePlugin plugin);

    /// <summary>
    /// One entry that an active tool adds to the scene's context menu.
    /// </summary>
    public interface IMenuItem
    {
        string Message { get; }
        int TranslationCode { get; }
        string TranslationDictionary { get; }
        string Icon { get; }
        Action Action { get; }
    }

    public partial class ScenePluginManager
    {
        public unsafe ScenePluginManager(Control parentControl)
        {
            _parentControl = parentControl;
            _managedPlugins = new HashSet<ScenePlugin>();
            _enableOnDisable = new Dictionary<ScenePlugin, List<ScenePlugin>>();
            _savedEnabledStates = new List<Tuple<ScenePlugin, bool>>();
            _nativePlugins = (NativePluginList*)NativeModule.New(24ul);
            _lastMousePosition = (JALDENOR_Point3D*)NativeModule.New(24ul);
        }

        /// <summary>
        /// A tool is registered once; its native part joins the native list, and switching it off
        /// switches on the tools set with SetPluginsEnabledAfterPluginDisabled.
        /// </summary>
        public unsafe void Add(ScenePlugin plugin)
        {
            if (plugin == null || !_managedPlugins.Add(plugin))
            {
                return;
            }
            IntPtr native = plugin.GetNativePlugin();
            if (native != IntPtr.Zero)
            {
                NativeModule.AddNativePlugin(_nativePlugins, (JALDENOR_ScenePlugin*)native.ToPointer());
            }
            plugin.OnActiveStateChanged += OnPluginActiveStateChanged;
            plugin.SetScenePluginManager(this);
        }

        public unsafe void Remove(ScenePlugin plugin)
        {
            if (plugin == null || !_managedPlugins.Remove(plugin))
            {
                return;
            }
            plugin.OnActiveStateChanged -= OnPluginActiveStateChanged;
            IntPtr native = plugin.GetNativePlugin();
            if (native != IntPtr.Zero)
            {
                NativeModule.RemoveNativePlugin(_nativePlugins, (JALDENOR_ScenePlugin*)native.ToPointer());
            }
            _enableOnDisable.Remove(plugin);
        }

        public void Clear()
        {
            foreach (ScenePlugin plugin in new List<ScenePlugin>(_managedPlugins))
            {
                Remove(plugin);
            }
            _savedEnabledStates.Clear();
        }

        public unsafe void OnScaleChanged()
        {
            NativeModule.PluginsScaleChanged(_nativePlugins);
        }

        /// <summary>
        /// True while an active tool takes typed text (a length or an angle), so the keys go to it.
        /// </summary>
        public unsafe bool ActivePluginsUseTextInput
        {
            get { return NativeModule.ActivePluginsUseTextInput(_nativePlugins); }
        }

        private void OnPluginActiveStateChanged(bool active, ScenePlugin plugin)
        {
            List<ScenePlugin> enabled;
            if (!active && _enableOnDisable.TryGetValue(plugin, out enabled))
            {
                foreach (ScenePlugin other in enabled)
                {
                    other.SetActive(true);
                }
            }
        }
    }
}

namespace HGraphicsViewer
{
    public delegate void MouseMoveHandler(int x, int y, double xscene, double yscene);

    public delegate void COpenGLMouseMoveHandler(int x, int y, double xscene, double yscene);

    public partial class HGraphicsViewerControl
    {
        private HN_Scene _scene;

        public HGraphicsViewerControl()
        {
            InitializeComponent();
            _cursor = Cursors.Cross;
            _pluginManager = new ScenePlugins.ScenePluginManager(this);
            OpenGL = new COpenGL(this, Width, Height);
            OpenGL.SetPluginManager(_pluginManager);
            OpenGL.onOpenGLMouseMoveChanged += OnMouseMove;
            OpenGL.OnSceneMouseDown += OnSceneMouseDown;
            MouseWheel += OnMouseScroll;
            Application.AddMessageFilter(this);
        }

        public unsafe void SetScene(HN_Scene scene)
        {
            _scene = scene;
            OpenGL?.SetScene(scene == null ? null : scene.GetNativeScene());
        }

        public unsafe void LoadTextures(HN_Scene scene)
        {
            if (scene != null)
            {
                OpenGL?.LoadTextures(scene.GetNativeScene());
            }
        }

        public unsafe void Undo()
        {
            if (_scene != null)
            {
                NativeModule.SceneUndo(_scene.GetNativeScene());
                RefreshScene();
            }
        }

        public unsafe void Redo()
        {
            if (_scene != null)
            {
                NativeModule.SceneRedo(_scene.GetNativeScene());
                RefreshScene();
            }
        }

        /// <summary>
        /// Keys go to the active tools first; a tool that takes the key stops it here.
        /// </summary>
        private unsafe void HGraphicsViewerControl_KeyDown(object sender, KeyEventArgs e)
        {
            bool stop = false;
            NativeModule.PluginsKeyDown(_pluginManager.GetNativeList(), (int)e.KeyCode, &stop, e.Alt, e.Shift, e.Control);
            e.Handled = stop;
            RefreshScene();
        }

        private unsafe void HGraphicsViewerControl_KeyUp(object sender, KeyEventArgs e)
        {
            bool stop = false;
            NativeModule.PluginsKeyUp(_pluginManager.GetNativeList(), (int)e.KeyCode, &stop, e.Alt, e.Shift, e.Control);
            e.Handled = stop;
        }

        /// <summary>
        /// With FocusOnMouseMove the viewer takes the focus when the mouse moves over it; no
        /// message is swallowed.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_MOUSEMOVE = 0x200;
            if (m.Msg == WM_MOUSEMOVE && _focusOnMouseMove && IsHandleCreated && m.HWnd == Handle && !Focused)
            {
                Focus();
            }
            return false;
        }
    }

    public partial class COpenGL
    {
        /// <summary>
        /// Hands the last mouse position on once it has changed since the previous tick.
        /// </summary>
        private void MouseDelay_Tick(object sender, EventArgs e)
        {
            if (_currentMousePosition != _lastMousePosition)
            {
                _lastMousePosition = _currentMousePosition;
                _privateImplementation.MouseMove(_currentMousePosition.X, _currentMousePosition.Y);
            }
        }

        public unsafe PointF ConvertToScenePoint(Point mouseOnControl)
        {
            double x, y;
            NativeModule.ScreenToScene(_privateImplementation.GetCamera(), mouseOnControl.X, mouseOnControl.Y, &x, &y);
            return new PointF((float)x, (float)y);
        }
    }
}

internal partial class COpenGlPrivate
{
    public unsafe COpenGlPrivate(UserControl parent, NativeWindow nativeWindow, int width, int height)
    {
        _parent = parent;
        _nativeWindow = nativeWindow;
        _camera = (JALDENOR_Camera*)NativeModule.New(320ul);
        _canvas = (OpenGlCanvas*)NativeModule.New(240ul);
        _currentPointOnScene = (glm.bz*)NativeModule.New(8ul);
        zoom = 1.0;
        currW = width;
        currH = height;
    }

    /// <summary>
    /// Tells the tools where the mouse is on the scene, then the subscribers.
    /// </summary>
    public unsafe void MouseMove(int x, int y)
    {
        double sceneX, sceneY;
        NativeModule.ScreenToScene(_camera, x, y, &sceneX, &sceneY);
        if (_pluginManager != null)
        {
            NativeModule.PluginsMouseMove(_pluginManager.GetNativeList(), sceneX, sceneY);
        }
        raise_onNativeMouseMoveChanged(x, y, sceneX, sceneY);
    }

    public unsafe void Render()
    {
        Module1.wglMakeCurrent(m_hDC, m_hglrc);
        if (_scene != null)
        {
            NativeModule.RenderScene(_canvas, _scene, _camera, _coordSystem);
        }
    }

    public unsafe void SetScene(JALDENOR_Scene* scene)
    {
        _scene = scene;
    }

    public unsafe void LoadTextures(OpenGlScene* scene)
    {
        NativeModule.LoadTextures(_canvas, scene);
    }

    public unsafe OpenGlScene* GetOpenGlScene()
    {
        return NativeModule.ConvertScene(_scene);
    }

    public unsafe void ZoomAll()
    {
        if (_scene != null)
        {
            NativeModule.CameraZoomAll(_camera, _scene);
            PluginsScaleChanged();
            Render();
            Module1.SwapBuffers(m_hDC);
        }
    }
}
