/*
 * Lets the user edit one action expression object in a dialog. Load copies its variable lines into
 * row controls, fills the three combo boxes, then shows the action's stored values. The combo
 * handlers and picture-box clicks write choices back to the action and open its own editors.
 * Adding or removing a line changes the action and the flow panel together, then renumbers the
 * rows and resizes the form. Activated pushes the action's side, insertion point and row type back
 * into the combos each time the form is reactivated.
 */
using Presentation.Winforms.Translation;
using Presentation.Winforms.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.dotnet;

namespace Presentation.Winforms.Forms
{
    public partial class ActionDialog : Form
    {
        #region Events
        #endregion

        #region Member Var
        /// <summary>
        /// The action object being edited; every handler reads from it or writes to it directly.
        /// </summary>
        H_ActionExpressionPtr _action;
        #endregion

        #region Constructor
        public ActionDialog()
        {
            InitializeComponent();
            // With no action given, the dialog edits a fresh, empty one.
            _action = new H_ActionExpressionPtr();
        }
        public ActionDialog(H_ActionExpressionPtr action)
        {
            InitializeComponent();
            _action = action;
        }
        #endregion

        #region Event Handler

        private void ActionDialog_Load(object sender, EventArgs e)
        {
            // Reset comes before the loop so NextItem starts from the first variable; the loop
            // stops when NextItem returns null.
            _action.Reset();
            H_VariableActionPtr line;
            while ((line = _action.NextItem()) != null)
            {
                ActionVariableLine lineControl = new ActionVariableLine(line);
                this.flpLineActionVariable.Controls.Add(lineControl);
                lineControl.OnAskRemoveLine += new EventHandler(Line_OnAskRemoveLine);
                lineControl.Margin = new System.Windows.Forms.Padding(0);
            }
            // Combo items must exist before LoadAction sets cbRowType.SelectedIndex, and before
            // Activated sets values by key.
            LoadComboBoxItems();
            LoadAction();            
            Translate();
            // Numbers the rows only after all lines from the action are in the panel.
            RefreshIndex();
        }
        
        private void Translate()
        {
            // Each text comes from this translation set by entry number, with the underscored text
            // given as the default.
            string macroName = "ACTIONTX";
            H_Translate words = new H_Translate(macroName);
            this.Text = words.Get(0, "_Telrivia macro");
            this.lbType.Text = words.Get(1, "_Type");
            this.lbSide.Text = words.Get(6, "_Side");
            this.lbRowType.Text = words.Get(5, "_Row type");
            this.lbInsP.Text = words.Get(8, "_Insertion point");
            this.lbComment.Text = words.Get(9, "_Comment");
            this.btOK.Text = words.Get(21, "_Close");
        }
        
        /// <summary>
        /// A row control asks to be removed. Its variable is taken out of the action first, then
        /// the control leaves the panel.
        /// </summary>
        void Line_OnAskRemoveLine(object sender, EventArgs e)
        {
            this._action.SuppressVariable(((ActionVariableLine)sender).ActionVariable);
            this.flpLineActionVariable.Controls.Remove((ActionVariableLine)sender);
            RefreshIndex();
            // The flow panel grows and shrinks with its rows, so the form height is the two fixed
            // panels (177 + 145) plus the rows' height.
            this.Height = this.pnHeader.Height + this.pnFooter.Height + this.flpLineActionVariable.Height;
        }

        private void LoadAction()
        {
            this.rtbComment.Text = _action.Comment;
            // Sets by position, not key: the row-type keys 0 to 4 are listed in that order, so for
            // RowType 2 index 2 holds key 2. The handler then sees an unchanged value and writes
            // nothing back.
            this.cbRowType.SelectedIndex = _action.RowType;
            this.tbType.Text = _action.Type.ToString();

            dlg_WU_ArticleVariableExpression1.Initialize(_action.ArticleVariableExpression);
        }
        
