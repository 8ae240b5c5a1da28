/*
 * Splits a wireframe area's outline into sub polygons and moves the area's vertices when that
 * outline is resized, so that sub polygons flagged as locked keep their width or height and the
 * other pieces absorb the change. The constructor deduplicates the outline. SubDivideX, SubDivideY
 * or SubDivideXY then cut it at lists of coordinates into pieces whose lock flags alternate, and
 * AssignVertices hands each vertex to the sub polygon that holds it. XLockStretch and YLockStretch
 * rebuild matching cuts on a target outline, and Stretch maps each piece onto its counterpart by
 * index. The Location value selects which outline edges stay fixed and which side vertex list
 * applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Error;

namespace Kernel.dotnet.Wireframe.LockDimension {
    public class StretchArea  {
        /// <summary>
        /// Polygon of outer vertices org
        /// </summary>
        public List<Vect2> Polygon { get; private set; } = new List<Vect2>();
        /// <summary>
        /// Polygon of outer vertices
        /// </summary>
        public List<Vect2> Polygon4 { get; private set; } = new List<Vect2>();
        /// <summary>
        /// All the vectices we need for the stretching operation.
        /// </summary>
        internal List<WireframeVertex2D> Vertices { get; private set; } = new List<WireframeVertex2D>();
        /// <summary>
        /// Vertices on the left polygon edge.
        /// </summary>
        internal List<WireframeVertex2D> LeftVertices { get; private set; } = new List<WireframeVertex2D>();
        /// <summary>
        /// Vertices on the right polygon edge.
        /// </summary>
        internal List<WireframeVertex2D> RightVertices { get; private set; } = new List<WireframeVertex2D>();
        /// <summary>
        /// Vertices on the top polygon edge.
        /// </summary>
        internal List<WireframeVertex2D> TopVertices { get; private set; } = new List<WireframeVertex2D>();
        /// <summary>
        /// Vertices on the bottom polygon edge.
        /// </summary>
        internal List<WireframeVertex2D> BottomVertices { get; private set; } = new List<WireframeVertex2D>();
        /// <summary>
        /// Vertices not on polygon edges.
        /// </summary>
        internal List<WireframeVertex2D> InternalVertices { get; private set; } = new List<WireframeVertex2D>();

        /// <summary>
        /// The subdivided polygons.
        /// </summary>
        public List<StretchAreaSubPolygon> SubPolygons { get; private set; } = new List<StretchAreaSubPolygon>();

        /// <summary>
        /// Position of this area within its surroundings; it decides which outline edges
        /// IsStretchable pins, how IsCompatible tests the vertices, and which list GetGoodList
        /// returns.
        /// </summary>
        protected Location Location { get; set; }
        /// <summary>
        /// Set from the deduplicated outline in the constructor, then overwritten by XLockStretch
        /// (and Height by YLockStretch) with the stretched extent.
        /// </summary>
        public double Width { get; set; }
        public double Height { get; set; }

        /// <summary>
        /// Get the distinct sub polygons in X.
        /// </summary>
        public List<StretchAreaSubPolygon> XDistinctsSubPolygons
        {
            // Rebuilt on every read: walks SubPolygons in order and keeps a piece only when its
            // XCoordinates list has not already been matched within 0.0001, so pieces that repeat
            // the same X coordinates after an XY subdivision count once.
            get
            {
                List<StretchAreaSubPolygon> distinctSubPolygons = new List<StretchAreaSubPolygon>();
                List<List<double>> xcoords = new List<List<double>>();

                foreach (StretchAreaSubPolygon subPol in SubPolygons)
                {
                    if (!Utility.Contains(xcoords, subPol.XCoordinates, 0.0001))
                    {
                        distinctSubPolygons.Add(subPol);
                        xcoords.Add(subPol.XCoordinates);
                    }
                }
                return distinctSubPolygons;
            }
        }

        /// <summary>
        /// Get the distinct sub polygons in Y.
        /// </summary>
        public List<StretchAreaSubPolygon> YDistinctsSubPolygons
        {
            // Same filtering as XDistinctsSubPolygons, applied to the YCoordinates lists.
            get
            {
                List<StretchAreaSubPolygon> distinctSubPolygons = new List<StretchAreaSubPolygon>();
                List<List<double>> ycoords = new List<List<double>>();

                foreach (StretchAreaSubPolygon subPol in SubPolygons)
                {
                    if (!Utility.Contains(ycoords, subPol.YCoordinates, 0.0001))
                    {
                        distinctSubPolygons.Add(subPol);
                        ycoords.Add(subPol.YCoordinates);
                    }
                }
                return distinctSubPolygons;
            }
        }

        /// <summary>
        /// Get the list of X locked sub polygons in X.
        /// </summary>
        public List<StretchAreaSubPolygon> LockedXPolygon
        {
            // Filters the X-distinct pieces, so the result follows SubPolygons order and holds at
            // most one piece per distinct XCoordinates list.
            get
            {
                List<StretchAreaSubPolygon> lockedPolygon = new List<StretchAreaSubPolygon>();
                foreach (StretchAreaSubPolygon subPol in XDistinctsSubPolygons)
                    if (subPol.LockedX)
                        lockedPolygon.Add(subPol);

                return lockedPolygon;
            }
        }

        /// <summary>
        /// Get the list of Y locked sub polygons in Y.
        /// </summary>
        public List<StretchAreaSubPolygon> LockedYPolygon
        {
            get
            {
                List<StretchAreaSubPolygon> lockedPolygon = new List<StretchAreaSubPolygon>();
                foreach (StretchAreaSubPolygon subPol in YDistinctsSubPolygons)
                    if (subPol.LockedY)
                        lockedPolygon.Add(subPol);

                return lockedPolygon;
            }
        }

        /// <summary>
        /// Polygon4 keeps the caller's list object as given, while Polygon is a deduplicated copy;
        /// Width and Height are measured on the deduplicated one.
        /// </summary>
        public StretchArea( List<Vect2> polygon, Location location) {
            Polygon4 = polygon;
            Polygon = FillPolygon(polygon);
            Width = Utility.Width(Polygon);
            Height = Utility.Height(Polygon);
            this.Location = location;
        }

        /// <summary>
        /// The outline and vertex lists are copied into new lists and the sub polygons go through
        /// Utility.Clone. AssignVertices then refills the cloned pieces' vertex lists from the
        /// copied Vertices. The Left, Right, Top and Bottom vertex lists are not copied and start
        /// empty.
        /// </summary>
        public StretchArea(StretchArea stretchArea) {
            Polygon4 = new List<Vect2>(stretchArea.Polygon4);
            Polygon = new List<Vect2>(stretchArea.Polygon);
            Vertices = new List<WireframeVertex2D>(stretchArea.Vertices);
            SubPolygons = Utility.Clone(stretchArea.SubPolygons);
            Location = stretchArea.Location;
            Width = stretchArea.Width;
            Height = stretchArea.Height;

            AssignVertices();
        }

        /// <summary>
        /// remove duplicates.
        /// </summary>
        /// <param name="polygon4"></param>
        /// <returns></returns>
        private List<Vect2> FillPolygon(List<Vect2> polygon4) {
            // Keeps the first occurrence of each point under ApproximateEquals and preserves input
            // order. For example, [(0,0),(1,0),(1,0),(0,0)] reduces to two points, so the result
            // is then cleared.
            List<Vect2> ret = new List<Vect2>();

            //remove duplicates
            foreach (Vect2 vect in polygon4) {
                if (!ret.Exists((pt) => { return pt.ApproximateEquals(vect); })) {
                    ret.Add(vect);
                }
            }

            // Fewer than three distinct points cannot enclose an area. The empty list this leaves
            // makes the Polygon.Count checks in Stretch and the lock stretches skip their work.
            if (ret.Count <= 2) {
                ret.Clear();
            }

            return ret;
        }

        /// <summary>
        /// Add subpolygon to subpolygon lists.
        /// </summary>
        /// <param name="poly"></param>
        internal void AddSubPolygon(List<Vect2> poly) {
            // The new piece gets no vertices here, because only AssignVertices distributes
            // Vertices.
            SubPolygons.Add(new StretchAreaSubPolygon(poly));
        }

        internal List<StretchAreaSubPolygon> GetSubPolygons(List<double> sub, LockOrientation orientation) {
            return GetSubPolygons(Polygon4, sub, orientation);
        }

        /// <summary>
        /// Any orientation other than Horizontal is treated as vertical.
        /// </summary>
        private List<StretchAreaSubPolygon> GetSubPolygons(List<Vect2> polygon, List<double> sub, LockOrientation orientation) {
            if (orientation == LockOrientation.Horizontal) {
                return GetSubPolygonsX(polygon, sub);
            }
            return GetSubPolygonsY(polygon, sub);
        }

        private List<StretchAreaSubPolygon> GetSubPolygonsX(List<Vect2> polygon, List<double> xsub) {
            // Cuts the polygon at each interior entry of xsub; entries 0 and Count-1 only bound
            // the run and are never cut. Each successful cut keeps the first part and continues
            // with the second, so flags alternate unlocked, locked, and so on. Example: xsub
            // [0,2,2,5,8] cuts at 2 (unlocked), skips the repeated 2, which flips the flag back,
            // cuts at 5 (unlocked), and leaves a locked final piece.
            List<StretchAreaSubPolygon> polygons = new List<StretchAreaSubPolygon>();
            bool newValue = false;
            //first and last are position of the poly in the world.
            for (int i = 1; i < xsub.Count - 1; i++) {
                // A coordinate within 1e-3 of the previous one marks a zero-width piece. No cut is
                // made, but the flag still flips so that the parity of the following pieces stays
                // aligned.
                if (Math.Abs(xsub[i] - xsub[i - 1]) < 1e-3) {
                    newValue = !newValue;
                    continue;
                }
                // The cut line has direction (0,1), making it vertical at that X value.
                Line2 line = new Line2(new Vect2(xsub[i]), new Vect2(0, 1));

                var polys = Utility.Split(polygon, line);

                // If Split does not return exactly two parts, no piece is recorded and the flag is
                // left unchanged for the next coordinate.
                if (polys.Count == 2) {
                    StretchAreaSubPolygon poly = new StretchAreaSubPolygon(polys[0]);
                    poly.LockedX = newValue;
                    polygons.Add(poly);
                    polygon = polys[1];
                    newValue = !newValue;
                }
            }

            // The uncut remainder is always appended, so the result holds at least one piece.
            StretchAreaSubPolygon lastPoly = new StretchAreaSubPolygon(polygon);
            lastPoly.LockedX = newValue;
            polygons.Add(lastPoly);
            return polygons;

        }

        private List<StretchAreaSubPolygon> GetSubPolygonsY(List<Vect2> polygon, List<double> xsub) {
            // Mirrors GetSubPolygonsX with horizontal cuts. The xsub parameter holds Y values
            // here.
            List<StretchAreaSubPolygon> polygons = new List<StretchAreaSubPolygon>();
            bool newValue = false;
            //first and last are position of the poly in the world.
            for (int i = 1; i < xsub.Count - 1; i++) {
                if (Math.Abs(xsub[i] - xsub[i - 1]) < 1e-3) {
                    newValue = !newValue;
                    continue;
                }
                Line2 line = new Line2(new Vect2(xsub[i]), new Vect2(1, 0));

                var polys = Utility.Split(polygon, line);

                if (polys.Count == 2) {
                    StretchAreaSubPolygon poly = new StretchAreaSubPolygon(polys[0]);
                    poly.LockedY = newValue;
                    polygons.Add(poly);
                    polygon = polys[1];
                    newValue = !newValue;
                    // Moves the remainder's last vertex to the front, shifting which corner the
                    // next Split and later index-based code see first.
                    Vect2 swap = polygon[polygon.Count - 1];
                    polygon.RemoveAt(polygon.Count - 1);
                    polygon.Insert(0, swap);
                }
            }
            // Unlike the X split, a final remainder with three or fewer vertices is dropped, so
            // the result can be shorter than the number of cut intervals.
            if (polygon.Count > 3) {
                StretchAreaSubPolygon lastPoly = new StretchAreaSubPolygon(polygon);
                lastPoly.LockedY = newValue;
                polygons.Add(lastPoly);
            }

            return polygons;
        }

        /// <summary>
        /// Always cuts the outline as first given (Polygon4), then redistributes the vertices to
        /// the new pieces.
        /// </summary>
        internal void SubDivideX(List<double> xsub) {
            SubPolygons = GetSubPolygons(Polygon4, xsub, LockOrientation.Horizontal);
            AssignVertices();
        }

        private void AssignVertices() {
            // Each piece's vertex list is cleared first so that stale vertices from an earlier
            // subdivision do not survive a rebuild.
            foreach (var v in SubPolygons) {
                v.Vertices.Clear();
            }
            // Vertices are popped from the end of Vertices backwards, and each one lands in the
            // first piece, in SubPolygons order, that contains it.
            Stack<WireframeVertex2D> stack = new Stack<WireframeVertex2D>(Vertices);
            while (stack.Count > 0) {
                var v = stack.Pop();
                foreach (var subP in SubPolygons) {
                    // IsStretchable does not depend on the piece, so a vertex on a pinned edge is
                    // left out of every piece and is never moved by the piece stretches.
                    if (subP.Contains(v) && IsStretchable(v)) {
                        subP.Vertices.Add(v);
                        break;
                    }
                }
            }
        }

        private bool IsStretchable(WireframeVertex2D vertex) {
            // The bounding box of Polygon4 is rebuilt on each call.
            var aabb = new AABB2(Polygon4);
            bool ret = true;
            // Bottom locations pin vertices on the box's top (max y) and top locations pin those
            // on its bottom (min y). Left, Right and Middle pass this step.
            switch (Location) {
                case Location.BottomLeft:
                case Location.Bottom:
                case Location.BottomRight:
                    ret = !Utility.NearEqual(vertex.Coordinate.y, aabb.Max.y);
                    break;
                case Location.TopLeft:
                case Location.Top:
                case Location.TopRight:
                    ret = !Utility.NearEqual(vertex.Coordinate.y, aabb.Min.y);
                    break;
            }
            // Left-side locations additionally pin vertices on min x and right-side ones on max x,
            // so a corner location pins two edges and Middle pins none.
            switch (Location) {
                case Location.BottomLeft:
                case Location.Left:
                case Location.TopLeft:
                    ret = ret && !Utility.NearEqual(vertex.Coordinate.x, aabb.Min.x);
                    break;
                case Location.BottomRight:
                case Location.Right:
                case Location.TopRight:
                    ret = ret && !Utility.NearEqual(vertex.Coordinate.x, aabb.Max.x);
                    break;
            }
            return ret;
        }

        internal void SubDivideXY(List<double> xsub, List<double> ysub) {
            // A null Y list falls back to splitting in X only.
            if (ysub == null) {
                SubDivideX(xsub);
                return;
            }

            List<StretchAreaSubPolygon> newSubPolygon = new List<StretchAreaSubPolygon>();

            // Produces X strips in the outer loop and each strip's Y pieces in the inner loop.
            // Stretch and XYLockStretch rely on this same ordering to pair pieces by index.
            foreach (var sasp in GetSubPolygons(Polygon4, xsub, LockOrientation.Horizontal)) {
                var res = GetSubPolygons(sasp.Polygon, ysub, LockOrientation.Vertical);
                // Y pieces inherit the locked X state of their strip, replacing the default false
                // set by the Y split.
                res.ForEach((subPol) => { subPol.LockedX = sasp.LockedX; });
                newSubPolygon.AddRange(res);
            }

            SubPolygons = newSubPolygon;

            AssignVertices();
        }

        internal void SubDivideY(List<double> ysub) {
            SubPolygons = GetSubPolygons(Polygon4, ysub, LockOrientation.Vertical);
            AssignVertices();
        }

        internal void Stretch(List<StretchAreaSubPolygon> polygons) {
            // Pieces are paired purely by position. If the counts differ, nothing is stretched at
            // all.
            if (polygons.Count == SubPolygons.Count) {
                for (int i = 0; i < SubPolygons.Count; ++i) {
                    SubPolygons[i].Stretch(polygons[i].Polygon);
                }
            }
        }

        internal void Stretch(List<Vect2> polygon) {
            // An outline that was cleared for having fewer than three distinct points moves
            // nothing. Otherwise the first four points of both outlines are indexed.
            if (Polygon.Count > 2)
                foreach (var v in Vertices) {
                    if (IsStretchable(v)) {
                        // Finds the vertex's parametric position inside the quad formed by the
                        // first four points of Polygon4, then places it at the same parameters
                        // inside the target quad.
                        v.Coordinate = Utility.Bilerp(
                            polygon[0],
                            polygon[1],
                            polygon[2],
                            polygon[3],
                            Utility.InverseBilerp(Polygon4[0], Polygon4[1],
                                        Polygon4[2], Polygon4[3],
                                        v.Coordinate));
                    }
                }
        }

        internal void XYLockStretch(List<Vect2> polygon, double ratioX, double ratioY) {
            List<StretchAreaSubPolygon> spolygons;
            // X cuts are computed on the whole target, then each X strip is cut in Y. This gives
            // the strip-major order used by SubDivideXY, so Stretch can pair the pieces by index.
            spolygons = XLockStretch(polygon, ratioX);
            spolygons = YLockStretch(polygon, ratioY, spolygons);
            Stretch(spolygons);
        }

        internal List<StretchAreaSubPolygon> YLockStretch(List<Vect2> polygon, double ratio, List<StretchAreaSubPolygon> subPolygons = null) {
            List<StretchAreaSubPolygon> ret = new List<StretchAreaSubPolygon>();
            // Only three- or four-point deduplicated outlines are handled. Any other count returns
            // an empty list and leaves Height unchanged.
            if (Polygon.Count == 4 || Polygon.Count == 3) {
                List<double> ycoords = new List<double>();
                double x = Utility.Min(polygon).y;
                ycoords.Add(x);
                // The variable named x accumulates Y positions here. Locked pieces keep their
                // height and the others are scaled by ratio.
                foreach (StretchAreaSubPolygon subPol in YDistinctsSubPolygons) {
                    if (subPol.LockedY)
                        x = (x + subPol.Height);
                    else
                        x = (x + subPol.Height * ratio);
                    ycoords.Add(x);
                }

                // With no pieces supplied, the whole target is cut; otherwise every supplied piece
                // is cut with the same Y positions.
                if (subPolygons == null || subPolygons.Count == 0)
                    ret = GetSubPolygons(polygon, ycoords, LockOrientation.Vertical);
                else {
                    foreach (var subpoly in subPolygons) {
                        var polys = GetSubPolygons(subpoly.Polygon, ycoords, LockOrientation.Vertical);
                        ret.AddRange(polys);
                    }
                }

                // Measured from the minimum of Polygon, not of the target polygon.
                Height = x - Utility.Min(Polygon).y;
            }
            return ret;
        }

        internal List<StretchAreaSubPolygon> XLockStretch(List<Vect2> polygon, double ratio, List<StretchAreaSubPolygon> subPolygons = null) {
            List<StretchAreaSubPolygon> ret = new List<StretchAreaSubPolygon>();
            if (Polygon.Count == 4 || Polygon.Count == 3) {
                List<double> xcoords = new List<double>();
                // Builds cut positions from the target's minimum. Example: start 0, distinct
                // widths 2 (unlocked), 1 (locked) and 3 (unlocked) with ratio 2 give [0,4,5,11].
                // GetSubPolygonsX then cuts only at 4 and 5.
                double x = Utility.Min(polygon).x;
                xcoords.Add(x);
                foreach (StretchAreaSubPolygon subPol in XDistinctsSubPolygons) {
                    if (subPol.LockedX)
                        x = (x + subPol.Width);
                    else
                        x = (x + subPol.Width * ratio);
                    xcoords.Add(x);
                }
                // The returned pieces take their lock flags from the alternation in
                // GetSubPolygonsX, not from the distinct pieces used to measure the widths.
                if (subPolygons == null || subPolygons.Count == 0) {
                    ret = GetSubPolygons(polygon, xcoords, LockOrientation.Horizontal);
                } else {
                    foreach (var subpoly in subPolygons) {
                        var polys = GetSubPolygons(subpoly.Polygon, xcoords, LockOrientation.Horizontal);
                        ret.AddRange(polys);
                    }
                }
                // The new width is the end of the accumulated run minus the minimum of the
                // deduplicated outline.
                Width = x - Utility.Min(Polygon).x;
            }
            return ret;
        }

        internal bool IsCompatible() {
            Line2 c = null;
            // Corner locations are compatible only when there are no vertices, and Middle always
            // is. Each side location fails if any vertex lies on the infinite line through two
            // outline corners. Any other value falls through to true.
            switch (Location) {
                case Location.BottomLeft:
                    return Vertices.Count == 0;
                case Location.Bottom:
                    // Uses corners 0 and 1 for Bottom, 3 and 0 for Left, 1 and 2 for Right, and 2
                    // and 3 for Top, so a side location needs Polygon to hold at least four
                    // points.
                    c = new Line2(new LineSegment2(Polygon[0], Polygon[1]));
                    foreach (var v in Vertices) {
                        if (c.ContainsPoint(v.Coordinate)) {
                            return false;
                        }
                    }
                    break;
                case Location.BottomRight:
                    return Vertices.Count == 0;
                case Location.Left:
                    c = new Line2(new LineSegment2(Polygon[3], Polygon[0]));
                    foreach (var v in Vertices) {
                        if (c.ContainsPoint(v.Coordinate)) {
                            return false;
                        }
                    }
                    break;
                case Location.Middle:
                    return true;
                case Location.Right:
                    c = new Line2(new LineSegment2(Polygon[1], Polygon[2]));
                    foreach (var v in Vertices) {
                        if (c.ContainsPoint(v.Coordinate)) {
                            return false;
                        }
                    }
                    break;
                case Location.TopLeft:
                    return Vertices.Count == 0;
                case Location.Top:
                    c = new Line2(new LineSegment2(Polygon[2], Polygon[3]));
                    foreach (var v in Vertices) {
                        if (c.ContainsPoint(v.Coordinate)) {
                            return false;
                        }
                    }
                    break;
                case Location.TopRight:
                    return Vertices.Count == 0;
            }
            return true;
        }

        internal List<WireframeVertex2D> GetList(Location location) {
            // Only the four side locations map to a list. Corners, Middle and any other value
            // yield null.
            switch (location) {
                case Location.Bottom:
                    return BottomVertices;
                case Location.Right:
                    return RightVertices;
                case Location.Top:
                    return TopVertices;
                case Location.Left:
                    return LeftVertices;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Include only what is needed on a side, neighbourgs and vertex outside the polygon.
        /// The faster computation solutions, no need for testing.
        /// </summary>
        internal List<WireframeVertex2D> GetGoodList(List<Location> removed) {
            // Side locations return the opposite side's list and Middle returns null. Corner
            // locations read removed[0], so for them the list must hold at least one entry.
            switch (Location) {
                case Location.BottomLeft:
                    // If the removed neighbour is Left or Right, the vertical opposite side is
                    // used; otherwise the horizontal one is.
                    if (removed[0] == Location.Left || removed[0] == Location.Right)
                        return TopVertices;
                    return RightVertices;
                case Location.Bottom:
                    return TopVertices;
                case Location.BottomRight:
                    if (removed[0] == Location.Left || removed[0] == Location.Right)
                        return TopVertices;
                    return LeftVertices;
                case Location.Left:
                    return RightVertices;
                case Location.Middle:
                    return null;
                case Location.Right:
                    return LeftVertices;
                case Location.TopLeft:
                    if (removed[0] == Location.Left || removed[0] == Location.Right)
                        return BottomVertices;
                    return RightVertices;
                case Location.Top:
                    return BottomVertices;
                case Location.TopRight:
                    if (removed[0] == Location.Left || removed[0] == Location.Right)
                        return BottomVertices;
                    return LeftVertices;
                default:
                    return null;
            }
        }

    }

}
