/*
 * Builds small scene graphs from flat triangles and checks four things: the order in which a
 * visitor walks them, ray picking through Scene.Pick and Scene.DistPick, the shapes PrismGenerator
 * produces, and how TextureButton toggles. The picking tests share one downward ray that meets
 * every test triangle on the z axis. Distances are compared to three decimal places against the
 * values each test expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Xunit;

namespace Tests.Scene
{
    public class SceneGraphTests
    {
        /// <summary>A triangle in the plane z = z0 around the z axis.</summary>
        private static Mesh Triangle(float z0)
        {
            // All three corners share the +z normal; the corners (-1,-1), (1,-1), (0,1) enclose
            // the origin, so the z axis crosses the triangle.
            var n = new vec3(0, 0, 1);
            return new Mesh(
                new List<vertex> { new vertex(new vec3(-1, -1, z0), n), new vertex(new vec3(1, -1, z0), n), new vertex(new vec3(0, 1, z0), n) },
                new List<uint> { 0, 1, 2 });
        }

        /// <summary>
        /// Starts at (0, 0, 1) and points straight down with direction (0, 0, -10).
        /// </summary>
        private static Ray DownTheZAxis() => new Ray(new vec3(0, 0, 1), new vec3(0, 0, -10));

        /// <summary>
        /// Logs each visiting and visited call as a string; the article overloads add the article's
        /// ID so the walk can be compared as one list.
        /// </summary>
        private class Recorder : SceneGraphVisitor
        {
            public readonly List<string> Calls = new List<string>();
            public override void visiting(GraphElement e) => Calls.Add("in " + e.GetType().Name);
            public override void visited(GraphElement e) => Calls.Add("out " + e.GetType().Name);
            public override void visiting(ExecutionPieceArticle e) => Calls.Add("in article " + e.getID());
            public override void visited(ExecutionPieceArticle e) => Calls.Add("out article " + e.getID());
        }

        [Fact]
        public void VisitorWalksTheGraphDepthFirst()
        {
            var root = new GraphElement();
            var article = new ExecutionPieceArticle(7, 1);
            article.Children.Add(Triangle(0));
            root.Children.Add(article);
            root.Children.Add(Triangle(1));

            var recorder = new Recorder();
            root.accept(recorder);

            // Each element is entered before its children and left after them, and the article
            // gets its own overload instead of the GraphElement one.
            Assert.Equal(new[] { "in GraphElement", "in article 7", "in Mesh", "out Mesh", "out article 7", "in Mesh", "out Mesh", "out GraphElement" }, recorder.Calls);
        }

        [Fact]
        public void PickedArticleIsReportedOnceAtItsNearestChild()
        {
            var scene = new Kernel.dotnet.SceneGraph.Scene();
            var article = new ExecutionPieceArticle(3, 0);
            article.Children.Add(Triangle(4));
            article.Children.Add(Triangle(1));
            scene.Root.Children.Add(article);
            var other = Triangle(0);
            other.Transform = mat4.Translate(0, 0, 5);
            scene.Root.Children.Add(other);

            // The article has two triangles on the ray yet is reported once, at the nearer
            // distance 11; the translated triangle follows at 15, so the list is ordered nearest
            // first.
            List<Tuple<GraphElement, float>> hits = scene.DistPick(DownTheZAxis());

            Assert.Equal(2, hits.Count);
            Assert.Same(article, hits[0].Item1);
            Assert.Equal(11f, hits[0].Item2, 3);
            Assert.Same(other, hits[1].Item1);
            Assert.Equal(15f, hits[1].Item2, 3);
        }

        [Fact]
        public void EdgePartFollowsItsHitsAndAMissAddsNothing()
        {
            var scene = new Kernel.dotnet.SceneGraph.Scene();
            var part = new SGEdgePart();
            var mesh = Triangle(2);
            part.Children.Add(mesh);
            scene.Root.Children.Add(part);

            // A hit lists the mesh first and then its SGEdgePart parent; the slanted second ray
            // misses, and the result stays empty.
            Assert.Equal(new GraphElement[] { mesh, part }, scene.Pick(DownTheZAxis()));
            Assert.Empty(scene.Pick(new Ray(new vec3(0, 0, 1), new vec3(5, 5, -10))));

            // Switching off Pickable on the part also hides its child mesh from picking.
            part.Pickable = false;
            Assert.Empty(scene.Pick(DownTheZAxis()));
        }

        [Fact]
        public void CylinderIsARoundPrismOfTheGivenSize()
        {
            // As the asserts read it: radius 2, height 10, 16 segments; every vertex lies 2 from
            // the z axis, at z 0 or 10.
            Mesh cylinder = PrismGenerator.Cylinder(2f, 10f, 16);
            vertex[] verts = null;
            int[] idx = null;
            cylinder.GetMesh(ref verts, ref idx);

            Assert.All(verts, v => Assert.Equal(2f, v.coords.xy.Length, 4));
            Assert.All(verts, v => Assert.True(v.coords.z == 0f || v.coords.z == 10f));
            var scene = new Kernel.dotnet.SceneGraph.Scene();
            scene.Root.Children.Add(cylinder);
            Assert.Equal(10f, scene.DistPick(DownTheZAxis()).Single().Item2, 3);
            Assert.Equal(8f, scene.DistPick(new Ray(new vec3(1, 0, 0), new vec3(-10, 0, 5))).Single().Item2, 3);
        }

        [Fact]
        public void SlottedHoleSpansItsLengthAndWidth()
        {
            // The expected bounds fit round ends of radius 3 (half of width 6) centred at x = 1
            // and x = 21 with y = 1: x runs from 1-3 to 21+3 and y from 1-3 to 1+3.
            Mesh slot = PrismGenerator.SlottedHole(20f, 6f, 1f, 6, false, new vec2(1, 1));
            vertex[] verts = null;
            int[] idx = null;
            slot.GetMesh(ref verts, ref idx);

            Assert.Equal(-2f, verts.Min(v => v.coords.x), 4);
            Assert.Equal(24f, verts.Max(v => v.coords.x), 4);
            Assert.Equal(-2f, verts.Min(v => v.coords.y), 4);
            Assert.Equal(4f, verts.Max(v => v.coords.y), 4);
        }

        [Fact]
        public void TextureButtonHandsTheOldStateAndSwapsItsImage()
        {
            // Only the identity of the two textures is checked, never their pixels.
            var on = new Texture(new byte[4], 4, 1, 1);
            var off = new Texture(new byte[4], 4, 1, 1);
            var states = new List<bool>();
            // The callback records the state the button hands it on each click.
            var button = new TextureButton(on, off, s => states.Add(s));

            Assert.Same(off, button.Texture);
            button.doClick();
            button.doClick();

            // Each click passes the state before it: the button starts off, so false then true,
            // and after two clicks it is off again and shows the off image.
            Assert.Equal(new[] { false, true }, states);
            Assert.False(button.IsOn);
            Assert.Same(off, button.Texture);
        }
    }
}
