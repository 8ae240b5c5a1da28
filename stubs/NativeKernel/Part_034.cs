// Stands in for the native static-calculation module of the C++ kernel that 034 calls: the
// deflection-limit records (API, a 32-byte block holding the limit id, its kind and its absolute and
// relative values), the section min/max records and the geometry module (StaticCalcModule.Geometry:
// its memory, the active drawing and the limit id of a native beam). The calculation itself lives in
// that module and is not rebuilt. The shape models keep their dimensions (millimetres) in the first
// words of their native block (StaticCalcModule.Shape). The zone loads that the wind module writes
// into its result serializer (WindLoadResultZones) are that module's work: none are stored here.
// The member counts that the shape models' setters hand to the native model are kept in the words
// after the dimensions. The geometry that ShapeGeometryHelper builds for a shape is held in native
// records (StaticCalcModule.Statics): nodes, beams, panels, supports and the point loads put on the
// beams, and the statics object that lists them, as the managed wrappers read them back. A static
// construction's record keeps its model's values (its shape, geometry, wizard step, loads, limits
// and results) and gives them back when the construction is opened again; a copied record gets
// copies of its own.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;

internal unsafe partial class Module1
{
    // Member counts of the shape models, in the words after the dimensions (see ShapeModel.Count).
    internal static void omd(H_WindowModel* m, int value) { ((int*)m)[8] = value; }
    internal static void nxt(H_OnePaneModel* m, int value) { ((int*)m)[9] = value; }
    internal static void nxs(H_OnePaneModel* m, int value) { ((int*)m)[10] = value; }
    internal static void olw(H_TwoPanesModel* m, int value) { ((int*)m)[9] = value; }
    internal static void olv(H_TwoPanesModel* m, int value) { ((int*)m)[10] = value; }
    internal static void olu(H_TwoPanesModel* m, int value) { ((int*)m)[12] = value; }
    internal static void oga(H_SloppedFacadeModel* m, int value) { ((int*)m)[8] = value; }
    internal static void ofz(H_SloppedFacadeModel* m, int value) { ((int*)m)[9] = value; }
    internal static void ofy(H_SloppedFacadeModel* m, int value) { ((int*)m)[10] = value; }
    internal static void ofx(H_SloppedFacadeModel* m, int value) { ((int*)m)[11] = value; }
    internal static void omb(H_VerandaModel* m, int value) { ((int*)m)[8] = value; }
    internal static void oma(H_VerandaModel* m, int value) { ((int*)m)[9] = value; }
    internal static void olz(H_VerandaModel* m, int value) { ((int*)m)[10] = value; }
    internal static void oly(H_VerandaModel* m, int value) { ((int*)m)[11] = value; }

    // A static construction's resources (the profiles chosen for its members), kept with its record.
    internal static H_StaticResources* StaticConstruction_GetResources(H_StaticConstruction* c) { return (H_StaticResources*)RecordField(c, "Resources", 64); }
    // The model's values (ModelWrapper.StaticConstruction's) that the construction's record keeps, by name.
    internal static T StaticConstruction_GetValue<T>(H_StaticConstruction* c, string name) { return NativeRecordValues.Get<T>(c, name); }
    internal static void StaticConstruction_SetValue<T>(H_StaticConstruction* c, string name, T value) { NativeRecordValues.Set(c, name, value); }

    // A value of a copied construction, its own: its geometry a copy of the statics object with its
    // records; any other object a copy whose fields (its lists' and arrays' items too) are copied in
    // turn, an object met twice copied once; a shape a new model of its kind over a copy of the
    // native model's words. The native blocks of the results, which the steps replace and never
    // change, stay shared.
    internal static object StaticConstruction_CopyValue(string name, object value)
    {
        if (name == "Geometry")
            return (IntPtr)StaticCalcModule.Statics.CopyObject((H_StaticsObject*)(IntPtr)value);
        return OwnCopy(value, new System.Runtime.Serialization.ObjectIDGenerator(), new Dictionary<long, object>());
    }

