/*
 * Imports polygons from a file into a wireframe model. Import calls DoImportVertices, which shows
 * a ModelImportForm and reads its vertex lists, then optionally applies a transform, removes
 * consecutive duplicate vertices and drops collinear polygons. The remaining polygons become faces
 * inside a new construction group between BeginOperation and EndOperation. A cancelled dialog
 * returns false, and an exception while reading is shown as a translated error box.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Framework.Tools.Forms;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Presentation.Winforms.Framework.Tools
{
    public class ModelImporter
    {

        private readonly CommandStack _commandStack;

        private readonly GraphicsAPI graphicsAPI;

        public string Filter { get; set; }

        public ModelImporter(CommandStack commandStack = null, GraphicsAPI graphicsAPI = GraphicsAPI.DirectX)
        {
            _commandStack = commandStack ?? new CommandStack();
            this.graphicsAPI = graphicsAPI;
        }

        /// <summary>
        /// Fewer than two vertices counts as not collinear, so such lists are kept; two vertices
        /// always count as collinear. Otherwise, each successive edge direction must stay parallel
        /// or antiparallel to the first edge, with an absolute dot product of at least 0.99999.
        /// </summary>
        private bool ColinearVertices(List<Vect3> vertices)
        {
            if (vertices.Count() < 2) return false;
            if (vertices.Count() == 2) return true;
            Vect3 vs = (vertices[1] - vertices[0]).Normalized;

            for(int i = 2; i < vertices.Count(); i++)
            {
                Vect3 nextv = (vertices[i] - vertices[i - 1]).Normalized;
                if (Math.Abs(Vect3.Dot(vs, nextv)) < 0.99999) return false;
            }

            return true;
            
        }

        private IEnumerable<IEnumerable<Vect3>> DoImportVertices(string fileName, Matrix4x4? transform)
        {
            IEnumerable<IEnumerable<Vect3>> vertices = new List<List<Vect3>>();

            ModelImportForm modelImportForm = new ModelImportForm(fileName, graphicsAPI);
           
            // A null return tells Import that the user cancelled.
            if (modelImportForm.ShowDialog() != DialogResult.OK)
            {
                modelImportForm.Dispose();
                return null;
            }
            vertices = modelImportForm.Vertices;
            modelImportForm.Dispose();

            List<List<Vect3>> polygones = new List<List<Vect3>>();
            ApproximateComparer tolerance = ApproximateComparer.LargeTolerance;

            foreach (IEnumerable<Vect3> polygon in vertices)
            {
                    List<Vect3> polygon_;
                    if (transform != null) polygon_ = polygon.Select(v => transform.Value.HomogeneTransform(v)).ToList();
                    else polygon_ = polygon.ToList();
                    // Runs from the end, so a removal does not shift vertices still to be checked;
                    // only neighbours are compared, not the last vertex with the first.
                    for (int i = polygon_.Count - 1; i > 0; i--) if (polygon_[i].ApproximateEquals(polygon_[i - 1], ref tolerance)) polygon_.RemoveAt(i);
                    if (!ColinearVertices(polygon_)) polygones.Add(polygon_);
            }

            return polygones;
        }

        public bool Import(string fileName, WireframeModel model, Matrix4x4? transform = null)
        {
            IEnumerable<IEnumerable<Vect3>> polygones;
            try
            {
                polygones = DoImportVertices(fileName, transform);
            }
            catch (Exception ex)
            {  
                H_Translate _ = new H_Translate("IMPORT3D");
                string title = _.Get(11, "__Failed to import file");
                MessageBox.Show(_.Get(12, "__Error while importing file :") + "\n\n" + ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Non-null means the dialog was confirmed; the empty case still creates the group.
            if (polygones != null)
            {
                WireframeConstructionGroup importgroup = new WireframeConstructionGroup(model);
                model.RootGroup.AddGroup(importgroup, true);
                model.BeginOperation(importgroup);
                foreach (IEnumerable<Vect3> polygon in polygones)
                {
                    model.AddFace(polygon);
                }
                model.EndOperation();
                return true;
            }
            return false;
        }
    }
}
