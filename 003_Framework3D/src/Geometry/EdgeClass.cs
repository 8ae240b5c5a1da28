/*
 * Assigns an EdgeClassEnum role to every wireframe edge of a building model, using only the edge's
 * geometry: its direction, how many faces share it, the face normals and the angle between those
 * faces. ModelAnalysis is the entry point; it picks a per-building-type pass, and each pass writes
 * its result straight into the EdgeClass property of the edges it is given, so it returns nothing.
 * The conservatory and pergola passes run a second loop after the first, because their corrections
 * depend on the classes already given to neighbouring edges. GetVEdge is the shared helper that
 * turns a face and an edge into a unit direction lying in that face, and GetColor with the Names
 * and Colors tables maps a class to a display name and colour.
 */
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Kernel.dotnet.Framework;

namespace Framework3D.Geometry
{
    /// <summary>
    /// Describes the role of each edge in the framework by analyzing it after the pervormance calculation 
    /// </summary>
    public static class EdgeClass
    {
        /// <summary>
        /// Geometrical analysis
        /// </summary>
        /// <param name="IEnu">List of members</param>
        /// <param name="bte">Type of model</param>
        public static void ModelAnalysis(IEnumerable<WireframeEdge> IEnu, BuildingTypeEnum bte)
        {
            // The building type picks which analysis runs; a value with no case here leaves every
            // edge's EdgeClass as it was.
            switch (bte)
            {

                case BuildingTypeEnum.Conservatory: // VERANDA
                    {
                        ConservatoryModelAnalysis(IEnu);
                        break;
                    }
                case BuildingTypeEnum.CurtainWall: // CURTAIN WALL
                    {
                        CurtainWallModelAnalysis(IEnu);
                        break;
                    }
                // Structural glazing has no pass of its own and is classified exactly like a
                // curtain wall.
                case BuildingTypeEnum.StructuralGlazing: // STRUCTURAL GLAZING
                    {
                        CurtainWallModelAnalysis(IEnu);
                        break;
                    }

                case BuildingTypeEnum.FullAccessWindow: // FULL ACCESS WINDOW
                    {
                        FullAccessWindowModelAnalysis(IEnu);
                        break;
                    }
                case BuildingTypeEnum.Pergola: // PERGOLA
                    {
                        PergolaModelAnalysis(IEnu);
                        break;
                    }
                case BuildingTypeEnum.InfillGrid: // INFILL GRID 
                    {
                        InfillGridModelAnalysis(IEnu);;
                        break;
                    }
            }
        }

