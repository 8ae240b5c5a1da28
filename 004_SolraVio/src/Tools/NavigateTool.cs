/*
 * Drives the camera from mouse input: right-drag rotates, middle-drag pans and the wheel zooms.
 * While LassoZoomInUse is set, a left-drag draws a rubber band, and releasing the button zooms the
 * camera into that rectangle. The Camera and MainForm setters must be called before mouse events
 * arrive, because the handlers use both without a null check. Before the first lasso zoom, the
 * complete camera position is stored once so that RevertLassoZoom can restore it, and
 * CanLassoZoomOut reports whether that backup exists.
 */
using System.Drawing;
using System.Windows.Forms;
using GlmSharp;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;
using SolraVio.Controler;

namespace SolraVio.Tools
{

    internal class NavigateTool : SceneTool
    {

        /// <summary>
        /// Pixel where the left button went down in lasso mode; it is compared with the release
        /// pixel so that a click without a drag causes no zoom.
        /// </summary>
        private System.Drawing.Point lassoStart;
        /// <summary>
        /// Camera position from before the first lasso zoom; it is meaningful only while
        /// oldPositionSaved is true.
        /// </summary>
        private CameraPosition oldPosition;
        public bool LassoZoomInUse;
        private bool oldPositionSaved;
        Camera cam;
        RubberBand rubberBand;
        /// <summary>
        /// Invoked with this tool after a lasso drag has actually changed the camera.
        /// </summary>
        public System.Action<object> LassoZoomApplied;
        private MainForm mainform;
        /// <summary>
        /// True once a move has recorded mousePosPanel3D, so rotate and pan always work from a
        /// known previous point; leaving the panel resets it.
        /// </summary>
        private bool mouseMovedInPanel3D;
        private vec2 mousePosPanel3D;

        public NavigateTool(FrameworkScene scene) : base(scene)
        {
            rubberBand = new RubberBand(scene);
        }

        public Camera Camera
        {
            set
            {
                cam = value;
            }
        }
        
        public MainForm MainForm
        {
            set
            {
                mainform = value;
            }
        }

        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            // In lasso mode a left-drag only resizes the band and consumes the event, so it never
            // reaches rotate or pan.
            if(LassoZoomInUse && e.Button.HasFlag(MouseButtons.Left))
            {
                rubberBand.UpdateRubberband(e.Location);
                return true;
            }
            
            // The first move after entering the panel only records the position, so a stale point
            // cannot cause a jump.
            if (mouseMovedInPanel3D)
            {
                vec2 curPos = new vec2(e.X, e.Y);
                switch (e.Button)
                {
                    // Outside lasso mode a left-drag does nothing here and falls through to record
                    // the position.
                    case MouseButtons.Left:
                        {
                            break;
                        }
                    case MouseButtons.Right:
                        {
                            // Rotating from the previous point to the current one and then storing
                            // the current point makes each move apply only its own increment.
                            cam.Rotate(mousePosPanel3D, curPos);
                            mousePosPanel3D = curPos;
                            return true;
                        }
                    case MouseButtons.Middle:
                        {
                            cam.Pan(mousePosPanel3D, curPos);
                            mousePosPanel3D = curPos;
                            return true;
                        }
                    default:
                        break;
                }
            }
            // Reached on the first move, on left or no-button moves, and on Left+Right
            // combinations that no case matches; the event is not consumed.
            mouseMovedInPanel3D = true;
            mousePosPanel3D = new vec2(e.X, e.Y);
            return false;
        }

        public override bool OnMouseLeave(object sender, System.EventArgs e)
        {
            mouseMovedInPanel3D = false;
            return false;
        }

        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            // A negative delta zooms by 1.07 and a positive one by 1/1.07, so one notch each way
            // cancels out.
            if (e.Delta < 0)
                cam.Zoom(1.07f);
            else
                cam.Zoom(1.0f / 1.07f);
            // Any band on screen is removed whenever the wheel is used.
            rubberBand.ClearRubberband();
            return true;
        }

        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            if (LassoZoomInUse && e.Button == MouseButtons.Left)
            {
                lassoStart = new System.Drawing.Point(e.X, e.Y);
                rubberBand.InitRubberband(e.Location);
                return true;
            }
            return false;
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            if (LassoZoomInUse && e.Button == MouseButtons.Left)
            {
                System.Drawing.Point lassoEnd = new System.Drawing.Point(e.X, e.Y);
                // A release on the press pixel counts as a plain click: there is no zoom, but the
                // band is still cleared below.
                if (!lassoStart.Equals(lassoEnd))
                {
                    //Saving back up of old position
                    if (!oldPositionSaved)
                    {
                        oldPosition = cam.CompletePosition;
                        oldPositionSaved = true;
                    }

                    //Finding the point to focus on
                    GlmSharp.vec3 rootCenter = Scene.Root.Center();
                    // Without perspective the root's centre stays the focus point; in perspective
                    // the nearest projected root vertex replaces it.
                    if(cam.Perspective == true)
                    {
                        Control panel = sender as Control;
                        // Maps the drag midpoint to normalized device coordinates with y flipped;
                        // for example, an 800x600 panel with a press at (100,100) and a release at
                        // (300,200) gives x = 400/800-1 = -0.5 and y = (1200-300)/600-1 = 0.5.
                        vec2 dragCenter = new vec2(((float)lassoStart.X + lassoEnd.X) / panel.Width - 1, (2f * panel.Height - lassoStart.Y - lassoEnd.Y) / panel.Height - 1);
                        mat4 VonP = cam.ProjectionMatrix * cam.ViewMatrix;

                        float closestDist = float.MaxValue;
                        foreach (WireframeVertex vertex in mainform.Framework3D.Wireframe.RootVerts)
                        {
                            GlmSharp.vec3 pos = Utility.ToVec3(vertex.Coords);
                            vec4 posInScreen = VonP * new vec4(pos, 1);
                            posInScreen = posInScreen / posInScreen.w;
                            // Squared screen distance is enough, since it only ranks vertices.
                            float dist = ((float)System.Math.Pow(posInScreen.x - dragCenter.x, 2) + (float)System.Math.Pow(posInScreen.y - dragCenter.y, 2));
                            if (dist < closestDist)
                            {
                                closestDist = dist;
                                rootCenter = pos;
                            }
                        }
                    }

                    //Perfoming zoom
                    cam.ZoomWithLassoIn(lassoStart, lassoEnd, rootCenter);

                    LassoZoomApplied?.Invoke(this);
                }
                // The band is cleared on every left release in lasso mode, whether or not a zoom
                // happened.
                rubberBand.ClearRubberband();
                return true;
            }
            else if(e.Button == MouseButtons.Right)
            {
                // A right release hides the on-screen view info but still returns false, so the
                // event stays unhandled.
                if (mainform.GetOnScreenViewInfo.Visible)
                    mainform.GetOnScreenViewInfo.Visible = false;
            }
            return false;
        }

        /// <summary>
        /// Restores the backup and clears the flag, so a second call returns false until another
        /// lasso zoom saves a new backup.
        /// </summary>
        public bool RevertLassoZoom()
        {
            if (oldPositionSaved)
            {
                cam.CompletePosition = oldPosition;
                oldPositionSaved = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves the saved position alone, so the view can still be reverted after lasso mode
        /// ends.
        /// </summary>
        public void EndLassoZoom()
        {
            LassoZoomInUse = false;
            rubberBand.ClearRubberband();
        }

        public bool CanLassoZoomOut => oldPositionSaved;
    }
}
