/*
 * Builds a grid numbering of wireframe vertices, giving each an int[2] of column and line.
 * MergeNumbering calls HorizontalMergeNumbering on nodes whose GroupedLines is null and
 * VerticalMergeNumbering on those whose GroupedColumns is null. GetIndexedObjects then reads every
 * node's grouped lines and columns, which must not be null, clears them, merges column or line
 * pairs linked by root edges, appends the remaining subgroup vertices and records NumFH and NumFV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Framework;
using Kernel.dotnet.PhysicalObject;
using Kernel.dotnet.RootingEngine;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Geometry.Numbering
{
    public class WireframeCoveringFaceGrid
    {
        public List<WireframeCoveringFaceGridNode> Nodes { get; private set; }= new List<WireframeCoveringFaceGridNode>();
        public List<WireframeCoveringFaceGridEdge> Edges { get; private set; } = new List<WireframeCoveringFaceGridEdge>();

        /// <summary>
        /// Each pass iterates a snapshot of Nodes, so a node call that changes Nodes does not break
        /// enumeration, and the vertical pass starts only after every horizontal one.
        /// </summary>
        internal void MergeNumbering()
        {
            List<WireframeCoveringFaceGridNode> nodes = new List<WireframeCoveringFaceGridNode>(Nodes);

            foreach (var node in nodes)
                if (node.GroupedLines == null)
                    node.HorizontalMergeNumbering();
            nodes = new List<WireframeCoveringFaceGridNode>(Nodes);
            foreach (var node in nodes)
                if (node.GroupedColumns == null)
                    node.VerticalMergeNumbering();
        }

        /// <summary>
        /// Position inside each vertex's int[2]: [0] is the column, [1] the line.
        /// </summary>
        enum LineIndex
        {
            Column = 0,
            Line=1
        }

        private static bool TryToMergeLine(
            Dictionary<IWireframeVertex, int[]> numbering,
            int lineToMerge, int lineTarget, LineIndex index)
        {

            int lineIndex = (int)index;

            HashSet<Tuple<int, int>> lines = new HashSet<Tuple<int, int>>();
            foreach (var vert in numbering)
                if (vert.Value[lineIndex] == lineTarget)
                    lines.Add(new Tuple<int, int>(vert.Value[0], vert.Value[1]));

            foreach (var vert in numbering)
                if (vert.Value[lineIndex] == lineToMerge)
                {
                    Tuple<int, int> line;
                    if (index == LineIndex.Column)
                        line = new Tuple<int, int>(lineTarget, vert.Value[1]);
                    else
                        line = new Tuple<int, int>(vert.Value[0], lineTarget);

                    if (lines.Contains(line))
                        return false; 
                }

            foreach (var v in numbering)
                if (v.Value[lineIndex] == lineToMerge)
                    v.Value[lineIndex] = lineTarget;
                else if (v.Value[lineIndex] > lineToMerge)
                    v.Value[lineIndex]--;
            return true;

        }

       
        /// <summary>
        /// An edge whose ends differ in both column and line crosses cells: a mostly vertical one
        /// merges the two columns, otherwise the two lines, and each success lowers the matching
        /// count by one through ref. Both endpoints must already be in IndexedVertices, since the
        /// dictionary indexer throws otherwise.
        /// </summary>
        private void MergeColumnAndLines(WireframeModel wireframe, IndexedWireframeObjects IndexedWFObjects, ref int c, ref int maxl)
        {
            foreach (var edge in Enumerable.Reverse(wireframe.RootEdges))
            {
                WireframeVertex startVertex = edge.StartVertex;
                WireframeVertex endVertex = edge.EndVertex;

                var first = IndexedWFObjects.IndexedVertices[startVertex];
                var second = IndexedWFObjects.IndexedVertices[endVertex];

                if (first[0] == second[0] || first[1] == second[1])
                    continue;
                
                  
                if (edge.IsMostlyVertical)
                {
                    bool success=TryToMergeLine(IndexedWFObjects.IndexedVertices, Math.Max(first[0], second[0]), Math.Min(first[0], second[0]), LineIndex.Column);
                    if (success) c--;
                }
                else
                {
                    bool success= TryToMergeLine(IndexedWFObjects.IndexedVertices, Math.Max(first[1], second[1]), Math.Min(first[1], second[1]), LineIndex.Line);
                    if (success) maxl--;
                }

            }
        }


        /// <summary>
        /// Line numbers restart at 1 for each node while column numbers run on across nodes; the
        /// first group a vertex appears in keeps it, only vertices that got both a line and a
        /// column are indexed, and c ends as one more than the number of line-assigned vertices.
        /// </summary>
        public virtual IIndexedWireframeObjects GetIndexedObjects(WireframeModel wireframe)
        {
            IndexedWireframeObjects iwo = new IndexedWireframeObjects();
              
            Dictionary<IWireframeVertex, int> vertexLine = new Dictionary<IWireframeVertex, int>();
            Dictionary<IWireframeVertex, int> vertexColumn = new Dictionary<IWireframeVertex, int>();

            int c = 1;  
            int column = 1;
            int maxLine = 1;
            foreach (WireframeCoveringFaceGridNode cfNode in this.Nodes)
            {
                int group = 1;

                foreach (var line in cfNode.GroupedLines)
                {
                    if (line.Count > 0)
                    {
                        maxLine = Math.Max(group, maxLine);
                        
                        foreach (WireframeVertex v in line)
                            if (!vertexLine.Keys.Contains(v))
                            {
                                vertexLine[v] = group;
                                c++;
                            }
                        
                        // Empty groups are skipped and do not advance the counter, and each list
                        // read is cleared, so the node's groups are empty afterward.
                        line.Clear();
                        group++;
                    }
                }

                //VERTICAL
                foreach (var col in cfNode.GroupedColumns)
                {
                    if (col.Count > 0)
                    {
                        foreach (WireframeVertex v in col)
                            if (!vertexColumn.Keys.Contains(v))
                            {
                                vertexColumn[v] = column;
                                
                            }
                        col.Clear();
                        column++;
                    }
                }
            }
            foreach (KeyValuePair<IWireframeVertex, int> pair in vertexLine)
                if (vertexColumn.ContainsKey(pair.Key))
                    iwo.IndexedVertices[pair.Key] = new int[] { vertexColumn[pair.Key], pair.Value };

            MergeColumnAndLines(wireframe, iwo,ref column, ref maxLine);

            // Subgroup vertices not indexed yet get column 1 and a line taken from c, counting
            // upward.
            foreach (var subGrindIndexed in wireframe.RootGroup.SubGroups)
                foreach (var vInSG in subGrindIndexed.Verts)
                    if (!iwo.IndexedVertices.Keys.Contains(vInSG))
                        iwo.IndexedVertices[vInSG] = new int[]{1, c++};

            // column ends one past the last assigned column, so three column groups with no merges
            // give NumFH 2, and three line groups give maxLine 3 and NumFV 2.
            iwo.Variables.Add(new Tuple<string, int>("NumFH", column - 2));
            iwo.Variables.Add(new Tuple<string, int>("NumFV", maxLine - 1));
            return iwo;
        }
    }
}