    private static readonly System.Reflection.MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    private static object OwnCopy(object value, System.Runtime.Serialization.ObjectIDGenerator met, Dictionary<long, object> copies)
    {
        if (value == null || value is string || value is Type || value is Delegate || value.GetType().IsPrimitive || value.GetType().IsEnum)
            return value;
        bool first;
        long id = met.GetId(value, out first);
        if (!first)
            return copies[id];
        var shape = value as Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.ShapeModel;
        Array array = value as Array;
        object copy = copies[id] = shape != null ? Activator.CreateInstance(value.GetType()) : array != null ? array.Clone() : memberwiseClone.Invoke(value, null);
        if (shape != null)
            Buffer.MemoryCopy(shape.GetShapeModel(), ((Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.ShapeModel)copy).GetShapeModel(), sizeof(H_ShapeModel), sizeof(H_ShapeModel));
        if (array != null)
            for (int i = 0; i < array.Length; i++)
                ((Array)copy).SetValue(OwnCopy(array.GetValue(i), met, copies), i);
        else
            for (Type type = value.GetType(); type != null; type = type.BaseType)
                foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (!field.FieldType.IsPointer)
                        field.SetValue(copy, OwnCopy(field.GetValue(value), met, copies));
        return copy;
    }

    // The five profile lists of the static resources (rafters, mullions, facade transoms, roof
    // transoms, purlins), kept in the first words of its block; olb empties them.
    private static void* ResourceList(H_StaticResources* r, int index)
    {
        void** lists = (void**)r;
        if (lists[index] == null)
            lists[index] = NativeHeap.Block(8);
        return lists[index];
    }
    internal static void* oig(H_StaticResources* r) { return ResourceList(r, 0); }
    internal static void* oif(H_StaticResources* r) { return ResourceList(r, 1); }
    internal static void* oie(H_StaticResources* r) { return ResourceList(r, 2); }
    internal static void* oid(H_StaticResources* r) { return ResourceList(r, 3); }
    internal static void* oic(H_StaticResources* r) { return ResourceList(r, 4); }
    internal static void olb(H_StaticResources* r)
    {
        for (int i = 0; i < 5; i++)
            StaticCalcModule.ProfileList.Items(ResourceList(r, i)).Clear();
    }

    // Frees the wind-and-snow results block (HWindLoadResultManage, StaticWindAndSnowResults).
    internal static void delete(HWindAndSnowResults* p, ulong size) { NativeHeap.Free(p); }
}

internal static unsafe class API
{
    // Layout of a limit record in its block.
    private struct LimitRecord
    {
        public int Limit;
        public int Type;
        public double NAbsolute;
        public int NRelative;
    }

    // A relative limit id is its absolute id with this bit set.
    private const int RelativeBit = 1 << 20;

    internal static void* @new(ulong size) { return NativeHeap.Block((long)size); }
    internal static void delete(void* p, ulong size) { NativeHeap.Free(p); }

    internal static H_LimitChannelDisplacement* InitLimitChannelDisplacement(H_LimitChannelDisplacement* p, H_LimitChannelDisplacementType type)
    {
        LimitRecord* r = (LimitRecord*)p;
        r->Limit = 0;
        r->Type = (int)type;
        r->NAbsolute = 0;
        r->NRelative = 0;
        return p;
    }

    internal static int GetLimitChannelLimit(H_LimitChannelDisplacement* p) { return ((LimitRecord*)p)->Limit; }
    internal static void SetLimitChannelLimit(H_LimitChannelDisplacement* p, int limit) { ((LimitRecord*)p)->Limit = limit; }
    internal static H_LimitChannelDisplacementType GetLimitChannelType(H_LimitChannelDisplacement* p) { return (H_LimitChannelDisplacementType)((LimitRecord*)p)->Type; }
    internal static double GetLimitChannelNAbsolute(H_LimitChannelDisplacement* p) { return ((LimitRecord*)p)->NAbsolute; }
    internal static void SetLimitChannelNAbsolute(H_LimitChannelDisplacement* p, double value) { ((LimitRecord*)p)->NAbsolute = value; }
    internal static int GetLimitChannelNRelative(H_LimitChannelDisplacement* p) { return ((LimitRecord*)p)->NRelative; }
    internal static void SetLimitChannelNRelative(H_LimitChannelDisplacement* p, int value) { ((LimitRecord*)p)->NRelative = value; }

