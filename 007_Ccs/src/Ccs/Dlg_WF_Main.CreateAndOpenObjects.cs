/*
 * Handles creating, opening and selecting workflow objects (jobs, job items, phases and permanent
 * data) on the main ribbon form, and keeps the ribbon buttons, "New" menu items and permanent-data
 * tabs matched to the current object type. To open a job item, OpenJobItem calls OpenJob or
 * OpenJobForSPL. Those switch the list to jobs, look the job up in Manager.CurrentList, select its
 * tree node and start editing it. OpenJobItem then takes the item from the job's JobItemList,
 * makes it the current edited object and synchronizes the dialogs with its tree node. The methods
 * share state through Manager (current edited object, DataTypeObjectComboIndex,
 * EventOnCurrentObject), m_CurrentObjectType and TreeViewGroup. Most methods end with
 * GC.KeepAlive(this), which keeps the form reachable until that point.
 */
using System;
using System.IO;
using System.Printing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.Win32;
using DevComponents.AdvTree;
using Node = DevComponents.AdvTree.Node;
using DevComponents.DotNetBar;
using Kernel.dotnet.Database;
using Kernel.dotnet.Error;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.Model.Velranex;

#pragma warning disable 1591

namespace Ccs
{
	public partial class Dlg_WF_Main : RibbonForm
	{

		/// <summary>
		/// Returns the Tag of a ButtonItem sender as an integer, or -1 when the sender is not a
		/// ButtonItem or its Tag is null; for example, a Tag of "12" gives 12.
		/// </summary>
		int GetTagFromMenuItem(object sender) {
			object tag = null;
			ButtonItem menuItem = sender as ButtonItem;
			if (menuItem != null) {
				tag = menuItem.Tag;
			}
			
			if (tag == null)
			{
				GC.KeepAlive(this);
				return -1;
			}
			
			// A Tag whose text is not a whole number makes int.Parse throw a FormatException.
			int iPtType = int.Parse(tag.ToString());
			GC.KeepAlive(this);
			return iPtType;
		}

