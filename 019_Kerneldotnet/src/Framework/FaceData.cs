/*
 * Collects the vertices, edges and child faces of one face in three lists, which the constructor
 * creates empty. Vertices and edges can be inserted in sorted order using their own IsLessThan and
 * IsEqual rules, while faces and unsorted edges are simply appended. GetNodeIndex then finds a
 * vertex by its coordinates within a tolerance.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
    public class FaceData
    {
        public string type;
        public List<VertexData> vertexList;
        public List<EdgeData> edgeList;
        public List<FaceData> faceList;

        public FaceData()
        {
            this.vertexList = new List<VertexData>();
            this.edgeList = new List<EdgeData>();
            this.faceList = new List<FaceData>();
            this.type = "";
        }

        public void AddAndSortNodeData(VertexData vertex, double tol)
        {
            // Scans from the front and inserts the new vertex before the first stored vertex it
            // orders below. A list built only through this method therefore stays ascending by x,
            // then y, then z.
            for (int index = 0; index < vertexList.Count; index++)
            {
                if (vertex.IsEqual(vertexList[index], tol))
                {
                    break;
                }
                if (vertex.IsLessThan(vertexList[index], tol))
                {
                    vertexList.Insert(index, vertex);
                    return;
                }
            }
            vertexList.Add(vertex);
        }

        public void AddAndSortEdgeData(EdgeData edge)
        {
            for (int index = 0; index < edgeList.Count; index++)
            {
                if (edge.IsEqual(edgeList[index]))
                {
                    break;
                }
                if (edge.IsLessThan(edgeList[index]))
                {
                    edgeList.Insert(index, edge);
                    return;
                }
            }
            edgeList.Add(edge);
        }

        public void AddEdgeData(EdgeData edge)
        {
            edgeList.Add(edge);
        }

        public void AddFaceData(FaceData edge)
        {
            faceList.Add(edge);
        }

        public int GetNodeIndex(Vect3 vect, double tol)
        {
            for (int index = 0; index < vertexList.Count; index++)
            {
                Vect3 coord = vertexList[index].coord;
                // Each axis must differ by strictly less than tol, so a tol of 0 never matches.
                // With tol 0.01, a query of (1.005, 2, 3) finds a stored (1, 2, 3). The first
                // match in list order wins, and -1 means no match.
                if (Math.Abs(coord.x - vect.x) < tol && Math.Abs(coord.y - vect.y) < tol && Math.Abs(coord.z - vect.z) < tol)
                {
                    return index;
                }
            }
            return -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            // True only when all three lists are empty.
            return faceList.Count + edgeList.Count + vertexList.Count == 0;
        }
    }
}
