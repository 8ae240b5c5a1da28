/*
 * Represents a load spread over part of a wireframe edge and builds its scene geometry. The start
 * and end of the load are stored as fractions of the edge length and turned into absolute values
 * through EdgeLength, while the start and end forces are kept per axis. Changing the edge,
 * distance or span invalidates the edge's graph element through Update, whereas changing a force
 * rebuilds the geometry at once through UpdateForce. CreateSceneLoad must run first to make
 * SceneLoad, placed at the load start; UpdateForce then fills it with arrows for each non-zero
 * axis, or attachment symbols when every force is zero, plus a hidden highlight group.
 */
namespace Kernel.dotnet.Wireframe {
    using System;
    using System.Collections.Generic;
    using Kernel.dotnet.MathUtils.LinearAlgebra;
    using Kernel.dotnet.SceneGraph;
    using Kernel.dotnet.MemoryBuffer;
    using GlmSharp;
    using static Kernel.dotnet.Wireframe.WireframeLoad;

    public class WireframeLineLoad : WireframeLoad {
        #region private member variables
        private WireframeEdge _edge;
        /// <summary>
        /// Load start as a fraction of the edge length; _length is the load end as a fraction too,
        /// not the span, e.g. on a 1000-long edge 0.2 and 0.5 mean a 300-long load starting at 200.
        /// </summary>
        private double _distance;
        private double _length;
        private Vect3 _forceStart;
        private Vect3 _forceEnd;

        /// <summary>
        /// Shared by all line loads and created together on the first UpdateForce; _matX being null
        /// stands for all of them being unset.
        /// </summary>
        private static Material _matX = null;
        private static Material _matY;
        private static Material _matZ;
        private static Material _hMatX;
        private static Material _hMatY;
        private static Material _hMatZ;
        private static readonly float _headHeight = 120;
        private static readonly float _headHeightTransp = 160;
        private static List<vec2> _headShapeNormal = null;
        private static List<vec2> _headShapeTransp = null;
        #endregion

        #region public member functions
        public WireframeEdge Edge {
            get { return _edge; }
            set {
                // Assigning the current edge returns early so the load is never added to Loads
                // twice; otherwise the old edge drops and is invalidated, and the new edge
                // registers the load and is invalidated through Update.
                if (_edge == value)
                    return;
                if (_edge != null) {
                    _edge.Loads.Remove(this);
                    _edge.InvalidateGraphElement();
                }

                _edge = value;

                if (_edge != null) {
                    _edge.Loads.Add(this);
                    Update();
                }
            }
        }
        /// <summary>
        /// Without an edge the factor is 1.0, so the stored fractions read and write as absolute
        /// values.
        /// </summary>
        private double EdgeLength {
            get {
                if (Edge == null)
                    return 1.0;
                return (Edge.StartVertex.Coords - Edge.EndVertex.Coords).Length;
            }
        }
        public double Distance {
            get { return _distance * EdgeLength; }
            set {
                // Only the start fraction changes; the end fraction _length stays, so moving the
                // start also changes the span returned by Length. Changes under 1e-6 are ignored.
                var d = value / EdgeLength;
                if (Math.Abs(_distance - d) < 1e-6)
                    return;
                _distance = d;
                Update();
            }
        }
        public double Length {
            get {
                return (_length - _distance) * EdgeLength;
            }
            set {
                // The span is added to the current start fraction to get the stored end fraction,
                // e.g. edge 1000, _distance 0.2, value 300 gives _length 0.5.
                var l = _distance + value / EdgeLength;
                if (Math.Abs(_length - l) < 1e-6)
                    return;
                _length = l;
                Update();
            }
        }
        /// <summary>
        /// Each force setter ignores changes under 1e-6 and rebuilds the geometry directly through
        /// UpdateForce instead of invalidating the edge.
        /// </summary>
        public double ForceStartX {
            get { return _forceStart.x; }
            set {
                if (Math.Abs(_forceStart.x - value) < 1e-6)
                    return;
                _forceStart.x = value;
                UpdateForce();
            }
        }
        public double ForceStartY {
            get { return _forceStart.y; }
            set {
                if (Math.Abs(_forceStart.y - value) < 1e-6)
                    return;
                _forceStart.y = value;
                UpdateForce();
            }
        }
        public double ForceStartZ {
            get { return _forceStart.z; }
            set {
                if (Math.Abs(_forceStart.z - value) < 1e-6)
                    return;
                _forceStart.z = value;
                UpdateForce();
            }
        }
        public double ForceEndX {
            get { return _forceEnd.x; }
            set {
                if (Math.Abs(_forceEnd.x - value) < 1e-6)
                    return;
                _forceEnd.x = value;
                UpdateForce();
            }
        }
        public double ForceEndY {
            get { return _forceEnd.y; }
            set {
                if (Math.Abs(_forceEnd.y - value) < 1e-6)
                    return;
                _forceEnd.y = value;
                UpdateForce();
            }
        }
        public double ForceEndZ {
            get { return _forceEnd.z; }
            set {
                if (Math.Abs(_forceEnd.z - value) < 1e-6)
                    return;
                _forceEnd.z = value;
                UpdateForce();
            }
        }

