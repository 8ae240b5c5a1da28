/*
 * Tilts a chain of selected edges into a slope by moving one picked vertex and spreading that move
 * linearly along the chain. The constructor derives a unit reference direction from an edge next
 * to the first selected edge and fixes its sign. A left click on one of the given vertices
 * collects the vertices of all selected edges in coordinate order. It then opens a dialog whose
 * value drives both PreviewTransformation and ApplyTransformation through GetTransformationVect
 * and CalculateTransformation. A move that would bring a node within one unit of another vertex of
 * the group is refused, and the dialog reopens.
 */
using Framework3D.Graphics;
using Framework3D.VirtualDatabase;
using SolraVio.Common;
using SolraVio.Controler;
using SolraVio.Forms.Dimensions;
using GlmSharp;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;

namespace SolraVio.Tools.Modeler
{
    public class SlopeTool : FeedbackTool
    {
        private vec4 feedbackLineColor = new vec4(1, 0.5f, 0, 1);

        /// <summary>
        /// Holds the last pick; OnMouseDoubleClick reads the result of the pick made in OnMouseUp.
        /// </summary>
        protected MouserPicker picker = new MouserPicker();

        public Action RefreshScene;

        private IEnumerable<WireframeEdge> SelectedEdges;

        /// <summary>
        /// Vertices of the selected edges sorted by x, then y, then z; the first and last act as
        /// the fixed ends of the slope.
        /// </summary>
        private List<WireframeVertex> OrderedPossibleVertices;

        /// <summary>
        /// Vertex picked by the user; it receives the full move.
        /// </summary>
        private WireframeVertex SelectedVertex;

        private Framework Framework;

        private bool HorizontalMove;

        private Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 ReferenceTransformation;

        /// <summary>
        /// Only these vertices can be picked to start a move.
        /// </summary>
        private List<WireframeVertex> SelectedVertices;

        public SlopeTool(List<WireframeVertex> selectedVertices, Framework framework, Framework3D.VirtualDatabase.FrameworkScene scene, IEnumerable<WireframeEdge> listEdgesSelected)
          : base(scene)
        {
            this.Framework = framework;
            this.SelectedVertices = selectedVertices;
            this.SelectedEdges = listEdgesSelected;
            WireframeEdge wireframeEdge = listEdgesSelected.First<WireframeEdge>();
            // An edge with no other qualifying edge at its vertex, such as an isolated one, is
            // moved vertically.
            this.ReferenceTransformation = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.UnitZ;
            // With faces, the neighbour is an edge of the first face that meets the end vertex,
            // and with several matches the last one wins. Its direction is negated when it does
            // not end at that vertex, so both cases give the same sense at the shared vertex.
            if (0 < wireframeEdge.FacesCount)
            {
                WireframeVertex endVertex = wireframeEdge.EndVertex;
                foreach (WireframeEdge edge in endVertex.Edges)
                {
                    if (wireframeEdge.FirstFace.Edges.Contains<WireframeEdge>(edge) && edge != wireframeEdge)
                    {
                        if (edge.EndVertex == wireframeEdge.EndVertex)
                            this.ReferenceTransformation = edge.Direction;
                        else
                            this.ReferenceTransformation = -edge.Direction;
                    }
                }
            }
            else
            {
                // Without faces, any edge at the start vertex that is neither this edge nor
                // colinear with it is taken, again with the last match winning.
                List<WireframeEdge> colinearEdges = Kernel.dotnet.Wireframe.Utility.GetColinearEdges(wireframeEdge);
                foreach (WireframeEdge edge in wireframeEdge.StartVertex.Edges)
                {
                    if (edge != wireframeEdge && !colinearEdges.Contains(edge))
                        this.ReferenceTransformation = edge.Direction;
                }
            }
            // If no edge matched, ReferenceTransformation keeps the vertical set above.
            this.ReferenceTransformation.Normalize();
            // A direction more than 45° and less than 135° from the Z axis counts as horizontal:
            // (1,0,0) is at 90° and horizontal, while (0,0,-1) is at 180° and vertical.
            this.HorizontalMove = this.IsHorizontalMoveDirection(this.ReferenceTransformation);
            if (this.HorizontalMove)
            {
                if (wireframeEdge.FacesCount <= 0)
                    return;
                // A horizontal direction is expressed in the first face's local frame without
                // translation and flipped when its local x is positive, so it ends with a
                // non-positive local x. Without faces, the sign is left as found.
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 vect3 = wireframeEdge.FirstFace.InverseTransform.AffineTransformWithoutTranslation(this.ReferenceTransformation);
                if (vect3.x <= 0.0)
                    return;
                this.ReferenceTransformation *= -1.0;
            }
            else
            {
                // A vertical direction is made to point up; for example, (0,0,-1) becomes (0,0,1).
                if (this.ReferenceTransformation.z >= 0.0)
                    return;
                this.ReferenceTransformation *= -1.0;
            }
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            this.picker.Pick(e.Location, this.Scene.Camera, Scene);
            vec3 pickedPoint = new vec3();
            // Only vertices in SelectedVertices can be picked; a click elsewhere just refreshes
            // the scene.
            WireframeVertex filtered = this.picker.RetrieveOneFiltered<WireframeVertex>(ref pickedPoint, this.SelectedVertices);
            if (filtered != null)
            {
                this.SelectedVertex = filtered;
                this.InitializePossibleVertices();
                Control control = (Control)sender;
                // The dialog opens at the click position converted to screen coordinates.
                this.DisplayDialog(control, control.PointToScreen(new Point(e.Location.X, e.Location.Y)));
            }
            this.RefreshScene();
            return true;
        }

