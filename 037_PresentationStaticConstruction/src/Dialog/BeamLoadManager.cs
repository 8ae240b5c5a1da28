using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;

namespace Presentation.StaticConstruction.Dialog
{
    /// <summary>
    /// The supports, load cases and loads of the one-beam construction while the parameters step
    /// edits them. Inner supports split the beam into segments, numbered from 1 at the beam's
    /// start; a beam with N inner supports, spread evenly, has N + 1 segments. Each load belongs
    /// to one segment, one load case and one direction.
    /// </summary>
    public class BeamLoadManager
    {
        private readonly StaticConstructionGeometryController _geometryController;
        private readonly ComboBox _beginSupport;
        private readonly ComboBox _endSupport;
        private readonly List<double> _supports = new List<double>();
        private readonly List<StaticBeamLoad> _loads = new List<StaticBeamLoad>();
        private int _length;

        public BeamLoadManager(StaticConstructionGeometryController geometryController, ComboBox beginSupport, ComboBox endSupport)
        {
            _geometryController = geometryController;
            _beginSupport = beginSupport;
            _endSupport = endSupport;
            LoadCases = new BindingList<StaticBeamLoadCase>();
        }

        public BindingList<StaticBeamLoadCase> LoadCases { get; private set; }

        public int SupportCount
        {
            get { return _supports.Count; }
        }

        /// <summary>
        /// Takes the supports, load cases and loads of the construction's beam.
        /// </summary>
        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            BeamModel beam = model.ShapeModel as BeamModel;
            if (beam == null)
                return;
            _length = beam.Length;
            _supports.Clear();
            _supports.AddRange(beam.Supports);
            _loads.Clear();
            _loads.AddRange(beam.Loads);
            LoadCases.Clear();
            foreach (StaticBeamLoadCase loadCase in beam.LoadCases)
                LoadCases.Add(loadCase);
            _beginSupport.SelectedValue = beam.BeginSupportType;
            _endSupport.SelectedValue = beam.EndSupportType;
        }

        /// <summary>
        /// Writes the supports, load cases and loads back to the construction's beam.
        /// </summary>
        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            BeamModel beam = model.ShapeModel as BeamModel;
            if (beam == null)
                return;
            beam.Supports = new List<double>(_supports);
            beam.Loads = new List<StaticBeamLoad>(_loads);
            beam.LoadCases = new List<StaticBeamLoadCase>(LoadCases);
            beam.BeginSupportType = SelectedSupport(_beginSupport);
            beam.EndSupportType = SelectedSupport(_endSupport);
        }

        /// <summary>
        /// Spreads the given number of inner supports evenly over the beam; loads on segments that
        /// no longer exist are dropped.
        /// </summary>
        public void SetSupports(int count)
        {
            _supports.Clear();
            for (int i = 1; i <= count; i++)
                _supports.Add((double)_length * i / (count + 1));
            _loads.RemoveAll(l => l.SegmentId > count + 1);
        }

        /// <summary>
        /// Adds a load case; a name already in use is refused.
        /// </summary>
        public bool AddLoadCase(BeamLoadCase type, string name)
        {
            foreach (StaticBeamLoadCase loadCase in LoadCases)
                if (loadCase.Name == name)
                    return false;
            LoadCases.Add(new StaticBeamLoadCase(name, type));
            return true;
        }

        /// <summary>
        /// The load of the segment and load case in the asked direction (vertical, or horizontal).
        /// </summary>
        public bool TryGetLoad(int segmentId, string loadCaseName, bool vertical, bool horizontal, out StaticBeamLoad load)
        {
            foreach (StaticBeamLoad l in _loads)
            {
                if (l.SegmentId == segmentId && l.LoadCaseName == loadCaseName && ((vertical && l.IsVertical) || (horizontal && !l.IsVertical)))
                {
                    load = l;
                    return true;
                }
            }
            load = null;
            return false;
        }

        /// <summary>
        /// Adds the load; with replace, the load of the same segment, load case and direction
        /// goes first.
        /// </summary>
        public void AddLoad(StaticBeamLoad load, bool replace)
        {
            if (replace)
                _loads.RemoveAll(l => l.SegmentId == load.SegmentId && l.LoadCaseName == load.LoadCaseName && l.IsVertical == load.IsVertical);
            _loads.Add(load);
        }

        /// <summary>
        /// Puts the supports on the beam of the 3D framework: the chosen ones at both ends and a
        /// pinned one at each inner support, with a node there when none stands within 0.1.
        /// </summary>
        public void UpdateToFramework(Static3DFramework framework)
        {
            if (framework == null || framework.Nodes.Count == 0)
                return;
            foreach (StaticSupport support in new List<StaticSupport>(framework.Supports))
                support.DetachFromModel(framework);
            StaticNode begin = null, end = null;
            foreach (StaticNode node in framework.Nodes)
            {
                if (begin == null || node.PositionX < begin.PositionX)
                    begin = node;
                if (end == null || node.PositionX > end.PositionX)
                    end = node;
            }
            AddSupport(framework, begin, SelectedSupport(_beginSupport));
            AddSupport(framework, end, SelectedSupport(_endSupport));
            foreach (double distance in _supports)
            {
                Vect3 position = new Vect3(begin.PositionX + distance, begin.PositionY, begin.PositionZ);
                StaticNode node = framework.Nodes.Find(n => (n.GetPosition() - position).Length < 0.1);
                if (node == null)
                {
                    node = new StaticNode(framework.GetNextNodeId());
                    node.SetPosition(position);
                    framework.Nodes.Add(node);
                }
                AddSupport(framework, node, BeamLoadSupportType.Pinned);
            }
            framework.CommitChanges();
        }

        private static BeamLoadSupportType SelectedSupport(ComboBox comboBox)
        {
            return comboBox.SelectedValue is BeamLoadSupportType ? (BeamLoadSupportType)comboBox.SelectedValue : BeamLoadSupportType.None;
        }

        /// <summary>
        /// A fixed support holds every translation and rotation, a pinned one the translations
        /// only; no support adds nothing.
        /// </summary>
        private static void AddSupport(Static3DFramework framework, StaticNode node, BeamLoadSupportType type)
        {
            if (type != BeamLoadSupportType.Fixed && type != BeamLoadSupportType.Pinned)
                return;
            StaticSupport support = new StaticSupport(framework.GetNextSupportId());
            bool isFixed = type == BeamLoadSupportType.Fixed;
            support.Type = isFixed ? StaticSupportDisplayType.SSDT_FIXED : StaticSupportDisplayType.SSDT_PINNED;
            support._nativeType = isFixed ? ESupportType.SSDT_FIXED : ESupportType.SSDT_PINNED;
            support._fixedUX = support._fixedUY = support._fixedUZ = true;
            support._fixedRX = support._fixedRY = support._fixedRZ = isFixed;
            support.Node = node;
            node.ConnectedSupports.Add(support);
            framework.Supports.Add(support);
        }
    }
}
