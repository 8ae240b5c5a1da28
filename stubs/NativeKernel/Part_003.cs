// Stand-in for the facade static solver (FacadeSystem: a native C++ library behind a C++/CLI
// wrapper, not in the commit) that Framework3D.Static3D drives. It is not that library: it is a
// small linear 3D frame solver (direct stiffness method, Euler-Bernoulli bars with 6 degrees of
// freedom per node) written from the calls the Static3D files make, with only those members.
// Units: node coordinates as given (wireframe millimetres), lengths handed to loads in metres,
// sections, materials, forces and stresses in SI. Each bar is cut into sub-elements so that
// deflections and moments along it are read at the sub-nodes; a node of the frame lying on a bar
// (a transom met by a rafter) is one of its sub-nodes, which joins the two. Load cases are combined
// as the permanent cases (ordinary, dead and point loads) plus at most one wind or snow case; the
// serviceability factors give displacements and reactions, the ultimate factors give stresses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FacadeSystem
{
    public enum LoadCaseType { Ordinary, DeadLoad, Wind, Snow, PointLoad }

    /// <summary>
    /// Error kinds of the solver; Unknown carries a numeric code of its own. It is -1, the kind that
    /// a Static3DError of the calculation's own codes carries, which TranslateError gives their texts.
    /// </summary>
    public enum FacadeSystemError
    {
        Unknown = -1,
        SectionZeroArea, SectionZeroIx, SectionZeroIy, SectionZeroIz, SectionZeroWx, SectionZeroWy,
        MaterialZeroYoungModule, MaterialZeroPoissonCoefficient, MaterialZerofYd, ZeroLimitValue,
        DuplicateId, UnknownId, ZeroLengthBar, UnsupportedCladding, Unstable, NotCalculated
    }

    public class FacadeSystemWrapper
    {
        const double MM = 0.001;
        const int Divisions = 8;

        class Node { public double X, Y, Z; }
        class Section { public double A, IX, IY, IT, W1, W2; }
        class Material { public double E, Nu, Weight, Fy; }
        class Limit { public double Abs; public int Rel; }
        class Support { public bool[] Fixed; public double[] Stiff; public double[] Axes; }
        class LoadCase { public int Id; public LoadCaseType Type; public double UL, CombUL, SL, CombSL; }
        class Bar
        {
            public int Start, End, Section = -1, Material = -1; public double Gamma;
            public List<int> LimitY = new List<int>(), LimitX = new List<int>();
            public double[] Frame; public double Length;
            public List<int> SubNodes = new List<int>(); public List<double> SubPos = new List<double>();
        }
        class Load
        {
            public int Case; public bool Point, Local, Relative, Projection;
            public double D1, D2; public double[] F1 = new double[6], F2 = new double[6];
            public List<int> Bars = new List<int>();
        }
        class Cladding { public List<double[]> Points = new List<double[]>(); public int Block = -1; }
        class CladdingLoad { public int Case; public LoadCaseType Kind; public double Value; public List<int> Claddings = new List<int>(); }
        class Result { public double[] U; public Dictionary<int, double[]> Reactions; public Dictionary<int, List<double[]>> EndForces; }

        readonly Dictionary<int, Node> nodes = new Dictionary<int, Node>();
        readonly Dictionary<int, Section> sections = new Dictionary<int, Section>();
        readonly Dictionary<int, Material> materials = new Dictionary<int, Material>();
        readonly Dictionary<int, Limit> limits = new Dictionary<int, Limit>();
        readonly Dictionary<int, Support> supports = new Dictionary<int, Support>();
        readonly Dictionary<int, List<int>> nodeSupports = new Dictionary<int, List<int>>();
        readonly Dictionary<int, LoadCase> cases = new Dictionary<int, LoadCase>();
        readonly Dictionary<int, Bar> bars = new Dictionary<int, Bar>();
        readonly Dictionary<int, Load> loads = new Dictionary<int, Load>();
        readonly Dictionary<int, Cladding> claddings = new Dictionary<int, Cladding>();
        readonly Dictionary<int, Tuple<double, bool>> glazingBlocks = new Dictionary<int, Tuple<double, bool>>();
        readonly Dictionary<int, CladdingLoad> claddingLoads = new Dictionary<int, CladdingLoad>();
        readonly List<Tuple<int, string>> exceptions = new List<Tuple<int, string>>();
        readonly string logName;

        List<double[]> meshNodes;
        List<List<double[]>> combSL, combUL;
        bool calculated;

        public FacadeSystemError Error { get; private set; }
        public int ErrorCode { get; private set; }
        public bool HasError { get; private set; }

        public FacadeSystemWrapper(string logName)
        {
            this.logName = logName;
        }

        bool Fail(FacadeSystemError error, int code)
        {
            if (!HasError) { HasError = true; Error = error; ErrorCode = code; }
            return false;
        }

        bool New<T>(Dictionary<int, T> map, int id) => map.ContainsKey(id) ? Fail(FacadeSystemError.DuplicateId, id) : true;
        bool Known<T>(Dictionary<int, T> map, int id) => map.ContainsKey(id) ? true : Fail(FacadeSystemError.UnknownId, id);

        public List<Tuple<int, string>> GetExceptions() => exceptions;

        public virtual void AddNode(int id, double x, double y, double z)
        {
            if (!New(nodes, id)) return;
            // Two nodes on one spot would split the structure; 501 is the code for that.
            if (nodes.Values.Any(n => Math.Abs(n.X - x) < 1e-5 && Math.Abs(n.Y - y) < 1e-5 && Math.Abs(n.Z - z) < 1e-5))
            {
                Fail(FacadeSystemError.Unknown, 501);
                return;
            }
            nodes.Add(id, new Node { X = x, Y = y, Z = z });
        }

        public virtual void AddLoadCase(int id, LoadCaseType loadTypes, double factorUL, double combFactorUL, double factorSL, double combFactorSL)
        {
            if (New(cases, id))
                cases.Add(id, new LoadCase { Id = id, Type = loadTypes, UL = factorUL, CombUL = combFactorUL, SL = factorSL, CombSL = combFactorSL });
        }

        void AddLimit(int id, double abs, int rel)
        {
            if (!New(limits, id)) return;
            if (abs <= 0 && rel <= 0) { Fail(FacadeSystemError.ZeroLimitValue, id); return; }
            limits.Add(id, new Limit { Abs = abs * MM, Rel = rel });
        }

        public virtual void AddLimitChannelDisplacementABS(int id, double absLimit) => AddLimit(id, absLimit, 0);
        public virtual void AddLimitChannelDisplacementRELATIVE(int id, int relLimit) => AddLimit(id, 0, relLimit);
        public virtual void AddLimitChannelDisplacementFORMULA(int id, double absLimit, int relLimit) => AddLimit(id, absLimit, relLimit);

        public virtual void AddSection(int id, double A, double IX, double IY, double IZ, double gamma, double W1, double W2)
        {
            if (!New(sections, id)) return;
            if (A <= 0) { Fail(FacadeSystemError.SectionZeroArea, id); return; }
            if (IX <= 0) { Fail(FacadeSystemError.SectionZeroIx, id); return; }
            if (IY <= 0) { Fail(FacadeSystemError.SectionZeroIy, id); return; }
            if (IZ <= 0) { Fail(FacadeSystemError.SectionZeroIz, id); return; }
            if (W1 <= 0) { Fail(FacadeSystemError.SectionZeroWx, id); return; }
            if (W2 <= 0) { Fail(FacadeSystemError.SectionZeroWy, id); return; }
            sections.Add(id, new Section { A = A, IX = IX, IY = IY, IT = IZ, W1 = W1, W2 = W2 });
        }

        public virtual void AddMaterial(int id, double E, double poisson, double weight, double fyb)
        {
            if (!New(materials, id)) return;
            if (E <= 0) { Fail(FacadeSystemError.MaterialZeroYoungModule, id); return; }
            if (poisson <= 0) { Fail(FacadeSystemError.MaterialZeroPoissonCoefficient, id); return; }
            if (fyb <= 0) { Fail(FacadeSystemError.MaterialZerofYd, id); return; }
            materials.Add(id, new Material { E = E, Nu = poisson, Weight = weight, Fy = fyb });
        }

        void AddBar(int id, int startNodeId, int endNodeId, double gamma)
        {
            if (!New(bars, id) || !Known(nodes, startNodeId) || !Known(nodes, endNodeId)) return;
            if (startNodeId == endNodeId) { Fail(FacadeSystemError.ZeroLengthBar, id); return; }
            bars.Add(id, new Bar { Start = startNodeId, End = endNodeId, Gamma = gamma });
        }

        public virtual void AddMullion(int id, int startNodeId, int endNodeId, double gamma) => AddBar(id, startNodeId, endNodeId, gamma);
        public virtual void AddTransom(int id, int startNodeId, int endNodeId, double gamma) => AddBar(id, startNodeId, endNodeId, gamma);

        public virtual void SetBarSection(int id, int sectionId)
        {
            if (Known(bars, id) && Known(sections, sectionId)) bars[id].Section = sectionId;
        }

        public virtual void SetBarMaterial(int id, int materialId)
        {
            if (Known(bars, id) && Known(materials, materialId)) bars[id].Material = materialId;
        }

        public virtual void SetBarLimitChannelDisplacement(int barId, int displacementId1, int displacementId2)
        {
            if (!Known(bars, barId) || !Known(limits, displacementId1) || !Known(limits, displacementId2)) return;
            bars[barId].LimitY.Add(displacementId1);
            bars[barId].LimitX.Add(displacementId2);
        }

        public virtual void AddSupport(int id, bool fixedUX, bool fixedUY, bool fixedUZ, bool fixedRX, bool fixedRY, bool fixedRZ, double stiffUX, double stiffUY, double stiffUZ, double stiffRX, double stiffRY, double stiffRZ, double angleX, double angleY, double angleZ)
        {
            if (!New(supports, id)) return;
            // The support's own z axis: angleX turns it about the global x axis, angleZ tilts it
            // towards x; with both at 0 it is the global z axis.
            var z = new[] { Math.Sin(angleZ), -Math.Cos(angleZ) * Math.Sin(angleX), Math.Cos(angleZ) * Math.Cos(angleX) };
            var x = Math.Abs(z[0]) < 0.9 ? new[] { 1.0, 0, 0 } : new[] { 0, 1.0, 0 };
            x = Norm(Sub(x, Mul(z, Dot(x, z))));
            var y = Cross(z, x);
            supports.Add(id, new Support
            {
                Fixed = new[] { fixedUX, fixedUY, fixedUZ, fixedRX, fixedRY, fixedRZ },
                Stiff = new[] { stiffUX, stiffUY, stiffUZ, stiffRX, stiffRY, stiffRZ },
                Axes = x.Concat(y).Concat(z).ToArray()
            });
        }

        public virtual void SetSupport(int id, int nodeId)
        {
            if (!Known(supports, id) || !Known(nodes, nodeId)) return;
            if (!nodeSupports.ContainsKey(nodeId)) nodeSupports.Add(nodeId, new List<int>());
            nodeSupports[nodeId].Add(id);
        }

        public virtual void AddCladding(int id)
        {
            if (New(claddings, id)) claddings.Add(id, new Cladding());
        }

        public virtual void AddNode2Cladding(int id, double x, double y, double z)
        {
            if (Known(claddings, id)) claddings[id].Points.Add(new[] { x * MM, y * MM, z * MM });
        }

        public virtual void AddGlazingBlockLine(int id)
        {
            Known(claddings, id);
        }

        public virtual void AddGlazingBlock(int id, double distance, bool relative)
        {
            if (New(glazingBlocks, id)) glazingBlocks.Add(id, new Tuple<double, bool>(distance, relative));
        }

        public virtual void SetCladdingGlazingBlock(int claddingId, int glazingBlockId)
        {
            // The panel's own id may stand for its glazing block line, which holds no block.
            if (Known(claddings, claddingId) && glazingBlocks.ContainsKey(glazingBlockId))
                claddings[claddingId].Block = glazingBlockId;
        }

        void AddCladdingLoad(int id, int caseId, double F, LoadCaseType kind)
        {
            if (New(claddingLoads, id) && Known(cases, caseId))
                claddingLoads.Add(id, new CladdingLoad { Case = caseId, Kind = kind, Value = F });
        }

        public virtual void AddWindLoadCladding(int id, int caseId, double F) => AddCladdingLoad(id, caseId, F, LoadCaseType.Wind);
        public virtual void AddSnowLoadCladding(int id, int caseId, double F) => AddCladdingLoad(id, caseId, F, LoadCaseType.Snow);
        public virtual void AddDeadLoadCladding(int id, int caseId, double F) => AddCladdingLoad(id, caseId, F, LoadCaseType.DeadLoad);

        public virtual void SetCladdingLoad(int id, int claddingId)
        {
            if (Known(claddingLoads, id) && Known(claddings, claddingId)) claddingLoads[id].Claddings.Add(claddingId);
        }

        public virtual void SetBarLoad(int id, int barId)
        {
            if (Known(loads, id) && Known(bars, barId)) loads[id].Bars.Add(barId);
        }

        public virtual void AddPointLoad(int id, int caseId, double distance, double Fx, double Fy, double Fz, double Mx, double My, double Mz, double angleX, double angleY, double angleZ, bool localCoordinate, bool relative)
        {
            if (!New(loads, id) || !Known(cases, caseId)) return;
            var f = Turn(new[] { Fx, Fy, Fz }, angleX, angleY, angleZ).Concat(Turn(new[] { Mx, My, Mz }, angleX, angleY, angleZ)).ToArray();
            loads.Add(id, new Load { Case = caseId, Point = true, Local = localCoordinate, Relative = relative, D1 = distance, D2 = distance, F1 = f, F2 = f });
        }

        public virtual void AddBarLoad(int id, int caseId, double distance1, double distance2, double Fx1, double Fx2, double Fy1, double Fy2, double Fz1, double Fz2, double Mx1, double Mx2, double My1, double My2, double Mz1, double Mz2, double angleX, double angleY, double angleZ, bool localCoordinate, bool projectionLoad, bool relative)
        {
            if (!New(loads, id) || !Known(cases, caseId)) return;
            var f1 = Turn(new[] { Fx1, Fy1, Fz1 }, angleX, angleY, angleZ).Concat(Turn(new[] { Mx1, My1, Mz1 }, angleX, angleY, angleZ)).ToArray();
            var f2 = Turn(new[] { Fx2, Fy2, Fz2 }, angleX, angleY, angleZ).Concat(Turn(new[] { Mx2, My2, Mz2 }, angleX, angleY, angleZ)).ToArray();
            loads.Add(id, new Load { Case = caseId, Local = localCoordinate, Projection = projectionLoad, Relative = relative, D1 = distance1, D2 = distance2, F1 = f1, F2 = f2 });
        }

        /// <summary>
        /// Solves every load case and builds the combinations. Returns false, with the reasons in
        /// GetExceptions, when the model is incomplete or cannot stand.
        /// </summary>
        public bool Calculate()
        {
            exceptions.Clear();
            calculated = false;
            if (HasError) exceptions.Add(new Tuple<int, string>(ErrorCode, Error.ToString()));
            foreach (var b in bars)
            {
                if (b.Value.Section < 0 || b.Value.Material < 0)
                    exceptions.Add(new Tuple<int, string>(b.Key, "Bar " + b.Key + " has no section or material"));
                var s = nodes[b.Value.Start]; var e = nodes[b.Value.End];
                b.Value.Length = Len(new[] { (e.X - s.X) * MM, (e.Y - s.Y) * MM, (e.Z - s.Z) * MM });
                if (b.Value.Length < 1e-9) exceptions.Add(new Tuple<int, string>(b.Key, "Bar " + b.Key + " has no length"));
            }
            if (bars.Count == 0) exceptions.Add(new Tuple<int, string>(0, "No bars"));
            if (nodeSupports.Count == 0) exceptions.Add(new Tuple<int, string>(0, "No supports"));
            if (cases.Count == 0) exceptions.Add(new Tuple<int, string>(0, "No load cases"));
            if (exceptions.Count > 0) return false;

            foreach (var b in bars.Values) b.Frame = Frame(b);
            var barLoads = loads.Values.ToList();
            if (!SpreadCladdingLoads(barLoads)) return false;
            foreach (var b in bars.Values.Where(x => materials[x.Material].Weight > 0))
                foreach (var c in cases.Values.Where(x => x.Type == LoadCaseType.DeadLoad))
                {
                    var w = materials[b.Material].Weight * sections[b.Section].A;
                    barLoads.Add(new Load { Case = c.Id, Relative = true, D1 = 0, D2 = 1, F1 = new[] { 0, 0, -w, 0, 0, 0 }, F2 = new[] { 0, 0, -w, 0, 0, 0 }, Bars = { bars.First(x => x.Value == b).Key } });
                }

            Mesh(barLoads);
            var results = new Dictionary<int, Result>();
            if (!Solve(barLoads, results)) return false;
            Combine(results);
            calculated = true;
            if (logName != null) Log(results);
            return true;
        }

        double Pos(Bar b, Load l, double d) => l.Relative ? d * b.Length : d;

        /// <summary>
        /// Hands each panel load to the bars along the panel's sides. The part across the panel
        /// goes to every side by the area of the triangle between that side and the panel's centre;
        /// the part in the panel's plane goes, when the panel has a glazing block, to the lowest
        /// side at the two blocks.
        /// </summary>
        bool SpreadCladdingLoads(List<Load> barLoads)
        {
            foreach (var cl in claddingLoads.Values)
                foreach (var cid in cl.Claddings)
                {
                    var pts = claddings[cid].Points;
                    if (pts.Count < 3) { exceptions.Add(new Tuple<int, string>(cid, "Panel " + cid + " has fewer than 3 nodes")); return false; }
                    var c = new double[3];
                    foreach (var p in pts) c = Add(c, Mul(p, 1.0 / pts.Count));
                    var area = new double[3];
                    for (int i = 0; i < pts.Count; i++) area = Add(area, Cross(Sub(pts[i], c), Sub(pts[(i + 1) % pts.Count], c)));
                    var A = Len(area) / 2;
                    var n = Norm(area);
                    double[] force;
                    if (cl.Kind == LoadCaseType.Wind) force = Mul(n, cl.Value * A);
                    else if (cl.Kind == LoadCaseType.Snow) force = new[] { 0, 0, -cl.Value * A * Math.Abs(n[2]) };
                    else force = new[] { 0, 0, -cl.Value * A };
                    var across = Mul(n, Dot(force, n));
                    var inPlane = Sub(force, across);
                    if (Len(inPlane) > 1e-9 && claddings[cid].Block >= 0)
                    {
                        int low = 0;
                        for (int i = 1; i < pts.Count; i++)
                            if (pts[i][2] + pts[(i + 1) % pts.Count][2] < pts[low][2] + pts[(low + 1) % pts.Count][2]) low = i;
                        var blk = glazingBlocks[claddings[cid].Block];
                        var a = pts[low]; var b = pts[(low + 1) % pts.Count];
                        var side = Len(Sub(b, a));
                        var d = blk.Item2 ? blk.Item1 * side : blk.Item1 * MM;
                        foreach (var t in new[] { d / side, 1 - d / side })
                            if (!OnSide(barLoads, cl.Case, Add(a, Mul(Sub(b, a), t)), null, Mul(inPlane, 0.5), cid)) return false;
                    }
                    else across = force;
                    for (int i = 0; i < pts.Count; i++)
                    {
                        var a = pts[i]; var b = pts[(i + 1) % pts.Count];
                        var share = Len(Cross(Sub(a, c), Sub(b, c))) / 2 / A;
                        if (!OnSide(barLoads, cl.Case, a, b, Mul(across, share / Len(Sub(b, a))), cid)) return false;
                    }
                }
            return true;
        }

        /// <summary>
        /// Puts a line load (a to b, per metre) or a point load (b null) on the bars lying along
        /// that side; fails when no bar carries it.
        /// </summary>
        bool OnSide(List<Load> barLoads, int caseId, double[] a, double[] b, double[] f, int cladding)
        {
            bool carried = false;
            foreach (var bar in bars)
            {
                var s = P(nodes[bar.Value.Start]); var e = P(nodes[bar.Value.End]);
                var dir = Mul(Sub(e, s), 1 / bar.Value.Length);
                double ta = Dot(Sub(a, s), dir), tb = b == null ? ta : Dot(Sub(b, s), dir);
                if (Len(Sub(Sub(a, s), Mul(dir, ta))) > 1e-4 || (b != null && Len(Sub(Sub(b, s), Mul(dir, tb))) > 1e-4)) continue;
                double t1 = Math.Max(Math.Min(ta, tb), 0), t2 = Math.Min(Math.Max(ta, tb), bar.Value.Length);
                if (t2 - t1 < -1e-9 || (b != null && t2 - t1 < 1e-9)) continue;
                var load = new[] { f[0], f[1], f[2], 0, 0, 0 };
                barLoads.Add(new Load { Case = caseId, Point = b == null, D1 = t1, D2 = b == null ? t1 : t2, F1 = load, F2 = load, Bars = { bar.Key } });
                carried = true;
                if (b == null) break;
            }
            if (!carried) exceptions.Add(new Tuple<int, string>(cladding, "Panel " + cladding + " rests on no bar"));
            return carried;
        }

        void Mesh(List<Load> barLoads)
        {
            meshNodes = nodes.OrderBy(x => x.Key).Select(x => P(x.Value)).ToList();
            var index = nodes.Keys.OrderBy(x => x).Select((k, i) => new { k, i }).ToDictionary(x => x.k, x => x.i);
            foreach (var kv in bars)
            {
                var b = kv.Value;
                var cuts = Enumerable.Range(0, Divisions + 1).Select(i => b.Length * i / Divisions).ToList();
                var s = P(nodes[b.Start]); var dir = Mul(Sub(P(nodes[b.End]), s), 1 / b.Length);
                // The frame's other nodes lying on the bar (as OnSide finds a side) join it there.
                var joined = new Dictionary<double, int>();
                foreach (var nd in index.Where(x => x.Key != b.Start && x.Key != b.End))
                {
                    var t = Dot(Sub(meshNodes[nd.Value], s), dir);
                    if (t > 0 && t < b.Length && Len(Sub(Sub(meshNodes[nd.Value], s), Mul(dir, t))) <= 1e-4) { cuts.Add(t); joined[t] = nd.Value; }
                }
                foreach (var l in barLoads.Where(x => x.Bars.Contains(kv.Key)))
                {
                    cuts.Add(Math.Max(0, Math.Min(b.Length, Pos(b, l, l.D1))));
                    cuts.Add(Math.Max(0, Math.Min(b.Length, Pos(b, l, l.D2))));
                }
                cuts = cuts.OrderBy(x => x).ToList();
                b.SubPos = new List<double> { 0 };
                foreach (var t in cuts) if (t - b.SubPos.Last() > 1e-6 * b.Length) b.SubPos.Add(t);
                b.SubPos[b.SubPos.Count - 1] = b.Length;
                b.SubNodes = new List<int> { index[b.Start] };
                for (int i = 1; i < b.SubPos.Count - 1; i++)
                {
                    var at = joined.Where(x => Math.Abs(x.Key - b.SubPos[i]) <= 1e-6 * b.Length).Select(x => x.Value).DefaultIfEmpty(-1).First();
                    if (at >= 0) { b.SubNodes.Add(at); continue; }
                    b.SubNodes.Add(meshNodes.Count); meshNodes.Add(Add(s, Mul(dir, b.SubPos[i])));
                }
                b.SubNodes.Add(index[b.End]);
            }
        }

        bool Solve(List<Load> barLoads, Dictionary<int, Result> results)
        {
            int nn = meshNodes.Count;
            var adj = Enumerable.Range(0, nn).Select(_ => new HashSet<int>()).ToList();
            foreach (var b in bars.Values)
                for (int i = 0; i + 1 < b.SubNodes.Count; i++) { adj[b.SubNodes[i]].Add(b.SubNodes[i + 1]); adj[b.SubNodes[i + 1]].Add(b.SubNodes[i]); }
            var order = ReverseCuthillMcKee(adj);
            var dof = new int[nn];
            for (int i = 0; i < nn; i++) dof[order[i]] = i * 6;
            int n = nn * 6, bw = 5;
            foreach (var b in bars.Values)
                for (int i = 0; i + 1 < b.SubNodes.Count; i++) bw = Math.Max(bw, Math.Abs(dof[b.SubNodes[i]] - dof[b.SubNodes[i + 1]]) + 11);
            var K = new double[n, bw + 1];
            Action<int, int, double> put = (i, j, v) => { if (j > i) { var t = i; i = j; j = t; } K[i, i - j] += v; };

            foreach (var b in bars.Values)
                for (int i = 0; i + 1 < b.SubNodes.Count; i++)
                {
                    var k = Global(ElementStiffness(b, b.SubPos[i + 1] - b.SubPos[i]), b.Frame);
                    for (int r = 0; r < 12; r++)
                        for (int c = 0; c <= r; c++)
                            put(dof[b.SubNodes[i + r / 6]] + r % 6, dof[b.SubNodes[i + c / 6]] + c % 6, k[r, c]);
                }
            double maxDiag = 0;
            for (int i = 0; i < n; i++) maxDiag = Math.Max(maxDiag, K[i, 0]);
            var springs = new Dictionary<int, double[,]>();
            foreach (var ns in nodeSupports)
            {
                var s6 = new double[6, 6];
                foreach (var sid in ns.Value)
                {
                    var s = supports[sid];
                    for (int a = 0; a < 6; a++)
                    {
                        var k = s.Fixed[a] ? maxDiag * 1e8 : s.Stiff[a];
                        if (k <= 0) continue;
                        var ax = new double[3]; Array.Copy(s.Axes, (a % 3) * 3, ax, 0, 3);
                        for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) s6[a / 3 * 3 + r, a / 3 * 3 + c] += k * ax[r] * ax[c];
                    }
                }
                int node = nodes.Keys.OrderBy(x => x).ToList().IndexOf(ns.Key);
                springs.Add(node, s6);
                for (int r = 0; r < 6; r++) for (int c = 0; c <= r; c++) put(dof[node] + r, dof[node] + c, s6[r, c]);
            }
            var diag0 = Enumerable.Range(0, n).Select(i => K[i, 0]).ToArray();

            // Banded Cholesky. A rotation nothing holds (a bar spinning about its own axis between
            // two hinges) is held by the factor; a free translation means the frame cannot stand.
            for (int j = 0; j < n; j++)
            {
                double s = K[j, 0];
                for (int k = Math.Max(0, j - bw); k < j; k++) s -= K[j, j - k] * K[j, j - k];
                if (s <= 1e-9 * Math.Max(diag0[j], 1e-30))
                {
                    if (j % 6 < 3) { exceptions.Add(new Tuple<int, string>(j / 6, "The structure is unstable: a node can move freely")); return Fail(FacadeSystemError.Unstable, j / 6); }
                    s = Math.Max(diag0[j], maxDiag);
                }
                K[j, 0] = Math.Sqrt(s);
                for (int i = j + 1; i <= Math.Min(n - 1, j + bw); i++)
                {
                    double v = K[i, i - j];
                    for (int k = Math.Max(0, i - bw); k < j; k++) v -= K[i, i - k] * K[j, j - k];
                    K[i, i - j] = v / K[j, 0];
                }
            }

            foreach (var lc in cases.Values)
            {
                var F = new double[n];
                var fixedEnd = new Dictionary<Bar, List<double[]>>();
                foreach (var b in bars.Values) fixedEnd[b] = Enumerable.Range(0, b.SubNodes.Count - 1).Select(_ => new double[12]).ToList();
                foreach (var l in barLoads.Where(x => x.Case == lc.Id))
                    foreach (var bid in l.Bars)
                        EquivalentLoads(bars[bid], l, fixedEnd[bars[bid]]);
                foreach (var b in bars.Values)
                    for (int i = 0; i + 1 < b.SubNodes.Count; i++)
                    {
                        var g = Rotate(fixedEnd[b][i], b.Frame, true);
                        for (int r = 0; r < 12; r++) F[dof[b.SubNodes[i + r / 6]] + r % 6] += g[r];
                    }
                var u = (double[])F.Clone();
                for (int i = 0; i < n; i++) { double v = u[i]; for (int k = Math.Max(0, i - bw); k < i; k++) v -= K[i, i - k] * u[k]; u[i] = v / K[i, 0]; }
                for (int i = n - 1; i >= 0; i--) { double v = u[i]; for (int k = i + 1; k <= Math.Min(n - 1, i + bw); k++) v -= K[k, k - i] * u[k]; u[i] = v / K[i, 0]; }

                var res = new Result { U = new double[n], Reactions = new Dictionary<int, double[]>(), EndForces = new Dictionary<int, List<double[]>>() };
                for (int nd = 0; nd < nn; nd++) for (int a = 0; a < 6; a++) res.U[nd * 6 + a] = u[dof[nd] + a];
                foreach (var sp in springs)
                {
                    var r6 = new double[6];
                    for (int r = 0; r < 6; r++) for (int c = 0; c < 6; c++) r6[r] -= sp.Value[r, c] * res.U[sp.Key * 6 + c];
                    res.Reactions[nodes.Keys.OrderBy(x => x).ElementAt(sp.Key)] = r6;
                }
                foreach (var kv in bars)
                {
                    var b = kv.Value; var list = new List<double[]>();
                    for (int i = 0; i + 1 < b.SubNodes.Count; i++)
                    {
                        var ug = new double[12];
                        for (int r = 0; r < 12; r++) ug[r] = res.U[b.SubNodes[i + r / 6] * 6 + r % 6];
                        var ul = Rotate(ug, b.Frame, false);
                        var k = ElementStiffness(b, b.SubPos[i + 1] - b.SubPos[i]);
                        var f = new double[12];
                        for (int r = 0; r < 12; r++) { for (int c = 0; c < 12; c++) f[r] += k[r, c] * ul[c]; f[r] -= fixedEnd[b][i][r]; }
                        list.Add(f);
                    }
                    res.EndForces[kv.Key] = list;
                }
                results[lc.Id] = res;
            }
            return true;
        }

        /// <summary>Permanent cases plus at most one wind or snow case, in both factor sets.</summary>
        void Combine(Dictionary<int, Result> results)
        {
            var perm = cases.Values.Where(c => c.Type != LoadCaseType.Wind && c.Type != LoadCaseType.Snow).ToList();
            var variable = cases.Values.Where(c => c.Type == LoadCaseType.Wind || c.Type == LoadCaseType.Snow).Select(c => new[] { c }).ToList();
            variable.Insert(0, new LoadCase[0]);
            combSL = new List<List<double[]>>(); combUL = new List<List<double[]>>();
            foreach (var v in variable)
            {
                combSL.Add(perm.Select(c => new[] { c.Id, c.SL }).Concat(v.Select(c => new[] { c.Id, c.SL })).Select(x => new[] { x[0], x[1] }).ToList());
                combUL.Add(perm.Select(c => new[] { c.Id, c.UL }).Concat(v.Select(c => new[] { c.Id, c.UL })).Select(x => new[] { x[0], x[1] }).ToList());
            }
            this.results = results;
        }

        Dictionary<int, Result> results;

        double[] Sum(List<double[]> comb, Func<Result, double[]> pick, int size)
        {
            var s = new double[size];
            foreach (var c in comb) { var v = pick(results[(int)c[0]]); for (int i = 0; i < size; i++) s[i] += c[1] * v[i]; }
            return s;
        }

        bool Ready(int id, bool bar)
        {
            if (!calculated) return Fail(FacadeSystemError.NotCalculated, id);
            return bar ? Known(bars, id) : Known(nodeSupports, id);
        }

        /// <summary>Smallest and largest reaction force at a supported node over the combinations.</summary>
        public void GetResultReaction(int nodeId, ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ)
        {
            if (!Ready(nodeId, false)) return;
            var all = combSL.Select(c => Sum(c, r => r.Reactions[nodeId], 6)).ToList();
            minX = all.Min(r => r[0]); minY = all.Min(r => r[1]); minZ = all.Min(r => r[2]);
            maxX = all.Max(r => r[0]); maxY = all.Max(r => r[1]); maxZ = all.Max(r => r[2]);
        }

        /// <summary>Deflections across the bar (local y and z, measured from its chord) at its sub-nodes.</summary>
        List<double[]> Deflections(Bar b, List<double[]> comb)
        {
            var u = Sum(comb, r => r.U, meshNodes.Count * 6);
            var d = b.SubNodes.Select(nd => Rotate(new[] { u[nd * 6], u[nd * 6 + 1], u[nd * 6 + 2] }, b.Frame, false)).ToList();
            var first = d.First(); var last = d.Last();
            return d.Select((v, i) => { var t = b.SubPos[i] / b.Length; return Enumerable.Range(0, 3).Select(a => v[a] - (first[a] + (last[a] - first[a]) * t)).ToArray(); }).ToList();
        }

        double LimitOf(Bar b, List<int> channels)
        {
            double lim = double.MaxValue;
            foreach (var ch in channels)
            {
                var l = limits[ch];
                var v = l.Rel > 0 ? l.Abs + b.Length / l.Rel : l.Abs;
                lim = Math.Min(lim, v);
            }
            return lim;
        }

        double MaxDeflection(Bar b, int axis) => combSL.Max(c => Deflections(b, c).Max(v => Math.Abs(v[axis])));

        double MaxStress(int id, Bar b, int momentIndex, double W, out double moment)
        {
            double m = 0, s = 0; var A = sections[b.Section].A;
            foreach (var c in combUL)
            {
                var f = results.Values.First().EndForces[id].Select((_, i) => Sum(c, r => r.EndForces[id][i], 12)).ToList();
                foreach (var e in f)
                    foreach (var end in new[] { 0, 6 })
                    {
                        m = Math.Max(m, Math.Abs(e[end + momentIndex]));
                        s = Math.Max(s, Math.Abs(e[end]) / A + Math.Abs(e[end + momentIndex]) / W);
                    }
            }
            moment = m;
            return s;
        }

        public void GetResultMinimumSection(int barId, ref double Ix, ref double Iy, ref double Wx, ref double Wy)
        {
            if (!Ready(barId, true)) return;
            var b = bars[barId]; var sec = sections[b.Section]; var fy = materials[b.Material].Fy;
            double mx, my;
            MaxStress(barId, b, 4, sec.W1, out mx);
            MaxStress(barId, b, 5, sec.W2, out my);
            Ix = b.LimitY.Count == 0 ? 0 : sec.IX * MaxDeflection(b, 2) / LimitOf(b, b.LimitY);
            Iy = b.LimitX.Count == 0 ? 0 : sec.IY * MaxDeflection(b, 1) / LimitOf(b, b.LimitX);
            Wx = mx / fy;
            Wy = my / fy;
        }

        public void GetResultRatioForDisplacement(int barId, ref double ratioY, ref double displacementY, ref double limitY, ref double ratioX, ref double displacementX, ref double limitX)
        {
            if (!Ready(barId, true)) return;
            var b = bars[barId];
            displacementY = MaxDeflection(b, 2); limitY = LimitOf(b, b.LimitY); ratioY = displacementY / limitY;
            displacementX = MaxDeflection(b, 1); limitX = LimitOf(b, b.LimitX); ratioX = displacementX / limitX;
        }

        public void GetResultRatioForStress(int barId, ref double ratioX, ref double stressX, ref double limitX, ref double ratioY, ref double stressY, ref double limitY)
        {
            if (!Ready(barId, true)) return;
            var b = bars[barId]; var sec = sections[b.Section]; double m;
            limitX = limitY = materials[b.Material].Fy;
            stressX = MaxStress(barId, b, 4, sec.W1, out m); ratioX = stressX / limitX;
            stressY = MaxStress(barId, b, 5, sec.W2, out m); ratioY = stressY / limitY;
        }

        /// <summary>
        /// Positions along the bar (in node units, from its start) and, at each, the largest
        /// deflection across it and its limit; global displacements unless localCoordinate.
        /// </summary>
        public void GetResultDisplacement(int barId, bool localCoordinate, ref List<double> positions, ref List<double> limitX, ref List<double> limitY, ref List<double> limitZ, ref List<double> displacementX, ref List<double> displacementY, ref List<double> displacementZ)
        {
            if (!Ready(barId, true)) return;
            var b = bars[barId];
            positions = b.SubPos.Select(x => x / MM).ToList();
            var worst = combSL.Select(c => Deflections(b, c)).OrderBy(d => -d.Max(v => Math.Max(Math.Abs(v[1]), Math.Abs(v[2])))).First();
            var shown = localCoordinate ? worst : worst.Select(v => Rotate(v, b.Frame, true)).ToList();
            displacementX = shown.Select(v => v[0]).ToList();
            displacementY = shown.Select(v => v[1]).ToList();
            displacementZ = shown.Select(v => v[2]).ToList();
            double lx = LimitOf(b, b.LimitX), ly = LimitOf(b, b.LimitY);
            limitX = positions.Select(_ => double.MaxValue).ToList();
            limitY = positions.Select(_ => lx).ToList();
            limitZ = positions.Select(_ => ly).ToList();
        }

        void Log(Dictionary<int, Result> res)
        {
            try
            {
                using (var w = new StreamWriter(logName))
                {
                    w.WriteLine("nodes " + nodes.Count + " bars " + bars.Count + " supports " + nodeSupports.Count + " cases " + cases.Count);
                    foreach (var s in nodeSupports.Keys)
                    {
                        double a = 0, b = 0, c = 0, d = 0, e = 0, f = 0;
                        GetResultReaction(s, ref a, ref b, ref c, ref d, ref e, ref f);
                        w.WriteLine("reaction node " + s + ": min " + a + " " + b + " " + c + " max " + d + " " + e + " " + f);
                    }
                }
            }
            catch (IOException) { }
        }

        // ---- element mechanics ----

        /// <summary>Rows: bar axis, in-plane axis (section x), panel-normal axis (section y).</summary>
        double[] Frame(Bar b)
        {
            var s = P(nodes[b.Start]); var e = P(nodes[b.End]);
            var x = Norm(Sub(e, s));
            var r = Math.Abs(x[2]) < 0.999 ? Norm(Sub(new[] { 0, 0, 1.0 }, Mul(x, x[2]))) : Norm(Sub(new[] { 1.0, 0, 0 }, Mul(x, x[0])));
            var n = Add(Mul(r, Math.Cos(b.Gamma)), Mul(Cross(x, r), Math.Sin(b.Gamma)));
            var y = Cross(n, x);
            return x.Concat(y).Concat(n).ToArray();
        }

        double[,] ElementStiffness(Bar b, double L)
        {
            var s = sections[b.Section]; var m = materials[b.Material];
            double E = m.E, G = E / (2 * (1 + m.Nu));
            double Iz = s.IY, Iy = s.IX; // bending about the local z (normal) and y (in-plane) axes
            var k = new double[12, 12];
            Action<int, int, double> set = (i, j, v) => { k[i, j] += v; if (i != j) k[j, i] += v; };
            double ea = E * s.A / L, gj = G * s.IT / L;
            set(0, 0, ea); set(6, 6, ea); set(0, 6, -ea);
            set(3, 3, gj); set(9, 9, gj); set(3, 9, -gj);
            double a = 12 * E * Iz / (L * L * L), c = 6 * E * Iz / (L * L), d = 4 * E * Iz / L, e = 2 * E * Iz / L;
            set(1, 1, a); set(7, 7, a); set(1, 7, -a); set(1, 5, c); set(1, 11, c); set(5, 7, -c); set(7, 11, -c); set(5, 5, d); set(11, 11, d); set(5, 11, e);
            a = 12 * E * Iy / (L * L * L); c = 6 * E * Iy / (L * L); d = 4 * E * Iy / L; e = 2 * E * Iy / L;
            set(2, 2, a); set(8, 8, a); set(2, 8, -a); set(2, 4, -c); set(2, 10, -c); set(4, 8, c); set(8, 10, c); set(4, 4, d); set(10, 10, d); set(4, 10, e);
            return k;
        }

        static double[,] Global(double[,] k, double[] R)
        {
            var g = new double[12, 12];
            for (int r = 0; r < 12; r++)
                for (int c = 0; c < 12; c++)
                {
                    double v = 0;
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 3; j++)
                            v += R[i * 3 + r % 3] * k[r / 3 * 3 + i, c / 3 * 3 + j] * R[j * 3 + c % 3];
                    g[r, c] = v;
                }
            return g;
        }

        /// <summary>Local to global (toGlobal) or global to local, three components at a time.</summary>
        static double[] Rotate(double[] v, double[] R, bool toGlobal)
        {
            var o = new double[v.Length];
            for (int b = 0; b < v.Length; b += 3)
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        o[b + i] += (toGlobal ? R[j * 3 + i] : R[i * 3 + j]) * v[b + j];
            return o;
        }

        /// <summary>Work-equivalent end forces (local) of a load on each sub-element it covers.</summary>
        void EquivalentLoads(Bar b, Load l, List<double[]> fe)
        {
            double d1 = Pos(b, l, l.D1), d2 = Pos(b, l, l.D2);
            var f1 = l.Local ? l.F1 : Rotate(l.F1, b.Frame, false);
            var f2 = l.Local ? l.F2 : Rotate(l.F2, b.Frame, false);
            if (l.Point)
            {
                int i = b.SubPos.FindIndex(p => Math.Abs(p - d1) < 1e-6 * b.Length + 1e-12);
                if (i < 0) return;
                var seg = i == b.SubPos.Count - 1 ? i - 1 : i;
                for (int a = 0; a < 6; a++) fe[seg][(i == seg ? 0 : 6) + a] += f1[a];
                return;
            }
            if (l.Projection)
            {
                var proj = Enumerable.Range(0, 3).Select(a => Math.Sqrt(Math.Max(0, 1 - b.Frame[a] * b.Frame[a]))).ToArray();
                f1 = f1.Select((v, a) => a < 3 ? v * proj[a] : v).ToArray();
                f2 = f2.Select((v, a) => a < 3 ? v * proj[a] : v).ToArray();
            }
            var gp = new[] { -Math.Sqrt(0.6), 0, Math.Sqrt(0.6) }; var gw = new[] { 5 / 9.0, 8 / 9.0, 5 / 9.0 };
            for (int s = 0; s + 1 < b.SubPos.Count; s++)
            {
                double x0 = b.SubPos[s], L = b.SubPos[s + 1] - x0;
                if (x0 + 1e-9 < d1 || b.SubPos[s + 1] - 1e-9 > d2) continue;
                for (int g = 0; g < 3; g++)
                {
                    double xi = (gp[g] + 1) / 2, t = d2 > d1 ? (x0 + xi * L - d1) / (d2 - d1) : 0, w = gw[g] * L / 2;
                    var q = Enumerable.Range(0, 6).Select(a => f1[a] + (f2[a] - f1[a]) * t).ToArray();
                    double N1 = 1 - 3 * xi * xi + 2 * xi * xi * xi, N2 = L * (xi - 2 * xi * xi + xi * xi * xi), N3 = 3 * xi * xi - 2 * xi * xi * xi, N4 = L * (xi * xi * xi - xi * xi);
                    double D1 = (-6 * xi + 6 * xi * xi) / L, D2 = 1 - 4 * xi + 3 * xi * xi, D3 = -D1, D4 = 3 * xi * xi - 2 * xi;
                    var f = fe[s];
                    f[0] += w * q[0] * (1 - xi); f[6] += w * q[0] * xi;
                    f[3] += w * q[3] * (1 - xi); f[9] += w * q[3] * xi;
                    f[1] += w * (q[1] * N1 + q[5] * D1); f[5] += w * (q[1] * N2 + q[5] * D2); f[7] += w * (q[1] * N3 + q[5] * D3); f[11] += w * (q[1] * N4 + q[5] * D4);
                    f[2] += w * (q[2] * N1 - q[4] * D1); f[4] += w * (-q[2] * N2 + q[4] * D2); f[8] += w * (q[2] * N3 - q[4] * D3); f[10] += w * (-q[2] * N4 + q[4] * D4);
                }
            }
        }

        static int[] ReverseCuthillMcKee(List<HashSet<int>> adj)
        {
            var order = new List<int>(); var seen = new bool[adj.Count];
            foreach (var start in Enumerable.Range(0, adj.Count).OrderBy(i => adj[i].Count))
            {
                if (seen[start]) continue;
                var q = new Queue<int>(); q.Enqueue(start); seen[start] = true;
                while (q.Count > 0)
                {
                    var v = q.Dequeue(); order.Add(v);
                    foreach (var w in adj[v].OrderBy(i => adj[i].Count)) if (!seen[w]) { seen[w] = true; q.Enqueue(w); }
                }
            }
            order.Reverse();
            return order.ToArray();
        }

        // ---- small vector helpers ----
        static double[] P(Node n) => new[] { n.X * MM, n.Y * MM, n.Z * MM };
        static double[] Add(double[] a, double[] b) => new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        static double[] Sub(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        static double[] Mul(double[] a, double s) => new[] { a[0] * s, a[1] * s, a[2] * s };
        static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        static double Len(double[] a) => Math.Sqrt(Dot(a, a));
        static double[] Norm(double[] a) => Mul(a, 1 / Len(a));
        static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        static double[] Turn(double[] v, double ax, double ay, double az)
        {
            double[] r = v;
            r = new[] { r[0], r[1] * Math.Cos(ax) - r[2] * Math.Sin(ax), r[1] * Math.Sin(ax) + r[2] * Math.Cos(ax) };
            r = new[] { r[0] * Math.Cos(ay) + r[2] * Math.Sin(ay), r[1], -r[0] * Math.Sin(ay) + r[2] * Math.Cos(ay) };
            r = new[] { r[0] * Math.Cos(az) - r[1] * Math.Sin(az), r[0] * Math.Sin(az) + r[1] * Math.Cos(az), r[2] };
            return r;
        }
    }
}
