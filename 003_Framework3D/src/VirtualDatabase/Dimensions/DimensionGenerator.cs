/*
 * Builds dimension data from a wireframe model. It runs a pipeline, driven by generate, over the
 * edges of faces lying at floor level. Each edge becomes a segment with a horizontal offset
 * direction and a width offset. Collinear segments are merged and every segment is pushed outward
 * by its offset, with corners meeting where the offset lines intersect. The segments are then
 * split into connected groups whose directions are parallel or perpendicular, and each group gives
 * bounding-box and detailed chain dimensions. Height dimensions at raised vertices are added at
 * the end.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Framework3D.VirtualDatabase.Dimensions
{
    /// <summary>
    /// A set of segments measured together. Trans and bBox only hold useful values after
    /// UpdateBoundingBox has been called with a frame.
    /// </summary>
    public class DimGroup
    {
        public List<DimSegment> segments = new List<DimSegment>();
        /// <summary>
        /// UpdateBoundingBox only enlarges this box and never resets it, so the points from every
        /// call build up in it.
        /// </summary>
        public BBox bBox = new BBox();
        private Matrix4x4 trans;

        public void Add(DimSegment s)
        {
            segments.Add(s);
        }
        /// <summary>
        /// Builds a frame from the first segment: its direction becomes one axis, world up is kept,
        /// and the third axis is their cross product. For a segment running along +x, dirX =
        /// Cross((0,0,1), (-1,0,0)) = (0,-1,0). Throws if the group has no segments.
        /// </summary>
        public Matrix4x4 GetBestCoordinateSystem()
        {
            Vect3 dirZ = segments[0].end - segments[0].start;
            dirZ.Normalize();
            Vect3 dirY = new Vect3(0, 0, 1);
            Vect3 dirX = Vect3.Cross(dirY, -dirZ);
            Matrix4x4 w = Matrix4x4.CreateTransform(dirZ, dirX, dirY); // transformation base global -> transformation base pr local

            return w;
        }
        public Matrix4x4 Trans { get { return trans; } }
        /// <summary>
        /// Stores t so that Trans and generateBBDimensions can map back, then grows bBox with both
        /// endpoints of every segment after mapping them through t.
        /// </summary>
        public void UpdateBoundingBox(Matrix4x4 t)
        {
            trans = t;
            foreach (DimSegment s in segments)
            {
                bBox.Increase(trans.AffineTransform(s.start));
                bBox.Increase(trans.AffineTransform(s.end));
            }
        }
    }


    /// <summary>
    /// A floor edge to be dimensioned. The direction field is the horizontal edge normal, and
    /// offset is how far the dimension line is pushed along that normal.
    /// </summary>
    public class DimSegment : System.IComparable<DimSegment>
    {
        public Vect3 direction;
        public Vect3 start;
        public Vect3 end;
        public double offset;

        public DimSegment(Vect3 s, Vect3 e, Vect3 d, double o) { start = s; end = e; direction = d; offset = o; }
        /// <summary>
        /// Orders segments only by start.y, and x is ignored, so List.Sort in
        /// generateDetailedDimensions stacks segments across their shared direction.
        /// </summary>
        public int CompareTo(DimSegment compareDimSegment)
        {
            // A null value means that this object is greater.
            if (compareDimSegment == null) return 1;
            if (this.start.y < compareDimSegment.start.y) return -1;
            if (this.start.y > compareDimSegment.start.y) return 1;

            return 0;
        }
    }

    public static class ConstructionDimensionInfoGenerator
    {
        /// <summary>
        /// Returns the wall width at vertex v. It finds the first vertical edge at v and uses it
        /// only if that corner is not flat, meaning its enclosing angle is below π. It then reads
        /// WIDTH_MR when the face of edg that contains the vertical edge lies to its left, and
        /// WIDTH_ML otherwise. With no vertical edge or a flat corner, it returns 0.
        /// </summary>
        private static double GetOffsetAtPoint(WireframeEdge edg, WireframeVertex v)
        {
            double offset = 0;

            //egde gives the direction for orientation
            WireframeEdge verticalEdge = null;
            foreach (WireframeEdge vedg in v.Edges)
            {
                if (vedg.IsVertical)
                {
                    verticalEdge = vedg;
                    break;
                }
            }

            if (verticalEdge != null)
            {
                WireframeFace face = null;
                if ((verticalEdge != null) && (verticalEdge.Category.InnerEnclosingAngle < Math.PI - 0.0001))
                {
                    if ((edg.FirstFace != null) && (edg.FirstFace.HasEdge(verticalEdge))) face = edg.FirstFace;
                    else if ((edg.SecondFace != null) && (edg.SecondFace.HasEdge(verticalEdge))) face = edg.SecondFace;

                    // When neither face of edg contains the vertical edge, face stays null and the
                    // WIDTH_ML branch is taken.
                    if ((face != null) && (face.IsOnLeftOfEdge(verticalEdge)))
                        verticalEdge.EndEdgeType.Getd("WIDTH_MR", out offset);
                    else
                        verticalEdge.EndEdgeType.Getd("WIDTH_ML", out offset);
                }
            }
            return offset;
        }

        /// <summary>
        /// Treats a face as floor when its center z is below 0.001. Each of its edges becomes one
        /// segment. An edge shared by two floor faces is visited once per face.
        /// </summary>
        private static DimGroup GetFloorSegments(WireframeModel wireframeModel)
        {
            DimGroup group = new DimGroup();
            foreach (WireframeFace face in wireframeModel.Faces)
            {
                if (face.Center.z < 0.001)
                {
                    foreach (WireframeEdge edg in face.Edges)
                    {
                        Vect3 n = edg.Normal;

                        // Only the horizontal part of the edge normal is kept. A normal with no
                        // horizontal part cannot be normalized, and the NaN check below drops that
                        // edge.
                        n.z = 0;
                        n.Normalize();

                        if (!Vect3.IsNaN(n))
                        {
                            // The segment takes the larger of its two endpoint offsets, so one
                            // thick end sets the offset for the whole edge.
                            double offset = Math.Max(GetOffsetAtPoint(edg, edg.StartVertex), GetOffsetAtPoint(edg, edg.EndVertex));

                            group.Add(new DimSegment(edg.StartVertex.Coords, edg.EndVertex.Coords, n, offset));
                        }
                    }
                }
            }
            return group;
        }

        /// <summary>
        /// Walks a chain recursively from point p. It takes the first segment in groupOrig that
        /// touches p and keeps it if its direction is perpendicular or parallel to the current
        /// segment (|dot| &lt; 0.0001 or &gt; 0.9999). It moves that segment into groupTarget and
        /// continues from its other end. A start match always stops the scan, but an end match that
        /// is rejected lets the scan go on.
        /// </summary>
        private static void AppendGroup(DimGroup groupTarget, DimSegment segment, Vect3 p, DimGroup groupOrig)
        {
            foreach (DimSegment s in groupOrig.segments)
            {
                if (Utility.NearEqual(s.start, p))
                {
                    double res = Math.Abs(Vect3.Dot(s.direction, segment.direction));
                    if ((res < 0.0001) || (res > 0.9999))
                    {
                        groupTarget.Add(s);
                        groupOrig.segments.Remove(s);
                        // The break after each removal is required: groupOrig.segments has changed
                        // here, and going on with the foreach would throw.
                        AppendGroup(groupTarget, s, s.end, groupOrig);
                    }
                    break;
                }
                else if (Utility.NearEqual(s.end, p))
                {
                    double res = Math.Abs(Vect3.Dot(s.direction, segment.direction));
                    if ((res < 0.0001) || (res > 0.9999))
                    {
                        groupTarget.Add(s);
                        groupOrig.segments.Remove(s);
                        AppendGroup(groupTarget, s, s.start, groupOrig);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Merges segments that have the same direction (dot &gt; 0.9999, so opposite normals are
        /// not merged) and share an endpoint. Segment i is stretched to the far end of j, j is
        /// removed, and the larger offset is kept. For example, A (0,0)-(1,0) and B (1,0)-(3,0)
        /// become A (0,0)-(3,0).
        /// </summary>
        private static void MergeColinearSegments(DimGroup group)
        {
            for (int i = 0; i < group.segments.Count;)
            {
                bool found = false;
                bool merged = false;
                for (int j = i + 1; j < group.segments.Count;)
                {
                    double val = Vect3.Dot(group.segments[i].direction, group.segments[j].direction);

                    if (val > 0.9999)
                    {
                        found = false;
                        if (Utility.NearEqual(group.segments[i].start, group.segments[j].start))
                        {
                            group.segments[i].start = group.segments[j].end;
                            found = true;
                        }
                        else if (Utility.NearEqual(group.segments[i].start, group.segments[j].end))
                        {
                            group.segments[i].start = group.segments[j].start;
                            found = true;
                        }
                        else if (Utility.NearEqual(group.segments[i].end, group.segments[j].start))
                        {
                            group.segments[i].end = group.segments[j].end;
                            found = true;
                        }
                        else if (Utility.NearEqual(group.segments[i].end, group.segments[j].end))
                        {
                            group.segments[i].end = group.segments[j].start;
                            found = true;
                        }

                        if (found)
                        {
                            //preserve offset
                            if (group.segments[j].offset > group.segments[i].offset)
                            {
                                group.segments[i].offset = group.segments[j].offset;
                            }

                            group.segments.RemoveAt(j);
                            // While a merge happened, i is not advanced, and its inner scan
                            // restarts from i+1. Segments passed over before the extension can
                            // then attach to the new end. Each merge removes one segment, so the
                            // loop ends.
                            merged = true;
                        }
                        else j++;
                    }
                    else j++;
                }
                if (!merged) i++;
            }
        }

        /// <summary>
        /// Appends group j to group i when both hold more than minCount segments and their first
        /// segments are parallel or perpendicular. Only segments[0] of each group is compared, and
        /// that stays the same as groups are appended.
        /// </summary>
        private static void MergeGroupsWithSameDirection(List<DimGroup> groups, int minCount)
        {
            for (int i = 0; i < groups.Count; i++)
            {
                if (groups[i].segments.Count > minCount)
                {
                    for (int j = i + 1; j < groups.Count;)
                    {
                        if (groups[j].segments.Count > minCount)
                        {
                            double val = Math.Abs(Vect3.Dot(groups[i].segments[0].direction, groups[j].segments[0].direction));

                            if ((val < 0.0001) || (val > 0.9999))
                            {
                                groups[i].segments.AddRange(groups[j].segments);
                                groups.RemoveAt(j);
                            }
                            else j++;
                        }
                        else j++;
                    }
                }

            }
        }

        /// <summary>
        /// Moves point by segment.offset along segment.direction. If another segment in the group
        /// touches the original point, the result becomes the intersection of the two offset lines,
        /// which is the outer corner. Example: a corner at the origin, an x-running segment with
        /// direction (0,-1,0) and offset 0.2, and a y-running neighbour with direction (-1,0,0) and
        /// offset 0.3 give (-0.3,-0.2). Parallel lines keep the plain shifted point.
        /// </summary>
        private static Vect3 RecalculatePointWithResources(Vect3 point, DimSegment segment, DimGroup group)
        {
            int k = 0;
            Vect3 p = point + segment.direction * segment.offset;

            while (k < group.segments.Count)
            {
                // The reference comparison skips only this same segment object; the first other
                // segment sharing the point is used.
                if (group.segments[k] != segment)
                {
                    if (Utility.NearEqual(point, group.segments[k].start) || Utility.NearEqual(point, group.segments[k].end))
                        break;
                }
                k++;
            }

            if (k < group.segments.Count)
            {
                DimSegment segment2 = group.segments[k];
                Line3 l1 = new Line3(p, segment.end - segment.start);
                Line3 l2 = new Line3(point + segment2.direction * segment2.offset, segment2.end - segment2.start);

                Intersection intersection = IntersectionUtil.Intersect(l1, l2);
                if (intersection.IntersectionType == IntersectionType.SINGLEPOINT)
                {
                    p = intersection.GetVect3();
                }
            }
            return p;
        }

        /// <summary>
        /// Builds offset copies into a new group. Neighbours are looked up among the unchanged
        /// original segments, so processing order does not affect the result.
        /// </summary>
        private static DimGroup RecalculateSegmentsWithResources(DimGroup group)
        {
            DimGroup newDimGroup = new DimGroup();
            foreach (DimSegment segment in group.segments)
            {
                Vect3 pStart = RecalculatePointWithResources(segment.start, segment, group);
                Vect3 pEnd = RecalculatePointWithResources(segment.end, segment, group);

                DimSegment s = new DimSegment(pStart, pEnd, segment.direction, segment.offset);

                newDimGroup.Add(s);
            }
            return newDimGroup;
        }

        /// <summary>
        /// Gives new groups and new lists that hold the same DimSegment objects. Later changes to a
        /// segment's fields show in both sets of groups, while adding to or removing from a list
        /// does not.
        /// </summary>
        private static List<DimGroup> DuplicateGroups(List<DimGroup> groups)
        {
            List<DimGroup> newDimGroups = new List<DimGroup>();

            foreach (DimGroup g in groups)
            {
                DimGroup ng = new DimGroup();
                foreach (DimSegment segment in g.segments)
                {
                    ng.Add(segment);
                }
                newDimGroups.Add(ng);
            }

            return newDimGroups;
        }

        /// <summary>
        /// Needs UpdateBoundingBox to have been called first. It maps the bounding-box corners back
        /// from the local frame at z = 0. It gives one list along the max-y side, with the local y
        /// axis as its direction, and one along the max-x side, with the local x axis.
        /// </summary>
        private static DimensionInfo generateBBDimensions(DimGroup group)
        {
            DimensionInfo info = new DimensionInfo();

            Matrix4x4 w = group.Trans.Inverse;

            //expressed in local coordinates
            Vect3 p1 = w.AffineTransform(new Vect3(group.bBox.min.x, group.bBox.max.y, 0));
            Vect3 p2 = w.AffineTransform(new Vect3(group.bBox.max.x, group.bBox.max.y, 0));
            Vect3 p3 = w.AffineTransform(new Vect3(group.bBox.min.x, group.bBox.min.y, 0));
            Vect3 p4 = w.AffineTransform(new Vect3(group.bBox.max.x, group.bBox.min.y, 0));

            ///x/////////////////////////////////////////////////////////////////7
            DimensionInfoList x1 = new DimensionInfoList();
            x1.direction = w.AffineTransform(new Vect3(0, 1, 0));

            x1.points.Add(p1);
            x1.points.Add(p2);

            info.dimensions.Add(x1);

            //y/////////////////////////////////////////////////////////////////7
            DimensionInfoList y1 = new DimensionInfoList();
            y1.direction = w.AffineTransform(new Vect3(1, 0, 0));

            y1.points.Add(p4);
            y1.points.Add(p2);

            info.dimensions.Add(y1);

            return info;
        }

        /// <summary>
        /// Measures each group in the frame of its own first segment and collects the two lists per
        /// group.
        /// </summary>
        private static DimensionInfo generateGroupBBDimensions(List<DimGroup> groups)
        {
            DimensionInfo info = new DimensionInfo();

            foreach (DimGroup g in groups)
            {
                g.UpdateBoundingBox(g.GetBestCoordinateSystem());
                DimensionInfo temp = generateBBDimensions(g);
                info.dimensions.AddRange(temp.dimensions);
            }

            return info;
        }

        /// <summary>
        /// Keeps points sorted by ascending x, and treats x values within 0.0001 as the same point.
        /// Returns the index of the new or matching point. With x = [0,2,5], inserting 3 gives
        /// [0,2,3,5] and returns 2. Inserting 2.00005 inserts nothing and returns 1. Inserting 7
        /// appends it and returns 3.
        /// </summary>
        private static int AddPoints(List<Vect3> points, Vect3 insertPoint)
        {
            //overide the comparison 
            double PRECISION = 0.0001;

            if (points.Count == 0)
            {
                points.Insert(0, insertPoint);
                return 0;
            }

            for (int i = 0; i < points.Count; i++)
            {
                if (insertPoint.x > points[i].x && !Utility.NearEqual(insertPoint.x, points[i].x, PRECISION))
                {
                    continue;
                }
                if (!Utility.NearEqual(insertPoint.x, points[i].x, PRECISION))
                {
                    points.Insert(i, insertPoint);
                }
                return i;
            }
            if (!Utility.NearEqual(insertPoint.x, points[points.Count - 1].x, PRECISION))
            {
                int end = points.Count;
                points.Insert(end, insertPoint);
                return end;
            }
            return points.Count - 1;
        }

        /// <summary>
        /// Empties the group and rewrites its segments in place. It repeatedly takes the first
        /// remaining segment together with every segment whose direction matches it (dot within
        /// 0.0001 of 1). This batch is rotated about z by an angle computed from -direction and +y,
        /// so that x runs along the dimension line and y runs across it.
        /// </summary>
        private static DimensionInfo generateDetailedDimensions(DimGroup group)
        {
            DimensionInfo info = new DimensionInfo();
            while (group.segments.Count > 0)
            {
                List<DimSegment> linedSegments = new List<DimSegment>();

                linedSegments.Add(group.segments[0]);
                group.segments.RemoveAt(0);
                for (int i = 0; i < group.segments.Count;)
                {
                    if (Math.Abs(Vect3.Dot(group.segments[i].direction, linedSegments[0].direction) - 1) < 0.0001)
                    {
                        linedSegments.Add(group.segments[i]);
                        group.segments.RemoveAt(i);
                    }
                    else i++;
                }

                Matrix4x4 trans = Matrix4x4.CreateRotationZ(Utility.EnclosingAngleCounterClockwise(-linedSegments[0].direction, new Vect3(0, 1, 0), new Vect3(0, 0, 1)));

                foreach (DimSegment s in linedSegments)
                {
                    s.direction = trans.AffineTransform(s.direction);
                    s.start = trans.AffineTransform(s.start);
                    s.end = trans.AffineTransform(s.end);
                }

                // Sorting by start.y means segments farther along y are added later, and their
                // spans can clear points added by earlier segments.
                linedSegments.Sort();  // comparison implemented in Dimsegment using segment.start.y as criteria

                List<Vect3> sortedLinedSegmentPoints = new List<Vect3>();
                foreach (DimSegment s in linedSegments)
                {
                    int startIdx = 0;
                    int endIdx = 0;
                    // Both endpoints are added in ascending x, so inserting the second one cannot
                    // shift startIdx.
                    if (s.start.x < s.end.x)
                    {
                        startIdx = AddPoints(sortedLinedSegmentPoints, s.start);
                        endIdx = AddPoints(sortedLinedSegmentPoints, s.end);
                    }
                    else
                    {
                        startIdx = AddPoints(sortedLinedSegmentPoints, s.end);
                        endIdx = AddPoints(sortedLinedSegmentPoints, s.start);
                    }
                    // Removes the points strictly between the segment's two ends. Example:
                    // [0,1,4,5] with a segment from 0 to 5 gives startIdx 0 and endIdx 3, so 4 and
                    // 1 are removed, leaving [0,5].
                    endIdx--;
                    while (endIdx > startIdx)
                    {
                        sortedLinedSegmentPoints.RemoveAt(endIdx);
                        endIdx--;
                    }
                }

                // Every point is moved onto the line at the smallest y before being rotated back,
                // so the whole chain lies on one line.
                double minY = double.MaxValue;
                foreach (Vect3 v in sortedLinedSegmentPoints)
                {
                    if (minY > v.y)
                    {
                        minY = v.y;
                    }
                }

                DimensionInfoList dimInfoList = new DimensionInfoList();
                Matrix4x4 invers = trans.Inverse;

                dimInfoList.direction = invers.AffineTransform(linedSegments[0].direction);
                foreach (Vect3 v in sortedLinedSegmentPoints)
                {
                    Vect3 p = invers.AffineTransform(new Vect3(v.x, minY, v.z));
                    dimInfoList.points.Add(p);
                }

                info.dimensions.Add(dimInfoList);
            }

            return info;
        }

        private static DimensionInfo generateDetailedGroupDimensions(List<DimGroup> groups)
        {
            DimensionInfo info = new DimensionInfo();

            foreach (DimGroup g in groups)
            {
                DimensionInfo temp = generateDetailedDimensions(g);
                info.dimensions.AddRange(temp.dimensions);
            }

            return info;
        }

        /// <summary>
        /// Pools all segments into one group and measures them in the frame of the group whose own
        /// bounding box has the largest area. maxArea starts at double.MinValue, so the first group
        /// is always taken before any larger one. With no groups, the identity frame is used.
        /// </summary>
        private static DimensionInfo generateTotalBBDimensions(List<DimGroup> groups)
        {
            double maxArea = double.MinValue;
            Matrix4x4 trans = Matrix4x4.Identity;
            DimGroup allGroups = new DimGroup();

            //generate the largest boundingBox
            foreach (DimGroup g in groups)
            {
                foreach (DimSegment segment in g.segments)
                {
                    allGroups.segments.Add(segment);
                }
                g.UpdateBoundingBox(g.GetBestCoordinateSystem());
                double area = g.bBox.GetArea();
                if (maxArea < area)
                {
                    maxArea = area;
                    trans = g.Trans;
                }
            }

            allGroups.UpdateBoundingBox(trans);

            return generateBBDimensions(allGroups);
        }


        /// <summary>
        /// Returns two height offsets for vertex vtx. It uses the first vertical edge at vtx (x and
        /// y change within 0.001) and the first edge with no z change. When both exist, it reads
        /// ABREITE_L/ABREITE_ML or ABREITE_R/ABREITE_MR from the horizontal edge, depending on
        /// which side of that edge the face holding both edges lies. With only a vertical edge,
        /// offset1 comes from GetCotationOffsetd. With no vertical edge, both offsets stay 0.
        /// </summary>
        private static void getTheHorizontalTruc(WireframeVertex vtx, out double offset1, out double offset2)
        {
            WireframeEdge horEdgen = null;
            WireframeEdge horEdge = null;
            offset1 = 0;
            offset2 = 0;
            foreach (WireframeEdge edg in vtx.Edges)
            {
                Vect3 diff = edg.EndVertex.Coords - edg.StartVertex.Coords;
                if (Utility.NearEqual(diff.x, 0, 0.001) &&
                    Utility.NearEqual(diff.y, 0, 0.001))
                {
                    // edge is vertical
                    horEdge = edg;
                    break;
                }
            }

            // get an edge in the plane of the wire
            foreach (WireframeEdge e in vtx.Edges)
            {
                if (Utility.NearEqual((e.EndVertex.Coords - e.StartVertex.Coords).z, 0, 0.001))
                {
                    horEdgen = e;
                    break;
                }
            }

            // get offset
            if (horEdge != null)
            {
                WireframeFace face2 = null;
                if (horEdgen != null)
                {
                    if (horEdgen.FirstFace.HasEdge(horEdge))
                        face2 = horEdgen.FirstFace;
                    else if ((horEdgen.SecondFace != null) && (horEdgen.SecondFace.HasEdge(horEdge)))
                        face2 = horEdgen.SecondFace;

                    // When no face of the horizontal edge holds the vertical edge, both offsets
                    // stay 0.
                    if (face2 == null)
                    {
                        offset1 = 0;
                        return;
                    }

                    if (face2.IsOnLeftOfEdge(horEdgen))	// look where is the mass
                    {
                        horEdgen.EndEdgeType.Getd("ABREITE_L", out offset1);
                        horEdgen.EndEdgeType.Getd("ABREITE_ML", out offset2);
                    }
                    else
                    {
                        horEdgen.EndEdgeType.Getd("ABREITE_R", out offset1);
                        horEdgen.EndEdgeType.Getd("ABREITE_MR", out offset2);
                    }
                }
                else
                {
                    horEdge.EndEdgeType.GetCotationOffsetd(ref offset1);
                    horEdge.EndEdgeType.Getd("ABREITE_MR", out offset2);
                }
            }
        }

        /// <summary>
        /// Gives one height list for each vertex that IsVertex3D accepts and that is not at z = 0.
        /// The list holds an optional point raised by |offset2|, the vertex lowered by offset1, and
        /// its foot at z = 0. Example: z = 2.5, offset1 = 0.1 and offset2 = -0.05 give z values
        /// 2.55, 2.4 and 0. The direction is (0,-1,0) unless the vertex has a vertical face, in
        /// which case the first such face's normal is used.
        /// </summary>
        private static DimensionInfo generateVerticalDimensions(WireframeModel wireframeModel)
        {
            DimensionInfo info = new DimensionInfo();

            foreach (WireframeVertex vtx in wireframeModel.Verts)
            {
                if ((vtx.IsVertex3D()) && (!Utility.NearEqual(vtx.Coords.z, 0, 0.001)))
                {
                    DimensionInfoList vlist = new DimensionInfoList();
                    vlist.direction = new Vect3(0, -1, 0);

                    foreach (WireframeFace f in vtx.Faces)
                    {
                        if (f.IsVertical)
                        {
                            vlist.direction = f.Normal;
                            break;
                        }
                    }

                    Vect3 pP = vtx.Coords;
                    double offset1, offset2;
                    getTheHorizontalTruc(vtx, out offset1, out offset2);
                    offset2 = Math.Abs(offset2);

                    // pass on height thickness
                    if (offset2 > 0)
                    {
                        Vect3 p2 = pP;
                        p2.z += offset2;
                        vlist.points.Add(p2);
                    }

                    pP.z -= offset1;
                    vlist.points.Add(pP);
                    pP.z = 0;
                    vlist.points.Add(pP);

                    if (!info.Contains(vlist))
                        info.dimensions.Add(vlist);
                }
            }

            return info;
        }

        public static DimensionInfo generate(WireframeModel wireframeModel)
        {
            DimensionInfo info = new DimensionInfo();

            //get floor segment
            DimGroup allGroups = GetFloorSegments(wireframeModel);

            // Merging comes before offsetting, so the corner intersections are computed between
            // whole merged edges.
            MergeColinearSegments(allGroups);
            allGroups = RecalculateSegmentsWithResources(allGroups);

            List<DimGroup> groups = new List<DimGroup>();

            // Splits the segments into chains. Each seed segment is followed from both of its
            // ends, and what remains seeds the next group.
            while (allGroups.segments.Count > 0)
            {
                DimGroup newGroup = new DimGroup();
                newGroup.Add(allGroups.segments[0]);
                allGroups.segments.RemoveAt(0);

                AppendGroup(newGroup, newGroup.segments[0], newGroup.segments[0].start, allGroups);
                AppendGroup(newGroup, newGroup.segments[0], newGroup.segments[0].end, allGroups);

                groups.Add(newGroup);
            }
            // A minCount of 1 merges only groups with two or more segments, so single-segment
            // groups stay apart in groups.
            MergeGroupsWithSameDirection(groups, 1);

            // newGroups gets its own lists, so the looser merge below changes only newGroups,
            // while groups keeps its partition for the overall and detailed dimensions.
            List<DimGroup> newGroups = DuplicateGroups(groups);

            //try to reduce a bit
            MergeGroupsWithSameDirection(newGroups, 0);

            DimensionInfo gGroupBBinfo = generateGroupBBDimensions(newGroups);

            DimensionInfo overallGroupBBinfo = new DimensionInfo();

            DimensionInfo overallBBinfo;
            // With more than one merged group, the overall box is measured over all segments of
            // groups. Otherwise the single group's own box serves as the overall one.
            if (newGroups.Count > 1)
            {
                overallGroupBBinfo = generateTotalBBDimensions(groups);
                overallBBinfo = overallGroupBBinfo;
            }
            else
            {
                overallBBinfo = gGroupBBinfo;
            }

            // calc the length width
            if (overallBBinfo.dimensions.Count > 1)
            {
                int n = overallBBinfo.dimensions[0].points.Count;
                double x = 0;
                double y = 0;

                if (n > 1)
                    x = Vect3.GetLength(overallBBinfo.dimensions[0].points[0] - overallBBinfo.dimensions[0].points[n - 1]);

                n = overallBBinfo.dimensions[1].points.Count;
                if (n > 1)
                    y = Vect3.GetLength(overallBBinfo.dimensions[1].points[0] - overallBBinfo.dimensions[1].points[n - 1]);

                info.length = Math.Max(x, y);
                info.width = Math.Min(x, y);
            }

            // This must run last among the floor steps. It empties groups and rotates segment
            // objects that are shared with newGroups and with the pooled group used above.
            DimensionInfo detailedGroupinfo = generateDetailedGroupDimensions(groups);

            foreach (DimensionInfoList di in detailedGroupinfo.dimensions)
            {
                // Lists that info.Contains reports as already present are skipped, here and in the
                // loops below.
                if (!info.Contains(di)) info.dimensions.Add(di);
            }

            // Overall-box and height lists get OffsetLevel 1, while detailed lists keep the
            // OffsetLevel they were created with.
            int offsetLevel = 1;

            foreach (DimensionInfoList di in overallGroupBBinfo.dimensions)
            {
                if (!info.Contains(di))
                {
                    di.OffsetLevel = offsetLevel;
                    info.dimensions.Add(di);
                }
            }
            DimensionInfo verticalinfo = generateVerticalDimensions(wireframeModel);

            foreach (DimensionInfoList di in verticalinfo.dimensions)
            {
                if (!info.Contains(di))
                {
                    di.OffsetLevel = offsetLevel;
                    info.dimensions.Add(di);
                }
            }

            return info;
        }
    }
}