        /// <summary>
        /// Classifies each edge as vertical, horizontal or, failing both, diagonal, and splits
        /// further by face count and by the angles between the two faces. A final loop then
        /// downgrades some roof beams using the classes set in the first loop.
        /// </summary>
        public static void ConservatoryModelAnalysis(IEnumerable<WireframeEdge> IEnu)
        {
            foreach (WireframeEdge ed in IEnu)
            {

                // An edge with no face at all gets None and is skipped, so the face accesses below
                // can rely on FirstFace being set.
                if (ed.FirstFace == null)
                {
                    ed.EdgeClass = EdgeClassEnum.None;
                    continue;
                }
                if (ed.IsVertical) // VERTICAL EDGES
                {
                    // Only edges with exactly two faces get the angle analysis; any other count
                    // falls through to the wall-post class at the end of this block.
                    if (ed.FacesCount == 2) // edge shared by 2 faces (virtual faces included)
                    {
                        WireframeFace f1 = ed.FirstFace;
                        WireframeFace f2 = ed.SecondFace;
                        // v1 and v2 are unit directions, each lying in one of the two faces and
                        // leaving the edge's start vertex. Their sum Vm is the bisector of the
                        // corner the two faces make.
                        var v1 = GetVEdge(f1, ed);
                        var v2 = GetVEdge(f2, ed);
                        var Vm = v1;
                        Vm.Add(ref v2);
                        Vm.Normalize();
                        // th is the counterclockwise angle from v1 to v2 around the edge
                        // direction. A value near PI means the two faces continue each other in a
                        // flat line, which makes this an end post.
                        var th = Utility.EnclosingAngleCounterClockwise(v1, v2, ed.OrientedDirection);
                        if (
                                Kernel.dotnet.Wireframe.Utility.NearEqual(
                                    th,
                                    Math.PI,
                                    0.006283185307179587
                                    )
                            )
                        {
                            ed.EdgeClass = EdgeClassEnum.PostEndConservatory;
                        }
                        else
                        {
                            // The face normals are summed and normalized into vn3, and the sign of
                            // its dot product with the in-face bisector Vm tells which side of the
                            // corner the normals point to.
                            var vn1 = f1.Normal;
                            var vn2 = f2.Normal;
                            var vn3 = vn1;
                            vn3.Add(ref vn2);
                            vn3.Normalize();
                            var c = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(Vm, vn3);
                            if (c < 0) // saillie négative
                            {
                                // A negative projection with th close to PI/2 or 3*PI/2 gives the
                                // square-corner class; any other angle gives the variable-angle
                                // class.
                                if (
                                    Kernel.dotnet.Wireframe.Utility.NearEqual(
                                        th,
                                        Math.PI / 2,
                                        0.006283185307179587
                                        )
                                    || Kernel.dotnet.Wireframe.Utility.NearEqual(
                                        th,
                                        Math.PI * 1.5,
                                        0.006283185307179587))
                                {
                                    ed.EdgeClass = EdgeClassEnum.PostIntConcavConservatory;
                                }
                                else
                                {
                                    ed.EdgeClass = EdgeClassEnum.PostIntVarConcavConservatory;
                                }

                            }
                            else // saillie positive
                            {
                                // The positive-projection branch makes the same square-corner
                                // versus variable-angle split, but with the PostEnd classes.
                                if (Kernel.dotnet.Wireframe.Utility.NearEqual(th, Math.PI / 2, 0.006283185307179587)
                                    || Kernel.dotnet.Wireframe.Utility.NearEqual(th, Math.PI * 1.5, 0.006283185307179587))
                                {
                                    ed.EdgeClass = EdgeClassEnum.PostEndConcavConservatory;

                                }
                                else
                                {
                                    ed.EdgeClass = EdgeClassEnum.PostEndVarConcavConservatory;
                                }
                            }

                        }

                    }
                    else
                    {
                        // A vertical edge with one face, or more than two, is treated as a post
                        // against a wall.
                        ed.EdgeClass = EdgeClassEnum.PostEndWallConservatory;
                    }
                }

                else if (ed.IsHorizontal) // HORIZONTAL EDGES
                {
                    var f1 = ed.FirstFace;
                    var f2 = ed.SecondFace;
                    // Roof-beam test: a vertical face whose centre lies above the edge's start
                    // vertex, where either that face is the only one or the other face is not
                    // vertical. Example: a wall face centred at z = 1.2 over an edge at z = 2.5
                    // fails the test, while the same face over an edge at z = 0 passes it.
                    if (
                            (f2 == null && f1.IsVertical && f1.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z)
                            ||
                            (f2 != null && (!f1.IsVertical || !f2.IsVertical)
                            && (
                                (f1.IsVertical && f1.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z)
                                    ||
                                (f2.IsVertical && f2.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z))
                            )
                        )
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamRoof;
                    }
                    else if (ed.FacesCount == 2)
                    {
                        // With exactly two faces and at least one of them vertical, the split is
                        // between a beam between two vertical frames and a top or bottom beam.
                        if (f1.IsVertical || f2.IsVertical)
                        {
                            if (f1.IsVertical && f2.IsVertical)
                            {
                                ed.EdgeClass = EdgeClassEnum.BeamMidConservatory; // Edge situé entre les 2 dormants verticaux quand il y a 2 ouvrants

                            }
                            else
                            {
                                // The absolute value of the inner enclosing angle is tested by its
                                // cosine. A cosine within 0.01 of zero, or a negative one (angle
                                // of about 90 degrees or wider), gives a bottom beam; a sharper
                                // angle gives a top beam.
                                var th = Math.Abs(ed.Category.InnerEnclosingAngle);
                                if (Kernel.dotnet.Wireframe.Utility.NearEqual(Math.Cos(th), 0, 0.01) || Math.Cos(th) < 0)
                                {
                                    ed.EdgeClass = EdgeClassEnum.BeamBottomConservatory;
                                }
                                else
                                {
                                    ed.EdgeClass = EdgeClassEnum.BeamTopConservatory;
                                }
                            }

                        }
                        else
                        {
                            // slope roof
                            if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Cross(f1.Normal, f2.Normal).Length < 0.05)
                            {
                                // horizontal connectors
                                ed.EdgeClass = EdgeClassEnum.BeamMidSlopingRoofsConservatory;
                            }
                            else
                            {
                                // Two sloped faces whose normals give a cross product of length
                                // 0.05 or more meet at a real fold and make a rafter. Below that
                                // the faces are nearly parallel, and the edge is the mid connector
                                // set in the branch above.
                                ed.EdgeClass = EdgeClassEnum.BeamRafterConservatory;
                            }
                        }
                    }
                    else
                    {
                        // A horizontal edge that fails the roof test and does not have exactly two
                        // faces is a top beam.
                        ed.EdgeClass = EdgeClassEnum.BeamTopConservatory;
                    }
                }
                // DIAGONAL EDGES
                else
                {
                    if (ed.FacesCount == 2)
                    {
                        var f1 = ed.FirstFace;
                        var f2 = ed.SecondFace;

                        // For a diagonal edge between two sloped faces, the in-face bisector u is
                        // compared with the summed normal t to tell a valley from a ridge.
                        if (!f1.IsVertical && !f2.IsVertical)
                        {
                            var eu = GetVEdge(f1, ed);
                            var ev = GetVEdge(f2, ed);
                            var u = eu;
                            u.Add(ref ev);

                            // Both sums are normalized only when nonzero, because opposite vectors
                            // can add up to the zero vector.
                            if (u != Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Zero)
                            {
                                u.Normalize();
                            }

                            var un1 = f1.Normal;
                            var un2 = f2.Normal;
                            var t = un1;
                            t.Add(ref un2);
                            if (t != Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Zero)
                            {
                                t.Normalize();
                            }

                            // A dot product within sin(tolerance) of zero means u is about
                            // perpendicular to t, which gives a valley. Otherwise the sign picks a
                            // concave or a convex ridge.
                            if (Kernel.dotnet.Wireframe.Utility.NearEqual(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(u, t), 0.0, Math.Sin(0.006283185307179587)))
                            {
                                ed.EdgeClass = EdgeClassEnum.RafterValleyConservatory;
                            }
                            else if (Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(u, t) < 0)
                            {
                                ed.EdgeClass = EdgeClassEnum.RafterRidgeConcavConservatory;
                            }
                            else
                            {
                                ed.EdgeClass = EdgeClassEnum.RafterRidgeConvexConservatory;
                            }

                        }
                        else
                        {
                            // A diagonal edge with two faces, at least one of them vertical, is a
                            // rafter at the edge of the roof.
                            ed.EdgeClass = EdgeClassEnum.RafterEdgeConservatory;
                        }

                    }
                    else
                    {
                        // A diagonal edge without exactly two faces gets the generic conservatory
                        // edge class.
                        ed.EdgeClass = EdgeClassEnum.EdgeConservatory;
                    }

                }
            }