        public override bool OnKeyPress(object sender, Keys e)
        {
            if (e == Keys.Escape)
            {
                this.ClearFeedback();
                this.RefreshScene();
                this.OnApplyed();
            }
            return base.OnKeyPress(sender, e);
        }

        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Reads the pick made by the last mouse-up; when it hit only background, the tool
            // ends.
            if (this.picker.RetrieveNotBackground().Count == 0)
            {
                this.ClearFeedback();
                this.RefreshScene();
                this.OnApplyed();
                return true;
            }
            return false;
        }

        private void DisplayDialog(Control control, Point mousePoint)
        {
            SimpleValueMoveForm originDistanceForm = new SimpleValueMoveForm(this.HorizontalMove, control.RectangleToScreen(control.ClientRectangle));
            originDistanceForm.PreviewRequested = (value, orient) => this.PreviewTransformation(value, orient);
            originDistanceForm.Location = mousePoint;
            bool moveApplied = false;
            // A refused move keeps the loop going and shows the dialog again; Cancel leaves with
            // nothing applied.
            while (!moveApplied && DialogResult.OK == originDistanceForm.ShowDialog())
            {
                moveApplied = this.ApplyTransformation(originDistanceForm.Value, originDistanceForm.Orientation);
                if (moveApplied)
                    this.OnApplyed();
            }
            this.ClearFeedback();
        }

        /// <summary>
        /// The translations list pairs with nodes by index. Each group vertex outside nodes is
        /// checked against every moved node, and any distance under 1.0 refuses the whole move. An
        /// empty node list returns false.
        /// </summary>
        private static bool canMoveNodes(List<WireframeVertex> nodes, List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3> translations)
        {
            if (nodes.Count == 0)
                return false;
            foreach (WireframeVertex vert in nodes.First<WireframeVertex>().Group.Verts)
            {
                if (!nodes.Contains(vert))
                {
                    for (int index = 0; index < nodes.Count; ++index)
                    {
                        if ((nodes[index].Coords + translations[index] - vert.Coords).Length < 1.0)
                            return false;
                    }
                }
            }
            return true;
        }

