/*
 * Converts an Assimp scene into a list of polygons and then reduces that list.
 * GetPolygonsFromScene applies a uniform scale of 1000. processNode walks the node tree
 * depth-first, combines each node's transform with the one accumulated from its ancestors, and
 * sorts faces into two-index separation lines and larger polygons with computed normals. Collinear
 * polygons are then dropped, and MergePolygons repeatedly joins coplanar polygons that share a run
 * of vertices, unless a separation line lies on that shared edge. An exception in any merge
 * attempt counts as an incoherency and produces one warning dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Assimp;
using GlmSharp;
using Presentation.Winforms.Translation;

namespace Presentation.Winforms.Framework.Tools
{
    public static class MeshProcessing
    {
        /// <summary>
        /// Result of comparing two polygons: CanMerge means they share an edge run and can be
        /// joined, an Embedded value means that polygon's vertices all lie on the other so it can
        /// be dropped, and Identical means both were matched over all their vertices.
        /// </summary>
        private enum MergeState
        {
            CanMerge,
            CannotMerge,
            firstEmbedded,
            secondEmbedded,
            Identical
        }

        public static List<Polygon> GetPolygonsFromScene(Scene model)
        {
            List<Polygon> polygons = new List<Polygon>();
            List<List<vec3>> separationLines = new List<List<vec3>>();

            // Every later tolerance of 0.0001 works on coordinates that are a thousand times the
            // scene units.
            Matrix4x4 stack = Matrix4x4.FromScaling(new Vector3D(1000f));

            processNode(ref polygons, in separationLines, model, stack, model.RootNode);

            RemoveLinePolygons(ref polygons);

            MergePolygonsWithWarning(ref polygons, in separationLines);

            return polygons;
        }

        private static void processNode(ref List<Polygon> polygons, in List<List<vec3>> separationLines, Scene model, Matrix4x4 stack, Node node)
        {
            // Transform accumulated for this node; the recursive call passes it on so descendants
            // build on it.
            Matrix4x4 stack_ = node.Transform * stack;

            foreach (int meshIndex in node.MeshIndices)
            {
                Mesh mesh = model.Meshes[meshIndex];
                foreach (Face face in mesh.Faces)
                {
                    // Two-index faces are lines, not surfaces, and only serve to forbid merging
                    // across that edge; faces with fewer than two indices are ignored.
                    if (face.IndexCount == 2)
                    {
                        List<vec3> separationLine = new List<vec3>();

                        foreach (int index in face.Indices)
                        {
                            separationLine.Add(Utils.toVec3(stack_ * mesh.Vertices[index]));
                        }
                        separationLines.Add(separationLine);
                    }
                    else if (face.IndexCount > 2)
                    {
                        Polygon poly = new Polygon();
                        foreach (int index in face.Indices)
                        {
                            poly.Add(Utils.toVec3(stack_ * mesh.Vertices[index]));
                        }

                        poly.ComputeNormal();
                        polygons.Add(poly);
                    }
                }
            }

            foreach (Node node_ in node.Children)
            {
                processNode(ref polygons, in separationLines, model, stack_, node_);
            }
        }

        /// <summary>
        /// Runs the merge and, if any pair threw, shows one translated warning box; the partly
        /// merged list is kept either way.
        /// </summary>
        private static void MergePolygonsWithWarning(ref List<Polygon> polygons, in List<List<vec3>> separationLines)
        {
            bool gotIncoherency = MergePolygons(ref polygons, in separationLines);

            if (gotIncoherency)
            {
                H_Translate _ = new H_Translate("IMPORT3D");
                string title = _.Get(9, "__Warning");
                MessageBox.Show(_.Get(10, "__Found incoherent polygons, import might be incorrect."),
                    title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        /// <summary>
        /// Compares every pair (i, j) with i &lt; j and edits the list in place, adjusting
        /// secondPolyIndex so the loop increment lands on the right element after a removal.
        /// Returns true if any pair threw.
        /// </summary>
        private static bool MergePolygons(ref List<Polygon> polygons, in List<List<vec3>> separationLines)
        {
            bool gotIncoherency = false;

            for (int firstPolyIndex = 0; firstPolyIndex < polygons.Count - 1; firstPolyIndex++)
            {
                for (int secondPolyIndex = firstPolyIndex + 1; secondPolyIndex < polygons.Count; secondPolyIndex++)
                {
                    Polygon firstPoly = polygons[firstPolyIndex];
                    Polygon secondPoly = polygons[secondPolyIndex];

                    try
                    {
                        MergeState MergeState = MergePolygon(ref firstPoly, ref secondPoly, out Polygon mergedPoly, in separationLines);
                        bool trySecondOrientation = false;

                        switch (MergeState)
                        {
                            case MergeState.Identical:
                                polygons.RemoveAt(secondPolyIndex);
                                // Stepping back offsets RemoveAt, so the element that shifted into
                                // this slot is still checked.
                                secondPolyIndex--;
                                break;

                            case MergeState.CanMerge:
                                polygons[firstPolyIndex] = mergedPoly;
                                polygons.RemoveAt(secondPolyIndex);
                                // Restarts the inner loop at firstPolyIndex + 1, because the
                                // enlarged polygon may now share edges with polygons it was
                                // already compared with.
                                secondPolyIndex = firstPolyIndex;
                                break;

                            case MergeState.firstEmbedded:
                                polygons.RemoveAt(firstPolyIndex);
                                // The polygon that shifts into firstPolyIndex becomes the new
                                // first polygon, and the inner loop restarts just after it.
                                secondPolyIndex = firstPolyIndex;
                                break;

                            case MergeState.secondEmbedded:
                                polygons.RemoveAt(secondPolyIndex);
                                secondPolyIndex--;
                                break;

                            case MergeState.CannotMerge:
                                // The edge walk expects shared vertices to run in opposite
                                // directions, so the retry uses a reversed copy and also turns on
                                // the order-free embedding test.
                                trySecondOrientation = true;
                                break;


                        }

                        if (trySecondOrientation)
                        {
                            // A copy is reversed, so the stored polygon keeps its order if the
                            // retry fails too.
                            secondPoly = new Polygon(secondPoly);
                            secondPoly.Reverse();
                            MergeState = MergePolygon(ref firstPoly, ref secondPoly, out mergedPoly, in separationLines, true);

                            switch (MergeState)
                            {
                                case MergeState.Identical:
                                    polygons.RemoveAt(secondPolyIndex);
                                    secondPolyIndex--;
                                    break;

                                case MergeState.CanMerge:
                                    polygons[firstPolyIndex] = mergedPoly;
                                    polygons.RemoveAt(secondPolyIndex);
                                    secondPolyIndex = firstPolyIndex;
                                    break;

                                case MergeState.firstEmbedded:
                                    polygons.RemoveAt(firstPolyIndex);
                                    secondPolyIndex = firstPolyIndex;
                                    break;

                                case MergeState.secondEmbedded:
                                    polygons.RemoveAt(secondPolyIndex);
                                    secondPolyIndex--;
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The pair is left unchanged and the scan continues; only the flag records
                        // the failure.
                        gotIncoherency = true;
                    }
                }

            }

            return gotIncoherency;
        }


        /// <summary>
        /// Finds a run of shared vertices that the two polygons traverse in opposite directions.
        /// For each pair (p1, p2) it walks first backwards and second forwards, starting at
        /// prev(p1) and next(p2), while points match within 0.0001. From the end of that run it
        /// then walks the other way, and any match there gives CanMerge, with the out indices
        /// bracketing the run. Example: first A,B,C,D and second C,B,E,F give, at p1 = 2 and p2 =
        /// 0, first indices 1..2 (B, C) and second indices 0..1 (C, B).
        /// </summary>
        private static MergeState CanMergePolygon(ref Polygon firstPoly, ref Polygon secondPoly, out int firstCommonP1Index, out int lastCommonP1Index, out int firstCommonP2Index, out int lastCommonP2Index, bool tryMiddleEmbeded = false)
        {

            firstCommonP1Index = -1;
            lastCommonP1Index = -1;
            firstCommonP2Index = -1;
            lastCommonP2Index = -1;

            vec3 normal1 = firstPoly.Normal;
            vec3 normal2 = secondPoly.Normal;

            // Normals must be equal or opposite within 0.0001, so a reversed copy of a coplanar
            // polygon still passes.
            if (!vec3.ApproxEqual(normal1, normal2, .0001f)
                && !vec3.ApproxEqual(normal1, -normal2, .0001f))
            {
                return MergeState.CannotMerge;
            }

            for (int p1Index = 0; p1Index < firstPoly.Count; p1Index++)
            {

                for (int p2Index = 0; p2Index < secondPoly.Count; p2Index++)
                {

                    bool hasAvancement = false;
                    bool fullyMergeable = false;

                    firstCommonP1Index = p1Index;
                    lastCommonP2Index = p2Index;

                    int index1 = Utils.prevIndex(firstCommonP1Index, firstPoly.Count);
                    int index2 = Utils.nextIndex(lastCommonP2Index, secondPoly.Count);

                    int nPointAligned = 0;
                    while (vec3.ApproxEqual(firstPoly[index1], secondPoly[index2], .0001f))
                    {
                        hasAvancement = true;
                        firstCommonP1Index = index1;
                        lastCommonP2Index = index2;

                        index1 = Utils.prevIndex(firstCommonP1Index, firstPoly.Count);
                        index2 = Utils.nextIndex(lastCommonP2Index, secondPoly.Count);

                        nPointAligned++;
                        // A run covering every vertex of the first polygon is Identical when sizes
                        // match, otherwise firstEmbedded; covering every vertex of the second
                        // gives secondEmbedded.
                        if (nPointAligned == firstPoly.Count && firstPoly.Count == secondPoly.Count) return MergeState.Identical;
                        if (nPointAligned == firstPoly.Count) return MergeState.firstEmbedded;
                        if (nPointAligned == secondPoly.Count) return MergeState.secondEmbedded;

                    }

                    lastCommonP1Index = firstCommonP1Index;
                    firstCommonP2Index = lastCommonP2Index;

                    index1 = Utils.nextIndex(lastCommonP1Index, firstPoly.Count);
                    index2 = Utils.prevIndex(firstCommonP2Index, secondPoly.Count);

                    nPointAligned = 1;
                    // Runs only if the first walk matched at least one point.
                    while (hasAvancement && vec3.ApproxEqual(firstPoly[index1], secondPoly[index2], .0001f))
                    {
                        fullyMergeable = true;
                        lastCommonP1Index = index1;
                        firstCommonP2Index = index2;

                        index1 = Utils.nextIndex(lastCommonP1Index, firstPoly.Count);
                        index2 = Utils.prevIndex(firstCommonP2Index, secondPoly.Count);

                        nPointAligned++;
                        if (nPointAligned == firstPoly.Count) return MergeState.firstEmbedded;
                        if (nPointAligned == secondPoly.Count) return MergeState.secondEmbedded;

                    }

                    if (fullyMergeable) return MergeState.CanMerge;

                }
            }


            // Order-free fallback: counts vertices of the first polygon that equal some vertex of
            // the second; reaching the first's size marks it embedded, and reaching the second's
            // size marks the second embedded.
            if (tryMiddleEmbeded)
            {
                int nPointAligned = 0;
                for (int p1Index = 0; p1Index < firstPoly.Count; p1Index++)
                {
                    for (int p2Index = 0; p2Index < secondPoly.Count; p2Index++)
                    {
                        if (vec3.ApproxEqual(firstPoly[p1Index], secondPoly[p2Index], .0001f))
                        {
                            nPointAligned++;
                            if (nPointAligned == firstPoly.Count) return MergeState.firstEmbedded;
                            if (nPointAligned == secondPoly.Count) return MergeState.secondEmbedded;

                            break;
                        }
                    }
                }
            }

            return MergeState.CannotMerge;
        }

        /// <summary>
        /// Builds the joined polygon from CanMergePolygon's indices: first's vertices up to the run
        /// start, then second's vertices outside the run, then first's vertices from the run end
        /// onward. For the example at CanMergePolygon this gives A,B plus E,F plus C,D, which is
        /// A,B,E,F,C,D. For any other state mergedPoly stays empty, and a run crossed by a
        /// separation line becomes CannotMerge.
        /// </summary>
        private static MergeState MergePolygon(ref Polygon firstPoly, ref Polygon secondPoly, out Polygon mergedPoly, in List<List<vec3>> separationLines, bool tryMiddleEmbeded = false)
        {
            mergedPoly = new Polygon(firstPoly.Normal);

            MergeState MergeState = CanMergePolygon(ref firstPoly, ref secondPoly, out int firstCommonP1Index, out int lastCommonP1Index, out int firstCommonP2Index, out int lastCommonP2Index, tryMiddleEmbeded);

            switch (MergeState)
            {
                case MergeState.CanMerge:

                    if (isBlockedBySeparationLine(ref firstPoly, firstCommonP1Index, lastCommonP1Index, in separationLines))
                    {
                        return MergeState.CannotMerge;
                    }
                    // When the run wraps past index 0 of the first polygon (last below first),
                    // only the stretch from last to first is taken from it, and nothing is
                    // appended at the end.
                    if (lastCommonP1Index > firstCommonP1Index)
                    {
                        mergedPoly.AddRange(firstPoly.GetRange(0, firstCommonP1Index + 1));
                    }
                    else
                    {
                        mergedPoly.AddRange(firstPoly.GetRange(lastCommonP1Index, firstCommonP1Index - lastCommonP1Index + 1));
                    }

                    // The second polygon contributes vertices starting just after the run's last
                    // index, wrapping to 0.
                    int secondPolyFirstIndex = (lastCommonP2Index + 1) % secondPoly.Count;
                    if (lastCommonP2Index > firstCommonP2Index)
                    {
                        if (secondPolyFirstIndex != 0) mergedPoly.AddRange(secondPoly.GetRange(secondPolyFirstIndex, secondPoly.Count - secondPolyFirstIndex));
                        mergedPoly.AddRange(secondPoly.GetRange(0, firstCommonP2Index));
                    }
                    else
                    {
                        mergedPoly.AddRange(secondPoly.GetRange(secondPolyFirstIndex, firstCommonP2Index - secondPolyFirstIndex));
                    }


                    if (lastCommonP1Index > firstCommonP1Index)
                    {
                        mergedPoly.AddRange(firstPoly.GetRange(lastCommonP1Index, firstPoly.Count - lastCommonP1Index));
                    }

                    break;

                case MergeState.CannotMerge:

                    break;

                case MergeState.Identical:

                    break;
            }

            return MergeState;
        }

        /// <summary>
        /// Walking backwards keeps RemoveAt from shifting entries that are still to be visited.
        /// </summary>
        private static void RemoveLinePolygons(ref List<Polygon> polygons)
        {
            for (int i = polygons.Count - 1; i >= 0; i--)
            {
                List<vec3> poly = polygons[i];
                if (IsLinePolygons(ref poly))
                {
                    polygons.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Treats a polygon as a line when it has two or fewer points, or when every point lies on
        /// the line through the first two, with squared cross length at most 0.0001. Example:
        /// (0,0,0), (1,0,0), (2,0,0) gives zero and is removed. If the first two points coincide,
        /// every cross product is zero.
        /// </summary>
        private static bool IsLinePolygons(ref List<vec3> polygon)
        {
            if (polygon.Count <= 2) return true;

            vec3 vec0 = polygon[1] - polygon[0];

            for (int i = 2; i < polygon.Count; i++)
            {
                vec3 vec1 = polygon[i] - polygon[0];
                float cross = vec3.Cross(vec0, vec1).LengthSqr;
                if (cross > .0001f) return false;

            }
            return true;
        }

        /// <summary>
        /// Walks the edges from firstCommonP1Index forward, with wraparound, to lastCommonP1Index
        /// and returns true if any edge equals a separation line in either direction. Equality here
        /// is exact, not the 0.0001 tolerance used elsewhere.
        /// </summary>
        private static bool isBlockedBySeparationLine(ref Polygon poly, int firstCommonP1Index, int lastCommonP1Index, in List<List<vec3>> separationLines)
        {
            if (firstCommonP1Index == lastCommonP1Index) return false;
            int prev = firstCommonP1Index;
            int curr = Utils.nextIndex(firstCommonP1Index, poly.Count);
            while (prev != lastCommonP1Index)
            {
                foreach (List<vec3> separationLine in separationLines)
                {
                    if ((poly[prev] == separationLine[0] && poly[curr] == separationLine[1]) ||
                        (poly[prev] == separationLine[1] && poly[curr] == separationLine[0]))
                    {
                        return true;
                    }
                }
                prev = curr;
                curr = Utils.nextIndex(curr, poly.Count);
            }
            return false;
        }
    }
}
