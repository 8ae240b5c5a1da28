/*
 * Keeps the point loads of a scene together as child elements. It creates them from stored loads,
 * exports them again, and forwards add, remove and force-edit changes to an optional size manager
 * and to the AddingElement and RemovingElement events. Loads have to be added and removed through
 * AddNewLoad and RemoveLoad, because those keep the list, the scene children, the event
 * subscriptions and the manager in step.
 */
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using System.Collections.Generic;
using System.Linq;


namespace Presentation.StaticConstruction.View3d
{
    public class PointsLoadView3dGroup : StaticGraphElement
    {
        public delegate void GroupModified(PointsLoadView3d element);
        public event GroupModified AddingElement;
        public event GroupModified RemovingElement;

        private List<PointsLoadView3d> _pointLoads;
        /// <summary>
        /// Optional; while null, adding, removing and force edits skip all resizing.
        /// </summary>
        private StaticLoadToSizeManager _manager;

        public PointsLoadView3dGroup() : base()
        {
            _pointLoads = new List<PointsLoadView3d>();
            _manager = null;
        }

        public void SetSizeManager(StaticLoadToSizeManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Edges are matched by stripping "edge" from their custom id and parsing the rest as an
        /// integer, which throws if the rest isn't numeric. A load whose edge id matches no edge is
        /// dropped. Loads are added without resizing.
        /// </summary>
        public void FromList(List<Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticPointLoad> pointLoadsList, BuildingBlockWireframeModel wireFrame, Static3DFramework framework, StaticMaterialContext material)
        {
            foreach (var load in pointLoadsList)
            {
                var pointLoadView3d = new PointsLoadView3d(material, load);
                pointLoadView3d.SetFrameworkEdgeGroup(framework.WireframeModelSceneGroup);
                var edge = wireFrame.Edges.FirstOrDefault(x => int.Parse(x.CustomId.Id.Replace("edge", "")) == load.EdgeId);
                if (edge != null)
                {
                    pointLoadView3d.UpdateEdge(edge, load.Distance);
                    AddNewLoad(pointLoadView3d, false);
                }
            }
        }

        public List<Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticPointLoad> ToStaticList()
        {
            var staticPointLoads = new List<Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticPointLoad>();
            foreach (var pointLoadView3d in _pointLoads)
            {
                // Only loads with a positive ID are exported; loads with an ID of zero or below
                // are left out.
                if (pointLoadView3d.ID>0)
                {
                    staticPointLoads.Add(pointLoadView3d.StaticPointLoad);
                }
            }
            return staticPointLoads;
        }

        /// <summary>
        /// The manager is told first, then the load becomes a list entry and a scene child. Its
        /// ForceEdited event is then hooked, so force edits resize the group and redraw the load.
        /// </summary>
        internal void AddNewLoad(PointsLoadView3d pointLoad, bool updateSize = true)
        {
            if (_manager != null)
                _manager.AddLoad(pointLoad, updateSize);

            _pointLoads.Add(pointLoad);
            Add(pointLoad);
            pointLoad.ForceEdited += new PointsLoadView3d.ValueEdited(this.PointLoad_ForceEdited);
            if (AddingElement != null) AddingElement(pointLoad);
        }
        /// <summary>
        /// Removes only the first load with a matching ID and returns false if none matches. The
        /// ForceEdited handler is unhooked so the removed load no longer triggers resizing.
        /// </summary>
        internal bool RemoveLoad(int pointLoadId, bool updateSize = true)
        {
            PointsLoadView3d pointLoad = _pointLoads.FirstOrDefault(x => x.ID == pointLoadId);
            
            if (pointLoad == null) return false;

            if (_manager != null)
                _manager.RemoveLoad(pointLoad, updateSize);

            _pointLoads.Remove(pointLoad);
            pointLoad.Clear();
            pointLoad.ForceEdited -= PointLoad_ForceEdited;
            if (RemovingElement != null) RemovingElement(pointLoad);
            Remove(pointLoad);
            return true;
        }
        internal bool TryGetPointLoad(int pointLoadId, out PointsLoadView3d pointLoad)
        {
            pointLoad = _pointLoads.FirstOrDefault(x => x.ID == pointLoadId);
            return (pointLoad != null);
        }


        /// <summary>
        /// The group is resized before the edited load is refreshed, so the load redraws at the new
        /// size.
        /// </summary>
        private void PointLoad_ForceEdited(PointsLoadView3d p)
        {
            if (_manager != null )
                _manager.UpdateSize(true);
            p.Refresh();
        }

        /// <summary>
        /// Always removes the load at the front, skipping the resize per load. If a removal reports
        /// false, the list is cleared directly so the loop cannot spin forever. Clear then drops
        /// any remaining children.
        /// </summary>
        internal void Cleanup()
        {
            while (_pointLoads.Count>0)
            {
                if (!RemoveLoad(_pointLoads[0].ID, false))
                {
                    _pointLoads.Clear();
                    return;
                }
            }

            Clear();
        }
    }
}
