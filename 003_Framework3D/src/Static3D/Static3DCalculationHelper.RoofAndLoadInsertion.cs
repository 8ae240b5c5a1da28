/*
 * Computes roof wind and snow loads through the climatic roof wrapper and feeds cladding, dead,
 * point and line loads into the facade system wrapper. CalculateRoof derives the slope dimensions
 * from a covering face's corners and sets the site data from the model through the id translators.
 * It then reduces each direction's zone results, through the result readers and GetWorstValue,
 * into pairs of load case id and value. The inserting methods share one loadIdCounter passed by
 * ref and pre-increment it for every new load, so ids stay unique across calls; after each facade
 * call they run Validate and return false with its error at the first failure. InsertLoadCaseIDs
 * must run before InsertPointAndLineLoads, which looks up the load case ids it recorded.
 */
using ClimaticRoofSystem;
using FacadeSystem;
using GlmSharp;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
        #region Defines

        /// <summary>
        /// Load case ids paired with the values CalculateRoof returns and added to the model's
        /// UsedLoadCases; each side has separate wind and snow ids, so both kinds can be listed
        /// together.
        /// </summary>
        static readonly int SWFT_LEFT_NEGATIVE_WIND = 11;
        static readonly int SWFT_LEFT_NEGATIVE_SNOW = 21;

        static readonly int SWFT_RIGHT_NEGATIVE_WIND = 12;
        static readonly int SWFT_RIGHT_NEGATIVE_SNOW = 22;

        static readonly int SWFT_FRONT_POSITIVE_WIND = 13;

        static readonly int SWFT_FRONT_NEGATIVE_WIND = 14;

        static readonly int SWFT_BACK_POSITIVE_WIND = 15;
        static readonly int SWFT_BACK_NEGATIVE_WIND = 16;

        static readonly int SWFT_FRONT_SNOW = 23;

        static readonly int SWFT_LEFT_POSITIVE_WIND = 17;
        static readonly int SWFT_LEFT_POSITIVE_SNOW = 27;

        static readonly int SWFT_RIGHT_POSITIVE_WIND = 18;
        static readonly int SWFT_RIGHT_POSITIVE_SNOW = 28;

        /// <summary>
        /// Load case id given to every panel self-weight load added by InsertPanelWeight.
        /// </summary>
        private static readonly int LOADCASE_DEAD = 2;

        #endregion

        #region Materials

        /// <summary>
        /// Colour channels are written on a 0–255 scale and divided by 255 to give the 0–1 floats
        /// that vec3 holds.
        /// </summary>
        private static Material _matCorrect = new Material(1, new vec3(46 / 255.0f, 204 / 255.0f, 113 / 255.0f), new vec3(46 / 255.0f, 204 / 255.0f, 113 / 255.0f), 4);
        private static Material _matNotCorrect = new Material(1, new vec3(231 / 255.0f, 76 / 255.0f, 60 / 255.0f), new vec3(231 / 255.0f, 76 / 255.0f, 60 / 255.0f), 4);
        private static Material _matWarning = new Material(1, new vec3(241 / 255.0f, 196 / 255.0f, 15 / 255.0f), new vec3(241 / 255.0f, 196 / 255.0f, 15 / 255.0f), 4);
        private static Material _matBlack = new Material(new vec3(0 / 255.0f, 0 / 255.0f, 0 / 255.0f));

        #endregion

        #region Debug

        public static bool TESTING = false;

        static int? SVG_TH_ID = null; // Variable for debugging - enter id for fixed wall
        static List<string> SVG = new List<string>();
        static List<string> SVG_Faces = new List<string>();
        static List<string> SVG_InnerFaces = new List<string>();

        static double SVG_OffsetX = 300, SVG_OffsetY = 300, SVG_Width = 5000, SVG_Height = 5000;
        #endregion

        #region Calculations

        private class dividingLineGroup
        {
            public Vect2 newStart;
            public Vect2 newEnd;
            public List<Tuple<WireframeFace, WireframeEdge, Vect2, Vect2, int, int>> dividingLines;
            public List<node> nodes;

            public class node
            {
                public List<WireframeVertex> vertices;
                public Vect2 position;
                public bool isRunningThrough;
                public List<dividingLineGroup> linesConnected;

                /// <summary>
                /// Starts a node at a position with no vertices, no connected groups and
                /// isRunningThrough cleared, so callers can append to the lists without null
                /// checks.
                /// </summary>
                public node(Vect2 pos)
                {
                    vertices = new List<WireframeVertex>();
                    position = pos;
                    isRunningThrough = false;
                    linesConnected = new List<dividingLineGroup>();
                }
            }
        }

        /// <summary>
        /// Runs the climatic roof calculation for one covering face. It returns, per load case id,
        /// the worst wind load and, when the model's snow zone id maps to a zone, the worst snow
        /// load. If the calculation or any result read fails, it returns false with both lists
        /// empty and an error tagged with the first sub-face's EditId. On success it adds every
        /// returned load case id to model.WindSnowCalcResults.UsedLoadCases.
        /// </summary>
        static bool CalculateRoof(WireframeCoveringFace face, Static3DModel model, out List<Tuple<int, double>> windLoads, out List<Tuple<int, double>> snowLoads, out Static3DError error)
        {
            // Calculating the roof using ClimaticRoof

            error = null;
            // The constructor flag is true only for one specific wind load norm of the model; any
            // other norm passes false.
            ClimaticRoofSystem.ClimaticRoofFranceECSystemWrapper rs = new ClimaticRoofSystem.ClimaticRoofFranceECSystemWrapper(model.WindLoadNorm == Static3DWindLoadNorm.FD_DTU_365_P3_2010_10);

            // Altitude here, and the highest point below, are both scaled by 1000 before being
            // handed to the wrapper.
            rs.SetAltitude(model.Altitude * 1000);

            // The slope height is the z span of the four corners: for example, corners at z 0, 0,
            // 3 and 3 give height_length 3.
            double height = Math.Max(Math.Max(face.BottomLeft.z, face.BottomRight.z), Math.Max(face.TopLeft.z, face.TopRight.z));
            double bottom_height = Math.Min(Math.Min(face.BottomLeft.z, face.BottomRight.z), Math.Min(face.TopLeft.z, face.TopRight.z));

            /*    Find distance of top edge of face to the closest adjecent corner that is projected down on the NZ-plane,
             *    as well as the distance down
             *    
             *       /_______
             *      / A      
             *     _/       
             *     B
             *     
             *    Find A/B for the slope height, and distance B for the side length.
             *    
             */

            Vect3 longside = face.BottomLeft - face.BottomRight;
            var longside_length = longside.Length;
            var height_length = height - bottom_height;

            // Top-left and bottom-left are flattened onto z = 0, so shortside_length is the
            // horizontal run of the slope. With BottomLeft (0,0,0) and TopLeft (0,4,3) it is 4,
            // while the long side from BottomLeft to BottomRight (10,0,0) is measured in full 3D
            // and is 10.
            var buildingTopCoords = new Vect3(face.TopLeft.x, face.TopLeft.y, 0);
            var buildingBotCoords = new Vect3(face.BottomLeft.x, face.BottomLeft.y, 0);

            longside = buildingTopCoords - buildingBotCoords;

            var shortside_length = longside.Length;

            // Only one roof plane, numbered 1, is added, which is why every result read below asks
            // for plane 1.
            rs.SetLengthBuildinig(longside_length);
            rs.AddRoofPlane(1, shortside_length, height_length);

            rs.SetHeightBuildinig(model.HighestPoint * 1000);

            rs.SetTerrainCategoryWind(IdToTerrainCategory(model.TerrainId));
            rs.SetZoneWind(IdToWindZone(model.WindZoneId));
            // If the snow zone id is unknown, TryIdToSnowZone leaves snow_zone_out at its default,
            // and that default is still passed to the wrapper; hasSnow then suppresses all snow
            // loads in the output.
            FranceECSnowZone snow_zone_out = default(FranceECSnowZone);
            bool hasSnow = TryIdToSnowZone(model.SnowZoneId, ref snow_zone_out);

            rs.SetZoneSnow(snow_zone_out);

            if (!rs.Calculate())
            {
                windLoads = new List<Tuple<int, double>>();
                snowLoads = new List<Tuple<int, double>>();
                error = new Static3DError(face, face.Faces.First().EditId, 0, rs.ErrorCode.ToString());
                return false;
            }

            // There are five slots per kind, indexed in output order. Slots 0 and 3 come from the
            // 90 direction, 1 and 4 from 270, and 2 from 0. For wind, slots 0 and 1 read result
            // type 0 and slots 3 and 4 read type 1. Snow has one reading per direction, so slots
            // 0/3 and 1/4 share a value.
            var windAtProb = new LoadAndCpeCpiValues[5];
            var snowAtProb = new LoadAndCpeCpiValues[5];

            // One scratch list is reused and must be cleared before each read, because the readers
            // append to it and GetWorstValue scans everything in it.
            List<LoadAndCpeCpiValues> loadsCPE_CPI = new List<LoadAndCpeCpiValues>();
            bool resultsRead = true;

            // Wind pos = suction/neg = pression

            loadsCPE_CPI.Clear();
            // &= on bools does not short-circuit, so every read still runs after an earlier
            // failure and resultsRead simply ends false. These five-argument calls read a single
            // result type.
            resultsRead &= GetStaticZoneWindLoadResults(rs, WindDirection.WD_NINETY, 1, 0, loadsCPE_CPI);
            windAtProb[0] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            resultsRead &= GetStaticZoneWindLoadResults(rs, WindDirection.WD_NINETY, 1, 1, loadsCPE_CPI);
            windAtProb[3] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            resultsRead &= GetStaticZoneSnowLoadResults(rs, WindDirection.WD_NINETY, 1, loadsCPE_CPI);
            snowAtProb[0] = snowAtProb[3] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            resultsRead &= GetStaticZoneWindLoadResults(rs, WindDirection.WD_TWO_HUNDRED_SEVENTY, 1, 0, loadsCPE_CPI);
            windAtProb[1] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            resultsRead &= GetStaticZoneWindLoadResults(rs, WindDirection.WD_TWO_HUNDRED_SEVENTY, 1, 1, loadsCPE_CPI);
            windAtProb[4] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            resultsRead &= GetStaticZoneSnowLoadResults(rs, WindDirection.WD_TWO_HUNDRED_SEVENTY, 1, loadsCPE_CPI);
            snowAtProb[1] = snowAtProb[4] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            // This four-argument overload reads every wind result type for direction 0, and the
            // worst over all of them fills slot 2.
            resultsRead &= GetStaticZoneWindLoadResults(rs, WindDirection.WD_ZERO, 1, loadsCPE_CPI);
            windAtProb[2] = GetWorstValue(loadsCPE_CPI);

            loadsCPE_CPI.Clear();
            resultsRead &= GetStaticZoneSnowLoadResults(rs, WindDirection.WD_ZERO, 1, loadsCPE_CPI);
            snowAtProb[2] = GetWorstValue(loadsCPE_CPI);

            if (!resultsRead)
            {
                windLoads = new List<Tuple<int, double>>();
                snowLoads = new List<Tuple<int, double>>();
                error = new Static3DError(face, face.Faces.First().EditId, 0, rs.ErrorCode.ToString());
                return false;
            }

            LoadAndCpeCpiValues worst = windAtProb[0];

            foreach (var item in windAtProb)
            {
                if (item.Load > worst.Load)
                {
                    worst = item;
                }
            }

            double worstMCpi = worst.Cpe - worst.Cpi;

            // Pairs each slot with its load case id, so the index order here must match the slot
            // assignment above; for example, SWFT_RIGHT_POSITIVE_WIND takes slot 4, the value for
            // the 270 direction and type 1.
            windLoads = new List<Tuple<int, double>>() {
                new Tuple<int, double>(SWFT_LEFT_NEGATIVE_WIND, windAtProb[0].Load),
                new Tuple<int, double>(SWFT_RIGHT_NEGATIVE_WIND, windAtProb[1].Load),
                new Tuple<int, double>(SWFT_FRONT_POSITIVE_WIND, windAtProb[2].Load),
                new Tuple<int, double>(SWFT_LEFT_POSITIVE_WIND, windAtProb[3].Load),
                new Tuple<int, double>(SWFT_RIGHT_POSITIVE_WIND, windAtProb[4].Load)
            };

            model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_NEGATIVE_WIND);
            model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_RIGHT_NEGATIVE_WIND);
            model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_FRONT_POSITIVE_WIND);
            model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_POSITIVE_WIND);
            model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_RIGHT_POSITIVE_WIND);

            // Snow ids and their usage are recorded only when the snow zone mapped; otherwise an
            // empty snow list is returned while wind is still reported.
            if (hasSnow)
            {
                snowLoads = new List<Tuple<int, double>>() {
                    new Tuple<int, double>(SWFT_LEFT_NEGATIVE_SNOW, snowAtProb[0].Load),
                    new Tuple<int, double>(SWFT_RIGHT_NEGATIVE_SNOW, snowAtProb[1].Load),
                    new Tuple<int, double>(SWFT_FRONT_SNOW, snowAtProb[2].Load),
                    new Tuple<int, double>(SWFT_LEFT_POSITIVE_SNOW, snowAtProb[3].Load),
                    new Tuple<int, double>(SWFT_RIGHT_POSITIVE_SNOW, snowAtProb[4].Load),
                };
                model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_NEGATIVE_SNOW);
                model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_RIGHT_NEGATIVE_SNOW);
                model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_FRONT_SNOW);
                model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_LEFT_POSITIVE_SNOW);
                model.WindSnowCalcResults.UsedLoadCases.Add(SWFT_RIGHT_POSITIVE_SNOW);
            }
            else
            {
                snowLoads = new List<Tuple<int, double>>();
            }


            return true;
        }

        /// <summary>
        /// For each panel face on covering face id, adds one wind cladding load per matching wind
        /// zone result and one snow cladding load per snow value. Each load takes a fresh id from
        /// loadIdCounter and is attached through SetCladdingLoad to the face's int value. Throws
        /// KeyNotFoundException if id is not a key of panelsOnCoveringFaces.
        /// </summary>
        private static bool AddPanelLoads(FacadeSystem.FacadeSystemWrapper facadeSystem, Dictionary<int, Dictionary<WireframeFace, int>> panelsOnCoveringFaces, List<Static3DWindZoneResult> windLoads, List<Tuple<int, double>> snowloads, int id, bool setOppositeDirection, ref int loadIdCounter, out Static3DError error)
        {
            error = null;

            foreach (var pair in panelsOnCoveringFaces[id])
            {
                // Split faces look up wind zones through their root face, because WindZone and
                // CoveringFace are read from the root.
                var face = pair.Key.ParentRootFace ?? pair.Key;

                // A result matches when its FullName equals the face's wind zone name and its
                // Faces include the face's covering face; several results, one per load case, may
                // match.
                var windLoadDrae = from x in windLoads where x.FullName.Equals(face.WindZone) && x.Faces.Contains(face.CoveringFace) select x;

                // Having no matching result is an error (code 505) reported on the panel face
                // itself, not on its root.
                if (!windLoadDrae.Any())
                {
                    error = new Static3DError(pair.Key, pair.Key.EditId, 505);
                    return false;
                }

                foreach (var res in windLoadDrae)
                {
                    // Results with LoadCaseId 0 are skipped and consume no id.
                    if (res.LoadCaseId == 0) continue;
                    double windForce = res.Force;
                    // setOppositeDirection negates the force, so 0.6 becomes -0.6.
                    if (setOppositeDirection) windForce = -windForce;
                    // Pre-incrementing gives the new load the next unused id and leaves
                    // loadIdCounter holding that id for SetCladdingLoad.
                    facadeSystem.AddWindLoadCladding(++loadIdCounter, res.LoadCaseId, windForce);

                    // Validate
                    if (!Validate(facadeSystem, null, out error)) return false;

                    facadeSystem.SetCladdingLoad(loadIdCounter, pair.Value);

                    // Validate
                    if (!Validate(facadeSystem, null, out error)) return false;
                }
            }

            // A null snow list means no snow loads; the wind loads already added stay in the
            // facade system.
            if (snowloads == null) return true;

            // Unlike wind, snow values are not filtered per face: every snow value is added once
            // for each panel face, so 5 values and 3 faces make 15 loads.
            foreach (var snow in snowloads)
            {
                foreach (var cid in panelsOnCoveringFaces[id].Values)
                {
                    facadeSystem.AddSnowLoadCladding(++loadIdCounter, snow.Item1, snow.Item2);

                    // Validate
                    if (!Validate(facadeSystem, null, out error)) return false;

                    facadeSystem.SetCladdingLoad(loadIdCounter, cid);

                    // Validate
                    if (!Validate(facadeSystem, null, out error)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds the self-weight of every panel face across all covering faces as a dead load in
        /// LOADCASE_DEAD, attached to the face's int value. Fails with code 503 when a face has no
        /// end infill type, and with code 504 when its weight cannot be read.
        /// </summary>
        private static bool InsertPanelWeight(FacadeSystem.FacadeSystemWrapper facadeSystem, Dictionary<int, Dictionary<WireframeFace, int>> panelsOnCoveringFaces, ref int loadIdCounter, out Static3DError error)
        {
            error = null;

            // Caches the weight per infill type so GetWeight runs once per distinct type; a failed
            // read is never cached, because the method returns first.
            Dictionary<EndInfillType, double> type2weigth = new Dictionary<EndInfillType, double>();

            foreach (var covering_pair in panelsOnCoveringFaces)
            {
                foreach (var panel_count_pair in covering_pair.Value)
                {
                    EndInfillType tEndInfill = panel_count_pair.Key.EndInfillType;

                    if (tEndInfill == null)
                    {
                        error = new Static3DError(panel_count_pair, panel_count_pair.Key.EditId, 503);
                        return false;
                    }

                    double value = 0;
                    if (!type2weigth.TryGetValue(tEndInfill, out value))
                    {

                        if (!tEndInfill.GetWeight(ref value))
                        {
                            error = new Static3DError(panel_count_pair, panel_count_pair.Key.EditId, 504);
                            return false;
                        }

                        type2weigth.Add(tEndInfill, value);
                    }

                    facadeSystem.AddDeadLoadCladding(++loadIdCounter, LOADCASE_DEAD, value);

                    // Validate
                    bool valid;
                    if (!(valid = Validate(facadeSystem, null, out error))) return false;

                    facadeSystem.SetCladdingLoad(loadIdCounter, panel_count_pair.Value);

                    // Validate
                    if (!(valid = Validate(facadeSystem, null, out error))) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Registers a PointLoad-type load case, using the load's safety factor, for each load on
        /// the given edges whose max force is at least 1e-05, and records the load-to-id mapping in
        /// loadCaseIDs. Dictionary.Add throws ArgumentException if the same load is met twice or is
        /// already present.
        /// </summary>
        private static bool InsertLoadCaseIDs(FacadeSystem.FacadeSystemWrapper facadeSystem, List<Static3DEdge> edges, ref int loadIdCounter, ref Dictionary<WireframeLoad, int> loadCaseIDs, out Static3DError error)
        {
            error = null;

            foreach (var beam in edges)
            {
                foreach (var e in beam.Edges)
                {
                    foreach (var l in e.Loads)
                    {

                        // This uses the same 1e-05 threshold as InsertPointAndLineLoads. The two
                        // must agree, or a load processed there would have no id here and the
                        // indexer would throw KeyNotFoundException.
                        if (l.GetMaxForceValue() < 1e-05) continue;

                        facadeSystem.AddLoadCase(++loadIdCounter, FacadeSystem.LoadCaseType.PointLoad, l.SafetyFactor, 1, 1, 1);

                        // Validate
                        if (!Validate(facadeSystem, e, out error))
                        {
                            return false;
                        }

                        loadCaseIDs.Add(l, loadIdCounter);

                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Second pass after InsertLoadCaseIDs: routes each non-negligible load on each beam to the
        /// point or line inserter, using the id recorded for it. Loads of other types throw
        /// NotImplementedException, and the first insert failure stops the pass with its error.
        /// </summary>
        private static bool InsertPointAndLineLoads(FacadeSystem.FacadeSystemWrapper facadeSystem, List<Static3DBeam> beams, Dictionary<WireframeLoad, int> loadCaseIDs, out Static3DError error)
        {
            error = null;

            foreach (var beam in beams)
            {
                foreach (var e in beam.Edges)
                {
                    foreach (var l in e.Loads)
                    {

                        if (l.GetMaxForceValue() < 1e-05) continue;

                        switch (l.Type)
                        {
                            case WireframeLoad.LoadType.Point:
                                if (!InsertPointLoad(facadeSystem, beam, loadCaseIDs[l], l as WireframePointLoad, out error)) return false;
                                break;
                            case WireframeLoad.LoadType.Line:
                                if (!InsertLineLoad(facadeSystem, beam, loadCaseIDs[l], l as WireframeLineLoad, out error)) return false;
                                break;
                            default:
                                throw new NotImplementedException("Insert " + l.Type.ToString());
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Adds a concentrated force and moment at the load's position, measured from the start of
        /// the beam's first edge, and binds it to beam.ID. The load id doubles as its load case id,
        /// so InsertLoadCaseIDs must already have created that case.
        /// </summary>
        private static bool InsertPointLoad(FacadeSystem.FacadeSystemWrapper facadeSystem, Static3DBeam beam, int loadID, WireframePointLoad load, out Static3DError error)
        {
            // The position is the start of the load's edge plus Distance along its unit direction.
            // For example, edge (1000,0,0)→(3000,0,0) with Distance 500 gives (1500,0,0); with the
            // beam starting at the origin, len is 1500 and is passed as 1.5 after the 0.001 scale.
            var dirVect = Vect3.Normalize((load.Edge.OrientedEndVertex.Coords - load.Edge.OrientedStartVertex.Coords));
            var loadVect = load.Edge.OrientedStartVertex.Coords + dirVect * load.Distance;
            // len is a straight-line distance, which equals the distance along the beam only when
            // the beam's edges lie on one line.
            var len = (beam.Edges.First().OrientedStartVertex.Coords - loadVect).Length;

            facadeSystem.AddPointLoad(loadID, loadID, len * 0.001, load.ForceX, load.ForceY, load.ForceZ, load.MomentX, load.MomentY, load.MomentZ, 0, 0, 0, false, false);

            // Validate
            if (!Validate(facadeSystem, load.Edge, out error))
            {
                return false;
            }

            facadeSystem.SetBarLoad(loadID, beam.ID);

            // Validate
            if (!Validate(facadeSystem, load.Edge, out error))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Adds a distributed load over the span from Distance to Distance + Length on the load's
        /// edge, expressed as fractions of the whole beam, and binds it to beam.ID; the load id is
        /// also used as its load case id.
        /// </summary>
        private static bool InsertLineLoad(FacadeSystem.FacadeSystemWrapper facadeSystem, Static3DBeam beam, int loadID, WireframeLineLoad load, out Static3DError error)
        {
            var dirVect = Vect3.Normalize((load.Edge.OrientedEndVertex.Coords - load.Edge.OrientedStartVertex.Coords));
            var loadVect = load.Edge.OrientedStartVertex.Coords + dirVect * load.Distance;
            var len1 = (beam.Edges.First().OrientedStartVertex.Coords - loadVect).Length;
            var len2 = len1 + load.Length;

            // The whole beam length runs from the first edge's start to the last edge's end.
            var len3 = (beam.Edges.First().OrientedStartVertex.Coords - beam.Edges.Last().OrientedEndVertex.Coords).Length; //overall beamlength

            // Fractions are clamped to [0,1]: on a 4000-long beam, a load starting 1000 in with
            // Length 4000 gives len1 0.25 and len2 5000/4000 = 1.25, which is cut to 1.
            len1 = Math.Max(len1 / len3, 0);
            len2 = Math.Min(len2 / len3, 1);

            facadeSystem.AddBarLoad(loadID, loadID, len1, len2, load.ForceStartX, load.ForceEndX, load.ForceStartY, load.ForceEndY, load.ForceStartZ, load.ForceEndZ,
                0, 0, 0, 0, 0, 0, 0, 0, 0, false, false, true);

            // Validate
            if (!Validate(facadeSystem, load.Edge, out error))
            {
                return false;
            }

            facadeSystem.SetBarLoad(loadID, beam.ID);

            // Validate
            if (!Validate(facadeSystem, load.Edge, out error))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Results gathering

        /// <summary>
        /// Returns the entry with the largest Load; ties keep the earliest, because only a strictly
        /// greater Load replaces it. For example, loads 1.2, 3.4, 3.4 return the first 3.4. An
        /// empty list gives all-zero values, so a direction with no zones contributes 0.
        /// </summary>
        private static LoadAndCpeCpiValues GetWorstValue(List<LoadAndCpeCpiValues> values)
        {
            if (values.Count == 0)
            {
                return new LoadAndCpeCpiValues(0.0, 0.0, 0.0);
            }

            LoadAndCpeCpiValues worst = values[0];

            foreach (var item in values)
            {
                if (worst.Load < item.Load)
                {
                    worst = item;
                }
            }

            return worst;
        }

        /// <summary>
        /// Reads all wind result types for a direction by calling the per-type overload, appending
        /// into windValues. It stops at the first failing type and leaves the entries already
        /// appended.
        /// </summary>
        static bool GetStaticZoneWindLoadResults(ClimaticRoofSystem.ClimaticRoofFranceECSystemWrapper model, ClimaticRoofSystem.WindDirection direction, int plane, List<LoadAndCpeCpiValues> windValues)
        {
            int typeSize = model.GetResultsWindTypesSize(direction);

            for (int type = 0; type < typeSize; type++)
            {
                bool success = GetStaticZoneWindLoadResults(model, direction, plane, type, windValues);

                if (!success) return false;
            }

            return true;
        }

        /// <summary>
        /// Appends one entry per zone for the given direction, type and plane. The zone count is
        /// checked through HasError before use; inside the loop each value is appended before the
        /// error check, so a failing zone still leaves its entry.
        /// </summary>
        static bool GetStaticZoneWindLoadResults(ClimaticRoofSystem.ClimaticRoofFranceECSystemWrapper model, ClimaticRoofSystem.WindDirection direction, int plane, int type, List<LoadAndCpeCpiValues> windValues)
        {
            double cpe = 0, cpi = 0, value1 = 0, value2 = 0, value3 = 0, mcpi = 0;
            byte face = 0;

            double value;

            int zones = model.GetResultsWindZonesSize(direction, type, plane);

            if (model.HasError)
            {
                return false;
            }

            for (int zone = 0; zone < zones; zone++)
            {
                // Of the ref outputs, only cpi and value1 are kept, together with the return
                // value; face, cpe, value2, value3 and mcpi are discarded.
                value = model.GetResultsWind(direction, type, plane, zone, ref face, ref cpe, ref cpi, ref value1, ref value2, ref value3, ref mcpi);
                windValues.Add(new LoadAndCpeCpiValues(value, cpi, value1));

                if (model.HasError)
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Snow counterpart of the all-types wind reader, with the same stop-at-first-failure
        /// behaviour.
        /// </summary>
        static bool GetStaticZoneSnowLoadResults(ClimaticRoofSystem.ClimaticRoofFranceECSystemWrapper model, ClimaticRoofSystem.WindDirection direction, int plane, List<LoadAndCpeCpiValues> snowValues)
        {
            int typeSize = model.GetResultsSnowTypesSize(direction);

            for (int type = 0; type < typeSize; type++)
            {
                bool success = GetStaticZoneSnowLoadResults(model, direction, plane, type, snowValues);

                if (!success) return false;
            }

            return true;
        }

        static bool GetStaticZoneSnowLoadResults(ClimaticRoofSystem.ClimaticRoofFranceECSystemWrapper model, ClimaticRoofSystem.WindDirection direction, int plane, int type, List<LoadAndCpeCpiValues> snowValues)
        {
            double value1 = 0;
            byte face = 0;
            double value;

            int zones = model.GetResultsSnowZonesSize(direction, type, plane);

            if (model.HasError)
            {
                return false;
            }

            for (int zone = 0; zone < zones; zone++)
            {
                // Snow gives only a load, so the two coefficient fields are stored as 0, and the
                // face and value1 outputs are discarded.
                value = model.GetResultsSnow(direction, type, plane, zone, ref face, ref value1);

                snowValues.Add(new LoadAndCpeCpiValues(value, 0.0, 0.0));

                if (model.HasError)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Id translators

        /// <summary>
        /// Maps the model's terrain id to the wrapper's category; ids 0–4 are mapped as listed, and
        /// any other id falls back to TC_ZERO.
        /// </summary>
        static FranceECWindTerrainCategory IdToTerrainCategory(int id)
        {
            switch (id)
            {
                case 0: return FranceECWindTerrainCategory.TC_ZERO;
                case 1: return FranceECWindTerrainCategory.TC_ONE;
                case 2: return FranceECWindTerrainCategory.TC_THREE;
                case 3: return FranceECWindTerrainCategory.TC_FOUR;
                case 4: return FranceECWindTerrainCategory.TC_ZERO_AND_A_HALF;


                default: return FranceECWindTerrainCategory.TC_ZERO;
            }
        }


        /// <summary>
        /// Ids 1–8 map as listed; anything else, including 0, falls back to FranceECWindZone.ONE.
        /// </summary>
        static FranceECWindZone IdToWindZone(int id)
        {
            switch (id)
            {
                case 1: return FranceECWindZone.ONE;
                case 2: return FranceECWindZone.TWO;
                case 3: return FranceECWindZone.THREE;
                case 4: return FranceECWindZone.FOUR;
                case 5: return FranceECWindZone.FIVE;
                case 6: return FranceECWindZone.SIX;
                case 7: return FranceECWindZone.ZERO;
                case 8: return FranceECWindZone.A;

                default: return FranceECWindZone.ONE;
            }
        }


        /// <summary>
        /// Returns true and sets outZone for ids 1–8. Every other id, 12 included, returns false
        /// and leaves outZone unchanged, which CalculateRoof treats as having no snow.
        /// </summary>
        static bool TryIdToSnowZone(int id, ref FranceECSnowZone outZone)
        {
            switch (id)
            {
                case 1:
                    outZone = FranceECSnowZone.A1;
                    return true;
                case 2:
                    outZone = FranceECSnowZone.A2;
                    return true;

                case 3:
                    outZone = FranceECSnowZone.B1;
                    return true;
                case 4:
                    outZone = FranceECSnowZone.B2;
                    return true;
                case 5:
                    outZone = FranceECSnowZone.C1;
                    return true;
                case 6:
                    outZone = FranceECSnowZone.C2_1;
                    return true;
                case 7:
                    outZone = FranceECSnowZone.C2_2;
                    return true;
                case 8:
                    outZone = FranceECSnowZone.D;
                    return true;

                case 12:
                default:
                    return false;
            }
        }



        #endregion
    }
}