        private void LoadComboBoxItems()
        {
            string macroName = "KNTEB_TYPE";
            H_Translate words = new H_Translate(macroName);
            cbSide.ValueMember = "Key";
            cbSide.DisplayMember = "Value";
            // The keys are the values stored in the action, so they need not match list positions.
            // Side 7 is listed third, so it is found by SelectedValue and not by index.
            Dictionary<int, string> sideArray = new Dictionary<int, string>
            {
                {1,words.Get(1, "_Perpendicular to axis of the edge")},
                {2,words.Get(2, "_Plane of an edge")},
                {7,words.Get(7, "_Refpoint of an edge")},
                {3,words.Get(3, "_Bisector of an angle")},
                {4,words.Get(4, "_Two lines")},
                {6,words.Get(6, "_Point + normal")},
                {5,words.Get(5, "_Plane variable (node)")},
                {8,words.Get(8, "_Plane variable (Construction)")},
            };

            // Setting DataSource fires SelectedIndexChanged. With the handler detached, filling
            // the list neither overwrites SidePlaneType nor opens the side editor.
            this.cbSide.SelectedIndexChanged -= new System.EventHandler(this.cbSide_SelectedIndexChanged);
            this.cbSide.DataSource = new BindingSource(sideArray, null);
            this.cbSide.SelectedIndexChanged += new System.EventHandler(this.cbSide_SelectedIndexChanged);

            macroName = "KNTPT_TYPE";
           

            cbInsertionPoint.ValueMember = "Key";
            cbInsertionPoint.DisplayMember = "Value";
            H_Translate words1 = new H_Translate(macroName);
            // Key 5 takes its text from a different translation set and entry number than the
            // other insertion-point items.
            H_Translate words2 = new H_Translate("COMBOBOX");
            Dictionary<int, string> ipArray = new Dictionary<int, string>
            {
                {4,words1.Get(4, "_Node point")},
                {1,words1.Get(1, "_Intersection: plane / line")},
                {2,words1.Get(2, "_Intersection: line / line")},
                {3,words1.Get(3, "_Point with an offset")},
                {5,words2.Get(50, "_Point variable")},
            };
            cbInsertionPoint.SelectedIndexChanged -= new System.EventHandler(this.cbInsertionPoint_SelectedIndexChanged);
            cbInsertionPoint.DataSource = new BindingSource(ipArray, null);
            cbInsertionPoint.SelectedIndexChanged += new System.EventHandler(this.cbInsertionPoint_SelectedIndexChanged);

            macroName = "TREATMENT";
            H_Translate words3 = new H_Translate(macroName);

            cbRowType.ValueMember = "Key";
            cbRowType.DisplayMember = "Value";
            Dictionary<int, string> rowTypeArray = new Dictionary<int, string>
            {
                {0,words3.Get(46, "_Single treatment")},
                {1,words3.Get(47, "_Row: distance")},
                {2,words3.Get(48, "_Row: distance and quantity")},
                {3,words3.Get(49, "_Row: area and quantity")},
                {4,words3.Get(50, "_Row: list")},
            };
            cbRowType.SelectedIndexChanged -= new System.EventHandler(this.cbRowType_SelectedIndexChanged);
            cbRowType.DataSource = new BindingSource(rowTypeArray, null);
            cbRowType.SelectedIndexChanged += new System.EventHandler(this.cbRowType_SelectedIndexChanged);
        }

        private void pbAddVariable_Click(object sender, EventArgs e)
        {
            // The action creates the variable first, so the new row is bound to an object already
            // in the action.
            H_VariableActionPtr newVar = _action.AddVariable();
            
            ActionVariableLine lineControl = new ActionVariableLine(newVar);
            lineControl.OnAskRemoveLine += new EventHandler(Line_OnAskRemoveLine);
            lineControl.Margin = new System.Windows.Forms.Padding(0);
            this.flpLineActionVariable.Controls.Add(lineControl);

            RefreshIndex();
            this.Height = this.pnHeader.Height + this.pnFooter.Height + this.flpLineActionVariable.Height;
        }

        private void RefreshIndex()
        {
            // Gives each row its position in the panel, 0, 1, 2 and so on. After a removal, the
            // rows below move up by one.
            this.flpLineActionVariable.SuspendLayout();
            int i = 0;
            foreach (ActionVariableLine control in this.flpLineActionVariable.Controls)
            {
                control.Index = i;
                i++;
            }
            this.flpLineActionVariable.ResumeLayout();
        }

        #region picturebox click event
        private void pbSide_Click(object sender, EventArgs e)
        {
            // BeginInvoke queues the edit, so it runs only after the current click or index-change
            // handler has returned.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                _action.EditSideP();
            }));
        }

        private void pbRowType_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                _action.EditRowType();
            }));
        }

        private void pbInsp_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                _action.EditInsP();
            }));
        }
        #endregion     pc clicks
        #region CB INDEX CHANGED EVENT
        private void cbInsertionPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real change is stored and opens the editor. Setting the same value back, as
            // Activated does, does nothing.
            if ((int)cbInsertionPoint.SelectedValue != _action.InsertionPointType)
            {
                _action.InsertionPointType = (int)cbInsertionPoint.SelectedValue;
                pbInsp_Click(cbInsertionPoint, e);
            }
        }

        private void cbSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((int)cbSide.SelectedValue != _action.SidePlaneType)
            {
                _action.SidePlaneType = (int)cbSide.SelectedValue;
                pbSide_Click(cbSide, e);
            }
        }

        private void cbRowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row-type button is enabled only for key 1; any other key, or no selection,
            // disables it.
            if (cbRowType.SelectedValue != null && (int)cbRowType.SelectedValue == 1)
            {
                pbRowType.Enabled = true;
            }
            else
            {
                pbRowType.Enabled = false;
            }
            // The editor opens only when the row type changes to key 1. Changing to another type
            // just stores the new value.
            if (cbRowType.SelectedValue != null && (int)cbRowType.SelectedValue != _action.RowType)
            {
                _action.RowType = (int)cbRowType.SelectedValue;
                if (pbRowType.Enabled)
                {
                    pbRowType_Click(cbRowType, e);
                }
            }
        }
        #endregion     cb events
        /// <summary>
        /// Runs on every activation, including the first showing after Load. The values come from
        /// the action, so the change handlers find no difference and neither write back nor open an
        /// editor.
        /// </summary>
        private void ActionDialog_Activated(object sender, EventArgs e)
        {
            this.cbSide.SelectedValue = _action.SidePlaneType;
            this.cbInsertionPoint.SelectedValue = _action.InsertionPointType;
            this.cbRowType.SelectedValue = _action.RowType;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void rtbComment_Validated(object sender, EventArgs e)
        {
            // The comment reaches the action only when the text box is validated, usually when
            // focus leaves it.
            _action.Comment = this.rtbComment.Text;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog. Returning true marks the key as handled, so it is not
            // processed further.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion Event Handler 
    }
}
