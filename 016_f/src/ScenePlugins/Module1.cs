/*
 * Connects managed scene plugins and a WinForms viewer control to a native rendering layer reached
 * through NativeModule and a private OpenGL implementation object. ScenePlugin keeps an active
 * flag and, when a subclass exposes a native object, pushes the manager's camera and that flag to
 * it before notifying subscribers. ScenePluginManager holds the plugin set, snapshots and replays
 * their active flags, gathers popup menu items from active plugins, and frees a native plugin list
 * and a mouse-position block when disposed. HGraphicsViewerControl forwards view, zoom, mouse and
 * size calls to a COpenGL instance, which passes them on to COpenGlPrivate or to native camera
 * functions. Paint and the 30 ms timer redraw by rendering and then swapping buffers, and disposal
 * runs from the control through COpenGL down to its private implementation and timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kernel.dotnet;

[assembly: AssemblyVersion("1.0.0.0")]
namespace ScenePlugins
{
    /// <summary>
    /// Base type for scene tools: a subclass that returns a non-zero pointer from GetNativePlugin
    /// gets its active state mirrored into native code by SetActive, while the base stays purely
    /// managed.
    /// </summary>
    public class ScenePlugin
    {
        /// <summary>
        /// Set to true by Initalize, so a plugin built with the parameterless constructor starts
        /// active without raising OnActiveStateChanged.
        /// </summary>
        private bool _isActive;
        /// <summary>
        /// Assigned by SetScenePluginManager and null until then; SetActive dereferences it
        /// whenever GetNativePlugin is non-zero, so a native plugin needs a manager before its
        /// state is toggled.
        /// </summary>
        protected ScenePluginManager _manager;
        protected HN_Scene _scene;

        /// <summary>
        /// Initalize subscribes NoEventMock, so this delegate is non-null after construction unless
        /// that handler is removed again.
        /// </summary>
        private ActiveStateChanged _onActiveStateChanged;

        /// <summary>
        /// Initalize has already set the flag to true, so SetActive(true) is a no-op here and only
        /// a false argument flips the flag and raises the event.
        /// </summary>
        public ScenePlugin([MarshalAs(UnmanagedType.U1)] bool active)
        {
            this.Initalize();
            this.SetActive(active);
        }

        public ScenePlugin()
        {
            this.Initalize();
        }

        /// <summary>
        /// The delegate is copied into a local before the null check, so a handler removed on
        /// another thread between check and call cannot leave a null to invoke.
        /// </summary>
        [SpecialName]
        protected void raise_OnActiveStateChanged([MarshalAs(UnmanagedType.U1)] bool value0, ScenePlugin value1)
        {
            ActiveStateChanged activeStateChanged = this._onActiveStateChanged;
            if (activeStateChanged != null)
            {
                activeStateChanged(value0, value1);
            }
        }

        /// <summary>
        /// OnManagerSet runs after the field is assigned, so an override can already reach the
        /// manager and its camera pointer.
        /// </summary>
        public void SetScenePluginManager(ScenePluginManager manager)
        {
            this._manager = manager;
            this.OnManagerSet();
        }

        public ScenePluginManager GetScenePluginManager()
        {
            return this._manager;
        }

        /// <summary>
        /// Hands this plugin to the manager's Remove; when no manager has been set the call does
        /// nothing.
        /// </summary>
        public void DisableItself()
        {
            ScenePluginManager manager = this._manager;
            if (manager != null)
            {
                manager.Remove(this);
            }
        }

        /// <summary>
        /// Acts only on a real change: calling SetActive(true) on an active plugin touches neither
        /// native code nor subscribers. Native state is updated before the event fires, so handlers
        /// see the native plugin already switched.
        /// </summary>
        public unsafe void SetActive([MarshalAs(UnmanagedType.U1)] bool active)
        {
            if (this._isActive != active)
            {
                this._isActive = active;
                // GetNativePlugin is virtual and is evaluated twice, once for the test and once
                // for the pointer.
                if (this.GetNativePlugin() != IntPtr.Zero)
                {
                    JALDENOR_ScenePlugin* plugin = (JALDENOR_ScenePlugin*)this.GetNativePlugin().ToPointer();
                    JALDENOR_Camera* camera = (JALDENOR_Camera*)this._manager.GetPointerCamera().ToPointer();
                    // The camera is passed before the active flag, so each state change also
                    // points the native plugin at the manager's current camera.
                    NativeModule.SetPluginCamera(plugin, camera);
                    NativeModule.SetPluginActive(plugin, active);
                }

                // Raised for both directions; the first argument is the new state and the second
                // is the plugin that changed.
                ActiveStateChanged activeStateChanged = this._onActiveStateChanged;
                if (activeStateChanged != null)
                {
                    activeStateChanged(active, this);
                }
            }
        }

        /// <summary>
        /// The Synchronized accessors lock on this instance, and Combine and Remove build a new
        /// delegate each time, so raising code that copied the old delegate is not affected.
        /// </summary>
        public event ActiveStateChanged OnActiveStateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._onActiveStateChanged = (ActiveStateChanged)Delegate.Combine(_onActiveStateChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._onActiveStateChanged = (ActiveStateChanged)Delegate.Remove(_onActiveStateChanged, value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsActive()
        {
            return this._isActive;
        }

        /// <summary>
        /// IntPtr.Zero stands for no native counterpart, and SetActive then skips every native
        /// call.
        /// </summary>
        public virtual IntPtr GetNativePlugin()
        {
            return IntPtr.Zero;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool UsesUndoRedo()
        {
            return false;
        }

        /// <summary>
        /// Returning null means no items; ScenePluginManager.GetMenuItems skips null results and
        /// asks only active plugins.
        /// </summary>
        public virtual global::System.Collections.Generic.List<IMenuItem> PopupMenuItems()
        {
            return null;
        }

        /// <summary>
        /// Shared by both constructors, so every plugin starts active, unbound from a manager and
        /// scene, and with one no-op handler on its event.
        /// </summary>
        private void Initalize()
        {
            this._isActive = true;
            this._manager = null;
            this._scene = null;
            this.OnActiveStateChanged += new ActiveStateChanged(this.NoEventMock);
        }

        private void NoEventMock([MarshalAs(UnmanagedType.U1)] bool b, ScenePlugin plugin)
        {
        }

        /// <summary>
        /// Hook invoked by SetScenePluginManager right after the manager field is stored.
        /// </summary>
        public virtual void OnManagerSet()
        {
        }

        /// <summary>
        /// Each tool releases its native part here.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
namespace HGraphicsViewer
{
    public partial class HGraphicsViewerControl : UserControl, global::System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// These flags keep the last value set even while OpenGL is null; the setters forward them
        /// to COpenGL only when it exists at that moment.
        /// </summary>
        private bool _mode3D;
        private bool _coordSystem;
        private bool _focusOnMouseMove;
        private System.Windows.Forms.Cursor _cursor;
        /// <summary>
        /// ReleaseManaged calls Clear on this manager, so it must be non-null when the control is
        /// disposed with disposing true.
        /// </summary>
        private ScenePlugins.ScenePluginManager _pluginManager;

        public int currX;
        public int currY;
        public bool firstLoop;

        /// <summary>
        /// Raised by OnMouseMove with the control's pixel position and the matching scene position.
        /// </summary>
        private MouseMoveHandler _onMouseMoveChanged;
        private System.Action _clickObject;
        /// <summary>
        /// Most forwarding methods test this for null first; ReleaseUnmanaged sets it to null so
        /// later guarded calls fall through harmlessly.
        /// </summary>
        private COpenGL OpenGL;
        /// <summary>
        /// Built inside the components container, so disposing components in ReleaseUnmanaged also
        /// disposes this timer.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Routes a scene mouse-down into the control's own OnMouseDown, so MouseDown subscribers
        /// of the control receive it.
        /// </summary>
        private void OnSceneMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        /// <summary>
        /// A null cursor falls back to the cross cursor; the stored value is reapplied to Parent on
        /// every OnMouseMove.
        /// </summary>
        private void SetCursor(System.Windows.Forms.Cursor cursor)
        {
            if (cursor == null)
            {
                this._cursor = System.Windows.Forms.Cursors.Cross;
            }
            else
            {
                this._cursor = cursor;
            }
            if (Parent != null)
            {
                Parent.Cursor = this._cursor;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Without an OpenGL instance the result is (0, 0), which a caller cannot tell apart from a
        /// real point at the scene origin.
        /// </summary>
        public System.Drawing.PointF ConvertMouseToPosOnScene(System.Drawing.Point mouseOnControl)
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                System.Drawing.PointF result = openGL.ConvertToScenePoint(mouseOnControl);
                GC.KeepAlive(this);
                return result;
            }

            var ret = new System.Drawing.PointF(0f, 0f);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Passes the raw Windows wheel delta, which is a multiple of 120 per notch, so one notch
        /// forward arrives as delta 120.
        /// </summary>
        public void OnMouseScroll(object sender, MouseEventArgs e)
        {
            if (OpenGL != null)
            {
                OpenGL.MouseWheelAction(e.X, e.Y, e.Delta);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike SetCursor this writes Parent.Cursor without a null check, so it requires the
        /// control to be parented.
        /// </summary>
        public void OnMouseMove(int x, int y, double xscene, double yscene)
        {
            Parent.Cursor = this._cursor;
            raise_onMouseMoveChanged(x, y, xscene, yscene);
        }

        public event MouseMoveHandler onMouseMoveChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._onMouseMoveChanged = (MouseMoveHandler)Delegate.Combine(_onMouseMoveChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._onMouseMoveChanged = (MouseMoveHandler)Delegate.Remove(_onMouseMoveChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_onMouseMoveChanged(int value0, int value1, double value2, double value3)
        {
            MouseMoveHandler mouseMoveHandler = this._onMouseMoveChanged;
            if (mouseMoveHandler != null)
            {
                mouseMoveHandler(value0, value1, value2, value3);
            }
        }

        /// <summary>
        /// Stored here and also forwarded to COpenGL, which keeps it in its own _focusByMouseMove
        /// field.
        /// </summary>
        [DefaultValue(false)]
        public bool FocusOnMouseMove
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._focusOnMouseMove;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._focusOnMouseMove = value;
                COpenGL openGL = OpenGL;
                if (openGL != null)
                {
                    openGL.SetFocusByMouseMove(value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Enabling 3D mode turns on mouse rotation by writing _enableRotation on the private
        /// OpenGL implementation.
        /// </summary>
        [DefaultValue(false)]
        public bool Mode3D
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._mode3D;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._mode3D = value;
                COpenGL openGL = OpenGL;
                if (openGL != null)
                {
                    openGL.EnableRotationByMouse(value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwarded to COpenGL, which writes _coordSystem straight into the private
        /// implementation.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowCoordinateSystem
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._coordSystem;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._coordSystem = value;
                COpenGL openGL = OpenGL;
                if (openGL != null)
                {
                    openGL.ShowCoordinateSystem(value);
                }
                GC.KeepAlive(this);
            }
        }

        public ScenePlugins.ScenePluginManager PluginManager
        {
            get
            {
                return this._pluginManager;
            }
        }

        /// <summary>
        /// OpenGL is used without a null check here and in the other ViewFrom methods; each sets a
        /// camera preset and then ZoomAll fits the scene to the new view.
        /// </summary>
        public void ViewFromFront()
        {
            OpenGL.ViewFromFront();
            OpenGL.ZoomAll();
            GC.KeepAlive(this);
        }

        public void ViewFromBack()
        {
            OpenGL.ViewFromBack();
            OpenGL.ZoomAll();
            GC.KeepAlive(this);
        }

        public void ViewFromTop()
        {
            OpenGL.ViewFromTop();
            OpenGL.ZoomAll();
            GC.KeepAlive(this);
        }

        public void ViewFromBottom()
        {
            OpenGL.ViewFromBottom();
            OpenGL.ZoomAll();
            GC.KeepAlive(this);
        }

        public void ViewFromLeft()
        {
            OpenGL.ViewFromLeft();
            OpenGL.ZoomAll();
            GC.KeepAlive(this);
        }

        public void ViewFromRight()
        {
            OpenGL.ViewFromRight();
            OpenGL.ZoomAll();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Render draws the frame and SwapOpenGLBuffers then presents it; swapping first would show
        /// the previous frame.
        /// </summary>
        public void RefreshScene()
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.Render();
                OpenGL.SwapOpenGLBuffers();
                GC.KeepAlive(this);
            }
        }

        public void ZoomWindowMode()
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.ZoomWindowMode();
                GC.KeepAlive(this);
            }
        }

        public void ZoomAll()
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.ZoomAll();
                GC.KeepAlive(this);
            }
        }

        public void ZoomIn()
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.ZoomIn();
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// COpenGL begins a camera move at (0, 0) and moves to (x, y), so MoveScene(10, -5) acts as
        /// a drag from the origin to (10, -5).
        /// </summary>
        public void MoveScene(int x, int y)
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.MoveScene(x, y);
                GC.KeepAlive(this);
            }
        }

        public void ZoomOut()
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.ZoomOut();
                GC.KeepAlive(this);
            }
        }

        public event System.Action ClickObject
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._clickObject = (System.Action)Delegate.Combine(_clickObject, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._clickObject = (System.Action)Delegate.Remove(_clickObject, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_ClickObject()
        {
            System.Action clickObject = this._clickObject;
            if (clickObject != null)
            {
                clickObject();
            }
        }

        /// <summary>
        /// The base call sits inside the null check, so SizeChanged is not raised while OpenGL is
        /// null; the Resize event handler below also resizes the native view.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (OpenGL != null)
            {
                OpenGL.Resize(Width, Height);
                base.OnSizeChanged(e);
            }
        }

        /// <summary>
        /// With disposing true, ReleaseManaged also performs the unmanaged release; with false only
        /// native resources go. The finally blocks make base.Dispose run even if a release step
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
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
                    this.ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The plugin manager is cleared before the OpenGL object goes, while the rendering side
        /// still exists.
        /// </summary>
        private void ReleaseManaged()
        {
            this._pluginManager.Clear();
            this.ReleaseUnmanaged();
        }

        /// <summary>
        /// Disposes the renderer, nulls the field so guarded calls skip it, disposes the container
        /// and with it timer1, and unregisters this control as an application message filter.
        /// </summary>
        private void ReleaseUnmanaged()
        {
            COpenGL openGL = this.OpenGL;
            if (openGL != null)
            {
                ((IDisposable)openGL).Dispose();
            }
            this.OpenGL = null;
            System.ComponentModel.IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Wires the designer-style setup: timer1 ticks every 30 ms, about 33 redraws a second
        /// while it runs, and sits in the components container; the control scales by font from a
        /// 6x13 base at 700x408 pixels, and its mouse, key, paint and size events go to the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.Container container = new global::System.ComponentModel.Container();
            this.components = container;
            this.timer1 = new global::System.Windows.Forms.Timer(container);
            base.SuspendLayout();
            this.timer1.Interval = 30;
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            global::System.Drawing.SizeF sizeF = new global::System.Drawing.SizeF(6f, 13f);
            base.AutoScaleDimensions = sizeF;
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Name = "HGraphicsViewerControl";
            global::System.Drawing.Size size = new global::System.Drawing.Size(700, 408);
            base.Size = size;
            this.Load += new global::System.EventHandler(COpenGLControl_Load);
            this.Click += new global::System.EventHandler(COpenGLControl_Click);
            this.Paint += new global::System.Windows.Forms.PaintEventHandler(this.HGraphicsViewerControl_Paint);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HGraphicsViewerControl_KeyDown);
            this.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.HGraphicsViewerControl_KeyUp);
            this.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.HGraphicsViewerControl_MouseDown);
            this.MouseEnter += new global::System.EventHandler(this.HGraphicsViewerControl_MouseEnter);
            this.MouseHover += new global::System.EventHandler(this.HGraphicsViewerControl_MouseHover);
            this.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.HGraphicsViewerControl_MouseMove);
            this.MouseUp += new global::System.Windows.Forms.MouseEventHandler(COpenGLControl_MouseUp);
            this.Resize += new global::System.EventHandler(COpenGLControl_Resize);
            base.ResumeLayout(false);
        }

        private void COpenGLControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same resize as OnSizeChanged, so a size change reaches the native view through both
        /// paths.
        /// </summary>
        private void COpenGLControl_Resize(object sender, EventArgs e)
        {
            if (OpenGL != null)
            {
                OpenGL.Resize(Width, Height);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Each tick renders and swaps exactly as RefreshScene does, skipping the tick when OpenGL
        /// is null.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            COpenGL openGL = OpenGL;
            if (openGL != null)
            {
                openGL.Render();
                OpenGL.SwapOpenGLBuffers();
                GC.KeepAlive(this);
            }
        }

        private void COpenGLControl_Click(object sender, EventArgs e)
        {
        }

        private void COpenGLControl_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Pixel coordinates go to the private implementation; scene positions come back through
        /// its onNativeMouseMoveChanged event, which COpenGL subscribed to in its constructor.
        /// </summary>
        private void HGraphicsViewerControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (OpenGL != null)
            {
                OpenGL.MouseMove(e.X, e.Y);
                GC.KeepAlive(this);
            }
        }

        private void HGraphicsViewerControl_MouseEnter(object sender, EventArgs e)
        {
        }

        private void HGraphicsViewerControl_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paint and RefreshScene both check for null, so an unpainted frame is simply skipped
        /// before OpenGL exists.
        /// </summary>
        private void HGraphicsViewerControl_Paint(object sender, PaintEventArgs e)
        {
            if (OpenGL != null)
            {
                RefreshScene();
            }
        }

        private void HGraphicsViewerControl_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
namespace HGraphicsViewer
{
    public partial class COpenGL : global::System.Windows.Forms.NativeWindow, global::System.IDisposable
    {
        private global::System.Windows.Forms.UserControl _parentControl;
        /// <summary>
        /// Does the actual rendering and camera work; most public methods of COpenGL forward to it
        /// and then keep this object alive until the call returns.
        /// </summary>
        private COpenGlPrivate _privateImplementation;
        private bool _focusByMouseMove;
        /// <summary>
        /// Created disabled with a 50 ms interval in the constructor and disposed in
        /// ReleaseManaged.
        /// </summary>
        private global::System.Windows.Forms.Timer _mouseDelay;
        private global::System.Drawing.Point _currentMousePosition = default;
        private global::System.Drawing.Point _lastMousePosition = default;
        private global::System.Drawing.Point _mousePositionToSet = default;
        /// <summary>
        /// A public delegate field rather than an event, so any holder can invoke or replace it
        /// directly.
        /// </summary>
        public global::System.Windows.Forms.MouseEventHandler OnSceneMouseDown;
        private COpenGLMouseMoveHandler _onOpenGLMouseMoveChanged;

        /// <summary>
        /// The mouse-move subscription is made as soon as the private implementation exists, so its
        /// first report already reaches MouseMoveAction.
        /// </summary>
        public COpenGL(global::System.Windows.Forms.UserControl parentControl, int iWidth, int iHeight)
        {
            this._parentControl = parentControl;
            this._privateImplementation = new COpenGlPrivate(parentControl, this, iWidth, iHeight);
            this._privateImplementation.onNativeMouseMoveChanged += this.MouseMoveAction;
            this._focusByMouseMove = false;
            global::System.Windows.Forms.Timer timer = new global::System.Windows.Forms.Timer();
            this._mouseDelay = timer;
            timer.Enabled = false;
            this._mouseDelay.Interval = 50;
            this._mouseDelay.Tick += this.MouseDelay_Tick;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches end in ReleaseManaged: with false, ReleaseUnmanaged calls the public
        /// Dispose, which calls Dispose(true).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManaged();
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// SuppressFinalize follows the release so the object is not finalized after its resources
        /// are gone.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManaged()
        {
            COpenGlPrivate privateImplementation = this._privateImplementation;
            if (privateImplementation != null)
            {
                ((IDisposable)privateImplementation).Dispose();
            }
            global::System.Windows.Forms.Timer mouseDelay = this._mouseDelay;
            if (mouseDelay != null)
            {
                mouseDelay.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void ReleaseUnmanaged()
        {
            ((IDisposable)this).Dispose();
        }

        public event COpenGLMouseMoveHandler onOpenGLMouseMoveChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._onOpenGLMouseMoveChanged = (COpenGLMouseMoveHandler)Delegate.Combine(_onOpenGLMouseMoveChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._onOpenGLMouseMoveChanged = (COpenGLMouseMoveHandler)Delegate.Remove(_onOpenGLMouseMoveChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The delegate is copied to a local before the null check, so a concurrent unsubscribe
        /// cannot null it mid-call.
        /// </summary>
        [SpecialName]
        protected void raise_onOpenGLMouseMoveChanged(int value0, int value1, double value2, double value3)
        {
            COpenGLMouseMoveHandler openGLMouseMoveHandler = this._onOpenGLMouseMoveChanged;
            if (openGLMouseMoveHandler != null)
            {
                openGLMouseMoveHandler(value0, value1, value2, value3);
            }
        }

        public unsafe void MouseMove(int x, int y)
        {
            this._privateImplementation.MouseMove(x, y);
            GC.KeepAlive(this);
        }

        public void SetPluginManager(ScenePlugins.ScenePluginManager pluginManager)
        {
            this._privateImplementation.SetPluginManager(pluginManager);
            GC.KeepAlive(this);
        }

        public void Resize(int width, int height)
        {
            this._privateImplementation.Resize(width, height);
            GC.KeepAlive(this);
        }

        public void Render()
        {
            this._privateImplementation.Render();
            GC.KeepAlive(this);
        }

        public void SwapOpenGLBuffers()
        {
            this._privateImplementation.SwapOpenGLBuffers();
            GC.KeepAlive(this);
        }

        public unsafe void SetScene(JALDENOR_Scene* scene)
        {
            this._privateImplementation.SetScene(scene);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The scene pointer is converted through NativeModule.ConvertScene before the private
        /// implementation loads its textures.
        /// </summary>
        public unsafe void LoadTextures(JALDENOR_Scene* scene)
        {
            this._privateImplementation.LoadTextures(NativeModule.ConvertScene(scene));
            GC.KeepAlive(this);
        }

        public unsafe OpenGlScene* GetScene()
        {
            OpenGlScene* openGlScene = this._privateImplementation.GetOpenGlScene();
            GC.KeepAlive(this);
            return openGlScene;
        }

        /// <summary>
        /// Writes the flag straight into the private implementation; no redraw is requested here,
        /// so it takes effect on later rendering or mouse handling.
        /// </summary>
        public void EnableRotationByMouse([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            this._privateImplementation._enableRotation = enable;
            GC.KeepAlive(this);
        }

        public void ShowCoordinateSystem([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            this._privateImplementation._coordSystem = enable;
            GC.KeepAlive(this);
        }

        public void SetFocusByMouseMove([MarshalAs(UnmanagedType.U1)] bool active)
        {
            this._focusByMouseMove = active;
        }

        public void MouseWheelAction(int x, int y, int delta)
        {
            this._privateImplementation.MouseWheelAction(x, y, delta);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Handler for the private implementation's mouse event; it re-raises the same four values
        /// unchanged as onOpenGLMouseMoveChanged.
        /// </summary>
        public void MouseMoveAction(int x, int y, double xscene, double yscene)
        {
            raise_onOpenGLMouseMoveChanged(x, y, xscene, yscene);
        }

        /// <summary>
        /// The base does nothing; an override can rebuild the projection.
        /// </summary>
        public virtual void UpdateProjection()
        {
            GC.KeepAlive(this);
        }

        public void ZoomWindowMode()
        {
            this._privateImplementation.ZoomWindowMode();
            GC.KeepAlive(this);
        }

        public void ZoomAll()
        {
            this._privateImplementation.ZoomAll();
            GC.KeepAlive(this);
        }

        public void ZoomIn()
        {
            this._privateImplementation.ZoomIn();
            GC.KeepAlive(this);
        }

        public void ZoomOut()
        {
            this._privateImplementation.ZoomOut();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The camera is fetched twice, once for BeginMove at (0, 0) and once for MoveTo at (x, y),
        /// so both calls must act on the same camera.
        /// </summary>
        public unsafe void MoveScene(int x, int y)
        {
            NativeModule.BeginMove(this._privateImplementation.GetCamera(), 0, 0);
            NativeModule.MoveTo(this._privateImplementation.GetCamera(), x, y);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets only the camera preset; HGraphicsViewerControl adds ZoomAll afterwards.
        /// </summary>
        public unsafe void ViewFromFront()
        {
            NativeModule.CameraViewFromFront(_privateImplementation.GetCamera());
            GC.KeepAlive(this);
        }

        public unsafe void ViewFromBack()
        {
            NativeModule.CameraViewFromBack(_privateImplementation.GetCamera());
            GC.KeepAlive(this);
        }

        public unsafe void ViewFromTop()
        {
            NativeModule.CameraViewFromTop(_privateImplementation.GetCamera());
            GC.KeepAlive(this);
        }

        public unsafe void ViewFromBottom()
        {
            NativeModule.CameraViewFromBottom(_privateImplementation.GetCamera());
            GC.KeepAlive(this);
        }

        public unsafe void ViewFromLeft()
        {
            NativeModule.CameraViewFromLeft(_privateImplementation.GetCamera());
            GC.KeepAlive(this);
        }

        public unsafe void ViewFromRight()
        {
            NativeModule.CameraViewFromRight(_privateImplementation.GetCamera());
            GC.KeepAlive(this);
        }
    }
}
namespace ScenePlugins
{
    public partial class ScenePluginManager : IDisposable
    {
        private HN_Scene _scene;
        /// <summary>
        /// Raw camera pointer stored by SetPointerToCamera; ReleaseUnmanaged does not free it.
        /// </summary>
        private unsafe JALDENOR_Camera* _camera;
        /// <summary>
        /// HashSet enumeration order is not insertion order, so disabling, snapshots and menu item
        /// order follow the set's own order.
        /// </summary>
        private HashSet<ScenePlugin> _managedPlugins;
        /// <summary>
        /// Destroyed and freed as a 24-byte block in ReleaseUnmanaged, then set to null.
        /// </summary>
        private unsafe NativePluginList* _nativePlugins;
        private Control _parentControl;
        /// <summary>
        /// One list of plugins per disabled plugin; registering the same disabled plugin again
        /// replaces its list.
        /// </summary>
        private Dictionary<ScenePlugin, List<ScenePlugin>> _enableOnDisable;
        private List<Tuple<ScenePlugin, bool>> _savedEnabledStates;
        /// <summary>
        /// Freed as a 24-byte block in ReleaseUnmanaged and then set to null.
        /// </summary>
        private unsafe JALDENOR_Point3D* _lastMousePosition;
        private Action<string> _actionOnCommandInputTextSet;

        private void ReleaseManaged()
        {
            this.ReleaseUnmanaged();
        }

        /// <summary>
        /// The list's contents are destroyed before its memory is freed; the fields are nulled
        /// afterwards, so a second call skips the list destruction.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            NativePluginList* nativePlugins = this._nativePlugins;
            if (nativePlugins != null)
            {
                NativeModule.DestroyNativePluginList(nativePlugins);
                NativeModule.delete((void*)nativePlugins, 24ul);
            }
            NativeModule.delete((void*)this._lastMousePosition, 24ul);
            this._nativePlugins = null;
            this._lastMousePosition = null;
        }

        /// <summary>
        /// Clears the previous snapshot first, then stores one (plugin, active) pair per managed
        /// plugin.
        /// </summary>
        public void SavePluginsEnabled()
        {
            this._savedEnabledStates.Clear();
            using (var enumerator = this._managedPlugins.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        ScenePlugin scenePlugin = enumerator.Current;
                        Tuple<ScenePlugin, bool> savedState = new Tuple<ScenePlugin, bool>(scenePlugin, scenePlugin.IsActive());
                        this._savedEnabledStates.Add(savedState);
                    }
                    while (enumerator.MoveNext());
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The snapshot is not cleared, so it can be replayed repeatedly; plugins added after
        /// SavePluginsEnabled are left as they are.
        /// </summary>
        public void RestorePluginsEnabled()
        {
            using (var enumerator = this._savedEnabledStates.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        Tuple<ScenePlugin, bool> savedState = enumerator.Current;
                        // SetActive acts only on a change, so a plugin already in its saved state
                        // raises no event.
                        savedState.Item1.SetActive(savedState.Item2);
                    }
                    while (enumerator.MoveNext());
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Each plugin that was active raises OnActiveStateChanged with false; inactive ones stay
        /// silent.
        /// </summary>
        public void DisableAllPlugins()
        {
            using (var enumerator = this._managedPlugins.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        enumerator.Current.SetActive(false);
                    }
                    while (enumerator.MoveNext());
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The comparison is by reference, so passing a plugin that is not in the set, or null,
        /// disables every managed plugin.
        /// </summary>
        public void DisableAllPluginsExcept(ScenePlugin plugin)
        {
            using (var enumerator = this._managedPlugins.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        ScenePlugin current = enumerator.Current;
                        if (!ReferenceEquals(current, plugin))
                        {
                            current.SetActive(false);
                        }
                    }
                    while (enumerator.MoveNext());
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe NativePluginList* GetNativeList()
        {
            return this._nativePlugins;
        }

        public void SetPluginEnabledAfterPluginDisabled(ScenePlugin disabledPlugin, ScenePlugin enabledPlugin)
        {
            List<ScenePlugin> list = new List<ScenePlugin>();
            list.Add(enabledPlugin);
            this.SetPluginsEnabledAfterPluginDisabled(disabledPlugin, list);
        }

        /// <summary>
        /// A null list is ignored and any earlier mapping is kept; otherwise Remove then Add
        /// replaces the entry, while a null disabledPlugin makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public void SetPluginsEnabledAfterPluginDisabled(ScenePlugin disabledPlugin, List<ScenePlugin> enabledPlugins)
        {
            if (enabledPlugins != null)
            {
                if (this._enableOnDisable.ContainsKey(disabledPlugin))
                {
                    this._enableOnDisable.Remove(disabledPlugin);
                }
                this._enableOnDisable.Add(disabledPlugin, enabledPlugins);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stops at the first plugin that reports true; an empty set returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PluginsUsesUndoRedo()
        {
            using (var enumerator = this._managedPlugins.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.UsesUndoRedo())
                    {
                        GC.KeepAlive(this);
                        return true;
                    }
                }
            }
            return false;
        }

        public Control GetParentControl()
        {
            return this._parentControl;
        }

        /// <summary>
        /// Only active plugins contribute, and null results are skipped: two active plugins giving
        /// two items and null yield a list of two.
        /// </summary>
        public List<IMenuItem> GetMenuItems()
        {
            List<IMenuItem> menuItems = new List<IMenuItem>();
            using (var enumerator = this._managedPlugins.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        ScenePlugin scenePlugin = enumerator.Current;
                        if (scenePlugin.IsActive())
                        {
                            List<IMenuItem> managedMenuItems = scenePlugin.PopupMenuItems();
                            if (managedMenuItems != null)
                            {
                                menuItems.AddRange(managedMenuItems);
                            }
                        }
                    }
                    while (enumerator.MoveNext());
                }
            }
            // An empty collection is returned as null rather than an empty list, so callers must
            // test for null.
            if (menuItems.Count == 0)
            {
                GC.KeepAlive(this);
                return null;
            }
            return menuItems;
        }

        public unsafe void SetPointerToCamera(JALDENOR_Camera* camera)
        {
            this._camera = camera;
        }

        /// <summary>
        /// Returns IntPtr.Zero until SetPointerToCamera has stored a camera.
        /// </summary>
        public unsafe IntPtr GetPointerCamera()
        {
            IntPtr camera = (IntPtr)((void*)this._camera);
            GC.KeepAlive(this);
            return camera;
        }

        /// <summary>
        /// Both branches end in ReleaseUnmanaged, since ReleaseManaged only calls it, so either
        /// path frees the native memory.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManaged();
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
