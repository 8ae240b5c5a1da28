/*
 * Lets the user choose a point type for each of two nodes and writes each choice straight back to
 * the wrapped expression object, which is also asked to open an editor for either node. The second
 * constructor casts the incoming expression, keeps it in _doubleVariable and fills both combo
 * boxes from it. Every handler below reads or writes that field. The parameterless constructor
 * only builds the controls; it sets no expression and loads no items.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using Presentation.Winforms.Translation;
using Kernel.dotnet.Translation;

namespace Presentation.Winforms.UserControls
{
    public partial class DoubleVariableDistance : UserControl
    {
        private Kernel.dotnet.H_DoubleVariableDistanceExpressionPtr _doubleVariable;

        public DoubleVariableDistance()
        {
            InitializeComponent();
        }

        public DoubleVariableDistance(Kernel.dotnet.H_DoubleVariableExpressionPtr doubleExpression)
        {
            InitializeComponent();

            _doubleVariable = (Kernel.dotnet.H_DoubleVariableDistanceExpressionPtr)(doubleExpression);

            // Must run after InitializeComponent, which creates the combo boxes, and after the
            // field is set, because it reads the current node types from it.
            LoadComboBoxItems();
        }

        private void LoadComboBoxItems()
        {
            string resourceName = "KNTPT_TYPE";
            H_Translate trans = new H_Translate(resourceName);
            
            cbFirstNode.ValueMember = "Key";
            cbFirstNode.DisplayMember = "Value";
            
            cbSecondNode.ValueMember = "Key";
            cbSecondNode.DisplayMember = "Value";
            
            // Keys are the node type codes written to the expression; values are the translated
            // labels shown in both lists.
            var items = new Dictionary<int, string>
            {
                {4, trans.Get(4, "_Node point")},
                {1, trans.Get(1, "_Intersection: plane / line")},
                {2, trans.Get(2, "_Intersection: line / line")},
                {3, trans.Get(3, "_Point with an offset")},
                {5, trans.Get(50, "_Point variable")},
            };

            // The handler is detached while binding and preselecting, so setting DataSource and
            // SelectedValue does not write back into the expression. It is reattached once the
            // stored type is shown.
            cbFirstNode.SelectedIndexChanged -= cbFirstNode_SelectedIndexChanged;
            cbFirstNode.DataSource = new BindingSource(items, null);
            cbFirstNode.SelectedValue = _doubleVariable.FirstNodeType;
            cbFirstNode.SelectedIndexChanged += cbFirstNode_SelectedIndexChanged;
            
            cbSecondNode.SelectedIndexChanged -= cbSecondNode_SelectedIndexChanged;
            // Each list gets its own BindingSource over the same dictionary, so a choice in one
            // list does not move the current item of the other.
            cbSecondNode.DataSource = new BindingSource(items, null);
            cbSecondNode.SelectedValue = _doubleVariable.SecondNodeType;
            cbSecondNode.SelectedIndexChanged += cbSecondNode_SelectedIndexChanged;

            lbFirstNode.Text = trans.Get(16, "_First node");
            lbSecondNode.Text = trans.Get(17, "_Second node");
        }

        private void cbFirstNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because ValueMember is "Key", SelectedValue is the int key: choosing the "_Point
            // with an offset" entry writes 3.
            _doubleVariable.FirstNodeType = (int)cbFirstNode.SelectedValue;
        }

        private void cbSecondNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            _doubleVariable.SecondNodeType = (int)cbSecondNode.SelectedValue;
        }

        private void pbEditFirstNode_Click(object sender, EventArgs e)
        {
            // Resets the cursor from the hand shown over the picture box before the expression's
            // editor takes over.
            Cursor.Current = Cursors.Arrow;
            _doubleVariable.EditFirstNode();
        }

        private void pbEditSecondNode_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
            _doubleVariable.EditSecondNode();
        }
    }
}
