using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Framework3D.SyrotecInterface;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using SolraVio.Properties;

namespace SolraVio
{
    /// <summary>
    /// The parameters area of the nodes tab: the class of the selected nodes and how the end edge
    /// numbers around the nodes are shown (on or off, and their size in percent).
    /// </summary>
    public class NodeParameterControl : UserControl
    {
        private readonly MainForm m_MainForm;
        private readonly Label lb_class = new Label { AutoSize = true, Dock = DockStyle.Top };
        private readonly CheckBox cb_showNumbers = new CheckBox { Text = "Node numbers", AutoSize = true, Dock = DockStyle.Top };
        private readonly NumericUpDown nud_numberSize = new NumericUpDown { Minimum = 10, Maximum = 1000, Increment = 10, Value = 100, Dock = DockStyle.Top };

        /// <summary>The node last selected.</summary>
        public WireframeVertex Node;

        public NodeParameterControl(MainForm mainForm)
        {
            m_MainForm = mainForm;
            Controls.Add(nud_numberSize);
            Controls.Add(cb_showNumbers);
            Controls.Add(lb_class);
            cb_showNumbers.CheckedChanged += (s, e) => ApplyNumbers();
            nud_numberSize.ValueChanged += (s, e) => ApplyNumbers();
        }

        /// <summary>The class name of the selected nodes; empty when they differ.</summary>
        public string LabelClass
        {
            get { return lb_class.Text; }
            set { lb_class.Text = value; }
        }

        public void InitDialog()
        {
            cb_showNumbers.Checked = m_MainForm.DrawEndEdgeNumbers;
            nud_numberSize.Value = Math.Max(nud_numberSize.Minimum, Math.Min(nud_numberSize.Maximum, (decimal)(m_MainForm.EndEdgeNumbersScale * 100)));
            UpdateControl();
        }

        public void UpdateControl()
        {
            List<WireframeVertex> nodes = m_MainForm.selectTool.SelectedNodes;
            if (nodes.Count == 0)
            {
                LabelClass = "";
                return;
            }
            string current = InterfClass.syrotecInterface.GetClassName((int)nodes[0].NodeClass, ElementTypeEnum.NODE);
            LabelClass = nodes.All(n => InterfClass.syrotecInterface.GetClassName((int)n.NodeClass, ElementTypeEnum.NODE) == current) ? current : "";
        }

        /// <summary>The node numbers may be changed only where the node type may be applied.</summary>
        public void UpdateFlipNodeButtons(bool enabled)
        {
            cb_showNumbers.Enabled = enabled;
            nud_numberSize.Enabled = enabled;
        }

        /// <summary>Puts back the node number display saved in the settings.</summary>
        public void ApplySavedSettingsData()
        {
            cb_showNumbers.Checked = Settings.Default.NodeShowNumbers;
            nud_numberSize.Value = Math.Max(nud_numberSize.Minimum, Math.Min(nud_numberSize.Maximum, (decimal)Settings.Default.NodeNumberSize));
            ApplyNumbers();
        }

        private void ApplyNumbers()
        {
            m_MainForm.DrawEndEdgeNumbers = cb_showNumbers.Checked;
            m_MainForm.EndEdgeNumbersScale = (float)nud_numberSize.Value / 100f;
            m_MainForm.Invalidate(true);
        }
    }

    /// <summary>
    /// The parameters area of the edges tab: the realistic view of the edges and the reversal of
    /// the selected edges (their mirrored state).
    /// </summary>
    public class EdgeParameterControl : UserControl
    {
        private readonly MainForm m_MainForm;
        private readonly CheckBox cb_realisticView = new CheckBox { Text = "Realistic view", AutoSize = true, Dock = DockStyle.Top };
        private readonly Button bt_reverse = new Button { Text = "Reverse", AutoSize = true, Dock = DockStyle.Top };

        /// <summary>Raised when the realistic view is switched on or off.</summary>
        public event EventHandler RealisticViewChanged;

        public EdgeParameterControl(MainForm mainForm)
        {
            m_MainForm = mainForm;
            Controls.Add(bt_reverse);
            Controls.Add(cb_realisticView);
            cb_realisticView.CheckedChanged += (s, e) => RealisticViewChanged?.Invoke(this, e);
            bt_reverse.Click += (s, e) => ReverseSelectedEdges();
        }

        public bool CheckBoxRealisticEdgeViewChecked => cb_realisticView.Checked;

        public bool ReverseButtonEnabled
        {
            get { return bt_reverse.Enabled; }
            set { bt_reverse.Enabled = value; }
        }

        public void set_reverse_Enabled(bool enabled)
        {
            ReverseButtonEnabled = enabled && m_MainForm.selectTool.SelectedEdges.Count > 0;
        }

        public void InitDialog()
        {
            UpdateControl();
        }

        public void UpdateControl()
        {
            bt_reverse.Enabled = m_MainForm.selectTool.SelectedEdges.Count > 0;
        }

        private void ReverseSelectedEdges()
        {
            List<WireframeEdge> edges = m_MainForm.selectTool.SelectedEdges;
            foreach (WireframeEdge edge in edges)
            {
                edge.Mirrored = !edge.Mirrored;
                edge.InvalidateGraphElement();
            }
            m_MainForm.OnWireframeChanged();
            m_MainForm.SelectElements(edges);
        }
    }

    /// <summary>The parameters area of the infills tab: the infill class of the selected faces.</summary>
    public class InfillParameterControl : UserControl
    {
        private readonly MainForm m_MainForm;
        private readonly Label lb_class = new Label { AutoSize = true, Dock = DockStyle.Top };

        /// <summary>The face last selected.</summary>
        public WireframeFace Infill;

        public InfillParameterControl(MainForm mainForm)
        {
            m_MainForm = mainForm;
            Controls.Add(lb_class);
        }

        public void InitDialog()
        {
            UpdateControl();
        }

        public void UpdateControl()
        {
            List<WireframeFace> faces = m_MainForm.selectTool.SelectedFaces;
            string current = faces.Count > 0 ? InterfClass.syrotecInterface.GetClassName((int)faces[0].InfillClass, ElementTypeEnum.SECTION) : "";
            lb_class.Text = faces.All(f => InterfClass.syrotecInterface.GetClassName((int)f.InfillClass, ElementTypeEnum.SECTION) == current) ? current : "";
        }
    }
}
