/*
 * Wraps a facade calculation wrapper so that every model-building call is passed straight to the
 * base and, when requested, also recorded as an action type plus its boxed arguments. Recalculate
 * later replays that record in its original order against a brand-new FacadeSystemWrapper. It
 * returns null as soon as the new wrapper reports an error; otherwise it runs Calculate and
 * returns the new wrapper. The recording list is the only state shared between the overrides and
 * Recalculate. Each override writes one entry and the switch in Recalculate reads it back by
 * position, so the argument order in each object[] must match in both places.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;

namespace Framework3D.Static3D
{
    /// <summary>
    /// Each override calls the base member first and then appends to Actions, so the base object
    /// builds its model exactly as a plain wrapper would and the record is an extra copy of the
    /// call sequence.
    /// </summary>
    internal class Static3DCalculationContext : FacadeSystem.FacadeSystemWrapper
    {
        /// <summary>
        /// Ordered log with one tuple per override call, holding the ActionType and the arguments
        /// boxed in parameter order. It is null unless the constructor got keepActions = true, and
        /// every override uses ?. so recording does nothing in that case.
        /// </summary>
        public List<Tuple<ActionType, object[]>> Actions;
        /// <summary>
        /// The log name goes to the base wrapper unchanged; keepActions only decides whether
        /// Actions is created.
        /// </summary>
        public Static3DCalculationContext(string logName, bool keepActions) : base(logName)
        {
            if (keepActions)
            {
                // The list grows by one entry per recorded call and is never trimmed in this
                // class.
                Actions = new List<Tuple<ActionType, object[]>>();
            }
        }

        /// <summary>
        /// Rebuilds the model from the recorded calls in a separate wrapper and calculates it,
        /// leaving this instance untouched. It needs a context created with keepActions true,
        /// because the loop iterates Actions directly. Each call builds a fresh wrapper, so calling
        /// it twice gives two independent results.
        /// </summary>
        public FacadeSystem.FacadeSystemWrapper Recalculate()
        {
            // Logging for the replay is opt-in: the named file is used only when the
            // STATICS/FWK3D_STATIC_LOG INI entry is non-zero. With the default 0 the new wrapper
            // gets a null log name.
            var logName = "Fwk3D-Re-Inertia.txt";
            if (HN_ConfigurationFile.GetINIInt("STATICS", "FWK3D_STATIC_LOG", 0) == 0)
            {
                logName = null;
            }

            // The replay target is a plain FacadeSystemWrapper, not another recording context, so
            // nothing is recorded while replaying.
            var context = new FacadeSystem.FacadeSystemWrapper(logName);

            // Replays in recording order, so the new wrapper receives the same call sequence as
            // the original; for example, a node added before the mullion that refers to its id
            // stays before it.
            foreach (Tuple<ActionType, object[]> action in Actions)
            {
                // Each case unboxes the arguments by index, in the order the matching override
                // stored them. Unboxing needs the exact stored type: reading an int with a
                // (double) cast would throw InvalidCastException, and the overrides avoid this by
                // boxing their typed parameters. There is no default branch, so an ActionType with
                // no case is skipped.
                switch (action.Item1)
                {
                    case ActionType.AddNode:
                        context.AddNode((int)action.Item2[0], (double)action.Item2[1], (double)action.Item2[2], (double)action.Item2[3]);
                        break;
                    case ActionType.AddLoadCase:
                        // The load case type was stored as the enum itself, so it unboxes straight
                        // back to FacadeSystem.LoadCaseType.
                        context.AddLoadCase((int)action.Item2[0],
                            (FacadeSystem.LoadCaseType)action.Item2[1],
                            (double)action.Item2[2],
                            (double)action.Item2[3],
                            (double)action.Item2[4],
                            (double)action.Item2[5]
                        );
                        break;

                    case ActionType.AddLimitChannelDisplacementABS:
                        context.AddLimitChannelDisplacementABS(
                                (int)action.Item2[0],
                                (double)action.Item2[1]
                            );
                        break;

                    case ActionType.AddLimitChannelDisplacementRELATIVE:
                        context.AddLimitChannelDisplacementRELATIVE(
                                (int)action.Item2[0],
                                (int)action.Item2[1]);
                        break;


                    case ActionType.AddLimitChannelDisplacementFORMULA:
                        context.AddLimitChannelDisplacementFORMULA(
                                (int)action.Item2[0],
                                (double)action.Item2[1],
                                (int)action.Item2[2]);
                        break;

                    case ActionType.AddSection:
                        context.AddSection(
                                (int)action.Item2[0],
                                (double)action.Item2[1],
                                (double)action.Item2[2],
                                (double)action.Item2[3],
                                (double)action.Item2[4],
                                (double)action.Item2[5],
                                (double)action.Item2[6],
                                (double)action.Item2[7]
                            );
                        break;

                    case ActionType.AddMaterial:
                        context.AddMaterial(
                                (int)action.Item2[0],
                                (double)action.Item2[1],
                                (double)action.Item2[2],
                                (double)action.Item2[3],
                                (double)action.Item2[4]
                            );
                        break;

                    case ActionType.AddMullion:
                        context.AddMullion(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (int)action.Item2[2],
                                (double)action.Item2[3]
                            );
                        break;

                    case ActionType.SetBarSection:
                        context.SetBarSection(
                                (int)action.Item2[0],
                                (int)action.Item2[1]
                            );
                        break;

                    case ActionType.SetBarMaterial:
                        context.SetBarMaterial(
                                (int)action.Item2[0],
                                (int)action.Item2[1]
                            );
                        break;

                    case ActionType.SetBarLimitChannelDisplacement:
                        context.SetBarLimitChannelDisplacement(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (int)action.Item2[2]
                            );
                        break;

                    case ActionType.AddSupport:
                        // Index 0 is the id, 1–6 the six fixed flags, 7–12 the six stiffnesses and
                        // 13–15 the three angles, matching the order in which the AddSupport
                        // override boxes them.
                        context.AddSupport(
                                (int)action.Item2[0],
                                (bool)action.Item2[1],
                                (bool)action.Item2[2],
                                (bool)action.Item2[3],
                                (bool)action.Item2[4],
                                (bool)action.Item2[5],
                                (bool)action.Item2[6],
                                (double)action.Item2[7],
                                (double)action.Item2[8],
                                (double)action.Item2[9],
                                (double)action.Item2[10],
                                (double)action.Item2[11],
                                (double)action.Item2[12],
                                (double)action.Item2[13],
                                (double)action.Item2[14],
                                (double)action.Item2[15]
                            );
                        break;

                    case ActionType.SetSupport:
                        context.SetSupport(
                                (int)action.Item2[0],
                                (int)action.Item2[1]
                            );
                        break;

                    case ActionType.AddTransom:
                        context.AddTransom(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (int)action.Item2[2],
                                (double)action.Item2[3]
                            );
                        break;

                    case ActionType.AddCladding:
                        context.AddCladding(
                                (int)action.Item2[0]
                            );
                        break;

                    case ActionType.AddNode2Cladding:
                        context.AddNode2Cladding(
                                (int)action.Item2[0],
                                (double)action.Item2[1],
                                (double)action.Item2[2],
                                (double)action.Item2[3]
                            );
                        break;

                    case ActionType.AddGlazingBlockLine:
                        context.AddGlazingBlockLine(
                                (int)action.Item2[0]
                            );
                        break;

                    case ActionType.SetCladdingGlazingBlock:
                        context.SetCladdingGlazingBlock(
                                (int)action.Item2[0],
                                (int)action.Item2[1]
                            );
                        break;

                    case ActionType.AddGlazingBlock:
                        context.AddGlazingBlock(
                                (int)action.Item2[0],
                                (double)action.Item2[1],
                                (bool)action.Item2[2]
                            );
                        break;

                    case ActionType.AddWindLoadCladding:
                        context.AddWindLoadCladding(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (double)action.Item2[2]
                            );
                        break;

                    case ActionType.AddSnowLoadCladding:
                        context.AddSnowLoadCladding(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (double)action.Item2[2]
                            );
                        break;

                    case ActionType.AddDeadLoadCladding:
                        context.AddDeadLoadCladding(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (double)action.Item2[2]
                            );
                        break;

                    case ActionType.SetCladdingLoad:
                        context.SetCladdingLoad(
                                (int)action.Item2[0],
                                (int)action.Item2[1]
                            );
                        break;

                    case ActionType.SetBarLoad:
                        context.SetBarLoad(
                                (int)action.Item2[0],
                                (int)action.Item2[1]
                            );
                        break;

                    case ActionType.AddPointLoad:
                        // Indexes 0–1 are the ids, 2 the distance, 3–8 the forces and moments,
                        // 9–11 the angles and 12–13 the two flags.
                        context.AddPointLoad(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (double)action.Item2[2],
                                (double)action.Item2[3],
                                (double)action.Item2[4],
                                (double)action.Item2[5],
                                (double)action.Item2[6],
                                (double)action.Item2[7],
                                (double)action.Item2[8],
                                (double)action.Item2[9],
                                (double)action.Item2[10],
                                (double)action.Item2[11],
                                (bool)action.Item2[12],
                                (bool)action.Item2[13]
                            );
                        break;

                    case ActionType.AddBarLoad:
                        // Twenty-two entries: two ids, two distances at 2–3, twelve start/end
                        // force and moment values at 4–15, three angles at 16–18 and the three
                        // flags at 19, 20 and 21.
                        context.AddBarLoad(
                                (int)action.Item2[0],
                                (int)action.Item2[1],
                                (double)action.Item2[2],
                                (double)action.Item2[3],
                                (double)action.Item2[4],
                                (double)action.Item2[5],
                                (double)action.Item2[6],
                                (double)action.Item2[7],
                                (double)action.Item2[8],
                                (double)action.Item2[9],
                                (double)action.Item2[10],
                                (double)action.Item2[11],
                                (double)action.Item2[12],
                                (double)action.Item2[13],
                                (double)action.Item2[14],
                                (double)action.Item2[15],
                                (double)action.Item2[16],
                                (double)action.Item2[17],
                                (double)action.Item2[18],
                                (bool)action.Item2[19],
                                (bool)action.Item2[20],
                                (bool)action.Item2[21]
                            );
                        break;
                }

                // Checked after every replayed call, so the replay stops at the first call that
                // leaves the new wrapper in error. The caller then gets null instead of a partly
                // built model, and Calculate is never run.
                if (context.HasError)
                {
                    return null;
                }
            }

            // Reached only when every recorded call replayed without error. An empty Actions list
            // comes straight here and calls Calculate on a wrapper that received no calls.
            context.Calculate();
            // The returned object is the new wrapper, not this context.
            return context;

        }

        /// <summary>
        /// Every override below follows the same pattern: forward to the base first, then record.
        /// The action is recorded whether or not the base call set an error, so a call that fails
        /// here is replayed as well.
        /// </summary>
        public override void AddNode(int id, double x, double y, double z)
        {
            base.AddNode(id, x, y, z);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddNode, new object[] { id, x, y, z }));
        }

        /// <summary>
        /// loadTypes is boxed as the enum, which is the type the AddLoadCase replay case expects.
        /// </summary>
        public override void AddLoadCase(int id, FacadeSystem.LoadCaseType loadTypes, double factorUL, double combFactorUL, double factorSL, double combFactorSL)
        {
            base.AddLoadCase(id, loadTypes, factorUL, combFactorUL, factorSL, combFactorSL);
            Actions?.Add(new Tuple<ActionType, object[]>(
                    ActionType.AddLoadCase, new object[] { id, loadTypes, factorUL, combFactorUL, factorSL, combFactorSL }
                )
            );
        }

        /// <summary>
        /// Stores the limit as a double at index 1; the replay case reads it back with a (double)
        /// cast.
        /// </summary>
        public override void AddLimitChannelDisplacementABS(int id, double absLimit)
        {
            base.AddLimitChannelDisplacementABS(id, absLimit);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddLimitChannelDisplacementABS, new object[] { id, absLimit })
            );
        }

        /// <summary>
        /// relLimit is an int here, unlike the double absLimit of the ABS variant, and is replayed
        /// with an (int) cast; changing either type means changing both places.
        /// </summary>
        public override void AddLimitChannelDisplacementRELATIVE(int id, int relLimit)
        {
            base.AddLimitChannelDisplacementRELATIVE(id, relLimit);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddLimitChannelDisplacementRELATIVE, new object[] { id, relLimit }));
        }

        /// <summary>
        /// Stores the double absLimit at index 1 and the int relLimit at index 2, the order the
        /// FORMULA replay case reads.
        /// </summary>
        public override void AddLimitChannelDisplacementFORMULA(int id, double absLimit, int relLimit)
        {
            base.AddLimitChannelDisplacementFORMULA(id, absLimit, relLimit);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddLimitChannelDisplacementFORMULA, new object[] { id, absLimit, relLimit }));
        }

        /// <summary>
        /// Eight values: the id, then the seven section doubles, read back at indexes 0–7.
        /// </summary>
        public override void AddSection(int id, double A, double IX, double IY, double IZ, double gamma, double W1, double W2)
        {
            base.AddSection(id, A, IX, IY, IZ, gamma, W1, W2);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddSection, new object[] { id, A, IX, IY, IZ, gamma, W1, W2 }));
        }

        public override void AddMaterial(int id, double E, double poisson, double weight, double fyb)
        {
            base.AddMaterial(id, E, poisson, weight, fyb);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddMaterial, new object[] { id, E, poisson, weight, fyb }));
        }

        /// <summary>
        /// Mullions and transoms record the same (id, startNodeId, endNodeId, gamma) layout; their
        /// replay cases cast indexes 0–2 to int and 3 to double.
        /// </summary>
        public override void AddMullion(int id, int startNodeId, int endNodeId, double gamma)
        {
            base.AddMullion(id, startNodeId, endNodeId, gamma);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddMullion, new object[] { id, startNodeId, endNodeId, gamma }));
        }

        public override void SetBarSection(int id, int sectionId)
        {
            base.SetBarSection(id, sectionId);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetBarSection, new object[] { id, sectionId }));
        }

        public override void SetBarMaterial(int id, int materialId)
        {
            base.SetBarMaterial(id, materialId);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetBarMaterial, new object[] { id, materialId }));
        }

        /// <summary>
        /// Both displacement ids keep their own slots, 1 and 2, after the bar id.
        /// </summary>
        public override void SetBarLimitChannelDisplacement(int barId, int displacementId1, int displacementId2)
        {
            base.SetBarLimitChannelDisplacement(barId, displacementId1, displacementId2);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetBarLimitChannelDisplacement, new object[] { barId, displacementId1, displacementId2 }));
        }

        /// <summary>
        /// The boxed array keeps the parameter order exactly, sixteen values, because the replay
        /// reads them by index.
        /// </summary>
        public override void AddSupport(int id, bool fixedUX, bool fixedUY, bool fixedUZ, bool fixedRX, bool fixedRY, bool fixedRZ, double stiffUX, double stiffUY, double stiffUZ, double stiffRX, double stiffRY, double stiffRZ, double angleX, double angleY, double angleZ)
        {
            base.AddSupport(id, fixedUX, fixedUY, fixedUZ, fixedRX, fixedRY, fixedRZ, stiffUX, stiffUY, stiffUZ, stiffRX, stiffRY, stiffRZ, angleX, angleY, angleZ);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddSupport,
                new object[]
                {
                    id, fixedUX, fixedUY, fixedUZ, fixedRX, fixedRY, fixedRZ,
                    stiffUX, stiffUY, stiffUZ, stiffRX, stiffRY, stiffRZ,
                    angleX, angleY, angleZ
                }));
        }

        public override void SetSupport(int id, int nodeId)
        {
            base.SetSupport(id, nodeId);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetSupport, new object[] { id, nodeId }));
        }

        public override void AddTransom(int id, int startNodeId, int endNodeId, double gamma)
        {
            base.AddTransom(id, startNodeId, endNodeId, gamma);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddTransom, new object[] { id, startNodeId, endNodeId, gamma }));
        }

        public override void AddCladding(int id)
        {
            base.AddCladding(id);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddCladding, new object[] { id }));
        }

        /// <summary>
        /// Coordinates are boxed as doubles at indexes 1–3, the same layout as AddNode.
        /// </summary>
        public override void AddNode2Cladding(int id, double x, double y, double z)
        {
            base.AddNode2Cladding(id, x, y, z);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddNode2Cladding, new object[] { id, x, y, z }));
        }

        public override void AddGlazingBlockLine(int id)
        {
            base.AddGlazingBlockLine(id);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddGlazingBlockLine, new object[] { id }));
        }

        public override void SetCladdingGlazingBlock(int claddingId, int glazingBlockId)
        {
            base.SetCladdingGlazingBlock(claddingId, glazingBlockId);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetCladdingGlazingBlock, new object[] { claddingId, glazingBlockId }));
        }

        /// <summary>
        /// relative is stored as a bool at index 2 and replayed with a (bool) cast.
        /// </summary>
        public override void AddGlazingBlock(int id, double distance, bool relative)
        {
            base.AddGlazingBlock(id, distance, relative);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddGlazingBlock, new object[] { id, distance, relative }));
        }

        /// <summary>
        /// Wind, snow and dead cladding loads share the same (id, caseId, F) layout, with F as a
        /// double at index 2.
        /// </summary>
        public override void AddWindLoadCladding(int id, int caseId, double F)
        {
            base.AddWindLoadCladding(id, caseId, F);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddWindLoadCladding, new object[] { id, caseId, F }));
        }

        public override void AddSnowLoadCladding(int id, int caseId, double F)
        {
            base.AddSnowLoadCladding(id, caseId, F);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddSnowLoadCladding, new object[] { id, caseId, F }));
        }

        public override void AddDeadLoadCladding(int id, int caseId, double F)
        {
            base.AddDeadLoadCladding(id, caseId, F);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddDeadLoadCladding, new object[] { id, caseId, F }));
        }

        public override void SetCladdingLoad(int id, int claddingId)
        {
            base.SetCladdingLoad(id, claddingId);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetCladdingLoad, new object[] { id, claddingId }));
        }

        public override void SetBarLoad(int id, int barId)
        {
            base.SetBarLoad(id, barId);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.SetBarLoad, new object[] { id, barId }));
        }

        /// <summary>
        /// Fourteen values in parameter order, ending with the two bool flags.
        /// </summary>
        public override void AddPointLoad(int id, int caseId, double distance, double Fx, double Fy, double Fz, double Mx, double My, double Mz, double angleX, double angleY, double angleZ, bool localCoordinate, bool relative)
        {
            base.AddPointLoad(id, caseId, distance, Fx, Fy, Fz, Mx, My, Mz, angleX, angleY, angleZ, localCoordinate, relative);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddPointLoad,
                new object[] {
                    id, caseId, distance, Fx, Fy, Fz, Mx, My, Mz, angleX, angleY, angleZ, localCoordinate, relative
                }));
        }

        /// <summary>
        /// Twenty-two values in parameter order; the last three are bools and must stay at indexes
        /// 19–21.
        /// </summary>
        public override void AddBarLoad(int id, int caseId, double distance1, double distance2, double Fx1, double Fx2, double Fy1, double Fy2, double Fz1, double Fz2, double Mx1, double Mx2, double My1, double My2, double Mz1, double Mz2, double angleX, double angleY, double angleZ, bool localCoordinate, bool projectionLoad, bool relative)
        {
            base.AddBarLoad(id, caseId, distance1, distance2, Fx1, Fx2, Fy1, Fy2, Fz1, Fz2, Mx1, Mx2, My1, My2, Mz1, Mz2, angleX, angleY, angleZ, localCoordinate, projectionLoad, relative);
            Actions?.Add(new Tuple<ActionType, object[]>(ActionType.AddBarLoad,
                new object[] {
                    id, caseId, distance1, distance2, Fx1, Fx2, Fy1, Fy2, Fz1, Fz2, Mx1, Mx2, My1, My2, Mz1, Mz2, angleX, angleY, angleZ, localCoordinate, projectionLoad, relative
                }));
        }

        /// <summary>
        /// One member per recorded override, each with a matching case in Recalculate. A new
        /// override needs both a member here and a case there, or its calls are recorded but never
        /// replayed.
        /// </summary>
        public enum ActionType
        {
            AddNode,
            AddLoadCase,
            AddLimitChannelDisplacementABS,
            AddLimitChannelDisplacementRELATIVE,
            AddLimitChannelDisplacementFORMULA,
            AddSection,
            AddMaterial,
            AddMullion,
            SetBarSection,
            SetBarMaterial,
            SetBarLimitChannelDisplacement,
            AddSupport,
            SetSupport,
            AddTransom,
            AddCladding,
            AddNode2Cladding,
            AddGlazingBlockLine,
            SetCladdingGlazingBlock,
            AddGlazingBlock,
            AddWindLoadCladding,
            AddSnowLoadCladding,
            AddDeadLoadCladding,
            SetCladdingLoad,
            SetBarLoad,
            AddPointLoad,
            AddBarLoad
        }
    }
}