    internal static bool IsRelativeLimitId(int id) { return (id & RelativeBit) != 0; }
    internal static int ToRelativeLimitId(int absoluteId) { return absoluteId | RelativeBit; }
    internal static int ToAbsoluteLimitId(int relativeId) { return relativeId & ~RelativeBit; }

    // Section min/max records: the native module fills them; a block it has not filled reads 0.
    private struct SectionRecord
    {
        public int Id;
        public int LimitId;
        public double MaxIX, MaxIY, MaxWX, MaxWY;
    }

    internal static int GetSectionMinMaxId(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->Id; }
    internal static int GetSectionMinMaxLimitId(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->LimitId; }
    internal static double GetSectionMaxIX(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxIX; }
    internal static double GetSectionMaxIY(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxIY; }
    internal static double GetSectionMaxWX(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxWX; }
    internal static double GetSectionMaxWY(H_StaticSectionMinMaxValues* p) { return ((SectionRecord*)p)->MaxWY; }
}

namespace StaticCalcModule
{
    internal static unsafe class Geometry
    {
        private static H_Drawing* activeDrawing;

        internal static void* AllocateNative(ulong size) { return NativeHeap.Block((long)size); }
        internal static NativeWindLoadData* ConstructWindLoadData(NativeWindLoadData* memory) { return memory; }
        internal static H_Drawing* GetActiveDrawing() { return activeDrawing; }
        internal static void SetActiveDrawing(H_Drawing* drawing) { activeDrawing = drawing; }

        // Scenes of the native renderer, which is not rebuilt: a scene block is made, and what is
        // handed to it for drawing is not drawn.
        internal static NativeScene* NewScene() { return (NativeScene*)NativeHeap.Block(16); }
        internal static void DrawStatics(NativeScene* scene, H_StaticsObject* staticsObject) { }
        internal static void DrawArticle(NativeScene* scene, string articleId) { }
        internal static void DrawArticle(NativeScene* scene, HP_Article* article) { }

        // The limit id of a native beam is kept in its first word.
        internal static void SetLimitChannelDisplacement(H_StaticBeam* beam, int limitType) { *(int*)beam = limitType; }
    }

    // Records of the statics geometry. A node: its id and position. A beam: its limit type
    // (first word, as SetLimitChannelDisplacement writes it), id, end nodes, beam type, panel, turn
    // angle and limit ids. A panel: its id, dead load and four corner nodes. A line load: its id,
    // direction, distances and forces. A point: its coordinates. A support: its id, node and kind
    // (ESupportType). A point load: its id, beam, position, forces and moments.
    internal struct NodeRecord { public int Id; public double X, Y, Z; }
    internal unsafe struct BeamRecord { public int LimitType; public int Id; public H_StaticNode* Begin; public H_StaticNode* End; public int BeamType; public int PanelId; public double TurnAngle; public int AbsX, RelX, AbsY, RelY; }
    internal unsafe struct PanelRecord { public int Id; public double DeadLoad; public H_StaticNode* C0, C1, C2, C3; }
    internal struct LineLoadRecord { public int Id; public int Trapezoidal; public double DirX, DirY, DirZ, Distance1, Distance2, Force1, Force2; }
    internal struct PointRecord { public double X, Y, Z; }
    internal unsafe struct SupportRecord { public int Id; public H_StaticNode* Node; public int Type; }
    internal unsafe struct PointLoadRecord { public int Id; public H_StaticBeam* Beam; public double X, Y, Z, FX, FY, FZ, MX, MY, MZ; }

    internal static unsafe class Statics
    {
        // What each statics object lists: its nodes, beams, panels, supports and point loads, in the order they were made.
        private static readonly Dictionary<IntPtr, List<IntPtr>[]> objects = new Dictionary<IntPtr, List<IntPtr>[]>();

