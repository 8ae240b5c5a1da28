/*
 * Turns a list of beam results into a 3D deformation view. Each beam is redrawn along its axis
 * with every result point shifted by its scaled dislocation, as vertex-coloured cylinders joined
 * by spheres, and the beam's largest dislocation is written as a text label. Initialize supplies
 * the beams and a shared material cache and clears earlier output. Calculate rebuilds MainGroup
 * (geometry) and ValuesGroup (labels), and ShowValues attaches or detaches ValuesGroup. Both
 * methods take a busy flag through BeginModification, so one waits for the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using GlmSharp;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.View3d.Tool;


namespace Presentation.StaticConstruction.View3d
{
    public class ConstructionResultView : StaticGraphElement, CancelRequestHandle
    {
        private List<StaticBeamResult> _beams;
        private StaticMaterialContext _materials;
        /// <summary>
        /// Busy flag: it is set only under _modificationLock in BeginModification but cleared by
        /// plain assignment. It is volatile so IsViewGenerated and the polling loop see the latest
        /// value across threads.
        /// </summary>
        private volatile bool _duringModification;
        private readonly object _modificationLock = new object();

        public StaticGraphElement ValuesGroup { get; private set; }
        public StaticGraphElement MainGroup { get; private set; }
        public virtual bool IsConstructionAvaible
        {
            get
            {
                return _beams != null && _beams.Count > 0;
            }
        }

        public virtual bool IsViewGenerated { get { return !_duringModification && Children.Contains(MainGroup); } }
        private bool _showValues = true;
        public virtual bool ShowValues
        {
            get { return _showValues; }
            set
            {
                // With no labels built yet, the request is dropped without storing the value, so
                // setting ShowValues before the first Calculate leaves the earlier setting in
                // force.
                if (_showValues == value || ValuesGroup == null)
                    return;
                _showValues = value;
                if (value)
                    Add(ValuesGroup);
                else
                    Remove(ValuesGroup);
            }
        }

        public bool CancelRequested { get; private set; }

        public ConstructionResultView()
        {
            _beams = new List<StaticBeamResult>();
            MainGroup = null;
            ValuesGroup = null;
            _duringModification = false;
            CancelRequested = false;
        }

        /// <summary>
        /// Waits for any running Calculate, then swaps in the new data and removes the old geometry
        /// and labels. The view stays empty until Calculate runs. This is the only place that sets
        /// _materials, which Calculate needs as soon as it has a segment to draw.
        /// </summary>
        public void Initialize(List<StaticBeamResult> beams, StaticMaterialContext materials)
        {
            BeginModification();

            _beams = beams;
            _materials = materials;
            CancelRequested = false;
            if (MainGroup != null)
            {
                Remove(MainGroup);
                MainGroup = null;
            }

            if (ValuesGroup != null)
            {
                Remove(ValuesGroup);
                ValuesGroup = null;
            }

            _duringModification = false;
        }
        public void RequestCancel()
        {
            CancelRequested = true;
        }

        /// <summary>
        /// Clears the busy flag without touching the groups, letting a thread blocked in
        /// BeginModification proceed.
        /// </summary>
        internal void SetTerminated()
        {
             _duringModification = false;
        }

        private void BeginModification()
        {
            // Polls every 100 ms and claims the flag inside the lock, so two callers can't both
            // see it clear and proceed; the wait has no timeout.
            while (true)
            {
                lock (_modificationLock)
                {
                    if (!_duringModification)
                    {
                        _duringModification = true;
                        return;
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Cancellation is read only from cancelHandle, not from this view's own CancelRequested.
        /// On cancel the loops stop, but the partly built groups stay attached, progress is still
        /// reported as 100 and the flag is released. The early return for no beams or an
        /// already-cancelled handle reports only 0.
        /// </summary>
        public void Calculate(float constructionSize, TextViewManager textDrawer, CancelRequestHandle cancelHandle = null, Action<int> reportProgress = null)
        {
            BeginModification();

                if(reportProgress != null)
                    reportProgress(0);
            

            if (MainGroup != null)
            {
                Remove(MainGroup);
                MainGroup = null;
            }

            if (ValuesGroup != null)
            {
                Remove(ValuesGroup);
                ValuesGroup = null;
            }

            if (_beams == null || _beams.Count == 0 || (cancelHandle != null && cancelHandle.CancelRequested))
            {
                _duringModification = false;
                return;
            }


            MainGroup = new StaticGraphElement();
            Add(MainGroup);

            ValuesGroup = new StaticGraphElement();
            if(_showValues)
                Add(ValuesGroup);

            // First pass: counts every segment for the progress percentage and finds the largest
            // dislocation length, starting from 0.01 so this divisor is never smaller.
            int length = 0;
            double fmin = 0.01;
            foreach (var beam in _beams)
                foreach (var str in beam.Segments)
                {
                    length++;
                    double l = str.Dislocation.Length;
                    if (fmin < l)
                        fmin = l;
                }

            // Scales dislocations so the largest is drawn at one thirtieth of the construction
            // size: with constructionSize 300 and a largest dislocation of 2, ratio is 5 and that
            // point moves 10 units.
            double ratio = constructionSize / 30.0 / fmin;

            int counter = 0;
            foreach (var beamResult in _beams)
            {
                if (cancelHandle != null && cancelHandle.CancelRequested)
                    break;

                StaticBeamResultSegment beginSegment = null;
                vec3 beginPosition = vec3.Zero;
                vec3 beginColor = vec3.Zero;
                for (int i = 0; i < beamResult.Segments.Count; i++)
                {
                    if (cancelHandle != null && cancelHandle.CancelRequested)
                        break;

                    counter++;
                    if (reportProgress != null)
                        reportProgress((int)(counter * 100.0 / length));
                    var res = beamResult.Segments[i];
                    // Keeps the segment with the largest dislocation magnitude in this beam; it is
                    // the one labelled after the loop.
                    if(beginSegment == null || (Vect3.Zero - beginSegment.Dislocation).Length < (Vect3.Zero - res.Dislocation).Length)
                        beginSegment = res;

                    // The undeformed point lies Position units from Begin along the beam axis, and
                    // the scaled dislocation is added to it.
                    vec3 pos = GetPointOnLine(SConv.Vect(beamResult.Begin), SConv.Vect(beamResult.End), res.Position);
                    pos += new vec3((float)(res.Dislocation.x * ratio), (float)(res.Dislocation.y*ratio), (float)(res.Dislocation.z*ratio));
                    // Colour comes from the dislocation relative to the largest one, so the most
                    // displaced point is red and an undisplaced one light blue.
                    vec3 color = SConv.Vect(GetColorByForce(res.Dislocation.Length/fmin));

                    // Each segment joins the previous point to this one. Spheres go at every
                    // segment start and, only on the last segment, at its end, so each point gets
                    // exactly one sphere.
                    if (i != 0)
                        DrawSegment(beginPosition, pos, beginColor, color, true, i == beamResult.Segments.Count-1);

                    beginPosition = pos;
                    beginColor = color;
                }

                if (beginSegment != null)
                {
                    if ((Vect3.Zero - beginSegment.Dislocation).Length > 0.01)
                    {
                        // The label sits on the undeformed axis, not the displaced point, with Y
                        // and Z swapped to match the coordinates DrawSegment uses.
                        Vect3 pos = GetPointOnLine(beamResult.Begin, beamResult.End, beginSegment.Position);
                        pos = new Vect3(pos.x, pos.z, pos.y);
                        var textElement = textDrawer.CreateText(Math.Round(beginSegment.Dislocation.Length,2).ToString(), SConv.Vect(pos));
                        if(textElement != null)
                            ValuesGroup.Add(textElement);
                    }
                }
            }

            if(reportProgress != null)
                reportProgress(100);
            _duringModification = false;
        }

        /// <summary>
        /// Z and Y coordinates are swapped, so drawing in SceneGraph uses their coords
        /// </summary>
        private void DrawSegment(vec3 beginPosition, vec3 endPosition, vec3 beginColor, vec3 endColor, bool beginBall, bool endBall)
        {
            beginPosition = new vec3(beginPosition.x, beginPosition.z, beginPosition.y);
            endPosition = new vec3(endPosition.x, endPosition.z, endPosition.y);

            // Segments shorter than 0.00001 are dropped because their ends give no usable axis for
            // the cylinder.
            if ((beginPosition - endPosition).Length < 0.00001)
                return;

            MainGroup.Add(CreateColorCylinder(beginPosition, endPosition, 30, 64, beginColor, endColor));

            if (beginBall)
            {
                var sph = new Sphere(30, 2);
                sph.SetPosition(beginPosition);
                sph.SetMaterial(GetOrCreateMaterial(ref beginColor));
                MainGroup.Add(sph);
            }

            if (endBall)
            {
                var sph = new Sphere(30, 2);
                sph.SetPosition(endPosition);
                sph.SetMaterial(GetOrCreateMaterial(ref endColor));
                MainGroup.Add(sph);
            }
        }

        /// <summary>
        /// Builds a ring of segments points of the given radius in the plane x = 0, starting at
        /// angle 2π and stepping backwards. It then rotates the ring with the matrix ViewTool gives
        /// for this begin-end pair and moves it to beginCenter. Each ring edge becomes one side
        /// quad extruded along the axis. The first edge runs from the last point back to the first,
        /// which closes the ring. The result is 2 × segments triangles (128 for the 64 used here).
        /// </summary>
        private static GraphElement CreateColorCylinder(vec3 beginCenter, vec3 endCenter, float radius, int segments, vec3 beginColor, vec3 endColor)
        {
            var outMesh = new List<ColorTriangle>();

            var points = new List<vec3>(segments);
            float angle = (float) (2 * Math.PI / segments);
            float current = angle * segments;
            for (int i = 0; i < segments; i++)
            {
                float y = (float)(radius * Math.Cos(current));
                float z = (float)(radius * Math.Sin(current));
                points.Add(new vec3(0, y, z));
                current -= angle;
            }

            var rotationMatrix = ViewTool.GetRotationMatrix(beginCenter, endCenter);
            for (int i = 0; i < points.Count; i++)
            {
                vec3 point = points[i];

                point = rotationMatrix * point;
                point = point + beginCenter;

                points[i] = point;
            }

            var dirLine = endCenter - beginCenter;
            float height = dirLine.Length;
            var dir = dirLine.Normalized;

            vec3 startPoint = points[points.Count - 1];
            for (int i = 0; i < points.Count; i++)
            {
                vec3 endPoint = points[i];
                vec3 toEnd = endPoint - startPoint;

                AppendColorSegment(startPoint, toEnd.Normalized, dir, toEnd.Length, height, beginColor, endColor,
                    ref outMesh);

                startPoint = endPoint;
            }

            return new ColorMesh(outMesh);
        }

        private static void AppendColorSegment(vec3 startPoint, vec3 dirX, vec3 dirY, float x, float y, vec3 beginColor, vec3 endColor, ref List<ColorTriangle> outTriangles)
        {
            // p1–p2 is the ring edge at the begin end, and p3–p4 is the same edge moved along the
            // axis by the full height. The two triangles share the diagonal p2–p3, and their
            // vertex colours run from beginColor to endColor, giving the side a gradient.
            vec3 p1 = startPoint;
            vec3 p2 = p1 + (dirX * x);
            vec3 p3 = p1 + (dirY * y);
            vec3 p4 = p2 + (dirY * y);

            var t1 = new ColorTriangle(p1, p2, p3, beginColor, beginColor, endColor);
            var t2 = new ColorTriangle(p4, p3, p2, endColor, endColor, beginColor);
            outTriangles.Add(t1);
            outTriangles.Add(t2);
        }

        private vec3 GetPointOnLine(vec3 start, vec3 end, double distance)
        {
            Vect3 lineDir = Vect3.Normalize(SConv.Vect(end - start));
            return SConv.Vect(SConv.Vect(start) + lineDir * distance);
        }
        private Vect3 GetPointOnLine(Vect3 start, Vect3 end, double distance)
        {
            Vect3 lineDir = Vect3.Normalize(end - start);
            return start + lineDir * distance;
        }

        /// <summary>
        /// Maps force to a hue through an HSL-to-RGB conversion with full saturation and lightness
        /// 0.5, where p2 becomes 1 and p1 becomes 0. Hue is (1 - force) * 0.55. Force 1 gives hue 0
        /// and red (1, 0, 0). Force 0.5 gives 0.275, which is sextant 1 with f 0.65, so (0.35, 1,
        /// 0). Force 0 gives 0.55, which is sextant 3 with f 0.3, so (0, 0.7, 1).
        /// </summary>
        public static Vect3 GetColorByForce(double force)
        {
            double x = (1-force) * 0.55;
            double s = 1, l = 0.5, p1, p2;
            p2 = l <= 0.5 ? l * (1 + s) : l + s - l * s;

            Vect3 rgb = new Vect3(l, l, l);
            if (p2 > 0)
            {
                p1 = 2 * l - p2;
                double saturation = (p2 - p1) / p2;
                x *= 6;
                int i = (int)x;
                double f = x - i;
                double t1 = p2 * saturation * f;
                double t2 = p1 + t1;
                double t3 = p2 - t1;
                switch (i)
                {
                    case 0:
                        rgb.x = p2;
                        rgb.y = t2;
                        rgb.z = p1;
                        break;
                    case 1:
                        rgb.x = t3;
                        rgb.y = p2;
                        rgb.z = p1;
                        break;
                    case 2:
                        rgb.x = p1;
                        rgb.y = p2;
                        rgb.z = t2;
                        break;
                    case 3:
                        rgb.x = p1;
                        rgb.y = t3;
                        rgb.z = p2;
                        break;
                    case 4:
                        rgb.x = t2;
                        rgb.y = p1;
                        rgb.z = p2;
                        break;
                    case 5:
                        rgb.x = p2;
                        rgb.y = p1;
                        rgb.z = t3;
                        break;
                }

            }
            return rgb;
        }

        /// <summary>
        /// Caches one material per exact colour in the shared _materials.ResultView dictionary, so
        /// points of identical colour reuse it across calls.
        /// </summary>
        private Material GetOrCreateMaterial(ref vec3 color)
        {
            if (!_materials.ResultView.TryGetValue(color, out var mat))
            {
                mat = new Material(color, 1f);
                _materials.ResultView.Add(color, mat);
            }

            return mat;
        }
    }
}
