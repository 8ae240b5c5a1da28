/*
 * Builds an add-on infill from an ordered loop of wireframe vertices that the user clicks. Each
 * click on a vertex adds it to the loop and highlights it, and clicking the last picked vertex
 * again takes it back off. Closing the loop creates the infill. The loop closes by clicking the
 * first vertex once at least three are picked, or by pressing Enter with at least three picked.
 * Escape removes the last vertex, or exits the tool when none are picked, and a double click on
 * empty space also exits. While picking, an orange polyline drawn just off the surface previews
 * the loop.
 */
using Framework3D;
using Framework3D.VirtualDatabase;
using SolraVio.Controler;
using GlmSharp;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Tools.Modeler
{
    internal class CreateAddonInfillTool : FeedbackTool
    {
        protected Framework Framework;

        protected MouserPicker picker = new MouserPicker();

        /// <summary>
        /// The set and the list hold the same vertices and are always changed together: the set
        /// gives fast duplicate checks, the list keeps the click order that defines the loop.
        /// </summary>
        private HashSet<WireframeVertex> selectedNodesSet = new HashSet<WireframeVertex>();
        private List<WireframeVertex> selectedNodes = new List<WireframeVertex>();

        /// <summary>
        /// Holds the infill made by the last completed loop; it is not cleared when a new loop
        /// starts.
        /// </summary>
        public WireframeAddonInfill resultingAddonInfill;

        public CreateAddonInfillTool(Framework framework, FrameworkScene scene) : base(scene)
        {
            Framework = framework;
        }

        private WireframeAddonInfill CreateAddonInfill()
        {
            // Needs a non-empty selection; both callers only get here with three or more vertices.
            // The add runs inside the operation group of the first vertex's group, which is popped
            // right after.
            Framework.Wireframe.PushOperationGroup(selectedNodes.First().Group);

            resultingAddonInfill = Framework.Wireframe.AddAddonInfill(selectedNodes, Scene.Camera.LookDirection);

            Framework.Wireframe.PopOperationGroup();

            // Reset selection marks
            foreach (var node in selectedNodes)
            {
                // Removes the highlight from each vertex, then empties both collections so the
                // next click starts a new loop.
                Scene.UpdateMaterial(node, false);
            }

            selectedNodesSet.Clear();
            selectedNodes.Clear();

            return resultingAddonInfill;
        }

        public override void Detach()
        {
            base.Detach();
        }

        private void UpdateFeedBack()
        {
            ClearFeedback();
            // A single vertex shows only its highlight; the polyline needs at least two points.
            if (selectedNodes.Count > 1)
            {
                List<vec3> points = new List<vec3>();
                foreach (var node in selectedNodes)
                {
                    // Each point is lifted 100 units along the vertex normal so the preview is not
                    // hidden by the surface, e.g. coords (0,0,0) with normal (0,0,1) give
                    // (0,0,100).
                    points.Add(node.Coords.ToVec3() + 100 * node.Normal.ToVec3());
                }
                var feedBackPoly = new Polyline(points, new vec4(1, 0.5f, 0, 1));
                AddFeedback(feedBackPoly);
            }

        }
        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            picker.Pick(e.Location, Scene.Camera, Scene);
            vec3 hit = default(vec3);
            var node = picker.RetrieveOne<WireframeVertex>(ref hit);

            bool applied = false;
            if (node != null)
            {
                // close edge polygon if ending node == starting node 
                if (selectedNodes.Count > 2 && node == selectedNodes.First())
                {
                    // Clears the selection as part of creating the infill, so the tool is ready
                    // for a new loop.
                    CreateAddonInfill();
                    base.OnApplyed();
                    return true;
                }

                // Cancel last node if user clicked on it 
                if (selectedNodes.Count > 0 && node == selectedNodes.Last())
                {
                    Scene.UpdateMaterial(node, false);
                    selectedNodesSet.Remove(node);
                    selectedNodes.RemoveAt(selectedNodes.Count - 1);
                    applied = true;
                }
                // Select node
                else if (!selectedNodesSet.Contains(node))
                {
                    Scene.UpdateMaterial(node, true);
                    selectedNodesSet.Add(node);
                    selectedNodes.Add(node);
                    applied = true;
                }
            }
            // The preview is rebuilt only when the selection actually changed.
            if (applied)
                UpdateFeedBack();
            return applied;
        }
        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            bool applied = false;
            //double click on empty space => stop tool

            if (picker.RetrieveNotBackground().Count == 0)
            {
                // No new pick is made here, so this reads the picker results left by the preceding
                // mouse-up.
                base.OnExit();
            }
            return applied;
        }
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            return false;
        }
        public override bool OnKeyPress(object sender, Keys e)
        {
            // Same three-vertex minimum as closing the loop by clicking its first vertex.
            if (e == Keys.Enter && selectedNodes.Count > 2)
            {
                CreateAddonInfill();
                base.OnApplyed();
                return true;
            }
            else if (e == Keys.Escape)
            {
                // Escape works as step-by-step undo: it removes the last vertex while any are
                // left, and exits the tool once the selection is empty.
                if (selectedNodes.Count > 0)
                {
                    Scene.UpdateMaterial(selectedNodes.Last(), false);
                    selectedNodesSet.Remove(selectedNodes.Last());
                    selectedNodes.RemoveAt(selectedNodes.Count - 1);
                    UpdateFeedBack();
                }
                else
                    base.OnExit();
                return true;
            }
            return false;
        }
    }
}