        internal static H_StaticsObject* NewObject()
        {
            H_StaticsObject* o = (H_StaticsObject*)NativeHeap.Block(64);
            objects[(IntPtr)o] = new[] { new List<IntPtr>(), new List<IntPtr>(), new List<IntPtr>(), new List<IntPtr>(), new List<IntPtr>() };
            return o;
        }

        internal static void ReleaseObject(H_StaticsObject* o)
        {
            List<IntPtr>[] lists;
            if (o == null || !objects.TryGetValue((IntPtr)o, out lists))
                return;
            foreach (List<IntPtr> list in lists)
                foreach (IntPtr p in list)
                    NativeHeap.Free((void*)p);
            objects.Remove((IntPtr)o);
            NativeHeap.Free(o);
        }

        internal static H_StaticNode* NewNode(H_StaticsObject* o, int id, double x, double y, double z)
        {
            NodeRecord* n = (NodeRecord*)NativeHeap.Block(64);
            n->Id = id; n->X = x; n->Y = y; n->Z = z;
            objects[(IntPtr)o][0].Add((IntPtr)n);
            return (H_StaticNode*)n;
        }

        internal static H_StaticBeam* NewBeam(H_StaticsObject* o, int id, H_StaticNode* begin, H_StaticNode* end, int beamType, int panelId, double turnAngle)
        {
            BeamRecord* b = (BeamRecord*)NativeHeap.Block(64);
            b->Id = id; b->Begin = begin; b->End = end; b->BeamType = beamType; b->PanelId = panelId; b->TurnAngle = turnAngle;
            b->AbsX = b->RelX = b->AbsY = b->RelY = -1;
            objects[(IntPtr)o][1].Add((IntPtr)b);
            return (H_StaticBeam*)b;
        }

        internal static H_StaticPanel* NewPanel(H_StaticsObject* o, int id, double deadLoad, H_StaticNode* c0, H_StaticNode* c1, H_StaticNode* c2, H_StaticNode* c3)
        {
            PanelRecord* p = (PanelRecord*)NativeHeap.Block(64);
            p->Id = id; p->DeadLoad = deadLoad; p->C0 = c0; p->C1 = c1; p->C2 = c2; p->C3 = c3;
            objects[(IntPtr)o][2].Add((IntPtr)p);
            return (H_StaticPanel*)p;
        }

        internal static void NewSupport(H_StaticsObject* o, int id, H_StaticNode* node, int type)
        {
            SupportRecord* r = (SupportRecord*)NativeHeap.Block(64);
            r->Id = id; r->Node = node; r->Type = type;
            objects[(IntPtr)o][3].Add((IntPtr)r);
        }

        internal static void NewPointLoad(H_StaticsObject* o, int id, H_StaticBeam* beam, double x, double y, double z, double fx, double fy, double fz, double mx, double my, double mz)
        {
            PointLoadRecord* r = (PointLoadRecord*)NativeHeap.Block(sizeof(PointLoadRecord));
            r->Id = id; r->Beam = beam; r->X = x; r->Y = y; r->Z = z;
            r->FX = fx; r->FY = fy; r->FZ = fz; r->MX = mx; r->MY = my; r->MZ = mz;
            objects[(IntPtr)o][4].Add((IntPtr)r);
        }

