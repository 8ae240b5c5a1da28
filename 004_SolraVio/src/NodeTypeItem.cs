/*
 * Shows one node type reference as a list row, with its description, ID code, a link icon, an
 * error icon and buttons to apply, edit and delete the type. The row reaches its hosting list box
 * by going up three Parent levels, and reports mouse hover, selection and check changes to it.
 * Deleting takes two steps: the trash button starts a timer that slides open a 112-pixel confirm
 * panel, and the red button in that panel removes the type after reassigning the vertices that use
 * it. Applying, editing and deleting each push the change into the framework, invalidate the
 * affected model objects, rebuild the wireframe model and then reselect the nodes that were
 * selected before. ValidateItem refreshes the row from NodeType, and it rebuilds the model object
 * only while IsItemValid is false, which is before the first validation or after InvalidateItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Framework3D.VirtualDatabase;
using Framework3D;
using Framework3D.SyrotecInterface;
using Kernel.dotnet.Wireframe;

namespace SolraVio
{
    public partial class NodeTypeItem : UserControl, Presentation.Winforms.ListBoxItem
    {
        /// <summary>
        /// Elapsed milliseconds of the current slide. Each timer tick adds the timer interval, and
        /// the value is clamped to openingSpeed.
        /// </summary>
        private int animationState = 0;
        /// <summary>
        /// Total slide duration in milliseconds. With the 10 ms timer interval, one open or close
        /// takes 20 ticks.
        /// </summary>
        private const int openingSpeed = 200;

        /// <summary>
        /// Resolved through MainForm on every access, so MainForm must be set before any action
        /// that touches the framework.
        /// </summary>
        private Framework Framework3D
        {
            get { return MainForm.Framework3D; }
        }

        public MainForm MainForm { get; set; }

        public Kernel.dotnet.Framework.NodeTypeReferencePtr NodeType { get; set; }

        /// <summary>
        /// When this is false the checkbox stays hidden, whatever ShowActions or CheckBoxVisible
        /// say.
        /// </summary>
        public bool AllowCheckBoxVisible { get; set; } = false;

        /// <summary>
        /// Action buttons show only while the delete panel is fully collapsed (width 0). The
        /// checkbox follows the actions unless CheckBoxVisible forces it on.
        /// </summary>
        public bool ShowActions
        {
            get { return p_functions.Visible; }
            set
            {
                p_functions.Visible = value && p_delete.Width == 0;
                cb_check.Visible = AllowCheckBoxVisible && (p_functions.Visible || checkBoxVisible);
            }
        }

        bool selected;
        /// <summary>
        /// When selected, the 8-pixel strip on the left takes the brand color and the row takes the
        /// Control color. Both revert to the Window color when deselected.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (selected)
                {
                    lb_selected.BackColor = Kernel.dotnet.HN_Utils.GetBrandColor();
                    p_main.BackColor = SystemColors.Control;
                }
                else
                {
                    lb_selected.BackColor = SystemColors.Window;
                    p_main.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Assigns only when the value differs from the current state.
        /// </summary>
        public bool Checked
        {
            get { return cb_check.Checked; }
            set { if (cb_check.Checked != value) cb_check.Checked = value; }
        }

        bool checkBoxVisible = false;
        /// <summary>
        /// When the checkbox is not forced on, it still shows while the cursor lies inside the row.
        /// The screen cursor position is converted to row coordinates for that test.
        /// </summary>
        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            set 
            { 
                checkBoxVisible = value; 
                Point mousePos = PointToClient(Control.MousePosition);
                cb_check.Visible = AllowCheckBoxVisible && (checkBoxVisible || (mousePos.X >= 0 && mousePos.X < Width && mousePos.Y >= 0 && mousePos.Y < Height)); 
            }
        }

        public bool BtApplyEnabled
        {
            get { return bt_apply.Enabled; }
            set
            {
                bt_apply.Enabled = value;
            }
        }

        /// <summary>
        /// Direction of the next slide: true widens the delete panel to 112, false shrinks it to 0.
        /// </summary>
        bool opening = true;

        /// <summary>
        /// Error = false hides the error icon until ValidateItem decides from NodeType.Errors.
        /// </summary>
        public NodeTypeItem()
        {
            InitializeComponent();

            Presentation.Winforms.Translation.H_Translate tdf = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
            Translate(tdf);

            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

            Error = false;
        }

        /// <summary>
        /// Each tooltip text is looked up by numeric id, and the second argument is the fallback
        /// text.
        /// </summary>
        private void Translate(Presentation.Winforms.Translation.H_Translate aTranslation)
        {
            toolTip.SetToolTip(pb_redDelete, aTranslation.Get(414, "__Confirm delete"));
            toolTip.SetToolTip(pb_cancel, aTranslation.Get(415, "__Cancel delete"));
            toolTip.SetToolTip(pb_delete, aTranslation.Get(416, "__Delete"));
            toolTip.SetToolTip(bt_edit, aTranslation.Get(417, "__Edit"));
            toolTip.SetToolTip(bt_apply, aTranslation.Get(418, "__Apply to selected element"));
        }

        public bool Error 
        {
            get { return pb_error.Visible; }
            set
            {
                pb_error.Visible = value;
            }
        }

        bool IsItemValid { get; set; }

        /// <summary>
        /// The cast uses "as", so an item that is not a node type reference leaves NodeType null
        /// and ValidateItem does nothing. InvalidateItem runs first so that the ValidateItem call
        /// after the list is notified can rebuild the model object. Parent is dereferenced without
        /// a null check.
        /// </summary>
        public void OnInitItem(object Item)
        {
            NodeType = Item as Kernel.dotnet.Framework.NodeTypeReferencePtr;
            InvalidateItem();
            (Parent.Parent.Parent as Presentation.Winforms.ListBox)?.OnItemInitialized(this);
            ValidateItem();
        }

        public void InvalidateItem()
        {
            IsItemValid = false;
        }

        public void ValidateItem()
        {
            if (NodeType != null)
            {
                lb_name.Text = NodeType.Description;
                lb_description.Text = NodeType.IDcode;   
                
                p_linked.Visible = NodeType.IsUsed;
                
                // A type is locked when its name starts with "---", or when it is not editable and
                // the user configuration is a client. A lock disables edit and delete, and their
                // EnabledChanged handlers switch to the greyed images.
                bool locked = NodeType.Name.StartsWith("---") || (!NodeType.Editable && Kernel.dotnet.HN_UserConfiguration.GetInstance().IsClient());
                bt_edit.Enabled = !locked;
                pb_delete.Enabled = !locked;

                // Rebuilds the model object at most once per validation cycle, and only if it is
                // stale and MainForm is available.
                if (!IsItemValid && MainForm != null && !NodeType.IsModelObjectValid)
                {
                    NodeType.UpdateModelObject(MainForm.Framework3D.CFramework);
                }
                // The error icon and the type icon sit at the same spot (32,3), so exactly one of
                // them is shown.
                pb_error.Visible = NodeType.Errors.Count > 0;
                pb_icon.Visible = !pb_error.Visible;

                IsItemValid = true;
            }
        }

        /// <summary>
        /// Starts the row collapsed. The designer width of 112 is the fully open width that the
        /// animation and CloseDelete test against.
        /// </summary>
        private void GenericListBox_Load(object sender, EventArgs e)
        {
            Selected = false;
            ShowActions = false;
            p_delete.Width = 0;
        }

        /// <summary>
        /// e.X and e.Y are relative to whichever control raised the event, but they are compared
        /// with the row's own size. The strict "&gt; 0" excludes the first pixel row and column.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.X > 0 && e.X < Width && e.Y > 0 && e.Y < Height)
            {
                Presentation.Winforms.ListBox lb = this.Parent.Parent.Parent as Presentation.Winforms.ListBox;
                if (lb != null) lb.MousedItem = this;
            }
        }

        /// <summary>
        /// Closes the confirm panel on every sibling item, and on this one too; CloseDelete does
        /// nothing unless a panel is fully open. It then hides the actions and starts the opening
        /// slide from zero.
        /// </summary>
        private void pb_delete_Click(object sender, EventArgs e)
        {
            foreach (Control c in Parent.Controls)
            {
                (c as Presentation.Winforms.ListBoxItem)?.CloseDelete();
            }

            ShowActions = false;

            opening = true;
            p_functions.Visible = false;
            animationState = 0;
            t_animation.Enabled = true;
        }

        /// <summary>
        /// Integer math: after 10 ticks animationState is 100, so an opening panel is 112*100/200 =
        /// 56 pixels wide. The last tick clamps the state to 200, so the width lands exactly on 112
        /// or 0. When the panel reaches 0, the actions come back only if the list reports this row
        /// under the mouse.
        /// </summary>
        private void t_animation_Tick(object sender, EventArgs e)
        {
            animationState += t_animation.Interval;
            if (animationState >= openingSpeed)
            {
                animationState = openingSpeed;
                t_animation.Enabled = false;
            }

            if (opening)
            {
                p_delete.Width = 112 * animationState / openingSpeed;
            }
            else
            {
                p_delete.Width = 112 - 112 * animationState / openingSpeed;
            }

            if (p_delete.Width == 0)
            {
                Presentation.Winforms.ListBox lb = this.Parent.Parent.Parent as Presentation.Winforms.ListBox;
                if (lb != null) ShowActions = (lb.MousedItem == this);
            }

            Invalidate();
        }

        /// <summary>
        /// Splits the panel evenly between cancel and confirm. For example, a width of 57 gives
        /// each 28.
        /// </summary>
        private void p_delete_Resize(object sender, EventArgs e)
        {
            pb_redDelete.Width = pb_cancel.Width = p_delete.Width / 2;
        }

        private void pb_cancel_Click(object sender, EventArgs e)
        {
            CloseDelete();
        }

        /// <summary>
        /// Acts only when the panel is fully open and no slide is running. Calls on a closed or
        /// still-moving panel are ignored.
        /// </summary>
        public void CloseDelete()
        {
            if (p_delete.Width == 112 && !t_animation.Enabled)
            {
                opening = false;
                p_functions.Visible = false;
                animationState = 0;
                t_animation.Enabled = true;
            }
        }

        /// <summary>
        /// The selection is copied first so it can be restored at the end. Vertices of this type
        /// are reassigned to null and invalidated before the type is removed from the collection on
        /// top of MainForm.NodeTypes. Then the wireframe model is rebuilt and the undo/redo diffs
        /// are cleared.
        /// </summary>
        private void pb_redDelete_Click(object sender, EventArgs e)
        {
            if (NodeType.Name.StartsWith("---")) return;
            List<Kernel.dotnet.Wireframe.WireframeElement> tmp = new List<Kernel.dotnet.Wireframe.WireframeElement>();
            tmp.AddRange(MainForm.selectTool.SelectedNodes);
            List<Kernel.dotnet.Wireframe.WireframeVertex> affected = Framework3D.ListElement(NodeType);
            Framework3D.ReassignNodeType(null, affected);
            foreach (Kernel.dotnet.Wireframe.WireframeVertex v in affected)
            {
                v.InvalidateModelObject();
            }
            MainForm.NodeTypes.Peek().Remove(NodeType);

            MainForm.clearErrors();
            Framework3D.UpdateWireframeModelObject(new Kernel.dotnet.M_NoError());
            MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
            MainForm.SelectElements(tmp);
        }

        /// <summary>
        /// After the list handles the selection, focus moves to the list's parent so keyboard input
        /// goes there.
        /// </summary>
        private void p_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Presentation.Winforms.ListBox lb = this.Parent.Parent.Parent as Presentation.Winforms.ListBox;
                if (lb != null)
                {
                    lb.SelectItem(this, !lb.MultiSelection || !selected || e.Button == MouseButtons.Right, ModifierKeys.HasFlag(Keys.Control), ModifierKeys.HasFlag(Keys.Shift));

                    lb.Parent.Focus();
                }
            }
        }

        private void cb_check_CheckedChanged(object sender, EventArgs e)
        {
            Presentation.Winforms.ListBox lb = this.Parent.Parent.Parent as Presentation.Winforms.ListBox;
            if (lb != null)
            {
                lb.UpdateCheckVisibility(false);
            }
        }

        private void bt_apply_Click(object sender, EventArgs e)
        {
            ApplyTypeOnSelection();
        }

        /// <summary>
        /// Does nothing when no nodes are selected. The selection is copied before DeselectAll so
        /// it can be reselected afterwards, and the edge panel is then told about the first
        /// selected element.
        /// </summary>
        public void ApplyTypeOnSelection()
        {
            List<Kernel.dotnet.Wireframe.WireframeVertex> selection = MainForm.selectTool.SelectedNodes;
            if (selection.Count() > 0)
            {
                Framework3D.ApplyNodeType(NodeType, selection);

                foreach (Kernel.dotnet.Wireframe.WireframeVertex v in selection)
                {
                    v.InvalidateGeometry();
                    v.InvalidateModelObject();
                }
                List<Kernel.dotnet.Wireframe.WireframeElement> tmp = new List<Kernel.dotnet.Wireframe.WireframeElement>();
                tmp.AddRange(MainForm.selectTool.SelectedNodes);

                MainForm.selectTool.DeselectAll();

                MainForm.clearErrors();
                Framework3D.UpdateWireframeModelObject(new Kernel.dotnet.M_NoError());

                MainForm.TPFormNode.InvalidateItems();

                MainForm.OnWireframeChanged();
                MainForm.SelectElements(tmp);
                MainForm.panel_3D1.Invalidate();

                if (tmp.Count != 0)
                    MainForm.TPFormEdge.ElementSelected(tmp[0]);
            }
        }

        /// <summary>
        /// Also wired to a double-click on the row. BeginInvoke queues the edit on the message
        /// loop, so the edit runs after this handler returns.
        /// </summary>
        private void bt_edit_Click(object sender, EventArgs e)
        {
            BeginInvoke(new ClickDelegate(safe_bt_edit_Click), new Object[] { sender, e });
        }

        private void safe_bt_edit_Click(object sender, EventArgs e)
        {
            SafeEdit();
        }

        /// <summary>
        /// Returns false without doing anything for locked types, using the same rule as
        /// ValidateItem. The affected vertices are listed before the edit so they can be reassigned
        /// to the edited type afterwards. On success the model is rebuilt with M_Error rather than
        /// the M_NoError used elsewhere, and the undo history is cleared. When the edit fails while
        /// creatingVariant is true, the item is removed from the node list and the reselection at
        /// the end is skipped.
        /// </summary>
        public bool SafeEdit(bool creatingVariant = false)
        {
            if (NodeType.Name.StartsWith("---") || (!NodeType.Editable && Kernel.dotnet.HN_UserConfiguration.GetInstance().IsClient()))
            {
                return false;
            }
            
            Presentation.Winforms.ListBox lb = this.Parent.Parent.Parent as Presentation.Winforms.ListBox;
            if (lb != null) 
            {
                lb.SelectObjectItem(NodeType, true);

                lb.Parent.Focus();
            }

            List<Kernel.dotnet.Wireframe.WireframeElement> tmp = new List<Kernel.dotnet.Wireframe.WireframeElement>();
            tmp.AddRange(MainForm.selectTool.SelectedNodes);
            List<Kernel.dotnet.Wireframe.WireframeVertex> affected = Framework3D.ListElement(NodeType);

            bool ok = InterfClass.syrotecInterface.Edit(Framework3D.CFramework, NodeType);
            if (ok)
            {
                MainForm.DisplayEditObjects();

                NodeType.InvalidateModelObject();
                NodeType.UpdateModelObject(Framework3D.CFramework);

                Framework3D.ReassignNodeType(NodeType, affected);
                foreach (Kernel.dotnet.Wireframe.WireframeVertex v in affected)
                {
                    v.InvalidateModelObject();
                }

                MainForm.clearErrors();

                Framework3D.UpdateWireframeModelObject(new Kernel.dotnet.M_Error());

                MainForm.GridDimensionTool.InvalidateViews();

                MainForm.selectTool.DeselectAll();

                MainForm.GridDimensionTool.UpdateViews(true);

                MainForm.OnWireframeChanged();

                MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
                MainForm.UpdateUndoRedoButtons();
                MainForm.SelectElements(tmp);

                lb_name.Text = NodeType.Description;
                lb_description.Text = NodeType.IDcode;
                pb_error.Visible = NodeType.Errors.Count > 0;
                pb_icon.Visible = !pb_error.Visible;
            }
            else if (creatingVariant)
            {
                MainForm.TPFormNode.RemoveItem(NodeType);
                return false;
            }

            if (lb != null)
            {
                lb.SelectObjectItem(NodeType, true);

                lb.Parent.Focus();
            }

            return ok;
        }

        /// <summary>
        /// Opens a modal dialog that lists this type's errors.
        /// </summary>
        private void pb_error_Click(object sender, EventArgs e)
        {
            TypeReferenceErrorForm eForm = new TypeReferenceErrorForm();
            eForm.Errors = NodeType.Errors;
            eForm.ShowDialog();
        }

        /// <summary>
        /// Swaps between the normal and the greyed image so the button's look follows its Enabled
        /// state.
        /// </summary>
        private void bt_edit_EnabledChanged(object sender, EventArgs e)
        {
            if (bt_edit.Enabled)
                bt_edit.Image = SolraVio.Properties.Resources.Edit_File_24;
            else
                bt_edit.Image = SolraVio.Properties.Resources.Edit_File_g_24;
        }

        private void pb_delete_EnabledChanged(object sender, EventArgs e)
        {
            if (pb_delete.Enabled)
                pb_delete.Image = SolraVio.Properties.Resources.Trash_24;
            else
                pb_delete.Image = SolraVio.Properties.Resources.Trash_g_24;
        }

        private void bt_apply_EnabledChanged(object sender, EventArgs e)
        {
            if (bt_apply.Enabled)
                bt_apply.Image = SolraVio.Properties.Resources.Ok_24;
            else
                bt_apply.Image = SolraVio.Properties.Resources.Ok_24_g;
        }

        public void SetApply_Enabled(bool value)
        {
            bt_apply.Enabled = value;
        }

        private void p_linked_Click(object sender, EventArgs e)
        {
            SelectAllSameType();
        }

        /// <summary>
        /// Selects only the vertices of this type whose ParentFace is the current face, replacing
        /// the previous selection.
        /// </summary>
        public void SelectAllSameType()
        {
            List<Kernel.dotnet.Wireframe.WireframeVertex> affected = Framework3D.ListElement(NodeType).Where(elem => elem.ParentFace == MainForm.CurrentFace).ToList();
            MainForm.ClearSelection();
            MainForm.SelectElements(affected.ToList());
            MainForm.panel_3D1.Invalidate();
        }

        /// <summary>
        /// Unlike ValidateItem, this refreshes only the link icon and skips the model object
        /// rebuild.
        /// </summary>
        internal void UpdateLinkedIcon()
        {
            if (NodeType != null) p_linked.Visible = NodeType.IsUsed;
        }
    }
}
