/*
 * Builds an axis gizmo in the scene graph: a local root holds a RelativeScale node, which holds a
 * shaft and a pyramid arrowhead for each of X, Y and Z, coloured red, green and blue and excluded
 * from picking. The constructor assembles this subtree and attaches it to the scene root. The
 * properties then move, rescale or hide the subtree, and Mod shows or hides the Z axis. Release
 * detaches the subtree, and the finalizer posts Release back to the synchronization context
 * captured at construction.
 */
using System.Collections.Generic;
using Framework3D.Std.PickAlgorithms;
using SolraVio.Core;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Ascii;
using Kernel.dotnet.SceneGraph.Picking;
using Pyramid = Kernel.dotnet.SceneGraph.Pyramid;
using System;
using System.Windows.Forms;
using Framework3D.Controllers;
using DevComponents.DotNetBar;
using Framework3D.Rendering;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.Secs;

namespace SolraVio.Tools
{
    public class Guizmo : SceneTool
    {
        protected GraphElement LocalRoot;
        protected RelativeScale RelativeScale;
        private vec3 coords;
        private float scale = 1f;
        private bool released;
        private Dimension mod;
        /// <summary>
        /// Captured on the constructing thread, because the finalizer runs on another thread and
        /// must hand scene changes back to this one; it is null when there was no context, and then
        /// the finalizer does nothing.
        /// </summary>
        private readonly System.Threading.SynchronizationContext uiContext = System.Threading.SynchronizationContext.Current;

        private readonly Material X_Material = new Material(1f, new vec3(1f, 0, 0), new vec3(1f, 1f, 1f), 0);
        private readonly Material Y_Material = new Material(1f, new vec3(0, 1f, 0), new vec3(1f, 1f, 1f), 0);
        private readonly Material Z_Material = new Material(1f, new vec3(0, 0, 1f), new vec3(1f, 1f, 1f), 0);

        private readonly Cylinder X_Cylinder = new Cylinder(5, 100, 36);
        private readonly Cylinder Y_Cylinder = new Cylinder(5, 100, 36);
        private readonly Cylinder Z_Cylinder = new Cylinder(5, 100, 36);
        /// <summary>
        /// Each arrowhead's base is a 10-segment polygon of radius 13, and its height is 25.
        /// </summary>
        private readonly Pyramid X_ArrowHead = new Pyramid(buildPyramidBase(10, 13), 25f, new vec2(0,0), true);
        private readonly Pyramid Y_ArrowHead = new Pyramid(buildPyramidBase(10, 13), 25f, new vec2(0,0), true);
        private readonly Pyramid Z_ArrowHead = new Pyramid(buildPyramidBase(10, 13), 25f, new vec2(0,0), true);

