/*
 * Scales the drawn size of all registered loads together, so that the largest force maps to a
 * fixed display length. Loads are kept by ID. Adding or removing one recomputes a shared size
 * factor, passes it to every load and refreshes them when the factor actually changed.
 */
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.View3d
{
    public class StaticLoadToSizeManager
    {
        private Static3DFramework _framework;
        private double _loadSizeFactor;
        private readonly double MAX_SIZE = 300;
        private ConcurrentDictionary<int, IStaticLoadSynchronizableSize> _loads = new ConcurrentDictionary<int, IStaticLoadSynchronizableSize>();

        public void SetFramework(Static3DFramework framework)
        {
            _framework = framework;
        }

        public void AddLoad(IStaticLoadSynchronizableSize load,bool updateSize = true)
        {
            // TryAdd ignores a second load whose ID is already present, so the first one
            // registered stays.
            _loads.TryAdd(load.GetID(), load);

            if(updateSize)
                UpdateSize();
        }

        public void RemoveLoad(IStaticLoadSynchronizableSize load, bool updateSize = true)
        {
            IStaticLoadSynchronizableSize removed;
            _loads.TryRemove(load.GetID(), out removed);

            if (updateSize)
                UpdateSize();
        }

        public void CleanUp()
        {
            _loads.Clear();
            // Resetting the factor to 0 means the next UpdateSize normally sees a changed factor
            // and refreshes all loads.
            _loadSizeFactor = 0;
        }

        public double CalculateNewFactor()
        {
            // Starting at 1 keeps the divisor at least 1: forces of 50 and 600 give 300 / 600 =
            // 0.5, while having no loads, or only forces of 1 or less, gives 300.
            double greatest = 1;

            foreach (var item in _loads)
            {
                if (item.Value.GetGreatestForce() > greatest)
                    greatest = item.Value.GetGreatestForce();
            }

            return MAX_SIZE / greatest;           
        }

        public void UpdateSize(bool ifFactorChanged = true)
        {
            double factor = CalculateNewFactor();

            // Passing false forces a refresh. Otherwise loads are redrawn only when the factor
            // moved by more than 0.00001, and the else branch still hands the unchanged factor to
            // every load, including one just added, without refreshing.
            if (!ifFactorChanged || Math.Abs(_loadSizeFactor - factor) > 0.00001)
            {
                _loadSizeFactor = factor;
                foreach (var item in _loads)
                {
                    item.Value.SetSizeFactor(_loadSizeFactor);
                    item.Value.Refresh();
                }
            }
            else
            {
                foreach (var item in _loads)
                    item.Value.SetSizeFactor(_loadSizeFactor);
            }
        }
    }
}
