/*
 * A list row control for one infill type reference. It shows the type's description and ID code, a
 * link icon when the type is in use, and an error, warning or default icon. It offers apply, edit
 * and a two-step delete. The row expects to sit three containers below a Presentation.Winforms
 * ListBox, and it reports hovering, selection and check changes to that list. Delete slides open a
 * 112-pixel confirm/cancel panel driven by a 10 ms timer. Apply, edit and confirmed delete change
 * faces through MainForm's Framework3D, then invalidate the affected faces, edges and vertices,
 * rebuild the wireframe model and restore the earlier face selection, so MainForm must be set
 * before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Framework3D.SyrotecInterface;
using Framework3D.VirtualDatabase;
using SolraVio.Properties;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using ListBox = Presentation.Winforms.ListBox;

namespace SolraVio
{
    public partial class InfillTypeItem : UserControl, ListBoxItem
    {
        /// <summary>
        /// Milliseconds elapsed in the current slide animation. Each timer tick adds the timer
        /// interval, and the value is clamped at openingSpeed.
        /// </summary>
        private int animationState = 0;
        /// <summary>
        /// Total length of the slide in milliseconds. With the 10 ms timer interval, a full open or
        /// close takes 20 ticks.
        /// </summary>
        private const int openingSpeed = 200;
        /// <summary>
        /// Backing field for Selected. The mouse handlers also pass it, through the second
        /// argument, to ListBox.SelectItem.
        /// </summary>
        private bool selected = false;
        /// <summary>
        /// Explicit request to show the checkbox whether or not the row is hovered. It is combined
        /// with hover state in ShowActions and CheckBoxVisible.
        /// </summary>
        private bool checkBoxVisible = false;
        /// <summary>
        /// Reads through MainForm, so every member that uses it needs MainForm to be assigned
        /// first.
        /// </summary>
        private global::Framework3D.VirtualDatabase.Framework Framework3D => this.MainForm.Framework3D;
        public MainForm MainForm { get; set; }
        /// <summary>
        /// Set by OnInitItem with an "as" cast, so it is null when the bound item is not an
        /// InfillTypeReferencePtr.
        /// </summary>
        public InfillTypeReferencePtr InfillType { get; set; }
        /// <summary>
        /// Master switch for the checkbox. While it is false, both ShowActions and CheckBoxVisible
        /// keep the checkbox hidden.
        /// </summary>
        public bool AllowCheckBoxVisible { get; set; }
        public bool ShowActions
        {
            get
            {
                return p_functions.Visible;
            }
            set
            {
                // Action buttons appear only while the delete panel is fully collapsed (width 0),
                // so they never show beside a half-open or open confirm panel.
                p_functions.Visible = value && p_delete.Width == 0;
                // The checkbox follows the actions (the hover case) unless CheckBoxVisible has
                // pinned it visible.
                cb_check.Visible = AllowCheckBoxVisible && (p_functions.Visible || checkBoxVisible);
            }
        }
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                // A selected row gets the brand colour on the 12-pixel left stripe and a
                // Control-coloured background. An unselected row resets both to Window.
                if (this.selected) {
                    this.lb_selected.BackColor = HN_Utils.GetBrandColor();
                    this.p_main.BackColor = SystemColors.Control;
                } else {
                    this.lb_selected.BackColor = SystemColors.Window;
                    p_main.BackColor = SystemColors.Window;
                }
            }
        }
        public bool Checked {
            get {
                return cb_check.Checked;
            }
            set {
                if(cb_check.Checked != value) {
                    cb_check.Checked = value;
                }
            }
        }
        public bool CheckBoxVisible {
            get {
                return checkBoxVisible;
            }
            set {
                checkBoxVisible = value;
                // Hover test in client coordinates. For example, a cursor at (-5, 10) counts as
                // outside, so the checkbox stays visible only if checkBoxVisible is true.
                Point cursorPos = PointToClient(Control.MousePosition);
                cb_check.Visible = AllowCheckBoxVisible && (checkBoxVisible || (cursorPos.X >= 0 && cursorPos.X < Width && cursorPos.Y >= 0 && cursorPos.Y < Height));
            }
        }
        /// <summary>
        /// Error and Warning store nothing of their own; they are the icons' visibility.
        /// ValidateItem, apply and edit overwrite them from InfillType.Errors.
        /// </summary>
        public bool Error { get { return pb_error.Visible; } set { pb_error.Visible = value; } }
        public bool Warning { get { return pb_warning.Visible; } set { pb_warning.Visible = value; } }
        /// <summary>
        /// Cleared by InvalidateItem. ValidateItem uses it to rebuild the model object at most once
        /// per invalidation.
        /// </summary>
        private bool IsItemValid { get; set; }
        /// <summary>
        /// Direction of the next animation: true widens the delete panel from 0 to 112, false
        /// narrows it back to 0.
        /// </summary>
        private bool opening = true;

        #region Constructor
        public InfillTypeItem()
        {
            InitializeComponent();
            H_Translate translate = new H_Translate("FRMW3D");
            // Tooltips are filled from the "FRMW3D" translation set, and Error is cleared so the
            // row starts without the error icon.
            Translate(translate);
            TranslationControlEvents.AddMouseTranslationEvent(this);
            this.Error = false;
        }

        /// <summary>
        /// Each tooltip text is looked up by a numeric key, paired with a default text.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            this.toolTip.SetToolTip(this.pb_redDelete, aTranslation.Get(414, "__Confirm delete"));
            this.toolTip.SetToolTip(this.pb_cancel, aTranslation.Get(415, "__Cancel delete"));
            this.toolTip.SetToolTip(this.pb_delete, aTranslation.Get(416, "__Delete"));
            this.toolTip.SetToolTip(this.bt_edit, aTranslation.Get(417, "__Edit"));
            this.toolTip.SetToolTip(this.bt_apply, aTranslation.Get(418, "__Apply to selected element"));
        }
        #endregion
        
        #region ListBoxItem interface
        /// <summary>
        /// Binds the item and marks the row invalid so that ValidateItem rebuilds the model object
        /// if needed. It notifies the list before that validation runs.
        /// </summary>
        public void OnInitItem(object Item)
        {
            this.InfillType = Item as InfillTypeReferencePtr;
            this.InvalidateItem();

            // The list is looked for exactly three containers up; if that ancestor is not a
            // ListBox, the notification is skipped.
            ListBox lBox = this.Parent.Parent.Parent as ListBox;
            if (lBox != null) lBox.OnItemInitialized(this);
            
            ValidateItem();
        }
        public void InvalidateItem()
        {
            this.IsItemValid = false;
        }
        /// <summary>
        /// Refreshes the labels, the link icon, whether edit and delete are enabled, the model
        /// object and the status icons. With a null InfillType, only the icon lines run: the error
        /// and warning icons are hidden and the default icon is shown.
        /// </summary>
        public void ValidateItem()
        {
            if (this.InfillType != null)
            {
                this.lb_name.Text = this.InfillType.Description;
                this.lb_description.Text = this.InfillType.IDcode;
                p_linked.Visible = InfillType.IsUsed;
                // A name starting with "---" marks the empty type. Such a type is locked here, and
                // the delete and edit handlers also refuse it.
                bool isEmpty = InfillType.Name.StartsWith("---");
                //Edit and Delete only available for empty-free types that are editable or when the user is not a client
                bool locked = isEmpty || (!InfillType.Editable && HN_UserConfiguration.GetInstance().IsClient());
                // Changing Enabled fires the EnabledChanged handlers below, which swap in the grey
                // icons.
                bt_edit.Enabled = !locked;
                pb_delete.Enabled = !locked;

                // The model object is rebuilt only on the first validation after an invalidation,
                // and only for a used type whose model object is invalid.
                if (!IsItemValid && this.MainForm != null && !InfillType.IsModelObjectValid && InfillType.IsUsed)
                {
                    InfillType.UpdateModelObject(this.MainForm.Framework3D.CFramework);
                }
                // The default icon image is assigned only for non-empty types and only when the
                // infill form exists; otherwise the picture box keeps its current image.
                if (!isEmpty && this.MainForm != null && this.MainForm.TPFormInfill != null)
                {
                    this.pb_icon.Image = Resources.defaultInfill;
                }
                IsItemValid = true;
            }
            // Errors take priority over warnings. For example, 1 error and 3 warnings shows only
            // the error icon, and the default icon appears only when both counts are 0.
            this.pb_error.Visible = InfillType != null && InfillType.Errors.Count > 0;
            this.pb_warning.Visible = InfillType != null && InfillType.Errors.Count == 0 && InfillType.Errors.WarningCount > 0;
            this.pb_icon.Visible = !this.pb_error.Visible && !this.pb_warning.Visible;
        }

        /// <summary>
        /// Initial state: unselected, actions hidden and the delete panel collapsed to width 0,
        /// which lets ShowActions show the actions later.
        /// </summary>
        private void GenericListBox_Load(object sender, EventArgs e)
        {
            this.Selected = false;
            this.ShowActions = false;
            this.p_delete.Width = 0;
        }

        /// <summary>
        /// Shared MouseMove handler for most child controls. The coordinates are relative to the
        /// sender but are compared with the whole row's size, and the strict comparisons ignore a
        /// move at x = 0 or y = 0.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.X > 0 && e.X < this.Width && e.Y > 0 && e.Y < this.Height)
            {
                ListBox lBox = this.Parent.Parent.Parent as ListBox;
                // Records this row as the list's hovered item. The animation tick reads this value
                // when the delete panel finishes closing.
                if (lBox != null) lBox.MousedItem = this;
            }
        }

        /// <summary>
        /// Asks every ListBoxItem among the siblings, this row included, to close its delete panel
        /// before this one starts opening.
        /// </summary>
        private void pb_delete_Click(object sender, EventArgs e)
        {
            foreach (Control c in this.Parent.Controls)
            {
                ListBoxItem lb = c as ListBoxItem;
                if (lb != null)
                {
                    lb.CloseDelete();
                }
            }

            this.ShowActions = false;
            this.opening = true;
            this.p_functions.Visible = false;
            // Restarts the animation from 0 in the opening direction. The actions are hidden
            // because the panel will no longer be 0 wide.
            animationState = 0;
            t_animation.Enabled = true;
        }

        private void t_animation_Tick(object sender, EventArgs e)
        {
            // Worked example with a 10 ms interval: after 5 ticks the state is 50, so the width is
            // 112*50/200 = 28 while opening, or 112-28 = 84 while closing. On tick 20 the state
            // reaches 200 and the timer stops.
            this.animationState += t_animation.Interval;
            if (this.animationState >= openingSpeed)
            {
                this.animationState = openingSpeed;
                t_animation.Enabled = false;
            }
            if (this.opening)
                this.p_delete.Width = 112 * this.animationState / openingSpeed;
            else
                this.p_delete.Width = 112 - 112 * this.animationState / openingSpeed;
            // Once fully closed, the actions reappear only if the list still reports this row as
            // hovered.
            if (this.p_delete.Width == 0)
            {
                ListBox lBox = this.Parent.Parent.Parent as ListBox;
                if (lBox != null) this.ShowActions = lBox.MousedItem == this;
            }

            this.Invalidate();
        }

        private void p_delete_Resize(object sender, EventArgs e)
        {
            // Confirm and cancel each take half the panel width. For example, a width of 28 gives
            // 14 each, and the full 112 gives 56 each.
            this.pb_redDelete.Width = this.pb_cancel.Width = this.p_delete.Width / 2;
        }

        private void pb_cancel_Click(object sender, EventArgs e)
        {
            this.CloseDelete();
        }

        public void CloseDelete()
        {
            // Closing starts only from the fully open, idle state; calls made while closed or
            // still animating do nothing.
            if (this.p_delete.Width == 112 && !this.t_animation.Enabled)
            {
                this.opening = false;
                this.p_functions.Visible = false;
                this.animationState = 0;
                t_animation.Enabled = true;
            }
        }
        /// <summary>
        /// Confirmed delete. It unassigns the type from every face that uses it, invalidates those
        /// faces, removes the type from the list, rebuilds the model and restores the selection.
        /// Empty types are ignored.
        /// </summary>
        private void pb_redDelete_Click(object sender, EventArgs e)
        {
            if (InfillType.Name.StartsWith("---"))
                return;

            List<WireframeElement> elems = new List<WireframeElement>();
            // The face selection is copied before the model rebuild so that SelectElements can
            // restore it at the end.
            elems.AddRange(this.MainForm.selectTool.SelectedFaces);

            List<WireframeFace> faces = this.Framework3D.ListElement(this.InfillType);
            // Passing null as the new type detaches every face listed for this type.
            this.Framework3D.ReassignInfillType(null, faces);

            // Each face, its edges and its vertices are marked invalid so the
            // UpdateWireframeModelObject call below processes them.
            foreach (WireframeFace face in faces)
            {
                face.InvalidateModelObject(false);
                face.InvalidateGeometry(false);
                face.InvalidateGraphElement();
                foreach (WireframeEdge edge in face.Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGraphElement();
                }
                foreach (WireframeVertex vertex in face.Verts)
                {
                    vertex.InvalidateModelObject();
                    vertex.InvalidateGraphElement();
                    // In built-up buildings, the vertical edges meeting at the face's vertices are
                    // invalidated as well.
                    if (Framework3D.BuildingType == BuildingTypeEnum.EBuiltUp)
                    {
                        foreach (var vertexEdge in vertex.Edges)
                        {
                            if (vertexEdge.IsVertical)
                            {
                                vertexEdge.InvalidateModelObject();
                                vertexEdge.InvalidateGraphElement();
                            }
                        }
                    }
                }
            }

            // The type is removed from the collection returned by Peek() on MainForm.InfillTypes,
            // then errors are cleared and the model is rebuilt.
            this.MainForm.InfillTypes.Peek().Remove(this.InfillType);
            this.MainForm.clearErrors();
            this.Framework3D.UpdateWireframeModelObject(new M_NoError());
            this.MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
            this.MainForm.OnWireframeChanged();
            this.MainForm.SelectElements(elems);
            this.MainForm.updateInfillSymbolDisplay();
        }

        private void p_main_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left) {
                ListBox lBox = this.Parent.Parent.Parent as ListBox;
                if (lBox != null)
                {
                    // Only a left-button press selects. The Ctrl and Shift states are passed to
                    // the list, and focus moves to the list's parent.
                    lBox.SelectItem(this, !lBox.MultiSelection || !this.selected || e.Button == MouseButtons.Right, ModifierKeys.HasFlag(Keys.Control), ModifierKeys.HasFlag(Keys.Shift));
                    lBox.Parent.Focus();
                }
            }
        }

        private void mouse_Click(object sender, EventArgs e) {
            ListBox lBox = this.Parent.Parent.Parent as ListBox;
            if(lBox != null) {
                // Click on the layout table: unlike MouseDown, Shift is always passed as false
                // here.
                lBox.SelectItem(this, !lBox.MultiSelection || !this.selected, ModifierKeys.HasFlag(Keys.Control), false);
                lBox.Parent.Focus();
            }
        }

        private void cb_check_CheckedChanged(object sender, EventArgs e) {
            ListBox lBox = this.Parent.Parent.Parent as ListBox;
            if(lBox != null) {
                // Any check change makes the list recompute checkbox visibility.
                lBox.UpdateCheckVisibility(false);
            }
        }

        private void bt_apply_Click(object sender, EventArgs e)
        {
            ApplyTypeOnSelection();
        }

        /// <summary>
        /// Applies the type to the selected faces, or, if no faces are selected, to the selected
        /// add-on infills; with neither selected, nothing happens. An unused type gets its model
        /// object built first. A failed apply shows a warning, but the refresh still runs.
        /// </summary>
        public void ApplyTypeOnSelection() {
            List<WireframeFace> faces = MainForm.selectTool.SelectedFaces;
            if (faces.Count() > 0)
            {
                if (!InfillType.IsUsed)
                {
                    InfillType.UpdateModelObject(Framework3D.CFramework);
                }

                if (!Framework3D.ApplyInfillType(InfillType, faces))
                {
                    H_Translate translate = new H_Translate("FRMW3D");
                    string msg = translate.Get(434, "__The infill type could not be applyed for some face.");
                    string caption = translate.Get(435, "__Apply infill type");
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                foreach (WireframeFace face in faces)
                {
                    // Every target face gets ForceEqualSash set before it is invalidated.
                    face.ForceEqualSash = true;
                    face.InvalidateModelObject(false);
                    face.InvalidateGeometry(false);
                    face.InvalidateGraphElement();
                    if (face != null)
                    {
                        foreach (WireframeEdge edge in face.Edges)
                        {
                            edge.InvalidateModelObject();
                            edge.InvalidateGraphElement();
                        }
                        foreach (WireframeVertex vertex in face.Verts)
                        {
                            vertex.InvalidateModelObject();
                            vertex.InvalidateGraphElement();
                            if (Framework3D.BuildingType == BuildingTypeEnum.EBuiltUp)
                            {
                                foreach(var vertexEdge in vertex.Edges)
                                {
                                    if (vertexEdge.IsVertical)
                                    {
                                        vertexEdge.InvalidateModelObject();
                                        vertexEdge.InvalidateGraphElement();
                                    }
                                }
                            }
                        }
                    }
                }

                // The selection is copied after the apply and restored once the model has been
                // rebuilt.
                List<WireframeElement> elems = new List<WireframeElement>();
                elems.AddRange(this.MainForm.selectTool.SelectedFaces);
                this.MainForm.selectTool.DeselectAll();
                this.MainForm.clearErrors();

                // Infill grids covering the faces are invalidated before the model rebuild.
                // Afterwards all rows in the infill form are invalidated so they revalidate.
                Framework3D.Wireframe.InvalidateInfillGridsCoveringFaces();
                Framework3D.UpdateWireframeModelObject(new M_NoError());
                MainForm.TPFormInfill.InvalidateItems();
                this.MainForm.OnWireframeChanged();
                this.MainForm.SelectElements(elems);
                this.MainForm.updateInfillSymbolDisplay();

                // The status icons are refreshed after the rebuild, with the same priority rule as
                // ValidateItem.
                this.pb_error.Visible = InfillType.Errors.Count > 0;
                this.pb_warning.Visible = InfillType.Errors.Count == 0 && InfillType.Errors.WarningCount > 0;
                this.pb_icon.Visible = !this.pb_error.Visible && !this.pb_warning.Visible;
            }
            else
            {
                // The add-on path does less: it invalidates no elements one by one and no infill
                // form items.
                List<WireframeAddonInfill> addonElems = MainForm.selectTool.SelectedAddonInfills;
                if (addonElems.Count() > 0)
                {
                    if (!InfillType.IsUsed)
                    {
                        InfillType.UpdateModelObject(Framework3D.CFramework);
                    }

                    if (!Framework3D.ApplyAddonInfillType(InfillType, addonElems))
                    {
                        H_Translate translate = new H_Translate("FRMW3D");
                        string msg = translate.Get(434, "__The infill type could not be applyed for some face.");
                        string caption = translate.Get(435, "__Apply infill type");
                        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    this.MainForm.selectTool.DeselectAll();
                    Framework3D.UpdateWireframeModelObject(new M_NoError());
                    this.MainForm.OnWireframeChanged();
                    this.MainForm.SelectElements(addonElems);
                }
            }
        }

        private void bt_edit_Click(object sender, EventArgs e)
        {
            // BeginInvoke posts the edit to the message queue, so it runs after the current click
            // or double-click handler has returned.
            this.BeginInvoke(new ClickDelegate(safe_bt_edit_Click), new object[] { sender, e});
        }
        private void safe_bt_edit_Click(object sender, EventArgs e)
        {
            SafeEdit();
        }

        /// <summary>
        /// Edits the type and, if the edit is accepted, rebuilds every face that uses it. Returns
        /// false for the empty type and for a rejected edit. When creatingVariant is true, a
        /// rejected edit also removes the type from the infill form.
        /// </summary>
        public bool SafeEdit(bool creatingVariant = false) {
            if (InfillType.Name.StartsWith("---"))
                return false;

            ListBox lBox = this.Parent.Parent.Parent as ListBox;
            if (lBox != null)
            {
                lBox.SelectObjectItem(InfillType, true);
                lBox.Parent.Focus();
            }

            List<WireframeElement> elems = new List<WireframeElement>();
            elems.AddRange(MainForm.selectTool.SelectedFaces);

            // The faces, ID code and sub type are captured before editing so that changes can be
            // detected afterwards.
            List<WireframeFace> replace_infill_walls = Framework3D.ListElement(InfillType);
            string id_code = InfillType.IDcode;
            int sub_type = InfillType.SubType;

            bool deepModified = false;

            // deepModified is set by the edit call through the ref parameter.
            bool isValid = InterfClass.syrotecInterface.Edit(Framework3D.CFramework, InfillType, ref deepModified);
            if (isValid)
            {
                this.MainForm.DisplayEditObjects();
                this.InfillType.InvalidateModelObject();
                this.InfillType.UpdateModelObject(Framework3D.CFramework);
                this.InvalidateItem();

                // A changed ID code, changed sub type or deep modification reassigns the faces
                // through the framework. Otherwise, for example when the ID code and sub type are
                // equal and deepModified is false, each face is only relinked and gets the type's
                // name.
                if (id_code != InfillType.IDcode || sub_type != InfillType.SubType || deepModified)
                    Framework3D.ReassignInfillType(InfillType, replace_infill_walls);
                else
                {
                    foreach (WireframeFace wiref in replace_infill_walls)
                    {
                        wiref.InfillType = InfillType;
                        wiref.Resource.Name = InfillType.Name;
                        wiref.LinkElementType();
                    }
                }

                for (int id = 0; id < replace_infill_walls.Count; ++id)
                {
                    replace_infill_walls[id].InvalidateModelObject(true);
                    replace_infill_walls[id].InvalidateGeometry(false);
                    replace_infill_walls[id].InvalidateGraphElement();
                    WireframeFace face = replace_infill_walls[id];
                    if (face != null)
                    {
                        foreach (WireframeEdge edge in face.Edges)
                        {
                            edge.InvalidateModelObject();
                            edge.InvalidateGraphElement();
                        }
                        foreach (WireframeVertex vertex in face.Verts)
                        {
                            vertex.InvalidateModelObject();
                            vertex.InvalidateGraphElement();
                            if (Framework3D.BuildingType == BuildingTypeEnum.EBuiltUp)
                            {
                                foreach (var vertexEdge in vertex.Edges)
                                {
                                    if (vertexEdge.IsVertical)
                                    {
                                        vertexEdge.InvalidateModelObject();
                                        vertexEdge.InvalidateGraphElement();
                                    }
                                }
                            }
                        }
                    }
                }
                // Errors from the rebuild are collected here and shown after the UI refresh, with
                // duplicates removed.
                M_Error err = new M_Error();
                Framework3D.UpdateWireframeModelObject(err);

                this.MainForm.GridDimensionTool.InvalidateViews();
                this.MainForm.selectTool.DeselectAll();
                this.MainForm.GridDimensionTool.UpdateViews(true);

                this.MainForm.OnWireframeChanged();
                
                // Undo diffs are cleared after the edit, and the undo/redo buttons are refreshed
                // to match.
                this.MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
                this.MainForm.UpdateUndoRedoButtons();

                this.MainForm.SelectElements(elems);

                this.lb_name.Text = this.InfillType.Description;
                this.lb_description.Text = this.InfillType.IDcode;
                if (this.MainForm != null && this.MainForm.TPFormInfill != null)
                {
                    this.pb_icon.Image = Resources.defaultInfill;
                }
                this.pb_error.Visible = InfillType.Errors.Count > 0;
                this.pb_warning.Visible = InfillType.Errors.Count == 0 && InfillType.Errors.WarningCount > 0;
                this.pb_icon.Visible = !this.pb_error.Visible && !this.pb_warning.Visible;

                if (err.Count > 0)
                {
                    err.RemoveDuplicateError();
                    this.MainForm.ShowErrors(err);
                }
            }
            else if (creatingVariant)
            {
                //Go back to basic item
                MainForm.TPFormInfill.RemoveItem(InfillType);
                return false;
            }

            // The row is reselected in the list again at the end, including after a rejected edit
            // that does not create a variant.
            if (lBox != null)
            {
                lBox.SelectObjectItem(InfillType, true);
                lBox.Parent.Focus();
            }

            return isValid;
        }

        private void pb_error_Click(object sender, EventArgs e)
        {
            // Shows the type's errors in a modal dialog; this handler is wired to both the error
            // and the warning icon.
            TypeReferenceErrorForm form = new TypeReferenceErrorForm();
            form.Errors = InfillType.Errors;
            form.ShowDialog();
        }
        /// <summary>
        /// Changes delete icon colour when the state of the button changes
        /// </summary>
        private void pb_delete_EnabledChanged(object sender, EventArgs e)
        {
            if (pb_delete.Enabled)
            {
                pb_delete.Image = Resources.Trash_24;
            }
            else
            {
                pb_delete.Image = Resources.Trash_g_24;
            }
        }
        /// <summary>
        /// Changes edit icon colour when the state of the button changes
        /// </summary>
        private void bt_edit_EnabledChanged(object sender, EventArgs e)
        {
            if (bt_edit.Enabled)
            {
                bt_edit.Image = Resources.Edit_File_24;
            }
            else
            {
                bt_edit.Image = Resources.Edit_File_g_24;
            }
        }

        private void p_linked_Click(object sender, EventArgs e)
        {
            SelectAllSameType();
        }

        /// <summary>
        /// In Infill mode, selects the faces of this type whose ParentFace is the current face. In
        /// AddonInfill mode, selects every add-on of this type. Any other mode does nothing.
        /// </summary>
        public void SelectAllSameType() {
            if (MainForm.SelectionMode == SelectionMode.Infill)
            {
                List<WireframeFace> list = Framework3D.ListElement(InfillType).Where(elem => elem.ParentFace == MainForm.CurrentFace).ToList();
                MainForm.ClearSelection();
                MainForm.SelectElements(list);
                MainForm.panel_3D1.Invalidate();
            }
            else if (MainForm.SelectionMode == SelectionMode.AddonInfill)
            {
                List<WireframeAddonInfill> list = Framework3D.ListAddonsOfType(InfillType);
                MainForm.ClearSelection();
                MainForm.SelectElements(list);
                MainForm.panel_3D1.Invalidate();
            }
        }

        internal void UpdateLinkedIcon()
        {
            // Refreshes only the link icon. A null type leaves the icon as it is.
            if (InfillType != null)
                p_linked.Visible = InfillType.IsUsed;
        }
        #endregion
    }
}