            // Edge class correction
            foreach (WireframeEdge ed in IEnu)
            {
                // This correction loop must run after the loop above, because it reads the final
                // classes of the neighbouring edges. A roof beam that shares any face with a top
                // beam is reset to None.
                if (ed.EdgeClass == EdgeClassEnum.BeamRoof)
                {
                    foreach (WireframeFace fac in ed.Faces)
                    {
                        foreach (WireframeEdge Ed in fac.Edges)
                        {
                            if (Ed.EdgeClass == EdgeClassEnum.BeamTopConservatory)
                            {
                                ed.EdgeClass = EdgeClassEnum.None;
                                break;

                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Splits edges into mostly-vertical posts and horizontal beams. Each group is then divided
        /// by face count and by the angle between the two faces.
        /// </summary>
        public static void CurtainWallModelAnalysis(IEnumerable<WireframeEdge> IEnu)
        {
            foreach (WireframeEdge ed in IEnu)
            {
                //==========  VERTICAL EDGES 
                if (ed.IsMostlyVertical)
                {
                    // A post with one face, or more than two, is an end post.
                    if (ed.FacesCount == 2)
                    {
                        WireframeFace f1 = ed.FirstFace;
                        WireframeFace f2 = ed.SecondFace;
                        var dot = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(f1.Normal, f2.Normal);
                        // Face normals with a dot product within 1e-5 of 1 are parallel, so the
                        // wall runs straight through this post.
                        if (Math.Abs(dot - 1) < 0.00001)
                        {
                            ed.EdgeClass = EdgeClassEnum.PostContinuousCurtainWall;
                        }
                        else
                        {
                            // th is the angle the edge itself computes around its direction. The
                            // exact quarter turns PI/2 and 3*PI/2 (within 1e-5) get the square
                            // concave and convex classes; other angles in (0, PI) count as concave
                            // and the rest as convex. Example: th = 2.0 rad is not a quarter turn
                            // but lies in (0, PI), so the post is classed
                            // PostInEnergyVertConcavCurtainWall.
                            ed.EnclosingAngleCounterClockWise(out double th);
                            if (Math.Abs(th - Math.PI * 0.5) < 0.00001)
                            {
                                ed.EdgeClass = EdgeClassEnum.PostVertConcavConstainWall;
                            }
                            else if (Math.Abs(th - Math.PI * 3 / 2) < 0.00001)
                            {
                                ed.EdgeClass = EdgeClassEnum.PostVertConvexCurtainWall;
                            }
                            else if (th > 0 && th < Math.PI)
                            {
                                ed.EdgeClass = EdgeClassEnum.PostInEnergyVertConcavCurtainWall;
                            }
                            else
                            {
                                ed.EdgeClass = EdgeClassEnum.PostInEnergyVertConvexCurtainWall;
                            }

                        }
                    }
                    else
                    {
                        ed.EdgeClass = EdgeClassEnum.PostEndCurtainWall;
                    }
                }
                else  //==========  HORIZONTAL EDGES 
                    if (ed.FacesCount == 2)
                {
                    // Here the angle is measured between the two face normals, not between in-face
                    // directions, so coplanar faces give a value near 0.
                    WireframeFace f1 = ed.FirstFace;
                    WireframeFace f2 = ed.SecondFace;
                    var v1 = f1.Normal;
                    var v2 = f2.Normal;
                    var th = Utility.EnclosingAngleCounterClockwise(v1, v2, ed.OrientedDirection);
                    // A near-zero angle means a continuous beam; above PI the beam is concave, and
                    // any other value is convex.
                    if (Math.Abs(th) < 0.00001)
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamContinuousCurtainWall;
                    }
                    else if (th > Math.PI)
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamHorConcaveCurtainWall;
                    }
                    else
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamHorConvexCurtainWall;
                    }
                }
                else if (ed.FacesCount == 1)
                {
                    // A single-face beam is a bottom end beam when the face centre lies above the
                    // edge's start vertex, and an end beam otherwise. Beams with zero or more than
                    // two faces keep the class they already had.
                    WireframeFace f1 = ed.FirstFace;
                    if (f1.Center.z > ed.OrientedStartVertex.Coords.z)
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamBottomEndCurtainWall;
                    }
                    else
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamEndCurtainWall;
                    }
                }
            }

        }
        public static void FullAccessWindowModelAnalysis(IEnumerable<WireframeEdge> IEnu)
        {

        }

