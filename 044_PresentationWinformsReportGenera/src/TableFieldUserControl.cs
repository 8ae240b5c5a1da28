/*
 * Edits the settings of one table field in a report template: the list the table loops over, which
 * rows loop, which columns get resized, three visibility bindings, line-break deletion and row
 * breaking. The constructor stores the field and text structure, builds the controls, translates
 * them, then Refresh copies the field's state into the controls. Most handlers write edits
 * straight into the TableField object, but a list-loop change goes through the explorer's
 * SetLoopOnField. The shared cmsEvents menu uses its Tag to remember which binding button opened
 * it. Custom-code choices raise OnOpenCustomScript, and parameter bindings ask the host through
 * GetCurrentParameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator {
    /// <summary>
    /// Every method casts Field to TableField and uses the result directly, so Field must hold a
    /// TableField before any of them runs.
    /// </summary>
    public class TableFieldUserControl : UserControl, IPropertiesUserControl {
        /// <summary>
        /// Used to find the TXTextControl table by the field's ID, apply loop bindings, store the
        /// serialised field and initialise each BindingForm.
        /// </summary>
        private TextStructure _explorer;
        /// <summary>
        /// Shared by every label, menu item, combo item and tooltip text that this control sets.
        /// </summary>
        private HN_Localization _loc = new HN_Localization("REPORT_GEN");

        /// <summary>
        /// The steps run in a fixed order. Field must be set before Refresh reads it.
        /// InitializeComponent must create the controls before Translate touches them. Translate
        /// adds the cbBreakRows items that Refresh then selects by index.
        /// </summary>
        public TableFieldUserControl(TableField field, TextStructure explorer) {
            _explorer = explorer;
            Field = field;
            InitializeComponent();
            Translate();
            Refresh();
          
        }

        /// <summary>
        /// Each value is an index into ilBindings, whose eight images are keyed 0 to 7 in this same
        /// order. The Parent variants mark a list binding that the field inherits from its parent
        /// field rather than one it holds itself.
        /// </summary>
        public enum eIconIndex: int {
            None = 0,
            Script = 1,
            Context = 2,
            Custom = 3,
            ParentScript = 4,
            ParentContext = 5,
            ParentCustom = 6,
            Parameter = 7,
        }

        /// <summary>
        /// Typed as ReportField for the interface; every reader casts it to TableField.
        /// </summary>
        public ReportField Field { get; set; }
        /// <summary>
        /// Reloads every control from the field. It does not call the base method, so it does no
        /// repaint of its own. Setting the combo index and the check states can fire their change
        /// handlers, which write the same values back into the field.
        /// </summary>
        public override void Refresh() {

            TableField field = Field as TableField;

            // Replaces the title that Translate set, giving "<field ID> - <translated table
            // label>".
            this.lTitle.Text = string.Format("{0} - {1}", field.ID, _loc.Translate(500, "__Table"));

            // The eBreakMode value is used directly as an item index, so its values 0 to 2 must
            // line up with the three items Translate adds in order.
            this.cbBreakRows.SelectedIndex = (int)field.BreakRows;

            this.cbDeleteLineBreakBefore.Checked = field.DeleteLineBreakBefore;
            this.cbDeleteLineBreakAfter.Checked = field.DeleteLineBreakAfter;
            this.cbHideListNoItems.Checked = field.HideWhenNoItems;

            // refreshBindingLoop also fills tbColumnIndex, and refreshBindingShow sets the enabled
            // states that depend on the loop binding.
            this.refreshBindingLoop();
            this.refreshBindingShow();
        }

        /// <summary>
        /// Adds the cbBreakRows items rather than replacing them, so it must run only once; the
        /// constructor is its only caller. Labels and check boxes pass their current designer text,
        /// while menu items and combo items pass their own text.
        /// </summary>
        private void Translate() {
            
            this.lTitle.Text = _loc.Translate(500, this.lTitle.Text);
            this.lList.Text = _loc.Translate(567, this.lList.Text);
            this.lItemRows.Text = _loc.Translate(594, this.lItemRows.Text);
            this.lTableShown.Text = _loc.Translate(595, this.lTableShown.Text);
            this.lHideColumns.Text = _loc.Translate(641, this.lHideColumns.Text);

            this.cbDeleteLineBreakBefore.Text = _loc.Translate(648, this.cbDeleteLineBreakBefore.Text);
            this.cbDeleteLineBreakAfter.Text = _loc.Translate(624, this.cbDeleteLineBreakAfter.Text);

            this.cbHideListNoItems.Text = _loc.Translate(781, this.cbHideListNoItems.Text);

            this.tsmiListNone.Text = _loc.Translate(501, "__None");
            this.tsmiListContext.Text = _loc.Translate(333, "__Context Help");
            this.tsmiListScript.Text = _loc.Translate(533, "__Script");
            this.tsmiListCustom.Text = _loc.Translate(840, "__Custom");

            this.tsmiEventNone.Text = _loc.Translate(501, "__None");
            this.tsmiEventScript.Text = _loc.Translate(533, "__Script");
            this.tsmiEventCustom.Text = _loc.Translate(840, "__Custom");
            this.tsmiEventParameter.Text = _loc.Translate(669, "__Parameter");

            // The item order must match the eBreakMode indices used by Refresh and
            // evBreakRowsChanged.
            this.cbBreakRows.Items.Add(_loc.Translate(783, "__Do not break"));
            this.cbBreakRows.Items.Add(_loc.Translate(700, "__Break rows"));
            this.cbBreakRows.Items.Add(_loc.Translate(784, "__Break rows with page break"));

            // These are the generic tooltips. refreshBindingShow and evBindingEventTypeSelected
            // later replace them with "Bound on" text for Script and Parameter bindings.
            this.toolTip1.SetToolTip(this.btnBindingList, _loc.Translate(593, "__Binding"));
            this.toolTip1.SetToolTip(this.btnBindingTableShown, _loc.Translate(593, "__Binding"));
            this.toolTip1.SetToolTip(this.btnBindingItemShown, _loc.Translate(593, "__Binding"));
            this.toolTip1.SetToolTip(this.btnBindingHideColumns, _loc.Translate(593, "__Binding"));

            this.toolTip1.SetToolTip(this.pbLoopRows, _loc.Translate(649, "__Define on which rows the list is looping"));
            this.toolTip1.SetToolTip(this.pbResizeColumn, _loc.Translate(650, "__Define which columns must be resized after column deletion"));
            this.toolTip1.SetToolTip(this.pbInfoDeleteNextLine, _loc.Translate(647, "__Execution will delete line break & break-page right after/before the table if the table is not shown"));
            this.toolTip1.SetToolTip(this.pbInfoBreakRows, _loc.Translate(699, "__Execution will split rows and add break page between them if requested"));

        }


        /// <summary>
        /// Shows the icons and tooltips for the three show/hide bindings and decides which options
        /// are enabled. For example, a top-level field with its own loop and no table found enables
        /// cbBreakRows. A 3x2 table with a loop disables it, because only a 1x1 table qualifies. A
        /// nested field never gets it.
        /// </summary>
        private void refreshBindingShow() {
            TableField field = Field as TableField;

            // Null when the explorer has no table with this ID; the enable rule below counts a
            // missing table as allowed.
            TXTextControl.Table table = _explorer.GetTextControlElementByID(field.ID, TextStructure.eTextControlElementType.Table) as TXTextControl.Table;

            this.btnBindingItemShown.ImageIndex = this.getImageIndexFromBinding(field.CodeShowItem);
            this.btnBindingTableShown.ImageIndex = this.getImageIndexFromBinding(field.CodeShowLoopable);
            this.btnBindingHideColumns.ImageIndex = this.getImageIndexFromBinding(field.CodeHideColumns);

            this.cbBreakRows.Enabled = field.ParentField == null && field.CodeListLoop != null && (table == null || (table.Rows.Count == 1 && table.Columns.Count == 1));
            // Hiding the table when there are no items only makes sense with a loop or an
            // item-show binding, so the check box is enabled only then.
            this.cbHideListNoItems.Enabled = field.CodeListLoop != null || field.CodeShowItem != null;

            // The line-break options are enabled when something can hide the table: a table-show
            // binding, an item-show binding, or the enabled hide-when-empty box.
            this.cbDeleteLineBreakBefore.Enabled = field.CodeShowLoopable != null || field.CodeShowItem != null || this.cbHideListNoItems.Enabled;
            this.cbDeleteLineBreakAfter.Enabled = field.CodeShowLoopable != null || field.CodeShowItem != null || this.cbHideListNoItems.Enabled;

            // Only Script and Parameter bindings carry a name worth showing. For Custom or null
            // bindings the tooltip keeps whatever text it had before.
            if (field.CodeShowItem != null) {
                if (field.CodeShowItem.Value.Type == eBindingType.Script || field.CodeShowItem.Value.Type == eBindingType.Parameter) {
                    this.toolTip1.SetToolTip(this.btnBindingItemShown, _loc.Translate(839, "__Bound on '{0}'", field.CodeShowItem.Value.Value));
                }
            }

            if (field.CodeShowLoopable != null) {
                if (field.CodeShowLoopable.Value.Type == eBindingType.Script || field.CodeShowLoopable.Value.Type == eBindingType.Parameter) {
                    this.toolTip1.SetToolTip(this.btnBindingTableShown, _loc.Translate(839, "__Bound on '{0}'", field.CodeShowLoopable.Value.Value));
                }
            }

            if (field.CodeHideColumns != null) {
                if (field.CodeHideColumns.Value.Type == eBindingType.Script || field.CodeHideColumns.Value.Type == eBindingType.Parameter) {
                    this.toolTip1.SetToolTip(this.btnBindingHideColumns, _loc.Translate(839, "__Bound on '{0}'", field.CodeHideColumns.Value.Value));
                }
            }
        }

        /// <summary>
        /// Maps a binding to its icon index. Null and any type not listed, such as Context, give 0,
        /// the None icon. The values 1, 3 and 7 match eIconIndex Script, Custom and Parameter.
        /// </summary>
        private int getImageIndexFromBinding(BindingCode? binding) {

            int indexImage = 0;

            if (binding != null) {
                switch (binding.Value.Type) {
                    case eBindingType.Script:
                        indexImage = 1;
                        break;

                    case eBindingType.Custom:
                        indexImage = 3;
                        break;

                    case eBindingType.Parameter:
                        indexImage = 7;
                        break;
                }
            }

            return indexImage;
        }

        /// <summary>
        /// Displays the list binding. The field's own CodeListLoop comes first; if it is null, the
        /// parent's binding is shown with a Parent icon. The rows-to-loop box is cleared and made
        /// read-only unless the field has its own loop.
        /// </summary>
        private void refreshBindingLoop() {



            TableField field = Field as TableField;

            BindingCode? code = field.CodeListLoop;

            // With no own loop, the row box is emptied whether or not a parent binding exists.
            // "None" is shown only when the parent has no binding either.
            if (code == null) {
                BindingCode? codeParent = field.GetBindingCodeFromParent();
                this.tbRowIndex.Text = string.Empty;    // no loop
                if (codeParent == null) {
                    this.tbList.Text = this._loc.Translate(501, "__None");
                    this.btnBindingList.ImageIndex = (int)eIconIndex.None;
                }
                // From here on, an inherited binding is displayed by the same switch, and the icon
                // choice tells it apart from an own binding.
                code = codeParent;
            }
            else {
                this.tbRowIndex.Text = field.RowsToLoop;
            }

            // Binding types other than the three cases below leave tbList and the list icon as
            // they were.
            if (code != null) {
                switch (code.Value.Type) {
                    case eBindingType.Context:
                        // The dotted variable path is shown as a breadcrumb, so "Order.Lines"
                        // displays as "Order > Lines".
                        ContextInfo ci = ContextInfo.FromFullPaths(code.Value.Value);
                        this.tbList.Text = ci.VariablePath.Replace(".", " > ");
                        this.btnBindingList.ImageIndex = field.CodeListLoop != null ? (int)eIconIndex.Context : (int)eIconIndex.ParentContext;
                        break;

                    // Custom code is summarised as "..." unless it is a single "return X;" line.
                    // In that case X is shown, so the default "return null;" displays as "null".
                    case eBindingType.Custom:
                        this.tbList.Text = "...";
                        // Splitting on Environment.NewLine counts lines; any code with a line
                        // break keeps the "..." text.
                        if (code.Value.Value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length == 1) {
                            Regex reg = new Regex(@"^return (.*);$");
                            Match m = reg.Match(code.Value.Value);
                            // The pattern has one capturing group, so a successful match has two
                            // groups: the whole match and X.
                            if (m.Success && m.Groups.Count == 2) {
                                this.tbList.Text = m.Groups[1].Value;
                            }

                        }

                        this.btnBindingList.ImageIndex = field.CodeListLoop != null ? (int)eIconIndex.Custom : (int)eIconIndex.ParentCustom;
                        break;

                    case eBindingType.Script:
                        // A script binding is shown as a call, so "GetLines" displays as
                        // "GetLines()".
                        this.tbList.Text =  string.Format("{0}()", code.Value.Value);
                        this.btnBindingList.ImageIndex = field.CodeListLoop != null ? (int)eIconIndex.Script : (int)eIconIndex.ParentScript;
                        break;
                }
            }

            // Filled from the field whether or not a loop exists; columns to resize do not depend
            // on the loop binding.
            this.tbColumnIndex.Text = field.ColumnsToResize;
            // Rows to loop can be edited only for the field's own loop, not an inherited one.
            this.tbRowIndex.ReadOnly = field.CodeListLoop == null;
        }


        /// <summary>
        /// Serialises the whole field with Write and stores it in the explorer under the field's
        /// ID. The other handlers change only the TableField object, so their edits reach the
        /// explorer through this call.
        /// </summary>
        public void SaveData() {

            TableField field = Field as TableField;
            this._explorer.UpdateTableData(field.ID, field.Write());

        }

        /// <summary>
        /// The menu's x offset is its own negative width, which puts its right edge on the button's
        /// left edge, just below the button.
        /// </summary>
        private void evBindingList(object sender, EventArgs e) {
            this.cmsList.Show(this.btnBindingList, new Point(-this.cmsList.Width, this.btnBindingList.Height));

        }

        /// <summary>
        /// The Tag tells evBindingEventTypeSelected which of the three bindings to edit. Only the
        /// table-shown binding offers the Parameter option.
        /// </summary>
        private void evBindingShowTable(object sender, EventArgs e) {
            this.cmsEvents.Tag = this.btnBindingTableShown;
            this.tsmiEventParameter.Visible = true;
            this.cmsEvents.Show(this.btnBindingTableShown, new Point(-this.cmsEvents.Width, this.btnBindingTableShown.Height));
        }
        /// <summary>
        /// Hides the Parameter option, which is offered only for the table-shown binding.
        /// </summary>
        private void evBindingShowItem(object sender, EventArgs e) {
            this.cmsEvents.Tag = this.btnBindingItemShown;
            this.tsmiEventParameter.Visible = false;
            this.cmsEvents.Show(this.btnBindingItemShown, new Point(-this.cmsEvents.Width, this.btnBindingItemShown.Height));
        }

        /// <summary>
        /// Same shared menu as the two handlers above; Parameter is hidden here as well.
        /// </summary>
        private void evBindingHideColumns(object sender, EventArgs e) {
            this.cmsEvents.Tag = this.btnBindingHideColumns;
            this.tsmiEventParameter.Visible = false;
            this.cmsEvents.Show(this.btnBindingHideColumns, new Point(-this.cmsEvents.Width, this.btnBindingHideColumns.Height));
        }

        /// <summary>
        /// Changes the list-loop binding. If the table or its row from Rows.GetItem cannot be
        /// found, a message is shown and nothing changes. Script and Context open a BindingForm
        /// with the current value preselected. Custom keeps existing custom code or starts from
        /// "return null;". None goes ahead with a null code to clear the loop.
        /// </summary>
        private void evBindingListTypeSelected(object sender, ToolStripItemClickedEventArgs e) {
            TableField field = Field as TableField;

            TXTextControl.Table table = _explorer.GetTextControlElementByID(field.ID, TextStructure.eTextControlElementType.Table) as TXTextControl.Table;
            TXTextControl.TableRow currentRow = table?.Rows.GetItem();
            if (currentRow == null) {
                MessageBox.Show("__Current row cannot be retrieved..");
                return;
            }

            BindingCode? code = null;

            if (e.ClickedItem == this.tsmiListScript) {
                // The existing value is preselected only when the current loop is already a Script
                // binding.
                BindingForm frmContextTree = new BindingForm(eBindingType.Script, field.CodeListLoop?.Type == eBindingType.Script ? field.CodeListLoop.Value.Value : null);
                frmContextTree.Init(this._explorer);

                if (frmContextTree.ShowDialog() == DialogResult.OK) {
                    code = new BindingCode(eBindingType.Script, frmContextTree.Value);
                }
            }
            else if (e.ClickedItem == this.tsmiListContext) {

                // The preselection comes from the field's own Context loop, or failing that from
                // the parent's Context binding.
                ContextInfo ci = field.CodeListLoop?.Type == eBindingType.Context ? ContextInfo.FromFullPaths(field.CodeListLoop.Value.Value) : null;
                ci = ci ?? (field.GetBindingCodeFromParent()?.Type == eBindingType.Context ? ContextInfo.FromFullPaths(field.GetBindingCodeFromParent().Value.Value) : null);

                string varPath = ci != null ? ci.VariablePath : null;
                BindingForm frmContextTree = new BindingForm(eBindingType.Context, varPath);
                frmContextTree.Init(this._explorer);
                if (frmContextTree.ShowDialog() == DialogResult.OK) {
                    code = new BindingCode(eBindingType.Context, frmContextTree.Value);
                }

            }
            else if (e.ClickedItem == this.tsmiListCustom) {
                code = field.CodeListLoop;
                if (field.CodeListLoop == null || field.CodeListLoop.Value.Type != eBindingType.Custom) {
                    code = new BindingCode(eBindingType.Custom, "return null;");
                }
            }

            // A cancelled dialog leaves code null and skips everything below. None is the only way
            // a null code reaches SetLoopOnField.
            if (e.ClickedItem == this.tsmiListNone || code != null) {

                Kernel.dotnet.M_Error errors = new M_Error();
                // Errors are collected in the M_Error object and shown one per line when
                // SetLoopOnField returns false.
                if (!_explorer.SetLoopOnField(field, ref code, this.getNewRowsToLoop(e.ClickedItem, currentRow), errors)) {
                    MessageBox.Show(string.Join(Environment.NewLine, errors.GetErrors()));
                }
                errors.Release();

                // The display is refreshed even after a failed update, so it shows whatever the
                // field now holds.
                this.refreshBindingLoop();

                // After the custom loop is stored, the host is asked to open its code under the
                // "ListLoop" key.
                if (e.ClickedItem == this.tsmiListCustom) {
                    this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "ListLoop", field.ID);
                }

            }

        }

        /// <summary>
        /// Returns the rows-to-loop text to store with a new loop. None gives an empty string.
        /// Otherwise an existing non-empty, valid RowsToLoop is kept; if there is none, the current
        /// row number is used. For example, with RowsToLoop "" and the row's Row value 3, the
        /// result is "3".
        /// </summary>
        private string getNewRowsToLoop(ToolStripItem itemType, TableRow currentRow) {
            if (itemType == this.tsmiListNone) {
                return "";
            }

            TableField field = Field as TableField;
            int currentRowIndex = currentRow.Row;

            List<IndexLoop> indexes = IndexLoop.GetIndexesLoop(field.RowsToLoop);
            string tmp = currentRowIndex.ToString();
            // A stored value that is empty or fails validation is replaced by the current row's
            // number.
            if (field.RowsToLoop != "" && IndexLoop.AreIndexesLoopValid(indexes)) {
                tmp = field.RowsToLoop;
            }
            return tmp;
        }

        /// <summary>
        /// Changes the binding named by cmsEvents.Tag, which is always one of the three buttons set
        /// by the open handlers. None clears it. Script stores the name picked in the BindingForm.
        /// Custom seeds code if needed and opens the editor. Parameter binds table visibility to a
        /// Boolean parameter.
        /// </summary>
        private void evBindingEventTypeSelected(object sender, ToolStripItemClickedEventArgs e) {

            TableField field = Field as TableField;

            if (e.ClickedItem == this.tsmiEventNone) {
                if (this.cmsEvents.Tag == this.btnBindingItemShown) {
                    field.CodeShowItem = null;
                }
                else if (this.cmsEvents.Tag == this.btnBindingTableShown) {
                    field.CodeShowLoopable = null;
                }
                else if (this.cmsEvents.Tag == this.btnBindingHideColumns) {
                    field.CodeHideColumns = null;
                }
                // Resets the button to the generic tooltip and the None icon.
                this.toolTip1.SetToolTip(this.cmsEvents.Tag as Button, _loc.Translate(593, "__Binding"));
                (this.cmsEvents.Tag as Button).ImageIndex = (int)eIconIndex.None;
            }
            else if (e.ClickedItem == this.tsmiEventScript) {
                BindingCode? code = null;
                if (this.cmsEvents.Tag == this.btnBindingItemShown) {
                    code = field.CodeShowItem;

                }
                else if (this.cmsEvents.Tag == this.btnBindingTableShown) {
                    code = field.CodeShowLoopable;
                }
                else if (this.cmsEvents.Tag == this.btnBindingHideColumns) {
                    code = field.CodeHideColumns;
                }


                // The existing value is preselected only when the binding is already a Script
                // binding.
                string value = code?.Type == eBindingType.Script ? code.Value.Value : null;
                BindingForm frmContextTree = new BindingForm(eBindingType.Script, value);
                frmContextTree.Init(this._explorer);

                // A cancelled dialog leaves the binding, icon and tooltip as they were.
                if (frmContextTree.ShowDialog() == DialogResult.OK) {
                    if (this.cmsEvents.Tag == this.btnBindingItemShown) {
                        field.CodeShowItem = new BindingCode(eBindingType.Script, frmContextTree.Value);
                    }
                    else if (this.cmsEvents.Tag == this.btnBindingTableShown) {
                        field.CodeShowLoopable = new BindingCode(eBindingType.Script, frmContextTree.Value);
                    }
                    else if (this.cmsEvents.Tag == this.btnBindingHideColumns) {
                        field.CodeHideColumns = new BindingCode(eBindingType.Script, frmContextTree.Value);
                    }

                    this.toolTip1.SetToolTip(this.cmsEvents.Tag as Button, _loc.Translate(839, "__Bound on '{0}'", frmContextTree.Value));
                    (this.cmsEvents.Tag as Button).ImageIndex = (int)eIconIndex.Script;
                }
            }
            else if (e.ClickedItem == this.tsmiEventCustom) {
                if (this.cmsEvents.Tag == this.btnBindingItemShown) {
                    // Existing custom code is kept. Only a missing or non-custom binding is seeded
                    // with "return true;".
                    if (field.CodeShowItem == null || field.CodeShowItem.Value.Type != eBindingType.Custom) {
                        field.CodeShowItem = new BindingCode(eBindingType.Custom, "return true;");
                    }
                    this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "ShowItem", field.ID);
                }
                else if (this.cmsEvents.Tag == this.btnBindingTableShown) {
                    if (field.CodeShowLoopable == null || field.CodeShowLoopable.Value.Type != eBindingType.Custom) {
                        field.CodeShowLoopable = new BindingCode(eBindingType.Custom, "return true;");
                    }
                    this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "ShowTable", field.ID);
                }
                else if (this.cmsEvents.Tag == this.btnBindingHideColumns) {
                    if (field.CodeHideColumns == null || field.CodeHideColumns.Value.Type != eBindingType.Custom) {
                        // The hide-columns seed declares an empty List<int>, a blank line, and
                        // then returns that list.
                        string code = "List<int> columnsToDelete = new List<int>();";
                        code +=  Environment.NewLine + Environment.NewLine ;
                        code += "return columnsToDelete;"; 
                        field.CodeHideColumns = new BindingCode(eBindingType.Custom, code);
                    }
                    this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "HideColumns", field.ID);
                }



                // Unlike the Script case, the tooltip goes back to the generic text, because
                // custom code has no name to show.
                this.toolTip1.SetToolTip(this.cmsEvents.Tag as Button, _loc.Translate(593, "__Binding"));
                (this.cmsEvents.Tag as Button).ImageIndex = (int)eIconIndex.Custom;
            }
            else if (e.ClickedItem == this.tsmiEventParameter) {
                if (this.cmsEvents.Tag == this.btnBindingTableShown) {
                    // A null result, including the case where no handler is subscribed, ends the
                    // handler silently.
                    var parameters = this.GetCurrentParameters?.Invoke();
                    if (parameters != null) {
                        if (parameters.Count == 0) {
                            MessageBox.Show("__There is no parameter right now");
                            return;
                        }

                        Presentation.Winforms.ReportGenerator.ContextTree.ParametersViewer pv = new ContextTree.ParametersViewer(parameters);
                        pv.EnableSelectionMode();
                        if (pv.ShowDialog() == DialogResult.OK) {
                            if (pv.SelectedParameter != null) {
                                // Only a Boolean parameter is accepted; any other type shows a
                                // message and the binding stays as it was.
                                if (pv.SelectedParameter.GetParameterType() != Parameter.eParameterType.Boolean) {
                                    MessageBox.Show("__Parameter must be Boolean");
                                    return;
                                }

                                field.CodeShowLoopable = new BindingCode(eBindingType.Parameter, pv.SelectedParameter.ParameterName);
                                this.toolTip1.SetToolTip(this.btnBindingTableShown, _loc.Translate(839, "__Bound on '{0}'", pv.SelectedParameter.ParameterName));
                                (this.cmsEvents.Tag as Button).ImageIndex = (int)eIconIndex.Parameter;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the typed rows only when the text is non-empty and GetIndexesLoop's result passes
        /// AreIndexesLoopValid. Otherwise the field keeps its last valid value while the box still
        /// shows the typed text.
        /// </summary>
        private void evRowsToLoopChanged(object sender, EventArgs e) {
            TableField field = Field as TableField;

            Regex reg = new Regex(@"^[0-9,-]*$");

            if (!String.IsNullOrEmpty(this.tbRowIndex.Text) && reg.Match(this.tbRowIndex.Text) != null) {
                List<IndexLoop> indexes = IndexLoop.GetIndexesLoop(this.tbRowIndex.Text);

                if (indexes != null && IndexLoop.AreIndexesLoopValid(indexes)) {
                    field.UpdateRowsToLoop(this.tbRowIndex.Text);

                }
            }
        }

        /// <summary>
        /// When focus leaves, a box that differs from the stored value, such as empty or rejected
        /// input, is reset to it. The handler is detached during the assignment so the restored
        /// text is not parsed again.
        /// </summary>
        private void evRowsToLoopFocusLeave(object sender, EventArgs e) {
            TableField field = Field as TableField;
            if (field.RowsToLoop != this.tbRowIndex.Text) {
                this.tbRowIndex.TextChanged -= this.evRowsToLoopChanged;
                this.tbRowIndex.Text = field.RowsToLoop;
                this.tbRowIndex.TextChanged += this.evRowsToLoopChanged;
            }
        }

        /// <summary>
        /// Unlike rows to loop, an empty text is accepted here and stored, which clears the columns
        /// to resize.
        /// </summary>
        private void evColumnsToResizeChanged(object sender, EventArgs e) {
            TableField field = Field as TableField;

            Regex reg = new Regex(@"^[0-9,-]*$");
            if (this.tbColumnIndex.Text == string.Empty) {
                field.UpdateColumnsToResize(this.tbColumnIndex.Text);
            }
            else if (reg.Match(this.tbColumnIndex.Text) != null) {
                List<IndexLoop> indexes = IndexLoop.GetIndexesLoop(this.tbColumnIndex.Text);

                if (indexes != null && IndexLoop.AreIndexesLoopValid(indexes)) {
                    field.UpdateColumnsToResize(this.tbColumnIndex.Text);
                }
            }

        }

        /// <summary>
        /// Resets rejected input to the stored value, with the change handler detached so the reset
        /// is not parsed again.
        /// </summary>
        private void evColumnsToResizeFocusLeave(object sender, EventArgs e) {
            TableField field = Field as TableField;
            if (field.ColumnsToResize != this.tbColumnIndex.Text) {
                this.tbColumnIndex.TextChanged -= this.evColumnsToResizeChanged;
                this.tbColumnIndex.Text = field.ColumnsToResize;
                this.tbColumnIndex.TextChanged += this.evColumnsToResizeChanged;
            }
        }

        private void evDeleteLineBreakBefore(object sender, EventArgs e) {
            TableField field = Field as TableField;
            field.DeleteLineBreakBefore = this.cbDeleteLineBreakBefore.Checked;
        }

        /// <summary>
        /// The combo index is cast straight to eBreakMode. This also fires when Refresh sets
        /// SelectedIndex.
        /// </summary>
        private void evBreakRowsChanged(object sender, EventArgs e) {
            TableField field = Field as TableField;
            field.BreakRows = (TableField.eBreakMode)this.cbBreakRows.SelectedIndex;

        }

        private void evDeleteLineBreakAfter(object sender, EventArgs e) {
            TableField field = Field as TableField;
            field.DeleteLineBreakAfter = this.cbDeleteLineBreakAfter.Checked;
        }

        private void cbHideListNoItems_CheckedChanged(object sender, EventArgs e) {
            TableField field = Field as TableField;
            field.HideWhenNoItems = this.cbHideListNoItems.Checked;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Hosts every other control; it fills the UserControl and scrolls.
        /// </summary>
        private Panel _mainPanel;
        private ToolTip toolTip1;
        private Label lTitle;
        private PictureBox pbTitle;
        private Label lList;
        /// <summary>
        /// Read-only summary of the list binding, filled only by refreshBindingLoop.
        /// </summary>
        private TextBox tbList;
        private Button btnBindingList;
        /// <summary>
        /// The eight binding icons, indexed by eIconIndex and getImageIndexFromBinding.
        /// </summary>
        private ImageList ilBindings;
        private Button btnBindingItemShown;
        private Button btnBindingTableShown;
        private Label lItemRows;
        private Label lTableShown;
        /// <summary>
        /// Menu of list-binding types, handled by evBindingListTypeSelected.
        /// </summary>
        private ContextMenuStrip cmsList;
        /// <summary>
        /// Shared by the three show/hide buttons; its Tag holds the button that last opened it.
        /// </summary>
        private ContextMenuStrip cmsEvents;
        private ToolStripMenuItem tsmiListNone;
        private ToolStripMenuItem tsmiListScript;
        private ToolStripMenuItem tsmiListContext;
        private ToolStripMenuItem tsmiListCustom;
        private ToolStripMenuItem tsmiEventNone;
        private ToolStripMenuItem tsmiEventScript;
        private ToolStripMenuItem tsmiEventCustom;
        /// <summary>
        /// Rows to loop; editable only when the field has its own loop binding.
        /// </summary>
        private TextBox tbRowIndex;
        private Button btnBindingHideColumns;
        private Label lHideColumns;
        /// <summary>
        /// Columns to resize, validated with the same IndexLoop rules as rows to loop.
        /// </summary>
        private TextBox tbColumnIndex;
        private CheckBox cbDeleteLineBreakBefore;
        private PictureBox pbInfoDeleteNextLine;
        private PictureBox pbLoopRows;
        private PictureBox pbResizeColumn;
        private PictureBox pbInfoBreakRows;
        private CheckBox cbDeleteLineBreakAfter;
        private CheckBox cbHideListNoItems;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The container holds the image list, the tooltip and both context menus, so they are
            // disposed together with this control.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableFieldUserControl));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.cbBreakRows = new System.Windows.Forms.ComboBox();
            this.cbHideListNoItems = new System.Windows.Forms.CheckBox();
            this.cbDeleteLineBreakAfter = new System.Windows.Forms.CheckBox();
            this.pbInfoBreakRows = new System.Windows.Forms.PictureBox();
            this.pbLoopRows = new System.Windows.Forms.PictureBox();
            this.pbResizeColumn = new System.Windows.Forms.PictureBox();
            this.pbInfoDeleteNextLine = new System.Windows.Forms.PictureBox();
            this.cbDeleteLineBreakBefore = new System.Windows.Forms.CheckBox();
            this.btnBindingHideColumns = new System.Windows.Forms.Button();
            this.ilBindings = new System.Windows.Forms.ImageList(this.components);
            this.lHideColumns = new System.Windows.Forms.Label();
            this.tbColumnIndex = new System.Windows.Forms.TextBox();
            this.tbRowIndex = new System.Windows.Forms.TextBox();
            this.btnBindingItemShown = new System.Windows.Forms.Button();
            this.btnBindingTableShown = new System.Windows.Forms.Button();
            this.lItemRows = new System.Windows.Forms.Label();
            this.lTableShown = new System.Windows.Forms.Label();
            this.btnBindingList = new System.Windows.Forms.Button();
            this.tbList = new System.Windows.Forms.TextBox();
            this.lList = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiListNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListScript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListContext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEvents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEventNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventScript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventParameter = new System.Windows.Forms.ToolStripMenuItem();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoBreakRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoopRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResizeColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoDeleteNextLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.cmsList.SuspendLayout();
            this.cmsEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoScroll = true;
            this._mainPanel.Controls.Add(this.cbBreakRows);
            this._mainPanel.Controls.Add(this.cbHideListNoItems);
            this._mainPanel.Controls.Add(this.cbDeleteLineBreakAfter);
            this._mainPanel.Controls.Add(this.pbInfoBreakRows);
            this._mainPanel.Controls.Add(this.pbLoopRows);
            this._mainPanel.Controls.Add(this.pbResizeColumn);
            this._mainPanel.Controls.Add(this.pbInfoDeleteNextLine);
            this._mainPanel.Controls.Add(this.cbDeleteLineBreakBefore);
            this._mainPanel.Controls.Add(this.btnBindingHideColumns);
            this._mainPanel.Controls.Add(this.lHideColumns);
            this._mainPanel.Controls.Add(this.tbColumnIndex);
            this._mainPanel.Controls.Add(this.tbRowIndex);
            this._mainPanel.Controls.Add(this.btnBindingItemShown);
            this._mainPanel.Controls.Add(this.btnBindingTableShown);
            this._mainPanel.Controls.Add(this.lItemRows);
            this._mainPanel.Controls.Add(this.lTableShown);
            this._mainPanel.Controls.Add(this.btnBindingList);
            this._mainPanel.Controls.Add(this.tbList);
            this._mainPanel.Controls.Add(this.lList);
            this._mainPanel.Controls.Add(this.lTitle);
            this._mainPanel.Controls.Add(this.pbTitle);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
            this._mainPanel.Size = new System.Drawing.Size(280, 270);
            this._mainPanel.TabIndex = 10;
            // 
            // cbBreakRows
            // 
            this.cbBreakRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBreakRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBreakRows.FormattingEnabled = true;
            this.cbBreakRows.Location = new System.Drawing.Point(6, 242);
            this.cbBreakRows.Name = "cbBreakRows";
            this.cbBreakRows.Size = new System.Drawing.Size(246, 21);
            this.cbBreakRows.TabIndex = 34;
            this.cbBreakRows.SelectedIndexChanged += new System.EventHandler(this.evBreakRowsChanged);
            // 
            // cbHideListNoItems
            // 
            this.cbHideListNoItems.Location = new System.Drawing.Point(6, 84);
            this.cbHideListNoItems.Name = "cbHideListNoItems";
            this.cbHideListNoItems.Size = new System.Drawing.Size(241, 24);
            this.cbHideListNoItems.TabIndex = 33;
            this.cbHideListNoItems.Text = "__Hide table when no items";
            this.cbHideListNoItems.UseVisualStyleBackColor = true;
            this.cbHideListNoItems.CheckedChanged += new System.EventHandler(this.cbHideListNoItems_CheckedChanged);
            // 
            // cbDeleteLineBreakAfter
            // 
            this.cbDeleteLineBreakAfter.Location = new System.Drawing.Point(33, 166);
            this.cbDeleteLineBreakAfter.Name = "cbDeleteLineBreakAfter";
            this.cbDeleteLineBreakAfter.Size = new System.Drawing.Size(214, 24);
            this.cbDeleteLineBreakAfter.TabIndex = 32;
            this.cbDeleteLineBreakAfter.Text = "__Delete line break after";
            this.cbDeleteLineBreakAfter.UseVisualStyleBackColor = true;
            this.cbDeleteLineBreakAfter.CheckedChanged += new System.EventHandler(this.evDeleteLineBreakAfter);
            // 
            // pbInfoBreakRows
            // 
            this.pbInfoBreakRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInfoBreakRows.Image = ((System.Drawing.Image)(resources.GetObject("pbInfoBreakRows.Image")));
            this.pbInfoBreakRows.Location = new System.Drawing.Point(258, 245);
            this.pbInfoBreakRows.Name = "pbInfoBreakRows";
            this.pbInfoBreakRows.Size = new System.Drawing.Size(16, 16);
            this.pbInfoBreakRows.TabIndex = 31;
            this.pbInfoBreakRows.TabStop = false;
            // 
            // pbLoopRows
            // 
            this.pbLoopRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoopRows.Image = ((System.Drawing.Image)(resources.GetObject("pbLoopRows.Image")));
            this.pbLoopRows.Location = new System.Drawing.Point(143, 58);
            this.pbLoopRows.Name = "pbLoopRows";
            this.pbLoopRows.Size = new System.Drawing.Size(20, 20);
            this.pbLoopRows.TabIndex = 29;
            this.pbLoopRows.TabStop = false;
            // 
            // pbResizeColumn
            // 
            this.pbResizeColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbResizeColumn.Image = ((System.Drawing.Image)(resources.GetObject("pbResizeColumn.Image")));
            this.pbResizeColumn.Location = new System.Drawing.Point(36, 58);
            this.pbResizeColumn.Name = "pbResizeColumn";
            this.pbResizeColumn.Size = new System.Drawing.Size(20, 20);
            this.pbResizeColumn.TabIndex = 28;
            this.pbResizeColumn.TabStop = false;
            // 
            // pbInfoDeleteNextLine
            // 
            this.pbInfoDeleteNextLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInfoDeleteNextLine.Image = ((System.Drawing.Image)(resources.GetObject("pbInfoDeleteNextLine.Image")));
            this.pbInfoDeleteNextLine.Location = new System.Drawing.Point(258, 140);
            this.pbInfoDeleteNextLine.Name = "pbInfoDeleteNextLine";
            this.pbInfoDeleteNextLine.Size = new System.Drawing.Size(16, 16);
            this.pbInfoDeleteNextLine.TabIndex = 27;
            this.pbInfoDeleteNextLine.TabStop = false;
            // 
            // cbDeleteLineBreakBefore
            // 
            this.cbDeleteLineBreakBefore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDeleteLineBreakBefore.Location = new System.Drawing.Point(33, 136);
            this.cbDeleteLineBreakBefore.Name = "cbDeleteLineBreakBefore";
            this.cbDeleteLineBreakBefore.Size = new System.Drawing.Size(214, 24);
            this.cbDeleteLineBreakBefore.TabIndex = 26;
            this.cbDeleteLineBreakBefore.Text = "__Delete line break before";
            this.cbDeleteLineBreakBefore.UseVisualStyleBackColor = true;
            this.cbDeleteLineBreakBefore.CheckedChanged += new System.EventHandler(this.evDeleteLineBreakBefore);
            // 
            // btnBindingHideColumns
            // 
            this.btnBindingHideColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingHideColumns.FlatAppearance.BorderSize = 0;
            this.btnBindingHideColumns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingHideColumns.ImageIndex = 0;
            this.btnBindingHideColumns.ImageList = this.ilBindings;
            this.btnBindingHideColumns.Location = new System.Drawing.Point(253, 215);
            this.btnBindingHideColumns.Name = "btnBindingHideColumns";
            this.btnBindingHideColumns.Size = new System.Drawing.Size(24, 24);
            this.btnBindingHideColumns.TabIndex = 25;
            this.btnBindingHideColumns.UseVisualStyleBackColor = true;
            this.btnBindingHideColumns.Click += new System.EventHandler(this.evBindingHideColumns);
            // 
            // ilBindings
            // 
            this.ilBindings.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBindings.ImageStream")));
            this.ilBindings.TransparentColor = System.Drawing.Color.Transparent;
            this.ilBindings.Images.SetKeyName(0, "icons8-unchecked-checkbox-none-16.png");
            this.ilBindings.Images.SetKeyName(1, "icons8-unchecked-checkbox-script-16.png");
            this.ilBindings.Images.SetKeyName(2, "icons8-unchecked-checkbox-context-16.png");
            this.ilBindings.Images.SetKeyName(3, "icons8-unchecked-checkbox-custom-16.png");
            this.ilBindings.Images.SetKeyName(4, "icons8-unchecked-checkbox-script-parent-16.png");
            this.ilBindings.Images.SetKeyName(5, "icons8-unchecked-checkbox-context-parent-16.png");
            this.ilBindings.Images.SetKeyName(6, "icons8-unchecked-checkbox-custom-parent-16.png");
            this.ilBindings.Images.SetKeyName(7, "icons8-unchecked-checkbox-parameter-16.png");
            // 
            // lHideColumns
            // 
            this.lHideColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lHideColumns.Location = new System.Drawing.Point(3, 215);
            this.lHideColumns.Name = "lHideColumns";
            this.lHideColumns.Size = new System.Drawing.Size(244, 22);
            this.lHideColumns.TabIndex = 24;
            this.lHideColumns.Text = "__Hide columns";
            this.lHideColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbColumnIndex
            // 
            this.tbColumnIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbColumnIndex.Location = new System.Drawing.Point(59, 58);
            this.tbColumnIndex.Name = "tbColumnIndex";
            this.tbColumnIndex.Size = new System.Drawing.Size(78, 20);
            this.tbColumnIndex.TabIndex = 23;
            this.tbColumnIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbColumnIndex.TextChanged += new System.EventHandler(this.evColumnsToResizeChanged);
            this.tbColumnIndex.Leave += new System.EventHandler(this.evColumnsToResizeFocusLeave);
            // 
            // tbRowIndex
            // 
            this.tbRowIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRowIndex.Location = new System.Drawing.Point(169, 58);
            this.tbRowIndex.Name = "tbRowIndex";
            this.tbRowIndex.Size = new System.Drawing.Size(78, 20);
            this.tbRowIndex.TabIndex = 22;
            this.tbRowIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRowIndex.TextChanged += new System.EventHandler(this.evRowsToLoopChanged);
            this.tbRowIndex.Leave += new System.EventHandler(this.evRowsToLoopFocusLeave);
            // 
            // btnBindingItemShown
            // 
            this.btnBindingItemShown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingItemShown.FlatAppearance.BorderSize = 0;
            this.btnBindingItemShown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingItemShown.ImageIndex = 0;
            this.btnBindingItemShown.ImageList = this.ilBindings;
            this.btnBindingItemShown.Location = new System.Drawing.Point(253, 192);
            this.btnBindingItemShown.Name = "btnBindingItemShown";
            this.btnBindingItemShown.Size = new System.Drawing.Size(24, 24);
            this.btnBindingItemShown.TabIndex = 21;
            this.btnBindingItemShown.UseVisualStyleBackColor = true;
            this.btnBindingItemShown.Click += new System.EventHandler(this.evBindingShowItem);
            // 
            // btnBindingTableShown
            // 
            this.btnBindingTableShown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingTableShown.FlatAppearance.BorderSize = 0;
            this.btnBindingTableShown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingTableShown.ImageIndex = 0;
            this.btnBindingTableShown.ImageList = this.ilBindings;
            this.btnBindingTableShown.Location = new System.Drawing.Point(253, 110);
            this.btnBindingTableShown.Name = "btnBindingTableShown";
            this.btnBindingTableShown.Size = new System.Drawing.Size(24, 24);
            this.btnBindingTableShown.TabIndex = 20;
            this.btnBindingTableShown.UseVisualStyleBackColor = true;
            this.btnBindingTableShown.Click += new System.EventHandler(this.evBindingShowTable);
            // 
            // lItemRows
            // 
            this.lItemRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lItemRows.Location = new System.Drawing.Point(3, 193);
            this.lItemRows.Name = "lItemRows";
            this.lItemRows.Size = new System.Drawing.Size(244, 22);
            this.lItemRows.TabIndex = 19;
            this.lItemRows.Text = "__Show / hide rows";
            this.lItemRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTableShown
            // 
            this.lTableShown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lTableShown.Location = new System.Drawing.Point(3, 111);
            this.lTableShown.Name = "lTableShown";
            this.lTableShown.Size = new System.Drawing.Size(244, 22);
            this.lTableShown.TabIndex = 18;
            this.lTableShown.Text = "__Show table";
            this.lTableShown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBindingList
            // 
            this.btnBindingList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingList.FlatAppearance.BorderSize = 0;
            this.btnBindingList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingList.ImageIndex = 0;
            this.btnBindingList.ImageList = this.ilBindings;
            this.btnBindingList.Location = new System.Drawing.Point(253, 29);
            this.btnBindingList.Name = "btnBindingList";
            this.btnBindingList.Size = new System.Drawing.Size(24, 24);
            this.btnBindingList.TabIndex = 17;
            this.btnBindingList.UseVisualStyleBackColor = true;
            this.btnBindingList.Click += new System.EventHandler(this.evBindingList);
            // 
            // tbList
            // 
            this.tbList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbList.Location = new System.Drawing.Point(98, 32);
            this.tbList.Name = "tbList";
            this.tbList.ReadOnly = true;
            this.tbList.Size = new System.Drawing.Size(149, 20);
            this.tbList.TabIndex = 16;
            // 
            // lList
            // 
            this.lList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lList.Location = new System.Drawing.Point(3, 30);
            this.lList.Name = "lList";
            this.lList.Size = new System.Drawing.Size(89, 22);
            this.lList.TabIndex = 15;
            this.lList.Text = "__List:";
            this.lList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTitle
            // 
            this.lTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lTitle.Location = new System.Drawing.Point(33, 4);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(214, 23);
            this.lTitle.TabIndex = 13;
            this.lTitle.Text = "__Table";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
            this.pbTitle.Location = new System.Drawing.Point(3, 3);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(24, 24);
            this.pbTitle.TabIndex = 12;
            this.pbTitle.TabStop = false;
            // 
            // cmsList
            // 
            this.cmsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListNone,
            this.tsmiListScript,
            this.tsmiListContext,
            this.tsmiListCustom});
            this.cmsList.Name = "cmsList";
            this.cmsList.Size = new System.Drawing.Size(151, 92);
            this.cmsList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.evBindingListTypeSelected);
            // 
            // tsmiListNone
            // 
            this.tsmiListNone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiListNone.Image")));
            this.tsmiListNone.Name = "tsmiListNone";
            this.tsmiListNone.Size = new System.Drawing.Size(150, 22);
            this.tsmiListNone.Text = "__None";
            // 
            // tsmiListScript
            // 
            this.tsmiListScript.Image = ((System.Drawing.Image)(resources.GetObject("tsmiListScript.Image")));
            this.tsmiListScript.Name = "tsmiListScript";
            this.tsmiListScript.Size = new System.Drawing.Size(150, 22);
            this.tsmiListScript.Text = "__Script";
            // 
            // tsmiListContext
            // 
            this.tsmiListContext.Image = ((System.Drawing.Image)(resources.GetObject("tsmiListContext.Image")));
            this.tsmiListContext.Name = "tsmiListContext";
            this.tsmiListContext.Size = new System.Drawing.Size(150, 22);
            this.tsmiListContext.Text = "__Context Tree";
            // 
            // tsmiListCustom
            // 
            this.tsmiListCustom.Image = ((System.Drawing.Image)(resources.GetObject("tsmiListCustom.Image")));
            this.tsmiListCustom.Name = "tsmiListCustom";
            this.tsmiListCustom.Size = new System.Drawing.Size(150, 22);
            this.tsmiListCustom.Text = "__Custom";
            // 
            // cmsEvents
            // 
            this.cmsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEventNone,
            this.tsmiEventScript,
            this.tsmiEventCustom,
            this.tsmiEventParameter});
            this.cmsEvents.Name = "cmsEvents";
            this.cmsEvents.Size = new System.Drawing.Size(153, 114);
            this.cmsEvents.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.evBindingEventTypeSelected);
            // 
            // tsmiEventNone
            // 
            this.tsmiEventNone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventNone.Image")));
            this.tsmiEventNone.Name = "tsmiEventNone";
            this.tsmiEventNone.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventNone.Text = "__None";
            // 
            // tsmiEventScript
            // 
            this.tsmiEventScript.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventScript.Image")));
            this.tsmiEventScript.Name = "tsmiEventScript";
            this.tsmiEventScript.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventScript.Text = "__Script";
            // 
            // tsmiEventCustom
            // 
            this.tsmiEventCustom.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventCustom.Image")));
            this.tsmiEventCustom.Name = "tsmiEventCustom";
            this.tsmiEventCustom.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventCustom.Text = "__Custom";
            // 
            // tsmiEventParameter
            // 
            this.tsmiEventParameter.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventParameter.Image")));
            this.tsmiEventParameter.Name = "tsmiEventParameter";
            this.tsmiEventParameter.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventParameter.Text = "__Parameter";
            // 
            // TableFieldUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._mainPanel);
            this.MinimumSize = new System.Drawing.Size(280, 270);
            this.Name = "TableFieldUserControl";
            this.Size = new System.Drawing.Size(280, 270);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoBreakRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoopRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResizeColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoDeleteNextLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.cmsList.ResumeLayout(false);
            this.cmsEvents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Raised with page type Custom, a key ("ListLoop", "ShowItem", "ShowTable" or
        /// "HideColumns") and the field ID after custom code has been seeded. The host is expected
        /// to open the editor for that code; with no subscriber, nothing opens.
        /// </summary>
        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;
        /// <summary>
        /// Made visible only when cmsEvents is opened from the table-shown button.
        /// </summary>
        private ToolStripMenuItem tsmiEventParameter;
        /// <summary>
        /// Its three items are added by Translate and correspond to eBreakMode values by index.
        /// </summary>
        private ComboBox cbBreakRows;

        /// <summary>
        /// Queried only when the table-shown binding is switched to Parameter. A null result or no
        /// subscriber leaves the binding unchanged.
        /// </summary>
        public event EventDelegates.ParametersEvent GetCurrentParameters;

       
    }
}
