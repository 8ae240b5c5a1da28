/*
 * Links the measurement text box to the point load currently selected in the point load tool. A
 * new value moves the load along its edge, refreshes the load's measurement and notifies the tool.
 */
using Kernel.dotnet.PresentationCore;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.StaticConstruction.View3d.Tool;

namespace Presentation.StaticConstruction.View3d
{
    public class PointsLoadMeasurementManager : ElementMeasurementManager
    {
        private PointsLoadView3d _pointLoad;
        private PointLoadTool _parent;

        
        public virtual PointsLoadView3d SelectedPointLoad { get { return _pointLoad; } }


        public PointsLoadMeasurementManager(PointLoadTool parent, StaticCalculation3DControl control) : base(parent, control)
        {
            _parent = parent;
            _pointLoad = null;
        }

        /// <summary>
        /// Null means no load is selected, and then TbMeasurmentCanBeChanged blocks editing.
        /// </summary>
        public void SetPointLoad(PointsLoadView3d pointLoad)
        {
            _pointLoad = pointLoad;
        }
        protected override bool TbMeasurmentCanBeChanged()
        {
            // Also requires an edge, because both the value handler and GetBarLength read Edge.
            return _pointLoad != null && _pointLoad.Edge!=null;
        }
        protected override void TbMeasurmentOnValueChanged(double val)
        {
            // The load is moved to distance val on its current edge before its measurement values
            // are recomputed.
            _pointLoad.UpdateEdge(_pointLoad.Edge,val);
            _pointLoad.Measurement.UpdateValues();
            _parent.OnMeasurementValueChanged(_pointLoad);
        }
        protected override double GetBarLength()
        {
            // Distance between the edge's start and end vertices.
            return (_pointLoad.Edge.StartVertex.Coords - _pointLoad.Edge.EndVertex.Coords).Length;    
        }
    }
}
