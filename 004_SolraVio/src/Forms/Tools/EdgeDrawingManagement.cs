using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SolraVio.Tools;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;

namespace SolraVio.Forms.Tools
{
    /// <summary>
    /// Keeps the profile sketch of the first edge in EdgesOffsetsData, the blue alignment line
    /// drawn on it, and the radio buttons that pick which of the five offsets is shown.
    /// </summary>
    public class EdgeDrawingManagement
    {
        /// <summary>
        ///     List of couples of edges and corresponding offsets to sketch to allow the alignment of the edges
        /// </summary>
        public List<EdgeOffsetsData> EdgesOffsetsData = new List<EdgeOffsetsData>();

        /// <summary>
        ///     The index of the selected offset for the drawing, default value: inner line
        /// </summary>
        public int IndexOffset;

        /// <summary>
        ///     Group of radio button used to select adn unselect the corresponding drawing's position
        /// </summary>
        public RadioButton[] TabRadioButtons;

        public Panel_3D DrawingPanel;

        public ZoomTool Zoom;

        /// <summary>
        ///     Blue line used to show edges alignement position
        /// </summary>
        private HG_BasePtr Line;

        /// <summary>
        /// The zoom tool is added to the panel here, so its ViewMatrix is what every later render
        /// uses.
        /// </summary>
        public EdgeDrawingManagement(Panel_3D panel)
        {
            DrawingPanel = panel;
            Zoom = new ZoomTool();
            DrawingPanel.AddTool(Zoom);
            IndexOffset = 2; //default value: inner line
        }

        /// <summary>
        /// redraws the current sketch, which is composed of two drawings and a vertical line
        /// </summary>
        /// <param name="centerDrawing">Set the drawing in the center of the panel or not</param>
        public void Drawing_Panel_Render(bool centerDrawing)
        {
            // Only the drawing of the first entry is ever rendered, so a list with no entries
            // throws here rather than returning.
            if (EdgesOffsetsData[0].Edge.Drawing == null || EdgesOffsetsData[0].Edge.Drawing.is_nullptr())
            {
                return;
            }

            GDIContext gdiContext = DrawingPanel.Context as GDIContext;

            H_RenderDataGDI renderDataGDI = new H_RenderDataGDI
            {
                hdc = gdiContext.MemoryHDC,
                width = gdiContext.GetWidth(),
                height = gdiContext.GetHeight(),
                viewMatrix = Zoom.ViewMatrix
            };

            // Rendering happens before centering, so a centered view only shows on the next render
            // or refresh.
            EdgesOffsetsData[0].Edge.Drawing.RenderGDI(renderDataGDI);

            if (centerDrawing)
            {
                float minX = 0, minY = 0, maxX = 0, maxY = 0;
                EdgesOffsetsData[0].Edge.Drawing.GetMinMax(ref minX, ref minY, ref maxX, ref maxY);
                // The last argument is passed to the zoom tool as the margin around the drawing
                // bounds.
                Zoom.CenterDrawing(minX, minY, maxX, maxY, DrawingPanel.Width, DrawingPanel.Height, 10);
            }
        }

        /// <summary>
        ///     Removes the references to the blue line of the new drawing
        /// </summary>
        private void RemoveLine()
        {
            // A null Line means no line has been inserted yet, or it was already removed.
            if (Line == null)
            {
                return;
            }

            // Remove the line
            EdgeOffsetsData data = EdgesOffsetsData[0];

            // Line is cleared only when the drawing still exists; with a released drawing the old
            // reference stays set.
            if (data.Edge.Drawing != null && !data.Edge.Drawing.is_nullptr())
            {
                data.Edge.Drawing.RemoveHgBase(Line);
                Line = null;
            }
        }

        /// <summary>
        ///     Dispose all references to all the edges and the drawings
        /// </summary>
        public void ClearData()
        {
            // The line has to go before the drawings are released, since removing it needs the
            // drawing of the first entry.
            RemoveLine();
            EdgesOffsetsData.ForEach(data => data.ReleaseDrawing());
            EdgesOffsetsData.Clear();
            // Resets to index 2, the zero offset on the edge axis, which is never disabled by
            // UpdateEnabledRadioButtons.
            IndexOffset = 2; //default value: inner line
        }