        /// <summary>
        /// Leaves every field at its default with no edge attached.
        /// </summary>
        internal WireframeLineLoad() : base(LoadType.LineLoad) { }

        public WireframeLineLoad(WireframeEdge edge, double distance, double length, Vect3 forceStart, Vect3 forceEnd) : base(LoadType.LineLoad) {
            // _edge stays null while the fractions are computed from the given edge, so the Edge
            // assignment below sees a change and registers the load; e.g. edge length 1000,
            // distance 200, length 300 give fractions 0.2 and 0.5.
            _edge = null;
            var eL = (edge.StartVertex.Coords - edge.EndVertex.Coords).Length;
            _distance = distance / eL;
            _length = _distance + length / eL;
            _forceStart = forceStart;
            _forceEnd = forceEnd;
            Edge = edge;
        }

        public WireframeLineLoad(WireframeLineLoad src) : base(LoadType.LineLoad) {
            // The copy takes the source's fractions and forces but no edge, so it stays detached
            // until Edge is assigned.
            _edge = null;
            CopyFrom(src);
        }

        /// <summary>
        /// Fractions are copied, not absolute lengths, so on an edge of another length the distance
        /// and span scale with that edge; _edge is left as it is.
        /// </summary>
        public void CopyFrom(WireframeLineLoad src) {
            base.CopyFrom(src);
            _distance = src._distance;
            _length = src._length;
            _forceStart = src._forceStart;
            _forceEnd = src._forceEnd;
        }

        override public void UpdateForce() {
            // Nothing is built until CreateSceneLoad has made SceneLoad.
            if (SceneLoad == null)
                return;
            // Old children and the old highlight group are dropped so repeated calls do not stack
            // geometry.
            SceneLoad.Children.Clear();
            SceneLoadHighlight = new GraphElement();
            if (_matX == null) {
                _matX = new Material() { DiffuseColor = new vec3(1, 0, 0), Alpha = 1 };
                _matY = new Material() { DiffuseColor = new vec3(0, 1, 0), Alpha = 1 };
                _matZ = new Material() { DiffuseColor = new vec3(0, 0, 1), Alpha = 1 };
                _hMatX = new Material() { DiffuseColor = new vec3(1, 0.666f, 0.666f), Alpha = 1 };
                _hMatY = new Material() { DiffuseColor = new vec3(0.666f, 1, 0.666f), Alpha = 1 };
                _hMatZ = new Material() { DiffuseColor = new vec3(0.666f, 0.666f, 1), Alpha = 1 };
                _headShapeNormal = CreateCirclePrismBase(24, 60);
                _headShapeTransp = CreateCirclePrismBase(24, 80);
            }
            // One arrow group per axis in red, green and blue; an axis whose two forces are near
            // zero adds nothing.
            AddArrows(ForceStartX, ForceEndX, new Vect3(1, 0, 0), _matX, _hMatX);
            AddArrows(ForceStartY, ForceEndY, new Vect3(0, 1, 0), _matY, _hMatY);
            AddArrows(ForceStartZ, ForceEndZ, new Vect3(0, 0, 1), _matZ, _hMatZ);
            if (SceneLoad.Children.Count == 0) {
                Vect3 pos = Vect3.Normalize(Edge.EndVertex.Coords - Edge.StartVertex.Coords);
                // no forces, so draw attachment symbols
                for (double d = 0; d <= Length; d += 120) {
                    var offset = Utility.ToVec3(pos * d);
                    var s = new WireframeLoadSphere(50);
                    s.SetMaterial(_matY);
                    s.SetWireframeRef(this.Edge, this);
                    s.SetPosition(offset);
                    var c = new WireframeLoadCylinder(38, 60, 10);
                    c.SetMaterial(_matY);
                    // The cylinder sits 30 below the sphere centre along world Z, whatever the
                    // edge direction.
                    c.SetPosition(offset + new vec3(0, 0, -30));
                    c.SetWireframeRef(this.Edge, this);

                    var h = new WireframeLoadSphere(100);
                    h.SetMaterial(_hMatY);
                    h.SetWireframeRef(this.Edge, this);
                    h.SetPosition(offset);
                    SceneLoad.Children.Add(s);
                    SceneLoad.Children.Add(c);
                    SceneLoadHighlight.Children.Add(h);
                }
            }
            // The highlight group is hidden and added as the last child of SceneLoad, so it is
            // cleared and rebuilt with the rest.
            SceneLoadHighlight.Visible = false;
            SceneLoad.Children.Add(SceneLoadHighlight);
        }

