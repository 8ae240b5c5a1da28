/*
 * Holds the line-load views of a scene-graph group and tracks the largest StrongestForce among
 * them. StaticLineLoad models become trapezoidal or plain views, are registered with the size
 * manager when Initialize supplied one, and go both into the group's own list and into its
 * scene-graph children. Cleanup undoes both steps and resets the maximum.
 */
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Dialog.Interface;
using Kernel.dotnet.ParametricBlocks;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks.ControlDiscPoints2D;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Nodes;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Definition;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.dotnet.MathUtils;

namespace Presentation.StaticConstruction.View3d
{
    public class LineLoadView3dGroup : StaticGraphElement
    {
        private List<LineLoadView3d> _loads = new List<LineLoadView3d>();
        public double StrongestForce { get; private set; }

        StaticLoadToSizeManager _manager;
        StaticMaterialContext _materials;

        /// <summary>
        /// Call this before adding loads: without a manager no load is registered for sizing, and
        /// the materials are passed into each view built from a StaticLineLoad.
        /// </summary>
        public void Initialize(StaticLoadToSizeManager manager, StaticMaterialContext materials)
        {
            _manager = manager;
            _materials = materials;
        }

        /// <summary>
        /// Adds every load without building any view or recalculating sizes, yet StrongestForce
        /// still tracks the maximum.
        /// </summary>
        public void FromList(List<StaticLineLoad> lineLoads)
        {
            for (int i = 0; i < lineLoads.Count; i++)
            {
                AddLineLoad(lineLoads[i], false, false);
            }
        }

        /// <summary>
        /// Trapezoidal loads carry both forces, while plain loads use only Force1.
        /// </summary>
        public void AddLineLoad(StaticLineLoad load, bool recreate = true, bool recalculateSize = true)
        {
            if (load.IsTrapezoidal)
            {
                AddLineLoad(new LineLoadView3dTrapezoidal(load.ID, this, load.Parent, load.Direction, load.Distance1, load.Distance2, load.Force1, load.Force2, _materials), recreate, recalculateSize);
            }
            else
            {
                AddLineLoad(new LineLoadView3dPlain(load.ID, this, load.Parent, load.Direction, load.Distance1, load.Distance2, load.Force1, _materials), recreate, recalculateSize);
            }
        }

        /// <summary>
        /// With recreate set, every view is rebuilt when the new load raises the group maximum, and
        /// only the new view is built otherwise. With a maximum of 5, adding 8 rebuilds all loads,
        /// while adding 3 builds just that one.
        /// </summary>
        public void AddLineLoad(LineLoadView3d load, bool recreate = true, bool recalculateSize = true)
        {
            if (_manager != null)
            {
                _manager.AddLoad(load, recalculateSize);
            }
            _loads.Add(load);
            this.Add(load);
            if (this.StrongestForce < load.StrongestForce)
            {
                this.StrongestForce = load.StrongestForce;
                if (recreate)
                {
                    foreach (LineLoadView3d loadView in _loads)
                    {
                        loadView.Create();
                    }
                }
            }
            else if (recreate)
            {
                load.Create();
            }
        }

        public void Cleanup()
        {
            // The loads leave the scene graph in any case, and the size manager too when there is
            // one.
            foreach (LineLoadView3d load in _loads)
            {
                this.Remove(load);
                if (_manager != null)
                    _manager.RemoveLoad(load, false);
            }
            _loads.Clear();
            // Starting again from 0 lets the next added load set a fresh maximum.
            this.StrongestForce = 0;
        }
    }
}
