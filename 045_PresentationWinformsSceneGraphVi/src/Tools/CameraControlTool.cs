using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using System;
using System.Windows.Forms;

namespace Presentation.Winforms.SceneGraphViewer.Tools
{
    /// <summary>
    /// Rotates, pans and zooms a camera from mouse input on the panel. A true return means the
    /// event moved the camera.
    /// </summary>
    public class CameraControlTool : Tool
    {
        private Camera camera;
        internal bool CursorMovingInsidePanel = false;
        private vec2 cursorCoordinates;
        public CameraControlTool(Camera camera)
        {
            this.camera = camera;
        }

        public Camera Camera { set => camera = value; }

        /// <summary>
        /// Squeeze and spin in the vertical or the horizontal plane.
        /// It is superior in operation to OnMouseMove, because the
        /// rotation angle is calculated directly.
        /// </summary>
        /// <param name="angleX">a float value for the Squeeze angle; use 0.0 for no change</param>
        /// <param name="angleZ">a float value for the Spin angle; use 0.0 for no change</param>
        public void Rotate(float angleX, float angleZ)
        {
            camera.Rotate(angleX, angleZ);
        }

         /// <summary>
        /// Decides whether to squeeze and spin with right (default setting)
        /// or left mouse button clicked. 
        /// </summary>
        public bool MoveWithLeftClick
            {get; set;
        }

        /// <summary>
        /// It squeezes and spins the camera, if the right mouse button is pressed,
        /// and pans with the middle mouse button.
        /// </summary>
        /// <param name="sender">the object sending the message</param>
        /// <param name="e">the mouse position</param>
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            // The first move after entering, or after the flag was reset, only records the
            // position. Measuring from a stale position would make the view jump.
            if (CursorMovingInsidePanel)
            {
                vec2 ActCoordinates = new vec2(e.X, e.Y);
                switch (e.Button)
                {
                    case MouseButtons.Right:
                        // Rotation follows one button only, chosen by MoveWithLeftClick; the other
                        // button does nothing.
                        if (!MoveWithLeftClick)
                        {
                            camera.Rotate(cursorCoordinates, ActCoordinates);
                            // The reference point moves along with each step, so every rotation
                            // uses only the distance since the previous event.
                            cursorCoordinates = ActCoordinates;
                            return true;
                        }
                        break;
                    case MouseButtons.Left:
                        if (MoveWithLeftClick)
                        {
                            camera.Rotate(cursorCoordinates, ActCoordinates);
                            cursorCoordinates = ActCoordinates;
                            return true; ;
                        }
                        break;
                    case MouseButtons.Middle:
                        this.camera.Pan(cursorCoordinates, ActCoordinates);
                        cursorCoordinates = ActCoordinates;
                        return true;
                }

            }
            // Reached on the first move and on any move without a handled button, so the next drag
            // always starts from this point.
            CursorMovingInsidePanel = true;
            cursorCoordinates = new vec2(e.X, e.Y);
            return false;
        }

        /// <summary>
        /// This method overwrites the event handler from the base class.
        /// Parameters are the same as in the base class, so only further information about
        /// this method is provided here. it makes the next move act as if the cursor is entering the panel by setting the flag.
        /// </summary>
        /// <param name="sender">The panel object</param>
        /// <param name="e">MouseEventArgs</param>
        /// <returns></returns>
        public override bool OnMouseLeave(object sender, EventArgs e)
        {
            CursorMovingInsidePanel = false;
            return false;
        }

        public override bool OnMouseWheel(object sender, MouseEventArgs e)
        {
            // The two factors are reciprocals (1.07 × 0.9345794 ≈ 1), so one notch out followed by
            // one notch in gets back the same view. Scrolling down zooms with 1.07, any other
            // delta with the smaller factor.
            if (e.Delta < 0)
            {
                this.camera.Zoom(1.07f);
            }
            else
            {
                this.camera.Zoom(0.9345794f);
            }
            return true;
        }

        /// <summary>
        /// After a repaint the coordinates of the first mouse positions match earlier coordinates.
        /// This would lead to a jump of the image.
        /// </summary>
        public void InsistThatTheCursorIsNotMovingInsidePanel() 
        {
            CursorMovingInsidePanel = false;
        }

    }
}