        void AddArrows(double forceStart, double forceEnd, Vect3 dir, Material matNormal, Material matTransp) {
            // Axes with both end forces near zero draw nothing, which is how UpdateForce detects
            // the no-force case.
            if (Math.Abs(forceStart) + Math.Abs(forceEnd) < 1e-5)
                return;
            // rPos and rNeg orient shapes along +dir and -dir; AddArrow picks one for the head and
            // the other for the shaft.
            var rPos = RotateIntoAxis(Utility.ToVec3(dir));
            var rNeg = RotateIntoAxis(-Utility.ToVec3(dir));
            // When one end is zero and the other negative, the zero end becomes a tiny negative
            // value so the clamp below turns it into -1, on the same side as the other end, rather
            // than +1.
            if (Math.Abs(forceStart) < 1e-5 && Math.Abs(forceEnd) > 1e-5 && forceEnd < 1e-5)
                forceStart = -0.0001; // Force=0 is problematic
            if (Math.Abs(forceEnd) < 1e-5 && Math.Abs(forceStart) > 1e-5 && forceStart < 1e-5)
                forceEnd = -0.0001; // Force=0 is problematic
            // Forces are scaled by SizeFactor and clamped to a magnitude of at least 1 with their
            // sign kept, e.g. a scaled 0.3 becomes 1 and -0.2 becomes -1.
            var f1 = (float)(forceStart * SizeFactor);
            var f2 = (float)(forceEnd * SizeFactor);
            f1 = f1 >= 0 ? Math.Max(f1, 1) : Math.Min(f1, -1);
            f2 = f2 >= 0 ? Math.Max(f2, 1) : Math.Min(f2, -1);
            var edgeDir = Edge.EndVertex.Coords - Edge.StartVertex.Coords;
            var pos = edgeDir.Normalized;
            // The top line runs from above the load start to above the load end, each offset along
            // dir by the scaled force plus the head height on the force's side, relative to the
            // SceneLoad origin.
            Vect3 lineStart = dir * (f1 + (f1 >= 0 ? _headHeight : -_headHeight));
            Vect3 lineDir = pos * Length + dir * (f2 + (f2 >= 0 ? _headHeight : -_headHeight)) - lineStart;
            double lineLength = lineDir.Length;
            lineDir.Normalize();
            // Arrows are about 120 apart, each centred in its share, e.g. Length 250 gives 2
            // arrows at 62.5 and 187.5 along the edge; edgeDist steps by lineL along the top line
            // and lineDist by loadL along the edge. A Length below 60 rounds to 0 and takes the
            // single-arrow branch.
            int nArrows = (int)Math.Round(Length / 120);
            double loadL = Length / nArrows;
            double lineL = lineLength / nArrows;
            double lineDist = loadL / 2;
            double edgeDist = lineL / 2;
            // One arrow at mid-span, its top taken along the edge direction at the height of the
            // larger end, with no connecting line.
            if (nArrows <= 1) {
                if (Math.Abs(f1) < Math.Abs(f2))
                    lineStart = dir * (f2 + (f2 >= 0 ? _headHeight : -_headHeight)); // move line start to the point with the higher force
                AddArrow(lineStart, pos, pos, Length / 2, Length / 2, dir, rPos, rNeg, matNormal, matTransp, ref lineStart);
            }
            else {
                Vect3 p1 = new Vect3(), p2 = new Vect3();
                // creates nArrows arrows and adds them to scene
                for (int i = 0; i < nArrows; i++) {
                    // p1 keeps the tail point of the first arrow and p2 ends with that of the
                    // last; a skipped arrow leaves its point unwritten.
                    if (i == 0) // first arrow -> dir of line fixed
                        AddArrow(lineStart, lineDir, pos, edgeDist, lineDist, dir, rPos, rNeg, matNormal, matTransp, ref p1);
                    else
                        AddArrow(lineStart, lineDir, pos, edgeDist, lineDist, dir, rPos, rNeg, matNormal, matTransp, ref p2);
                    lineDist += loadL;
                    edgeDist += lineL;
                }
                // add elements to build a rectangle
                // 1: circle connecting start with front line point
                var si = new WireframeLoadSphere(20);
                si.SetMaterial(matNormal);
                si.SetWireframeRef(this.Edge, this);
                si.SetPosition(Utility.ToVec3(p1));
                SceneLoad.Children.Add(si);
                // Each visible piece gets a thicker twin in the highlight group that shares its
                // transform.
                var hsi = new WireframeLoadSphere(30);
                hsi.SetMaterial(matTransp);
                hsi.SetWireframeRef(this.Edge, this);
                hsi.Transform = si.Transform;
                SceneLoadHighlight.Children.Add(hsi);
                // 2: circle connecting end with last line point
                var se = new WireframeLoadSphere(20);
                se.SetMaterial(matNormal);
                se.SetWireframeRef(this.Edge, this);
                se.SetPosition(Utility.ToVec3(p2));
                SceneLoad.Children.Add(se);
                var hse = new WireframeLoadSphere(30);
                hse.SetMaterial(matTransp);
                hse.SetWireframeRef(this.Edge, this);
                hse.Transform = se.Transform;
                SceneLoadHighlight.Children.Add(hse);
                // 3: cylinder connecting circle 1 with circle 2
                lineDir = p2 - p1;
                var cli = new WireframeLoadCylinder(20, (float)lineDir.Length, 10);
                cli.SetMaterial(matNormal);
                cli.SetWireframeRef(this.Edge, this);
                cli.Transform = mat4.Translate(Utility.ToVec3(p1)) * RotateIntoAxis(Utility.ToVec3(lineDir.Normalized));
                SceneLoad.Children.Add(cli);
                var hcli = new WireframeLoadCylinder(30, (float)lineDir.Length, 10);
                hcli.SetMaterial(matTransp);
                hcli.SetWireframeRef(this.Edge, this);
                hcli.Transform = cli.Transform;
                SceneLoadHighlight.Children.Add(hcli);
            }
        }
        /// <summary>
        /// Builds a rotation from three perpendicular axes with newZAxis as the third; the helper
        /// is X when the axis leans more towards Y and Y otherwise, so it is not parallel to the
        /// axis. E.g. (0,0,1) takes the Y branch and gives X (1,0,0), Y (0,1,0). newZAxis is used
        /// as given, so it must be unit length.
        /// </summary>
        mat4 RotateIntoAxis(vec3 newZAxis) {
            vec3 X, Y;
            if (Math.Abs(newZAxis.x) < Math.Abs(newZAxis.y)) {
                X = new GlmSharp.vec3(1, 0, 0);
                Y = vec3.Cross(newZAxis, X);
                X = vec3.Cross(Y, newZAxis);
                return new mat4(X.Normalized, Y.Normalized, newZAxis);
            }
            else {
                Y = new GlmSharp.vec3(0, 1, 0);
                X = vec3.Cross(Y, newZAxis);
                Y = vec3.Cross(newZAxis, X);
                return new mat4(X.Normalized, Y.Normalized, newZAxis);
            }
        }
        // added arrow for [lineStart, lineStart + lineDir*length] along posDir
        void AddArrow(Vect3 lineStart, Vect3 lineDir, Vect3 edgeDir, double distanceLine, double distanceEdge, Vect3 posDir, mat4 rotationPos, mat4 rotationNeg, Material matNormal, Material matTransp, ref Vect3 outLinePoint) {
            // p is the point on the top line and pos the matching edge point, both relative to
            // SceneLoad; arrows shorter than 0.01 are skipped and leave outLinePoint as it was.
            var p = lineStart + lineDir * distanceLine;
            var pos = edgeDir * distanceEdge;
            var D = pos - p;
            if (D.Length < 0.01)
                return;
            // The arrow is laid out beyond the edge point, away from p: the head takes the first
            // _headHeight and the shaft the remaining D2, so outLinePoint is p mirrored through
            // the edge point. E.g. p 300 from the edge point gives D2 = 180, head base 120 and
            // tail 300 on the far side.
            float D2 = (float)D.Length - _headHeight;
            D.Normalize();
            pos += D * _headHeight;
            outLinePoint = pos + D * D2;
            var head = new WireframeLoadPyramid(_headShapeNormal, _headHeight);
            head.SetMaterial(matNormal);
            head.SetWireframeRef(Edge, this);
            head.SetPosition(Utility.ToVec3(pos));
            var headH = new WireframeLoadPyramid(_headShapeTransp, _headHeightTransp);
            headH.SetMaterial(matTransp);
            // Highlight copies are shifted one unit along D.
            headH.SetPosition(Utility.ToVec3(pos + D * 1.0));
            var line = new WireframeLoadCylinder(10, D2, 10);
            line.SetMaterial(matNormal);
            line.SetWireframeRef(Edge, this);
            // Comparing D with plus and minus posDir tells which way the arrow runs; head and
            // shaft always get opposite rotations.
            if ((D - posDir).Length <= (D + posDir).Length) {
                head.Transform *= rotationNeg;
                headH.Transform *= rotationNeg;
                line.Transform *= rotationPos;
            }
            else {
                head.Transform *= rotationPos;
                headH.Transform *= rotationPos;
                line.Transform *= rotationNeg;
            }
            // lineH copies line's rotation before either gets its own position.
            var lineH = new WireframeLoadCylinder(20, D2, 10);
            lineH.Transform = line.Transform;
            lineH.SetMaterial(matTransp);
            line.SetPosition(Utility.ToVec3(pos));
            lineH.SetPosition(Utility.ToVec3(pos + D * 1.0));
            SceneLoad.Children.Add(line);
            SceneLoad.Children.Add(head);
            SceneLoadHighlight.Children.Add(lineH);
            SceneLoadHighlight.Children.Add(headH);
        }
        /// <summary>
        /// Only invalidates the edge's graph element; no geometry is built here.
        /// </summary>
        public override void Update() {
            if (_edge != null)
                _edge.InvalidateGraphElement();
        }
        /// <summary>
        /// SceneLoad is replaced on each call and placed at the edge start plus the unit edge
        /// direction times Distance, the origin of all arrow and symbol offsets; without an edge it
        /// stays empty.
        /// </summary>
        public override GraphElement CreateSceneLoad() {
            SceneLoad = new GraphElement();
            if (Edge != null) {
                UpdateForce();
                var dir = Vect3.Normalize(Edge.EndVertex.Coords - Edge.StartVertex.Coords);
                var newPos = Edge.StartVertex.Coords + dir * Distance;
                SceneLoad.SetPosition((float)newPos.x, (float)newPos.y, (float)newPos.z);
            }
            return SceneLoad;
        }
        /// <summary>
        /// Detaching through the Edge setter removes the load from the edge's Loads and invalidates
        /// that edge.
        /// </summary>
        public override void Delete() {
            Edge = null;
        }
        #endregion
        /// <summary>
        /// Largest absolute component over both end forces, e.g. start (0,-5,2) and end (3,0,0)
        /// give 5.
        /// </summary>
        override public double GetMaxForceValue() {
            return Math.Max(
                Math.Max(
                    Math.Max(Math.Abs(ForceStartX), Math.Abs(ForceStartY)),
                    Math.Abs(ForceStartZ)),
                Math.Max(
                    Math.Max(Math.Abs(ForceEndX), Math.Abs(ForceEndY)),
                    Math.Abs(ForceEndZ)));
        }
        # region reading /writing
        /// <summary>
        /// Field order matches what Write emits after base.Write; the version byte is read but not
        /// checked, the values are the stored fractions, and no edge is set.
        /// </summary>
        public override void Read(BRANEREN_MemoryReader buffer) {
            buffer.readByte("Version");
            _distance = buffer.readDouble("Distance");
            _length = buffer.readDouble("Length");
            _forceStart.x = buffer.readDouble("ForceStartX");
            _forceStart.y = buffer.readDouble("ForceStartY");
            _forceStart.z = buffer.readDouble("ForceStartZ");
            _forceEnd.x = buffer.readDouble("ForceEndX");
            _forceEnd.y = buffer.readDouble("ForceEndY");
            _forceEnd.z = buffer.readDouble("ForceEndZ");
        }
        public override void Write(BRANEREN_MemoryWriter buffer) {
            base.Write(buffer);
            // Version 1 precedes the two fractions and the six force components.
            buffer.writeByte(1, "Version");
            buffer.writeDouble(_distance, "Distance");
            buffer.writeDouble(_length, "Length");
            buffer.writeDouble(_forceStart.x, "ForceStartX");
            buffer.writeDouble(_forceStart.y, "ForceStartY");
            buffer.writeDouble(_forceStart.z, "ForceStartZ");
            buffer.writeDouble(_forceEnd.x, "ForceEndX");
            buffer.writeDouble(_forceEnd.y, "ForceEndY");
            buffer.writeDouble(_forceEnd.z, "ForceEndZ");
        }
        # endregion reading /writing
    }
}
