/*
 * Splits a four-cornered outline into a 3 by 3 grid of StretchArea regions around its internal
 * bounding box, and moves wireframe vertices when that outline is replaced. InitPolygones builds
 * the nine regions from the outline corners and from the points where the box's extended edges cut
 * the outline. InitVertices then files each known vertex into every region whose bounds contain
 * it. CompatibleWith and CanStretch test a new outline against a matrix built for that outline,
 * and Stretch resizes each region and moves the shared corner and side vertices onto the new
 * outline. The SubDivide overloads and StretchSubdivision cut or restretch the middle row and
 * column, using cut positions given directly or taken from a LockDimensionTree.
 */
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.Wireframe.LockDimension
{
    public class StretchAreaMatrix
    {
        /// <summary>
        /// Indexed [column, row], with column 0 at the left and row 0 at the bottom, as the
        /// Location values given in InitPolygones show; [1, 1] is the middle area bounded by the
        /// internal bounding box.
        /// </summary>
        public StretchArea[,] StretchArea { get; set; }

        /// <summary>
        /// Corners in the order bottom-left, bottom-right, top-right, top-left. InitPolygones puts
        /// index 0 in the bottom-left area, and Stretch takes 0 to 1 as the bottom edge and 3 to 0
        /// as the left edge.
        /// </summary>
        public List<Vect2> Polygon { get; set; }

        /// <summary>
        /// Setting this list re-runs InitVertices, which reads StretchArea[1, 1] and the six
        /// per-kind lists, so those must be assigned before the setter is used.
        /// </summary>
        public List<WireframeVertex2D> Vertices
        {
            get
            {
                return _vertices;
            }

            private set
            {
                _vertices = value;
                InitVertices();
            }
        }

        /// <summary>
        /// The per-kind lists are held by reference, not copied, and Stretch and StretchSubdivision
        /// overwrite Coordinate on their elements. CornerVertices[i] is paired with corner i of the
        /// outline.
        /// </summary>
        public List<WireframeVertex2D> CornerVertices { get; private set; }

        public List<WireframeVertex2D> LeftVertices { get; private set; }

        public List<WireframeVertex2D> RightVertices { get; private set; }

        public List<WireframeVertex2D> TopVertices { get; private set; }

        public List<WireframeVertex2D> BottomVertices { get; private set; }

        public List<WireframeVertex2D> InternalVertices { get; private set; }

        /// <summary>
        /// Built anew on each read from the current middle polygon, so it follows any change that
        /// Stretch makes to that area.
        /// </summary>
        public AABB2 InternalBBox
        {
            get
            {
                return new AABB2(StretchArea[1, 1].Polygon);
            }
        }

        /// <summary>
        /// Union of the six per-kind lists; it stays empty after the polygon-only constructor.
        /// </summary>
        protected List<WireframeVertex2D> _vertices = new List<WireframeVertex2D>();

        /// <summary>
        /// Builds the nine areas only. The per-kind vertex lists stay null and no vertex is
        /// distributed, which is all that Stretch and CompatibleWith need, since they only read the
        /// areas of the matrix they build.
        /// </summary>
        public StretchAreaMatrix(List<Vect2> polygon)
        {
            StretchArea = new StretchArea[3, 3];
            Polygon = polygon;
            InitPolygones(polygon);
        }

        /// <summary>
        /// The areas must exist before vertices are distributed, so InitPolygones runs before
        /// InitVertices.
        /// </summary>
        public StretchAreaMatrix(List<Vect2> polygon, List<WireframeVertex2D> cornerVertices, List<WireframeVertex2D> leftVertices, List<WireframeVertex2D> rightVertices, List<WireframeVertex2D> topVertices, List<WireframeVertex2D> bottomVertices, List<WireframeVertex2D> internalVertices)
        {
            StretchArea = new StretchArea[3, 3];
            Polygon = polygon;
            CornerVertices = cornerVertices;
            LeftVertices = leftVertices;
            RightVertices = rightVertices;
            TopVertices = topVertices;
            BottomVertices = bottomVertices;
            InternalVertices = internalVertices;

            InitPolygones(polygon);

            // The union keeps the parameter order and does not remove repeats, so a vertex passed
            // in two lists appears twice.
            _vertices = new List<WireframeVertex2D>();
            _vertices.AddRange(cornerVertices);
            _vertices.AddRange(leftVertices);
            _vertices.AddRange(rightVertices);
            _vertices.AddRange(topVertices);
            _vertices.AddRange(bottomVertices);
            _vertices.AddRange(internalVertices);
            InitVertices();
        }

        /// <summary>
        /// Each of the nine areas is rebuilt through the StretchArea copy constructor. Polygon and
        /// the per-kind lists are the source's own list instances, so a vertex moved through either
        /// matrix moves for both.
        /// </summary>
        public StretchAreaMatrix(StretchAreaMatrix source, List<Vect2> polygon)
        {
            StretchArea = new StretchArea[3, 3];
            StretchArea[0, 0] = new StretchArea(source.StretchArea[0, 0]);
            StretchArea[1, 0] = new StretchArea(source.StretchArea[1, 0]);
            StretchArea[2, 0] = new StretchArea(source.StretchArea[2, 0]);
            StretchArea[0, 1] = new StretchArea(source.StretchArea[0, 1]);
            StretchArea[1, 1] = new StretchArea(source.StretchArea[1, 1]);
            StretchArea[2, 1] = new StretchArea(source.StretchArea[2, 1]);
            StretchArea[0, 2] = new StretchArea(source.StretchArea[0, 2]);
            StretchArea[1, 2] = new StretchArea(source.StretchArea[1, 2]);
            StretchArea[2, 2] = new StretchArea(source.StretchArea[2, 2]);
            Polygon = source.Polygon;
            CornerVertices = source.CornerVertices;
            LeftVertices = source.LeftVertices;
            RightVertices = source.RightVertices;
            TopVertices = source.TopVertices;
            BottomVertices = source.BottomVertices;
            InternalVertices = source.InternalVertices;
            // Assigned last, because the setter runs InitVertices, which needs the copied areas
            // and per-kind lists above.
            Vertices = new List<WireframeVertex2D>(source._vertices);
        }

        /// <summary>
        /// Scales only the free part of the middle width, so locked strips keep their width.
        /// Example: a middle width of 100 with locked strips of 15 and 5, and a new internal box
        /// width of 140, gives (140 - 20) / (100 - 20) = 1.5. The result is zero or negative when
        /// the new width does not exceed the locked total.
        /// </summary>
        double GetWidthRatio(List<Vect2> polygon)
        {
            double sumLockedWidth = 0;
            StretchArea[1, 1].LockedXPolygon.ForEach(poly =>
            {
                sumLockedWidth += poly.Width;
            });
            double width = StretchArea[1, 1].Width - sumLockedWidth;
            AABB2 sashBB = Utility.GetInternalBoundingBox(polygon);
            return (sashBB.Max.x - sashBB.Min.x - sumLockedWidth) / width;
        }

        /// <summary>
        /// Works like GetWidthRatio along y, using the heights in LockedYPolygon and the Height of
        /// the middle area.
        /// </summary>
        double GetHeightRatio(List<Vect2> polygon)
        {
            double sumLockedHeight = 0;
            StretchArea[1, 1].LockedYPolygon.ForEach(poly =>
            {
                sumLockedHeight += poly.Height;
            });
            double height = StretchArea[1, 1].Height - sumLockedHeight;
            AABB2 sashBB = Utility.GetInternalBoundingBox(polygon);
            return (sashBB.Max.y - sashBB.Min.y - sumLockedHeight) / height;
        }

        /// <summary>
        /// Gives the same answer as the early return in Stretch, but changes nothing.
        /// </summary>
        public bool CanStretch(List<Vect2> polygon)
        {
            double widthRatio = GetWidthRatio(polygon);
            double heightRatio = GetHeightRatio(polygon);

            if (widthRatio <= 0 || heightRatio <= 0)
            {
                return false;
            }
            return true;
        }
        public bool Stretch(List<Vect2> polygon)
        {
            // Built only to read each area's Polygon4 for the new outline; its per-kind vertex
            // lists are null.
            var targetMatrix = new StretchAreaMatrix(polygon);

            // Both ratios compare the current middle area with the new outline, so they must be
            // taken before the areas below are stretched.
            double widthRatio = GetWidthRatio(polygon);
            double heightRatio = GetHeightRatio(polygon);
            if (widthRatio <= 0 || heightRatio <= 0)
            {
                return false;
            }

            // The middle area gets both ratios. The bottom and top middle areas get the width
            // ratio with 1.0 for y, and the left and right middle areas get 1.0 for x with the
            // height ratio.
            StretchArea[1, 1].XYLockStretch(targetMatrix.StretchArea[1, 1].Polygon4, widthRatio, heightRatio);
            StretchArea[1, 0].XYLockStretch(targetMatrix.StretchArea[1, 0].Polygon4, widthRatio, 1.0);
            StretchArea[1, 2].XYLockStretch(targetMatrix.StretchArea[1, 2].Polygon4, widthRatio, 1.0);

            StretchArea[0, 1].XYLockStretch(targetMatrix.StretchArea[0, 1].Polygon4, 1.0, heightRatio);

            StretchArea[2, 1].XYLockStretch(targetMatrix.StretchArea[2, 1].Polygon4, 1.0, heightRatio);

            // Corner areas get no ratio and are stretched straight to their new Polygon4.
            StretchArea[0, 0].Stretch(targetMatrix.StretchArea[0, 0].Polygon4);
            StretchArea[2, 0].Stretch(targetMatrix.StretchArea[2, 0].Polygon4);
            StretchArea[0, 2].Stretch(targetMatrix.StretchArea[0, 2].Polygon4);
            StretchArea[2, 2].Stretch(targetMatrix.StretchArea[2, 2].Polygon4);

            // Needs CornerVertices to hold at least polygon.Count entries in the same corner
            // order. Polygon is not reassigned here, so it keeps the outline the matrix was built
            // with.
            for (int i = 0; i < polygon.Count; i++)
            {
                CornerVertices[i].Coordinate = polygon[i];
            }

            // Each side's vertices slide along that side's outward axis until they meet the new
            // edge line. Example: with a bottom edge from (0,0) to (10,-2), a vertex at (5,3)
            // moved along (0,-1) lands at (5,-1).
            ProjectSideVertices(BottomVertices, new Vect2(0, -1), new Line2(polygon[0], polygon[1] - polygon[0]));
            ProjectSideVertices(RightVertices, new Vect2(1, 0), new Line2(polygon[1], polygon[2] - polygon[1]));
            ProjectSideVertices(TopVertices, new Vect2(0, 1), new Line2(polygon[2], polygon[3] - polygon[2]));
            ProjectSideVertices(LeftVertices, new Vect2(-1, 0), new Line2(polygon[3], polygon[0] - polygon[3]));
            return true;
        }

        /// <summary>
        /// The new coordinate is used only when IntersectionUtil reports a single point; for any
        /// other result the vertex keeps its coordinate.
        /// </summary>
        void ProjectSideVertices(List<WireframeVertex2D> vertices, Vect2 Dir, Line2 l)
        {
            foreach (WireframeVertex2D ciV in vertices)
            {
                var i = IntersectionUtil.Intersect(new Line2(ciV.Coordinate, Dir), l);
                if (i.IntersectionType == IntersectionType.Point)
                {
                    ciV.Coordinate = i.GetVect2();
                }
            }
        }

        public StretchAreaMatrix(List<Vect3> sashCorners, List<Vect3> internalVertices)
        {
            StretchArea = new StretchArea[3, 3];
            if (internalVertices != null)
            {
                InitVertices();
            }
        }

        /// <summary>
        /// Rebuilds one area's vertex lists from the matrix-wide lists. Containment uses a
        /// tolerance of 0.01, so a vertex on a shared boundary is added to every neighbouring area
        /// that touches it. Corner vertices go only to Vertices. Side vertices keep their own side
        /// and are also tagged with the crossing side they lie on. Internal vertices are tagged on
        /// both axes.
        /// </summary>
        void InitVertices(StretchArea stretchArea, AABB2 bbox)
        {
            stretchArea.Vertices.Clear();
            stretchArea.LeftVertices.Clear();
            stretchArea.RightVertices.Clear();
            stretchArea.TopVertices.Clear();
            stretchArea.BottomVertices.Clear();
            stretchArea.InternalVertices.Clear();

            foreach (WireframeVertex2D cV in CornerVertices)
            {
                if (bbox.Contains(cV.Coordinate, 0.01))
                    stretchArea.Vertices.Add(cV);
            }
            foreach (WireframeVertex2D lV in LeftVertices)
            {
                if (bbox.Contains(lV.Coordinate, 0.01))
                {
                    stretchArea.Vertices.Add(lV);
                    stretchArea.LeftVertices.Add(lV);
                    // A vertex within 0.01 of the box's bottom counts as bottom. Because of the
                    // else, a vertex near both edges of a very thin area is tagged bottom only.
                    if (lV.Coordinate.y - bbox.Min.y < 0.01)
                        stretchArea.BottomVertices.Add(lV);
                    else if (bbox.Max.y - lV.Coordinate.y < 0.01)
                        stretchArea.TopVertices.Add(lV);
                }
            }

            foreach (WireframeVertex2D rV in RightVertices)
            {
                if (bbox.Contains(rV.Coordinate, 0.01))
                {
                    stretchArea.Vertices.Add(rV);
                    stretchArea.RightVertices.Add(rV);
                    if (rV.Coordinate.y - bbox.Min.y < 0.01)
                        stretchArea.BottomVertices.Add(rV);
                    else if (bbox.Max.y - rV.Coordinate.y < 0.01)
                        stretchArea.TopVertices.Add(rV);
                }
            }

            foreach (WireframeVertex2D tV in TopVertices)
            {
                if (bbox.Contains(tV.Coordinate, 0.01))
                {
                    stretchArea.Vertices.Add(tV);
                    stretchArea.TopVertices.Add(tV);
                    if (tV.Coordinate.x - bbox.Min.x < 0.01)
                        stretchArea.LeftVertices.Add(tV);
                    else if (bbox.Max.x - tV.Coordinate.x < 0.01)
                        stretchArea.RightVertices.Add(tV);
                }
            }

            foreach (WireframeVertex2D bV in BottomVertices)
            {
                if (bbox.Contains(bV.Coordinate, 0.01))
                {
                    stretchArea.Vertices.Add(bV);
                    stretchArea.BottomVertices.Add(bV);
                    if (bV.Coordinate.x - bbox.Min.x < 0.01)
                        stretchArea.LeftVertices.Add(bV);
                    else if (bbox.Max.x - bV.Coordinate.x < 0.01)
                        stretchArea.RightVertices.Add(bV);
                }
            }

            // An internal vertex joins a side list only when it sits on an area edge. The two axes
            // are checked separately, so a vertex at an area corner gets one x tag and one y tag.
            foreach (WireframeVertex2D iV in InternalVertices)
            {
                if (bbox.Contains(iV.Coordinate, 0.01))
                {
                    stretchArea.Vertices.Add(iV);
                    if (iV.Coordinate.x - bbox.Min.x < 0.01)
                        stretchArea.LeftVertices.Add(iV);
                    else if (bbox.Max.x - iV.Coordinate.x < 0.01)
                        stretchArea.RightVertices.Add(iV);
                    if (iV.Coordinate.y - bbox.Min.y < 0.01)
                        stretchArea.BottomVertices.Add(iV);
                    else if (bbox.Max.y - iV.Coordinate.y < 0.01)
                        stretchArea.TopVertices.Add(iV);
                }
            }
        }

        /// <summary>
        /// Uses the middle polygon's box to split the plane into nine bands, with the outer bands
        /// reaching out to double.MinValue or double.MaxValue, so any vertex with finite
        /// coordinates falls in at least one area. StretchArea must already be filled, which
        /// InitPolygones does.
        /// </summary>
        void InitVertices()
        {
            AABB2 internalBB = new AABB2(StretchArea[1, 1].Polygon);

            InitVertices(StretchArea[0, 0], new AABB2(double.MinValue, double.MinValue, internalBB.Min.x, internalBB.Min.y));
            InitVertices(StretchArea[1, 0], new AABB2(internalBB.Min.x, double.MinValue, internalBB.Max.x, internalBB.Min.y));
            InitVertices(StretchArea[2, 0], new AABB2(internalBB.Max.x, double.MinValue, double.MaxValue, internalBB.Min.y));
            InitVertices(StretchArea[0, 1], new AABB2(double.MinValue, internalBB.Min.y, internalBB.Min.x, internalBB.Max.y));
            InitVertices(StretchArea[1, 1], new AABB2(internalBB.Min.x, internalBB.Min.y, internalBB.Max.x, internalBB.Max.y));
            InitVertices(StretchArea[2, 1], new AABB2(internalBB.Max.x, internalBB.Min.y, double.MaxValue, internalBB.Max.y));
            InitVertices(StretchArea[0, 2], new AABB2(double.MinValue, internalBB.Max.y, internalBB.Min.x, double.MaxValue));
            InitVertices(StretchArea[1, 2], new AABB2(internalBB.Min.x, internalBB.Max.y, internalBB.Max.x, double.MaxValue));
            InitVertices(StretchArea[2, 2], new AABB2(internalBB.Max.x, internalBB.Max.y, double.MaxValue, double.MaxValue));
        }

        /// <summary>
        /// Requires at least four corners, in the order described at Polygon. The internal box
        /// comes from Utility.CalculatePolygonInternalBoundingBox and is read in the same order,
        /// since its edges are taken from 0 to 1 as bottom through 3 to 0 as left.
        /// </summary>
        void InitPolygones(List<Vect2> sashCorners)
        {
            List<Vect2> bb = Utility.CalculatePolygonInternalBoundingBox(sashCorners);
            // Fresh Vect2 copies of the box corners, which the areas built below share.
            List<Vect2> internal2D = new List<Vect2>();
            bb.ForEach(point =>
            {
                internal2D.Add(new Vect2(point.x, point.y));
            });

            Line2 bottomLine = new Line2(bb[0], bb[1] - bb[0]);
            Line2 rightLine = new Line2(bb[1], bb[2] - bb[1]);
            Line2 topLine = new Line2(bb[2], bb[3] - bb[2]);
            Line2 leftLine = new Line2(bb[3], bb[0] - bb[3]);

            // Each extended box edge is cut against the outline. Every list is indexed [0] and [1]
            // below, so each line must cross the outline at two distinct points, or building the
            // areas throws. pRightIns holds the top line's cuts and pTopIns holds the right line's
            // cuts.
            List<Vect2> pRightIns = intersectionWith(topLine, sashCorners);
            List<Vect2> pTopIns = intersectionWith(rightLine, sashCorners);
            List<Vect2> pLeftIns = intersectionWith(leftLine, sashCorners);
            List<Vect2> pBottomIns = intersectionWith(bottomLine, sashCorners);
            // Sorting makes [0] the left or lower cut and [1] the right or upper cut, which the
            // area corners below rely on.
            pRightIns = pRightIns.OrderBy(point => point.x).ToList();
            pBottomIns = pBottomIns.OrderBy(point => point.x).ToList();
            pLeftIns = pLeftIns.OrderBy(point => point.y).ToList();
            pTopIns = pTopIns.OrderBy(point => point.y).ToList();
            // Each area lists four points, drawn from the outline corners, the edge-line cuts and
            // the internal box corners. The middle area takes its own copy of internal2D.
            StretchArea[0, 0] = new StretchArea(new List<Vect2> { sashCorners[0], pLeftIns[0], internal2D[0], pBottomIns[0] }, Location.BottomLeft);
            StretchArea[1, 0] = new StretchArea(new List<Vect2> { pLeftIns[0], pTopIns[0], internal2D[1], internal2D[0] }, Location.Bottom);
            StretchArea[2, 0] = new StretchArea(new List<Vect2> { pTopIns[0], sashCorners[1], pBottomIns[1], internal2D[1] }, Location.BottomRight);
            StretchArea[0, 1] = new StretchArea(new List<Vect2> { pBottomIns[0], internal2D[0], internal2D[3], pRightIns[0] }, Location.Left);
            StretchArea[1, 1] = new StretchArea(new List<Vect2>(internal2D), Location.Middle);
            StretchArea[2, 1] = new StretchArea(new List<Vect2> { internal2D[1], pBottomIns[1], pRightIns[1], internal2D[2] }, Location.Right);
            StretchArea[0, 2] = new StretchArea(new List<Vect2> { pRightIns[0], internal2D[3], pLeftIns[1], sashCorners[3] }, Location.TopLeft);
            StretchArea[1, 2] = new StretchArea(new List<Vect2> { internal2D[3], internal2D[2], pTopIns[1], pLeftIns[1] }, Location.Top);
            StretchArea[2, 2] = new StretchArea(new List<Vect2> { internal2D[2], pRightIns[1], sashCorners[2], pTopIns[1] }, Location.TopRight);
        }

        /// <summary>
        /// Walks every outline edge, including the closing edge from the last point back to the
        /// first, and keeps each point-type hit of the line with the segment. Approximate
        /// duplicates are dropped, so a hit reported on both edges that meet at a corner is kept
        /// once. Example: the square (0,0),(10,0),(10,10),(0,10) and the line x = 5 give (5,0),
        /// then (5,10).
        /// </summary>
        List<Vect2> intersectionWith(Line2 line, List<Vect2> listPoints)
        {
            List<Vect2> intersectionPoints = new List<Vect2>();

            for (int i = 0; i < listPoints.Count; i++)
            {
                int index = i + 1 == listPoints.Count() ? 0 : i + 1;
                LineSegment2 lineS = new LineSegment2(listPoints[i], listPoints[index]);
                var interSectRes = IntersectionUtil.Intersect(line, lineS);
                if (interSectRes.IntersectionType == IntersectionType.Point)
                {
                    Vect2 inter = interSectRes.GetVect2();
                    if (!intersectionPoints.Exists(v => v.ApproximateEquals(inter)))
                        intersectionPoints.Add(inter);
                }
            }
            return intersectionPoints;
        }

        /// <summary>
        /// Horizontal cuts the three areas of the middle column along x; any other orientation cuts
        /// the three areas of the middle row along y. Areas with two points or fewer are skipped.
        /// </summary>
        public void SubDivide(List<double> sub, LockOrientation orientation)
        {
            if (orientation == LockOrientation.Horizontal)
            {
                if (StretchArea[1, 0].Polygon.Count > 2)
                    StretchArea[1, 0].SubDivideX(sub);
                if (StretchArea[1, 1].Polygon.Count > 2)
                    StretchArea[1, 1].SubDivideX(sub);
                if (StretchArea[1, 2].Polygon.Count > 2)
                    StretchArea[1, 2].SubDivideX(sub);
            }
            else
            {
                if (StretchArea[0, 1].Polygon.Count > 2)
                    StretchArea[0, 1].SubDivideY(sub);
                if (StretchArea[1, 1].Polygon.Count > 2)
                    StretchArea[1, 1].SubDivideY(sub);
                if (StretchArea[2, 1].Polygon.Count > 2)
                    StretchArea[2, 1].SubDivideY(sub);
            }
        }

        /// <summary>
        /// The middle column is cut along x, and the middle area is cut on both axes. The middle
        /// area receives ysub even when it is null; areas [0, 1] and [0, 2] receive y cuts only
        /// when ysub is given.
        /// </summary>
        public void SubDivide(List<double> xsub, List<double> ysub)
        {

            if (StretchArea[1, 0].Polygon.Count > 2)
                StretchArea[1, 0].SubDivideX(xsub);
            if (StretchArea[1, 1].Polygon.Count > 2)
                StretchArea[1, 1].SubDivideXY(xsub, ysub);
            if (StretchArea[1, 2].Polygon.Count > 2)
                StretchArea[1, 2].SubDivideX(xsub);

            if (ysub != null)
            {
                if (StretchArea[0, 1].Polygon.Count > 2)
                    StretchArea[0, 1].SubDivideY(ysub);
                if (StretchArea[0, 2].Polygon.Count > 2)
                    StretchArea[0, 2].SubDivideY(ysub);
            }
        }

        /// <summary>
        /// Visits all nine areas. For each area with more than two points, a LockDimensionNode
        /// spanning the area's box is inserted into the tree. If the tree gives the node children,
        /// the x positions of the node's start and end and of each child's two planes split the
        /// area into vertical strips, and each strip is added as a sub-polygon.
        /// </summary>
        public void SubDivide(LockDimensionTree tree)
        {

            StretchArea[,] din = StretchArea;

            // GetUpperBound is inclusive, hence the <= in both loops; both bounds are 2 for the 3
            // by 3 array.
            int rows = din.GetUpperBound(0);
            int columns = din.GetUpperBound(1);
            for (int i = din.GetLowerBound(0); i <= rows; i++)
            {
                for (int j = din.GetLowerBound(1); j <= columns; j++)
                {
                    StretchArea sad = din[i, j];
                    if (sad.Polygon.Count > 2)
                    {
                        AABB2 bb = new AABB2(sad.Polygon);
                        LockDimensionNode nodeLockDimension =
                            new LockDimensionNode(bb.Min.ToVect3(), bb.Max.ToVect3(), new Vect3(1, 0, 0), tree.Root.Orientation);

                        // Taken before LockDimension runs, so it reflects the tree as it was
                        // before this insertion.
                        bool alreadyInTree = tree.getEqualNode(nodeLockDimension) != null;
                        tree.LockDimension(nodeLockDimension);
                        if (nodeLockDimension.Children.Count() != 0)
                        {
                            // The keys are x positions in ascending order. Each pair of
                            // neighbouring keys bounds one strip, whose cut points become one
                            // sub-polygon. A key that already exists, such as a child plane
                            // at the area edge, keeps a single entry.
                            SortedDictionary<double, List<Vect2>> hhh = new SortedDictionary<double, List<Vect2>>();

                            // The strip bounds are vertical lines, so only x matters and y is set
                            // to 0. The right bound is the box's min x plus the node's Distance.
                            var hhth = new Vect2(bb.Min.x, 0);
                            var hh = new Vect2(bb.Min.x + nodeLockDimension.Distance, 0);
                            Line2 parentPlane1 = new Line2(hhth, new Vect2(0, 1));
                            var interSectionPoints = intersectionWith(parentPlane1, sad.Polygon);
                            hhh.Add(hhth.x, interSectionPoints);

                            Line2 parentPlane2 = new Line2(hh, new Vect2(0, 1));
                            var interSectionPoints2 = intersectionWith(parentPlane2, sad.Polygon);

                            hhh[hh.x] = interSectionPoints2;

                            foreach (LockDimensionNode child in nodeLockDimension.Children)
                            {

                                // Each child plane's distance from the origin is used as an x
                                // position.
                                var chID = new Vect2(child.Plane1.Distance(new Vect3(0, 0, 0)), 0);
                                var t = new Vect2(child.Plane2.Distance(new Vect3(0, 0, 0)), 0);


                                Line2 l1 = new Line2(chID, new Vect2(0, 1));
                                var interSectionl = intersectionWith(l1, sad.Polygon);
                                hhh[chID.x] = interSectionl;

                                Line2 l2 = new Line2(t, new Vect2(0, 1));
                                var interSectionPointsl = intersectionWith(l2, sad.Polygon);
                                hhh[t.x] = interSectionPointsl;

                            }

                            // Example: keys 0, 30, 40 and 100 give three strips, 0 to 30, 30 to 40
                            // and 40 to 100. Each sub-polygon lists the cut points at its left
                            // key, then those at its right key, in the order intersectionWith
                            // found them.
                            for (int s = 0; s < hhh.Count - 1; s++)
                            {

                                List<Vect2> listVect2Sub = new List<Vect2>();
                                listVect2Sub.AddRange(hhh.ElementAt(s).Value);
                                listVect2Sub.AddRange(hhh.ElementAt(s + 1).Value);
                                sad.AddSubPolygon(listVect2Sub);
                            }

                        }

                        // Removes only nodes that this call added, leaving spans that were already
                        // in the tree in place.
                        if (!alreadyInTree)
                            tree.removeNode(nodeLockDimension);
                    }
                }
            }

        }

        /// <summary>
        /// Only the target matters: the new middle area must have exactly four points.
        /// </summary>
        bool AreCompatible(StretchArea src, StretchArea target)
        {
            return target.Polygon.Count == 4;
        }
        /// <summary>
        /// Corner areas use the same rule as side areas.
        /// </summary>
        bool AreCornerCompatible(StretchArea src, StretchArea target)
        {
            if (AreSideCompatible(src, target))
                return true;

            return false;

        }

        /// <summary>
        /// A target with at least as many points as the source passes. Otherwise the sides that
        /// collapse in the target are found. A four-point source that loses one side passes only if
        /// its list for that side is empty, and with up to two lost sides any entry from
        /// GetGoodList fails it. Any case left passes only when the source area holds no internal
        /// vertices.
        /// </summary>
        bool AreSideCompatible(StretchArea src, StretchArea target)
        {
            if (src.Polygon.Count <= target.Polygon.Count)
                return true;

            List<Location> removed = GetRemoved(src, target);


            if (removed.Count == 1)
            {
                if (src.Polygon.Count == 4)
                {
                    return src.GetList(removed[0]).Count == 0;
                }
            }
            if (removed.Count <= 2)
            {
                if (src.GetGoodList(removed).Count > 0)
                    return false;
            }
            return src.InternalVertices.Count == 0;
        }

        /// <summary>
        /// A side counts as removed when its two Polygon4 endpoints are NearEqual in the target but
        /// not in the source. Edges are read as 0 to 1 bottom, 1 to 2 right, 2 to 3 top and 3 to 0
        /// left. Example: if the target's points 0 and 1 coincide while the source's differ, the
        /// result is [Bottom].
        /// </summary>
        List<Location> GetRemoved(StretchArea src, StretchArea target)
        {
            List<Location> result = new List<Location>();
            if (Utility.NearEqual(target.Polygon4[0], target.Polygon4[1]) &&
                !Utility.NearEqual(src.Polygon4[0], src.Polygon4[1]))
                result.Add(Location.Bottom);
            if (Utility.NearEqual(target.Polygon4[1], target.Polygon4[2]) &&
                !Utility.NearEqual(src.Polygon4[1], src.Polygon4[2]))
                result.Add(Location.Right);
            if (Utility.NearEqual(target.Polygon4[2], target.Polygon4[3]) &&
                !Utility.NearEqual(src.Polygon4[2], src.Polygon4[3]))
                result.Add(Location.Top);
            if (Utility.NearEqual(target.Polygon4[3], target.Polygon4[0]) &&
                !Utility.NearEqual(src.Polygon4[3], src.Polygon4[0]))
                result.Add(Location.Left);
            return result;

        }

        /// <summary>
        /// Builds the area grid for the new outline and checks the middle area, the four corner
        /// areas and the four side areas pair by pair, stopping at the first failure. The target
        /// matrix has no vertex lists, so only this matrix's vertices take part.
        /// </summary>
        public bool CompatibleWith(List<Vect2> newSashPolygon)
        {
            StretchAreaMatrix tergetMatrix = new StretchAreaMatrix(newSashPolygon);

            if (
                AreCompatible(StretchArea[1, 1], tergetMatrix.StretchArea[1, 1]) && // anche l'area interna deve essere compatibile
                AreCornerCompatible(StretchArea[0, 0], tergetMatrix.StretchArea[0, 0]) &&
                AreCornerCompatible(StretchArea[2, 0], tergetMatrix.StretchArea[2, 0]) &&
                AreCornerCompatible(StretchArea[0, 2], tergetMatrix.StretchArea[0, 2]) &&
                AreCornerCompatible(StretchArea[2, 2], tergetMatrix.StretchArea[2, 2]) &&
                AreSideCompatible(StretchArea[1, 0], tergetMatrix.StretchArea[1, 0]) &&
                AreSideCompatible(StretchArea[0, 1], tergetMatrix.StretchArea[0, 1]) &&
                AreSideCompatible(StretchArea[2, 1], tergetMatrix.StretchArea[2, 1]) &&
                AreSideCompatible(StretchArea[1, 2], tergetMatrix.StretchArea[1, 2])

                )
                return true;
            return false;
        }

        /// <summary>
        /// Only the stretch direction is updated here. Corners are reset to Polygon, and only the
        /// side vertices of the stretched sides are projected again.
        /// </summary>
        public void StretchSubdivision(List<double> list, LockOrientation orientation)
        {
            // Each area gets its own sub-polygons from list; subPoly only holds them until that
            // area's Stretch call.
            List<StretchAreaSubPolygon> subPoly = null;
            if (orientation == LockOrientation.Horizontal)
            {
                if (StretchArea[1, 0].Polygon.Count > 2)
                {
                    subPoly = StretchArea[1, 0].GetSubPolygons(list, LockOrientation.Horizontal);
                    StretchArea[1, 0].Stretch(subPoly);
                }
                if (StretchArea[1, 1].Polygon.Count > 2)
                {
                    subPoly = StretchArea[1, 1].GetSubPolygons(list, LockOrientation.Horizontal);
                    StretchArea[1, 1].Stretch(subPoly);
                }
                if (StretchArea[1, 2].Polygon.Count > 2)
                {
                    subPoly = StretchArea[1, 2].GetSubPolygons(list, LockOrientation.Horizontal);
                    StretchArea[1, 2].Stretch(subPoly);
                }
                // Corners go back to Polygon, the outline the matrix was built with, before the
                // bottom and top vertices are projected onto its edges.
                for (int i = 0; i < Polygon.Count; i++)
                {
                    CornerVertices[i].Coordinate = Polygon[i];
                }

                ProjectSideVertices(BottomVertices, new Vect2(0, -1), new Line2(Polygon[0], Polygon[1] - Polygon[0]));
                ProjectSideVertices(TopVertices, new Vect2(0, 1), new Line2(Polygon[2], Polygon[3] - Polygon[2]));
            }
            else if (orientation == LockOrientation.Vertical)
            {
                if (StretchArea[0, 1].Polygon.Count > 2)
                {
                    subPoly = StretchArea[0, 1].GetSubPolygons(list, LockOrientation.Vertical);
                    StretchArea[0, 1].Stretch(subPoly);
                }
                if (StretchArea[1, 1].Polygon.Count > 2)
                {
                    subPoly = StretchArea[1, 1].GetSubPolygons(list, LockOrientation.Vertical);
                    StretchArea[1, 1].Stretch(subPoly);
                }
                if (StretchArea[2, 1].Polygon.Count > 2)
                {
                    subPoly = StretchArea[2, 1].GetSubPolygons(list, LockOrientation.Vertical);
                    StretchArea[2, 1].Stretch(subPoly);
                }
                // Same as the horizontal case, but the right and left vertices are projected
                // afterwards.
                for (int i = 0; i < Polygon.Count; i++)
                {
                    CornerVertices[i].Coordinate = Polygon[i];
                }

                ProjectSideVertices(RightVertices, new Vect2(1, 0), new Line2(Polygon[1], Polygon[2] - Polygon[1]));
                ProjectSideVertices(LeftVertices, new Vect2(-1, 0), new Line2(Polygon[3], Polygon[0] - Polygon[3]));
            }
        }
    }
}
