/*
 * A dialog that shows a scene in a 3D panel, lets the user pick polygons and hands back their
 * vertex coordinates. The panel's Render event draws the scene through OpenGL or Direct3D.
 * ModelImportTool keeps the selected polygon set, which mouse picking and the Select All and Clear
 * buttons all change, recoloring each polygon with selectedMaterial or defaultMaterial. On
 * closing, the selection is copied into Vertices and the scene is released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.dotnet.Translation;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.Winforms.Translation;
using GlmSharp;
using GlmSharp.Swizzle;
using Presentation.Winforms.GraphicPanel;

namespace Presentation.Winforms.Framework.Tools.Forms
{
    public partial class ModelImportForm : Form
    {
        Camera sceneCamera;
        ModelImportTool graphicsTool;
        readonly GraphicsAPI graphicsAPI;
        string fileName;
        public Scene scene;
        public Material defaultMaterial;
        public Material selectedMaterial;
        /// <summary>
        /// Filled on close with one list of corner points per selected polygon, so it must be
        /// assigned before the form closes.
        /// </summary>
        public List<List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>> Vertices;
        private void Translate()
        {
            H_Translate translation = new H_Translate("IMPORT3D");
            Text = translation.Get(4, "__Import");
            groupBoxSelection.Text = translation.Get(5, "__Selection");
            buttonClearSelection.Text = translation.Get(6, "__Clear selection");
            buttonSelectAll.Text = translation.Get(7, "__Select all");
            buttonImport.Text = translation.Get(8, "__Import");
        }

        private void graphicsPanel_Render(object sender, RenderEventArgs e)
        {
            // Frames requested before the context is loaded draw nothing.
            if (!e.Context.IsLoaded)
            {
                return;
            }

            if (e.Context is GlContext)
            {
                scene.PrerenderGL();
                scene.RenderGL();
            }
            else if (e.Context is DxContext dxContext)
            {
                // The Direct3D device is handed to the scene on every frame, before prerendering.
                scene.SetDevicePtr(dxContext.Device);
                scene.PrerenderDX();
                scene.RenderDX(dxContext.DeviceContext);
            }
        }

        private void graphicsPanel_Resize(object sender, EventArgs e)
        {
            // Resize can arrive before the camera has been set.
            if (sceneCamera != null)
            {
                sceneCamera.UpdateProjection(graphicsPanel.Width, graphicsPanel.Height);
            }
        }

        static Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 toVect3(vec3 v) {
            return new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(v.x,v.y,v.z);
        }

        void ModelImportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close with no system reason, such as the Import button's DialogResult, copies
            // the selection; other closes leave Vertices unchanged.
            if (e.CloseReason == CloseReason.None)
            {
                foreach (var sgPolygon in this.graphicsTool.SelectedPolygons) {
                    
                    var list = new List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>();

                    foreach (var ver in sgPolygon.getVertices()) {
                        list.Add(toVect3(ver.coords));
                    }
                    this.Vertices.Add(list);
                }
            }
            // Runs on every close, so scene is null afterwards.
            scene.Postrender();
            scene = null;
        }

        private void buttonClearSelection_Click(object sender, EventArgs e)
        {
            // Materials are reset before the set is cleared, since after clearing it no longer
            // lists them.
            foreach(var sgPolygon in this.graphicsTool.SelectedPolygons)
            {
                sgPolygon.SetMaterial(this.defaultMaterial);
            }
            this.graphicsTool.SelectedPolygons.Clear();
            graphicsPanel.Invalidate();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Each root child is cast to SGPolygon, so a child of any other type throws; the hash
            // set ignores polygons that are already selected.
            foreach (SGPolygon sgPolygon in scene.Root.Children)
            {
                sgPolygon.SetMaterial(this.selectedMaterial);
                this.graphicsTool.SelectedPolygons.Add(sgPolygon);
            }
            graphicsPanel.Invalidate();
        }
    }
}
