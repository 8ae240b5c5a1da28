/*
 * Hosts a 3D render panel next to a column of camera preset buttons and ties both to a Scene and
 * Camera. The scene and camera are created together the first time the Scene or Camera property is
 * read. Until then, the handlers that read the camera field directly do nothing. Each paint of the
 * panel either draws the scene through OpenGL or DirectX or hands drawing to Render subscribers.
 * Preset buttons move the camera and repaint the panel. Presses, moves and releases on the panel
 * are tracked as a drag, and ViewChanged is raised when a drag ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using GlmSharp;
using Presentation.Winforms.SceneGraphViewer;
using Presentation.Winforms.SceneGraphViewer.Properties;

namespace Presentation.Winforms.SceneGraphViewer
{
    public partial class SceneGraphViewer : UserControl
    {
        /// <summary>
        /// Null until trySetupScene runs, which happens only through the Scene and Camera getters.
        /// </summary>
        private Scene scene;
        private Camera camera;

        // Signal to the outside world
        public event Action Render;
        /// <summary>
        /// Raised after the front, back, angled and back-angled presets and at the end of a drag.
        /// The top, bottom, side and back-side presets do not raise it.
        /// </summary>
        public event Action ViewChanged;

        /// <summary>
        /// Holds the last press position on the panel, starting at (-1,-1). While the button is
        /// held, any move to a different point counts as a drag.
        /// </summary>
        private Point lastMouseDownPos = new Point(-1, -1);

        public SceneGraphViewer()
        {
            InitializeComponent();
            TranslateButtons();

            // At design time no render, resize or load handlers are attached, so painting in the
            // designer never reaches the Scene getter.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                renderPanel.Render += renderPanel_Render;
                renderPanel.Resize += renderPanel_Resize;
                Load += SceneGraphViewer_Load;
            }


        }

        public void TranslateButtons()
        {
            H_Translate translate = new H_Translate("SCENE_GRAPH_VIEWER");
            toolTip.SetToolTip(buttonPerspective, translate.Get(0, "_Perspective"));
            toolTip.SetToolTip(buttonFrontView, translate.Get(1, "_Front View"));
            toolTip.SetToolTip(buttonTopView, translate.Get(2, "_Top View"));
            toolTip.SetToolTip(buttonSideView, translate.Get(3, "_Side View"));
            toolTip.SetToolTip(buttonAngledView, translate.Get(4, "_Angled View"));
        }



        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before teardown so no paint or resize callback reaches the
            // scene while it is being released.
            renderPanel.Render -= renderPanel_Render;
            renderPanel.Resize -= renderPanel_Resize;
            Load -= SceneGraphViewer_Load;

            // Reading Scene here creates the scene and camera if they did not exist yet, so camera
            // is non-null by the time it is released below.
            Scene.Postrender();
            Scene.Release();
            camera.Release();
            renderPanel.Dispose();


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void trySetupScene()
        {
            if (scene is null)
            {
                scene = new Scene();
                // The camera takes the panel's size at this moment; later size changes reach it
                // only through renderPanel_Resize. It starts orthographic, matching the button's
                // initial Depth_24_Ortho image.
                camera = new Camera(renderPanel.Width, renderPanel.Height, new vec3(0, 0, 0), 800, 0, 0);
                camera.Perspective = false;
                scene.Camera = camera;
            }
        }

        public Scene Scene
        {
            get
            {
                trySetupScene();
                return scene;
            }
        }


        public Camera Camera
        {
            get
            {
                trySetupScene();
                return camera;
            }
        }

        public GraphicsAPI GraphicsAPI
        {
            set
            {
                renderPanel.GraphicsAPI = value;
                // Reads the field directly; before Scene or Camera has been read there is no scene
                // yet, so there is nothing to post-render.
                scene?.Postrender();

            }
        }

        public AALevel AntiAliasing { set => renderPanel.AntiAliasing = value; }

        /// <summary>
        /// Only the five built-in preset buttons are affected. Buttons added with AddButton keep
        /// their own visibility.
        /// </summary>
        public bool ShowCameraButtons
        {
            set
            {
                bool status = value;
                buttonPerspective.Visible = status;
                buttonFrontView.Visible = status;
                buttonTopView.Visible = status;
                buttonSideView.Visible = status;
                buttonAngledView.Visible = status;
            }
        }

        public bool IsDragging { get; private set; }

        private bool IsMouseDown { get; set; }

        /// <summary>
        /// Compares AngleZ with π. For example, AngleZ = 0 gives |0 − π| = π ≥ π/2, so the view
        /// counts as front. AngleZ = π gives 0, so IsViewMostlyBack is true instead. With no
        /// camera, both methods return false.
        /// </summary>
        public bool IsViewMostlyFront()
        {
            if (camera != null && Math.Abs(camera.AngleZ - Math.PI) >= Math.PI / 2)
            {
                return true;
            }
            return false;
        }

        public bool IsViewMostlyBack()
        {
            if (camera != null && Math.Abs(camera.AngleZ - Math.PI) <= Math.PI / 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A GDI context draws into a memory DC, so that handle is returned; any other context
        /// returns its mHDC.
        /// </summary>
        public IntPtr GetHDC()
        {
            if(renderPanel.Context is GDIContext gdi_context)
            {
                return gdi_context.MemoryHDC;
            }
            return renderPanel.Context.mHDC;
        }

        public int GetWidth
        {
            get { return renderPanel.Width; }
        }
        public int GetHeight
        {
            get { return renderPanel.Height; }
        }

        public int GetPhi
        {
            get { return renderPanel.Height; }
        }
        public int GetDelta
        {
            get { return renderPanel.Height; }
        }

        /// <summary>
        /// ClientRectangle starts at (0,0), so x and y must be in the button column's own client
        /// coordinates.
        /// </summary>
        public bool IsInsideButtons(int x, int y)
        {
            return flowLayoutToolButtons.ClientRectangle.Contains(x, y);
        }

        public void AddTool(Tool tool)
        {
            renderPanel.AddTool(tool);
        }
        public void RemoveTool(Tool tool)
        {
            renderPanel.RemoveTool(tool);
        }

        public void AddButton(Button button)
        {
            flowLayoutToolButtons.Controls.Add(button);
        }

        public void RemoveButton(Button button)
        {
            flowLayoutToolButtons.Controls.Remove(button);
        }

        /// <summary>
        /// Clears press and drag state without raising ViewChanged, so a drag interrupted this way
        /// is not reported.
        /// </summary>
        public void LoseFocus()
        {
            IsMouseDown = false;
            IsDragging = false;
        }

        /// <summary>
        /// Invalidate only schedules a repaint; the drawing itself happens later in
        /// renderPanel_Render.
        /// </summary>
        public void UpdateRender()
        {
            renderPanel.Invalidate();
        }

        private void SceneGraphViewer_Load(object sender, EventArgs e)
        {
        }
 

        private void renderPanel_Render(object sender, RenderEventArgs e)
        {
            // For OGL and DIRECTX the control draws the scene itself. For any other API, drawing
            // is left to Render subscribers. In the DirectX case nothing is drawn if the context
            // is not a DxContext.
            switch (this.renderPanel.GraphicsAPI)
            {
                case GraphicPanel.GraphicsAPI.OGL:
                    this.Scene.PrerenderGL();
                    this.Scene.RenderGL();
                    break;
                case GraphicPanel.GraphicsAPI.DIRECTX:
                    if (e.Context is DxContext dx_context)
                    {
                        // The device pointer is handed to the scene on every paint, before
                        // prerendering.
                        Scene.SetDevicePtr(dx_context.Device);
                        Scene.PrerenderDX();
                        Scene.RenderDX(dx_context.DeviceContext);
                    }
                    break;
                default:
                    Render?.Invoke();
                    break;
            }

        }

        /// <summary>
        /// Before the scene exists the resize is ignored; the camera then picks up the panel size
        /// when it is created.
        /// </summary>
        private void renderPanel_Resize(object sender, EventArgs e)
        {
            if (camera != null)
            {
                camera.UpdateProjection(renderPanel.Width, renderPanel.Height);
            }
        }
        /// <summary>
        /// Toggles the projection, refocuses on the scene root and swaps the icon to show the
        /// current mode.
        /// </summary>
        private void buttonPerspective_Click(object sender, EventArgs e)
        {
            if (camera != null)
            {
                camera.Perspective = !camera.Perspective;
                camera.Focus(Scene, this.Scene.Root);
                buttonPerspective.Image = (camera.Perspective) ? Resources.Depth_24 : Resources.Depth_24_Ortho;
                renderPanel.Invalidate();
            }
        }

        /// <summary>
        /// Every preset sets the view, focuses on the scene root, then applies the same Zoom(1.05)
        /// before repainting. With no camera yet, nothing happens.
        /// </summary>
        private void setCameraView(DefaultView view)
        {
            if (camera != null)
            {
                camera.View = view;
                camera.Focus(Scene, this.Scene.Root);
                camera.Zoom(1.05f);
                renderPanel.Invalidate();
            }
        }

        private void buttonFrontView_MouseClick(object sender, MouseEventArgs e)
        {
            setCameraView(DefaultView.front);
            ViewChanged?.Invoke();
        }

        private void buttonTopView_MouseClick(object sender, MouseEventArgs e)
        {
            setCameraView(DefaultView.top);
        }

        private void buttonSideView_MouseClick(object sender, MouseEventArgs e)
        {
            setCameraView(DefaultView.side);
        }

        private void buttonAngledView_MouseClick(object sender, MouseEventArgs e)
        {
            setCameraView(DefaultView.isometric);
            ViewChanged?.Invoke();
        }

        /// <summary>
        /// A right-button release selects the opposite preset: front gives back, top gives bottom,
        /// side gives backside, angled gives back_isometric.
        /// </summary>
        private void buttonFrontView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                setCameraView(DefaultView.back);
                ViewChanged?.Invoke();
            }
        }

        private void buttonTopView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                setCameraView(DefaultView.bottom);
            }
        }

        private void buttonSideView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                setCameraView(DefaultView.backside);
            }
        }

        private void buttonAngledView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                setCameraView(DefaultView.back_isometric);
                ViewChanged?.Invoke();
            }
        }

        /// <summary>
        /// Forwards the panel's double-click as this control's own DoubleClick, so subscribers to
        /// the viewer receive it.
        /// </summary>
        private void renderPanel_DoubleClick(object sender, EventArgs e)
        {
            this.OnDoubleClick(new EventArgs());
        }

        private void renderPanel_MouseDown(object sender, MouseEventArgs e)
        {
            IsMouseDown = true;
            lastMouseDownPos = e.Location;
        }

        /// <summary>
        /// For example, a press at (10,10) followed by a move reported at (10,10) is not a drag,
        /// but a move to (11,10) is.
        /// </summary>
        private void renderPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown && lastMouseDownPos != e.Location)
            {
                IsDragging = true;
            }
        }

        /// <summary>
        /// ViewChanged is raised only when the press became a drag, and both flags are cleared on
        /// every release.
        /// </summary>
        private void renderPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                ViewChanged?.Invoke();
            }
            IsMouseDown = false;
            IsDragging = false;
        }
    }
}
