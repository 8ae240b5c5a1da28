/*
 * Classifies a link between two grid nodes as horizontal or vertical from the coordinates of its
 * wireframe vertices. SetOrientation compares the first and last vertices in the set, then checks
 * whether every vertex lies in an outer column or line of either node. If so, the orientation
 * stays Undefined.
 */
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework3D.Geometry.Numbering
{
    public class WireframeCoveringFaceGridEdge
    {
        public HashSet<WireframeVertex> Vertices { get; private set; } = new HashSet<WireframeVertex>();
        public WireframeCoveringFaceGridNode FirstNode { get; private set; }
        public WireframeCoveringFaceGridNode SecondNode { get; private set; }
        public EdgeOrientation Orientation { get; set; }
      

        public WireframeCoveringFaceGridEdge(WireframeCoveringFaceGridNode fn, WireframeCoveringFaceGridNode sn)
        {
            this.FirstNode = fn;
            this.SecondNode = sn;
        }

        /// <summary>
        /// Results in Undefined when there are fewer than two vertices, when the endpoints differ
        /// in both z and x/y, or when all vertices sit on a node's outer column or line.
        /// </summary>
        internal void SetOrientation()
        {
            this.Orientation = EdgeOrientation.Undefined;
            if (this.Vertices.Count > 1)
            {
                var first = this.Vertices.First();
                var last = this.Vertices.Last();
                var isVerticalAligned = true;
                var zc = first.Coords.z;
                var isHorizontalAligned = true;
                var xc = first.Coords.x;
                var yc = first.Coords.y;

                // A 0.0001 tolerance applies to each coordinate. For example, endpoints (0,0,5)
                // and (3,0,5.00005) count as level in z, so they take the first branch.
                if (Math.Abs(last.Coords.z - zc)>0.0001)
                {
                    isVerticalAligned = false;
                }

                if (Math.Abs(last.Coords.x - xc) > 0.0001 || Math.Abs(last.Coords.y-yc) > 0.0001)
                {
                    isHorizontalAligned = false;
                }

                // The same-z test is checked first, so endpoints that match in all three
                // coordinates are classified here, not in the x/y branch.
                if(isVerticalAligned)
                {
                    var isEdge = false;
                    
                    // A null node is skipped. If both nodes are null, isEdge stays false and the
                    // orientation is set.
                    if (this.FirstNode != null)
                        isEdge= this.Vertices.All(vertex => this.FirstNode.Columns.First().Contains(vertex))|| this.Vertices.All(vertex => this.FirstNode.Columns.Last().Contains(vertex));
                    if (!isEdge && this.SecondNode != null)
                        isEdge = this.Vertices.All(vertex => this.SecondNode.Columns.First().Contains(vertex)) || this.Vertices.All(vertex => this.SecondNode.Columns.Last().Contains(vertex));

                    if(!isEdge)
                        this.Orientation = EdgeOrientation.Horizontal;
                }
                else if (isHorizontalAligned)
                {
                    var isEdge = false;
                    if (this.FirstNode != null)
                        isEdge = this.Vertices.All(vertex => this.FirstNode.Lines.First().Contains(vertex)) || this.Vertices.All(vertex => this.FirstNode.Lines.Last().Contains(vertex));
                    if (!isEdge && this.SecondNode != null)
                        isEdge = this.Vertices.All(vertex => this.SecondNode.Lines.First().Contains(vertex)) || this.Vertices.All(vertex => this.SecondNode.Lines.Last().Contains(vertex));

                     if (!isEdge)
                        this.Orientation = EdgeOrientation.Vertical;
                }

            }
        }


        internal void MergeNumbering()
        {
            
        }
    }
}