        private bool ApplyTransformation(double value, LockDimension.EOrientation orient)
        {
            Vect3 transformVect = this.GetTransformationVect(value, orient);
            List<Vect3> transformationVects = this.CalculateTransformation(transformVect);
            if (!SlopeTool.canMoveNodes(this.OrderedPossibleVertices, transformationVects))
            {
                H_Translate hTranslate = new H_Translate("FRMW3D");
                string message = hTranslate.Get(426, "__Cannot move node, another node already exists at this position.");
                string caption = hTranslate.Get(425, "__Node position");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Pushing the root group makes the vertex move one operation on it.
            this.Framework.Wireframe.PushOperationGroup(this.Framework.Wireframe.RootGroup);
            this.Framework.Wireframe.MoveVerticesInvalidModelObjectAndGeometry(this.OrderedPossibleVertices, transformationVects);
            this.Framework.Wireframe.PopOperationGroup();
            return true;
        }

        private void PreviewTransformation(double value, LockDimension.EOrientation orient)
        {
            this.ClearFeedback();
            Vect3 transformVect = this.GetTransformationVect(value, orient);
            // The translation list is read in step with OrderedPossibleVertices, one entry per
            // vertex.
            IEnumerator<Vect3> enumerator = this.CalculateTransformation(transformVect).GetEnumerator();
            Vect3 vect3_1 = Vect3.NaN;
            foreach (WireframeVertex possibleVertex in this.OrderedPossibleVertices)
            {
                enumerator.MoveNext();
                Vect3 vect3_2 = possibleVertex.Coords + enumerator.Current;
                // Unmoved vertices, such as the chain ends, draw no legs.
                if (vect3_2 != possibleVertex.Coords)
                {
                    foreach (WireframeEdge edge in possibleVertex.Edges)
                    {
                        // Legs go to the far vertex of each edge outside the selection, showing
                        // how the surrounding edges stretch.
                        if (!this.SelectedEdges.Contains<WireframeEdge>(edge))
                        {
                            WireframeVertex wireframeVertex = edge.StartVertex == possibleVertex ? edge.EndVertex : edge.StartVertex;
                            vec3 point1 = new vec3((float)vect3_2.x, (float)vect3_2.y, (float)vect3_2.z);
                            vec3 point2 = new vec3((float)wireframeVertex.Coords.x, (float)wireframeVertex.Coords.y, (float)wireframeVertex.Coords.z);
                            this.AddFeedback(new Line(point1, point2, this.feedbackLineColor));
                        }
                    }
                }
                // Consecutive moved positions are joined to show the sloped chain; NaN marks the
                // first vertex, which has no predecessor.
                if (!Vect3.IsNaN(vect3_1))
                    this.AddFeedback(new Line(new vec3((float)vect3_1.x, (float)vect3_1.y, (float)vect3_1.z), new vec3((float)vect3_2.x, (float)vect3_2.y, (float)vect3_2.z), this.feedbackLineColor));
                vect3_1 = vect3_2;
            }
            this.RefreshScene();
        }

        private Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 GetTransformationVect(double value, LockDimension.EOrientation orient)
        {
            // Example: reference (0,0,1) and value 2 give (0,0,2), or (0,0,-2) for YMinus.
            Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 vect3 = this.ReferenceTransformation * value;
            // The dialog's down and right buttons flip the direction of the move; up and left keep
            // the sign fixed in the constructor.
            if (orient == LockDimension.EOrientation.YMinus || orient == LockDimension.EOrientation.XPlus)
                vect3 *= -1.0;
            return vect3;
        }

        /// <summary>
        /// Ramps the move linearly from the first and last vertices, which stay put, to the picked
        /// vertex, which gets the whole vector. Vertices before it scale by their distance from the
        /// first vertex over the first-to-picked distance. Vertices after it scale by their
        /// distance to the last vertex over the picked-to-last distance. With vertices at x 0, 1, 2
        /// and 4, vertex 2 picked and vector (0,0,3), the z moves are 0, 1.5, 3 and 0. A picked
        /// vertex missing from the list gives an empty list.
        /// </summary>
        private List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3> CalculateTransformation(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 transformVect)
        {
            List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3> vect3List = new List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>(this.OrderedPossibleVertices.Count);
            int index1 = this.OrderedPossibleVertices.IndexOf(this.SelectedVertex);
            if (index1 > -1)
            {
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 coords1 = this.OrderedPossibleVertices[0].Coords;
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 coords2 = this.OrderedPossibleVertices.Last<WireframeVertex>().Coords;
                double val1 = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(coords1, this.SelectedVertex.Coords);
                double val2 = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(this.SelectedVertex.Coords, coords2);
                for (int index2 = 0; index2 < this.OrderedPossibleVertices.Count; ++index2)
                {
                    Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 vect3;
                    if (index2 == index1)
                    {
                        vect3 = transformVect;
                    }
                    else
                    {
                        double val3;
                        // When the picked vertex is first, no index lies before it, and when it is
                        // last none lies after it, so a zero val1 or val2 is never used as a
                        // divisor.
                        if (index2 < index1)
                        {
                            val3 = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(coords1, this.OrderedPossibleVertices[index2].Coords);
                            vect3 = transformVect * (val3 / val1);
                        }
                        else
                        {
                            val3 = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Distance(this.OrderedPossibleVertices[index2].Coords, coords2);
                            vect3 = transformVect * (val3 / val2);
                        }
                    }
                    vect3List.Add(vect3);
                }
            }
            return vect3List;
        }

        private bool IsHorizontalMoveDirection(WireframeEdge referenceEdge)
        {
            // Angles of 30° or 150° from Z give true here; 90° gives false.
            double val = Math.Abs(BaseMath.Rad2Deg(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.EnclosingAngle(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.UnitZ, referenceEdge.Direction)));
            return val < 45.0 || val > 135.0;
        }

        private bool IsHorizontalMoveDirection(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 referenceDir)
        {
            double val = Math.Abs(BaseMath.Rad2Deg(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.EnclosingAngle(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.UnitZ, referenceDir)));
            return val > 45.0 && val < 135.0;
        }

        private void InitializePossibleVertices()
        {
            // The set removes vertices shared by adjacent edges.
            HashSet<WireframeVertex> wireframeVertexSet = new HashSet<WireframeVertex>();
            foreach (WireframeVertex vertex in this.SelectedEdges.SelectMany<WireframeEdge, WireframeVertex>(ed => ed.Vertices))
                wireframeVertexSet.Add(vertex);
            // Rounding to five decimals keeps tiny coordinate noise from reordering vertices that
            // share a coordinate; a vertical chain with equal x and y sorts by z.
            this.OrderedPossibleVertices = wireframeVertexSet.OrderBy<WireframeVertex, double>(v => Math.Round(v.Coords.x, 5)).ThenBy<WireframeVertex, double>(v => Math.Round(v.Coords.y, 5)).ThenBy<WireframeVertex, double>(v => Math.Round(v.Coords.z, 5)).ToList<WireframeVertex>();
        }
    }
}
