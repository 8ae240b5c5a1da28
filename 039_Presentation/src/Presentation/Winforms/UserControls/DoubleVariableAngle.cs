/*
 * Shows the three node types of an H_DoubleVariableAngleExpressionPtr in drop-down lists and
 * writes each new selection straight back to it; the picture buttons beside the lists hand editing
 * of the matching node to the expression itself. All three lists use one translated table of angle
 * element types, keyed by the enum's integer value.
 */
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Winforms.UserControls
{
	public partial class DoubleVariableAngle : UserControl
	{
		private H_DoubleVariableAngleExpressionPtr _doubleVariable;

		/// <summary>
		/// Loads no items and sets no expression, unlike the other constructor.
		/// </summary>
		public DoubleVariableAngle()
		{
			InitializeComponent();
		}

			public DoubleVariableAngle(H_DoubleVariableExpressionPtr doubleExpression)
			{
				InitializeComponent();
				// The expression must be of the angle kind, since it is cast down here before the
				// lists are filled from it.
				_doubleVariable = (H_DoubleVariableAngleExpressionPtr)doubleExpression;

				LoadComboBoxItems();
		}

		private void LoadComboBoxItems()
		{
			string languageId = "KNTPT_TYPE";

			H_Translate translation = new H_Translate(languageId);

			cbFirstNode.ValueMember = "Key";
			cbFirstNode.DisplayMember = "Value";

			cbSecondNode.ValueMember = "Key";
			cbSecondNode.DisplayMember = "Value";

			cbThirdNode.ValueMember = "Key";
			cbThirdNode.DisplayMember = "Value";

			// Each entry maps an eANGLEELTTYPE value to its translated label, with the second
			// argument of Get as the default text; the lists bind Key as value and Value as
			// display.
			var items = new Dictionary<int, string>
			{
				{ (int)eANGLEELTTYPE.NODE_POINT ,translation.Get((int)eANGLEELTTYPE.NODE_POINT,"_Node point") },
				{ (int)eANGLEELTTYPE.INTERSECTION_PLAN_LINE , translation.Get((int)eANGLEELTTYPE.INTERSECTION_PLAN_LINE,"_Intersection: plane / line") },
				{ (int)eANGLEELTTYPE.INTERSECTION_LINE_LINE ,translation.Get((int)eANGLEELTTYPE.INTERSECTION_LINE_LINE,"_Intersection: line / line" )},
				{ (int)eANGLEELTTYPE.POINT_OFFSET , translation.Get((int)eANGLEELTTYPE.POINT_OFFSET,"_Point with an offset")},
				{ (int)eANGLEELTTYPE.POINT_VARIABLE , translation.Get(50,"_Point variable")}
			};

			// The handler is detached while binding and preselecting, so selection changes caused
			// by setting DataSource do not overwrite the stored node type before it is read back.
			cbFirstNode.SelectedIndexChanged -= cbFirstNode_SelectedIndexChanged;
			// Each list gets its own BindingSource; one shared source would make all three lists
			// move their selection together.
			cbFirstNode.DataSource = new System.Windows.Forms.BindingSource(items, null);
			cbFirstNode.SelectedValue = _doubleVariable.FirstNodeType;
			cbFirstNode.SelectedIndexChanged += cbFirstNode_SelectedIndexChanged;

			cbSecondNode.SelectedIndexChanged -= cbSecondNode_SelectedIndexChanged;
			cbSecondNode.DataSource = new System.Windows.Forms.BindingSource(items, null);
			cbSecondNode.SelectedValue = _doubleVariable.SecondNodeType;
			cbSecondNode.SelectedIndexChanged += cbSecondNode_SelectedIndexChanged;

			cbThirdNode.SelectedIndexChanged -= cbThirdNode_SelectedIndexChanged;
			cbThirdNode.DataSource = new System.Windows.Forms.BindingSource(items, null);
			cbThirdNode.SelectedValue = _doubleVariable.ThirdNodeType;
			cbThirdNode.SelectedIndexChanged += cbThirdNode_SelectedIndexChanged;

			lbFirstNode.Text = translation.Get((int)eTRANSLATEPROPERTYTABLE.NODE1, "_First node");
			lbSecondNode.Text = translation.Get((int)eTRANSLATEPROPERTYTABLE.NODE2, "_Second node");
			lbThirdNode.Text = translation.Get((int)eTRANSLATEPROPERTYTABLE.NODE3, "_Third node");
		}

		private void cbFirstNode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is the dictionary Key, boxed as an int.
			_doubleVariable.FirstNodeType = (int)cbFirstNode.SelectedValue;
		}

		private void cbSecondNode_SelectedIndexChanged(object sender, EventArgs e)
		{
			_doubleVariable.SecondNodeType = (int)cbSecondNode.SelectedValue;
		}
		private void cbThirdNode_SelectedIndexChanged(object sender, EventArgs e)
		{
			_doubleVariable.ThirdNodeType = (int)cbThirdNode.SelectedValue;
		}

		private void pbEditFirstNode_Click(object sender, EventArgs e)
		{
			_doubleVariable.EditFirstNode();
		}

		private void pbEditSecondNode_Click(object sender, EventArgs e)
		{
			_doubleVariable.EditSecondNode();
		}

		private void pbEditThirdNode_Click(object sender, EventArgs e)
		{
			_doubleVariable.EditThirdNode();
		}
	}
}
