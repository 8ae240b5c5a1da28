/*
 * Drives a CameraControlTool with synthetic mouse events and checks the camera it was built
 * around. A first move with a button held only anchors the pointer. Later moves turn the camera
 * with the right button or pan it with the middle one, a wheel step zooms, and leaving the panel
 * clears the anchor. The first test also checks that Camera.Cast and ProjectToViewport agree on a
 * pixel.
 */
using System.Drawing;
using System.Windows.Forms;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.SceneGraphViewer.Tools;
using Xunit;

namespace Tests.Scene
{
    public class CameraToolTests
    {
        /// <summary>
        /// Click count is always zero; delta carries the wheel step and only the wheel call sets
        /// it.
        /// </summary>
        private static MouseEventArgs Mouse(MouseButtons b, int x, int y, int delta = 0) => new MouseEventArgs(b, 0, x, y, delta);

        [Fact]
        public void DragTurnsWheelZoomsAndPicksFollowTheCamera()
        {
            var camera = new Camera(200, 100, new vec3(0, 0, 0), 800, 0, 0);
            var tool = new CameraControlTool(camera);

            // The first move has no earlier position to compare with, so it reports no change; the
            // second, 50 pixels to the right, must turn the camera about Z.
            Assert.False(tool.OnMouseMove(this, Mouse(MouseButtons.Right, 10, 10)));
            Assert.True(tool.OnMouseMove(this, Mouse(MouseButtons.Right, 60, 10)));
            Assert.NotEqual(0f, camera.AngleZ);

            // One notch back (delta -120) moves the camera out from 800 to 856, a factor of 1.07.
            Assert.True(tool.OnMouseWheel(this, Mouse(MouseButtons.None, 0, 0, -120)));
            Assert.Equal(856f, camera.DistFromVisionCenter, 2);

            // The ray cast through a pixel passes through the points that project back onto it.
            var ray = camera.Cast(new Point(150, 30));
            // Any point 500 units along the cast ray must map back to pixel (150, 30), compared to
            // one decimal place.
            vec2 back = camera.ProjectToViewport(ray.Origin + ray.Direction * 500f);
            Assert.Equal(150f, back.x, 1);
            Assert.Equal(30f, back.y, 1);
        }

        [Fact]
        public void LeavingThePanelMakesTheNextMoveOnlyAnAnchor()
        {
            var camera = new Camera(200, 100, new vec3(0, 0, 0), 800, 0, 0);
            var tool = new CameraControlTool(camera);
            tool.OnMouseMove(this, Mouse(MouseButtons.Middle, 10, 10));
            // Leaving drops the anchor at (10, 10), so the next move cannot pan by the 80-pixel
            // jump.
            tool.OnMouseLeave(this, System.EventArgs.Empty);

            Assert.False(tool.OnMouseMove(this, Mouse(MouseButtons.Middle, 90, 90)));
            Assert.Equal(new vec3(0, 0, 0), camera.VisionCenter);
            // Only the 10-pixel step after the new anchor pans the vision centre.
            Assert.True(tool.OnMouseMove(this, Mouse(MouseButtons.Middle, 100, 90)));
            Assert.NotEqual(new vec3(0, 0, 0), camera.VisionCenter);
        }
    }
}