		/// <summary>
		/// Shows or hides each permanent-data ribbon button according to whether the shared
		/// permanent-data list reports its type as inserted in the menu. Each button's Tag must
		/// hold the numeric CCS_pt_type value as text, or int.Parse throws and the remaining
		/// buttons are not updated.
		/// </summary>
		void FillComboboxPermanentData()
		{
			
			HN_PermanentDataListItem PDList = HN_PermanentDataListItem.PermanentDataItemList;

			_RB_Btn_PermanentData_Job.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Job.Tag.ToString()));
			_RB_Btn_PermanentData_Glass.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Glass.Tag.ToString()));
			_RB_Btn_PermanentData_Order.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Order.Tag.ToString()));
			_RB_Btn_PermanentData_LengthArticles.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_LengthArticles.Tag.ToString()));
			_RB_Btn_PermanentData_PieceArticles.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_PieceArticles.Tag.ToString()));
			_RB_Btn_PermanentData_Construction.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Construction.Tag.ToString()));
			_RB_Btn_PermanentData_ConstructionMacro.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_ConstructionMacro.Tag.ToString()));
			_RB_Btn_PermanentData_Address.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Address.Tag.ToString()));
			_RB_Btn_PermanentData_CalculationTable.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_CalculationTable.Tag.ToString()));
			_RB_Btn_PermanentData_Choice.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Choice.Tag.ToString()));
			_RB_Btn_PermanentData_Currency.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Currency.Tag.ToString()));
			_RB_Btn_PermanentData_Layer.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Layer.Tag.ToString()));
			_RB_Btn_PermanentData_Palette.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Palette.Tag.ToString()));
			_RB_Btn_PermanentData_ProfileCombination.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_ProfileCombination.Tag.ToString()));
			_RB_Btn_PermanentData_SurfaceFinish.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_SurfaceFinish.Tag.ToString()));
			_RB_Btn_PermanentData_JobRelatedArticleSet.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_JobRelatedArticleSet.Tag.ToString()));
			_RB_Btn_PermanentData_IrregularShapedGlassTable.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_IrregularShapedGlassTable.Tag.ToString()));
			_RB_Btn_PermanentData_EdgeType.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_EdgeType.Tag.ToString()));
			_RB_Btn_PermanentData_EdgeTypeMacro.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_EdgeTypeMacro.Tag.ToString()));
			_RB_Btn_PermanentData_InfillType.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_InfillType.Tag.ToString()));
			_RB_Btn_PermanentData_InfillTypeMacro.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_InfillTypeMacro.Tag.ToString()));
			_RB_Btn_PermanentData_NodeType.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_NodeType.Tag.ToString()));
      _RB_Btn_PermanentData_NodeTypeMacro.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_NodeTypeMacro.Tag.ToString()));
			_RB_Btn_PermanentData_UserConfiguration.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_UserConfiguration.Tag.ToString()));
			_RB_Btn_PermanentData_OrderConfiguration.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_OrderConfiguration.Tag.ToString()));
			_RB_Btn_PermanentData_OrderNumberConfiguration.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_OrderNumberConfiguration.Tag.ToString()));
			_RB_Btn_PermanentData_Colors.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Colors.Tag.ToString()));
			_RB_Btn_PermanentData_DynamicSelection.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_DynamicSelection.Tag.ToString()));
			_RB_Btn_PermanentData_GapMethod.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_GapMethod.Tag.ToString()));
			_RB_Btn_PermanentData_ListVulcanizedFrames.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_ListVulcanizedFrames.Tag.ToString()));
			_RB_Btn_PermanentData_Material.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Material.Tag.ToString()));
			_RB_Btn_PermanentData_RegressionLine.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_RegressionLine.Tag.ToString()));
			_RB_Btn_PermanentData_Texts.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Texts.Tag.ToString()));
			_RB_Btn_PermanentData_Hatch.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Hatch.Tag.ToString()));
			_RB_Btn_PermanentData_SoftwareConfiguration.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_SoftwareConfiguration.Tag.ToString()));
			_RB_Btn_PermanentData_Drawing.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Drawing.Tag.ToString()));
			_RB_Btn_PermanentData_Help.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_Help.Tag.ToString()));
			_RB_Btn_PermanentData_LanguageTexts.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_LanguageTexts.Tag.ToString()));
			_RB_Btn_PermanentData_PartLengthArticle.Visible = PDList.InsertedInMenuByID((CCS_pt_type)int.Parse(_RB_Btn_PermanentData_PartLengthArticle.Tag.ToString()));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Creates the job-item workflow object and the new item, then refreshes the buttons. If
		/// the selected tree node is a job item, the tree text of that item's parent job is
		/// refreshed. With no selection it stops after the button update.
		/// </summary>
		private void CreateJobItem(E_OBJECT_CREATION_MODE ACreationMode)
		{
			Manager.CreateWFObject(CCS_pt_type.pt_Item);
			Manager.NewJobItem(ACreationMode);
			UpdateVisibleButtons();
			if (TreeViewGroup.SelectedNode == null)
			{
				GC.KeepAlive(this);
				return;
			}
			
			// The selected node is cast to HN_TreeNode, so every node in TreeViewGroup must be of
			// that type.
			if (((HN_TreeNode)TreeViewGroup.SelectedNode).TypeObject == CCS_pt_type.pt_Item)
			{
				HN_Item Job=(HN_Item)((HN_TreeNode)TreeViewGroup.SelectedNode).ItemData;
				Manager.RefreshTextNode(TreeViewGroup.Nodes, Job.JobParent);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Creates the phase workflow object and a new phase, then updates the visible buttons; the
		/// creation mode is not passed on.
		/// </summary>
		private void CreatePhase(E_OBJECT_CREATION_MODE ACreationMode)
		{
			Manager.CreateWFObject(CCS_pt_type.pt_Phase);
			Manager.NewPhase();
			UpdateVisibleButtons();
		}

		/// <summary>
		/// Creates the permanent-data object through Manager. CurrentEditedObjectIsNew becomes true
		/// only when a node came back and the type's edit mode is te_Write or te_WriteConst. A null
		/// node, or a type with any other edit mode, sets it false.
		/// </summary>
		private HN_TreeNode CreatePermanentData(CCS_pt_type type,
				E_OBJECT_CREATION_MODE ACreationMode, string sName) {
			HN_TreeNode locNode = Manager.CreatePermanentData(type, ACreationMode, sName);
			
			Manager.CurrentEditedObjectIsNew = ((locNode != null) && 
					(HN_PermanentDataListItem.PermanentDataItemList.TypeEditByID(type) == E_TYPE_EDIT.te_Write || 
					HN_PermanentDataListItem.PermanentDataItemList.TypeEditByID(type) == E_TYPE_EDIT.te_WriteConst));
			
			GC.KeepAlive(this);
			return locNode;
		}

		/// <summary>
		/// Computes a pixel indent of TreeViewGroup.Indent times the node's depth, counting the
		/// node itself. For example, with Indent 16 a child of a root node loops twice and gives
		/// 32. A null node gives 0.
		/// </summary>
		int GetIndent(HN_TreeNode aLocNode) {
			int iIndent = 0;
			if (aLocNode != null) {
				do {
					iIndent = iIndent + TreeViewGroup.Indent;
					aLocNode = aLocNode.Parent;
				} while (aLocNode != null);
			}
			GC.KeepAlive(this);
			return iIndent;
		}

		/// <summary>
		/// Sets visibility on the direct sub-items of aTarget only; deeper nested items keep their
		/// state.
		/// </summary>
		void SetMenuItemsVisible(ButtonItem aTarget, bool bVisible) {
			for (int i=0; i < aTarget.SubItems.Count; i++) {
				aTarget.SubItems[i].Visible = bVisible;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets enabled state on the direct sub-items of aTarget only, like SetMenuItemsVisible.
		/// </summary>
		void SetMenuItemsEnabled(ButtonItem aTarget, bool bEnabled) {
			for (int i=0; i<aTarget.SubItems.Count; i++) {
				aTarget.SubItems[i].Enabled = bEnabled;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets up the "New" menu entries for m_CurrentObjectType, building their texts from
		/// translated strings plus a suffix that describes the selected node's parent. sTextObj
		/// uses the complete-list text when the selected node is a root node and the tree-view text
		/// otherwise. Both suffixes stay empty when nothing is selected.
		/// </summary>
		void SetNewMenuItems() {
			
			HN_Translation transl = new HN_Translation("WF_MAIN");
			
			string sText = "";
			string sTextObj = "";
			sText = sTextObj;
			if (TreeViewGroup.SelectedNode != null) {
				if (TreeViewGroup.SelectedNode.Parent == null) {
					sTextObj = Manager.GetParentTextMenuItemNewForCompleteList((HN_TreeNode)Manager.TreeViewGroup.SelectedNode);
				} else {
					sTextObj = Manager.GetParentTextMenuItemNewForTreeView((HN_TreeNode)Manager.TreeViewGroup.SelectedNode);
				}
				// The job menu gets its suffix only while job data is shown and no job is being
				// edited; otherwise "New -> Job" carries no suffix.
				if (m_CurrentObjectType == CCS_pt_type.pt_Job && IsEditingJob() == false) {
					sText = Manager.GetParentTextMenuItemNewForTreeView((HN_TreeNode)Manager.TreeViewGroup.SelectedNode);
				}
			}
			
			// The OCM ASCII text and WYSIWYG report items are hidden first and shown again only in
			// the pt_OCMText case, so every other type ends with them hidden.
			MI_NewPermanentData_OCM_ASCII_TEXT.Visible = false;
			MI_NewPermanentData_WYSIWYG_REPORT.Visible = false;
			switch (m_CurrentObjectType) {
				case CCS_pt_type.pt_OCMText:
					MI_NewPermanentData.Visible = false;
					MI_NewPermanentData_OCM_ASCII_TEXT.Visible = true;
					MI_NewPermanentData_WYSIWYG_REPORT.Visible = true;
					MI_NewPermanentData_OCM_ASCII_TEXT.Enabled = true;
					MI_NewPermanentData_WYSIWYG_REPORT.Enabled = true;
					break;
				case CCS_pt_type.pt_Job:
					MI_NewJob.Visible = true;
					MI_NewJob.Enabled = true;
					MI_NewJob.Text = transl.Get(7, "New ->  ") + transl.Get(11, "Job") + sText;
					MI_NewJobItem.Visible = true;
					MI_NewPhase.Visible = true;
					MI_ReplaceJobItem.Visible = true;
					break;
				case CCS_pt_type.pt_JobRelatedArticleSet:
					// When Module1.osa() returns true, the item is shown with the same text but
					// disabled.
					if (Module1.osa()) {
						MI_NewPermanentData.Visible = true;
						MI_NewPermanentData.Enabled = false;
						MI_NewPermanentData.Text = transl.Get(7, "New ->  ") + HN_PermanentDataListItem.PermanentDataItemList.TextByID(Manager.DataTypeObjectComboIndex) + sTextObj;
					} else {
						MI_NewPermanentData.Visible = true;
						MI_NewPermanentData.Enabled = true;
						MI_NewPermanentData.Text = transl.Get(7, "New ->  ") + HN_PermanentDataListItem.PermanentDataItemList.TextByID(Manager.DataTypeObjectComboIndex) + sTextObj;
					}
					break;
				case CCS_pt_type.pt_AccumulatableParameters:
					MI_NewPermanentData.Visible = false;
					break;
				case CCS_pt_type.pt_Order:
					MI_NewPermanentData.Visible = true;
					MI_NewPermanentData.Enabled = true;
					MI_NewPermanentData.Text = transl.Get(7, "New ->  ") + HN_PermanentDataListItem.PermanentDataItemList.TextByID(Manager.DataTypeObjectComboIndex) + sTextObj;
					// The accumulated-order, split and unsplit items are made visible here but
					// disabled. This method never enables them.
					MI_NewAccumulatedOrder.Visible = true;
					MI_NewAccumulatedOrder.Enabled = false;
					MI_NewAccumulatedOrder.Text = transl.Get(9, "__New ->  Accumulated orders") + sTextObj;
					MI_SplitOrder.Visible = true;
					MI_SplitOrder.Enabled = false;
					MI_SplitOrder.Text = transl.Get(2, "__Split order");
					MI_UnSplitOrder.Visible = true;
					MI_UnSplitOrder.Enabled = false;
					MI_UnSplitOrder.Text = transl.Get(4, "__Unsplit order");
					break;
				// Irregular-shaped glass tables get four separate creation items (glass, panel,
				// composite, metal sheet) instead of the generic permanent-data item.
				case CCS_pt_type.pt_IrregularShapedGlassTable:
					MI_NewGlassTable.Visible = true;
					MI_NewGlassTable.Enabled = true;
					MI_NewGlassTable.Text = transl.Get(1613, "New -> Glass ") + sTextObj;
					MI_NewGlassPanel.Visible = true;
					MI_NewGlassPanel.Enabled = true;
					MI_NewGlassPanel.Text = transl.Get(1614, "New -> Panel") + sTextObj;
					MI_NewGlassComposite.Visible = true;
					MI_NewGlassComposite.Enabled = true;
					MI_NewGlassComposite.Text = transl.Get(1615, "New -> Composite") + sTextObj;
					MI_NewGlassMetalSheet.Visible = true;
					MI_NewGlassMetalSheet.Enabled = true;
					MI_NewGlassMetalSheet.Text = transl.Get(1616, "New -> Metal sheet") + sTextObj;
					break;
				default:
					MI_NewPermanentData.Visible = true;
					MI_NewPermanentData.Enabled = true;
					MI_NewPermanentData.Text = transl.Get(7, "New ->  ") + HN_PermanentDataListItem.PermanentDataItemList.TextByID(Manager.DataTypeObjectComboIndex) + sTextObj;
					break;
			}
			// The translation object is released only after the switch, because each branch reads
			// its texts from it.
			IDisposable D = transl;
			if (D != null)
				D.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Opens the job item through the standard job path and, if it is found, starts
		/// construction editing on its local form with argument 0. The item's LocalForm must be a
		/// Dlg_WU_Item, or the cast throws.
		/// </summary>
		private void OpenFramework(string sJobId, string sJobItemNo)
		{
			HN_Item Item = OpenJobItem(sJobId, sJobItemNo, false);
			if (Item != null)
			{
				((Dlg_WU_Item)Item.LocalForm).EditConstruction(0);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Opens a job by id, then the item by number, and returns the item or null if either is
		/// missing. The item becomes CurrentEditedObject before SynchronizeDialogs and
		/// EditCurrentObject, so editing moves from the job that was just opened to the item. The
		/// "as HN_Job" result is used without a check, so the listed object must be an HN_Job.
		/// </summary>
		private HN_Item OpenJobItem(string sJobId, string sJobItemNo, bool isSapaLogic)
		{
			HN_Item Item = null;
			if (isSapaLogic)
			{
				HN_EditedObject Job = OpenJobForSPL(sJobId);
				if (Job != null)
				{
					Item = (Job as HN_Job).JobItemList[sJobItemNo];
					if (Item != null)
					{
						Manager.CurrentEditedObject = Item;
						SynchronizeDialogs(Item);
						Manager.EditCurrentObject();
					}
				}
			}
			else
			{
				HN_EditedObject Job = OpenJob(sJobId);
				if (Job != null)
				{
					Item = (Job as HN_Job).JobItemList[sJobItemNo];
					if (Item != null)
					{
						Manager.CurrentEditedObject = Item;
						SynchronizeDialogs(Item);
						Manager.EditCurrentObject();
					}
				}
			}
			GC.KeepAlive(this);
			return Item;
		}

		/// <summary>
		/// Finds the tree node holding the job item and synchronizes the dialogs with it. If the
		/// item has no node in the tree, nothing happens.
		/// </summary>
		private void SynchronizeDialogs(HN_Item JobItem)
		{
			HN_TreeNode NodeJobItem = Manager.SearchNode(Manager.TreeViewGroup.Nodes, JobItem, null);
			if (NodeJobItem != null)
			{
				Manager.SynchronizeDialogs(NodeJobItem);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Switches the displayed data type to jobs first, so that Manager.CurrentList holds jobs
		/// when it is indexed by id. When the job exists, it is recorded as LastJob, selected, and
		/// the buttons and main menu are refreshed before editing starts. An unknown id returns
		/// null and leaves the job list shown.
		/// </summary>
		private HN_EditedObject OpenJob(string sJobId)
		{
			SelectPermanentDataType(CCS_pt_type.pt_Job, true);
			
			HN_EditedObject EditedObject = Manager.CurrentList[sJobId];
			if (EditedObject != null)
			{
				Manager.LastJob = sJobId;
				SelectNode(EditedObject);
				UpdateVisibleButtons();
				InitMainMenu();
				Manager.EditCurrentObject();
			}
			GC.KeepAlive(this);
			return EditedObject;
		}

		/// <summary>
		/// Runs the same steps as OpenJob: switch to jobs, look up by id, record LastJob, select,
		/// refresh and start editing. It returns null for an unknown id.
		/// </summary>
		private HN_EditedObject OpenJobForSPL(string sJobId)
		{
			SelectPermanentDataType(CCS_pt_type.pt_Job, true);
			
			HN_EditedObject EditedObject = Manager.CurrentList[sJobId];
			if (EditedObject != null)
			{
                Manager.LastJob = sJobId;
                SelectNode(EditedObject);
                UpdateVisibleButtons();
				InitMainMenu();
				Manager.EditCurrentObject();
			}
			GC.KeepAlive(this);
			return EditedObject;
		}

		/// <summary>
		/// Selects the object's first tree node. If the object is null or has no nodes, it selects
		/// the root group's first node instead, which requires the root group to have at least one
		/// node.
		/// </summary>
		private void SelectNode(HN_EditedObject EditedObject)
		{
			if (EditedObject != null && EditedObject.TreeNodeList.Count > 0)
			{
				TreeViewGroup.SelectedNode = EditedObject.TreeNodeList[0];
			}
			else
			{
				TreeViewGroup.SelectedNode = Manager.RootGroup.TreeNodeList[0];
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Searches depth-first by item name. The direct sub-items are checked first, then each
		/// sub-item is searched recursively in order, and the first match found is returned. It
		/// returns null when no item matches. Each sub-item is cast to ButtonItem, so other item
		/// kinds in the menu throw.
		/// </summary>
		private ButtonItem SearchForContextMenuItem(ButtonItem contrextMenuItem, string name)
		{
			int index = contrextMenuItem.SubItems.IndexOf(name);
			ButtonItem res = null;
			if (index == -1)
			{
				for (int i = 0; i < contrextMenuItem.SubItems.Count; i++)
				{
					res = SearchForContextMenuItem((ButtonItem)contrextMenuItem.SubItems[i], name);
					if (res != null)
						break;
				}
			}
			else
				res = (ButtonItem)contrextMenuItem.SubItems[index];
			GC.KeepAlive(this);
			return res;
		}

		/// <summary>
		/// Opens the progress bar with Length - 1 and advances it by one before each file is
		/// imported. For example, 3 files open it with 2 and increment it three times. An empty
		/// array opens it with -1, imports nothing and closes it.
		/// </summary>
		private void ImportPieceArticleImages(string[] sPieceArticlePngFiles)
		{
			Manager.OpenProgressBar(sPieceArticlePngFiles.Length - 1);
			for (int i = 0; i < sPieceArticlePngFiles.Length; i++) {
				Manager.IncrementProgressBar(1);
				ImportPieceArticleImage(sPieceArticlePngFiles[i]);
			}
			Manager.CloseProgressBar();
			GC.KeepAlive(this);
		}

		private void ImportPieceArticleImage(string sPieceArticlePngFile)
		{
			// The file name without its extension is used as the piece article number; for
			// example, "images/4711.png" gives "4711".
			string PNo = Path.GetFileNameWithoutExtension(sPieceArticlePngFile);
			ImportPieceArticleImageForAllFabricators(PNo, sPieceArticlePngFile);
		}

		/// <summary>
		/// Selects the permanent-data object with the given code and starts editing it. The
		/// displayed type is switched first: groups use contentType instead of type, and jobs are
		/// always reselected even when already shown. It returns false when no node has that code;
		/// a missing construction also reselects the construction type before returning.
		/// </summary>
		private bool SelectPermanentData(CCS_pt_type type, string code,
					CCS_pt_type contentType, bool isMainGroup)
		{
			if (isMainGroup)
				Manager.EditingMainGroup = true;
			if (type == CCS_pt_type.pt_Group)
			{
				if (Manager.DataTypeObjectComboIndex != contentType || contentType == CCS_pt_type.pt_Job)
				{
					SelectPermanentDataType(contentType, true);
				}
			}
			else
			{
				if (Manager.DataTypeObjectComboIndex != type || type == CCS_pt_type.pt_Job)
				{
					SelectPermanentDataType(type, true);
				}
			}
			HN_TreeNode tmpNode = Manager.SearchNodesByCode(TreeViewGroup.Nodes, code, type);
			if (tmpNode == null)
			{
				if (type == CCS_pt_type.pt_Construction)
					SelectPermanentDataType(CCS_pt_type.pt_Construction, true);

				return false;
			}
			// The EventOnCurrentObject flag is saved, turned off while the node is selected and
			// then restored, so the selection change runs without the current-object event
			// handling. Editing is then started explicitly below.
			bool eventOnCurrentObject = Manager.EventOnCurrentObject;
			Manager.EventOnCurrentObject = false;
			TreeViewGroup.SelectedNode = tmpNode;
			Manager.EventOnCurrentObject = eventOnCurrentObject;
			
			
			Manager.CurrentEditedObject = tmpNode.ItemData;
			Manager.EditCurrentObject();
			if (isMainGroup)
				Manager.EditingMainGroup = false;
			GC.KeepAlive(this);
			return true;
		}

		/// <summary>
		/// Switches the current permanent-data type to the given type and returns false, changing
		/// nothing, when the type is not in the menu. An object in editing mode is exited first.
		/// The type is then stored in both m_CurrentObjectType and Manager, and its tab is added.
		/// </summary>
		private bool SelectPermanentDataTypeFromSearchAndReplace(CCS_pt_type type)
		{
			if (!HN_PermanentDataListItem.PermanentDataItemList.InsertedInMenuByID(type)) {
				GC.KeepAlive(this);
				return false;
			}
			if (Manager.ShowModeType == E_SHOW_MODE_TYPE.em_EditingData)
			{
				Manager.ExitCurrentObject(true);
			}
			m_CurrentObjectType = type;
			Manager.DataTypeObjectComboIndex = type;
			// EventOnCurrentObject is off while the tab is added and is then set to true rather
			// than restored to its earlier value.
			Manager.EventOnCurrentObject = false;
			pdTabControl.AddPermanentDataType((int)m_CurrentObjectType, HN_PermanentDataListItem.PermanentDataItemList.TextByID(m_CurrentObjectType), HN_PermanentDataListItem.PermanentDataItemList.IconByID(Manager.DataTypeObjectComboIndex), false);
			Manager.EventOnCurrentObject = true;
			EnableDisableCheckboxesOnItems ();
			return true;
		}

		/// <summary>
		/// Adds or refreshes the tab for the type with its current text and icon from the
		/// permanent-data list, then repaints the tab and the tab control. It returns false for
		/// types not in the menu.
		/// </summary>
		private bool TranslateTabNames(CCS_pt_type type)
		{
			if (!HN_PermanentDataListItem.PermanentDataItemList.InsertedInMenuByID(type)) {
				GC.KeepAlive(this);
				return false;
			}
			pdTabControl.AddPermanentDataType((int)type, HN_PermanentDataListItem.PermanentDataItemList.TextByID(type), HN_PermanentDataListItem.PermanentDataItemList.IconByID(type), false).Invalidate();
			pdTabControl.Invalidate();
			GC.KeepAlive(this);
			return true;
		}

		/// <summary>
		/// Leaves the object being edited and returns the validity that Manager reports. Unless the
		/// result is ev_Invalid, a tree in checking mode gets its checkboxes set back on and
		/// returns to editing mode. An invalid exit leaves the tree mode unchanged.
		/// </summary>
		private E_EDIT_VALID LeaveCurrentResource()
		{
			E_EDIT_VALID Valid = Manager.ExitCurrentObject();
			if (Valid != E_EDIT_VALID.ev_Invalid && Manager.TreeViewMode == E_TREE_VIEW_MODE.tm_Checking)
			{
				Manager.SetCheckBoxOnTreeView(true);
				Manager.TreeViewMode = E_TREE_VIEW_MODE.tm_Editing;
			}
			GC.KeepAlive(this);
			return Valid;
		}
	}
}
