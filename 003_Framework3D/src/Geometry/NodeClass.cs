/*
 * Assigns a NodeClass to wireframe vertices by building type, with ModelAnalysis dispatching to
 * one routine per type. The conservatory and curtain wall routines follow one pattern: reset every
 * vertex to Unknown, collect a set of covering vertices, classify those from the directions of
 * their edges, run a propagation call on each of them, then give the vertices still Unknown a
 * fallback class. The conservatory routine then refines its Ridge1 vertices by inspecting the
 * vertices and faces at the far end of their sloped edges. The pergola and infill grid routines
 * classify in a single pass. Names and Colors are parallel lookup tables read by the enum's
 * integer value through GetColor, TableNames and TableColors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Framework3D.Geometry
{
    public static class NodeClass
    {

        /// <summary>
        /// Both tables hold 31 entries, indexes 0-30, and are read only by position, so an entry's
        /// meaning comes from its index rather than its text.
        /// </summary>
        private static string[] Names = { "Unknown", "Floor", "Eave", "Ridge1", "InsideVerticalFace", "InsideRoofFace", "SideOfVerticalFace", "SideOfRoofFace",                                 //0-7
                                            "Ridge2", "Ridge3", "Ridge4", "Ridge5", "N50", "CWBottom", "CWMiddle3D", "CWTop1", "CWTop2", "CWTopN", "CWMiddle",                         //8-18 Starting from N50 - curtain wall
                                            "N57", "N58", "N59", "N60", "N61", "Floor", "Ridge2", "Ridge3", "Ridge4", "CentralRidge4", "Standard", "Joint"                             };  //19-30
        private static Color[] Colors = { Color.DarkSlateGray /*"Unknown"*/, Color.Aqua,Color.Red, Color.Blue, Color.PaleVioletRed, Color.Magenta, Color.Lime, Color.Green, Color.SkyBlue, //0-8
                                            Color.Gold, Color.Brown, Color.Indigo, Color.Cyan, Color.Aqua, Color.Red, Color.Blue, Color.PaleVioletRed, Color.Magenta, Color.Lime,       //9-18
                                            Color.Green, Color.SkyBlue, Color.Gold, Color.Brown, Color.Indigo, Color.Yellow, Color.Red, Color.Blue, Color.Green, Color.Violet,
                                            Color.Orange, Color.Purple                                                                                                               }; //19-30

        /// <summary>
        /// Analizuj machovezle, razdeli po kategorii
        /// </summary>
        public static void ModelAnalysis(IEnumerable<WireframeVertex> IEnu, BuildingTypeEnum bte)
        {
            switch (bte)
            {
                case BuildingTypeEnum.Conservatory:
                    ConservatoryModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.CurtainWall:
                case BuildingTypeEnum.EurocodeCurtainWall:
                    CurtainWallModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.EurocodeFAW:
                    FullAccessWindowModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.Pergola:
                    PergolaModelAnalysis(IEnu);
                    break;
                case BuildingTypeEnum.GenericInfill:
                    InfillGridModelAnalysis(IEnu);
                    break;
            }
        }


        /// <summary>
        /// In house building wireframeModel node analysis
        /// </summary> 
        public static void ConservatoryModelAnalysis(IEnumerable<WireframeVertex> IEnu)
        {
            //Initialize - default 0
            foreach (WireframeVertex vert in IEnu)
                vert.NodeClass = NodeClassEnum.Unknown;

            //Categories by integrity
            //Only vertices that belong to minimum three non coplanar connected faces
            var coveringVertices = new List<WireframeVertex>();
            // Only the vertices collected here get Floor, Ridge1 or Eave directly: no
            // mostly-downward edge gives Floor, a downward but no upward edge gives Ridge1, and
            // both give Eave, e.g. a corner with one edge down to the floor and one up the roof
            // slope becomes Eave.
            foreach (WireframeVertex vert in IEnu)
                if (vert.IsVertex3D())
                    coveringVertices.Add(vert);

            //Floor, Eave and Ridge1
            foreach (WireframeVertex vert in coveringVertices)
                if (!vert.HasMostlyDownwardEdge())//Floor
                    vert.NodeClass = NodeClassEnum.Floor;
                else if (!vert.HasMostlyUpwardEdge())//Ridge1
                    vert.NodeClass = NodeClassEnum.Ridge1;
                else//Eave
                    vert.NodeClass = NodeClassEnum.Eave;
            //Propagation
            foreach (WireframeVertex vert in coveringVertices)
                vert.AssignSameNodeclassToHorizontalNeighbor();

            // Fallback for vertices left Unknown by both the direct classification and the
            // propagation; it has to run after them because it only touches what they missed.
            foreach (WireframeVertex nn in IEnu)
            {
                if (nn.NodeClass == NodeClassEnum.Unknown)
                {
                    // Only the first face of the vertex is read; Reset puts the enumerator before
                    // that face.
                    var walk = nn.Faces.GetEnumerator();
                    walk.Reset();
                    // A vertex with more than three faces whose first face's normal equals its own
                    // counts as inside a face, and that normal's z then separates wall (|z| < 0.1)
                    // from roof; since && short-circuits, walk.Current is read only after MoveNext
                    // succeeded.
                    if (nn.FaceCount > 3 && walk.MoveNext() && walk.Current.Normal == nn.Normal)
                        if (Math.Abs(walk.Current.Normal.z) < 0.1)
                            nn.NodeClass = NodeClassEnum.InsideVerticalFace;
                        else
                            nn.NodeClass = NodeClassEnum.InsideRoofFace;
                    else
                    {
                        // Otherwise two or more vertical edges mark the side of a vertical face,
                        // e.g. a vertex with one vertical edge above and one below counts 2; fewer
                        // mark the side of a roof face.
                        int ecount = 0;
                        foreach (var edge in nn.Edges)
                            if (edge.IsVertical)
                                ecount++;
                        if (ecount >= 2)
                            nn.NodeClass = NodeClassEnum.SideOfVerticalFace;
                        else
                            nn.NodeClass = NodeClassEnum.SideOfRoofFace;

                    }

                }
            }

            //Ridge refinement
            foreach (WireframeVertex vert in coveringVertices)
                if (vert.NodeClass == NodeClassEnum.Ridge1)
                {
                    // Counters for the Ridge1 refinement: vN_HCount counts every non-vertical edge
                    // and hedC the horizontal ones among them, while the other three are gathered
                    // only from the vertices at the far end of sloped edges.
                    int vN_HCount = 0, hedC = 0, mostlyHFaceNCount = 0, regularNCount = 0, ridge2ExtraCheck = 0;
                    foreach (WireframeEdge edge in vert.Edges)
                        if (edge.IsHorizontal)
                        {
                            hedC++;
                            vN_HCount++;
                        }
                        else if (!edge.IsVertical)
                        {
                            vN_HCount++;
                            // For a sloped edge the analysis moves to the vertex that
                            // OppositeColinearVertex returns and inspects that vertex's edges and
                            // faces.
                            WireframeVertex tempN = edge.OppositeColinearVertex(vert);//ridge2 check
                            if (regularNCount < 2)
                            {
                                int tempcount = 0;
                                foreach (var check in tempN.Edges)
                                    if (check.IsHorizontal)
                                        tempcount++;
                                // regularNCount keeps the largest horizontal-edge count seen on a
                                // far vertex and stops updating once it reaches 2, which is all
                                // the final tests (<= 1 or > 1) tell apart.
                                regularNCount = Math.Max(regularNCount, tempcount);
                            }
                            // ridge2ExtraCheck counts sloped edges whose far vertex is a 3D vertex
                            // with a horizontal edge perpendicular to the sloped edge, the dot
                            // product being zero within 0.0001; the break counts each sloped edge
                            // at most once.
                            if (tempN.IsVertex3D())
                                foreach (WireframeEdge edge2 in tempN.Edges)
                                    if (edge2.IsHorizontal && Utility.NearEqual(Vect3.Dot(edge2.Direction, edge.Direction), 0d, 0.0001))
                                    {
                                        ridge2ExtraCheck++;
                                        break;
                                    }
                            List<WireframeFace> vFaces = new List<WireframeFace>();
                            foreach (var face in tempN.Faces)
                                if (face.IsVertical)
                                    vFaces.Add(face);
                            for (var f1 = 0; f1 < vFaces.Count; f1++)
                                for (var f2 = f1 + 1; f2 < vFaces.Count; f2++)
                                {
                                    double angle = Vect3.EnclosingAngle(vFaces[f1].Normal, vFaces[f2].Normal);
                                    // Cos times sin of the angle between two vertical-face normals
                                    // is near zero at 0, 90 and 180 degrees, so only pairs neither
                                    // parallel nor perpendicular count, e.g. 45 degrees gives 0.5
                                    // and counts while 90 degrees gives about 0 and does not.
                                    if (!Utility.NearEqual(Math.Cos(angle) * Math.Sin(angle), 0d, 0.0001))
                                        mostlyHFaceNCount++;
                                }
                        }
                    // The tests run in this order and the first match wins: with 2 horizontal and
                    // 2 sloped edges vN_HCount is 4 and hedC is 2, so the vertex becomes Ridge4
                    // before the face-pair test is reached; a vertex with exactly one horizontal
                    // edge falls through to the regularNCount tests.
                    if (vN_HCount >= 4 && hedC >= 2)//4+2
                        vert.NodeClass = NodeClassEnum.Ridge4;
                    else if (mostlyHFaceNCount >= 2)//2+
                    {
                        if (ridge2ExtraCheck < 2)
                            vert.NodeClass = NodeClassEnum.Ridge2;
                        else
                            vert.NodeClass = NodeClassEnum.Ridge5;
                    }
                    else if (hedC >= 2)//2 standard+2
                        vert.NodeClass = NodeClassEnum.Ridge1;
                    else if (hedC == 0)
                        vert.NodeClass = NodeClassEnum.Ridge3;//strange case
                    else if (regularNCount <= 1)//2+1hed only
                        vert.NodeClass = NodeClassEnum.Ridge1;
                    else if (regularNCount > 1)//3+1hed only
                        vert.NodeClass = NodeClassEnum.Ridge3;//strange case
                }
        }




        /// <summary>
        /// CW wireframeModel node analysis
        /// </summary> 
        public static void CurtainWallModelAnalysis(IEnumerable<WireframeVertex> IEnu)
        {
            //Initialize - default 0
            foreach (WireframeVertex vert in IEnu)
                vert.NodeClass = NodeClassEnum.Unknown;

            //Categories by integrity
            //Vertices that belong to minimum three non coplanar connected faces, or one or two faces if it is not horizontal or vertical
            var coveringVertices = new List<WireframeVertex>();
            // && binds tighter than ||, so a vertex qualifies as a 3D vertex, as a single-face
            // vertex missing either a mostly-downward or a mostly-upward edge, or as a two-face
            // vertex whose faces are not coplanar.
            foreach (WireframeVertex vert in IEnu)
                if (vert.IsVertex3D() || vert.FaceCount == 1 && !vert.HasMostlyDownwardEdge() || vert.FaceCount == 1 && !vert.HasMostlyUpwardEdge()
                                      || (vert.FaceCount == 2 && vert.HasNotCoplanarFaces()))
                    coveringVertices.Add(vert);

            //CWBottom, CWMiddle3D, CWTop1, CWTop2 and CWTopN
            foreach (WireframeVertex vert in coveringVertices)
                if (!vert.HasMostlyDownwardEdge())//CWBottom
                    vert.NodeClass = NodeClassEnum.CWBottom;
                else
                {
                    // Vertices with a downward but no upward edge are split by face count;
                    // afterwards each covering vertex calls
                    // AssignSameNodeclassToMostlyHorizontalNeighbor, and any vertex still Unknown
                    // becomes CWMiddle.
                    if (!vert.HasMostlyUpwardEdge()) //CWTop1 and CWTop2 and CWTopN
                        switch (vert.FaceCount)
                        {
                            case 1:
                                vert.NodeClass = NodeClassEnum.CWTop1; //Critical?
                                break;
                            case 2:
                                // With two faces the vertex normal's z decides: below 0.0001 in
                                // magnitude the normal lies horizontal.
                                if (Math.Abs(vert.Normal.z) < 0.0001)
                                    vert.NodeClass = NodeClassEnum.CWTop1;//VFace
                                else
                                    vert.NodeClass = NodeClassEnum.CWMiddle3D;//HFace
                                break;
                            case 3:
                                vert.NodeClass = NodeClassEnum.CWTop2;
                                break;
                            default:
                                vert.NodeClass = NodeClassEnum.CWTopN; //Catches a lot of vertex cases
                                break;
                        }
                    else
                        vert.NodeClass = NodeClassEnum.CWMiddle3D;
                }

            //Propagation
            foreach (WireframeVertex vert in coveringVertices)
                vert.AssignSameNodeclassToMostlyHorizontalNeighbor();

            //CWMiddle
            foreach (WireframeVertex vert in IEnu)
                if (vert.NodeClass == NodeClassEnum.Unknown)
                    vert.NodeClass = NodeClassEnum.CWMiddle;
        }


        /// <summary>
        /// Fully Accessible Windows wireframeModel node analysis
        /// </summary> 
        public static void FullAccessWindowModelAnalysis(IEnumerable<WireframeVertex> IEnu)
        {
        }


        /// <summary>
        /// Infill grid 2d wireframeModel node analysis
        /// </summary> 
        public static void InfillGridModelAnalysis(IEnumerable<WireframeVertex> IEnu)
        {
            // Unconditional: every vertex becomes Standard, replacing any earlier class.
            foreach (var p in IEnu)
                p.NodeClass = NodeClassEnum.Standard;
        }

        /// <summary>
        /// Pergola wireframeModel node analysis
        /// </summary> 
        public static void PergolaModelAnalysis(IEnumerable<WireframeVertex> IEnu)
        {
            // Every branch writes a class, so no earlier value survives: a vertex with a
            // mostly-upward edge becomes PergolaFloor, and the others are sorted by their number
            // of horizontal edges, with four edges split further by horizontal face count.
            foreach (WireframeVertex vert in IEnu)
                if (!vert.HasMostlyUpwardEdge())
                {
                    int temp_hed_count = vert.HorizontalEdgesCount;
                    if (temp_hed_count == 2)//Blades
                        vert.NodeClass = NodeClassEnum.Blades1;
                    else if (temp_hed_count == 3)//Joist
                        vert.NodeClass = NodeClassEnum.Joist;
                    else if (temp_hed_count == 4)
                        if (vert.HorizontalFacesCount == 4)//Central
                            vert.NodeClass = NodeClassEnum.CentralRidge4;
                        else//Seasonal
                            vert.NodeClass = NodeClassEnum.Blades2;
                    else//ignore
                        vert.NodeClass = NodeClassEnum.Unknown;//ignore
                }
                else//ignore
                    vert.NodeClass = NodeClassEnum.PergolaFloor;//ignore

        }
        /// <summary>
        /// Casts the enum to int and indexes Colors directly, so a value outside 0-30 throws
        /// IndexOutOfRangeException and the order of Colors must match the enum's numbering.
        /// </summary>
        public static Color GetColor(NodeClassEnum enu)
        {
            return Colors[(int)enu];
        }
        /// <summary>
        /// Returns the arrays themselves rather than copies, so a write through these properties
        /// also changes what GetColor returns.
        /// </summary>
        public static string[] TableNames => Names;
        public static Color[] TableColors => Colors;
    } //nodeAnalysis
}
