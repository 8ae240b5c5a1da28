/*
 * Keeps a sub-polygon of a stretch area with the plane positions of the wireframe vertices inside
 * it, and moves those positions when the polygon takes a new shape. Stretch maps each vertex from
 * the old four corners to the new four, so a vertex keeps its relative place in the quad.
 * XCoordinates and YCoordinates list the distinct corner values within 0.0001, and the copy
 * constructor copies the point list and passes the vertex list through Utility.Clone.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Kernel.dotnet.Wireframe.LockDimension
{
    /// <summary>
    /// Pairs a wireframe vertex with its position in the sub-polygon's plane; Stretch rewrites
    /// Coordinate and leaves Vertex as it is.
    /// </summary>
    public class WireframeVertex2D
    {
        public WireframeVertex Vertex;
        public Vect2 Coordinate;
        public WireframeVertex2D(WireframeVertex vertex, Vect2 coordinate)
        {
            Coordinate = coordinate;
            Vertex = vertex;
        }
    };

    public class StretchAreaSubPolygon
    {
        public bool LockedX { get; set; } = false;
        public bool LockedY { get; set; } = false;
        public List<Vect2> Polygon { get; private set; }
        public double Width { get; set; }
        public double Height { get; set; }
        /// <summary>
        /// Starts empty; only vertices added here are moved by Stretch.
        /// </summary>
        public List<WireframeVertex2D> Vertices { get; set; } = new List<WireframeVertex2D>();

        /// <summary>
        /// Rebuilt on every read: corner x values in polygon order, skipping any within 0.0001 of
        /// one already taken, so corners (0,0), (2,0), (2,1), (0,1) give [0, 2].
        /// </summary>
        public List<double> XCoordinates
        {
            get
            {
                List<double> result = new List<double>();
                foreach (var item in Polygon)
                    if (!Utility.Contains(result, item.x, 0.0001))
                        result.Add(item.x);

                return result;
            }
        }

        public List<double> YCoordinates
        {
            get
            {
                List<double> result = new List<double>();
                foreach (var item in Polygon)
                    if (!Utility.Contains(result, item.y, 0.0001))
                        result.Add(item.y);

                return result;
            }
        }

        public StretchAreaSubPolygon(List<Vect2> subPolygon)
        {
            // The caller's list is kept by reference, so later changes to that list show here.
            Polygon = subPolygon;
            Width = Utility.Width(Polygon);
            Height = Utility.Height(Polygon);
        }
        public StretchAreaSubPolygon(StretchAreaSubPolygon subPolygon)
        {
            // A new list, so changes to the source's list do not reach this copy.
            Polygon = new List<Vect2>(subPolygon.Polygon);
            Vertices = Utility.Clone(subPolygon.Vertices);
            LockedX = subPolygon.LockedX;
            LockedY = subPolygon.LockedY;
            Width = subPolygon.Width;
            Height = subPolygon.Height;
        }

        internal bool Contains(WireframeVertex2D value)
        {
            return Utility.Contains(Polygon, value);
        }


        /// <summary>
        /// Reads only the first four points of both the old and the new polygon, so each needs at
        /// least four, given in the same corner order.
        /// </summary>
        internal void Stretch(List<Vect2> polygon)
        {

            foreach (var vert in Vertices)
            {
                // The inverse step turns the vertex into a relative place in the old quad and the
                // forward step puts it at that place in the new quad, so a vertex at the old
                // centre lands at the new centre.
                vert.Coordinate = Utility.Bilerp(polygon[0], polygon[1], polygon[2], polygon[3], Utility.InverseBilerp(Polygon[0], Polygon[1], Polygon[2], Polygon[3], vert.Coordinate));
            }
            // Replaced only after the loop, since each inverse step needs the old corners.
            Polygon = polygon;
        }
    }
}
