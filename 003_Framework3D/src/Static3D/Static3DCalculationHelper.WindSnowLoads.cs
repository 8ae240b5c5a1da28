/*
 * Derives wind and snow zone loads for each covering face of a wireframe, stores them in the
 * model's wind/snow results, and reads support reactions back from the facade solver.
 * CalculateWindSnowLoad resets the model's wind/snow state and then fills it for each face. The
 * zones come from manual entries, from a stored zone table, or from roof or facade calculations.
 * GetSelectedWorstWindLoad and GetWorstZoneName pick the zone with the largest force magnitude.
 * ApplyWindSnowLoads passes per-face load lists of the stored kind to AddPanelLoads. ReadReactions
 * runs after a solver calculation and writes per-support and per-row reaction envelopes into
 * model.Reactions.
 */
using FacadeSystem;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ClimaticRoofSystem;
using WindLoad;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        /// <summary>
        /// Reads reactions from the calculation results, turns them to model node data
        /// To be called after the calculation has been done
        /// Updates the model reaction count property as well
        /// </summary>
        /// <param name="facadeSystem">Calculation object</param>
        /// <param name="model">Static3D state object</param>
        /// <param name="supportsNodesAndFaces">List of supports with node ids that we want to read the reactions for</param>
        /// <param name="readZAxis">Do read the X and Y axes or only the Z?</param>
        /// <param name="error"></param>
        /// <returns></returns>
        private static bool ReadReactions(FacadeSystemWrapper facadeSystem,
            Static3DModel model, List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>> supportsNodesAndFaces, bool readZAxis, out Static3DError error)
        {
            // Left null on every successful path, so callers only see an error when false is
            // returned.
            error = null;

            // Group by faces
            var facesAndSupports =
                new Dictionary<WireframeCoveringFace, List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>>();
            // Builds one list per covering face (Item3) in input order, so each face's reactions
            // can be collected into a single reaction-face entry.
            foreach (var support in supportsNodesAndFaces)
            {
                if (!facesAndSupports.ContainsKey(support.Item3))
                {
                    facesAndSupports.Add(support.Item3, new List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>());
                }
                facesAndSupports[support.Item3].Add(support);
            }

            // Loop faces
            foreach (var keyVal in facesAndSupports)
            {
                // Search for face reaction, add a new one if missing
                var reactionFace = model.Reactions.FirstOrDefault(x => x.Face == keyVal.Key);
                // An existing reaction face is reused, so a second call, such as one reading the
                // other axes, fills the same objects instead of adding duplicates.
                if (reactionFace == null)
                {
                    reactionFace = new Static3DReactionsFace(keyVal.Key);
                    model.Reactions.Add(reactionFace);
                }

                // Ordered lists of supports
                var supportRows = GetSupportRows(keyVal.Value);

                // Each row pairs its supports (Item1) with a distance (Item2); existing rows are
                // matched by exact equality of that distance.
                foreach (var row in supportRows)
                {
                    var reactionRow = reactionFace.Reactions.FirstOrDefault(x => x.Distance == row.Item2);
                    if (reactionRow == null)
                    {
                        reactionRow = new Static3DReactionsRow(row.Item2);
                        reactionFace.Reactions.Add(reactionRow);
                    }
                    // Reference in ABS for the row
                    var rowRefPoint = row.Item1.First().Item3.BottomLeft;

                    // Supports are visited by the x offset of their face's bottom-right corner
                    // from the row reference point; OrderBy is stable, so equal keys keep the
                    // order GetSupportRows gave.
                    foreach (var sup in row.Item1.OrderBy(x => (x.Item3.BottomRight - rowRefPoint).x))
                    {
                        // The absolute support position is vertex coordinates plus the support's
                        // translation, and it is the exact-equality key for finding an existing
                        // support entry.
                        var pos = sup.Item1.Vertex.Coords + sup.Item1.Translate;
                        var reactionSup = reactionRow.Supports.FirstOrDefault(x => x.Position == pos);
                        if (reactionSup == null)
                        {
                            reactionSup = new Static3DReactionsSupport(pos, sup.Item1.Type);
                            reactionRow.Supports.Add(reactionSup);
                        }

                        Vect3 min, max;
                        min = max = new Vect3();
                        // The solver fills the minimum and maximum reaction components for node id
                        // Item2; both vectors start at zero before the call.
                        facadeSystem.GetResultReaction(sup.Item2,
                            ref min.x, ref min.y, ref min.z,
                            ref max.x, ref max.y, ref max.z);

                        // Only log if the result is not good
                        if (!Validate(facadeSystem, sup.Item1.Vertex, out error))
                        {
                            // Stops at the first invalid result with Validate's error; supports,
                            // rows and faces already written to the model stay there.
                            return false; // safety first
                        }

                        // Only 1 axis should be read in some cases
                        if (readZAxis)
                        {
                            // Only the z components are touched here, so x and y values from an
                            // earlier call with readZAxis false are kept.
                            reactionSup.ReactionMin.z = min.z;
                            reactionSup.ReactionMax.z = max.z;
                            
                            // The row envelope only widens: each support can lower the row minimum
                            // or raise the row maximum, and values from an earlier call on the
                            // same row are kept.
                            reactionRow.ReactionMin.z = Math.Min(reactionRow.ReactionMin.z, min.z);
                            reactionRow.ReactionMax.z = Math.Max(reactionRow.ReactionMax.z, max.z);
                        }
                        else
                        {
                            // The x and y components are read together, and z is left as it was.
                            reactionSup.ReactionMin.x = min.x;
                            reactionSup.ReactionMax.x = max.x;
                            reactionSup.ReactionMin.y = min.y;
                            reactionSup.ReactionMax.y = max.y;

                            reactionRow.ReactionMin.x = Math.Min(reactionRow.ReactionMin.x, min.x);
                            reactionRow.ReactionMax.x = Math.Max(reactionRow.ReactionMax.x, max.x);
                            reactionRow.ReactionMin.y = Math.Min(reactionRow.ReactionMin.y, min.y);
                            reactionRow.ReactionMax.y = Math.Max(reactionRow.ReactionMax.y, max.y);
                        }
                    }
                }
            }
            // True means every support in every group passed validation.
            return true;
        }

        /// <summary>
        /// Returns the signed force of the zone with the largest magnitude among the zones assigned
        /// to the result faces. It falls back to the model default when there are no results, when
        /// any face has no zone, or when a zone name is missing from that face's loads. Example:
        /// zones at -0.8 and 0.6 give -0.8.
        /// </summary>
        public static double GetSelectedWorstWindLoad(Static3DModel model)
        {
            if (model.WindSnowCalcResults == null)
            {
                return model.WindLoadWorstPressureOrDefault;
            }

            // Holds the distinct zone names of one covering face; it is cleared after each face so
            // names don't carry over.
            var windZonesAux = new List<string>();
            Static3DWindZoneResult worstWindZone = null;
            foreach (var face in model.WindSnowCalcResults.faceIDs)
            {
                foreach (var wireframeFace in face.Key.Faces)
                {
                    if (string.IsNullOrEmpty(wireframeFace.WindZone))
                    {
                        // A single face without a zone makes the whole search fall back to the
                        // default.
                        return model.WindLoadWorstPressureOrDefault;
                    }

                    if (!windZonesAux.Contains(wireframeFace.WindZone))
                    {
                        windZonesAux.Add(wireframeFace.WindZone);
                    }
                }

                // Empty only when the covering face has no wireframe faces, and then the face is
                // skipped.
                if (windZonesAux.Count != 0)
                {
                    // First throws InvalidOperationException if no stored panel loads carry this
                    // face id.
                    var panelLoads = model.WindSnowCalcResults.WindSnowLoads.First(x => x.FaceID == face.Value).WindLoads;

                    foreach (var panelFaceZone in windZonesAux)
                    {
                        var zone = panelLoads.FirstOrDefault(x => x.FullName == panelFaceZone);
                        if (zone == null)
                        {
                            return model.WindLoadWorstPressureOrDefault;
                        }
                        // Strict comparison, so on equal magnitudes the zone found first is kept.
                        if (worstWindZone == null || Math.Abs(worstWindZone.Force) < Math.Abs(zone.Force))
                        {
                            worstWindZone = zone;
                        }
                    }
                    windZonesAux.Clear();
                }
            }

            // worstWindZone is still null when no face contributed a zone.
            return worstWindZone?.Force ?? model.WindLoadWorstPressureOrDefault;
        }

        /// <summary>
        /// Public entry point; it never records the per-face worst-zone load case.
        /// </summary>
        public static bool CalculateWindSnowLoad(WireframeModel wireframe, Static3DModel model, out Static3DError error)
        {
            return CalculateWindSnowLoad(wireframe, model, false, out error);
        }

        /// <summary>
        /// Rebuilds all wind and snow results for the wireframe. With settingWorstZone true, it
        /// also adds the load case of each face's default or worst zone to the used load cases.
        /// </summary>
        private static bool CalculateWindSnowLoad(WireframeModel wireframe, Static3DModel model, bool settingWorstZone, out Static3DError error)
        {
            error = null;

            // The reset happens first, so any early return leaves empty results rather than stale
            // ones.
            model.SetWindLoadZones(new List<Static3DWindZoneResult>());
            model.SnowLoadPressure = 0;
            model.WindSnowCalcResults = new Static3DWindSnowResults();

            var windAndSnowZones = new List<Static3DWindZoneResult>();
            var worstWindZone = new Dictionary<string, int>();

            // Get faces wireforcecovering instance and wireframe name that are on the wireframe.
            var wireframeCoveringFacesAndFramesNames = new List<Tuple<WireframeCoveringFace, List<string>>>();
            // Fills the face-to-id map and, for each covering face, the zone names of its frames;
            // these are later used to decide whether a load case is actually used.
            GetFaces(wireframe, ref model.WindSnowCalcResults.faceIDs, ref wireframeCoveringFacesAndFramesNames);

            // Having no faces counts as success; WindSnowCalcRequired is not cleared on this path.
            if (model.WindSnowCalcResults.faceIDs.Count == 0)
            {
                return true;
            }

            double zonePressureValue = 0;

            var res = new H_WindLoadResultSerializerWrapper(model.WindSnowResults);

            // Either calculated zone results or a manual entry must exist, otherwise error 506 is
            // raised with no face attached.
            if (!res.IsInitialized() && !res.IsManualEntry())
            {
                error = new Static3DError(null, new ObjectId(0), 506,null);
                return false;
            }

            var panelCount = 0;
            foreach (var face in model.WindSnowCalcResults.faceIDs)
            {
                List<Tuple<int, double>> windLoads = null;
                List<Tuple<int, double>> snowLoads = null;
                var windZones = new List<Static3DWindZoneResult>();

                // Manual path: the same manually entered zones and snow pressure are applied to
                // every face.
                if (res.IsManualEntry())
                {
                    snowLoads = new List<Tuple<int, double>>();
                    var zones = res.GetWindManual();
                    var worstWindZoneIndex = windZones.Count;
                    foreach (var zone in zones)
                    {
                        // Zones with a pressure within 1e-5 of zero are dropped.
                        if (Math.Abs(zone.Item2) < 0.00001)
                        {
                            continue;
                        }

                        // Manual zones are rounded to two decimals and all share the
                        // SWFT_LEFT_NEGATIVE_WIND load case with side 0.
                        zonePressureValue = Math.Round(zone.Item2, 2);
                        windZones.Add(new Static3DWindZoneResult(zone.Item1, zonePressureValue, SWFT_LEFT_NEGATIVE_WIND, 0, new List<WireframeCoveringFace> { face.Key }));
                        if (zonePressureValue > windZones[worstWindZoneIndex].Force)
                        {
                            worstWindZoneIndex = windZones.Count - 1;
                        }
                    }

                    // Update repetition count
                    var groups = new List<List<Static3DWindZoneResult>>();
                    // Collects zones sharing a full name into groups. Example: names A, B, A, A
                    // give one group holding the three A zones, and B is left alone. Later indices
                    // are skipped because their name is already in a group.
                    for (var i = 0; i < windZones.Count; i++)
                    {
                        var zoneA = windZones[i];
                        if (!groups.Any(x => x.Any(y => y.FullName == zoneA.FullName)))
                        {
                            var first = false;
                            for (var j = i + 1; j < windZones.Count; j++)
                            {
                                // Loop all, get the first, and all other matches that follow
                                var zoneB = windZones[j];
                                if (zoneA.FullName == zoneB.FullName)
                                {
                                    if (first)
                                    {
                                        groups.Last().Add(zoneB);
                                    }
                                    else
                                    {
                                        first = true;
                                        groups.Add(new List<Static3DWindZoneResult>
                                                   {
                                                       zoneA,
                                                       zoneB
                                                   });
                                    }
                                }
                            }
                        }
                    }
                    foreach (var zoneList in groups)
                    {
                        var i = 0;
                        // Prefix increment numbers the group members from 1, so the example above
                        // becomes "A (1)", "A (2)", "A (3)".
                        zoneList.ForEach(x => x.UpdateName(x.Name + " (" + ++i + ")"));
                    }

                    // A face with no usable manual zones still gets one unnamed zero-force zone,
                    // but no load case is marked as used for it.
                    if (windZones.Count == 0)
                    {
                        windZones.Add(new Static3DWindZoneResult(string.Empty, 0, 0, 0, new List<WireframeCoveringFace> { face.Key }));
                    }
                    else
                    {
                        model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_NEGATIVE_WIND);
                    }

                    // Manual snow is only recorded when it is non-zero; SnowLoadPressure is then
                    // overwritten for each face with the same rounded value.
                    zonePressureValue = res.GetSnowManual();
                    if (Math.Abs(zonePressureValue) > 0.00001)
                    {
                        snowLoads.Add(new Tuple<int, double>(SWFT_LEFT_NEGATIVE_SNOW, zonePressureValue));
                        model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_NEGATIVE_SNOW);
                        model.SnowLoadPressure = Math.Round(zonePressureValue, 2);
                    }
                }
                else
                {
                    // Calculated path: the face's tilt decides between the zone table, the roof
                    // calculation and the facade calculation.
                    var isRoofPanel = IsRoofPanel(face.Key);

                    // Decides later whether a negative snow extreme may be kept with its sign.
                    var valueWithSign = res.IsCalculatedForFramework3D();
                    model.WindSnowCalcResults.FranceSpecialCase = res.IsFranceSelected();

                    // Non-roof faces read the stored zone table unless the France special case
                    // applies; under the FD DTU norm the table is read even in the France case.
                    if (!isRoofPanel && (!model.WindSnowCalcResults.FranceSpecialCase || model.WindLoadNorm == Static3DWindLoadNorm.FD_DTU_365_P3_2010_10))
                    {
                        windLoads = new List<Tuple<int, double>>();
                        foreach (var zone in res.GetWindZones())
                        {
                            int loadCase;
                            // Sides 1 to 4 map to left, front, right and back, and the sign of the
                            // pressure picks the positive or negative case. Any other side throws.
                            switch (zone.Item1)
                            {
                                case 1:
                                    loadCase = zone.Item3 >= 0 ? SWFT_LEFT_POSITIVE_WIND : SWFT_LEFT_NEGATIVE_WIND;
                                    break;
                                case 2:
                                    loadCase = zone.Item3 >= 0 ? SWFT_FRONT_POSITIVE_WIND : SWFT_FRONT_NEGATIVE_WIND;
                                    break;
                                case 3:
                                    loadCase = zone.Item3 >= 0 ? SWFT_RIGHT_POSITIVE_WIND : SWFT_RIGHT_NEGATIVE_WIND;
                                    break;
                                case 4:
                                    loadCase = zone.Item3 >= 0 ? SWFT_BACK_POSITIVE_WIND : SWFT_BACK_NEGATIVE_WIND;
                                    break;
                                default:
                                    Debug.Assert(false);
                                    throw new InvalidOperationException("CalculateWindSnowLoad");
                            }

                            // Looks for a zone with the same name on the opposite side (sides
                            // differing by two: 1 and 3, or 2 and 4). Example: A at -0.5 on side 1
                            // is replaced by A at -0.9 on side 3, but A at -0.3 there is skipped.
                            var savedZone = windZones.FirstOrDefault(x => (zone.Item1 == x.Side - 2 || zone.Item1 - 2 == x.Side) && zone.Item2.Equals(x.Name));
                            if (savedZone != null)
                            {
                                if (Math.Abs(savedZone.Force) >= Math.Abs(zone.Item3))
                                {
                                    continue;
                                }

                                windZones.Remove(savedZone);
                                // Drops the replaced zone's worst-zone entry so the dictionary
                                // follows the replacement.
                                if (worstWindZone.ContainsKey(savedZone.FullName))
                                {
                                    worstWindZone.Remove(savedZone.FullName);
                                }
                            }

                            savedZone = new Static3DWindZoneResult(zone.Item2, zone.Item3, loadCase, zone.Item1, new List<WireframeCoveringFace> { face.Key });
                            windZones.Add(savedZone);
                            // A load case is marked as used only when this face's frames list the
                            // zone's full name.
                            if (wireframeCoveringFacesAndFramesNames.Count(x => x.Item1 == face.Key && x.Item2.Contains(savedZone.FullName)) > 0) // Add it if it has this zone and it is possible
                            {
                                model.WindSnowCalcResults.UsedLoadCases.Add(loadCase);
                            }

                            // Only the first load case seen for a name is kept per name.
                            if (settingWorstZone && !worstWindZone.ContainsKey(savedZone.FullName))
                            {
                                worstWindZone.Add(savedZone.FullName, loadCase);
                            }
                        }
                    }

                    // If it is on the roof, get wind and snow loads, otherwise only wind loads
                    if (isRoofPanel || model.WindSnowCalcResults.FranceSpecialCase)
                    {
                        // Roofs get wind and snow from CalculateRoof; France-case facades get wind
                        // only. In both cases windLoads is replaced by the output, while zones
                        // already added from the table stay in windZones.
                        if (isRoofPanel)
                        {
                            if (!CalculateRoof(face.Key, model, out windLoads, out snowLoads, out error))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (!CalculateFacade(face.Key, model, out windLoads, out error))
                            {
                                return false;
                            }
                        }

                        // When the France norm is used the zone identificator is a name and not a number.
                        if (windLoads.Count == 1 && model.WindSnowCalcResults.FranceSpecialCase && model.WindLoadNorm == Static3DWindLoadNorm.FD_DTU_365_P3_2010_10)
                        {
                            // A single FD DTU load becomes a zone named by the norm, becomes the
                            // default zone, and is placed first in the list.
                            model.WindSnowCalcResults.DefaultWindZone = "FD DTU";
                            windZones.Insert(0, new Static3DWindZoneResult("FD DTU", windLoads[0].Item2, windLoads[0].Item1, 0, new List<WireframeCoveringFace> { face.Key }));
                        }
                        else
                        {
                            // panelCount is not reset per face, so names continue across faces.
                            // Example: two loads on the first face give "1" and "2", and the next
                            // face starts at "3".
                            foreach (var zone in windLoads)
                            {
                                windZones.Add(new Static3DWindZoneResult((++panelCount).ToString(), zone.Item2, zone.Item1, 0, new List<WireframeCoveringFace> { face.Key }));
                            }
                        }

                        if (snowLoads != null)
                        {
                            // Seeded with the current model value, so the extremes carry over from
                            // earlier faces. Example: min -0.3 and max 0.2 give -0.3 when
                            // valueWithSign is true, otherwise 0.2.
                            double minLoad = model.SnowLoadPressure, maxLoad = model.SnowLoadPressure;

                            foreach (var load in snowLoads)
                            {
                                minLoad = Math.Min(minLoad, load.Item2);
                                maxLoad = Math.Max(maxLoad, load.Item2);
                            }

                            model.SnowLoadPressure = Math.Round(Math.Abs(minLoad) > Math.Abs(maxLoad) & valueWithSign ? minLoad : maxLoad, 2);
                        }
                    }
                }

                windAndSnowZones.AddRange(windZones);
                // Stores this face's zones and snow loads under its id; snowLoads stays null for
                // facades on the calculated path.
                model.WindSnowCalcResults.WindSnowLoads.Add(new Static3DWindSnowResults.PanelLoads { WindLoads = windZones, Snowloads = snowLoads ,FaceID = face.Value});

                // Uses the default zone name if one is set, otherwise the worst zone of this face.
                // Its load case is added only if it was recorded in worstWindZone.
                if (settingWorstZone && worstWindZone.Count > 0)
                {
                    var defaultZone = model.WindSnowCalcResults.DefaultWindZone;
                    if (string.IsNullOrEmpty(defaultZone))
                    {
                        defaultZone = GetWorstZoneName(windZones);
                    }

                    int loadCase;
                    if (worstWindZone.TryGetValue(defaultZone, out loadCase))
                    {
                        model.WindSnowCalcResults.UsedLoadCases.Add(loadCase);
                    }
                }
            }

            // Adds the first manual zone's load case if it is not already used and some wireframe
            // face is assigned to a manual zone name.
            if (model.WindLoadZonesManual.Count > 0 &&
                !model.WindSnowCalcResults.UsedLoadCases.Contains(model.WindLoadZonesManual[0].LoadCaseId) &&
                wireframe.Faces.FirstOrDefault(x => model.WindLoadZonesManual.FirstOrDefault(y => y.FullName.Equals(x.WindZone)) != null) != null)
            {
               model.WindSnowCalcResults.UsedLoadCases.Add(model.WindLoadZonesManual[0].LoadCaseId);
            }

            // The zones of all faces are published together only after every face succeeded.
            model.SetWindLoadZones(windAndSnowZones);

            // Cleared only after a full successful run, so any failure leaves the recalculation
            // pending.
            wireframe.WindSnowCalcRequired = false;

            return true;
        }

        /// <summary>
        /// Returns the full name of the zone whose force has the larger magnitude, keeping its sign
        /// in the comparison. Example: forces -1.2 and 0.7 pick the -1.2 zone. On equal magnitudes
        /// the maximum wins, and on repeated values the first zone wins.
        /// </summary>
        private static string GetWorstZoneName(List<Static3DWindZoneResult> zones)
        {
            if (zones.Count == 0)
            {
                return string.Empty;
            }

            Static3DWindZoneResult minZone = null, maxZone = null;
            double min = double.MaxValue, max = double.MinValue;
            foreach (var zone in zones)
            {
                if (min > zone.Force)
                {
                    minZone = zone;
                    min = zone.Force;
                }
                if (max < zone.Force)
                {
                    maxZone = zone;
                    max = zone.Force;
                }
            }

            return Math.Abs(min) > Math.Abs(max) ? minZone.FullName : maxZone.FullName;
        }

        /// <summary>
        /// For each face's loads, adds the face's wind zones plus the shared manual zones to the
        /// solver through AddPanelLoads. When snowLoad is false, an empty snow list is passed
        /// instead of the stored one. loadIdCounter is passed by reference across faces, and the
        /// method stops at the first failure.
        /// </summary>
        private static bool ApplyWindSnowLoads(FacadeSystemWrapper facadeSystem,
            Dictionary<int, Dictionary<WireframeFace, int>> panelsOnCoveringFaces, bool snowLoad, bool setOppositeDirection,
            IReadOnlyList<Static3DWindZoneResult> manualZones, List<Static3DWindSnowResults.PanelLoads> loads,
            ref int loadIdCounter, out Static3DError error)
        {
            error = null;

            var snowLoads = new List<Tuple<int, double>>();
            foreach (var zoneLoad in loads)
            {
                if (snowLoad)
                {
                    snowLoads = zoneLoad.Snowloads;
                }

                // Copied so that appending the manual zones leaves the stored per-face list
                // unchanged.
                var zones = new List<Static3DWindZoneResult>(zoneLoad.WindLoads);
                zones.AddRange(manualZones);

                if (!AddPanelLoads(facadeSystem, panelsOnCoveringFaces, zones, snowLoads, zoneLoad.FaceID, setOppositeDirection, ref loadIdCounter, out error))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the face normal from its left and bottom edges and measures its angle to the Z
        /// axis. Any face that is not vertical within 1e-5 radians counts as roof, flat ones
        /// included. Example: a wall's normal is horizontal, so the angle is pi/2 and the result is
        /// false.
        /// </summary>
        private static bool IsRoofPanel(WireframeCoveringFace coveringFace)
        {
            var vecA = coveringFace.BottomLeft - coveringFace.TopLeft;
            var vecB = coveringFace.BottomLeft - coveringFace.BottomRight;
            var normal = vecB.Cross(vecA).Normalized;
            var vecY = new Vect3(0, 0, 1);
            var crossProd = Vect3.Cross(normal, vecY);
            var dotProd = Vect3.Dot(normal, vecY);
            var angle = Math.Atan2(crossProd.Length, dotProd);
            // Check if the angle between panel normal and Z axis is not perpendicular
            return Math.Abs(Math.Abs(angle) - Math.PI / 2) > 0.00001;
        }

        /// <summary>
        /// Sets up the France climatic calculation from the model and the face's length and depth,
        /// with the model dimensions and altitude scaled by 1000. It returns one
        /// SWFT_LEFT_NEGATIVE_WIND load, the window pressure for direction 0, or error 500.
        /// </summary>
        private static bool CalculateFacade(WireframeCoveringFace face, Static3DModel model, out List<Tuple<int, double>> windLoads, out Static3DError error)
        {
            windLoads = new List<Tuple<int, double>>();
            error = null;

            var ecs = new ClimaticRoofFranceECSystemWrapper(model.WindLoadNorm == Static3DWindLoadNorm.FD_DTU_365_P3_2010_10);
            ecs.SetAltitude(model.Altitude * 1000);
            var facadeLength = (face.BottomLeft - face.BottomRight).Length;
            var depth = (face.BottomLeft - face.TopLeft).Length;
            ecs.SetLengthBuildinig(facadeLength);
            ecs.AddRoofPlane(1, model.Depth * 1000, depth);
            ecs.SetHeightBuildinig(model.HighestPoint * 1000);
            ecs.SetTerrainCategoryWind(IdToTerrainCategory(model.TerrainId));
            ecs.SetZoneWind(IdToWindZone(model.WindZoneId));
            // The snow zone stays at its default unless TryIdToSnowZone assigns it.
            var snowZone = default(FranceECSnowZone);
            TryIdToSnowZone(model.SnowZoneId, ref snowZone);
            ecs.SetZoneSnow(snowZone);

            if (!ecs.Calculate())
            {
                error = new Static3DError(face, new ObjectId(0), 500, null);
                return false;
            }

            windLoads.Add(new Tuple<int, double>(SWFT_LEFT_NEGATIVE_WIND, ecs.GetResultsWindowPressure(WindDirection.Direction0)));
            // HasError is checked after the result is read; the list is cleared so a failure never
            // returns a load.
            if (ecs.HasError)
            {
                windLoads.Clear();
                error = new Static3DError(face, new ObjectId(0), 500, null);
                return false;
            }
            // The load case is marked as used only after a valid result.
            model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_NEGATIVE_WIND);
            return true;
        }
    }
}