        public Guizmo(FrameworkScene scene, float x, float y, float z) : base(scene)
        {
            LocalRoot = new GraphElement();
            RelativeScale = new RelativeScale(0.001f,1,1000000);
            // The backing field starts at the zero vector, so building at the origin skips
            // SetPosition.
            Coords = new vec3(x, y, z);
            LocalRoot.Children.Add(RelativeScale);

            Mod = Dimension._3D;
            
            // X
            X_Cylinder.SetMaterial(X_Material);
            // Multiplies a rotation into the transform that the shaft already has, rather than
            // replacing that transform.
            X_Cylinder.Transform *= mat4.RotateY(90.ToRadians());
            // These parts are marked not pickable.
            X_Cylinder.Pickable = false;
            // The head is placed at 95 on its own axis, and then the same rotation as its shaft is
            // applied.
            X_ArrowHead.SetPosition(new vec3(95, 0, 0));
            X_ArrowHead.SetMaterial(X_Material);
            X_ArrowHead.Transform *= mat4.RotateY(90.ToRadians());
            X_ArrowHead.Pickable = false;
            
            // Y
            Y_Cylinder.SetMaterial(Y_Material);
            Y_Cylinder.Transform *= mat4.RotateX(-90.ToRadians());
            Y_Cylinder.Pickable = false;
            Y_ArrowHead.SetPosition(new vec3 (0,95,0));
            Y_ArrowHead.SetMaterial(Y_Material);
            Y_ArrowHead.Transform *= mat4.RotateX(-90.ToRadians());
            Y_ArrowHead.Pickable = false;
            
            // Z
            Z_Cylinder.SetMaterial(Z_Material);
            Z_Cylinder.Transform *= mat4.RotateZ(90.ToRadians());
            Z_Cylinder.Pickable = false;
            Z_ArrowHead.SetPosition(new vec3(0, 0, 95));
            Z_ArrowHead.SetMaterial(Z_Material);
            Z_ArrowHead.Transform *= mat4.RotateZ(90.ToRadians());
            Z_ArrowHead.Pickable = false;
            
            // Append everything
            RelativeScale.Children.Add(X_Cylinder);
            RelativeScale.Children.Add(X_ArrowHead);
            RelativeScale.Children.Add(Y_Cylinder);
            RelativeScale.Children.Add(Y_ArrowHead);
            RelativeScale.Children.Add(Z_Cylinder);
            RelativeScale.Children.Add(Z_ArrowHead);

            // Attaching to the scene root puts the gizmo into the scene, and Release reverses
            // this.
            Scene.Root.Children.Add(LocalRoot);
        }

        ~Guizmo()
        {
            uiContext?.Post(_ => Release(), null);
        }


        public mat4 Transform
        {
            get => LocalRoot.Transform;
            set
            {
                if (LocalRoot.Transform != value) LocalRoot.Transform = value;
            }
        }


        public vec3 Coords
        {
            get => coords;
            set
            {
                if (coords != value)
                {
                    coords = value;
                    LocalRoot.SetPosition(coords);
                }
            }
        }

        public float Scale
        {
            get => scale;
            set
            {
                // For example, going from 2 to 3 multiplies the transform by mat4.Scale(1.5).
                if (scale != value)
                {
                    // The existing transform is rescaled by the ratio to the previous scale, so the
                    // rest of it is kept.
                    LocalRoot.Transform *= mat4.Scale(value / scale);
                    scale = value;
                }
            }
        }
        

        public bool Visible
        {
            get => LocalRoot.Visible;
            set
            {
                if (LocalRoot.Visible != value) LocalRoot.Visible = value;
            }
        }

        public enum Dimension
        {
            _2D,
            _3D
        }
        public Dimension Mod
        {
            get => mod; 
            // The setter has no change check, so each assignment reapplies the Z visibility; _2D
            // hides both the Z shaft and the Z head.
            set
            {
                mod = value;
                Z_Cylinder.Visible = mod == Dimension._3D;
                Z_ArrowHead.Visible = mod == Dimension._3D;
            }
        }

        public void Release()
        {
            // The flag makes repeated calls do nothing. If Scene is null, the flag stays false, so
            // a later call can still run.
            if (!released && !Scene.is_nullptr())
            {
                // Postrender is called while the children are still attached; after that the
                // children are cleared and the root is removed from the scene.
                LocalRoot.Postrender();
                LocalRoot.Children.Clear();
                Scene.Root.Children.Remove(LocalRoot);
                released = true;
            }
        }

        protected static List<vec2> buildPyramidBase(int segments, float radius)
        {
            var vertices = new List<vec2>();
            var dTheta = 2 * (float)Math.PI / segments;
            var theta = 0f;
            // The bound is inclusive, so segments + 1 points are produced and the last one lands
            // back on the first. With 10 segments and radius 13, the step is 36°, giving 11 points
            // from (13, 0) round to about (13, 0) again.
            for (var i = 0; i <= segments; ++i)
            {
                var x = (float)(radius * Math.Cos(theta));
                var y = (float)(radius * Math.Sin(theta));
                vertices.Add(new vec2(x, y));
                theta += dTheta;
            }
            return vertices;
        }
    }
}
