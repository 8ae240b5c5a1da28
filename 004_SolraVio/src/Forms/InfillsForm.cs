/*
 * A user control that shows the infill types of the list currently on top of the main form's
 * type-list stack. It keeps that list's selection in step with faces picked in the 3D view and
 * hosts a parameter panel for the picked face. Cut, copy and paste go through the system clipboard
 * under the "Boxit" format. A cut only takes effect when a paste follows: the pending items and
 * their source list are held until then. Push and Pop change which list is shown and must be
 * called in pairs. Names starting with "---" mark the default type, which copy, cut and editing
 * skip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Kernel.dotnet.Wireframe;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Presentation.Winforms.Translation;
using SolraVio.Tools;
using Framework3D.VirtualDatabase;
using Presentation.Winforms;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe.Internals;

namespace SolraVio.Forms
{
    /// <summary>
    /// Displays and edits one level of the infill type stack; every list item is expected to be an
    /// InfillTypeItem, and casts throughout rely on that.
    /// </summary>
    public class InfillsForm : UserControl
    {
        // Definitions.

        private MainForm MainForm;

        private Guid m_PartSelected;
        private InfillParameterControl infillParameterControl;
        /// <summary>
        /// Raised with ClipboardType.InfillType after a copy to the type clipboard; it may be
        /// unset, so the call is null-checked.
        /// </summary>
        public Action<ClipboardType> UpdateTypeClipboardUI;

        #region ItemBuffer

        /// <summary>
        /// The list the pending cut came from, captured at cut time so a later paste removes the
        /// originals from it even if another list is on top by then.
        /// </summary>
        InfillTypeReferenceList refListToCutFrom = null;
        /// <summary>
        /// Items waiting to be moved by the next paste; copy, CopyType and copy-to-clipboard clear
        /// it, turning the next paste into a duplicate instead of a move.
        /// </summary>
        List<InfillTypeItem> toCut = new List<InfillTypeItem>();

        #endregion

        // Constructor / Destructor

        public InfillsForm(MainForm mainForm)
        {
            InitializeComponent();
            // Replaces the designer's default factory so the list creates InfillTypeItem entries.
            lb_Infills.Factory = new ListBoxItemFactory<InfillTypeItem>();

            MainForm = mainForm;
            m_PartSelected = Guid.Empty;

            // Must run after MainForm is assigned, because the parameter control is built from it.
            InitializeParametersArea(ElementTypeEnum.ETYPE_INFILL);

            // The button shows only its image; its meaning is given by a tooltip set in Translate.
            bt_SelectAllInfill.Text = "";

            H_Translate m_Translate_WN = new H_Translate("FRMW3D");
            Translate(m_Translate_WN);

            TranslationControlEvents.AddMouseTranslationEvent(this);//Normalement il faut le faire pour tout les User controls
        }
        /// <summary>
        /// Refreshes the items first, then repaints the list control itself.
        /// </summary>
        public void InvalidateItems()
        {
            lb_Infills.InalidateItems();
            lb_Infills.Invalidate();
        }
        /// <summary>
        /// Makes the given list the new top of the main form's stack and shows it; pair with Pop to
        /// return to the previous list.
        /// </summary>
        public void Push(InfillTypeReferenceList infilltypes)
        {
            MainForm.InfillTypes.Push(infilltypes);
            lb_Infills.Objects = MainForm.InfillTypes.Peek();
            InvalidateItems();
        }
        /// <summary>
        /// Drops the top list and shows the one beneath it, which must exist because Peek is called
        /// right after.
        /// </summary>
        public void Pop()
        {
            MainForm.InfillTypes.Pop();
            lb_Infills.Objects = MainForm.InfillTypes.Peek();
            InvalidateItems();
        }
        /// <summary>
        /// Pushes the framework's own type list as the displayed level, so each call adds another
        /// level to the stack.
        /// </summary>
        public void InitDialog()
        {
            Push(Framework3D.InfillTypes);
            bt_SelectAllInfill.Visible = true;
            infillParameterControl.InitDialog();
        }

        public Framework3D.VirtualDatabase.Framework Framework3D { get { return MainForm.Framework3D; } }

        private void ccsDataGridViewType_SelectionChanged(object sender, EventArgs e) { }

        // When an element is selected on the 3D viewer...
        public void ElementSelected(WireframeElement pElement)
        {
            // For anything that is not a face, the cast yields null, so the panel is refreshed
            // with no infill.
            infillParameterControl.Infill = pElement as WireframeFace;
            infillParameterControl.UpdateControl();

            if (pElement is WireframeFace)
            {
                WireframeFace facePtr = (WireframeFace)pElement;

                InfillTypeReferenceList infilltypes = lb_Infills.Objects as InfillTypeReferenceList;
                InfillTypeReferencePtr foundInfillType = null;

                // Linear search by name over the displayed list; the first match wins.
                foreach (InfillTypeReferencePtr i_type in infilltypes)
                {
                    if (i_type.Name == facePtr.InfillTypeName)
                    {
                        foundInfillType = i_type;
                        break;
                    }
                }

                // When no type matches the face's type name, the current list selection is left
                // unchanged.
                if (foundInfillType != null)
                {
                    lb_Infills.SelectObjectItem(foundInfillType, true);
                    lb_Infills.FocusOnItem(foundInfillType);
                }
                
            }
        }
        public void ElementDeselected(WireframeElement pElement) { infillParameterControl.UpdateControl(); }

        /// <summary>
        /// Returns the picture for an index: a valid index gives its image, -1 falls back to image
        /// 0, and anything else gives null. With 30 images, 29 returns the last one and 30 returns
        /// null.
        /// </summary>
        public Image getInfillPictoFromImageList(int pictoNumber)
        {
            if (pictoNumber >= 0 && pictoNumber < il_pictosInfill.Images.Count)
            {
                return il_pictosInfill.Images[pictoNumber];
            }
            else if (pictoNumber == -1)
            {
                return il_pictosInfill.Images[0];
            }
            return null;
        }
        internal void InitializeParametersArea(ElementTypeEnum eType)
        {
            // Each call builds a new parameter control and adds it to the panel.
            infillParameterControl = new InfillParameterControl(MainForm);
            infillParameterControl.Dock = DockStyle.Fill;
            p_parameters.Controls.Add(infillParameterControl);

        }

        #region clipboard tools

        private void buttonSelectAllType_Click(object sender, EventArgs e)
        {
            SelectAllType();
        }

        private void SelectAllType()
        {
            // Only the first selected item decides which type is selected in the 3D view.
            if (lb_Infills.SelectedItem.Count > 0)
            {
                InfillTypeItem infillItem = lb_Infills.SelectedItem[0] as InfillTypeItem;
                if (infillItem != null && infillItem.InfillType != null)
                    SelectAll(infillItem.InfillType);

                // The tool is notified and the 3D panel focused even when the first item had no
                // type.
                MainForm.selectTool.OnApplyed();

                MainForm.panel_3D1.Focus();
            }
        }

        internal void SelectAll(InfillTypeReferencePtr iType)
        {
            HashSet<WireframeFace> tmpHashSet;

            // When the current covering face lies in an infill grid, the search covers only that
            // grid group's faces; otherwise it covers every root face of the wireframe.
            if (MainForm.GridDimensionTool.SelectedCoveringFace.IsIntoInfillGrid())
            {
                tmpHashSet = new HashSet<WireframeFace>((MainForm.GridDimensionTool.OperationGroup as WireframeInfillGroup).Faces);
            }
            else
            {
                tmpHashSet = new HashSet<WireframeFace>(MainForm.Framework3D.Wireframe.RootFaces);
            }

            // The 3D selection is replaced, not extended.
            MainForm.selectTool.DeselectAll();

            List<GraphElement> graphElements = new List<GraphElement>();

            foreach (var face in tmpHashSet)
            {
                // Faces with no type count only when the requested type is the default ("---"
                // prefix).
                if (face.InfillType == null)
                {
                    if (iType.Name.StartsWith("---"))
                        graphElements.Add(face.SceneInfill);
                    continue;
                }

                if (face.InfillType.Name == iType.Name)
                    graphElements.Add(face.SceneInfill);
            }

            MainForm.selectTool.Select(graphElements);
        }

        //! Event raised when a copy command is emitted.
        public void tsmi_copy_Click(object sender, EventArgs e)
        {
            // A copy cancels any pending cut, so the next paste duplicates instead of moving.
            toCut.Clear();
            List<IClippable> typesToCopy = new List<IClippable>();

            foreach (ListBoxItem item in lb_Infills.SelectedItem)
            {
                if (!((InfillTypeItem)item).InfillType.Name.StartsWith("---"))
                    typesToCopy.Add(((InfillTypeItem)item).InfillType);
            }

            // When only default types are selected, nothing is written and the clipboard keeps its
            // earlier content.
            if (typesToCopy.Count > 0)
                Clipboard.SetData("Boxit", new ClipboardBuffer(typesToCopy));//Copie dans le presse papier les types des infills 
        }

        public void CopyType(InfillTypeReferencePtr itemType)
        {
            toCut.Clear();
            Clipboard.SetData("Boxit", new ClipboardBuffer(itemType));
        }

        /// <summary>
        /// Inserts the clipboard's types at index, clamped to at least 1 so position 0 is never
        /// taken by pasted items. Walking the buffer backwards and inserting each at the same index
        /// keeps their order: buffer A,B at index 3 inserts B at 3, then A at 3, pushing B to 4.
        /// </summary>
        private void appendAt(int index)
        {
            index = Math.Max(1, index);
            ClipboardBuffer buffer = (ClipboardBuffer)Clipboard.GetData("Boxit");

            List<IClippable> clippables = (List<IClippable>)buffer;

            for (int i = clippables.Count - 1; i >= 0; i--)
            {
                if (clippables[i] is InfillTypeReferencePtr)
                {
                    InfillTypeReferencePtr itemClone = (InfillTypeReferencePtr)clippables[i];
                    itemClone.IsUsed = false; //we don't want paste type to be uneditable (so no link to a building)
                    // After a cut the name is kept, because the original will be removed by
                    // PasteEvent; otherwise the copy gets a free _N suffix.
                    if (toCut.Count == 0)
                        MakeTypeNameUnique(itemClone);//add a id after name for the current type

                    itemClone.UpdateModelObject(Framework3D.CFramework);
                    MainForm.InfillTypes.Peek().Insert(index, itemClone);
                    lb_Infills.SelectObjectItem(itemClone, true);
                    lb_Infills.FocusOnItem(itemClone);
                    lb_Infills.Parent.Focus();
                }
            }

            // Completes a pending cut once the items are in place.
            PasteEvent();
        }

        public void tsmi_appendBuffer_Click(object sender, EventArgs e)
        {
            AppendBuffer();
        }

        /// <summary>
        /// Pastes just after the last selected item, or at the end when nothing is selected.
        /// </summary>
        public void AppendBuffer()
        {
            if (Clipboard.ContainsData("Boxit"))//If the buffer contains a type
            {
                int index = -1;
                foreach (InfillTypeItem item in lb_Infills.SelectedItem)
                {
                    InfillTypeItem type = item;
                    // Index is one past the highest selected position: items at 2 and 5 give 6.
                    index = Math.Max(MainForm.InfillTypes.Peek().IndexOf(type.InfillType) + 1, index);
                }
                if (index < 0)
                    index = MainForm.InfillTypes.Peek().Count;
                appendAt(index);
                InvalidateItems();
            }
        }

        public void tsmi_appendBufferEnd_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsData("Boxit"))
            {
                // Pastes after the last item regardless of selection.
                int index = MainForm.InfillTypes.Peek().Count;
                appendAt(index);
            }
        }

        public void tsmi_Cut_Click(object sender, EventArgs e)
        {
            toCut.Clear(); //clear toCut List to remove risk of multiple removal.
            List<IClippable> toCopy = new List<IClippable>();
            foreach (ListBoxItem item in lb_Infills.SelectedItem)
            {
                if (!((InfillTypeItem)item).InfillType.Name.StartsWith("---"))
                {
                    toCut.Add((InfillTypeItem)item);
                    toCopy.Add(((InfillTypeItem)item).InfillType);
                }
            }
            // The source list is recorded even when nothing was cut, and only used while toCut is
            // non-empty.
            refListToCutFrom = MainForm.InfillTypes.Peek();
            if (toCopy.Count > 0)
                Clipboard.SetData("Boxit", new ClipboardBuffer(toCopy));
        }

        /// <summary>
        /// Finishes a move by removing the cut originals from their source list.
        /// </summary>
        private void PasteEvent()
        {
            if (toCut.Count > 0)
            {
                // Undo/redo history is discarded before the originals are removed.
                MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
                foreach (InfillTypeItem item in toCut)
                {
                    refListToCutFrom.Remove(item.InfillType);
                }
                toCut.Clear();
                // Clears the clipboard so the moved types cannot be pasted a second time.
                Clipboard.Clear();
            }

        }

        #endregion clipboard tools

        /// <summary>
        /// Replaces the designer texts using numbered entries; the tooltips pass fallback text for
        /// missing entries.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            tsmi_cut.Text = aTranslation.Get(tsmi_cut, 376);
            tsmi_copy.Text = aTranslation.Get(tsmi_copy, 138);
            tsmi_paste.Text = aTranslation.Get(tsmi_paste, 255);
            tsmi_copyToClipboard.Text = aTranslation.Get(tsmi_copyToClipboard, 556);
            lb_parameters.Text = aTranslation.Get(lb_parameters, 6);
            tt_tooltip.SetToolTip(pbtnDelete, aTranslation.Get(392, "__Delete selected infills"));
            tt_tooltip.SetToolTip(bt_SelectAllInfill, aTranslation.Get(393, "__Select all infills with this type"));
        }

        /// <summary>
        /// Each new item gets the main form and the shared item context menu.
        /// </summary>
        private void lb_Infills_ItemInitialized(object sender, EventArgs e)
        {
            if (sender is InfillTypeItem item)
            {
                item.MainForm = MainForm;
                item.ContextMenuStrip = lb_Infills.ItemContextMenuStrip;
            }
        }

        private void lb_Infills_AddItemClick(object sender, EventArgs e)
        {

            InfillTypeReferencePtr itemType = new InfillTypeReferencePtr();

            bool isItemCreated = false;

            // The new type is added only when the editor returns true.
            if (global::Framework3D.SyrotecInterface.InterfClass.syrotecInterface.Edit(Framework3D.CFramework, itemType, ref isItemCreated))
            {
                lb_Infills_AddItem(itemType);
            }
        }

        /// <summary>
        /// Refreshes the type's model object, then inserts it just after the last selected item, or
        /// at the end, never before index 1.
        /// </summary>
        private void lb_Infills_AddItem(InfillTypeReferencePtr infillType)
        {
            infillType.InvalidateModelObject();
            infillType.UpdateModelObject(Framework3D.CFramework);

            int newIndex = -1;
            foreach (InfillTypeItem item in lb_Infills.SelectedItem)
            {
                InfillTypeItem type = item;
                newIndex = Math.Max(MainForm.InfillTypes.Peek().IndexOf(type.InfillType) + 1, newIndex);
            }
            if (newIndex < 0)
                newIndex = MainForm.InfillTypes.Peek().Count;
            newIndex = Math.Max(1, newIndex);
            MainForm.InfillTypes.Peek().Insert(newIndex, infillType);
        }

        /// <summary>
        /// Enables menu entries from the current selection and clipboard content each time the menu
        /// opens.
        /// </summary>
        private void cms_menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainForm.CheckContextMenuStrip(this, cms_menu, null);

            tsmi_copy.Enabled = lb_Infills.SelectedItem.Count > 0; // >= 1
            tsmi_cut.Enabled = tsmi_copy.Enabled;
            // Paste is enabled when either the "Boxit" or the "ListBoxit" format is present.
            tsmi_paste.Enabled = Clipboard.ContainsData("Boxit") || Clipboard.ContainsData("ListBoxit");

            bool showTUClipboard = true;
            // Copy-to-clipboard is disabled only when the single selected item is a default type;
            // a multiple selection keeps it enabled.
            if (lb_Infills.SelectedItem.Count == 1)
            {
                foreach (ListBoxItem item in lb_Infills.SelectedItem)
                    if (((InfillTypeItem)item).InfillType.Name.StartsWith("---"))
                        showTUClipboard = false;
            }
            tsmi_copyToClipboard.Enabled = tsmi_copy.Enabled & showTUClipboard;
        }

        /// <summary>
        /// Deletes the 3D selection, then unchecks the radio-style button so it does not stay
        /// pressed.
        /// </summary>
        private void pbtnDelete_Click(object sender, EventArgs e)
        {
            MainForm.selectTool.DeleteSelected();
            pbtnDelete.Checked = false;
        }

        /// <summary>
        /// Collects PtrName of every displayed item, not only the selected ones.
        /// </summary>
        protected List<string> GetAllTypesNames()
        {
            List<string> namesList = new List<string>();

            foreach (ListBoxItem item in lb_Infills.ListBoxItems)
            {
                namesList.Add(((InfillTypeItem)item).InfillType.PtrName);
            }

            return namesList;
        }

        /// <summary>
        /// Leaves a free name as is. Otherwise it strips a trailing "_" plus digits, then appends
        /// the smallest unused _i with i ≥ 1. With existing names {Win_1, Win_2}, "Win_2" becomes
        /// base "Win", then Win_1 and Win_2 are taken, giving "Win_3".
        /// </summary>
        protected void MakeTypeNameUnique(InfillTypeReferencePtr typePtr)
        {
            string name = typePtr.PtrName;
            var typeNames = new HashSet<string>(this.GetAllTypesNames());
            if (!typeNames.Contains(name))
                return;

            //Check if name already ends with _XX where XX is a number
            string pattern = @"_\d*$"; //match an _ followed by any number of digits before the end of the string
            Regex regex = new Regex(pattern);
            Match match = regex.Match(name);
            if (match.Success)  //If ends with _XX we remove it
            {
                name = name.Substring(0, name.Length - match.Length);
            }


            int i = 1;
            for (; typeNames.Contains(name+"_" + i); i++)
            {
                //do nothing, just increment i. We're just looking for an unused suffix, # part not important unless the "_Name" is available
            }
            typePtr.PtrName = name + "_" + i;//the not-used suffix is added to our name
        }

        /// <summary>
        /// Refreshes the linked icon on every displayed item.
        /// </summary>
        internal void UpdateAllLinkedIcons()
        {
            foreach (ListBoxItem item in lb_Infills.ListBoxItems)
                ((InfillTypeItem)item).UpdateLinkedIcon();
        }

        internal void DeselectAll()
        {
            lb_Infills.DeselectAll();
        }

        /// <summary>
        /// Acts only on selected items that hold this exact reference: it selects its faces, then
        /// edits it.
        /// </summary>
        public void SelectAllAndEdit(InfillTypeReferencePtr itemType)
        {
            for (int i = 0; i < lb_Infills.SelectedItem.Count; i++) 
            {
                if (((InfillTypeItem)lb_Infills.SelectedItem[i]).InfillType == itemType)
                {
                    ((InfillTypeItem)lb_Infills.SelectedItem[i]).SelectAllSameType();
                    ((InfillTypeItem)lb_Infills.SelectedItem[i]).SafeEdit(false);
                }
            }
        }

        /// <summary>
        /// Edits each selected non-default type and applies it to the selection. The apply is
        /// skipped only when a variant was being created and the edit was not accepted.
        /// </summary>
        public void EditAndApplyForSelection(bool creatingVariant = false)
        {
            for (int i = 0; i < lb_Infills.SelectedItem.Count; i++)
            {
                if (!((InfillTypeItem)lb_Infills.SelectedItem[i]).InfillType.Name.StartsWith("---")) //don't change the default type.
                {
                    var edited = ((InfillTypeItem)lb_Infills.SelectedItem[i]).SafeEdit(creatingVariant);
                    if (!(!edited && creatingVariant))
                        ((InfillTypeItem)lb_Infills.SelectedItem[i]).ApplyTypeOnSelection();
                }
            }
        }

        /// <summary>
        /// Removes the reference from the list currently on top of the stack.
        /// </summary>
        public void RemoveItem(InfillTypeReferencePtr item)
        {
            MainForm.InfillTypes.Peek().Remove(item);
        }

        private void tsmi_copyToClipboard_Click(object sender, EventArgs e)
        {
            toCut.Clear();//<- clear buffer list buffer
            // A temporary list used only to fill the type clipboard. It is emptied with
            // ClearWithoutDelete before Release because its entries are still held by the
            // displayed list.
            var clipboardBuffer = InfillTypeReferenceList.Create();
            foreach (ListBoxItem item in lb_Infills.SelectedItem)
            {
                if (!((InfillTypeItem)item).InfillType.Name.StartsWith("---"))
                    clipboardBuffer.Add(((InfillTypeItem)item).InfillType);
            }
            clipboardBuffer.CopyTypeClipboard();
            clipboardBuffer.ClearWithoutDelete();
            clipboardBuffer.Release();

            UpdateTypeClipboardUI?.Invoke(ClipboardType.InfillType);
        }

        /// <summary>
        /// Copies each type, except one named exactly "---", through the top list's
        /// CopyClipboard/PasteClipboard pair and inserts the pasted result as a new item.
        /// </summary>
        public void lb_Infills_AddMultipleItems(InfillTypeReferenceList infillTypeList)
        {
            foreach (InfillTypeReferencePtr infillType in infillTypeList)
            {
                if (infillType.Name != "---")//<- Check if TU as known identifier 
                {
                    MainForm.InfillTypes.Peek().CopyClipboard(infillType);
                    lb_Infills_AddItem(MainForm.InfillTypes.Peek().PasteClipboard());
                }
            }
        }

        #region Designer

        /// <summary>
        /// Container for the menu, image lists and tooltip; disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip cms_menu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_copy;
        private System.Windows.Forms.ToolStripMenuItem tsmi_paste;
        private System.Windows.Forms.Panel p_parameters;
        private System.Windows.Forms.ImageList il_icons;
        private Presentation.Winforms.ListBox lb_Infills;
        private System.Windows.Forms.Button bt_SelectAllInfill;
        private System.Windows.Forms.Label lb_parameters;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList il_pictosInfill;
        private System.Windows.Forms.RadioButton pbtnDelete;
        private System.Windows.Forms.ToolTip tt_tooltip;
        private System.Windows.Forms.ToolStripMenuItem tsmi_cut;
        private System.Windows.Forms.ToolStripMenuItem tsmi_copyToClipboard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it also binds Ctrl+X, Ctrl+C and Ctrl+V to cut, copy and
        /// paste-after-selection, and hooks up the list's item and add-button events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Presentation.Winforms.ListBoxItemFactory<Presentation.Winforms.ListBoxItemDefault> listBoxItemFactory1 = new Presentation.Winforms.ListBoxItemFactory<Presentation.Winforms.ListBoxItemDefault>();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfillsForm));
            this.cms_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.lb_Infills = new Presentation.Winforms.ListBox();
            this.p_parameters = new System.Windows.Forms.Panel();
            this.il_icons = new System.Windows.Forms.ImageList(this.components);
            this.lb_parameters = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbtnDelete = new System.Windows.Forms.RadioButton();
            this.bt_SelectAllInfill = new System.Windows.Forms.Button();
            this.il_pictosInfill = new System.Windows.Forms.ImageList(this.components);
            this.tt_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.tsmi_copyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_menu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cms_menu
            // 
            this.cms_menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_cut,
            this.tsmi_copy,
            this.tsmi_paste,
            this.tsmi_copyToClipboard});
            this.cms_menu.Name = "cms_menu";
            this.cms_menu.Size = new System.Drawing.Size(181, 114);
            this.cms_menu.Opening += new System.ComponentModel.CancelEventHandler(this.cms_menu_Opening);
            // 
            // tsmi_cut
            // 
            this.tsmi_cut.Name = "tsmi_cut";
            this.tsmi_cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsmi_cut.Size = new System.Drawing.Size(180, 22);
            this.tsmi_cut.Text = "Cut";
            this.tsmi_cut.Click += new System.EventHandler(this.tsmi_Cut_Click);
            // 
            // tsmi_copy
            // 
            this.tsmi_copy.Name = "tsmi_copy";
            this.tsmi_copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmi_copy.Size = new System.Drawing.Size(180, 22);
            this.tsmi_copy.Text = "Copy";
            this.tsmi_copy.Click += new System.EventHandler(this.tsmi_copy_Click);
            // 
            // tsmi_paste
            // 
            this.tsmi_paste.Name = "tsmi_paste";
            this.tsmi_paste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmi_paste.Size = new System.Drawing.Size(180, 22);
            this.tsmi_paste.Text = "Paste";
            this.tsmi_paste.Click += new System.EventHandler(this.tsmi_appendBuffer_Click);
            // 
            // tsmi_copyToClipboard
            // 
            this.tsmi_copyToClipboard.Name = "tsmi_copyToClipboard";
            this.tsmi_copyToClipboard.Size = new System.Drawing.Size(169, 22);
            this.tsmi_copyToClipboard.Text = "Copy to clipboard";
            this.tsmi_copyToClipboard.Click += new System.EventHandler(this.tsmi_copyToClipboard_Click);
            // 
            // lb_Infills
            // 
            this.lb_Infills.AddButtonVisible = true;
            this.lb_Infills.AutoSize = true;
            this.lb_Infills.BackColor = System.Drawing.SystemColors.Window;
            this.lb_Infills.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Infills.CheckBoxVisible = false;
            this.lb_Infills.ContextMenuStrip = this.cms_menu;
            this.lb_Infills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Infills.Factory = listBoxItemFactory1;
            this.lb_Infills.ItemContextMenuStrip = this.cms_menu;
            this.lb_Infills.Location = new System.Drawing.Point(0, 44);
            this.lb_Infills.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Infills.MousedItem = null;
            this.lb_Infills.MultiSelection = true;
            this.lb_Infills.Name = "lb_Infills";
            this.lb_Infills.Objects = null;
            this.lb_Infills.Size = new System.Drawing.Size(170, 457);
            this.lb_Infills.TabIndex = 24;
            this.lb_Infills.ItemInitialized += new System.EventHandler(this.lb_Infills_ItemInitialized);
            this.lb_Infills.AddItemClick += new System.EventHandler(this.lb_Infills_AddItemClick);
            // 
            // p_parameters
            // 
            this.p_parameters.AutoSize = true;
            this.p_parameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_parameters.Location = new System.Drawing.Point(0, 501);
            this.p_parameters.MinimumSize = new System.Drawing.Size(0, 98);
            this.p_parameters.Name = "p_parameters";
            this.p_parameters.Size = new System.Drawing.Size(170, 98);
            this.p_parameters.TabIndex = 20;
            // 
            // il_icons
            // 
            this.il_icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_icons.ImageStream")));
            this.il_icons.TransparentColor = System.Drawing.Color.Transparent;
            this.il_icons.Images.SetKeyName(0, "SelectAllEdge.png");
            this.il_icons.Images.SetKeyName(1, "SelectAllInfill.png");
            this.il_icons.Images.SetKeyName(2, "SelectAllNode.png");
            // 
            // lb_parameters
            // 
            this.lb_parameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_parameters.BackColor = System.Drawing.Color.Transparent;
            this.lb_parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_parameters.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_parameters.Location = new System.Drawing.Point(3, 9);
            this.lb_parameters.Name = "lb_parameters";
            this.lb_parameters.Size = new System.Drawing.Size(89, 32);
            this.lb_parameters.TabIndex = 29;
            this.lb_parameters.Text = "_Infills";
            this.lb_parameters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbtnDelete);
            this.panel1.Controls.Add(this.bt_SelectAllInfill);
            this.panel1.Controls.Add(this.lb_parameters);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 60);
            this.panel1.TabIndex = 31;
            // 
            // pbtnDelete
            // 
            this.pbtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtnDelete.Appearance = System.Windows.Forms.Appearance.Button;
            this.pbtnDelete.FlatAppearance.BorderSize = 0;
            this.pbtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbtnDelete.Image = global::SolraVio.Properties.Resources.Delete_32;
            this.pbtnDelete.Location = new System.Drawing.Point(98, 9);
            this.pbtnDelete.Name = "pbtnDelete";
            this.pbtnDelete.Size = new System.Drawing.Size(32, 32);
            this.pbtnDelete.TabIndex = 31;
            this.pbtnDelete.TabStop = true;
            this.pbtnDelete.UseVisualStyleBackColor = true;
            this.pbtnDelete.Click += new System.EventHandler(this.pbtnDelete_Click);
            // 
            // bt_SelectAllInfill
            // 
            this.bt_SelectAllInfill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_SelectAllInfill.FlatAppearance.BorderSize = 0;
            this.bt_SelectAllInfill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SelectAllInfill.Image = global::SolraVio.Properties.Resources.Select_All_32_Blue;
            this.bt_SelectAllInfill.Location = new System.Drawing.Point(136, 9);
            this.bt_SelectAllInfill.Name = "bt_SelectAllInfill";
            this.bt_SelectAllInfill.Size = new System.Drawing.Size(32, 32);
            this.bt_SelectAllInfill.TabIndex = 26;
            this.bt_SelectAllInfill.UseVisualStyleBackColor = true;
            this.bt_SelectAllInfill.Click += new System.EventHandler(this.buttonSelectAllType_Click);
            // 
            // il_pictosInfill
            // 
            this.il_pictosInfill.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_pictosInfill.ImageStream")));
            this.il_pictosInfill.TransparentColor = System.Drawing.Color.Transparent;
            this.il_pictosInfill.Images.SetKeyName(0, "2leaf_21.png");
            this.il_pictosInfill.Images.SetKeyName(1, "3leaf_121.png");
            this.il_pictosInfill.Images.SetKeyName(2, "3leaf_221.png");
            this.il_pictosInfill.Images.SetKeyName(3, "3leaf_321.png");
            this.il_pictosInfill.Images.SetKeyName(4, "4leaf_2112.png");
            this.il_pictosInfill.Images.SetKeyName(5, "4leaf_4321.png");
            this.il_pictosInfill.Images.SetKeyName(6, "6leaf_321123.png");
            this.il_pictosInfill.Images.SetKeyName(7, "8leaf_43211234.png");
            this.il_pictosInfill.Images.SetKeyName(8, "D_2leaf_21.png");
            this.il_pictosInfill.Images.SetKeyName(9, "D_3leaf_121.png");
            this.il_pictosInfill.Images.SetKeyName(10, "D_3leaf_321.png");
            this.il_pictosInfill.Images.SetKeyName(11, "D_4leaf_2112.png");
            this.il_pictosInfill.Images.SetKeyName(12, "D_4leaf_3211.png");
            this.il_pictosInfill.Images.SetKeyName(13, "DoorDouble_left.png");
            this.il_pictosInfill.Images.SetKeyName(14, "DoorDouble_right.png");
            this.il_pictosInfill.Images.SetKeyName(15, "DoorLeft.png");
            this.il_pictosInfill.Images.SetKeyName(16, "DoorRight.png");
            this.il_pictosInfill.Images.SetKeyName(17, "infill_casement_left.png");
            this.il_pictosInfill.Images.SetKeyName(18, "infill_casement_right.png");
            this.il_pictosInfill.Images.SetKeyName(19, "infill_casement_tilt.png");
            this.il_pictosInfill.Images.SetKeyName(20, "infill_casement_tilt_left.png");
            this.il_pictosInfill.Images.SetKeyName(21, "infill_casement_tilt_right.png");
            this.il_pictosInfill.Images.SetKeyName(22, "infill_double_casement.png");
            this.il_pictosInfill.Images.SetKeyName(23, "infill_double_casement_left.png");
            this.il_pictosInfill.Images.SetKeyName(24, "infill_double_casement_right.png");
            this.il_pictosInfill.Images.SetKeyName(25, "infill_double_casement_tilt_left.png");
            this.il_pictosInfill.Images.SetKeyName(26, "infill_double_casement_tilt_right.png");
            this.il_pictosInfill.Images.SetKeyName(27, "infill_fireexit_left.png");
            this.il_pictosInfill.Images.SetKeyName(28, "infill_fireexit_right.png");
            this.il_pictosInfill.Images.SetKeyName(29, "infill_fix.png");
            // 
            // InfillsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_Infills);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.p_parameters);
            this.Name = "InfillsForm";
            this.Size = new System.Drawing.Size(170, 599);
            this.cms_menu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