        // A copy of the statics object: copies of its records, pointing at each other's copies.
        internal static H_StaticsObject* CopyObject(H_StaticsObject* o)
        {
            if (o == null)
                return null;
            H_StaticsObject* copy = NewObject();
            Dictionary<IntPtr, IntPtr> copies = new Dictionary<IntPtr, IntPtr>();
            for (int list = 0; list < objects[(IntPtr)o].Length; list++)
                foreach (IntPtr p in objects[(IntPtr)o][list])
                    objects[(IntPtr)copy][list].Add(copies[p] = (IntPtr)NativeHeap.Copy((void*)p));
            foreach (IntPtr p in Beams(copy))
            {
                ((BeamRecord*)p)->Begin = (H_StaticNode*)copies[(IntPtr)((BeamRecord*)p)->Begin];
                ((BeamRecord*)p)->End = (H_StaticNode*)copies[(IntPtr)((BeamRecord*)p)->End];
            }
            foreach (IntPtr p in Panels(copy))
            {
                PanelRecord* r = (PanelRecord*)p;
                r->C0 = (H_StaticNode*)copies[(IntPtr)r->C0]; r->C1 = (H_StaticNode*)copies[(IntPtr)r->C1];
                r->C2 = (H_StaticNode*)copies[(IntPtr)r->C2]; r->C3 = (H_StaticNode*)copies[(IntPtr)r->C3];
            }
            foreach (IntPtr p in Supports(copy))
                ((SupportRecord*)p)->Node = (H_StaticNode*)copies[(IntPtr)((SupportRecord*)p)->Node];
            foreach (IntPtr p in PointLoads(copy))
                ((PointLoadRecord*)p)->Beam = (H_StaticBeam*)copies[(IntPtr)((PointLoadRecord*)p)->Beam];
            return copy;
        }

        internal static List<IntPtr> Nodes(H_StaticsObject* o) { return objects[(IntPtr)o][0]; }
        internal static List<IntPtr> Supports(H_StaticsObject* o) { return objects[(IntPtr)o][3]; }
        internal static List<IntPtr> Beams(H_StaticsObject* o) { return objects[(IntPtr)o][1]; }
        internal static List<IntPtr> Panels(H_StaticsObject* o) { return objects[(IntPtr)o][2]; }
        internal static List<IntPtr> PointLoads(H_StaticsObject* o) { return objects[(IntPtr)o][4]; }
    }

    // The calculation module: the construction's 3D framework (its nodes, members with their
    // deflection limits, supports and panels, the panels carrying the wind, snow and dead loads
    // with the construction's safety factors, a one beam its own loads, the point loads put on
    // members) is handed to the frame solver (FacadeSystem, Part_003.cs);
    // each member kind gets the section it needs (the largest over its members: inertias from the
    // deflection limits, section moduli from the stress), which the resources step offers and the
    // check of the chosen profiles compares; the report is rich text. The construction stands with y
    // up (z its depth), the solver with z up: the solver's axes are x, -z, y of the construction,
    // and the reactions are reported in the construction's axes. The members are aluminium
    // (E 70 GPa, fy 160 MPa) of no weight of their own (it is not known before their profiles are
    // chosen), so the section the solver starts from does not change what is required. The
    // article database is not here: length articles are the kernel's records, which the program
    // makes none of, so an article gives no profile values.
    internal static unsafe class Calculation
    {
        private static readonly Dictionary<IntPtr, Dictionary<int, double[]>> required = new Dictionary<IntPtr, Dictionary<int, double[]>>();

        // The kind of a member from its limit kinds (a transom's are one bit per axis).
        private static int Kind(int limitType)
        {
            var type = (Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType)limitType;
            if ((type & (Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.CustomLimitForBeam | Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.None)) != 0)
                return (int)Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Beam;
            if ((type & Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.Mullion) != 0)
                return (int)Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Mullion;
            if ((type & Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.Rafter) != 0)
                return (int)Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Rafter;
            if ((type & (Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.TransomIX | Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.TransomIY
                         | Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.Facade | Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.FacadeTransomIX
                         | Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType.FacadeTransomIY)) != 0)
                return (int)Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Transoms_Fasade;
            if (type != 0)
                return (int)Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Transoms_Roof;
            return (int)Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Beam;
        }

        // The solver's limit of that id for the kind, when the construction has one; else 0.
        private static int Limit(FacadeSystem.FacadeSystemWrapper fs, Kernel.StaticConstruction.FrameworkHelper.StaticLimitChannelDisplacement limits,
                                 Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType type, int id)
        {
            double abs = limits.GetAbsLimit(type);
            int rel = limits.GetRelLimit(type);
            if (abs <= 0 && rel <= 0)
                return 0;
            fs.AddLimitChannelDisplacementFORMULA(id, Math.Max(abs, 0), Math.Max(rel, 0));
            return id;
        }

