/*
 * Shows the edge types of the list on top of the main form's edge-type stack and lets the user
 * select, edit, apply, cut, copy and paste them. Push and Pop change that stack and point the list
 * box at its new top. Selections from the 3D view flow in through ElementSelected and
 * OnSelectionChanged, which highlight the matching type and switch the apply, reverse and delete
 * buttons on or off. Cut only records the chosen items and the list they came from. Those
 * originals are removed in PasteEvent, after a later paste of the "Boxit" clipboard data.
 * Parameter editing is handed to an EdgeParameterControl hosted in p_parameters.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms.Design;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using HColorSetting;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Transactions;

namespace SolraVio.Forms
{
	public class EdgesForm : UserControl
	{
		private MainForm m_MainForm;
		private Guid					m_PartSelected;

		private EdgeParameterControl edgeParameterControl;

		/// <summary>
		/// Enable state computed by the latest OnSelectionChanged. It is reused when list items are
		/// created later, so new items match the current selection.
		/// </summary>
		bool bt_ApplyEnabled;

		/// <summary>
		/// Optional callback, raised after a copy to the shared type clipboard so other UI can
		/// refresh for ClipboardType.EdgeType.
		/// </summary>
		public Action<ClipboardType> UpdateTypeClipboardUI;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip cms_menu;
		private System.Windows.Forms.ToolStripMenuItem tsmi_copy;
		private System.Windows.Forms.ToolStripMenuItem tsmi_paste;
		private System.Windows.Forms.Panel p_parameters;
		private System.Windows.Forms.ImageList il_icons;
		private Presentation.Winforms.ListBox lb_edges;
		private System.Windows.Forms.Button bt_SelectAllEdge;
		private System.Windows.Forms.Label lb_parameters;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton pbtnDelete;
		private System.Windows.Forms.ToolTip tt_tooltips;
		private System.Windows.Forms.ToolStripMenuItem tsmi_cut;
		private System.Windows.Forms.ToolStripMenuItem tsmi_copyToClipboard;

        public EdgesForm( MainForm mainForm ) 
			:	base()
		{
			// Must run first: the factory assignment below and InitializeParametersArea both use
			// controls created here.
			InitializeComponent();

			// Setup control
			lb_edges.Factory = new ListBoxItemFactory<EdgeTypeItem>();

			m_MainForm				= mainForm;
			m_PartSelected			= Guid.Empty;
			InitializeParametersArea(ElementTypeEnum.EDGE);

			bt_SelectAllEdge.Text = "";

			// Translation
			H_Translate aTranslate = new H_Translate( "FRMW3D" );
			this.Translate(aTranslate);

            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);
        }

		public void InvalidateItems()
		{
			lb_edges.InalidateItems();
			lb_edges.Invalidate();
		}

		public void Push(EdgeTypeReferenceList edgetypes)
		{
			// The main form keeps a stack of type lists. The list box always shows the top one, so
			// Pop restores the list that was shown before the matching Push.
			m_MainForm.EdgeTypes.Push(edgetypes);

			lb_edges.Objects = m_MainForm.EdgeTypes.Peek();
			InvalidateItems();
		}

		public void Pop()
		{
			m_MainForm.EdgeTypes.Pop();

			lb_edges.Objects = m_MainForm.EdgeTypes.Peek();
			InvalidateItems();
		}

        public void InitDialog()
        {
			// Shows the framework's own edge-type list by pushing it onto the stack.
			this.Push(Framework3D.CFramework.EdgeTypes);

			bt_SelectAllEdge.Visible = true;

            edgeParameterControl.InitDialog();
        }

		public Framework3D.VirtualDatabase.Framework Framework3D { get { return m_MainForm.Framework3D; } }

		private void ccsDataGridViewType_SelectionChanged(object sender, EventArgs e)
		{

		}

		private void ccsCheckBoxRealisticView_CheckedChanged(object sender, EventArgs e)
		{
            // The selected edges are captured before the edges are invalidated and selected again
            // afterwards, so the same edges stay selected after the view change.
            List<WireframeElement> selectedElements = ListSelectedElements(ElementTypeEnum.EDGE);
            this.Framework3D.Wireframe.EdgesInvalidate();
			m_MainForm.SelectElements(selectedElements);
		}

        public bool CheckBoxRealisticEdgeViewChecked => edgeParameterControl.CheckBoxRealisticEdgeViewChecked;

        public void ElementSelected(Kernel.dotnet.Wireframe.WireframeElement pElement)
        {
            // The parameter control is refreshed for any element, but only an edge changes the
            // list highlight.
            edgeParameterControl.UpdateControl();

			WireframeEdge wE = pElement as WireframeEdge;
			if (wE != null)
			{
				EdgeTypeReferencePtr foundEdgeType = null;
				// Finds the first list entry whose Name equals the edge's EdgeTypeName. If none
				// matches, the list highlight is left unchanged.
				foreach (EdgeTypeReferencePtr eType in (System.Collections.IList)lb_edges.Objects)
				{
					if (eType.Name == wE.EdgeTypeName)
					{
						foundEdgeType = eType;
						break;
					}
				}
				if (foundEdgeType != null)
				{
					lb_edges.SelectObjectItem(foundEdgeType, true);
					lb_edges.FocusOnItem(foundEdgeType);
				}

				this.Invalidate();
			}
		}

		public void OnSelectionChanged(List<WireframeElement> elements)
		{
			// Resets to enabled on each call, so an empty selection, or any selection while the
			// frame is unlocked, turns apply, reverse and delete on.
			this.bt_ApplyEnabled = true;

			if(this.Framework3D.FrameLocked)
            {
				// While the frame is locked, one edge of any of the four listed classes is enough
				// to disable all three buttons for the whole selection.
				foreach(WireframeElement wE in elements)
                {
					WireframeEdge wEdge = wE as WireframeEdge;
					if (wEdge.EdgeClass == Kernel.dotnet.Framework.EdgeClassEnum.MANDATORY_FACET_EDGE ||
						wEdge.EdgeClass == Kernel.dotnet.Framework.EdgeClassEnum.LOGICAL_FACET_EDGE ||
						wEdge.EdgeClass == Kernel.dotnet.Framework.EdgeClassEnum.GLOBAL_BASE ||
						wEdge.EdgeClass == Kernel.dotnet.Framework.EdgeClassEnum.BASE)
					{
						bt_ApplyEnabled = false;
						break;
					}
				}

			}
			setAllButtonApply(bt_ApplyEnabled);
			edgeParameterControl.set_reverse_Enabled(bt_ApplyEnabled);
			pbtnDelete.Enabled = bt_ApplyEnabled;

			Invalidate();
		}

        public void ElementDeselected(Kernel.dotnet.Wireframe.WireframeElement pElement)
		{
            edgeParameterControl.UpdateControl();
        }

		internal void InitializeParametersArea( ElementTypeEnum eType )
		{
			// Subscribes to RealisticViewChanged so that toggling the realistic view redraws the
			// edges and keeps the selection.
			edgeParameterControl = new EdgeParameterControl(m_MainForm);
			edgeParameterControl.RealisticViewChanged += ccsCheckBoxRealisticView_CheckedChanged;
            edgeParameterControl.Dock = DockStyle.Fill;
			p_parameters.Controls.Add(edgeParameterControl);
		}

		private void buttonSelectAllType_Click(object sender, EventArgs e)
		{
			SelectAllType();			
		}

		private void SelectAllType()
		{
			// Only the first selected list item is used. OnApplyed runs whenever anything is
			// selected, even if no edges were matched.
			if(lb_edges.SelectedItem.Count > 0)
			{
				if (lb_edges.SelectedItem[0] is EdgeTypeItem item)
				{
					if (item.EdgeType != null)
					{
						this.SelectAll(item.EdgeType);
					}
				}
				m_MainForm.selectTool.OnApplyed(); //Update tooltip
			}
		}

		internal void SelectAll(EdgeTypeReferencePtr eType)
		{
			// Does nothing without a selected covering face. With one, the candidate edges are the
			// infill group's edges if that face is in an infill grid, and the wireframe's root
			// edges otherwise.
			if (m_MainForm.GridDimensionTool.SelectedCoveringFace == null)
				return;

			HashSet<WireframeEdge> listEdge;
			if (m_MainForm.GridDimensionTool.SelectedCoveringFace.IsIntoInfillGrid())
			{
				listEdge = new HashSet<WireframeEdge>(((WireframeInfillGroup)m_MainForm.GridDimensionTool.OperationGroup).Edges);
			}
			else
			{
				listEdge = new HashSet<WireframeEdge>(m_MainForm.Framework3D.Wireframe.RootEdges);
			}

			// Clears the current selection first, so only edges of the requested type end up
			// selected.
			m_MainForm.selectTool.DeselectAll();
			List<GraphElement> listEdgeToSelect = new List<GraphElement>();
			foreach (WireframeEdge anEdge in listEdge)
			{
				// An edge with no type is matched only when the requested type name starts with
				// "---". Typed edges are matched by Name.
				if (anEdge.EdgeType == null)
				{
					//Border type
					if (eType.Name.StartsWith("---"))
					{
						listEdgeToSelect.Add(anEdge.SceneEdge);
					}
				}
				else if (anEdge.EdgeType.Name == eType.Name)
				{
					listEdgeToSelect.Add(anEdge.SceneEdge);
				}
			}
			m_MainForm.selectTool.Select(listEdgeToSelect);
		}

		internal List<WireframeElement> ListSelectedElements(ElementTypeEnum eType)
		{
            List<WireframeElement> elements = new List<WireframeElement>();
            switch (eType)
			{
				case ElementTypeEnum.NODE:
					elements.AddRange(m_MainForm.selectTool.SelectedNodes);
					break;
				case ElementTypeEnum.EDGE:
					elements.AddRange(m_MainForm.selectTool.SelectedEdges);
					break;
				case ElementTypeEnum.FACE:
					elements.AddRange(m_MainForm.selectTool.SelectedFaces);
					break;
			}
			return elements;
		}
		public void tsmi_copy_Click(object sender, EventArgs e)
		{
			// Clears any pending cut, so pasting this copy will not remove the earlier cut items.
			toCut.Clear();
			List<IClippable> clippedData = new List<IClippable>();
			foreach (ListBoxItem item in lb_edges.SelectedItem)
			{
				// Entries whose names start with "---" are skipped. If nothing remains, the
				// clipboard is left unchanged.
				if(!((EdgeTypeItem)item).EdgeType.Name.StartsWith("---"))
					clippedData.Add(((EdgeTypeItem)item).EdgeType);
			}
			if (clippedData.Count > 0)
				Clipboard.SetData("Boxit", new ClipboardBuffer(clippedData));
		}

		public void CopyType(EdgeTypeReferencePtr itemType)
		{
			toCut.Clear();
			Clipboard.SetData("Boxit", new ClipboardBuffer(itemType));
		}

		void appendAt(int index)
		{
			// Index 0 is never used, so nothing is ever inserted before the first entry.
			index = Math.Max(1, index);

			ClipboardBuffer clippedData = (ClipboardBuffer)Clipboard.GetData("Boxit");
			List<IClippable> list = (List<IClippable>)clippedData;
			// Walks the buffer backwards and inserts each entry at the same index, which keeps the
			// original order. For example, A, B pasted at 3 insert B at 3, then A at 3, giving A,
			// B.
			for(int i = list.Count - 1; i >= 0; i--)
			{
				if (list[i] is EdgeTypeReferencePtr)
				{
					EdgeTypeReferencePtr ptr = (EdgeTypeReferencePtr)list[i];
					// IsUsed is reset on each pasted type before it is renamed, bound to the
					// framework and inserted.
					ptr.IsUsed = false;

					//When paste after cut, no need to make edge type unique
					if(toCut.Count == 0)
						MakeTypeNameUnique(ptr);

					ptr.UpdateModelObject(Framework3D.CFramework);
					m_MainForm.EdgeTypes.Peek().Insert(index, ptr);					
					lb_edges.SelectObjectItem(ptr,true);
																			   
					lb_edges.FocusOnItem(ptr);
					((UserControl)lb_edges.Parent).Focus();
				}
			}
			// Runs once after all entries are inserted. It removes the originals only if this
			// paste followed a cut.
			PasteEvent();
		}

		public void RemoveItem(EdgeTypeReferencePtr item)
		{
			m_MainForm.EdgeTypes.Peek().Remove(item);			
		}

		public void tsmi_appendBuffer_Click(object sender, EventArgs e)
		{
			AppendBuffer();
		}

		public void AppendBuffer()
		{
			if (Clipboard.ContainsData("Boxit"))
			{
				int index = -1;
				// Pastes right after the selected item lowest in the list. With items at positions
				// 2 and 5 selected, index becomes 6. With nothing selected, index stays -1 and the
				// paste goes to the end.
				foreach (EdgeTypeItem item in lb_edges.SelectedItem)
				{
					EdgeTypeItem eItem = item;
					index = Math.Max(m_MainForm.EdgeTypes.Peek().IndexOf(eItem.EdgeType) + 1, index);
				}
				if(index < 0)
				{
					index = m_MainForm.EdgeTypes.Peek().Count;
				}

				appendAt(index);
				InvalidateItems();
			}
		}

		public void tsmi_appendBufferEnd_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsData("Boxit"))
			{
				// Always pastes at the end, whatever is selected. Unlike AppendBuffer, it does not
				// call InvalidateItems afterwards.
				int index = m_MainForm.EdgeTypes.Peek().Count;

				appendAt(index);
			}
		}

		public void tsmi_Cut_Click(object sender, EventArgs e)
		{
			// Starts a new cut: earlier pending items are forgotten, and each non-"---" selected
			// item is recorded so it can be removed after a paste.
			toCut.Clear();
			List<IClippable> clippedData = new List<IClippable>();
			foreach (ListBoxItem item in lb_edges.SelectedItem)
			{
				//On ne peut pas copier les types de bord
				if (!((EdgeTypeItem)item).EdgeType.Name.StartsWith("---"))
				{
					toCut.Add(item as EdgeTypeItem);
					clippedData.Add(((EdgeTypeItem)item).EdgeType);
				}
			}
			 // Remembers the list visible at cut time, so removal still targets it even if the
			 // stack top changes before the paste.
			 refListToCutFrom = m_MainForm.EdgeTypes.Peek();

			if (clippedData.Count > 0)
				Clipboard.SetData("Boxit", new ClipboardBuffer(clippedData));
		}

		/// <summary>
		/// Items waiting to be removed after the next paste. Copy actions clear it, and a paste
		/// empties it.
		/// </summary>
		List<EdgeTypeItem> toCut = new List<EdgeTypeItem>();

		EdgeTypeReferenceList refListToCutFrom;

		private void PasteEvent()
		{
			if (toCut.Count > 0)
			{
				// Clears the wireframe's undo diffs before removing the cut originals from the
				// list recorded at cut time.
				this.m_MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
				
				foreach (EdgeTypeItem item in toCut)
				{
					refListToCutFrom.Remove(item.EdgeType);
				}
				toCut.Clear();
				// Clearing the clipboard stops the same cut data from being pasted a second time.
				Clipboard.Clear();
			}
		}

		private void Translate(H_Translate aTranslation)
		{
			tsmi_cut.Text = aTranslation.Get(tsmi_cut, 376);
			tsmi_copy.Text = aTranslation.Get(tsmi_copy, 138);
			tsmi_paste.Text = aTranslation.Get(tsmi_paste, 255);
			tsmi_copyToClipboard.Text = aTranslation.Get(tsmi_copyToClipboard, 556);
			lb_parameters.Text = aTranslation.Get(lb_parameters, 4);
			tt_tooltips.SetToolTip(pbtnDelete, aTranslation.Get(388, "__Delete selected edges"));
			tt_tooltips.SetToolTip(bt_SelectAllEdge, aTranslation.Get(389, "__Select all edges with this type"));
			
		}

		private void lb_edges_ItemInitialized(object sender, EventArgs e)
		{
			EdgeTypeItem aItem = sender as EdgeTypeItem;
			if (aItem != null)
			{
				// Each new item gets the main form, the shared context menu and the current apply
				// state.
				aItem.MainForm					= m_MainForm;
				aItem.ContextMenuStrip			= lb_edges.ItemContextMenuStrip;
				aItem.SetApply_Enabled(bt_ApplyEnabled);
			}
		}

		private void lb_edges_AddItemClick(object sender, EventArgs e)
		{
			EdgeTypeReferencePtr edgeRefPtr = new EdgeTypeReferencePtr();

			// The new type is added only if the edit dialog returns true. Otherwise it is
			// discarded.
			if (global::Framework3D.SyrotecInterface.InterfClass.syrotecInterface.Edit(Framework3D.CFramework, edgeRefPtr))
			{
				lb_edges_AddItem(edgeRefPtr);
			}
		}

		private void lb_edges_AddItem(EdgeTypeReferencePtr edgeType)
		{
			// Binds the type to the framework, then places it after the last selected item. With
			// no selection it is appended at the end, and otherwise index 0 is raised to 1 as in
			// appendAt.
			edgeType.InvalidateModelObject();
			edgeType.UpdateModelObject(Framework3D.CFramework);
			int index = -1;
			foreach (EdgeTypeItem item in lb_edges.SelectedItem)
			{
				EdgeTypeItem eItem = item;
				index = Math.Max(m_MainForm.EdgeTypes.Peek().IndexOf(eItem.EdgeType) + 1, index);
			}
			if (index < 0)
			{
				m_MainForm.EdgeTypes.Peek().Add(edgeType);

				return;
			}
			index = Math.Max(1, index);
			m_MainForm.EdgeTypes.Peek().Insert(index, edgeType);
		}

		private void cms_menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MainForm.CheckContextMenuStrip(this, cms_menu, null);
			tsmi_copy.Enabled = lb_edges.SelectedItem.Count > 0;
			tsmi_cut.Enabled = tsmi_copy.Enabled;
			// Paste is offered for both "Boxit" and "ListBoxit" data, but the paste handlers check
			// only "Boxit".
			tsmi_paste.Enabled = Clipboard.ContainsData("Boxit") || Clipboard.ContainsData("ListBoxit");

			bool allowClipboard = true;

			// Copy to clipboard is blocked only when exactly one item is selected and its name
			// starts with "---". A multi-item selection that includes such items stays enabled,
			// because the handler skips them.
			if (lb_edges.SelectedItem.Count == 1)
			{
				foreach (ListBoxItem item in lb_edges.SelectedItem)
				{
					if (((EdgeTypeItem)item).EdgeType.Name.StartsWith("---"))
					{
						allowClipboard = false;
					}
				}
			}

			tsmi_copyToClipboard.Enabled = tsmi_copy.Enabled && allowClipboard;
		}

		private void pbtnDelete_Click(object sender, EventArgs e)
		{
			m_MainForm.selectTool.DeleteSelected();
			// The delete control is a radio button styled as a button, so it is unchecked again
			// after each click.
			pbtnDelete.Checked = false;
		}

		private void lb_edges_MouseDown(object sender, MouseEventArgs e)
		{
		}
		
		public void setAllButtonApply(bool enabled)
		{
			//Appliquer on all elements
			foreach (EdgeTypeItem item in lb_edges.ListBoxItems)
			{
				item.BtApplyEnabled = enabled;
			}
		}

        public bool ReverseButtonEnabled
        {
            get { return edgeParameterControl.ReverseButtonEnabled; }
            set { edgeParameterControl.ReverseButtonEnabled = value; }
        }

        protected List<string> GetAllTypesNames()
		{
			List<string> names = new List<string>();
			foreach (EdgeTypeItem item in lb_edges.ListBoxItems)
			{
				// Uses PtrName, the same name that MakeTypeNameUnique reads and rewrites.
				names.Add(item.EdgeType.PtrName);
			}
			return names;
		}

		protected void MakeTypeNameUnique(EdgeTypeReferencePtr typePtr)
		{
			string baseName = typePtr.PtrName;
			List<string> names = GetAllTypesNames();
			HashSet<string> hash = new HashSet<string>(names);
			// A name that is not yet taken is kept as it is.
			if (!hash.Contains(baseName))
			{
				return;
			}

			// Strips a trailing "_" plus digits, including a bare "_". For example, with "Frame"
			// and "Frame_1" taken, "Frame_1" becomes "Frame", i counts up past the taken
			// "Frame_1", and the result is "Frame_2".
			string pattern = @"_\d*$";
			Regex rg = new Regex(pattern);
			Match matching = rg.Match(baseName);
			if (matching.Success)
			{
				baseName = baseName.Substring(0, baseName.Length - matching.Length);
			}

			int i;
			for (i = 1; hash.Contains(baseName + "_" + i.ToString()); i++) ;

			typePtr.PtrName = baseName + "_" + i.ToString();
		}

        internal bool CanDeleteButton()
        {
            return pbtnDelete.Enabled;
        }

        internal void UpdateAllLinkedIcons()
        {
            foreach (EdgeTypeItem item in lb_edges.ListBoxItems)
            {
                item.UpdateLinkedIcon();
            }
        }

        internal void DeselectAll()
        {
            lb_edges.DeselectAll();
        }

        public void SelectAllAndEdit(EdgeTypeReferencePtr itemType)
        {
            foreach (EdgeTypeItem item in lb_edges.ListBoxItems)
            {
                // Matches by reference and acts only on the first match. If no item holds the
                // type, nothing happens.
                if (item.EdgeType == itemType)
                {
                    item.SelectAllSameType();
                    item.SafeEdit(false);
                    return;
                }
            }
        }

        public void EditAndApplyForSelection(bool creatingVariant = false)
        {
            for (int i = 0; i < lb_edges.SelectedItem.Count; i++)
            {
                // Skips "---" items. In variant mode the type is applied only if the edit
                // succeeded. Otherwise it is applied whatever SafeEdit returns.
                if (!((EdgeTypeItem)(lb_edges.SelectedItem[i])).Name.StartsWith("---"))
                {
                    bool EditionResult = ((EdgeTypeItem)(lb_edges.SelectedItem[i])).SafeEdit(creatingVariant);
                    if (EditionResult || (!creatingVariant))
                    {
                        ((EdgeTypeItem)(lb_edges.SelectedItem[i])).ApplyTypeOnSelection();
                    }
                }
            }
        }


		public void tsmi_copyToClipboard_Click(object sender, EventArgs e)
		{
			toCut.Clear();
			// Builds a temporary list of the selected non-"---" types, copies it to the type
			// clipboard, then empties and releases it.
			EdgeTypeReferenceList anEdgeTypeReferenceList = EdgeTypeReferenceList.Create();
			foreach (ListBoxItem item in lb_edges.SelectedItem)
			{
				if (!((EdgeTypeItem)item).EdgeType.Name.StartsWith("---"))
					anEdgeTypeReferenceList.Add(((EdgeTypeItem)item).EdgeType);
			}

			anEdgeTypeReferenceList.CopyTypeClipboard();
			anEdgeTypeReferenceList.ClearWithoutDelete();
			anEdgeTypeReferenceList.Release();
			UpdateTypeClipboardUI?.Invoke(ClipboardType.EdgeType);
		}

		public void lb_edges_AddMultipleItems(EdgeTypeReferenceList edgeTypeList)
		{
			foreach (EdgeTypeReferencePtr edgeTypePtr in edgeTypeList)
			{
				// Only a name exactly equal to "---" is skipped here. Each other entry is copied
				// through the current list's clipboard and placed by lb_edges_AddItem after the
				// last selected item.
				if (edgeTypePtr.Name != "---")
				{
					m_MainForm.EdgeTypes.Peek().CopyClipboard(edgeTypePtr);
					lb_edges_AddItem(m_MainForm.EdgeTypes.Peek().PasteClipboard());
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's components container, which holds the context menu, image
			// list and tooltips.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. lb_edges is added first, so WinForms docks it last and it
		/// fills the space between the top panel and the bottom parameters panel. Paste is wired to
		/// tsmi_appendBuffer_Click, and the default item factory set here is replaced in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Presentation.Winforms.ListBoxItemFactory<Presentation.Winforms.ListBoxItemDefault> listBoxItemFactory = new Presentation.Winforms.ListBoxItemFactory<Presentation.Winforms.ListBoxItemDefault>();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgesForm));
			this.cms_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmi_cut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_copy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_paste = new System.Windows.Forms.ToolStripMenuItem();
			this.lb_edges = new Presentation.Winforms.ListBox();
			this.p_parameters = new System.Windows.Forms.Panel();
			this.il_icons = new System.Windows.Forms.ImageList(this.components);
			this.lb_parameters = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbtnDelete = new System.Windows.Forms.RadioButton();
			this.bt_SelectAllEdge = new System.Windows.Forms.Button();
			this.tt_tooltips = new System.Windows.Forms.ToolTip(this.components);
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
			// lb_edges
			// 
			this.lb_edges.AddButtonVisible = true;
			this.lb_edges.AutoSize = true;
			this.lb_edges.BackColor = System.Drawing.SystemColors.Window;
			this.lb_edges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb_edges.CheckBoxVisible = false;
			this.lb_edges.ContextMenuStrip = this.cms_menu;
			this.lb_edges.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_edges.Factory = listBoxItemFactory;
			this.lb_edges.ItemContextMenuStrip = this.cms_menu;
			this.lb_edges.Location = new System.Drawing.Point(0, 44);
			this.lb_edges.Margin = new System.Windows.Forms.Padding(4);
			this.lb_edges.MousedItem = null;
			this.lb_edges.MultiSelection = true;
			this.lb_edges.Name = "lb_edges";
			this.lb_edges.Objects = null;
			this.lb_edges.Size = new System.Drawing.Size(196, 329);
			this.lb_edges.TabIndex = 24;
			this.lb_edges.ItemInitialized += new System.EventHandler(this.lb_edges_ItemInitialized);
			this.lb_edges.AddItemClick += new System.EventHandler(this.lb_edges_AddItemClick);
			// 
			// p_parameters
			// 
			this.p_parameters.AutoSize = true;
			this.p_parameters.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.p_parameters.Location = new System.Drawing.Point(0, 399);
			this.p_parameters.MinimumSize = new System.Drawing.Size(0, 200);
			this.p_parameters.Name = "p_parameters";
			this.p_parameters.Size = new System.Drawing.Size(196, 200);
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
			this.lb_parameters.BackColor = System.Drawing.SystemColors.Control;
			this.lb_parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_parameters.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lb_parameters.Location = new System.Drawing.Point(3, 9);
			this.lb_parameters.Name = "lb_parameters";
			this.lb_parameters.Size = new System.Drawing.Size(115, 32);
			this.lb_parameters.TabIndex = 29;
			this.lb_parameters.Text = "_Edges";
			this.lb_parameters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pbtnDelete);
			this.panel1.Controls.Add(this.bt_SelectAllEdge);
			this.panel1.Controls.Add(this.lb_parameters);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(196, 60);
			this.panel1.TabIndex = 31;
			// 
			// pbtnDelete
			// 
			this.pbtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pbtnDelete.Appearance = System.Windows.Forms.Appearance.Button;
			this.pbtnDelete.FlatAppearance.BorderSize = 0;
			this.pbtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.pbtnDelete.Image = global::SolraVio.Properties.Resources.Delete_32;
			this.pbtnDelete.Location = new System.Drawing.Point(124, 9);
			this.pbtnDelete.Name = "pbtnDelete";
			this.pbtnDelete.Size = new System.Drawing.Size(32, 32);
			this.pbtnDelete.TabIndex = 30;
			this.pbtnDelete.TabStop = true;
			this.tt_tooltips.SetToolTip(this.pbtnDelete, "Delete");
			this.pbtnDelete.UseVisualStyleBackColor = true;
			this.pbtnDelete.Click += new System.EventHandler(this.pbtnDelete_Click);
			// 
			// bt_SelectAllEdge
			// 
			this.bt_SelectAllEdge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_SelectAllEdge.FlatAppearance.BorderSize = 0;
			this.bt_SelectAllEdge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_SelectAllEdge.Image = global::SolraVio.Properties.Resources.Select_All_32_Blue;
			this.bt_SelectAllEdge.Location = new System.Drawing.Point(162, 9);
			this.bt_SelectAllEdge.Name = "bt_SelectAllEdge";
			this.bt_SelectAllEdge.Size = new System.Drawing.Size(32, 32);
			this.bt_SelectAllEdge.TabIndex = 27;
			this.tt_tooltips.SetToolTip(this.bt_SelectAllEdge, "Select all edges with same type");
			this.bt_SelectAllEdge.UseVisualStyleBackColor = true;
			this.bt_SelectAllEdge.Click += new System.EventHandler(this.buttonSelectAllType_Click);
			// 
			// EdgesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lb_edges);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.p_parameters);
			this.Name = "EdgesForm";
			this.Size = new System.Drawing.Size(196, 599);
			this.cms_menu.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