        /// <summary>
        /// Works in the 2D frame of each edge's first face's covering face, so "vertical" and
        /// "horizontal" refer to the drawing plane of the infill rather than to world axes. Edges
        /// that are neither in that frame keep their earlier class.
        /// </summary>
        public static void InfillGridModelAnalysis(IEnumerable<WireframeEdge> IEnu)
        {
            foreach (WireframeEdge ed in IEnu)
            {
                // FirstFace and its CoveringFace are dereferenced before any face-count check, so
                // each edge passed in needs at least one face.
                var LSeg = ed.GetEdge2D(ed.FirstFace.CoveringFace.Transform2Dto3D.Inverse);

                // vertical edge
                if (LSeg.IsVertical())
                {
                    // edge positionnée sur le pourtour d'ouverture

                    if (ed.FacesCount == 1)
                    {
                        var f1 = ed.FirstFace;
                        var vn = f1.Normal;
                        // The face's vertices are moved into a local frame built from its normal
                        // and centre, so their x and y values can be compared inside the face
                        // plane.
                        var matrot = Kernel.dotnet.Wireframe.Utility.GetMatrixCoordinateSystemFromNormal(vn, f1.Center);
                        var matrotinv = matrot.Inverse;
                        var vc = Kernel.dotnet.Wireframe.Utility.HomogenTransform3d(f1.VertexCoordinates, matrotinv); // coordonnées dans le plan de sortie
                        // The centre of the bounding box of the local vertices splits the face
                        // into quadrants for the search below.
                        var aabb = new Kernel.dotnet.MathUtils.Geometry.AABB3(vc);
                        var c = aabb.Center;
                        // recherche du vertex le + à gauche en partant du bas.
                        var indmin = 0;
                        // indmin starts at 0 and only moves to a vertex that is both below and
                        // left of the box centre and at least as far left as the current pick.
                        // When two vertices tie on x, the later one wins because the test uses <=.
                        for (int i = 0; i < vc.Count; i++)
                        {
                            var vt = vc[i];
                            if ( (vt.x < c.x && vt.y < c.y) && (vt.x <= vc[indmin].x) )
                            {
                                indmin = i;
                            }

                        }
                        var vu = f1.VertexCoordinates[indmin];
                        var Z1 = ed.StartVertex.Coords;
                        var Z2 = ed.EndVertex.Coords;
                        // A boundary edge that ends on the chosen lower-left vertex is the left
                        // post; any other single-face vertical edge is the right post.
                        if (vu.ApproximateEquals(ref Z1) || vu.ApproximateEquals(ref Z2))
                        {
                            ed.EdgeClass = EdgeClassEnum.PostVertLeftInfillGrid;
                        }
                        else
                        {
                            ed.EdgeClass = EdgeClassEnum.PostVertRightInfillGrid;
                        }


                    }
                    else if (ed.FacesCount >= 2)
                    {
                        // An edge shared by two or more faces lies between openings and becomes a
                        // middle post.
                        ed.EdgeClass = EdgeClassEnum.PostVertMiddleInfillGrid;
                    }
                    else
                    {
                        // With no face this branch would be reached, but the earlier FirstFace
                        // access already requires a face.
                        ed.EdgeClass = EdgeClassEnum.None;
                    }
                }
                // horizontal edge
                else if (LSeg.IsHorizontal())
                {

                    // edge (+ probablement) positionnée à l'intérieur des ouvertures
                    if (ed.FacesCount == 1)
                    {
                        var f1 = ed.FirstFace;
                        // A single-face horizontal edge below its face's centre gets
                        // HorRoofInfillGrid; otherwise it gets BeamInLowInfillGrid.
                        if (f1.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z)
                        {

                            ed.EdgeClass = EdgeClassEnum.HorRoofInfillGrid;

                        }
                        else
                        {
                            ed.EdgeClass = EdgeClassEnum.BeamInLowInfillGrid;
                        }
                    }
                    else if (ed.FacesCount >= 2)
                    {
                        // A horizontal edge shared by two or more faces becomes a middle rail.
                        ed.EdgeClass = EdgeClassEnum.HorMiddleInfillGrid;
                    }
                    else
                    {
                        ed.EdgeClass = EdgeClassEnum.None;
                    }
                }
            }
          
        }