        private static string Rtf(IEnumerable<string> lines)
        {
            return @"{\rtf1\ansi " + string.Join(@"\par ", lines) + "}";
        }

        internal static bool Calculate(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model, out string report)
        {
            var framework = model.Framework;
            var fs = new FacadeSystem.FacadeSystemWrapper(null);
            fs.AddLoadCase(1, FacadeSystem.LoadCaseType.Wind, model.SafetyFactWind, 1, 1, 1);
            fs.AddLoadCase(2, FacadeSystem.LoadCaseType.Snow, model.SafetyFactSnow, 1, 1, 1);
            fs.AddLoadCase(3, FacadeSystem.LoadCaseType.DeadLoad, 1.35, 1, 1, 1);
            fs.AddMaterial(1, 70e9, 0.33, 0, 160e6);
            fs.AddSection(1, 1e-3, 1e-6, 1e-6, 1e-7, 1, 1e-5, 1e-5);
            foreach (var node in framework.Nodes)
                fs.AddNode(node.ID, node.PositionX, -node.PositionZ, node.PositionY);
            var limits = model.LimitChannelDisplacements;
            foreach (var beam in framework.Beams)
            {
                fs.AddMullion(beam.ID, beam._begin.ID, beam._end.ID, 0);
                fs.SetBarSection(beam.ID, 1);
                fs.SetBarMaterial(beam.ID, 1);
                // A transom's limit kinds are one per axis: IX across its panel, IY in it.
                var type = (Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType)beam._limitType;
                var across = type; var inPlane = type;
                foreach (int ix in new[] { 4, 256, 1024, 4096 }) // TransomIX, RoofTransomIX, FacadeTransomIX, EaveTransomIX
                    if (((int)type & ix) != 0 && ((int)type & ix << 1) != 0)
                    {
                        across = (Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType)ix;
                        inPlane = (Kernel.StaticConstruction.FrameworkHelper.LimitChannelDisplacementType)(ix << 1);
                    }
                int acrossId = Limit(fs, limits, across, 2 * beam.ID), inPlaneId = Limit(fs, limits, inPlane, 2 * beam.ID + 1);
                if (acrossId > 0 || inPlaneId > 0)
                    fs.SetBarLimitChannelDisplacement(beam.ID, acrossId > 0 ? acrossId : inPlaneId, inPlaneId > 0 ? inPlaneId : acrossId);
            }
            var supports = framework.Supports.Where(x => x.Node != null).ToList();
            foreach (var support in supports)
            {
                fs.AddSupport(support.ID, support._fixedUX, support._fixedUY, support._fixedUZ, support._fixedRX, support._fixedRY, support._fixedRZ, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                fs.SetSupport(support.ID, support.Node.ID);
            }
            int load = 1;
            foreach (var panel in framework.Panels.Where(x => x.Corners.Count >= 3))
            {
                fs.AddCladding(panel.ID);
                foreach (var corner in panel.Corners)
                    fs.AddNode2Cladding(panel.ID, corner.PositionX, -corner.PositionZ, corner.PositionY);
                fs.AddWindLoadCladding(load, 1, Math.Max(model.HighestWindLoad, 0));
                fs.SetCladdingLoad(load++, panel.ID);
                fs.AddSnowLoadCladding(load, 2, Math.Max(model.HighestSnowLoad, 0));
                fs.SetCladdingLoad(load++, panel.ID);
                fs.AddDeadLoadCladding(load, 3, panel.DeadLoad);
                fs.SetCladdingLoad(load++, panel.ID);
            }
            // The point loads of the elements step (daN and daN m in the construction's axes, at their
            // place on their member), in a case of their own with an imposed load's factors.
            if (framework.PointLoads.Any())
                fs.AddLoadCase(0, FacadeSystem.LoadCaseType.PointLoad, 1.5, 1, 1, 1);
            foreach (var p in framework.PointLoads.Where(x => x._parent != null))
            {
                double at = (p.GetPosition() - p._parent._begin.GetPosition()).Length / (p._parent._end.GetPosition() - p._parent._begin.GetPosition()).Length;
                fs.AddPointLoad(load, 0, at, 10 * p.FX, -10 * p.FZ, 10 * p.FY, 10 * p.MX, -10 * p.MZ, 10 * p.MY, 0, 0, 0, false, true);
                fs.SetBarLoad(load++, p._parent.ID);
            }
            // The one beam's loads, each load case of the parameters step a case of its kind, on the
            // segment between supports that they name (from 1 at the beam's start), the member there
            // (the framework divides the beam at its supports): point loads F (daN) at x and a
            // distributed load from P1 at x1 to P2 at x2 (daN/m, a plain one P1 throughout), x from 0
            // to 1 along the segment; vertical loads point down, horizontal ones across the beam (its
            // z). An imposed load's ultimate factor is 1.5.
            var oneBeam = model.ShapeModel as Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.BeamModel;
            if (oneBeam != null)
            {
                var kinds = new[] { FacadeSystem.LoadCaseType.DeadLoad, FacadeSystem.LoadCaseType.Ordinary, FacadeSystem.LoadCaseType.Wind, FacadeSystem.LoadCaseType.Snow };
                var factors = new[] { 1.35, 1.5, model.SafetyFactWind, model.SafetyFactSnow };
                var ends = oneBeam.Supports.Prepend(0.0).Append(oneBeam.Length).ToList();
                for (int i = 0; i < oneBeam.LoadCases.Count; i++)
                {
                    int type = (int)oneBeam.LoadCases[i].Type;
                    fs.AddLoadCase(4 + i, kinds[type], factors[type], 1, 1, 1);
                    foreach (var l in oneBeam.Loads.Where(x => x.LoadCaseName == oneBeam.LoadCases[i].Name))
                    {
                        double a = ends[l.SegmentId - 1], b = ends[l.SegmentId];
                        var bar = framework.Beams.First(x => (x._begin.PositionX - (a + b) / 2) * (x._end.PositionX - (a + b) / 2) < 0);
                        Func<double, double> at = x => (a + x * (b - a) - bar._begin.PositionX) / (bar._end.PositionX - bar._begin.PositionX);
                        double across = l.IsVertical ? 0 : -10, down = l.IsVertical ? -10 : 0; // daN in N; the solver's y is the construction's -z
                        foreach (var p in l.FandX)
                        {
                            fs.AddPointLoad(load, 4 + i, at(p.X), 0, across * p.F, down * p.F, 0, 0, 0, 0, 0, 0, false, true);
                            fs.SetBarLoad(load++, bar.ID);
                        }
                        if (l.PL1 == 0 && l.PL2 == 0)
                            continue;
                        double pl2 = l.IsPlain ? l.PL1 : l.PL2;
                        fs.AddBarLoad(load, 4 + i, at(l.X1), at(l.X2), 0, 0, across * l.PL1, across * pl2, down * l.PL1, down * pl2, 0, 0, 0, 0, 0, 0, 0, 0, 0, false, false, true);
                        fs.SetBarLoad(load++, bar.ID);
                    }
                }
            }
            var needed = new Dictionary<int, double[]>();
            lock (required)
                required[(IntPtr)model.hStaticConstruction] = needed;
            if (!fs.Calculate())
            {
                report = Rtf(fs.GetExceptions().Select(x => x.Item2));
                model.SectionMinMaxValuesList = new List<Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValues>();
                return false;
            }
            foreach (var beam in framework.Beams)
            {
                double ix = 0, iy = 0, wx = 0, wy = 0;
                fs.GetResultMinimumSection(beam.ID, ref ix, ref iy, ref wx, ref wy);
                double[] values;
                if (!needed.TryGetValue(Kind(beam._limitType), out values))
                    needed[Kind(beam._limitType)] = values = new double[4];
                // cm4 and cm3, as the profiles give them
                values[0] = Math.Max(values[0], ix * 1e8); values[1] = Math.Max(values[1], iy * 1e8);
                values[2] = Math.Max(values[2], wx * 1e6); values[3] = Math.Max(values[3], wy * 1e6);
            }
            var sections = new List<Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValues>();
            var lines = new List<string> { "Static calculation" };
            foreach (var kind in needed.OrderBy(x => x.Key))
            {
                var record = (double*)NativeHeap.Block(48);
                *(int*)record = kind.Key;
                for (int i = 0; i < 4; i++) record[1 + i] = kind.Value[i];
                sections.Add(new Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValues((H_StaticSectionMinMaxValues*)record));
                lines.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: Ix {1:F2} cm4, Iy {2:F2} cm4, Wx {3:F2} cm3, Wy {4:F2} cm3",
                    (Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes)kind.Key, kind.Value[0], kind.Value[1], kind.Value[2], kind.Value[3]));
            }
            // each supported node once, with its node's whole reaction
            foreach (var support in supports.GroupBy(x => x.Node.ID).Select(x => x.First()))
            {
                double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
                fs.GetResultReaction(support.Node.ID, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                lines.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Support {0}: Rx {1:F0}..{2:F0} N, Ry {3:F0}..{4:F0} N, Rz {5:F0}..{6:F0} N", support.Node.ID, minX, maxX, minZ, maxZ, -maxY, -minY));
            }
            model.SectionMinMaxValuesList = sections;
            report = Rtf(lines);
            return true;
        }

