/*
 * Edits one HN_DbIdExpressionModel in one of two modes: as a database id (prefix combo plus code,
 * or an order code alone, with a choose button and a description) or as a variable expression
 * typed into a text box or chosen from a predefined list. BindData must run first: it stores the
 * model, adds the two-way bindings, subscribes to the model's PropertyChanged and does the first
 * layout. The three mode flags all funnel into UpdateControlsVisibility, which shows or hides
 * controls and collapses their table columns. The Resize handler then picks a one-row layout with
 * the small description or a two-row layout with the full description.
 */
using HDialogsDataModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace HDialogs.CommonControls
{
    public partial class Dlg_WU_VariableOrSurfacePicker : UserControl
    {
        /// <summary>
        /// Set only around the combo's write to Expression, so the model's PropertyChanged handler
        /// ignores every notification raised by that write instead of re-selecting the combo it
        /// came from.
        /// </summary>
        private bool _blockEvent;

        /// <summary>
        /// Raised by the choose button with the bound model as argument; the control itself does no
        /// picking.
        /// </summary>
        public event ObjectDbId OnOpenObjectPicker;

        private HN_DbIdExpressionModel _dbIdExpression;
        /// <summary>
        /// When true, UpdateControlsVisibility forces the database-id mode and disables the toggle
        /// button.
        /// </summary>
        private bool _onlyDbIdPicker;

        public Dlg_WU_VariableOrSurfacePicker()
        {
            InitializeComponent();
            _blockEvent = false;
        }

        /// <summary>
        /// Puts lLabel in column 0 in place of the toggle, so the user cannot switch modes. It
        /// binds with no predefined variables and without the only-picker flag.
        /// </summary>
        public void BindData(List<HN_DbIdFabricator> fabricatorList, HN_DbIdExpressionModel dbIdExpression, bool useOrderCode, 
            string label)
        {
            tlPickerLayout.Controls.Remove(bToggle);
            lLabel.Text = label;
            tlPickerLayout.Controls.Add(lLabel, 0, 0);
            lLabel.Dock = DockStyle.Fill;
            lLabel.AutoSize = true;
            lLabel.MinimumSize = new System.Drawing.Size(100, lLabel.Height);
            BindData(fabricatorList, dbIdExpression, useOrderCode, null, false);
        }

        public void BindData(List<HN_DbIdFabricator> fabricatorList, HN_DbIdExpressionModel dbIdExpression, bool useOrderCode, 
            bool onlyDbIdPicker)
        {
            BindData(fabricatorList, dbIdExpression, useOrderCode, null, onlyDbIdPicker);
        }

        public void BindData(List<HN_DbIdFabricator> fabricatorList, HN_DbIdExpressionModel dbIdExpression, bool useOrderCode, 
            List<string> predefinedVariables)
        {
            BindData(fabricatorList, dbIdExpression, useOrderCode, predefinedVariables, false);
        }

        public void BindData(List<HN_DbIdFabricator> fabricatorList, HN_DbIdExpressionModel dbIdExpression, bool useOrderCode, 
            List<string> predefinedVariables, bool onlyDbIdPicker)
        {
            // A read-only model disables the whole control, child controls included.
            _dbIdExpression = dbIdExpression;
            if (_dbIdExpression.ReadOnly)
                this.Enabled = false;
            _onlyDbIdPicker = onlyDbIdPicker;
            _orderCodeMode = useOrderCode;
            // Passing a null list selects the free-text variable box; any non-null list, even an
            // empty one, selects the combo.
            if (predefinedVariables == null)
                _expressionsListMode = false;
            else
            {
                _expressionsListMode = true;
                cbVariableList.Items.AddRange(predefinedVariables.ToArray());

                // IndexOf gives -1 when the expression is not in the list, which clears the
                // selection; the SelectedIndexChanged handler then returns early because
                // SelectedItem is null.
                var index = predefinedVariables.IndexOf(_dbIdExpression.Expression);
                cbVariableList.SelectedIndex = index;
            }
            cbPrefix.DataSource = fabricatorList.ToList();
            cbPrefix.DisplayMember = "Name";
            cbPrefix.ValueMember = "Name";
            // ValueMember and the binding both use Name, so the combo is matched to the model's
            // prefix by name, not by object identity.
            cbPrefix.DataBindings.Add("SelectedValue", dbIdExpression.Prefix, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            tbCode.DataBindings.Add("Text", dbIdExpression, "Code", true,
                DataSourceUpdateMode.OnPropertyChanged);
            tbOrderCode.DataBindings.Add("Text", dbIdExpression, "OrderCode", true,
                DataSourceUpdateMode.OnPropertyChanged);
            // Keeps the control in step with changes made to the model elsewhere: Description is
            // mirrored into both description boxes, UseExpression switches the mode, and in list
            // mode a new Expression re-selects the matching combo item (or clears it at -1).
            dbIdExpression.PropertyChanged += (s, e) =>
            {
                if (_blockEvent) return;
                else
                {
                    if (e.PropertyName == "Description")
                    {
                        tbDescription.Text = ((HN_DbIdExpressionModel)s).Description;
                        tbSmallDescription.Text = ((HN_DbIdExpressionModel)s).Description;
                    }
                    if (e.PropertyName == "UseExpression")
                        DbPickerActive = dbIdExpression.UseExpression;
                    if (e.PropertyName == "Expression" && _expressionsListMode)
                    {
                        var index = cbVariableList.Items.IndexOf(_dbIdExpression.Expression);
                        cbVariableList.SelectedIndex = index;
                    }
                }
            };

            tbVariable.DataBindings.Add("text", _dbIdExpression, "Expression", true, DataSourceUpdateMode.OnPropertyChanged);

            // Assigned to the field, not the property, so the setter's equality check cannot skip
            // the layout; the following call always lays out once for the initial state.
            _dbPickerActive = dbIdExpression.UseExpression;
            UpdateControlsVisibility();
        }

        /// <summary>
        /// Like the two properties after it, the setter re-lays out only when the value really
        /// changes.
        /// </summary>
        public bool OrderCodeMode
        {
            get
            {
                return _orderCodeMode;
            }
            set
            {
                if (_orderCodeMode != value)
                {
                    _orderCodeMode = value;
                    UpdateControlsVisibility();
                }
            }
        }
        
        public bool DbPickerActive
        {
            get
            {
                return _dbPickerActive;
            }
            set
            {
                if (_dbPickerActive != value)
                {
                    _dbPickerActive = value;
                    UpdateControlsVisibility();
                }
            }
        }
        
        public bool ExpressionsListMode
        {
            get
            {
                return _expressionsListMode;
            }
            set
            {
                if (_expressionsListMode != value)
                {
                    _expressionsListMode = value;
                    UpdateControlsVisibility();
                }
            }
        }

        /// <summary>
        /// Column map of tlPickerLayout: 0 toggle or label, 1 prefix, 2 code, 3 order code, 4 "V:"
        /// label, 5 variable text, 6 variable list, 7 small description, 8 choose button. A hidden
        /// control's column gets absolute width 0, and the one stretching field gets 100 percent.
        /// </summary>
        private void UpdateControlsVisibility()
        {
            if (_onlyDbIdPicker)
            {
                // If the mode was off, this setter re-enters this method, which runs a full
                // layout; the outer call then runs to the end again with the same state.
                DbPickerActive = true;
                bToggle.Enabled = false;
            }
            else
            {
                bToggle.Enabled = true;
            }

            if (_dbIdExpression != null)
            {
                // Writes the current mode back into the model. Any UseExpression notification this
                // raises reaches the BindData handler, which assigns an equal value to
                // DbPickerActive and so does nothing.
                _dbIdExpression.UseExpression = _dbPickerActive;
                if (_dbIdExpression.UseExpression)
                {
                    tbDescription.Text = _dbIdExpression.Description;
                    tbSmallDescription.Text = _dbIdExpression.Description;
                }
                else
                {
                    tbDescription.Text = "";
                    tbSmallDescription.Text = "";
                }
            }
            tbDescription.Visible = _dbPickerActive;
            if (_dbPickerActive)
            {
                lVariable.Visible = false;
                tlPickerLayout.ColumnStyles[4].Width = 0;
                tlPickerLayout.ColumnStyles[4].SizeType = SizeType.Absolute;

                tbVariable.Visible = false;
                tlPickerLayout.ColumnStyles[5].Width = 0;
                tlPickerLayout.ColumnStyles[5].SizeType = SizeType.Absolute;

                cbVariableList.Visible = false;
                tlPickerLayout.ColumnStyles[6].Width = 0;
                tlPickerLayout.ColumnStyles[6].SizeType = SizeType.Absolute;

                bChoose.Visible = true;
                tlPickerLayout.ColumnStyles[8].Width = 28;
                tlPickerLayout.ColumnStyles[8].SizeType = SizeType.Absolute;

                // Order-code mode hides prefix and code and lets the order-code box stretch;
                // otherwise the prefix gets a fixed 54 pixels and the code box stretches.
                if (_orderCodeMode)
                {
                    cbPrefix.Visible = false;
                    tlPickerLayout.ColumnStyles[1].Width = 0;
                    tlPickerLayout.ColumnStyles[1].SizeType = SizeType.Absolute;

                    tbCode.Visible = false;
                    tlPickerLayout.ColumnStyles[2].Width = 0;
                    tlPickerLayout.ColumnStyles[2].SizeType = SizeType.Absolute;


                    tbOrderCode.Visible = true;
                    tlPickerLayout.ColumnStyles[3].Width = 100;
                    tlPickerLayout.ColumnStyles[3].SizeType = SizeType.Percent;
                }
                else
                {
                    cbPrefix.Visible = true;
                    tlPickerLayout.ColumnStyles[1].Width = 54;
                    tlPickerLayout.ColumnStyles[1].SizeType = SizeType.Absolute;

                    tbCode.Visible = true;
                    tlPickerLayout.ColumnStyles[2].Width = 100;
                    tlPickerLayout.ColumnStyles[2].SizeType = SizeType.Percent;


                    tbOrderCode.Visible = false;
                    tlPickerLayout.ColumnStyles[3].Width = 0;
                    tlPickerLayout.ColumnStyles[3].SizeType = SizeType.Absolute;
                }
                // Clearing lastWidth defeats the Resize handler's same-width shortcut, so the wide
                // or narrow layout is applied again over the column widths just set.
                lastWidth = 0;
                Dlg_WU_VariableOrSurfacePicker_Resize(this, EventArgs.Empty);
                return;
            }

            // Variable mode from here on: every database-id column, the small description and the
            // choose button collapse, and the "V:" label gets a fixed 20 pixels.
            cbPrefix.Visible = false;
            tlPickerLayout.ColumnStyles[1].Width = 0;
            tlPickerLayout.ColumnStyles[1].SizeType = SizeType.Absolute;

            tbCode.Visible = false;
            tlPickerLayout.ColumnStyles[2].Width = 0;
            tlPickerLayout.ColumnStyles[2].SizeType = SizeType.Absolute;

            tbOrderCode.Visible = false;
            tlPickerLayout.ColumnStyles[3].Width = 0;
            tlPickerLayout.ColumnStyles[3].SizeType = SizeType.Absolute;

            bChoose.Visible = false;
            tlPickerLayout.ColumnStyles[8].Width = 0;
            tlPickerLayout.ColumnStyles[8].SizeType = SizeType.Absolute;

            tbSmallDescription.Visible = false;
            tlPickerLayout.ColumnStyles[7].Width = 0;
            tlPickerLayout.ColumnStyles[7].SizeType = SizeType.Absolute;

            lVariable.Visible = true;
            tlPickerLayout.ColumnStyles[4].Width = 20;
            tlPickerLayout.ColumnStyles[4].SizeType = SizeType.Absolute;

            // List mode stretches the combo and hides the text box; otherwise the reverse.
            if (_expressionsListMode)
            {
                tbVariable.Visible = false;
                tlPickerLayout.ColumnStyles[5].Width = 0;
                tlPickerLayout.ColumnStyles[5].SizeType = SizeType.Absolute;

                cbVariableList.Visible = true;
                tlPickerLayout.ColumnStyles[6].Width = 100;
                tlPickerLayout.ColumnStyles[6].SizeType = SizeType.Percent;
            }
            else
            {
                tbVariable.Visible = true;
                tlPickerLayout.ColumnStyles[5].Width = 100;
                tlPickerLayout.ColumnStyles[5].SizeType = SizeType.Percent;

                cbVariableList.Visible = false;
                tlPickerLayout.ColumnStyles[6].Width = 0;
                tlPickerLayout.ColumnStyles[6].SizeType = SizeType.Absolute;
            }
        }

        private void bToggle_Click(object sender, EventArgs e)
        {
            DbPickerActive = !DbPickerActive;
        }

        private bool _orderCodeMode;
        private bool _dbPickerActive;
        private bool _expressionsListMode;

        private void bChoose_Click(object sender, EventArgs e)
        {
            OnOpenObjectPicker?.Invoke(_dbIdExpression);
        }

        /// <summary>
        /// A null model (before BindData) or a null selection (index -1) leaves the expression
        /// unchanged.
        /// </summary>
        private void cbVariableList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_dbIdExpression == null || cbVariableList.SelectedItem == null)
                return;
            _blockEvent = true;
            _dbIdExpression.Expression = cbVariableList.SelectedItem.ToString();
            _blockEvent = false;
        }

        /// <summary>
        /// Width last handled by this instance's relayout.
        /// </summary>
        private int lastWidth = 0;

        /// <summary>
        /// Only acts in database-id mode. Example: at width 501 (more than 450) the description
        /// moves into column 7 on the same row, the height becomes 30 and the code or order-code
        /// column is fixed at 105. At width 400 the full description returns on a second row, the
        /// height becomes 59 and that column stretches to 100 percent.
        /// </summary>
        private void Dlg_WU_VariableOrSurfacePicker_Resize(object sender, EventArgs e)
        {
            if (lastWidth == this.Width)
                return;
            if (!_dbPickerActive)
                return;
            // Recorded before Height is changed. The height change can raise Resize again, and
            // that nested call sees an unchanged width and returns at once.
            lastWidth = this.Width;
            if (this.Width > 450)
            {
                if (!_dbPickerActive)
                    return;
                tbDescription.Visible = false;
                tbSmallDescription.Visible = true;
                tlPickerLayout.ColumnStyles[7].Width = 100;
                tlPickerLayout.ColumnStyles[7].SizeType = SizeType.Percent;

                this.Height = 30;
                if (_orderCodeMode)
                {
                    tlPickerLayout.ColumnStyles[3].Width = 105;
                    tlPickerLayout.ColumnStyles[3].SizeType = SizeType.Absolute;
                }
                else
                {
                    tlPickerLayout.ColumnStyles[2].Width = 105;
                    tlPickerLayout.ColumnStyles[2].SizeType = SizeType.Absolute;
                }
            }
            else
            {
                tlPickerLayout.ColumnStyles[7].Width = 0;
                tlPickerLayout.ColumnStyles[7].SizeType = SizeType.Absolute;

                tbDescription.Visible = true;
                tbSmallDescription.Visible = false;

                this.Height = 59;

                if (_orderCodeMode)
                {
                    tlPickerLayout.ColumnStyles[3].Width = 100;
                    tlPickerLayout.ColumnStyles[3].SizeType = SizeType.Percent;
                }
                else
                {
                    tlPickerLayout.ColumnStyles[2].Width = 100;
                    tlPickerLayout.ColumnStyles[2].SizeType = SizeType.Percent;
                }
            }
        }
    }
}