        /// <summary>
        /// Classifies posts and beams much like the conservatory pass. It also collects the plain
        /// roof beams into lis so that a second stage can sort them into closed and open canopy
        /// arches.
        /// </summary>
        public static void PergolaModelAnalysis(IEnumerable<WireframeEdge> IEnu)
        {
            List<WireframeEdge> lis = new List<WireframeEdge>();
            foreach (WireframeEdge ed in IEnu)
            {

                if (ed.IsVertical) // VERTICAL EDGES 
                {
                    var f1 = ed.FirstFace;
                    var f2 = ed.SecondFace;
                    // A vertical edge with fewer than two faces is classed directly. The else branch
                    // assumes two faces, because GetVEdge is called on SecondFace.
                    if (ed.FacesCount < 2 || f2 == null)
                    {
                        ed.EdgeClass = EdgeClassEnum.PostVerLeftPergola;
                    }
                    else
                    {
                        // As in the conservatory pass, eu and ev are in-face directions from the
                        // start vertex, and u is their bisector.
                        var eu = GetVEdge(f1, ed);
                        var ev = GetVEdge(f2, ed);
                        var u = eu;
                        u.Add(ref ev);
                        u.Normalize();
                        var th = Utility.EnclosingAngleCounterClockwise(eu, ev, ed.OrientedDirection);
                        // This test uses a much tighter tolerance (1e-4 rad) than the conservatory
                        // one when deciding that the two faces continue each other in a line.
                        if (Kernel.dotnet.Wireframe.Utility.NearEqual(th, Math.PI, 0.0001))
                        {
                            ed.EdgeClass = EdgeClassEnum.PostVerVerticalPergola; // Potelet vertical
                        }
                        else
                        {
                            var vn1 = f1.Normal;
                            var vn2 = f2.Normal;
                            var vn3 = vn1;
                            vn3.Add(ref vn2);
                            vn3.Normalize();
                            // The sign of the bisector's projection on the summed normal separates
                            // corner posts from intermediate posts.
                            var dot = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Dot(u, vn3);
                            if (dot < 0)
                            {
                                ed.EdgeClass = EdgeClassEnum.PostVerCornerPergola; // Potelet d'angle 
                            }
                            else
                            {
                                ed.EdgeClass = EdgeClassEnum.PostVerMidPergola; // Potelet intermédiaire 
                            }
                        }

                    }
                }

                else if (ed.IsHorizontal) // HORIZONTAL EDGES 
                {

                    var f1 = ed.FirstFace;
                    var f2 = ed.SecondFace;
                    // Same roof test as the conservatory pass: a vertical face centred above the
                    // edge, with no second face or with a non-vertical second face.
                    if (
                            (f2 == null && f1.IsVertical && f1.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z)
                            ||
                            (f2 != null && (!f1.IsVertical || !f2.IsVertical)
                            && (
                                (f1.IsVertical && f1.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z)
                                    ||
                                (f2.IsVertical && f2.Center.z > (ed.OrientedStartVertex as WireframeVertex).Coords.z))
                            )
                        )
                    {
                        ed.EdgeClass = EdgeClassEnum.BeamRoofHighPergola;
                    }
                    else
                        if (f1.IsVertical || (f2 != null && f2.IsVertical))
                    {
                        // Only these beams, which touch a vertical face but fail the roof test, go
                        // into lis for the canopy stage.
                        ed.EdgeClass = EdgeClassEnum.BeamRoofPergola;
                        lis.Add(ed);
                    }
                    else
                    {
                        // A horizontal edge with no vertical face is a low beam.
                        ed.EdgeClass = EdgeClassEnum.BeamLowPergola;

                    }
                }
                else
                {
                    // Diagonal edges have no pergola role.
                    ed.EdgeClass = EdgeClassEnum.None;

                }
            }

            // The canopy stage runs only when more than four roof beams were collected, that is at
            // least five.
            if (lis.Count > 4)
            {
                foreach (var e in lis)
                {
                    // A beam whose start and end vertices each have exactly two horizontal edges
                    // is marked as part of a closed arch.
                    if ((e.OrientedStartVertex as WireframeVertex).Edges.Count(ed => ed.IsHorizontal) == 2)
                    {
                        if ((e.OrientedEndVertex as WireframeVertex).Edges.Count(ed => ed.IsHorizontal) == 2)
                        {
                            e.EdgeClass = EdgeClassEnum.CanopyArchClosedPergola;
                        }
                    }
                }
                // The first beam left unmarked becomes the seed of an open arch; the walks below
                // start from its two ends.
                var edge = lis.FirstOrDefault(e => e.EdgeClass != EdgeClassEnum.CanopyArchClosedPergola);
                if (edge != null)
                {
                    edge.EdgeClass = EdgeClassEnum.CanopyArchOpenPergola;
                }
                // Removing every marked beam from lis leaves only unclassified beams as candidates
                // for the walks.
                lis.RemoveAll(e => e.EdgeClass == EdgeClassEnum.CanopyArchOpenPergola || e.EdgeClass == EdgeClassEnum.CanopyArchClosedPergola);
                // side rafters
                var leftEdge = lis.Find(e => (edge.OrientedStartVertex as WireframeVertex).Edges.Contains(e));
                // Walks from the seed's start vertex: the beam in lis that touches the current
                // vertex is marked open and removed, then the walk continues from that beam's
                // start vertex. Each step shrinks lis, so the walk ends when no candidate is left.
                while (leftEdge != null && leftEdge.EdgeClass != EdgeClassEnum.CanopyArchClosedPergola)
                {
                    leftEdge.EdgeClass = EdgeClassEnum.CanopyArchOpenPergola;
                    lis.Remove(leftEdge);
                    leftEdge = lis.Find(e => (leftEdge.OrientedStartVertex as WireframeVertex).Edges.Contains(e));
                }
                // The walk on the other side starts from the seed's end vertex and follows each
                // found beam's end vertex.
                var rightEdge = lis.Find(e => (edge.OrientedEndVertex as WireframeVertex).Edges.Contains(e) && e != edge);
                while (rightEdge != null && rightEdge.EdgeClass != EdgeClassEnum.CanopyArchClosedPergola)
                {
                    rightEdge.EdgeClass = EdgeClassEnum.CanopyArchOpenPergola;
                    lis.Remove(rightEdge);
                    rightEdge = lis.Find(e => (rightEdge.OrientedEndVertex as WireframeVertex).Edges.Contains(e));
                }
            }

        }
        /// <summary>
        /// The enum's integer value indexes Colors directly. Example: a value of 3 returns
        /// Color.Blue, and any value below 0 or at or past Colors.Length returns Color.Black.
        /// </summary>
        public static Color GetColor(EdgeClassEnum enu)
        {
            int index = (int)enu;
            if (index < 0 || index >= Colors.Length)
            {
                return Color.Black;
            }
            return Colors[index];
        }

