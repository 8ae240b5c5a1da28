/*
 * Post-processes a structural calculation of facade beams. It repeats section inertia values until
 * the solver's minimum sections settle, and checks each beam's result against its profile and the
 * model's ratio limits. It then turns the resulting validation status into edge colours and
 * warning icons in the scene. GetResultsSummary reduces every calculated edge to worst-case
 * displacement and stress figures for mullions and transoms. The supports part groups support
 * nodes by covering face, can turn supports to their face's normal, and sorts supports into rows
 * by vertical distance from the face's top-left corner. ValidationStatus, as ValidateBeamResults
 * sets it, is what AddValidationResultsIcons and ColorEdges read.
 */
using Framework3D.Static3D.NeutralFileFormat;
using FramePublicData;
using GlmSharp;
using HWindLoad;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Spreadsheet;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        #region Inertia precision


        /// <summary>
        /// Feeds each free beam's per-segment Ix, Iy, Wx and Wy back into the calculation context
        /// and recalculates, up to 10 rounds, until no value changes by 1% or more against the
        /// previous round. Returns false as soon as a recalculation yields null, leaving
        /// beam.Result untouched. Otherwise it stores each beam's largest segment values in
        /// beam.Result and returns true, even if the tenth round still had not converged.
        /// </summary>
        private static bool IncreaseInertiaPrecision(Static3DCalculationContext facadeSystem, List<Static3DBeam> beams)
        {
            // The cap bounds the work when values keep moving; reaching it is not reported to the
            // caller.
            int maxIterations = 10;
            for (int i = 0; i < maxIterations; i++)
            {

                // Submit inertia increase
                foreach (var beam in beams)
                {
                    // Fixed beams keep their sections: they are neither submitted, updated nor
                    // summarised.
                    if (!beam.IsFixed)
                    {
                        // A beam with n nodes has n - 1 segments, each matched to its own section
                        // action.
                        for (int segmentIndex = 0; segmentIndex < beam.Nodes.Count - 1; segmentIndex++)
                        {
                            // Section actions are found by an ID counting down from the profile
                            // ID, one per segment: a profile ID of 500 gives 500, 499, 498 for
                            // segments 0, 1, 2. First throws if a segment has no matching
                            // AddSection action.
                            var action = facadeSystem.Actions.First(x => x.Item1 == Static3DCalculationContext.ActionType.AddSection &&
                                                                            (int)x.Item2[0] == (beam.Profile.ID - segmentIndex));
                            // Slots 2, 3, 6 and 7 of the action's parameters carry Ix, Iy, Wx and
                            // Wy; the other slots are left as they are.
                            action.Item2[2] = beam.SegmentResults[segmentIndex].Ix;
                            action.Item2[3] = beam.SegmentResults[segmentIndex].Iy;
                            action.Item2[6] = beam.SegmentResults[segmentIndex].Wx;
                            action.Item2[7] = beam.SegmentResults[segmentIndex].Wy;
                        }
                    }
                }

                // One recalculation per round covers the whole context, after every free beam has
                // been written.
                var subImpResults = facadeSystem.Recalculate();
                if (subImpResults == null)
                {
                    // No beam.Result is updated on this path, though segment results from earlier
                    // rounds already hold their updated values.
                    return false;
                }

                // Read results
                double max = 0;
                // Reading walks the same free beams and segments as the submit loop above.
                foreach (var beam in beams)
                {
                    if (!beam.IsFixed)
                    {
                        for (int j = 0; j < beam.Nodes.Count - 1; j++)
                        {
                            WireframeEdgeStatic3DResults prevRes = beam.SegmentResults[j];

                            // The values start at MaxValue and are passed by ref. Any value the
                            // result lookup leaves untouched therefore stays at MaxValue and
                            // makes the relative change very large.
                            double valIx = double.MaxValue, valIy = double.MaxValue, valWx = double.MaxValue, valWy = double.MaxValue;
                            // Results are looked up by beam.ID minus the segment index, while the
                            // actions above were matched on beam.Profile.ID minus the index.
                            subImpResults.GetResultMinimumSection(beam.ID - j, ref valIx, ref valIy, ref valWx, ref valWy);
                            // The round's max is the largest relative change over all four values
                            // of every segment of every free beam. A previous value of zero makes
                            // a term infinite or NaN, and either one keeps the round from counting
                            // as converged.
                            max = Math.Max(max, Math.Max(Math.Max(Math.Abs((prevRes.Ix - valIx) / prevRes.Ix), Math.Abs((prevRes.Iy - valIy) / prevRes.Iy)),
                                                         Math.Max(Math.Abs((prevRes.Wx - valWx) / prevRes.Wx), Math.Abs((prevRes.Wy - valWy) / prevRes.Wy))));

                            // Set new values on the result
                            prevRes.Ix = valIx;
                            // The new values replace the previous ones, so the next round both
                            // submits them and measures change against them.
                            prevRes.Iy = valIy;
                            prevRes.Wx = valWx;
                            prevRes.Wy = valWy;
                        }
                    }
                }

                // The convergence test is strict. For example, an Ix going from 2.0e-6 to 1.98e-6
                // is a change of (2.0e-6 - 1.98e-6) / 2.0e-6 = 0.01, which is not below 0.01, so
                // another round runs. Increases and decreases both raise max, because the absolute
                // ratio is used.
                if (max < 0.01)
                {
                    break;
                }

            }


            foreach (var beam in beams)
            {
                if (!beam.IsFixed)
                {
                    // Result takes the largest value over the segments, not a mean, then scales
                    // it. 1E8 is the m4-to-cm4 factor also used in ValidateBeamResults, and 1E6
                    // below is the factor from m3 to cm3. For example, a largest segment Ix of
                    // 2.5e-6 becomes 250.
                    beam.Result.Ix = beam.SegmentResults.Select(x => x.Ix).Max() * 1E8;
                    beam.Result.Iy = beam.SegmentResults.Select(x => x.Iy).Max() * 1E8;
                    beam.Result.Wx = beam.SegmentResults.Select(x => x.Wx).Max() * 1000000;
                    beam.Result.Wy = beam.SegmentResults.Select(x => x.Wy).Max() * 1000000;
                }
            }

            return true;

        }



        #endregion

        #region Validation



        /// <summary>
        /// Validate profile
        /// </summary>
        private static bool ValidateBeamResults(WireframeEdgeStatic3DResults beamResult, Static3DProfile profile, Static3DModel model, string trNeeded, string trIncProf, string trDisplacement, string trStress, out string message)
        {
            double prof_ix = profile.I.x * 1E+08;  //from m4 to cm4
            double prof_iy = profile.I.y * 1E+08;  //from m4 to cm4

            // Each ratio is required over available inertia. A profile inertia of zero divides by
            // 1 instead, so the ratio becomes the required value itself. Example: a needed Ix of
            // 300 cm4 on a 250 cm4 profile gives 1.2.
            double valor_ix = beamResult.Ix / (prof_ix == 0 ? 1 : prof_ix);
            double valor_iy = beamResult.Iy / (prof_iy == 0 ? 1 : prof_iy);

            bool ok = true;
            bool increaseProfile = true;
            // The message always starts with trIncProf and the profile code, even when every check
            // passes. It gets one bracketed entry per failed check, in the order Ix, Iy,
            // displacement X, displacement Y, stress X, stress Y.
            StringBuilder sb = new StringBuilder(trIncProf);
            sb.Append(" (");
            sb.Append(profile.IDcode);
            sb.Append(")");
            // A check fails when its ratio exceeds MinRatio; a ratio exactly equal to MinRatio
            // passes.
            if (valor_ix > model.MinRatio)
            {
                ok = false;
                // increaseProfile stays true only while every failed ratio is below MaxRatio; one
                // failed ratio at or above MaxRatio clears it for the rest of the method.
                increaseProfile &= (valor_ix < model.MaxRatio);
                sb.Append(" [");
                sb.Append(trNeeded);
                sb.Append(" Ix:");
                // N2 formats with two decimals and group separators of the current culture.
                sb.Append(beamResult.Ix.ToString("N2"));
                sb.Append("cm4 | Ix:");
                sb.Append(prof_ix.ToString("N2"));
                sb.Append("]");
            }
            if (valor_iy > model.MinRatio)
            {
                ok = false;
                increaseProfile &= (valor_iy < model.MaxRatio);
                sb.Append(" [");
                sb.Append(trNeeded);
                sb.Append(" Iy:");
                sb.Append(beamResult.Iy.ToString("N2"));
                sb.Append("cm4 | Iy:");
                sb.Append(prof_iy.ToString("N2"));
                sb.Append("]");
            }
            // Displacement and stress ratios are divided by 100 before comparison, so they are
            // held on a scale 100 times larger than the inertia ratios: a DisplacementRatioX of
            // 120 compares as 1.2.
            if ((beamResult.DisplacementRatioX / 100) > model.MinRatio)
            {
                ok = false;
                increaseProfile &= (beamResult.DisplacementRatioX / 100 < model.MaxRatio);
                sb.Append(" [");
                sb.Append(trDisplacement);
                sb.Append(" IX]");
            }
            if ((beamResult.DisplacementRatioY / 100) > model.MinRatio)
            {
                ok = false;
                increaseProfile &= (beamResult.DisplacementRatioY / 100 < model.MaxRatio);
                sb.Append(" [");
                sb.Append(trDisplacement);
                sb.Append(" IY]");
            }
            if ((beamResult.StressRatioX / 100) > model.MinRatio)
            {
                ok = false;
                increaseProfile &= (beamResult.StressRatioX / 100 < model.MaxRatio);
                sb.Append(" [");
                sb.Append(trStress);
                sb.Append(" IX]");
            }
            if ((beamResult.StressRatioY / 100) > model.MinRatio)
            {
                ok = false;
                increaseProfile &= (beamResult.StressRatioY / 100 < model.MaxRatio);
                sb.Append(" [");
                sb.Append(trStress);
                sb.Append(" IY]");
            }
            // Status follows the flag. With MinRatio 1.0 and MaxRatio 1.5, failures at 1.2 and 1.3
            // give NeedsProfileIncreaseAndReinforcement, while any failure at 1.5 or more gives
            // NeedsProfileIncrease.
            if (!ok)
            {
                if (increaseProfile)
                {
                    beamResult.ValidationStatus = Static3DEdgeValidationStatus.NeedsProfileIncreaseAndReinforcement;
                }
                else
                {
                    beamResult.ValidationStatus = Static3DEdgeValidationStatus.NeedsProfileIncrease;
                }

            }
            else
            {
                beamResult.ValidationStatus = Static3DEdgeValidationStatus.OK;
            }
            // message is set on every path, whether or not the checks pass.
            message = sb.ToString();
            return ok;
        }

        /// <summary>
        /// Adds one icon at the midpoint of each edge whose calculated status is neither
        /// NotCalculated nor OK, as a new node tree under targetElem. Edges with null or empty
        /// results get none.
        /// </summary>
        public static void AddValidationResultsIcons(WireframeModel wireframe, GraphElement targetElem)
        {
            foreach (var edge in wireframe.Edges)
            {
                if (edge.Static3DResults != null &&
                    !edge.Static3DResults.IsEmpty &&
                    edge.Static3DResults.ValidationStatus != Static3DEdgeValidationStatus.NotCalculated &&
                    edge.Static3DResults.ValidationStatus != Static3DEdgeValidationStatus.OK)
                {
                    RelativeScale scale = new RelativeScale(0.00055f, 100, 22000);
                    List<vec3> verts = new List<vec3>();
                    // The icon lies in the x-z plane, with y 0 for every vertex. It is a triangle
                    // with base corners at x ±40, z -40 and its apex at z 40.
                    verts.Add(new vec3(-40, 0, -40));
                    verts.Add(new vec3(40, 0, -40));
                    verts.Add(new vec3(0, 0, 40));
                    SGPolygon triangle = new SGPolygon(verts, new vec3(0, -1f, 0));
                    // NeedsProfileIncrease gets the _matNotCorrect fill. Every other flagged
                    // status, including NeedsProfileIncreaseAndReinforcement, gets _matWarning,
                    // the same pairing ColorEdges uses for edges.
                    if (edge.Static3DResults.ValidationStatus == Static3DEdgeValidationStatus.NeedsProfileIncrease)
                    {
                        triangle.SetMaterial(_matNotCorrect);
                    }
                    else
                    {
                        triangle.SetMaterial(_matWarning);
                    }
                    // Two black rectangles 6 units wide sit inside the triangle around x = 0, one
                    // from z -15 to 10 and a short one from z -30 to -24.
                    verts = new List<vec3>();
                    verts.Add(new vec3(-3, 0, -15));
                    verts.Add(new vec3(3, 0, -15));
                    verts.Add(new vec3(3, 0, 10));
                    verts.Add(new vec3(-3, 0, 10));
                    SGPolygon litado = new SGPolygon(verts, new vec3(0, 1f, 0));
                    litado.SetMaterial(_matBlack);
                    verts = new List<vec3>();
                    verts.Add(new vec3(-3, 0, -30));
                    verts.Add(new vec3(3, 0, -30));
                    verts.Add(new vec3(3, 0, -24));
                    verts.Add(new vec3(-3, 0, -24));
                    SGPolygon punto = new SGPolygon(verts, new vec3(0, 1f, 0));
                    punto.SetMaterial(_matBlack);

                    scale.Children.Add(triangle);
                    scale.Children.Add(litado);
                    scale.Children.Add(punto);
                    // Six lines outline the triangle twice, just inside (±39) and just outside
                    // (±41) its ±40 corners.
                    scale.Children.Add(new Line(new vec3(-39, 0, -39), new vec3(39, 0, -39)));
                    scale.Children.Add(new Line(new vec3(39, 0, -39), new vec3(0, 0, 39)));
                    scale.Children.Add(new Line(new vec3(0, 0, 39), new vec3(-39, 0, -39)));
                    scale.Children.Add(new Line(new vec3(-41, 0, -41), new vec3(41, 0, -41)));
                    scale.Children.Add(new Line(new vec3(41, 0, -41), new vec3(0, 0, 41)));
                    scale.Children.Add(new Line(new vec3(0, 0, 41), new vec3(-41, 0, -41)));
                    // The scaled shapes go into a VerticalBillboard at the local origin, and that
                    // into a GraphElement which carries the position.
                    VerticalBillboard fb = new VerticalBillboard(new vec3(0, 0, 0), PixelsPerMetreWhenBillboard: 1000);
                    fb.Children.Add(scale);

                    GraphElement parentScale = new GraphElement();
                    parentScale.Children.Add(fb);
                    Vect3 position = edge.OrientedEndVertex.Coords - edge.OrientedStartVertex.Coords;
                    // Start plus the normalised direction times half the length is the edge
                    // midpoint: an edge from (0,0,0) to (4,0,2) puts the icon at (2,0,1).
                    position = edge.OrientedStartVertex.Coords + position.Normalized * (position.Length / 2);
                    // SetPosition takes floats, so the double midpoint is narrowed here.
                    parentScale.SetPosition((float)position.x, (float)position.y, (float)position.z);
                    targetElem.Children.Add(parentScale);
                }
            }
        }



        /// <summary>
        /// Reduces every edge with non-empty results to worst-case figures per beam group. The list
        /// holds a mullion entry first, then a transom entry when one is produced.
        /// </summary>
        public static List<Tuple<Static3DBeamType, List<Static3DResults>>> GetResultsSummary(WireframeModel wireframe, bool fixedFrame)
        {
            List<Tuple<Static3DBeamType, List<Static3DResults>>> result = new List<Tuple<Static3DBeamType, List<Static3DResults>>>();
            // For each group and quantity, value, limit and ratio come from the single edge with
            // the highest ratio for that quantity, so the worst stress and the worst displacement
            // may come from different edges. Everything starts at 0, so a group whose ratios never
            // exceed 0 reports zeros.
            double mullionDisplacementIX = 0;
            double mullionDisplacementLimitIX = 0;
            double mullionDisplacementRatioIX = 0;
            double mullionDisplacementIY = 0;
            double mullionDisplacementLimitIY = 0;
            double mullionDisplacementRatioIY = 0;
            double mullionStressIX = 0;
            double mullionStressLimitIX = 0;
            double mullionStressRatioIX = 0;
            double mullionStressIY = 0;
            double mullionStressLimitIY = 0;
            double mullionStressRatioIY = 0;


            double displacementIX = 0;
            double displacementLimitIX = 0;
            double displacementRatioIX = 0;
            double displacementIY = 0;
            double displacementLimitIY = 0;
            double displacementRatioIY = 0;
            double stressIX = 0;
            double stressLimitIX = 0;
            double stressRatioIX = 0;
            double stressIY = 0;
            double stressLimitIY = 0;
            double stressRatioIY = 0;
            bool hasTransoms = false;
            foreach (var edge in wireframe.Edges)
            {
                // Null edges and edges with null or empty results are skipped.
                if (edge != null && edge.Static3DResults != null && !edge.Static3DResults.IsEmpty)
                {
                    bool isMullion;
                    // The listed mullion and transom classes decide the group directly. Any other
                    // class falls back to edge.IsMullion, and such an edge never sets hasTransoms.
                    switch (edge.EdgeClass)
                    {
                        // Mullions
                        case EdgeClassEnum.Mullion:
                        case EdgeClassEnum.ExtremeMullion:
                        case EdgeClassEnum.InitialExtremeMullion:
                        case EdgeClassEnum.FinalExtremeMullion:
                        case EdgeClassEnum.AdditionalMullion:
                        case EdgeClassEnum.AngledMullion:
                            isMullion = true;
                            break;

                        // Transoms
                        case EdgeClassEnum.Transom:
                        case EdgeClassEnum.AdditionalTransom:
                        case EdgeClassEnum.FirstAdditionalTransom:
                        case EdgeClassEnum.LastAdditionalTransom:
                        case EdgeClassEnum.ExtremeTransom:
                        case EdgeClassEnum.InitialExtremeTransom:
                            isMullion = false;
                            hasTransoms = true;
                            break;
                        default:
                            isMullion = edge.IsMullion;
                            break;

                    }
                    if (isMullion)
                    {
                        // The comparison is strict, so among edges with equal ratios the first one
                        // met is kept.
                        if (edge.Static3DResults.DisplacementRatioX > mullionDisplacementRatioIX)
                        {
                            mullionDisplacementIX = edge.Static3DResults.DisplacementX;
                            mullionDisplacementLimitIX = edge.Static3DResults.DisplacementLimitX;
                            mullionDisplacementRatioIX = edge.Static3DResults.DisplacementRatioX;
                        }
                        if (edge.Static3DResults.DisplacementRatioY > mullionDisplacementRatioIY)
                        {
                            mullionDisplacementIY = edge.Static3DResults.DisplacementY;
                            mullionDisplacementLimitIY = edge.Static3DResults.DisplacementLimitY;
                            mullionDisplacementRatioIY = edge.Static3DResults.DisplacementRatioY;
                        }
                        if (edge.Static3DResults.StressRatioX > mullionStressRatioIX)
                        {
                            mullionStressIX = edge.Static3DResults.StressX;
                            mullionStressLimitIX = edge.Static3DResults.StressLimitX;
                            mullionStressRatioIX = edge.Static3DResults.StressRatioX;
                        }
                        if (edge.Static3DResults.StressRatioY > mullionStressRatioIY)
                        {
                            mullionStressIY = edge.Static3DResults.StressY;
                            mullionStressLimitIY = edge.Static3DResults.StressLimitY;
                            mullionStressRatioIY = edge.Static3DResults.StressRatioY;
                        }
                    }
                    else
                    {
                        if (edge.Static3DResults.DisplacementRatioX > displacementRatioIX)
                        {
                            displacementIX = edge.Static3DResults.DisplacementX;
                            displacementLimitIX = edge.Static3DResults.DisplacementLimitX;
                            displacementRatioIX = edge.Static3DResults.DisplacementRatioX;
                        }
                        if (edge.Static3DResults.DisplacementRatioY > displacementRatioIY)
                        {
                            displacementIY = edge.Static3DResults.DisplacementY;
                            displacementLimitIY = edge.Static3DResults.DisplacementLimitY;
                            displacementRatioIY = edge.Static3DResults.DisplacementRatioY;
                        }
                        if (edge.Static3DResults.StressRatioX > stressRatioIX)
                        {
                            stressIX = edge.Static3DResults.StressX;
                            stressLimitIX = edge.Static3DResults.StressLimitX;
                            stressRatioIX = edge.Static3DResults.StressRatioX;
                        }
                        if (edge.Static3DResults.StressRatioY > stressRatioIY)
                        {
                            stressIY = edge.Static3DResults.StressY;
                            stressLimitIY = edge.Static3DResults.StressLimitY;
                            stressRatioIY = edge.Static3DResults.StressRatioY;
                        }
                    }
                }
            }

            // The mullion entry is always added and holds stress IX and displacement IX.
            var mullionList = new List<Static3DResults>();
            mullionList.Add(new Static3DResults() { Type = Static3DResults.ResultType.StressIX, Units = " [MPa]", Value = mullionStressIX, Limit = mullionStressLimitIX, Ratio = mullionStressRatioIX });
            mullionList.Add(new Static3DResults() { Type = Static3DResults.ResultType.DisplacementIX, Units = " [mm]", Value = mullionDisplacementIX, Limit = mullionDisplacementLimitIX, Ratio = mullionDisplacementRatioIX });
            result.Add(new Tuple<Static3DBeamType, List<Static3DResults>>(Static3DBeamType.MULLION, mullionList));

            // The transom entry, with all four quantities, is left out only for a fixed frame in
            // which no edge had a listed transom class.
            if (!fixedFrame || hasTransoms)
            {
                var transomList = new List<Static3DResults>();
                transomList.Add(new Static3DResults() { Type = Static3DResults.ResultType.StressIX, Units = " [MPa]", Value = stressIX, Limit = stressLimitIX, Ratio = stressRatioIX });
                transomList.Add(new Static3DResults() { Type = Static3DResults.ResultType.StressIY, Units = " [MPa]", Value = stressIY, Limit = stressLimitIY, Ratio = stressRatioIY });
                transomList.Add(new Static3DResults() { Type = Static3DResults.ResultType.DisplacementIX, Units = " [mm]", Value = displacementIX, Limit = displacementLimitIX, Ratio = displacementRatioIX });
                transomList.Add(new Static3DResults() { Type = Static3DResults.ResultType.DisplacementIY, Units = " [mm]", Value = displacementIY, Limit = displacementLimitIY, Ratio = displacementRatioIY });
                result.Add(new Tuple<Static3DBeamType, List<Static3DResults>>(Static3DBeamType.TRANSOM, transomList));
            }
            return result;
        }

        /// <summary>
        /// Por cada edge de la estructura
        ///  -> Establecer su material
        /// </summary>
        public static void ColorEdges(WireframeModel wireframe)
        {
            // Nothing is coloured while a static calculation is still required, so edges keep
            // whatever material they had.
            if (wireframe.StaticCalcRequired)
            {
                return;
            }

            // Edges are reached through covering faces, so an edge shared by two faces is set
            // twice with the same material, and an edge on no covering face is not coloured here.
            foreach (var face in wireframe.CoveringFaces)
            {
                foreach (var edge in face.Edges)
                {
                    if (edge != null &&
                        edge.Static3DResults != null &&
                        !edge.Static3DResults.IsEmpty)
                    {
                        // OK maps to _matCorrect, NeedsProfileIncreaseAndReinforcement to
                        // _matWarning and NeedsProfileIncrease to _matNotCorrect. NotCalculated
                        // and any other status leave the material unchanged.
                        switch (edge.Static3DResults.ValidationStatus)
                        {
                            case Static3DEdgeValidationStatus.OK:
                                edge.SceneEdge.SetMaterial(_matCorrect);
                                break;
                            case Static3DEdgeValidationStatus.NeedsProfileIncreaseAndReinforcement:
                                edge.SceneEdge.SetMaterial(_matWarning);
                                break;
                            case Static3DEdgeValidationStatus.NeedsProfileIncrease:
                                edge.SceneEdge.SetMaterial(_matNotCorrect);
                                break;
                            case Static3DEdgeValidationStatus.NotCalculated:
                            default:
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Supports

        /// <summary>
        /// Assigns each support to one covering face and appends a (support, node, face) entry to
        /// supportsNodesAndFaces. When changeSupportsForZReaction is set, it also replaces supports
        /// whose Rotation differs from their face's normal with copies built on that normal, in
        /// both lists. A support whose vertex touches no covering face is left out of
        /// supportsNodesAndFaces and never changed.
        /// </summary>
        private static void PrepareSupportsForReactions(bool changeSupportsForZReaction,
                                                    ref List<Tuple<TelterelStaticSupportProperties, int>> supportsAndNodes,
                                                    ref List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>> supportsNodesAndFaces)
        {
            //Decidimos diferenciar los apoyos en base a cada fachada en la que se encuentran
            Dictionary<WireframeCoveringFace, List<Tuple<TelterelStaticSupportProperties, int>>> supportsPerFace =
                                                                      new Dictionary<WireframeCoveringFace, List<Tuple<TelterelStaticSupportProperties, int>>>();
            foreach (var support in supportsAndNodes)
            {
                List<WireframeCoveringFace> coveringFaces = new List<WireframeCoveringFace>();

                // Covering faces are collected without duplicates, in the order the vertex lists
                // its faces.
                foreach (var node in support.Item1.Vertex.Faces)
                {
                    if (!coveringFaces.Contains(node.CoveringFace))
                    {
                        coveringFaces.Add(node.CoveringFace);
                    }
                }

                if (coveringFaces.Count != 0)
                {
                    bool sortedNodeFace = false;
                    // A support joins the first of its faces that already has a group; only when
                    // none does is a new group started under its first face. Either way it is
                    // recorded once.
                    foreach (var faceKey in coveringFaces)
                    {
                        if (supportsPerFace.ContainsKey(faceKey))
                        {
                            supportsPerFace[faceKey].Add(support);
                            supportsNodesAndFaces.Add(new Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>(support.Item1, support.Item2, faceKey));
                            sortedNodeFace = true;
                            break;
                        }
                    }
                    if (!sortedNodeFace)
                    {
                        supportsPerFace.Add(coveringFaces.First(), new List<Tuple<TelterelStaticSupportProperties, int>>() { support });
                        supportsNodesAndFaces.Add(new Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>(support.Item1, support.Item2, coveringFaces.First()));
                    }
                }
            }

            if (changeSupportsForZReaction)
            {
                foreach (var facadeWithSupports in supportsPerFace)
                {
                    // The normal is b × a, normalised. For a face with TopLeft (0,0,1), BottomLeft
                    // (0,0,0) and BottomRight (1,0,0), a is (0,0,-1), b is (-1,0,0) and the normal
                    // is (0,-1,0).
                    Vect3 a = facadeWithSupports.Key.BottomLeft - facadeWithSupports.Key.TopLeft;
                    Vect3 b = facadeWithSupports.Key.BottomLeft - facadeWithSupports.Key.BottomRight;
                    Vect3 faceNormal = b.Cross(a).Normalized;

                    foreach (var support in facadeWithSupports.Value)
                    {
                        Vect3 sup = support.Item1.Rotation;
                        // Rotation is compared with the normal as a vector, with a tolerance of
                        // 1e-5 on the length of their difference; an already aligned support is
                        // left as it is.
                        if ((faceNormal - sup).Length >= 0.00001)
                        {
                            // IndexOf matches the tuple by its items and FindIndex matches the
                            // entry holding the same support properties, so both lists get the new
                            // entry at the original's position.
                            int indexInSup = supportsAndNodes.IndexOf(support);
                            int indexInSupFace = supportsNodesAndFaces.FindIndex(x => x.Item1 == support.Item1);
                            // The copy is built from the same vertex, Translate and Type, with
                            // faceNormal as its second argument and false as its last.
                            supportsAndNodes[indexInSup] = new Tuple<TelterelStaticSupportProperties, int>(
                                                                     new TelterelStaticSupportProperties(support.Item1.Vertex, faceNormal, support.Item1.Translate, support.Item1.Type, false),
                                                                     support.Item2);

                            supportsNodesAndFaces[indexInSupFace] = new Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>(supportsAndNodes[indexInSup].Item1, support.Item2, supportsNodesAndFaces[indexInSupFace].Item3);
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// Maps the support's point (its vertex moved by Translate) and the face's top-left corner
        /// with the face's Transform3Dto2D and returns only the absolute difference of their y
        /// coordinates.
        /// </summary>
        private static double GetSupportDistance(TelterelStaticSupportProperties sup, WireframeCoveringFace face)
        {
            Vect3 supVertRotated = face.Transform3Dto2D.AffineTransform(sup.Vertex.Coords + sup.Translate);
            Vect3 topLeftOfFace = face.Transform3Dto2D.AffineTransform(face.TopLeft);
            return Math.Abs(supVertRotated.y - topLeftOfFace.y);
        }


        /// <summary>
        /// Sorts supports by GetSupportDistance and cuts them into rows, each paired with the
        /// distance of its first support; an empty input gives an empty list.
        /// </summary>
        private static List<Tuple<List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>, double>> GetSupportRows(List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>> supports)
        {
            List<Tuple<List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>, double>> result = new List<Tuple<List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>, double>>();

            // Each distance is measured on the support's own face, so supports of different faces
            // can share a row. OrderBy is stable, so equal distances keep their input order.
            var orderedItems = supports.Select(x => new Tuple<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>, double>(x, GetSupportDistance(x.Item1, x.Item3))).OrderBy(x => x.Item2);
            double last = double.MinValue;
            foreach (var sup in orderedItems)
            {
                // A new row starts when a distance is more than 0.1 from the row's first distance,
                // not from the previous support: 0.00, 0.08, 0.15, 0.30 give rows starting at 0.00
                // (with 0.08), 0.15 and 0.30. Starting last at double.MinValue makes the first
                // support always open a row, so result.Last() is never called on an empty list.
                if (Math.Abs(sup.Item2 - last) > 1E-01)
                {
                    last = sup.Item2;
                    result.Add(new Tuple<List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>, double>(new List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>(), last));
                }
                result.Last().Item1.Add(sup.Item1);

            }
            return result;
        }

        #endregion
    }
}
