/*
 * Mouse handling for the import dialog's 3D panel: a right drag rotates the camera, a middle drag
 * pans it, the wheel zooms, and a left click toggles the polygon under the cursor in
 * SelectedPolygons. OnMouseLeave resets the drag state, so the first move after re-entering only
 * records a position. Picking reads the parent form's scene and camera, and each selection change
 * swaps the polygon's material between the form's defaultMaterial and selectedMaterial.
 */
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Presentation.Winforms.GraphicPanel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Winforms.Framework.Tools.Forms {
    internal class ModelImportTool : Tool {
        Camera camera;
        ModelImportForm parentForm;
        /// <summary>
        /// False until a move is seen after entering the panel; while it is false there is no valid
        /// previous position to drag from.
        /// </summary>
        bool mouseMovedInPanel3D;
        vec2 mousePosPanel3D;
        public HashSet<SGPolygon> SelectedPolygons = new HashSet<SGPolygon>();

        public ModelImportTool(Camera camera, ModelImportForm parentForm) {
            this.parentForm = parentForm;
            this.camera = camera;
        }

        public override bool OnMouseMove(object sender, MouseEventArgs e) {
            if (mouseMovedInPanel3D) {
                var currentMousePos = new vec2(e.X, e.Y);

                switch (e.Button) {
                    case MouseButtons.Left:
                        // Left drags, and button combinations that match no case, fall through and
                        // only record the new position.
                        break;
                    case MouseButtons.Right:
                        camera.Rotate(mousePosPanel3D, currentMousePos);
                        mousePosPanel3D = currentMousePos;
                        return true;
                    case MouseButtons.Middle:
                        camera.Pan(mousePosPanel3D, currentMousePos);
                        mousePosPanel3D = currentMousePos;
                        return true;
                }
            }
            mouseMovedInPanel3D = true;
            mousePosPanel3D = new vec2(e.X, e.Y);
            return false;
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e) {
            switch (e.Button) {
                case MouseButtons.Left:
                if (parentForm.scene.Camera != null)
                {
                        Ray ray = parentForm.scene.Camera.Cast(e.Location);

                        // Candidates are taken in list order while each polygon is strictly nearer
                        // than the last one taken, stopping at the first one that is not, and
                        // non-polygon elements are skipped; distances 5, 3, 7 give the polygon at
                        // 3.
                        List<Tuple<GraphElement, float>> distPick = parentForm.scene.DistPick(ray);
                        SGPolygon minPolygon = null;
                        float minDist = float.MaxValue;
                        foreach (Tuple<GraphElement, float> tuple in distPick)
                        {
                            if (!(tuple.Item1 is SGPolygon polygon))
                                continue;
                            if (tuple.Item2 >= minDist)
                                break;
                            minDist = tuple.Item2;
                            minPolygon = tuple.Item1 as SGPolygon;
                        }

                        // A click that hits no polygon changes nothing and returns false.
                        if (null == minPolygon)
                        {
                            return false;
                        }
                        // Clicking a polygon that is already selected deselects it, so each click
                        // toggles the polygon.
                        if (this.SelectedPolygons.Contains(minPolygon))
                        {
                            this.SelectedPolygons.Remove(minPolygon);
                            minPolygon.SetMaterial(this.parentForm.defaultMaterial);
                        }
                        else
                        {
                            this.SelectedPolygons.Add(minPolygon);
                            minPolygon.SetMaterial(this.parentForm.selectedMaterial);
                        }

                        return true;
                    }
                    break;
            }

            return false;
        }

        public override bool OnMouseLeave(object sender, EventArgs e) {
            mouseMovedInPanel3D = false;
            return false;
        }

        public override bool OnMouseWheel(object sender, MouseEventArgs e) {
            if (e.Delta < 0) {
                camera.Zoom(1.07f);
            }
            else {
                // 1 - 0.07/1.07 equals 1/1.07, about 0.9346, so one step up undoes one step down;
                // a zero delta also takes this branch.
                camera.Zoom(1 - 0.07f / 1.07f);
            }
            return true;
        }
    }
}
