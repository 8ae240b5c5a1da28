/*
 * A row control for a list box that shows one edge type reference: its description, ID code, a
 * link icon, an error icon and apply, edit and delete buttons, plus a delete confirmation panel
 * that a timer slides open and shut. OnInitItem binds the data and calls ValidateItem, which fills
 * the labels and locks edit and delete for types whose name starts with "---" or that are not
 * editable while the user configuration reports a client. The owning ListBox is reached as
 * Parent.Parent.Parent and is told about hover, selection and check changes. Apply, edit and
 * confirmed delete change edges through the framework, invalidate those edges, their faces and the
 * faces' edges, clear errors, rebuild the wireframe model object and then restore the saved edge
 * selection on MainForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolraVio.Properties;
using Framework3D.VirtualDatabase;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Framework;
using Kernel.dotnet;
using Kernel.dotnet.FormAdditions;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using Framework3D.SyrotecInterface;
using ListBox = Presentation.Winforms.ListBox;

namespace SolraVio
{
    public partial class EdgeTypeItem : UserControl, ListBoxItem
    {
        #region Properties

        /// <summary>
        /// This is read through MainForm on each access, so MainForm must be set before any handler
        /// that uses it runs, or a NullReferenceException follows.
        /// </summary>
        private Framework Framework3D { get { return MainForm.Framework3D; } }
        public MainForm MainForm { get; set; }
        public EdgeTypeReferencePtr EdgeType { get; set; }

        public bool AllowCheckBoxVisible { get; set; }

        /// <summary>
        /// Elapsed milliseconds of the current slide, advanced by the timer interval on each tick
        /// and capped at openingSpeed.
        /// </summary>
        private int animationState;
        /// <summary>
        /// Total slide duration in milliseconds; with the 10 ms timer interval a full open or close
        /// takes 20 ticks.
        /// </summary>
        private const int openingSpeed = 200;

        /// <summary>
        /// The action panel can only be shown while the delete panel is fully collapsed (width 0),
        /// so it never overlaps the confirmation buttons; the checkbox follows it when
        /// AllowCheckBoxVisible is set, or stays visible if CheckBoxVisible is set.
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

        private bool selected;
        /// <summary>
        /// A selected row gets the brand color on its left strip and the Control color on its body;
        /// deselecting resets both to the Window color.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (selected)
                {
                    lb_selected.BackColor = HN_Utils.GetBrandColor();
                    p_main.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    lb_selected.BackColor = System.Drawing.SystemColors.Window;
                    p_main.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        public bool Checked
        {
            get { return cb_check.Checked; }
            set
            {
                // Assigning cb_check raises CheckedChanged, which asks the list box to update
                // check visibility.
                if (cb_check.Checked != value)
                {
                    cb_check.Checked = value;
                }
            }
        }

        private bool checkBoxVisible;
        /// <summary>
        /// When set to false the checkbox still shows while the mouse is over the row: for a 444 by
        /// 40 row, a mouse at client point (100, 20) is inside, so the box stays visible.
        /// </summary>
        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            set
            {
                checkBoxVisible = value;
                Point mp = this.PointToClient(Control.MousePosition);
                cb_check.Visible = AllowCheckBoxVisible && (checkBoxVisible || (mp.X >= 0 && mp.X < this.Width && mp.Y >= 0 && mp.Y < this.Height));
            }
        }

        public bool BtApplyEnabled
        {
            get { return bt_apply.Enabled; }
            set { bt_apply.Enabled = value; }
        }

        public bool Error
        {
            get { return pb_error.Visible; }
            set { pb_error.Visible = value; }
        }

        /// <summary>
        /// Cleared by InvalidateItem; ValidateItem rebuilds the model object only while this is
        /// false and then sets it to true.
        /// </summary>
        private bool IsItemValid { get; set; }

        #endregion

        #region Initialization

        /// <summary>
        /// Tooltips are translated from the "FRMW3D" table, and the error icon starts hidden.
        /// </summary>
        public EdgeTypeItem()
        {
            InitializeComponent();

            H_Translate t = new H_Translate("FRMW3D");
            this.Translate(t);
            TranslationControlEvents.AddMouseTranslationEvent(this);

            Error = false;
        }

        /// <summary>
        /// Each tooltip text is looked up by numeric key, with the given string as the fallback.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            toolTip.SetToolTip(pb_redDelete, aTranslation.Get(414, "__Confirm delete"));
            toolTip.SetToolTip(pb_cancel, aTranslation.Get(415, "__Cancel delete"));
            toolTip.SetToolTip(pb_delete, aTranslation.Get(416, "__Delete"));
            toolTip.SetToolTip(bt_edit, aTranslation.Get(417, "__Edit"));
            toolTip.SetToolTip(bt_apply, aTranslation.Get(418, "__Apply to selected element"));
        }

        /// <summary>
        /// Initialize GenericListBoxItem with the data of Item
        /// </summary>
        /// <param name="Item">data associated to the GenericListBoxItem</param>
        public void OnInitItem(object Item)
        {
            // The as cast gives null for any other item type; ValidateItem then leaves the labels
            // alone, hides the error icon and shows the normal icon.
            EdgeType = Item as EdgeTypeReferencePtr;
            InvalidateItem();

            // Get the ListBox object that contains the current item.
            ListBox p = Parent.Parent.Parent as ListBox;
            // The owning ListBox is three parents up; a different nesting gives null and skips the
            // notification, but a missing intermediate parent throws.
            if (p != null) { p.OnItemInitialized(this); }

            this.ValidateItem();
        }

        public void InvalidateItem()
        {
            IsItemValid = false;
        }

        public void ValidateItem()
        {
            if (EdgeType != null)
            {
                lb_name.Text = EdgeType.Description;
                lb_description.Text = EdgeType.IDcode;
                p_linked.Visible = EdgeType.IsUsed;

                //Desactive les modifications sur les types systemes
                bool locked = EdgeType.Name.StartsWith("---") || (!EdgeType.Editable && HN_UserConfiguration.GetInstance().IsClient());
                // Locked types get their edit and delete buttons disabled, and the EnabledChanged
                // handlers swap in the grey images.
                bt_edit.Enabled = !locked;
                pb_delete.Enabled = !locked;

                //Recalcul la geometrie si l'objet a besoin d'actualiser
                if (!IsItemValid && MainForm != null && !EdgeType.IsModelObjectValid)
                {
                    // The geometry is rebuilt only on the first validation after an invalidation,
                    // only when MainForm is known and only if the model object reports itself
                    // invalid.
                    EdgeType.UpdateModelObject(MainForm.Framework3D.CFramework);
                }

                IsItemValid = true;
            }

            // pb_error and pb_icon share the same location, so exactly one of them is visible
            // after this.
            pb_error.Visible = EdgeType != null && EdgeType.Errors.Count > 0;
            pb_icon.Visible = !pb_error.Visible;
        }

        /// <summary>
        /// At load the delete panel still has its 112 pixel design width, so ShowActions hides the
        /// action panel before the width is collapsed to 0.
        /// </summary>
        private void GenericListBox_Load(object sender, EventArgs e)
        {
            this.Selected = false;
            this.ShowActions = false;
            p_delete.Width = 0;
        }

        #endregion

        #region Events

        /// <summary>
        /// The hovered row is reported to the list box, which the slide timer later compares with
        /// this row; the strict comparisons leave out coordinate 0.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.X > 0 && e.X < this.Width && e.Y > 0 && e.Y < this.Height)
            {
                ListBox listbox = this.Parent.Parent.Parent as ListBox;
                if (listbox != null)
                {
                    listbox.MousedItem = this;
                }
            }
        }

        /// <summary>
        /// Every sibling row is asked to close its delete panel; CloseDelete ignores rows that are
        /// not fully open, this one included, since its width is 0.
        /// </summary>
        private void pb_delete_Click(object sender, EventArgs e)
        {
            // Close another opened delete.
            foreach (var ctrl in Parent.Controls)
            {
                var lbItem = ctrl as ListBoxItem;
                if (lbItem != null) { lbItem.CloseDelete(); }
            }

            ShowActions = false;
            opening = true;
            p_functions.Visible = false;
            animationState = 0;
            t_animation.Enabled = true;
        }

        /// <summary>
        /// Direction of the current slide: true widens the delete panel, false narrows it.
        /// </summary>
        private bool opening = true;
        private void t_animation_Tick(object sender, EventArgs e)
        {
            // Example: after 5 ticks animationState is 50, so opening gives 112 * 50 / 200 = 28
            // pixels and closing gives 112 - 28 = 84; at 200 the timer stops at 112 or 0.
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
                p_delete.Width = 112 - (112 * animationState / openingSpeed);
            }

            // Once fully closed, the action panel reappears only if the list box still reports
            // this row as hovered.
            if (p_delete.Width == 0)
            {
                ListBox listbox = this.Parent.Parent.Parent as ListBox;
                if (listbox != null)
                {
                    ShowActions = (listbox.MousedItem == this);
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Both confirmation buttons take half the panel width with integer division, e.g. 57 gives
        /// 28 each.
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
        /// Only a fully open, idle panel starts closing, so calls made during a slide are ignored.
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
        /// System types are never deleted. The type's edges are reassigned to no type, their
        /// neighbourhood is invalidated, the type leaves the collection on top of
        /// MainForm.EdgeTypes, the model is rebuilt and the undo history is cleared, since old
        /// diffs would point to the removed type.
        /// </summary>
        private void pb_redDelete_Click(object sender, EventArgs e)
        {
            if (EdgeType.Name.StartsWith("---")) { return; }

            // The edge selection is copied before the model changes so it can be restored at the
            // end.
            List<WireframeElement> selectedGeometry = new List<WireframeElement>();
            selectedGeometry.AddRange(MainForm.selectTool.SelectedEdges);

            List<WireframeEdge> edgeList = Framework3D.ListElement(EdgeType);

            Framework3D.ReassignEdgeType(null, edgeList);

            foreach (WireframeEdge edge in edgeList)
            {
                edge.InvalidateModelObject();
                edge.InvalidateGraphElement();
                foreach (WireframeFace associatedFace in edge.Faces)
                {
                    associatedFace.InvalidateModelObject();
                    associatedFace.InvalidateGraphElement();
                    foreach (WireframeEdge faceEdge in associatedFace.Edges)
                    {
                        faceEdge.InvalidateModelObject();
                        faceEdge.InvalidateGraphElement();
                    }
                }
            }

            MainForm.EdgeTypes.Peek().Remove(EdgeType);

            MainForm.clearErrors();
            Framework3D.UpdateWireframeModelObject(new M_NoError());
            MainForm.OnWireframeChanged();
            MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
            MainForm.UpdateUndoRedoButtons();

            MainForm.SelectElements(selectedGeometry);
        }

        /// <summary>
        /// Only left clicks reach SelectItem, so its second argument is true when multi-selection
        /// is off or this row is not yet selected; the Control and Shift modifiers are passed on
        /// for extend and range selection.
        /// </summary>
        private void p_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var listbox = Parent.Parent.Parent as ListBox;
                if (listbox != null)
                {
                    listbox.SelectItem(this, !listbox.MultiSelection || (!selected || e.Button == MouseButtons.Right), ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control), ModifierKeys.HasFlag(System.Windows.Forms.Keys.Shift));
                    listbox.Parent.Focus();
                }
            }
        }

        /// <summary>
        /// Any check change makes the list box refresh the checkbox visibility of its rows.
        /// </summary>
        private void cb_check_CheckedChanged(object sender, EventArgs e)
        {
            var listbox = Parent.Parent.Parent as ListBox;
            if (listbox != null)
            {
                listbox.UpdateCheckVisibility(false);
            }
        }

        private void bt_apply_Click(object sender, EventArgs e)
        {
            this.ApplyTypeOnSelection();
        }

        /// <summary>
        /// Nothing happens when no edges are selected. Otherwise the type is applied, the edges,
        /// their faces and the faces' edges are invalidated, and end vertices that carry support
        /// properties are redrawn, since their display depends on the edge.
        /// </summary>
        public void ApplyTypeOnSelection()
        {
            List<WireframeEdge> Edges = MainForm.selectTool.SelectedEdges;

            if (Edges.Count() > 0)
            {
                Framework3D.ApplyEdgeType(EdgeType, Edges);

                foreach (WireframeEdge edge in Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGraphElement();
                    foreach (WireframeFace associatedFace in edge.Faces)
                    {
                        associatedFace.InvalidateModelObject();
                        associatedFace.InvalidateGraphElement();
                        foreach (WireframeEdge faceEdge in associatedFace.Edges)
                        {
                            faceEdge.InvalidateModelObject();
                            faceEdge.InvalidateGraphElement();
                        }
                    }
                    if (edge.StartVertex.SupportProperties.Count > 0)
                    {
                        edge.StartVertex.InvalidateGraphElement();
                    }
                    if (edge.EndVertex.SupportProperties.Count > 0)
                    {
                        edge.EndVertex.InvalidateGraphElement();
                    }
                }

                // The selection is copied into a new list before DeselectAll, so the reselection
                // and the edge tab update below use their own list.
                List<WireframeElement> selectedGeometry = new List<WireframeElement>();
                selectedGeometry.AddRange(MainForm.selectTool.SelectedEdges);
                MainForm.selectTool.DeselectAll();

                MainForm.clearErrors();
                Framework3D.UpdateWireframeModelObject(new M_NoError());
                MainForm.TPFormEdge.InvalidateItems();

                MainForm.OnWireframeChanged();

                MainForm.SelectElements(selectedGeometry);

                // The edge tab page is refreshed from the first reselected edge.
                if (selectedGeometry.Count > 0)
                {
                    // Met à jour l'item du tabpage Edge qui s'affiche à droite de la 3D.
                    MainForm.TPFormEdge.ElementSelected(selectedGeometry[0]);
                }
            }
        }

        /// <summary>
        /// BeginInvoke defers the edit until the current click or double click on p_main has
        /// returned; the edit dialog then runs outside that handler.
        /// </summary>
        private void bt_edit_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new ClickDelegate(safe_bt_edit_Click), new object[] { sender, e });
        }

        private void safe_bt_edit_Click(object sender, EventArgs e)
        {
            SafeEdit();
        }

        /// <summary>
        /// Returns false for locked types without opening a dialog. Otherwise it returns whether
        /// the edit dialog was confirmed, except that a cancelled dialog while creatingVariant
        /// removes the new item from the edge tab and returns false.
        /// </summary>
        public bool SafeEdit(bool creatingVariant = false)
        {
            if (EdgeType.Name.StartsWith("---") || (!EdgeType.Editable && HN_UserConfiguration.GetInstance().IsClient())) { return false; }

            //Select the associated item
            var listbox = Parent.Parent.Parent as ListBox;
            if (listbox != null)
            {
                listbox.SelectObjectItem(EdgeType, true);
                listbox.Parent.Focus();
            }

            //Save the selection
            List<WireframeElement> selectedGeometry = new List<WireframeElement>();
            selectedGeometry.AddRange(MainForm.selectTool.SelectedEdges);

            List<WireframeEdge> edges = Framework3D.ListElement(EdgeType);

            // Obtention des résultats via la saisie des longueurs :
            double staticMy, staticMz, staticFz, DeformationFz;
            bool dataAvalaible = MainForm.GetStaticCalcResults(edges, out staticMy, out staticMz, out staticFz, out DeformationFz);

            // Open the associated edit form of syrotec
            bool dataConfirmed;
            // Static calculation results are passed to the dialog only when they are available and
            // the type is used by at least one edge.
            if (dataAvalaible && edges.Count > 0)
            {
                dataConfirmed = InterfClass.syrotecInterface.Edit(Framework3D.CFramework, EdgeType, staticMy, staticMz, staticFz, DeformationFz);
            }
            else
            {
                dataConfirmed = InterfClass.syrotecInterface.Edit(Framework3D.CFramework, EdgeType);
            }

            //Onlu do the following if the dialog was confirmed
            if (dataConfirmed)
            {
                MainForm.DisplayEditObjects();
                EdgeType.InvalidateModelObject();
                EdgeType.UpdateModelObject(Framework3D.CFramework);

                // Reassign geometry and update
                // Il est important de faire passer par le framework afin de bien attribuer les references des vertex
                Framework3D.ReassignEdgeType(EdgeType, edges);

                foreach (WireframeEdge edge in edges)
                {
                    edge.InvalidateModelObject();
                    foreach (WireframeFace associatedFace in edge.Faces)
                    {
                        associatedFace.InvalidateModelObject();
                        foreach (WireframeEdge faceEdge in associatedFace.Edges)
                        {
                            faceEdge.InvalidateModelObject();
                        }
                    }
                }

                M_Error errorMngr = new M_Error();
                MainForm.clearErrors();
                Framework3D.UpdateWireframeModelObject(errorMngr);
                MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();

                MainForm.GridDimensionTool.InvalidateViews();
                MainForm.selectTool.DeselectAll();
                MainForm.GridDimensionTool.UpdateViews(true);
                MainForm.OnWireframeChanged();

                MainForm.SelectElements(selectedGeometry);

                // Labels and icons are refreshed here directly, because IsItemValid is still true
                // and ValidateItem would not rebuild anything.
                lb_name.Text = EdgeType.Description;
                lb_description.Text = EdgeType.IDcode;
                pb_error.Visible = EdgeType.Errors.Count > 0;
                pb_icon.Visible = !pb_error.Visible;
            }
            else if (creatingVariant)
            {
                MainForm.TPFormEdge.RemoveItem(EdgeType);
                return false;
            }

            // The row is selected and focused again after the rebuild and reselection of geometry.
            if (listbox != null)
            {
                listbox.SelectObjectItem(EdgeType, true);
                listbox.Parent.Focus();
            }

            return dataConfirmed;
        }

        /// <summary>
        /// Opens a modal dialog listing the type's errors; it blocks until closed.
        /// </summary>
        private void pb_error_Click(object sender, EventArgs e)
        {
            var modalDialog = new TypeReferenceErrorForm();
            modalDialog.Errors = EdgeType.Errors;
            modalDialog.ShowDialog();
        }

        /// <summary>
        /// Each EnabledChanged handler swaps between the colored and the grey image, so the enabled
        /// state is shown visually.
        /// </summary>
        private void bt_edit_EnabledChanged(object sender, EventArgs e)
        {
            if (bt_edit.Enabled)
            {
                this.bt_edit.Image = global::SolraVio.Properties.Resources.Edit_File_24;
            }
            else
            {
                this.bt_edit.Image = global::SolraVio.Properties.Resources.Edit_File_g_24;
            }
        }

        private void pb_delete_EnabledChanged(object sender, EventArgs e)
        {
            if (pb_delete.Enabled)
            {
                pb_delete.Image = global::SolraVio.Properties.Resources.Trash_24;
            }
            else
            {
                pb_delete.Image = global::SolraVio.Properties.Resources.Trash_g_24;
            }
        }

        private void bt_apply_EnabledChanged(object sender, EventArgs e)
        {
            if (bt_apply.Enabled)
            {
                this.bt_apply.Image = global::SolraVio.Properties.Resources.Ok_24;
            }
            else
            {
                this.bt_apply.Image = global::SolraVio.Properties.Resources.Ok_24_g;
            }
        }

        public void SetApply_Enabled(bool value)
        {
            bt_apply.Enabled = value;
        }

        private void p_linked_Click(object sender, EventArgs e)
        {
            this.SelectAllSameType();
        }

        /// <summary>
        /// Only edges of this type whose parent face is MainForm.CurrentFace are selected; the old
        /// selection is cleared first and the 3D panel is redrawn.
        /// </summary>
        public void SelectAllSameType()
        {
            var profiles = Framework3D.ListElement(EdgeType).Where(elem => elem.ParentFace == MainForm.CurrentFace).ToList();
            MainForm.ClearSelection();
            MainForm.SelectElements(profiles.Cast<WireframeElement>().ToList());
            MainForm.panel_3D1.Invalidate();
        }

        /// <summary>
        /// Unlike ValidateItem, this only refreshes the link icon and skips a null EdgeType.
        /// </summary>
        internal void UpdateLinkedIcon()
        {
            if (EdgeType != null)
            {
                p_linked.Visible = EdgeType.IsUsed;
            }
        }

        #endregion
    }
}