        // The chosen profiles of each member kind that the calculation gave a need for: a kind is
        // met when one of its profiles reaches the needed inertias and section moduli.
        internal static bool VerifyProfiles(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model, bool detailed, out string report)
        {
            Dictionary<int, double[]> needed;
            lock (required)
                required.TryGetValue((IntPtr)model.hStaticConstruction, out needed);
            var resources = model.GetStaticResource();
            var lines = new List<string> { "Profile check" };
            bool ok = needed != null && needed.Count > 0;
            foreach (var kind in needed ?? new Dictionary<int, double[]>())
            {
                List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData> profiles = null;
                switch ((Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes)kind.Key)
                {
                    case Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Mullion: profiles = resources?.GetMullions(); break;
                    case Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Transoms_Fasade: profiles = resources?.GetTransomsFasade(); break;
                    case Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes.Transoms_Roof: profiles = resources?.GetTransomsRoof(); break;
                    default: profiles = resources?.GetRafters(); break;
                }
                var v = kind.Value;
                var fit = (profiles ?? new List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData>()).FirstOrDefault(p => p.GetIx() >= v[0] && p.GetIy() >= v[1] && p.GetWx() >= v[2] && p.GetWy() >= v[3]);
                ok &= fit != null;
                lines.Add((Kernel.StaticConstruction.FrameworkHelper.StaticSectionMinMaxValuesTypes)kind.Key + ": " + (fit != null ? fit.GetDestignation() : "no profile"));
            }
            report = Rtf(lines);
            return ok;
        }

        internal static void ReadArticleProfile(string articleId, Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData data) { }
    }

    // The profile data of a native profile list.
    internal static unsafe class ProfileList
    {
        private static readonly Dictionary<IntPtr, List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData>> lists = new Dictionary<IntPtr, List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData>>();

        internal static List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData> Items(void* list)
        {
            List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData> items;
            if (!lists.TryGetValue((IntPtr)list, out items))
                lists[(IntPtr)list] = items = new List<Kernel.StaticConstruction.FrameworkHelper.StaticResourcesProfileData>();
            return items;
        }
    }

    internal static unsafe class Shape
    {
        internal static int Get(H_ShapeModel* model, int slot) { return ((int*)model)[slot]; }
        internal static void Set(H_ShapeModel* model, int slot, int value) { ((int*)model)[slot] = value; }
    }
}

internal static unsafe class WindLoadResultZones
{
    internal static int Count(H_WindLoadResultSerializer* serializer, int elevation) { return 0; }
    internal static double Load(H_WindLoadResultSerializer* serializer, int elevation, int index, ref double cpe, ref double cpi) { return 0.0; }
}
