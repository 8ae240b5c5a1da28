/*
 * Shows the addon infill types in a list box, with a parameter panel for the selected addon infill
 * and commands to select, edit, cut, copy and paste types. InitDialog binds the list to
 * Framework3D.AddonInfillTypes through Push, and ElementSelected feeds the parameter control and
 * highlights the type whose name matches the selected addon infill. Cut and paste share toCut and
 * refListToCutFrom: cut only records the items, and the next paste inserts the clipboard entries
 * and then removes the recorded originals. Every copy path clears toCut, so the next paste inserts
 * copies and renames them instead.
 */
using SolraVio.Properties;
using Framework3D.SyrotecInterface;
using Framework3D.VirtualDatabase;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using Presentation.Winforms.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SolraVio.Forms
{
	public partial class AddonInfillsForm : UserControl
	{
		/// <summary>
		/// Source of Framework3D, selectTool, GridDimensionTool and panel_3D1, which most methods
		/// here use.
		/// </summary>
		private MainForm MainForm;
		private Guid m_PartSelected;
		/// <summary>
		/// Built by InitializeParametersArea and docked into p_parameters; ElementSelected and
		/// ElementDeselected refresh it.
		/// </summary>
		private AddonInfillParameterControl infillParameterControl;
		/// <summary>
		/// Raised with ClipboardType.InfillType after Copy to clipboard; it may be left unset, so
		/// it is invoked with ?.
		/// </summary>
		public Action<ClipboardType> UpdateTypeClipboardUI;
		/// <summary>
		/// Set by cut and read by PasteEvent, which removes the cut types from this list.
		/// </summary>
		private InfillTypeReferenceList refListToCutFrom;
		/// <summary>
		/// A non-empty list makes the next paste a move: appendAt skips renaming and PasteEvent
		/// deletes these originals.
		/// </summary>
		List<InfillTypeItem> toCut = new List<InfillTypeItem>();

		#region Init

		public AddonInfillsForm(MainForm mainForm)
		{
			InitializeComponent();
			// Replaces the designer's default factory so every entry is an InfillTypeItem; the
			// casts to InfillTypeItem throughout this class depend on it.
			this.lb_Infills.Factory = new ListBoxItemFactory<InfillTypeItem>();
			this.MainForm = mainForm;
			this.m_PartSelected = Guid.Empty;
			// Must run after MainForm is set, because the parameter control is built from it.
			this.InitializeParametersArea(ElementTypeEnum.INFILL_ELEMENT);
			this.bt_SelectAllInfill.Text = "";
			H_Translate aTranslation = new H_Translate("FRMW3D");
			// Runs after InitializeComponent so that the translated texts replace the designer's
			// texts.
			Translate(aTranslation);
			TranslationControlEvents.AddMouseTranslationEvent(this);
		}

		public void InvalidateItems()
		{
			this.lb_Infills.InalidateItems();
			this.lb_Infills.Invalidate();
		}
		#endregion

		public void Push(InfillTypeReferenceList infilltypes)
		{
			// InitDialog passes Framework3D.AddonInfillTypes here, the same list that the paste
			// and add paths insert into.
			this.lb_Infills.Objects = infilltypes;
			InvalidateItems();
		}

		public void InitDialog()
		{
			Push(this.Framework3D.AddonInfillTypes);
			this.bt_SelectAllInfill.Visible = true;
			this.infillParameterControl.InitDialog();
		}

		public global::Framework3D.VirtualDatabase.Framework Framework3D
		{
			get { return this.MainForm.Framework3D; }
		}

		private void ccsDataGridViewType_SelectionChanged(object sender, EventArgs e)
		{
		}

		public void ElementSelected(WireframeElement pElement)
		{
			// A null result is still passed on when the element is not an addon infill.
			WireframeAddonInfill addonInfill = pElement as WireframeAddonInfill;

			this.infillParameterControl.AddonInfill = addonInfill;
			this.infillParameterControl.UpdateControl();

			// highlight linked infillType
			if (addonInfill != null)
			{
				InfillTypeReferenceList infilltypes = this.lb_Infills.Objects as InfillTypeReferenceList;
				InfillTypeReferencePtr linkedType = null;
				// Matches by name, and the first match wins; with no match the list selection is
				// left unchanged.
				foreach (InfillTypeReferencePtr type in infilltypes)
				{
					if (type.Name == addonInfill.InfillTypeName)
					{
						linkedType = type;
						break;
					}
				}

				if (null != linkedType)
				{
					this.lb_Infills.SelectObjectItem(linkedType, true);
					this.lb_Infills.FocusOnItem(linkedType);
				}
			}
		}

		public void ElementDeselected(WireframeElement pElement)
		{
			this.infillParameterControl.UpdateControl();
		}

		public Image getInfillPictoFromImageList(int pictoNumber)
		{
			// With Count 30, index 29 returns the last image, -1 falls back to image 0, and 30 or
			// -2 returns null.
			if (pictoNumber >= 0 && pictoNumber < il_pictosInfill.Images.Count)
			{
				return il_pictosInfill.Images[pictoNumber];
			}
			else if(pictoNumber == -1)
			{
				return il_pictosInfill.Images[0];
			}
			else
			{
				return null;
			}
		}


		internal void InitializeParametersArea(ElementTypeEnum eType)
		{
			// Each call adds a new control to p_parameters; the constructor calls it once.
			infillParameterControl = new AddonInfillParameterControl(MainForm);
			infillParameterControl.Dock = DockStyle.Fill;
			p_parameters.Controls.Add(infillParameterControl);
		}

		private void buttonSelectAllType_Click(object sender, EventArgs e)
		{
			this.SelectAllType();
		}

		// select the infills containing the selected type
		private void SelectAllType()
		{
			// Only the first selected item is used; with no selection nothing happens, not even
			// the focus change.
			if (this.lb_Infills.SelectedItem.Count > 0)
			{
				if (this.lb_Infills.SelectedItem[0] is InfillTypeItem selectedItem && selectedItem.InfillType is object)
				{
					SelectAll(selectedItem.InfillType);
				}

				this.MainForm.selectTool.OnApplyed();
				this.MainForm.panel_3D1.Focus();
			}
		}

		internal void SelectAll(InfillTypeReferencePtr iType)
		{
			HashSet<WireframeFace> facesInGrid;
			// Restricts the search to the operation group's faces when the covering face lies
			// inside an infill grid, otherwise it uses every root face.
			if (this.MainForm.GridDimensionTool.SelectedCoveringFace.IsIntoInfillGrid())
			{
				facesInGrid = new HashSet<WireframeFace>(this.MainForm.GridDimensionTool.OperationGroup.Faces);
			}
			else
			{
				facesInGrid = new HashSet<WireframeFace>(this.MainForm.Framework3D.Wireframe.RootFaces);
			}

			this.MainForm.selectTool.DeselectAll();
			List<GraphElement> AllToSelect = new List<GraphElement>();
			foreach (WireframeFace face in facesInGrid)
			{
				// A face without an infill type counts only when the requested type's name starts
				// with "---"; other faces match by name.
				if (face.InfillType == null)
				{
					if (iType.Name.StartsWith("---") == true)
					{
						AllToSelect.Add(face.SceneInfill);
					}
				}
				else
				{
					if (face.InfillType.Name == iType.Name)
					{
						AllToSelect.Add(face.SceneInfill);
					}
				}
			}
			// Selects all the collected scene infills in one call, after DeselectAll has cleared
			// the earlier selection.
			this.MainForm.selectTool.Select(AllToSelect);
		}

		#region cut copy paste

		public void tsmi_copy_Click(object sender, EventArgs e)
		{
			// Clearing toCut makes the next paste a copy. Types whose names start with "---" are
			// skipped, and with nothing left the clipboard keeps its earlier contents.
			toCut.Clear();
			List<IClippable> clippables = new List<IClippable>();
			foreach (ListBoxItem infill in this.lb_Infills.SelectedItem)
			{
				if (((InfillTypeItem)infill).InfillType.Name.StartsWith("---") == false)
				{
					clippables.Add(((InfillTypeItem)infill).InfillType);
				}
			}
			if (clippables.Count > 0)
			{
				Clipboard.SetData("Boxit", new ClipboardBuffer(clippables));
			}
		}

		public void CopyType(InfillTypeReferencePtr itemType)
		{
			// Puts a single type on the clipboard, with no "---" filter.
			toCut.Clear();
			Clipboard.SetData("Boxit", new ClipboardBuffer(itemType));
		}

		private void appendAt(int index)
		{
			index = Math.Max(1, index); // because node 0 is always node ROOT
			ClipboardBuffer buffer = (ClipboardBuffer)Clipboard.GetData("Boxit");
			List<IClippable> clippables = (List<IClippable>)buffer;

			// Walks the buffer backwards and inserts each type at the same index, which keeps the
			// buffer's order: for [A, B] at 3, B goes to 3, then A goes to 3 and pushes B to 4.
			for (int i = clippables.Count - 1; i >= 0; i--)
			{
				if (clippables[i] is InfillTypeReferencePtr)
				{
					InfillTypeReferencePtr newType = (InfillTypeReferencePtr)clippables[i];
					newType.IsUsed = false;
					if (toCut.Count == 0)
					{
						// Only copies are renamed; a cut type keeps its name because its original
						// is removed afterwards.
						MakeTypeNameUnique(newType);
					}
					newType.UpdateModelObject(this.Framework3D.CFramework);
					this.Framework3D.AddonInfillTypes.Insert(index, newType);

					this.lb_Infills.SelectObjectItem(newType, true);
					this.lb_Infills.FocusOnItem(newType);
					this.lb_Infills.Parent.Focus();
				}
			}

			// Finishes a cut by removing the originals; after a copy it does nothing.
			PasteEvent();
		}

		public void tsmi_appendBuffer_Click(object sender, EventArgs e)
		{
			AppendBuffer();
		}

		public void AppendBuffer()
		{
			if (Clipboard.ContainsData("Boxit"))
			{
				// Ends one past the highest index among the selected types, so types at 2 and 5
				// give 6. With no selection it stays -1 and becomes the list's end.
				int posToAppend = -1;
				foreach (InfillTypeItem iBlock in this.lb_Infills.SelectedItem)
				{
					InfillTypeItem item = iBlock;
					posToAppend = Math.Max(this.Framework3D.AddonInfillTypes.IndexOf(item.InfillType) + 1, posToAppend);
				}

				if (posToAppend < 0)
				{
					posToAppend = this.Framework3D.AddonInfillTypes.Count;
				}
				this.appendAt(posToAppend);
				this.InvalidateItems();
			}
		}

		public void tsmi_appendBufferEnd_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsData("Boxit"))
			{
				// Appends at the list end whatever is selected.
				int posToAppend = this.Framework3D.AddonInfillTypes.Count;
				appendAt(posToAppend);
			}
		}

		public void tsmi_Cut_Click(object sender, EventArgs e)
		{
			toCut.Clear();
			List<IClippable> clippables = new List<IClippable>();
			foreach (ListBoxItem infill in this.lb_Infills.SelectedItem)
			{
				if (((InfillTypeItem)infill).InfillType.Name.StartsWith("---") == false)
				{
					toCut.Add((InfillTypeItem)infill);
					clippables.Add(((InfillTypeItem)infill).InfillType);
				}
			}

			// Nothing is removed yet; removal waits for the next paste.
			refListToCutFrom = this.Framework3D.AddonInfillTypes;

			if (clippables.Count > 0)
			{
				Clipboard.SetData("Boxit", new ClipboardBuffer(clippables));
			}
		}

		private void PasteEvent()
		{
			// Runs only after a cut. It clears the undo diffs, removes the originals, and clears
			// toCut and the system clipboard, so a cut can be pasted only once.
			if (toCut.Count > 0)
			{
				//block diffs for undo
				this.MainForm.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();

				foreach (InfillTypeItem blockItem in toCut)
				{
					refListToCutFrom.Remove(blockItem.InfillType);
				}
				toCut.Clear();

				Clipboard.Clear();
			}
		}
		#endregion


		private void Translate(H_Translate aTranslation)
		{
			// Each text comes from the translation table by control and numeric id; the tooltips
			// pass an id plus a default text.
			this.tsmi_cut.Text = aTranslation.Get(this.tsmi_cut, 376);
			this.tsmi_copy.Text = aTranslation.Get(this.tsmi_copy, 138);
			this.tsmi_paste.Text = aTranslation.Get(this.tsmi_paste, 255);
			this.tsmi_copyToClipboard.Text = aTranslation.Get(this.tsmi_copyToClipboard, 556);
			this.lb_parameters.Text = aTranslation.Get(this.lb_parameters, 7);
			this.tt_tooltip.SetToolTip(this.pbtnDelete, aTranslation.Get(605, "__Delete selected addon infills"));
			this.tt_tooltip.SetToolTip(this.bt_SelectAllInfill, aTranslation.Get(606, "__Select all addon infills with this type"));
		}

		private void lb_Infills_ItemInitialized(object sender, EventArgs e)
		{
			// The list raises this with the new item as sender; senders of other types are
			// ignored.
			var item = sender as InfillTypeItem;
			if (item != null)
			{
				item.MainForm = MainForm;
				item.ContextMenuStrip = this.lb_Infills.ItemContextMenuStrip;
			}
		}

		private void lb_Infills_AddItemClick(object sender, EventArgs e)
		{
			InfillTypeReferencePtr infillType = new InfillTypeReferencePtr();

			bool isMetaMode = false;
			// The new empty type is added only when the edit dialog returns true.
			if (InterfClass.syrotecInterface.Edit(Framework3D.CFramework, infillType, ref isMetaMode))
			{
				lb_Infills_AddItem(infillType);
			}
		}

		private void lb_Infills_AddItem(InfillTypeReferencePtr infillType)
		{
			// Rebuilds the type's model object before it enters the framework list.
			infillType.InvalidateModelObject();
			infillType.UpdateModelObject(this.Framework3D.CFramework);

			int posToAppend = -1;
			foreach (InfillTypeItem iBlock in this.lb_Infills.SelectedItem)
			{
				InfillTypeItem item = iBlock;
				posToAppend = Math.Max(this.Framework3D.AddonInfillTypes.IndexOf(item.InfillType) + 1, posToAppend);
			}

			if (posToAppend < 0)
			{
				posToAppend = this.Framework3D.AddonInfillTypes.Count;
			}
			// Positions follow AppendBuffer's rule, then the insert is clamped to index 1 like
			// appendAt.
			posToAppend = Math.Max(1, posToAppend); // because node 0 is always node ROOT
			this.Framework3D.AddonInfillTypes.Insert(posToAppend, infillType);
		}

		private void cms_menu_Opening(object sender, CancelEventArgs e)
		{
			MainForm.CheckContextMenuStrip(this, cms_menu, null);

			// Cut follows copy and needs a selection. Paste accepts either the "Boxit" or the
			// "ListBoxit" clipboard format.
			this.tsmi_copy.Enabled = this.lb_Infills.SelectedItem.Count > 0;
			this.tsmi_cut.Enabled = this.tsmi_copy.Enabled;
			tsmi_paste.Enabled = Clipboard.ContainsData("Boxit") || Clipboard.ContainsData("ListBoxit");

			//copy to clipboard : where we shouldn't copy a Void element
			bool isVoidType = true;
			// Copy to clipboard is disabled only when exactly one item is selected and its name
			// starts with "---"; with several items selected the names are not checked.
			if (this.lb_Infills.SelectedItem.Count == 1)
			{
				foreach (ListBoxItem infill in this.lb_Infills.SelectedItem)
				{
					if (((InfillTypeItem)infill).InfillType.Name.StartsWith("---") == true)
					{
						isVoidType = false;
					}
				}
			}

			this.tsmi_copyToClipboard.Enabled = (this.tsmi_copy.Enabled & isVoidType);
		}

		private void pbtnDelete_Click(object sender, EventArgs e)
		{
			// Deletes the current 3D selection through selectTool, then unchecks the radio button.
			this.MainForm.selectTool.DeleteSelected();
			this.pbtnDelete.Checked = false;
		}

		protected List<string> GetAllTypesNames()
		{
			List<string> existingTypes = new List<string>();

			foreach (ListBoxItem item in this.lb_Infills.ListBoxItems)
			{
				// Collects the PtrName of every list item, which MakeTypeNameUnique checks
				// against.
				existingTypes.Add(((InfillTypeItem)item).InfillType.PtrName);
			}

			return existingTypes;
		}

		protected void MakeTypeNameUnique(InfillTypeReferencePtr typePtr)
		{
			string candidateName = typePtr.PtrName;
			HashSet<string> existingNames = new HashSet<string>(GetAllTypesNames());
			if (!existingNames.Contains(candidateName))
			{
				// A name that is not taken is kept unchanged.
				return;
			}

			// Locate asscociated index
			string matchIndexPattern = "_\\d*$";
			// Strips a trailing underscore and digits (also a bare trailing "_"), then tries _1,
			// _2 and so on. With "Fix" and "Fix_1" taken, a pasted "Fix_1" becomes "Fix_2".
			Regex regex = new Regex(matchIndexPattern);
			Match indexMatch = regex.Match(candidateName);
			if (indexMatch.Success)
			{
				candidateName   = candidateName.Substring(0, candidateName.Length - indexMatch.Length);
			}

			// Loop performing a uniqueness test
			int candidateIndex  = 1;
			string fullCandidateName = $"{candidateName}_{candidateIndex}";
			while (existingNames.Contains(fullCandidateName))
			{
				fullCandidateName = $"{candidateName}_{++candidateIndex}";
			}
			typePtr.PtrName = fullCandidateName;
		}

		internal void UpdateAllLinkedIcons()
		{
			foreach (ListBoxItem item in this.lb_Infills.ListBoxItems)
			{
				var infillItem = (InfillTypeItem)item;
				infillItem.UpdateLinkedIcon();
			}
		}

		#region selection

		internal void DeselectAll()
		{
			this.lb_Infills.DeselectAll();
		}

		public void SelectAllAndEdit(InfillTypeReferencePtr itemType)
		{
			foreach (ListBoxItem item in this.lb_Infills.ListBoxItems)
			{
				// Compares references, not names; only the first matching item is selected and
				// edited.
				if (((InfillTypeItem)item).InfillType == itemType)
				{
					((InfillTypeItem)item).SelectAllSameType();
					((InfillTypeItem)item).SafeEdit(false);
					break;
				}
			}
		}

		public void EditAndApplyForSelection(bool creatingVariant)
		{
			for (int i = 0; i < this.lb_Infills.SelectedItem.Count; i++)
			{
				// Types whose names start with "---" are neither edited nor applied.
				if (((InfillTypeItem)this.lb_Infills.SelectedItem[i]).Name.StartsWith("---") == false)
				{
					bool editResult = ((InfillTypeItem)this.lb_Infills.SelectedItem[i]).SafeEdit(creatingVariant);
					// When not creating a variant, the type is applied even if SafeEdit returned
					// false; a variant is applied only after a successful edit.
					if (editResult || creatingVariant == false)
					{
					   ((InfillTypeItem)this.lb_Infills.SelectedItem[i]).ApplyTypeOnSelection();
					}
				}
			}
		}
		#endregion

		private void tsmi_copyToClipboard_Click(object sender, EventArgs e)
		{
			this.toCut.Clear();
			InfillTypeReferenceList itemsToCopyToClipboard = InfillTypeReferenceList.Create();

			foreach (ListBoxItem infill in this.lb_Infills.SelectedItem)
			{
				if (((InfillTypeItem)infill).InfillType.Name.StartsWith("---") == false)
				{
					itemsToCopyToClipboard.Add(((InfillTypeItem)infill).InfillType);
				}
			}

			// The temporary list goes to the type clipboard, then it is emptied with
			// ClearWithoutDelete and released.
			itemsToCopyToClipboard.CopyTypeClipboard();
			itemsToCopyToClipboard.ClearWithoutDelete();
			itemsToCopyToClipboard.Release();
			this.UpdateTypeClipboardUI?.Invoke(ClipboardType.InfillType);
		}

		public void lb_Infills_AddMultipleItems(InfillTypeReferenceList infillTypeList)
		{
			foreach (InfillTypeReferencePtr newinfillType in infillTypeList)
			{
				//Add as clone
				if (newinfillType.Name != "---")
				{
					// Only a name equal to "---" is skipped here. Each type is cloned through the
					// framework clipboard, and the clone is added after the current selection.
					this.Framework3D.AddonInfillTypes.CopyClipboard(newinfillType);
					this.lb_Infills_AddItem(this.Framework3D.AddonInfillTypes.PasteClipboard());
				}
			}
		}
	}
}
