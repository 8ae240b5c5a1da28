/*
 * Places three 100 by 100 squares in the y = 0 plane of a framework scene and drags a rubber band
 * in viewport pixels, found by projecting world points through an orthographic camera. Both drags
 * cover the same rectangle from opposite sides. The test therefore shows that the drag direction,
 * with the flag passed to GetIntersectedElements, decides between picking what lies wholly inside
 * and what the band touches.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Framework3D.VirtualDatabase;
using GlmSharp;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using SolraVio.Controler;
using Xunit;

namespace Tests.Frame
{
    public class RubberBandTests
    {
        /// <summary>
        /// Two triangles, 0-1-2 and 0-2-3, cover the square from (x, z) to (x + 100, z + 100), and
        /// the normal points to -y, toward the camera.
        /// </summary>
        private static Mesh Square(float x, float z)
        {
            var n = new vec3(0, -1, 0);
            var verts = new List<vertex>
            {
                new vertex(new vec3(x, 0, z), n), new vertex(new vec3(x + 100, 0, z), n),
                new vertex(new vec3(x + 100, 0, z + 100), n), new vertex(new vec3(x, 0, z + 100), n),
            };
            return new Mesh(verts, new List<uint> { 0, 1, 2, 0, 2, 3 });
        }

        [Fact]
        public unsafe void ABandDrawnLeftToRightPicksWhatLiesWhollyInsideAndTheOtherWayWhatItTouches()
        {
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var framework = new Framework(new FrameworkPtr(block));
            var scene = new FrameworkScene(framework.Structure);
            // Seen head-on from the front (-y), the vision centre at the origin of the view.
            scene.Camera = new Camera(400, 400, new vec3(0, 0, 0), 1000, 0f, 0f) { Perspective = false };
            // middle spans -50 to 50 around the origin, corner spans z 150 to 250 so the band's
            // top edge at z 200 cuts through it, and far lies well outside the band.
            Mesh middle = Square(-50, -50), corner = Square(-50, 150), far = Square(1000, 1000);
            scene.Root.Children.Add(middle);
            scene.Root.Children.Add(corner);
            scene.Root.Children.Add(far);

            vec2 c = scene.Camera.ProjectToViewport(new vec3(0, 0, 0)), top = scene.Camera.ProjectToViewport(new vec3(0, 0, 200));
            Point centre = new Point((int)c.x, (int)c.y), cornerMid = new Point((int)top.x, (int)top.y);
            var band = new RubberBand(scene);

            // The band runs from 100 px left to 100 px right of the centre, and from the row where
            // z = 200 projects to 100 px below the centre.
            band.InitRubberband(new Point(centre.X - 100, cornerMid.Y));
            band.UpdateRubberband(new Point(centre.X + 100, centre.Y + 100));
            // Only middle lies wholly inside; corner is cut by the top edge and left out.
            Assert.Equal(new GraphElement[] { middle }, band.GetIntersectedElements(true));
            band.ClearRubberband();

            band.InitRubberband(new Point(centre.X + 100, cornerMid.Y));
            band.UpdateRubberband(new Point(centre.X - 100, centre.Y + 100));
            // Dragged right to left, the same rectangle also picks corner, which it only touches,
            // while far is still missed.
            Assert.Equal(new GraphElement[] { middle, corner }, band.GetIntersectedElements(false));
        }
    }
}