        /// <summary>
        /// Display names, returned as this same array instance by TableNames, so a change made by a
        /// caller through that property shows here too.
        /// </summary>
        static string[] Names= new string[]{  
            "Inconnu",   
            "Sablière",  
            "Faitière",  
            "Accroche Murale",  
            "Chevron intermédiaire",  
            "Chevron de rive",  
            "Chevron de rive contre mur",
            "Noues"    ,
            "Arêtier",

            "Poteau d'angle" ,
            "Poteau d'angle de noue"  ,
            "Poteau intermédiaire",  
            "Poteau d'angle (variable)",   
            "Poteau d'angle de noue (variable)",   
            "Poteau d'angle contre mur",   
            "Traverse horizontale générique",   
            "Traverse horizontale inférieure",   
            "Traverse de toiture" ,
            "Poteau extrémité",   
            "Poteau interm. 180",   
            "Poteau interm. d'angle" ,   
            "Poteau interm. d'angle de noue",   
            "Poteau interm. d'angle variable",   
            "Poteau interm. d'angle de noue variable",   
            "Traverse haute" ,
            "Traverse intermédiaire",   
            "Traverse intermédiaire entrante",   
            "Traverse intermédiaire sortante",   
            "Traverse basse",   
            "Traverse inclinée" ,
            "Poteau intermédiaire",   
            "Poteau d'angle",   
            "Poteau d'angle de noue",   
            "Traverse horizontale inférieure",   
            "Traverse de toiture" ,

            "Sabliere",
            "Sabliére coté",   
            "Faitiere",   
            "Poteau central",   
            "Dormant haut",   
            "Dormant gauche",   
            "Dormant droit",   
            "Dormant bas",   
            "Traverse",
            "Montant"   
        };

