/*
 * Shows and edits where a support sits along the one or two edges that meet at its node, drawn as
 * two length measurements in the 3D scene. SetSupport takes the span endpoints _begin and _end
 * from the node's edges. UpdateValues passes the distances from each endpoint to the node into the
 * base class, and a typed value moves the support along the begin-to-end line through its view.
 * UpdatePosition rebuilds the dimension graphic under the shared measurement group on every call.
 * Disabling the manager removes that graphic and commits the change through the parent
 * SupportEditTool.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using System;
using System.Collections.Generic;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.StaticConstruction.View3d.Tool;

namespace Presentation.StaticConstruction.View3d
{
    public class SupportMeasurementManager : ElementMeasurementManager
    {
        /// <summary>
        /// Null until SetSupport is called; TbMeasurmentCanBeChanged, UpdateValues and
        /// UpdatePosition check it before use.
        /// </summary>
        private StaticSupport _staticSupport;
        private SupportView3d _supportView3d;
        private SupportEditTool _parent;

        /// <summary>
        /// Ends of the span the support can move along, plus the support's position on it; all
        /// three are zero until SetSupport.
        /// </summary>
        private Vect3 _begin;
        private Vect3 _supportPosition;
        private Vect3 _end;

        #region graphics

        /// <summary>
        /// Group owned by the caller; this class only adds and removes its own _measurement child
        /// there.
        /// </summary>
        private StaticGraphElement _measurementGroup;

        /// <summary>
        /// Current dimension graphic; it is replaced on each UpdatePosition and set to null once
        /// removed, so it is never removed twice.
        /// </summary>
        private StaticGraphElement _measurement;

        #endregion

        public virtual Vect3 CurrentSupportPosition
        {
            get { return _supportPosition; }
        }

        public SupportMeasurementManager(SupportEditTool parent, StaticCalculation3DControl control, StaticGraphElement measurementGroup) : base(parent, control)
        {
            _parent = parent;
            _measurementGroup = measurementGroup;

            _staticSupport = null;
            _supportView3d = null;

            _begin = Vect3.Zero;
            _supportPosition = Vect3.Zero;
            _end = Vect3.Zero;

            _measurement = null;
        }

        public void SetSupport(StaticSupport staticSupport, SupportView3d supportView3d)
        {
            // Drops the graphic of the previously chosen support before switching.
            if (_measurement != null)
            {
                _measurementGroup.Remove(_measurement);
                _measurement = null;
            }

            // The support fields and position are assigned before the edge-count checks, so when a
            // check throws the manager already refers to the new support while _begin and _end
            // keep their old values.
            _staticSupport = staticSupport;
            _supportView3d = supportView3d;

            StaticNode node = _staticSupport.Node;
            _supportPosition = node.GetPosition();
                
            // Only nodes with one or two connected edges are accepted; more than two edges, or
            // none, throws.
            if (node.ConnectedEdges.Count > 2)
                throw new Exception("Measurements for more than one axis not supported");

            if (node.ConnectedEdges.Count == 0)
                throw new Exception("No edges for support detected");

            // With one edge the span runs from the node itself to the edge's far node, so the
            // first measurement starts at zero length.
            if (node.ConnectedEdges.Count == 1)
            {
                _begin = node.GetPosition();

                if (node.ConnectedEdges[0].BeginNode == node)
                    _end = node.ConnectedEdges[0].EndNode.GetPosition();
                else
                    _end = node.ConnectedEdges[0].BeginNode.GetPosition();
            }
            else
            {
                // With two edges the span runs from the far node of edge 0 to the far node of edge
                // 1, each chosen by checking which end of the edge is this node: edges A-N and N-B
                // give _begin = A and _end = B.
                if(node.ConnectedEdges[0].BeginNode == node)
                    _begin = node.ConnectedEdges[0].EndNode.GetPosition();
                else
                    _begin = node.ConnectedEdges[0].BeginNode.GetPosition();
                if (node.ConnectedEdges[1].BeginNode == node)
                    _end = node.ConnectedEdges[1].EndNode.GetPosition();
                else
                    _end = node.ConnectedEdges[1].BeginNode.GetPosition();
            }
        }

        private Vect3 GetPointOnLine(Vect3 start, Vect3 end, double distance)
        {
            // Walks distance units from start toward end: start (0,0,0), end (1000,0,0) and
            // distance 250 give (250,0,0).
            Vect3 dir = Vect3.Normalize(end - start);
            return start + dir * distance;
        }

        public Vect3 GetText1Position()
        {
            Vect3 pStart = _begin;
            // Label 1 sits halfway between _begin and the node, raised 400 units in y.
            Vect3 pEnd = _staticSupport.Node.GetPosition();

            // get a point in the middle
            Vect3 bli = GetPointOnLine(pStart, pEnd, (pStart - pEnd).Length / 2d);
            // artificial offset
            Vect3 bla = new Vect3(bli.x, bli.y + 400, bli.z);


            // In the one-edge case _begin equals the node position, so the span has zero length;
            // if the normalised direction then comes out as NaN, the label falls back to pStart.
            return Vect3.IsNaN(bla) ? pStart : bla;
        }

        public Vect3 GetText2Position()
        {
            Vect3 pStart = _staticSupport.Node.GetPosition();
            Vect3 pEnd = _end;

            // get a point in the middle
            Vect3 bli = GetPointOnLine(pStart, pEnd, (pStart - pEnd).Length / 2d);
            // artificial offset
            Vect3 bla = new Vect3(bli.x, bli.y + 400, bli.z);

            // Same fallback as GetText1Position, using the end point.
            return Vect3.IsNaN(bla) ? pEnd : bla;
        }

        public void UpdateValues()
        {
            if (_staticSupport == null)
                return;

            // Both distances are measured to the node's stored position rather than to
            // _supportPosition.
            SetMeasurment1((_begin - _staticSupport.Node.GetPosition()).Length);
            SetMeasurment2((_end - _staticSupport.Node.GetPosition()).Length);
        }

        protected override bool TbMeasurmentCanBeChanged()
        {
            return _staticSupport != null;
        }

        protected override void TbMeasurmentOnValueChanged(double val)
        {
            // The typed value is a distance from _begin along the span. Only _supportPosition and
            // the support view change here; the parent's CommitChanges is called when the manager
            // is disabled.
            _supportPosition = GetPointOnLine(_begin, _end, val);
            _supportView3d.SetSupportPosition(_supportPosition);
        }

        protected override double GetBarLength()
        {
            // Full span length between the two endpoints, for example 1000 in the GetPointOnLine
            // example.
            return (_begin - _end).Length;
        }

        protected override void OnEnabledChanged(bool enabled)
        {
            // Disabling removes the graphic and has the parent commit. Once _measurement is null,
            // further disables do nothing.
            if (!enabled && _measurement != null)
            {
                _measurementGroup.Remove(_measurement);
                _measurement = null;
                _parent.CommitChanges();
            }
        }

        /// <summary>
        /// Aktualisiert die Position der gesamten SupportEditManager-Elemente und der Measurement-Elemente.
        /// </summary>
        public override void UpdatePosition(Vect2 pos1, Vect2 pos2, bool resetValue = true)
        {
            // add the measurement
            if (_staticSupport != null)
            {
                if (_measurement != null)
                {
                    // The old graphic is removed before a new one is built, so the group holds one
                    // measurement from this manager at a time.
                    _measurementGroup.Remove(_measurement);
                }

                // The dimension points are _begin, the node and _end, so the two segments show the
                // same two lengths that UpdateValues reports.
                _measurement = CreateMeasurements(_begin, _staticSupport.Node.GetPosition(), _end, 400);
                _measurementGroup.Add(_measurement);
            }

            base.UpdatePosition(pos1, pos2, resetValue);
        }

        private static StaticGraphElement CreateMeasurements(Vect3 p1, Vect3 p2, Vect3 p3, double offset)
        {
            StaticGraphElement measurement = new StaticGraphElement();

            // Dimension lines are drawn 300 units above the points in y, and the extension lines
            // reach 10 units beyond them.
            vec3 eOffset = new vec3(0, 300, 0);
            vec3 offVec = new vec3(0, 10, 0);

            vec3 p1v = SConv.Vect(p1);
            vec3 p2v = SConv.Vect(p2);
            vec3 p3v = SConv.Vect(p3);
            vec3 p1o = p1v + eOffset;
            vec3 p2o = p2v + eOffset;
            vec3 p3o = p3v + eOffset;

            // Create the layouts
            Line l = new Line(p1v, p1o + offVec);
            measurement.Add(l);
            l = new Line(p2v, p2o + offVec);
            measurement.Add(l);
            l = new Line(p3v, p3o + offVec);
            measurement.Add(l);

            // One dimension segment runs from p1 to p2 and one from p2 to p3, both on the raised
            // level.
            measurement.Add(AppendSegment(p1o, p2o, 10));
            measurement.Add(AppendSegment(p2o, p3o, 10));

            return measurement;
        }

        private static StaticGraphElement AppendSegment(vec3 pStart, vec3 pEnd, float arrowHeadSize)
        {
            StaticGraphElement stLine = new StaticGraphElement();

            // Normlast vom erstenen Endpunkt
            vec3 dir = (pStart - pEnd).Normalized;

            // Billboard with normal and point at start
            Billboard line1 = new Billboard(dir, pStart) { AlwaysUpward = false };
            stLine.Add(line1);

            // scale billboard to achieve constant pixel size
            RelativeScale sc1 = new RelativeScale(0.13E-3f, 100, 22000f);
            // Both ends get the same tick, a 100-unit line along the scaled billboard's local z,
            // so the tick does not depend on the segment length.
            line1.Children.Add(sc1);

            // Line in billboard-orthagonal direction
            Line bl1line1 = new Line(new vec3(0, 0, -50), new vec3(0, 0, 50));
            sc1.Children.Add(bl1line1);

            // Billboard with normal and point at end
            Billboard line2 = new Billboard(dir, pEnd) { AlwaysUpward = false };
            stLine.Add(line2);

            // scale billboard to achieve constant pixel size
            RelativeScale sc2 = new RelativeScale(0.13E-3f, 100, 22000f);
            line2.Children.Add(sc2);

            // Line in billboard-orthagonal direction
            Line bl2line1 = new Line(new vec3(0, 0, -50), new vec3(0, 0, 50));
            sc2.Children.Add(bl2line1);

            // Direct line
            Line l = new Line(pStart, pEnd);
            // The segment itself is drawn in world coordinates between the two raised points.
            stLine.Add(l);

            return stLine;
        }
    }
}
