/*
 * Part of the main control that draws the 3D scene and wraps two helpers. The render handler picks
 * the backend from the runtime type of the context. An OpenGL context gets pre-render and then
 * render. A Direct3D context first gives its device to the scene, then pre-renders and renders
 * into its device context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.SceneGraph.Materials;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.ParametricBlocks;
using GlmSharp;
using SharpDX.Direct3D11;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.SceneGraph;
using Framework3D;
using SolraVio.VisualObjects;


namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        private void Panel_3D1_Render(object sender, RenderEventArgs e)
        {
            // Frames raised before the context reports itself loaded draw nothing.
            if (!e.Context.IsLoaded)
                return;
            GlContext glContext = e.Context as GlContext;
            if (glContext != null)
            {
                Scene.PrerenderGL();
                Scene.RenderGL();
            }
            else
            {
                DxContext dxContext = e.Context as DxContext;
                if (dxContext != null)
                {
                    // The device is handed over on every frame, before pre-rendering, so the scene
                    // works with the device of the context being drawn.
                    Scene.SetDevicePtr(dxContext.Device);
                    Scene.PrerenderDX();
                    Scene.RenderDX(dxContext.DeviceContext);
                }
            }
        }

        /// <summary>
        /// Generate Bitmap output from the edges of each view
        /// </summary>
        private Bitmap gc(List<Tuple<List<WireframeEdge>, int>> listOfEdgesPerViews, Framework3D.Static3D.Static3DReportView v)
        {
            // The bitmap comes wholly from GenerateViewBmp, with both arguments passed through
            // unchanged.
            return GenerateViewBmp(listOfEdgesPerViews, v);
        }

        /// <summary>
        /// Set the virtual aspect for the locked dimension using covering faces
        /// </summary>
        private void gd(WireframeCoveringFace cov)
        {
            // A null face makes this a no-op; otherwise the face updates its lock-dimension tree
            // against the wireframe's covering-face collection.
            cov?.UpdateLockDimensionTree(framework3D.Wireframe.CoveringFaces);
        }
    }
}