        /// <summary>
        ///     Creates a drawing with an embossed line at the tipping point (tipping point) corresponding to the selected
        ///     deviation (to simulate it is aligned)
        /// </summary>
        private void UpdateLineDrawing()
        {
            // 1st Remove the previous line
            RemoveLine();

            // The line is always placed on the first edge's drawing, using that edge's own offset
            // at the selected index.
            EdgeOffsetsData data = EdgesOffsetsData[0];
            double offset = data.Offsets[IndexOffset];
            bool isTransom = data.Edge.IsTransom;

            // Create the new one and insert it
            Line = Framework3D.SyrotecInterface.WireframeInterfClass.syrotecInterface.InsertLineIntoDrawing(data.Edge.EndEdgeType, data.Edge.Drawing, offset, isTransom);
        }

        public void CheckCurrentRadioButton()
            => TabRadioButtons[IndexOffset].Checked = true;

        /// <summary>
        ///     Changes the selected offset and updates the drawing with contextual data
        /// </summary>
        internal void UpdateIndexAndUpdateDrawing(RadioButton sender)
        {
            // Index in TabRadioButtons must match the slot in Offsets, so the buttons have to be
            // listed in the same order as the offsets.
            IndexOffset = TabRadioButtons.ToList().IndexOf(sender);
            UpdateAndRefreshDrawing();
        }

        /// <summary>
        ///     Update the radio buttons depending on the transoms and mullions configuration:
        ///     Disable all outer positions (left and right ones) for the both mullions and transoms
        /// </summary>
        public void UpdateEnabledRadioButtons()
        {
            // Everything is enabled first, and each edge can then only switch a button off, so a
            // position stays available only when every edge has a non-zero offset there.
            TabRadioButtons.ToList().ForEach(tab => tab.Enabled = true);

            foreach (EdgeOffsetsData data in EdgesOffsetsData)
            {
                // Index 2 is skipped because its offset is always 0 and the centre position stays
                // available.
                TabRadioButtons[0].Enabled &= data.Offsets[0] != 0;
                TabRadioButtons[1].Enabled &= data.Offsets[1] != 0;

                TabRadioButtons[3].Enabled &= data.Offsets[3] != 0;
                TabRadioButtons[4].Enabled &= data.Offsets[4] != 0;
            }
        }

        public double Offset
            => EdgesOffsetsData[0].Offsets[IndexOffset];

        /// <summary>
        /// indexEdge selects the entry in EdgesOffsetsData; the offset index is shared by all
        /// entries.
        /// </summary>
        public double OffsetAt(int indexEdge)
            => EdgesOffsetsData[indexEdge].Offsets[IndexOffset];

        /// <summary>
        /// redefines sketch lines with regenerated drawing, redefines the lines and refreshes the display
        /// </summary>
        internal void UpdateAndRefreshDrawing()
        {
            // The line has to be rebuilt before rendering, or the old offset would be drawn.
            UpdateLineDrawing();
            Drawing_Panel_Render(true);
            DrawingPanel.Refresh();
        }
    }

    /// <summary>
    ///     Stores the information relative to the drawing of an edge with its couple of edge:
    ///     Edge corresponding to the drawing to show
    ///     Offsets of the outlines and axe lines of this edge
    /// </summary>
    public class EdgeOffsetsData
    {
        public WireframeEdge Edge;

        /// <summary>
        /// Five slots from one side of the profile to the other: outer width, inner width, axis
        /// (always 0), inner width and outer width of the opposite side, the last two negated.
        /// </summary>
        public double[] Offsets = new double[5];

