/*
 * Walks a face's inner depth faces recursively and projects their edges into the 2D plane of the
 * root face's covering face. A face with a non-empty infill grid and more than one inner face is
 * descended into rather than recorded. Every other face gets one entry in the shared list: its
 * not-yet-recorded edges, each with its endpoints ordered nearer-first. Each recorded face is also
 * passed to SVGMakeFace.
 */
using Kernel.Static3DCalc.Calculation;
using Kernel.Static3DCalc;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using Kernel.dotnet.Error;
using Kernel.dotnet.Core;
using Kernel.dotnet.Error.Static3D.Errors.Group;
using Kernel.dotnet.Error.Static3D.Errors.Solid;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Segmentation;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.OpenGeometry;
using Kernel.dotnet.ParametricBlocks.GenerativeDesign;
using Kernel.dotnet.Relational.Tables;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Static3D;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Utils;
using Kernel.dotnet.cli.ReportGenerator.GoldLeg;
using Kernel.dotnet.cli.graphbuilder;
using GlmSharp;
using Utils3DFramework;


namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        #region NewSvgPath
        /// <summary>
        /// The list is shared by reference across all recursion levels, so entries from every depth
        /// land in one flat list in visit order.
        /// </summary>
        private static void GetInnerDepthFaces(WireframeFace rootFace, WireframeFace face, ref List<Tuple<WireframeFace, List<Tuple<WireframeEdge, Vect2, Vect2>>>> list)
        {
            // The reference point for endpoint ordering comes from the current face's first
            // vertex, not the root face's, so it changes at each recursion level.
            var zero = new Vect2(rootFace.CoveringFace.Transform3Dto2D.AffineTransform(face.Verts.First().Coords));
            foreach(var iface in face.InnerDepthFaces)
            {
                if (!iface.InfillGrid.IsEmpty && iface.InnerDepthFaces.Count > 1)
                {
                    GetInnerDepthFaces(rootFace, iface, ref list);
                    continue;
                }
                else
                {
                    var flist = new List<Tuple<WireframeEdge, Vect2, Vect2>>();
                    foreach (var item in iface.Edges)
                    {
                        // Skips an edge already stored under any earlier face entry. Edges within
                        // the current face are not checked against each other here.
                        if (list.FirstOrDefault(x => x.Item2.FirstOrDefault(y => y.Item1 == item) != null) == null)
                        {
                            var item1 = new Vect2(rootFace.CoveringFace.Transform3Dto2D.AffineTransform(item.OrientedStartVertex.Coords));
                            var item2 = new Vect2(rootFace.CoveringFace.Transform3Dto2D.AffineTransform(item.OrientedEndVertex.Coords));
                            // The nearer endpoint is stored first. For example, with the reference
                            // point at (0,0), a start at (3,4) (distance 5) and an end at (1,0)
                            // (distance 1) give the tuple (edge, end, start). On a tie, the end
                            // also comes first.
                            if ((zero - item1).Length < (zero - item2).Length)
                                flist.Add(new Tuple<WireframeEdge, Vect2, Vect2>(item, item1, item2));
                            else
                                flist.Add(new Tuple<WireframeEdge, Vect2, Vect2>(item, item2, item1));
                        }
                    }
                    list.Add(new Tuple<WireframeFace, List<Tuple<WireframeEdge, Vect2, Vect2>>>(iface, flist));

                    // Runs after the entry is added, once for each recorded face.
                    SVGMakeFace(0, iface.VertexPositions, true, true);
                }
            }
        }
        #endregion NewSvgPath

    }
}
