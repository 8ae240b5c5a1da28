/*
 * Loads the model file with Assimp and turns the imported scene into polygons. Each polygon is
 * added under the scene root as a node with the grey default material. A camera is then made at
 * the panel's size, framed on the whole scene, and handed to the tool registered on the graphics
 * panel.
 */
using System.Collections.Generic;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;

namespace Presentation.Winforms.Framework.Tools.Forms
{
    public partial class ModelImportForm
    {
        /// <summary>
        /// Reads the model file, shows each of its merged faces as a polygon to pick, and looks at
        /// them through a camera the tool turns, pans and zooms.
        /// </summary>
        public ModelImportForm(string fileName, GraphicsAPI graphicsAPI)
        {
            InitializeComponent();
            Translate();
            this.fileName = fileName;
            this.graphicsAPI = graphicsAPI;
            graphicsPanel.GraphicsAPI = graphicsAPI;
            Vertices = new List<List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>>();
            defaultMaterial = new Material(new vec3(0.8f, 0.8f, 0.8f));
            selectedMaterial = new Material(new vec3(1.0f, 0.5f, 0.0f));

            Assimp.Scene model;
            // No post-processing steps are requested, so the polygons come from the meshes as the
            // file stores them.
            using (Assimp.AssimpContext importer = new Assimp.AssimpContext())
                model = importer.ImportFile(fileName, Assimp.PostProcessSteps.None);

            scene = new Kernel.dotnet.SceneGraph.Scene();
            foreach (Polygon polygon in MeshProcessing.GetPolygonsFromScene(model))
            {
                SGPolygon sgPolygon = new SGPolygon(polygon, polygon.Normal);
                sgPolygon.SetMaterial(defaultMaterial);
                scene.Root.Children.Add(sgPolygon);
            }

            // The camera takes the panel's size when it is made, so it is built after
            // InitializeComponent has sized the panel; Focus then frames it on the root and every
            // polygon under it.
            sceneCamera = new Camera(graphicsPanel.Width, graphicsPanel.Height, vec3.Zero, 1000f, 0.5f, 0.5f);
            scene.Camera = sceneCamera;
            sceneCamera.Focus(scene, scene.Root);
            graphicsTool = new ModelImportTool(sceneCamera, this);
            graphicsPanel.AddTool(graphicsTool);
        }
    }
}
