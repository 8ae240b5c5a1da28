/*
 * Exposes a point load's three forces to a property grid, labelled in daN under a Forces category
 * whose display text comes from a translation lookup. Each setter hands the value to the load
 * view, which raises ForceEdited and rebuilds its arrows, then asks the point load tool to commit
 * and finally raises ValueChanged.
 */
using System.Collections.Generic;

using System.ComponentModel;

namespace Presentation.StaticConstruction.View3d
{
    internal class PointsLoadView3dProperties : GlobalizedObject
    {
        public delegate void VariableChanged();
        public event VariableChanged ValueChanged;

        private PointsLoadView3d _pointsLoadView3d;
        private Presentation.StaticConstruction.View3d.Tool.PointLoadTool _pointLoadTool;

        public PointsLoadView3dProperties(PointsLoadView3d pointsLoadView3d, Tool.PointLoadTool pointLoadTool, GlobalizedDescriptorTranslations translations)
            : base(translations)
        {
            _pointsLoadView3d = pointsLoadView3d;
            _pointLoadTool = pointLoadTool;
        }

        [DisplayName("Fx [daN]")]
        [Category("Forces")]
        public virtual double FX
        {
            get { return _pointsLoadView3d.FX; }
            set
            {
                // Values above 99999999.99999999 are dropped silently, with no commit and no
                // event; no lower bound is checked, so large negative forces pass.
                if (value > 99999999.99999999) return;
                _pointsLoadView3d.FX = value;
                // The commit runs after the view already holds the new force and has redrawn its
                // arrows.
                _pointLoadTool.CommitChanges();
                if (ValueChanged != null)
                    ValueChanged();
            }
        }
        [DisplayName("Fy [daN]")]
        [Category("Forces")]
        public virtual double FY
        {
            get { return _pointsLoadView3d.FY; }
            set
            {
                if (value > 99999999.99999999) return;
                _pointsLoadView3d.FY = value;
                _pointLoadTool.CommitChanges();
                if (ValueChanged != null)
                    ValueChanged();
            }
        }
        [DisplayName("Fz [daN]")]
        [Category("Forces")]
        public virtual double FZ
        {
            get { return _pointsLoadView3d.FZ; }
            set
            {
                if (value > 99999999.99999999) return;
                _pointsLoadView3d.FZ = value;
                _pointLoadTool.CommitChanges();
                if (ValueChanged != null)
                    ValueChanged();
            }
        }
    }

    internal class GlobalizedDescriptorTranslations
    {
        internal Dictionary<string, string> GlobalizedDisplayNameDictionary { get; private set; }
        internal Dictionary<string, string> GlobalizedCategoryDictionary { get; private set; }

        public GlobalizedDescriptorTranslations(Kernel.dotnet.Translation.Translation translation)
        {
            GlobalizedDisplayNameDictionary = new Dictionary<string, string>();
            GlobalizedCategoryDictionary = new Dictionary<string, string>();

            // Only the Forces category gets an entry, mapped to whatever translation.Get returns
            // for it; the display-name dictionary stays empty.
            GlobalizedCategoryDictionary.Add("Forces", translation.Get(100, "Forces"));
        }
    }
}
