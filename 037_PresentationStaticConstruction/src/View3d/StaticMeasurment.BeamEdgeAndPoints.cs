/*
 * Measurement types for the 3D construction view cover a beam span, a single edge and a free pair
 * of points. Each one gives the base StaticMeasurment its endpoints, its size and its minimum
 * size, and Refresh passes offset endpoints to the shared _measurment drawing. Beam and edge
 * measurements also edit the model. EdgeMeasurement.ResizeTo turns a target length into a
 * difference, stretches the linked beam measurements by it, and then shifts weighted nodes along a
 * NextMeasurmentInLine chain. BeamMeasurment.StretchBy resizes every pinned edge by one ratio.
 * Every nested call passes false for its include-connected flag, so recursion stops after one
 * level.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using GlmSharp;
using System;
using System.Windows.Forms;
using Kernel.dotnet.cli;
using Presentation.StaticConstruction.Undo;
using Presentation.StaticConstruction.View3d.Tool;

namespace Presentation.StaticConstruction.View3d{
    /// <summary>
    /// Measures a beam from its begin node to its end node. StretchBy changes its length only
    /// through the pinned edge measurements, not by moving the beam nodes itself.
    /// </summary>
    public class BeamMeasurment : StaticMeasurment{
        public List<BeamMeasurment> ConnectedMeasurements = new List<BeamMeasurment>();
        /// <summary>
        /// Nodes left unmoved when this beam is stretched with excludeCommonNodes set and no
        /// explicit list, as happens when another beam stretches it as a connected measurement.
        /// </summary>
        public List<StaticNode> CommonNodes = new List<StaticNode>();
        public bool IsInConnectedBeamsMeasurment{ get; internal set; }

        public virtual List<EdgeMeasurement> PinnedMeasurments{ get{ return _pinnedMeasurments; } }

        public virtual StaticBeam Beam{ get{ return _staticBeam; } }

        public bool ReverseMoveDirection;

        private StaticBeam _staticBeam;
        private List<EdgeMeasurement> _pinnedMeasurments;

        /// <summary>
        /// Sets textbox and button visibility and puts the dimension's controls on control, which
        /// must not be null. The shorter constructor skips this UI wiring.
        /// </summary>
        public BeamMeasurment(int id, StaticBeam beam, Vect3 dir, bool showTextboxes, bool showButtons, Control control)
            : base(id, SConv.Vect(dir), true, StaticMeasurmentType.Beam, true){

            ShowTextbox = showTextboxes;
            ShowButtons = showButtons;
            AttachTextboxToControl(control);

            IsInConnectedBeamsMeasurment = false;
            _staticBeam = beam;
            _pinnedMeasurments = new List<EdgeMeasurement>();
        }

        public BeamMeasurment(int id, StaticBeam beam, Vect3 dir)
            : base(id, SConv.Vect(dir), true, StaticMeasurmentType.Beam, true){
            _staticBeam = beam;
            _pinnedMeasurments = new List<EdgeMeasurement>();
        }

        public override void Refresh(){
            Vect3 begin = _staticBeam.BeginNode.GetPosition();
            Vect3 end = _staticBeam.EndNode.GetPosition();
            // Both the node position and the direction have y and z swapped in the drawn point.
            // Example: begin (0,5,7), _dir (0,1,0) and an offset of 10 give p1 (0,7,15).
            Vect3 p1 = new Vect3(begin.x + _dir.x * measurmentOffset, begin.z + _dir.z * measurmentOffset, begin.y + _dir.y * measurmentOffset);
            Vect3 p2 = new Vect3(end.x + _dir.x * measurmentOffset, end.z + _dir.z * measurmentOffset, end.y + _dir.y * measurmentOffset);
            _measurment.Refresh(p1, p2, ShowTextbox, ShowButtons);
        }

        public override double GetSize(){
            return (_staticBeam.BeginNode.GetPosition() - _staticBeam.EndNode.GetPosition()).Length;
        }

        /// <summary>
        /// Starts from the sum of the pinned edges' minimums. The shortest pinned edge, scaled by
        /// minSize/GetSize, must still reach 100, or else minSize is raised in proportion. With no
        /// pinned edges the floor of 100 is returned.
        /// </summary>
        public override double GetMinimumSize(){
            double minSize = 0;
            foreach (EdgeMeasurement m in PinnedMeasurments){
                minSize += m.GetMinimumSize();
            }
            // Example: three pinned edges total 300, the beam is 1000 and the shortest edge is
            // 200, so ratio is 0.3, checkScaled is 60, and minSize becomes 300*100/60 = 500.
            if (PinnedMeasurments.Count > 0){
                double check = double.MaxValue;
                foreach (EdgeMeasurement m in PinnedMeasurments){
                    check = Math.Min(check, m.GetSize());
                }
                double ratio = minSize/GetSize();
                double checkScaled = check*ratio;
                if (checkScaled < 100) minSize *= 100/checkScaled;
            }
            return Math.Max(100, minSize);
        }

        public override int GetPanelID(){
            return _staticBeam.PanelID;
        }

        protected override vec3 GetBegin(){
            return SConv.Vect(_staticBeam.BeginNode.GetPosition());
        }

        protected override vec3 GetEnd(){
            return SConv.Vect(_staticBeam.EndNode.GetPosition());
        }

        /// <summary>
        /// Every pinned edge is resized by ratio (size+value)/size. For example, size 1000 and
        /// value 200 give 1.2, so a 400 edge becomes 480. ResizeTo gets
        /// includeConnectedMeasurements false, so the edges do not stretch beams back.
        /// </summary>
        public void StretchBy(double value, bool includeConnectedMeasurements = true, bool excludeCommonNodes = false, List<StaticNode> excludeNodes = null){
            double size = GetSize();
            double ratio = (size + value)/size;
            foreach (EdgeMeasurement m in _pinnedMeasurments){
                // With excludeCommonNodes set, nodes in excludeNodes stay put during the edge
                // moves, or nodes in this beam's CommonNodes when excludeNodes is null.
                if (excludeCommonNodes){
                    if (excludeNodes == null){
                        m.ResizeTo(m.GetSize()*ratio, false, CommonNodes);
                    }
                    else{
                        m.ResizeTo(m.GetSize()*ratio, false, excludeNodes);    
                    }
                }
                else{
                    m.ResizeTo(m.GetSize()*ratio, false);
                }
            }
            // Connected beams get the same absolute change, not the ratio. They skip their own
            // CommonNodes and do not recurse further.
            if (includeConnectedMeasurements){
                foreach (BeamMeasurment m in ConnectedMeasurements){
                    m.StretchBy(value, false, true);
                }
            }
        }
    }

    /// <summary>
    /// Measures one StaticEdge. Resizing it moves the nodes registered in ConnectedNodes, each
    /// scaled by its own weight.
    /// </summary>
    public class EdgeMeasurement : StaticMeasurment{
        public virtual List<EdgeMeasurement> ConnectedEdgeMeasurements{ get{ return _connectedEdgeMeasurements; } }

        public virtual List<BeamMeasurment> ConnectedBeamMeasurements{ get{ return _connectedBeamMeasurements; } }

        public virtual List<StaticNode> CommonBeamNodes{ get{ return _commonBeamNodes; } }

        /// <summary>
        /// Each entry pairs a node with the factor that MoveByOffset multiplies the offset by.
        /// </summary>
        public virtual Dictionary<int, Tuple<StaticNode, double>> ConnectedNodes{ get{ return _connectedNodes; } }

        public virtual int EdgeId{ get{ return _target.ID; } }

        private StaticEdge _target;
        private Dictionary<int, Tuple<StaticNode, double>> _connectedNodes = new Dictionary<int, Tuple<StaticNode, double>>();
        private List<EdgeMeasurement> _connectedEdgeMeasurements = new List<EdgeMeasurement>();
        private List<BeamMeasurment> _connectedBeamMeasurements = new List<BeamMeasurment>();
        private List<StaticNode> _commonBeamNodes = new List<StaticNode>();
        /// <summary>
        /// ResizeTo walks NextMeasurmentInLine from this edge to the end of the chain and applies
        /// one offset to each measurement.
        /// </summary>
        public EdgeMeasurement NextMeasurmentInLine;
        public EdgeMeasurement PreviousMeasurmentInLine;
        /// <summary>
        /// Picks which endpoint ResizeTo measures the change from: Begin when false, End when true.
        /// </summary>
        public bool ReverseMoveDirection;

        public EdgeMeasurement(StaticEdge staticEdge, int id, Vect3 dir, bool showTextboxes, bool showButtons, Control control)
            : base(id, SConv.Vect(dir), true, StaticMeasurmentType.Edge, false){

            ShowTextbox = showTextboxes;
            ShowButtons = showButtons;
            AttachTextboxToControl(control);

            _target = staticEdge;
        }

        public EdgeMeasurement(StaticEdge staticEdge, int id, Vect3 dir)
            : base(id, SConv.Vect(dir), true, StaticMeasurmentType.Edge, false){
            _target = staticEdge;
        }

        public override void Refresh(){
            Vect3 begin = _target.BeginNode.GetPosition();
            Vect3 end = _target.EndNode.GetPosition();
            Vect3 p1 = new Vect3(begin.x + _dir.x * measurmentOffset, begin.z + _dir.z * measurmentOffset, begin.y + _dir.y * measurmentOffset);
            Vect3 p2 = new Vect3(end.x + _dir.x * measurmentOffset, end.z + _dir.z * measurmentOffset, end.y + _dir.y * measurmentOffset);
            _measurment.Refresh(p1, p2, ShowTextbox, ShowButtons);
        }

        public override double GetSize(){
            return (_target.BeginNode.GetPosition() - _target.EndNode.GetPosition()).Length;
        }

        public override double GetMinimumSize(){
            return 100;
        }

        public override int GetPanelID(){
            return _target.GetParent().PanelID;
        }

        protected override vec3 GetBegin(){
            return SConv.Vect(_target.BeginNode.GetPosition());
        }

        protected override vec3 GetEnd(){
            return SConv.Vect(_target.EndNode.GetPosition());
        }

        /// <summary>
        /// Moves each connected node not in excludedNodes by offset times its weight, so offset
        /// (10,0,0) with weight 0.5 moves a node by (5,0,0). Connected edge measurements get the
        /// same offset with no exclusions and no further recursion.
        /// </summary>
        public void MoveByOffset(Vect3 offset, bool includeConnectedMeasurements = true, List<StaticNode> excludedNodes = null){
            foreach (Tuple<StaticNode, double> t in _connectedNodes.Values){
                if (excludedNodes == null || !excludedNodes.Contains(t.Item1)){
                    t.Item1.SetPosition(t.Item1.GetPosition() + offset*t.Item2);
                }
            }
            if (includeConnectedMeasurements){
                for (int i = 0; i < ConnectedEdgeMeasurements.Count; i++){
                    ConnectedEdgeMeasurements[i].MoveByOffset(offset, false);
                }
            }
        }

        public void ResizeTo(double length, bool includeConnectedMeasurements = true, List<StaticNode> excludedNodes = null){
            double diff = length - GetSize();
            Vect3 moveTo;
            Vect3 offset;
            // offset is the chosen endpoint minus the point GetPointOnLine gives for diff on the
            // line from that endpoint toward the other. A negative diff shortens the edge.
            if (ReverseMoveDirection){
                moveTo = ViewTool.GetPointOnLine(SConv.Vect(End), SConv.Vect(Begin), diff);
                offset = SConv.Vect(End) - moveTo;
            }
            else{
                moveTo = ViewTool.GetPointOnLine(SConv.Vect(Begin), SConv.Vect(End), diff);
                offset = SConv.Vect(Begin) - moveTo;
            }
            // Linked beams are stretched while the nodes are still unmoved, so their ratios come
            // from current sizes. CommonBeamNodes are excluded so that the shared nodes move only
            // in the chain loop below.
            if (includeConnectedMeasurements){
                foreach (BeamMeasurment m in ConnectedBeamMeasurements){
                    m.StretchBy(diff, false, true, CommonBeamNodes);
                }
            }
            for (EdgeMeasurement m = this; m != null; m = m.NextMeasurmentInLine){
                m.MoveByOffset(offset, includeConnectedMeasurements, excludedNodes);
            }
        }
    }

    /// <summary>
    /// Measures between two points held directly, with no model object. For that reason the panel
    /// ID is the fixed -100 and the minimum size is 10.
    /// </summary>
    public class PointsMeasurment : StaticMeasurment{
        private vec3 _begin;
        private vec3 _end;

        public PointsMeasurment(vec3 begin, vec3 end, int id, vec3 dir, bool showTextboxes, bool showButtons, Scene scene, Control control)
            : base(id, dir, false, StaticMeasurmentType.Points, false){

            ShowTextbox = showTextboxes;
            ShowButtons = showButtons;
            AttachScene(scene);
            AttachTextboxToControl(control);
            _begin = begin;
            _end = end;
        }

        public PointsMeasurment(vec3 begin, vec3 end, int id, vec3 dir) : base(id, dir, false, StaticMeasurmentType.Points, false){
            _begin = begin;
            _end = end;
        }

        public void UpdatePosition(vec3 begin, vec3 end){
            _begin = begin;
            _end = end;
            Refresh();
        }

        public override void Refresh(){
            // Unlike the beam and edge versions, the point keeps its y and z in place while the
            // direction's z is added to y and its y to z.
            Vect3 p1 = new Vect3(Begin.x + _dir.x * measurmentOffset, Begin.y + _dir.z * measurmentOffset, Begin.z + _dir.y * measurmentOffset);
            Vect3 p2 = new Vect3(End.x + _dir.x * measurmentOffset, End.y + _dir.z * measurmentOffset, End.z + _dir.y * measurmentOffset);
            _measurment.Refresh(p1, p2, ShowTextbox, ShowButtons);
        }

        public override double GetSize(){
            return (Begin - End).Length;
        }

        public override double GetMinimumSize(){
            return 10;
        }

        public override int GetPanelID(){
            return -100;
        }

        protected override vec3 GetBegin(){
            return _begin;
        }

        protected override vec3 GetEnd(){
            return _end;
        }
    }
}
