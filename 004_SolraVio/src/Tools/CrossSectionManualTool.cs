/*
 * Lets the user draw a cut line over the 3D view and turns it into a cross section. The first left
 * release starts a preview line and opens a native cross-section handle. Mouse moves then keep the
 * line horizontal or vertical. The second release casts the line into a section and a plane,
 * selects edges, adds the cutting plane, and shows or deletes the result before raising
 * CrossSectionEnd. A right press abandons the line. Two helpers drop edges lying almost in a plane
 * and warn about non-parallel edges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GlmSharp;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Presentation.Winforms.GraphicPanel;
using framework2d = Framework3D.VirtualDatabase.FrameworkScene;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.SceneGraph.Serialization;
using Framework3D.SyrotecInterface;
using Framework3D.CriticalPoint;
using Presentation.Winforms.Translation;
using System.Windows.Media.Media3D;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Tools
{
    public class CrossSectionManualTool : SceneTool
    {
        #region Private Member Variables

        /// <summary>
        /// Screen-space ends of the cut line; after any mouse move one coordinate of SectionStart
        /// equals that of SectionEnd, so the line is axis-aligned.
        /// </summary>
        private Point SectionStart;
        private Point SectionEnd;
        private CrossSectionDirectionEnum Direction;

        /// <summary>
        /// True between the first and second left release; it drives OnMouseMove and chooses which
        /// branch OnMouseUp takes.
        /// </summary>
        private bool xsection;
        private Line sectionLine;
        /// <summary>
        /// True only while displayCrossSection runs, so a left release handled during that call is
        /// ignored.
        /// </summary>
        private bool firstClick;
        /// <summary>
        /// Handle returned by initCrossSection, passed to every later selection call and reset to
        /// zero once the section is shown or deleted.
        /// </summary>
        private IntPtr _crossSectionSelectionPtr = IntPtr.Zero;
        #endregion

        #region Public Properties
        public delegate bool CrossSectionClickDelegate();
        /// <summary>
        /// Raised after the second click has been processed, whether the cutting plane was added or
        /// not.
        /// </summary>
        public event CrossSectionClickDelegate CrossSectionEnd;
        public GraphElement Root { get; set; }
        public Framework3D.VirtualDatabase.Framework Framework { private get; set; }
        /// <summary>
        /// When false, edges are selected with the full cast plane; when true, with the cut segment
        /// only.
        /// </summary>
        public bool Partial { private get; set; }
        #endregion

        public CrossSectionManualTool(Framework3D.VirtualDatabase.FrameworkScene s)
            : base(s)
        {
        }

        private void InitSectionLine()
        {
            Ray RayStart = Scene.Camera.Cast(SectionStart);
            Ray RayEnd = Scene.Camera.Cast(SectionEnd);

            // Each point lies one ray-direction length along the camera ray, so the preview line
            // sits in front of the camera under the picked screen positions.
            vec3 CutStart = RayStart.Origin + RayStart.Direction;
            vec3 CutEnd = RayEnd.Origin + RayEnd.Direction;


            sectionLine = new Line(CutStart, CutEnd, new vec4(1.0f, 0.5f, 0.0f, 1.0f));
            // The line joins the scene root, so ClearSectionLine must remove it again.
            Scene.Root.Children.Add(sectionLine);
            Scene.Invalidate(sectionLine);
        }

        private void UpdateSectionLine()
        {
            // Does nothing before InitSectionLine or after ClearSectionLine.
            if (null != sectionLine)
            {
                Ray RayStart = Scene.Camera.Cast(SectionStart);
                Ray RayEnd = Scene.Camera.Cast(SectionEnd);

                vec3 CutStart = RayStart.Origin + RayStart.Direction;
                vec3 CutEnd = RayEnd.Origin + RayEnd.Direction;

                sectionLine.SetLine(CutStart, CutEnd);
                Scene.Invalidate(sectionLine);
            }
        }

        public void EndCrossSection()
        {
            xsection = false;
            ClearSectionLine();
        }

        private void ClearSectionLine()
        {
            if (null != sectionLine)
            {
                // Postrender runs before removal and the field is nulled, so a second call finds
                // null and does nothing.
                sectionLine.Postrender();
                Scene.Root.Children.Remove(sectionLine);
                sectionLine = null;
            }
        }

        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            // A right press abandons the line at any stage and consumes the event.
            if (e.Button == MouseButtons.Right)
            {
                EndCrossSection();
                return true;
            }

            return false;
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (firstClick)
                { // Ignore first click (was used for Right DropDown menu)
                    return false;
                }

                if (!xsection)
                {
                    // Starts as transversal; OnMouseMove may switch it once the pointer moves.
                    Direction = CrossSectionDirectionEnum.Transversal;

                    SectionStart = e.Location;
                    // Start and end coincide, giving a zero-length line until the first move.
                    SectionEnd = e.Location;
                    InitSectionLine();

                    xsection = true;
                    _crossSectionSelectionPtr = InterfClass.syrotecInterface.initCrossSection(Framework);
                }
                else
                {
                    // The preview line goes first, but the screen points stay in SectionStart and
                    // SectionEnd for the casts below.
                    EndCrossSection();

                    if (null == Root)
                    {
                        return true;
                    }


                    List<GraphElement> intersectEdges = new List<GraphElement>();
                    // Both casts run with the model visible, and its previous visibility is
                    // restored right after.
                    bool oldVis = Scene.RootModel.Visible;
                    Scene.RootModel.Visible = true;
                    Section cutsection = Scene.Camera.CastSection(SectionStart, SectionEnd);
                    Plane3D intersect = Scene.Camera.CastPlane3D(SectionStart, SectionEnd);
                    Scene.RootModel.Visible = oldVis;

                    vec3 epc1 = cutsection.Start;
                    vec3 epc2 = cutsection.End;

                    // The pair is swapped when SectionStart lies below (longitudinal) or to the
                    // right (transversal) of SectionEnd on screen, making the order independent of
                    // drag direction.
                    if (Direction == CrossSectionDirectionEnum.Longitudinal)
                    {
                        if (SectionStart.Y > SectionEnd.Y)
                        {
                            epc1 = cutsection.End;
                            epc2 = cutsection.Start;
                        }
                    }
                    else
                    {
                        if (SectionStart.X > SectionEnd.X)
                        {
                            epc1 = cutsection.End;
                            epc2 = cutsection.Start;
                        }
                    }

                    // epc1 and the direction are kept but the length is fixed at 100; ends (0,0,0)
                    // and (3,4,0) give epc2 = (60,80,0).
                    epc2 = epc1 + (epc2 - epc1).Normalized * 100;


                   
                    // The ray is sampled at the line's fixed screen coordinate and at the view
                    // centre on the other axis: a longitudinal line uses (SectionStart.X,
                    // Height/2), a transversal one (Width/2, SectionStart.Y).
                    System.Drawing.Point normalPoint = new System.Drawing.Point(Direction == CrossSectionDirectionEnum.Longitudinal ? SectionStart.X : (sender as Control).Width / 2
                        , Direction == CrossSectionDirectionEnum.Transversal ? SectionStart.Y : (sender as Control).Height / 2);
                    vec3 normal = Scene.Camera.Cast(normalPoint).Direction;
                    // A ray less than 45° off the horizontal loses its z and is renormalized,
                    // making the normal horizontal; (0.8,0,0.6) gives asin(0.6)≈0.64 < 0.785 and
                    // becomes (1,0,0). Steeper rays keep their z.
                    if (Math.Asin(Math.Abs(normal.z)) < Math.PI / 4)
                    {
                        normal.z = 0;
                        normal = normal.Normalized;
                    }


                    if (!Partial) //Partial = Section only, dont select distant parts
                        InterfClass.syrotecInterface.selectEdgesForCrossSection(_crossSectionSelectionPtr, intersect, Direction);
                    else
                        InterfClass.syrotecInterface.selectEdgesForCrossSection(_crossSectionSelectionPtr, cutsection, Direction);

                    // Endpoints and normal go to the native call as Vect3 values; a false return
                    // marks an error.
                    bool error = !InterfClass.syrotecInterface.addCuttingPlaneToSelectedEdges(_crossSectionSelectionPtr,
                                                                                          new Vect3(epc1.x, epc1.y, epc1.z),
                                                                                          new Vect3(epc2.x, epc2.y, epc2.z),
                                                                                          new Vect3(normal.x, normal.y, normal.z));

                    if (!error)
                    {
                        firstClick = true; //try to solve selected object problem
                        InterfClass.syrotecInterface.displayCrossSection(_crossSectionSelectionPtr);
                        firstClick = false;
                    }
                    else
                    {
                        // On failure the handle is deleted instead of displayed.
                        InterfClass.syrotecInterface.deleteCrossSectionPtr(_crossSectionSelectionPtr);
                        MessageBox.Show("__Error while adding cutting plane to Edges ");
                    }

                    // Cleared in both branches so the next first click opens a fresh handle.
                    _crossSectionSelectionPtr = IntPtr.Zero;
                    CrossSectionEnd();
                    return true;
                }
            }

            return false;
        }

        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            if (xsection)
            {
                // The dominant axis of movement from the start point picks the direction; a tie
                // goes to transversal.
                if (Math.Abs(e.Location.X - SectionStart.X) >= Math.Abs(e.Location.Y - SectionStart.Y))
                {
                    Direction = CrossSectionDirectionEnum.Transversal;
                }
                else
                {
                    Direction = CrossSectionDirectionEnum.Longitudinal;
                }
                // The moving coordinate is copied into SectionStart, so the line runs horizontally
                // (transversal) or vertically (longitudinal) through the pointer.
                if (Direction == CrossSectionDirectionEnum.Transversal)
                {
                    SectionStart.Y = e.Location.Y;
                }
                else
                {
                    SectionStart.X = e.Location.X;
                }

                SectionEnd = e.Location;
                UpdateSectionLine();

                return true;
            }

            return false;


        }

        private void removeEdgesParallelToPlane(vec3 planeVec1, vec3 planeVec2, ref List<Edge> edges)
        {

            // normalPlane is not normalized, so the 0.1 cut-off below scales with the length of
            // the cross product.
            vec3 normalPlane = vec3.Cross(planeVec1, planeVec2);

            // The walk runs backward so RemoveAt does not shift entries not yet visited; edges
            // without a WireframeEdge are kept.
            for (int i = edges.Count() - 1; i >= 0; i--)
            {
                WireframeEdge wfEdge = edges.ElementAt(i).WireframeRef as WireframeEdge;
                if (wfEdge == null) continue;

                vec3 edgeDirection = new vec3((float)wfEdge.Direction.x, (float)wfEdge.Direction.y, (float)wfEdge.Direction.z);
                edgeDirection = edgeDirection.Normalized;

                float valDotProdToPlaneNormal = Math.Abs(vec3.Dot(normalPlane, edgeDirection));


                // An edge nearly perpendicular to the normal lies almost in the plane and is
                // removed; with normal (0,0,1), edge (1,0,0.05) normalized gives about 0.05 and
                // goes.
                if (valDotProdToPlaneNormal < 0.1)
                {
                    edges.RemoveAt(i);
                }
            }

        }

        private void checkEdgesAlignment(IEnumerable<Edge> edges)
        {
            bool success = false;
            bool nonparallel = false;
            // Every ordered pair is compared, including each edge with itself, which matches and
            // is skipped.
            foreach (Edge edge1 in edges)
            {
                WireframeEdge wfEdge1 = edge1.WireframeRef as WireframeEdge;
                if (wfEdge1 == null) continue;

                dvec3 edge1Direction = new dvec3(wfEdge1.Direction.x, wfEdge1.Direction.y, wfEdge1.Direction.z);
                edge1Direction = edge1Direction.Normalized;

                foreach (Edge edge2 in edges)
                {
                    WireframeEdge wfEdge2 = edge2.WireframeRef as WireframeEdge;
                    if (wfEdge2 == null) continue;

                    dvec3 edge2Direction = new dvec3(wfEdge2.Direction.x, wfEdge2.Direction.y, wfEdge2.Direction.z);
                    edge2Direction = edge2Direction.Normalized;

                    // Directions equal or opposite within 0.001 count as parallel.
                    if (!dvec3.ApproxEqual(edge1Direction, edge2Direction, 0.001) && !dvec3.ApproxEqual(edge1Direction, -edge2Direction, 0.001))
                    {

                        nonparallel = true;
                        // A |cos| below 0.1 means an angle of about 84.3° to 95.7°, treated as
                        // perpendicular; the first such pair ends both loops.
                        if (Math.Abs(dvec3.Dot(edge1Direction, edge2Direction)) < 0.1)
                        {
                            double y = dvec3.Dot(edge1Direction, edge2Direction);
                            success = true;
                            break;
                        }
                    }
                }
                if (success) break;
            }

            // The perpendicular error takes priority over the nonparallel warning. With no
            // non-parallel pair, including an empty list, nothing is shown.
            if (success)
            {  //if there are two perpendicular edges

                Presentation.Winforms.Translation.H_Translate translate = new H_Translate("FRMW3D");
                MessageBox.Show(translate.Get(312, "__This cross section contains perpendicular edges, the results will most likely be wrong"), translate.Get(311, "__Perpendicular edges in cross section"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            if (nonparallel)
            {

                Presentation.Winforms.Translation.H_Translate translate = new H_Translate("FRMW3D");
                MessageBox.Show(translate.Get(310, "__This cross section contains nonparallel edges, the results might be inaccurate"), translate.Get(309, "__Nonparallel edges in cross section"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
    }
}