        /// <summary>
        /// GetColor and TableColors share this array instance, so editing an entry through
        /// TableColors changes what GetColor returns.
        /// </summary>
        static Color[] Colors = new Color[]
        {
            Color.DarkSlateGray,
            Color.Aqua,
            Color.Red,
            Color.Blue,
            Color.PaleVioletRed,

            Color.Magenta,
            Color.Lime,
            Color.DarkOrchid,
            Color.SkyBlue,
            Color.Gold,
            Color.Firebrick,
            Color.SlateBlue,
            Color.Sienna,
            Color.White,
            Color.Coral,
            Color.Khaki,
            Color.Green,
            Color.OrangeRed,
            Color.Coral,
            Color.SlateBlue,
            Color.Gold,
            Color.Firebrick,
            Color.Sienna,
            Color.White,
            Color.Aqua,
            Color.Blue,

            Color.Khaki,
            Color.Lime,
            Color.PaleVioletRed,
            Color.Magenta,
            Color.SlateBlue,
            Color.Gold,
            Color.Firebrick,
            Color.PaleVioletRed,
            Color.OrangeRed,
            Color.Aqua,
            Color.Magenta,
            Color.Lime,
            Color.Khaki
        };
        /// <summary>
        /// Récupère le noms des EdgeClass 
        /// </summary>
        public static string[] TableNames => Names;