        public EdgeOffsetsData(WireframeEdge edge, WireframeCoveringFace coveringFace, bool generateDrawing = true)
        {
            Edge = edge;

            // With no face or edge type, all five offsets stay 0 and no drawing is made.
            if (edge.FirstFace == null || edge.EdgeType == null)
            {
                return;
            }

            // The cross product of direction and normal points across the edge; it is compared
            // with the covering face axes to choose which side counts as the first one.
            Vect3 myDir = Vect3.Cross(edge.OrientedDirection, edge.Normal);
            bool isMullion = myDir == -coveringFace.HorizontalDir || myDir == coveringFace.VerticalDir;

            if (generateDrawing)
            {
                // Transoms use a 0 angle and other edges a quarter turn, PI/2.
                float endAngle = Edge.IsTransom ? 0 : (float)(Math.PI / 2);
                Edge.Drawing = Edge.EndEdgeType.GetDrawing(endAngle, isMullion);
            }

            // Flips every sign when the edge reports itself as a mullion. For example, Owidth_L =
            // 30 gives Offsets[0] = 30, or -30 with the flip.
            int ratio = edge.IsMullion ? -1 : 1;

            if (isMullion)
            {
                Offsets[0] = edge.Owidth_R * ratio;
                Offsets[1] = edge.Iwidth_R * ratio;
                Offsets[2] = 0;
                Offsets[3] = -edge.Iwidth_L * ratio;
                Offsets[4] = -edge.Owidth_L * ratio;
            }
            else
            {
                Offsets[0] = edge.Owidth_L * ratio;
                Offsets[1] = edge.Iwidth_L * ratio;
                Offsets[2] = 0;
                Offsets[3] = -edge.Iwidth_R * ratio;
                Offsets[4] = -edge.Owidth_R * ratio;
            }
        }

        public void ReleaseDrawing()
            => Edge.Drawing?.Release();

        /// <summary>
        /// Returns the first pair of offset indices whose lines are collinear, as (this edge, other
        /// edge), or (-1, -1) when no pair lines up.
        /// </summary>
        public (int, int) GetIndexAlignement(WireframeEdge otherEdge)
        {
            if (otherEdge.FirstFace == null)
            {
                return (-1, -1);
            }

            // The axis is tried first, then the inner lines, then the outer ones, so the first
            // match found is the most central pair.
            int[] orderOfPriority = { 2, 3, 1, 4, 0 }; //represents the order of priority between offsets
            // generateDrawing is false, so no drawing is created or replaced for the other edge.
            EdgeOffsetsData secondEdgeOffsetData = new EdgeOffsetsData(otherEdge, otherEdge.FirstFace.CoveringFace, false);

            for (int index = 0; index < orderOfPriority.Count(); index++)
            {
                int i = orderOfPriority[index];

                //Compute the line of the current edge's offset in 2D Local
                Vect3 thisOffset = Utility.GetTransformationVect(Edge, Offsets[i], LockDimension.EOrientation.Up);
                LineSegment3 line = new LineSegment3(Edge.StartVertex.Coords + thisOffset,
                    Edge.EndVertex.Coords + thisOffset);
                // Only this edge's line is projected onto the other edge's plane; the other edge's
                // line is compared as it is.
                LineSegment3 localLine = otherEdge.FirstFace.CoveringFace.Plane.Project(line);

                for (int secondIndex = 0; secondIndex < orderOfPriority.Count(); secondIndex++)
                {
                    int indexSecond = orderOfPriority[secondIndex];

                    //Compute the line of the second edge's offset in 2D Local
                    Vect3 secondEdgeOffset = Utility.GetTransformationVect(otherEdge, secondEdgeOffsetData.Offsets[indexSecond],
                        LockDimension.EOrientation.Up);
                    LineSegment3 lineO = new LineSegment3(secondEdgeOffsetData.Edge.StartVertex.Coords + secondEdgeOffset,
                        secondEdgeOffsetData.Edge.EndVertex.Coords + secondEdgeOffset);

                    //Check whether they are collinear
                    if (localLine.IsCollinearWith(lineO, ref ApproximateComparer.LargeTolerance))
                    {
                        return (i, indexSecond);
                    }
                }
            }

            return (-1, -1);
        }
    }
}