        /// <summary>
        /// Récupère les couleurs des EdgeClass 
        /// </summary>
        public static Color[] TableColors => Colors;
        /// <summary>
        /// Donne le vecteur associé à une arête pour une face donnée
        /// </summary>
        /// <param name="fac"></param>
        /// <param name="ed"></param>
        /// <returns></returns>
        private static Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 GetVEdge(WireframeFace fac, WireframeEdge ed)
        {
            // Searches the edges that meet at ed's oriented start vertex for the first one other
            // than ed that borders the given face.
            var v0 = ed.OrientedStartVertex as WireframeVertex;
            IEnumerator<WireframeEdge> en = v0.Edges.GetEnumerator();
            en.Reset();
            while (en.MoveNext())
            {
                var ee = en.Current;
                if (ee != ed && ee.HasFace(fac))
                {
                    Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 V;
                    // The vector always points away from v0, whichever way the neighbouring edge
                    // is oriented, so both faces' directions start at the same point.
                    if (ee.OrientedStartVertex == v0)
                    {
                        V = (ee.OrientedEndVertex as WireframeVertex).Coords -
                            (ee.OrientedStartVertex as WireframeVertex).Coords;
                    }
                    else // OrientedEndVertex   == v0
                    {
                        V = (ee.OrientedStartVertex as WireframeVertex).Coords -
                            (ee.OrientedEndVertex as WireframeVertex).Coords;
                    }

                    // The direction is normalized, so callers can add two results to get a
                    // bisector and compare angles directly.
                    V.Normalize();
                    return V;
                }
            }
            // When no neighbouring edge of the face meets at the start vertex, a
            // default-constructed vector is returned instead.
            return new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3();
        }
    }
}
