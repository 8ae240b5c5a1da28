/*
 * Main ribbon form: switches ribbon tabs, runs the edit commands for the group tree and the
 * recycle bin, maps keyboard shortcuts, and exposes its controls and image lists to other code.
 * Most commands act through the static Manager property, which wraps one HN_Manager shared by
 * every instance. They check InvokeValidation before changing anything and call RefreshBrowser
 * afterwards, which reselects the previously selected node by its path. Edit_Click and
 * MI_CheckPermanentData_Click post their real work with BeginInvoke, so that work runs from the
 * message loop after the click handler has returned.
 */
namespace Ccs
{
	using MelneRen;
	using DevComponents.DotNetBar;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	public partial class Dlg_WF_Main : RibbonForm
	{
		/// <summary>
		/// Checks a tab only when it differs from the active one, so reselecting the current tab
		/// does nothing. The job tab also refreshes its button states. The permanent data request
		/// opens the integrator variant when ProgramUtilities.HasIntegratorFabricator is true. Enum
		/// values without a case are ignored.
		/// </summary>
		public void SwitchRibbonTab(RibbonName.eRibbonName ribbon)
		{
			RibbonName.eRibbonName eRibbonName = this.GetCurrentRibbonActiveTab();
			if (ribbon != eRibbonName)
			{
				switch (ribbon)
				{
				case global::RibbonName.eRibbonName.MI_FileMenu:
					this.MI_FileMenu.Checked = true;
					break;
				case global::RibbonName.eRibbonName.MI_EditMenu:
					this.MI_EditMenu.Checked = true;
					break;
				case global::RibbonName.eRibbonName.MI_ExtrasMenu:
					this.MI_ExtrasMenu.Checked = true;
					break;
				case global::RibbonName.eRibbonName._RB_Tab_Job:
					this._RB_Tab_Job.Checked = true;
					this.RefreshJobRibbonButtonsState();
					break;
				case global::RibbonName.eRibbonName._RB_Tab_PermanentData:
					if (ProgramUtilities.HasIntegratorFabricator())
					{
						this._RB_Tab_PermanentDataIntegrator.Checked = true;
					}
					else
					{
						this._RB_Tab_PermanentData.Checked = true;
					}
					break;
				case global::RibbonName.eRibbonName.MI_Modules:
					this.MI_Modules.Checked = true;
					break;
				case global::RibbonName.eRibbonName.MI_HelpMenu:
					this.MI_HelpMenu.Checked = true;
					break;
				case global::RibbonName.eRibbonName.MI_DataIntegration:
					this.MI_DataIntegration.Checked = true;
					break;
				}
			}
		}

		/// <summary>
		/// Does nothing in trash show mode. The selected node's path is read before
		/// ResetCurrentDataType so the same node can be selected again afterwards. Orphans are
		/// restored and item checkboxes are re-evaluated after that reselection.
		/// </summary>
		public void RefreshBrowser()
		{
			if (Dlg_WF_Main.Manager.ShowModeType != E_SHOW_MODE_TYPE.eShowMode_Trash)
			{
				string pathToSelectedNode = Dlg_WF_Main.Manager.GetPathToSelectedNode();
				Dlg_WF_Main.Manager.ResetCurrentDataType();
				Dlg_WF_Main.Manager.SelectNodeFromPath(pathToSelectedNode);
				Dlg_WF_Main.Manager.RestoreOrphans();
				this.EnableDisableCheckboxesOnItems();
			}
		}

		public Presentation.Winforms.ErrorViewer.ErrorViewer ErrorViewerContent
		{
			get
			{
				return this.evContent;
			}
		}

		public ElementStyle GetNodeStyle()
		{
			return this.sStyle;
		}

		public ElementStyle GetNodeSelectedStyle()
		{
			return this.sSelectedStyle;
		}

		public ElementStyle GetCutStyle()
		{
			return this.cutStyle;
		}

		/// <summary>
		/// BeginInvoke queues Edit_Click_DoClick on the form's thread and returns at once, so the
		/// edit runs after the current event has finished.
		/// </summary>
		public void Edit_Click(object sender, EventArgs e)
		{
			base.BeginInvoke(new MFCallBack(this.Edit_Click_DoClick));
		}

        public void DeleteFromRecycleBin_Click ( object sender, EventArgs e )
        {
            if ( InvokeValidation() )
            {
                HN_Translation translate = new HN_Translation( "HN_MANAGER" );

                // Translation keys 11 and 12 of the HN_MANAGER table are also used by
                // EmptyRecycleBin, so the two confirmations can show the same text even though
                // their fallback strings differ.
                if ( MessageBox.Show( translate.Get
                     ( 11, "__Are you sure to remove these links from the recycle bin?" ),
                     translate.Get( 12, "__Remove links" ),
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Exclamation ) == DialogResult.Yes )
                {
                    // The whole selection is flattened and deleted at once, then the tree is
                    // refreshed so the removed links disappear.
                    Manager.DeleteLinkFromRecycleBin( Manager.GetSelectionAsFlatList() );
                    RefreshBrowser();
                }
            }
        }

        public void RestoreLink_Click ( object sender, EventArgs e )
        {
            if ( InvokeValidation() )
            {
                Manager.RestoreLinks( Manager.GetSelectionAsFlatList() );
            }
            // GC.KeepAlive keeps the form reachable at least until this point of the handler.
            GC.KeepAlive( this );
        }

        public void CutObject_Click ( object sender, EventArgs e )
        {
            if ( InvokeValidation() )
            {
                Manager.Cut();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only items and phases can be deleted here. Any other edited type returns at once. The
        /// confirmation is asked before InvokeValidation, so a Yes answer still deletes nothing if
        /// validation fails.
        /// </summary>
        public void Delete_ClickObject ( object sender, EventArgs e )
        {
            if ( Manager.CurrentEditedObject.TypeObject != CCS_pt_type.eItem &&
                 Manager.CurrentEditedObject.TypeObject != CCS_pt_type.ePhase )
            {
                GC.KeepAlive( this );
                return;
            }

            bool okToDelete = false;

            if ( Manager.CurrentEditedObject.TypeObject == CCS_pt_type.eItem )
            {
                // With more than one node selected, the plural AskToDelete prompt is used.
                // Otherwise AskToDeleteOne asks about the single item.
                if ( Manager.CountSelectNodesSelection() > 1 )
                {
                    okToDelete = ( ( HN_Item ) Manager.CurrentEditedObject ).AskToDelete() == System.Windows.Forms.DialogResult.Yes ? true : false;
                }
                else
                {
                    okToDelete = ( ( HN_Item ) Manager.CurrentEditedObject ).AskToDeleteOne() == System.Windows.Forms.DialogResult.Yes ? true : false;
                }
            }
            else
            {
                okToDelete = Manager.CurrentEditedObject.AskToDelete() == System.Windows.Forms.DialogResult.Yes ? true : false;
            }

            if ( InvokeValidation() && okToDelete )
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The flat index and the parent are captured before deletion, because the selected
                // node no longer exists afterwards.
                int selectedIndex = TreeViewGroup.GetNodeFlatIndex( TreeViewGroup.SelectedNode );
                HN_TreeNode parent = ( ( HN_TreeNode ) TreeViewGroup.SelectedNode ).Parent;
                // The edited object is closed before it is deleted through the Manager.
                Manager.CurrentEditedObject.Close();

                if ( Manager.CurrentEditedObject.TypeObject == CCS_pt_type.eItem )
                {
                    Manager.DeleteObject( ( ( HN_Item ) ( Manager.CurrentEditedObject ) ) );
                }
                else
                {
                    Manager.DeleteObject( ( ( Ccs.HN_Phase ) ( Manager.CurrentEditedObject ) ) );
                }

                // After deletion, the node now at the same flat index is the one that followed the
                // deleted node. If nothing is there, the deleted node was last, and the loop walks
                // back. For example, if index 7 was deleted and only indices 0 to 6 remain, index
                // 7 is null, so the index drops to 6 and that node is chosen.
                HN_TreeNode pNode = ( HN_TreeNode ) TreeViewGroup.GetNodeByFlatIndex( selectedIndex );
                if ( pNode == null )
                {
                    while ( pNode != parent )
                    {
                        selectedIndex--;
                        pNode = ( HN_TreeNode ) TreeViewGroup.GetNodeByFlatIndex( selectedIndex );
                        if ( pNode != null )
                        {
                            break;
                        }
                    }
                }
                // If the chosen node sits under a collapsed parent, the parent is selected
                // instead, so the selection stays visible.
                if ( pNode.Parent != null && !pNode.Parent.Expanded )
                {
                    pNode = pNode.Parent;
                }
                TreeViewGroup.SelectedNode = pNode;
                pNode.Selected = true;
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            GC.KeepAlive( this );
        }

        public void CleanUpGroupOfNotUserData ( object sender, EventArgs e )
        {
            // GetSelection yields pairs whose values are lists of objects. These are flattened
            // into one list. An empty selection returns without refreshing.
            List<HN_EditedObject> items = new List<HN_EditedObject>();
            foreach ( var pair in Manager.GetSelection() )
            {
                items.AddRange( pair.Value );
            }

            if ( items.Count == 0 )
            {
                GC.KeepAlive( this );
                return;
            }

            foreach ( HN_EditedObject rObject in items )
            {
                // Only groups are cleaned up. Any other selected object is skipped silently.
                HN_Group doIt = rObject as HN_Group;

                if ( doIt != null )
                {
                    Manager.CleanUpGroupOfNotUserData( doIt );
                }
            }

            RefreshBrowser();
        }

		public void SendToRecycleBin(object sender, EventArgs e)
		{
			if (this.InvokeValidation())
			{
				// When the root list is shown, the first tree node is selected before refreshing.
				// RefreshBrowser then reselects that node by path rather than one that was just
				// removed. This requires the tree to hold at least one node.
				if (Dlg_WF_Main.Manager.DisplayingRootList)
				{
					Dlg_WF_Main.Manager.SendToRecycleBinFromRoot();
					this.TreeViewGroup.SelectedNode = this.TreeViewGroup.Nodes[0];
					this.RefreshBrowser();
				}
				else
				{
					Dlg_WF_Main.Manager.SendToRecycleBin(Dlg_WF_Main.Manager.GetSelection());
					this.RefreshBrowser();
				}
			}
		}

        public void EmptyRecycleBin ( object sender, EventArgs e )
        {
            if ( InvokeValidation() )
            {
                HN_Translation translate = new HN_Translation( "HN_MANAGER" );

                if ( MessageBox.Show( translate.Get
                     ( 11, "__Are you sure you want to remove these links from the recycle bin?" ),
                     translate.Get( 12, "__Remove links" ),
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Exclamation ) == DialogResult.Yes )
                {
                    // The wait cursor covers only the Manager call. The refresh runs with the
                    // default cursor.
                    Cursor = Cursors.WaitCursor;
                    Manager.EmptyRecycleBin();
                    Cursor = Cursors.Default;
                    RefreshBrowser();
                }
            }
        }
        /// <summary>
        /// Reflects the current checked state of the show-group-code menu entry.
        /// </summary>
        public bool ShowGroupCode
        {
            get
            {
                bool giveback = MI_ShowGroupCode.Checked;
                GC.KeepAlive( this );
                return giveback;
            }
        }

		public void TrwGroup_KeyDown(object sender, KeyEventArgs e)
		{
			// The equality test means Ctrl alone. Ctrl combined with Shift or Alt matches none of
			// these shortcuts. With a selection, Ctrl+A opens the new-job-item context menu when
			// the first selected node is a group, phase or item, and does nothing for other types.
			// With no selection, Ctrl+A selects every node.
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
			{
				HN_TreeNode hN_TreeNode = Dlg_WF_Main.Manager.GetSelectionNodes(this.TreeViewGroup.Nodes).FirstOrDefault<HN_TreeNode>();
				if (hN_TreeNode != null)
				{
					if (hN_TreeNode.TypeObject == CCS_pt_type.eGroup)
					{
						this.BuildShowContextMenuJobItem(this.MI_NewJobItem);
					}
					else
					{
						if (hN_TreeNode.TypeObject == CCS_pt_type.ePhase)
						{
							this.BuildShowContextMenuJobItem(this.MI_NewJobItem);
						}
						else
						{
							if (hN_TreeNode.TypeObject == CCS_pt_type.eItem)
							{
								this.BuildShowContextMenuJobItem(this.MI_NewJobItem);
							}
						}
					}
				}
				else
				{
					Dlg_WF_Main.Manager.SelectAllNode(this.TreeViewGroup.Nodes);
				}
			}
			else
			{
				if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.R)
				{
					// Ctrl+R opens the replace menu only when the first selected node is an item.
					HN_TreeNode hN_TreeNode2 = Dlg_WF_Main.Manager.GetSelectionNodes(this.TreeViewGroup.Nodes).FirstOrDefault<HN_TreeNode>();
					if (hN_TreeNode2 != null)
					{
						if (hN_TreeNode2.TypeObject == CCS_pt_type.eItem)
						{
							this.BuildShowContextMenuJobItem(this.MI_ReplaceJobItem);
						}
					}
				}
				else
				{
					if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
					{
						// Ctrl+C, Ctrl+X and Ctrl+V run the copy, cut and paste handlers only when
						// CanCopy, CanCut or CanPaste accepts the current selection.
						if (this.CanCopy(Dlg_WF_Main.Manager.GetSelection()))
						{
							this.CopyObject_Click(sender, e);
						}
					}
					else
					{
						if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.X)
						{
							if (this.CanCut(Dlg_WF_Main.Manager.GetSelection()))
							{
								this.CutObject_Click(sender, e);
							}
						}
						else
						{
							if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V && this.CanPaste(Dlg_WF_Main.Manager.GetSelection()))
							{
								this.PasteObject_Click(sender, e);
							}
						}
					}
				}
			}
		}

		public void MI_CheckPermanentData_Click(object sender, EventArgs e)
		{
			base.BeginInvoke(new MFCallBack(this.MI_CheckPermanentData_DoClick));
		}

		public void MI_CheckPermanentData_DoClick()
		{
			// The check dialog is opened in permanent data mode on the shared manager. It is
			// disposed explicitly because a form shown with ShowDialog is not disposed when it
			// closes.
			Dlg_WF_CheckArticleIntegrity dlg_WF_CheckPermanentData = new Dlg_WF_CheckArticleIntegrity(m_pManager, eArticleType.ePermanentData);
			if (dlg_WF_CheckPermanentData != null)
			{
				dlg_WF_CheckPermanentData.ShowDialog();
				dlg_WF_CheckPermanentData.Dispose();
			}
		}

		public void RemoveTabPageAndMemoryList(string code)
		{
			// Every tab's Tag must hold a PermanentDataInfo, otherwise the cast or the ID read
			// throws. The loop stops at the first matching ID, because removing a page changes the
			// collection being enumerated.
			foreach (object current in this.pdTabControl.TabPages)
			{
				TabPage tabPage = (TabPage)current;
				PermanentDataTabControl.PermanentDataInfo permanentDataInfo = (PermanentDataTabControl.PermanentDataInfo)tabPage.Tag;
				if (permanentDataInfo.ID == code)
				{
					this.removeTabPageAndMemoryList(tabPage, permanentDataInfo);
					break;
				}
			}
		}

		/// <summary>
		/// The index must be a valid tab page index, or the indexer throws.
		/// </summary>
		public void RemoveTabPageAndMemoryList(int selectedIndex)
		{
			TabPage tabPage = this.pdTabControl.TabPages[selectedIndex];
			PermanentDataTabControl.PermanentDataInfo permanentDataInfo = (PermanentDataTabControl.PermanentDataInfo)tabPage.Tag;
			this.removeTabPageAndMemoryList(tabPage, permanentDataInfo);
		}

		/// <summary>
		/// Returns the raw ImageList, whereas the properties that follow return ImageListGetter
		/// wrappers.
		/// </summary>
		public ImageList PointerPermanentDataIconList
		{
			get
			{
				return this.PermanentDataIcons;
			}
		}

		public ImageListGetter PermanentDataIconList
		{
			get
			{
				return this.m_rImageListGetterPermanentDataIcons;
			}
		}

		public ImageListGetter IconList16x16
		{
			get
			{
				return this.m_rImageListGetter16x16;
			}
		}

		public ImageList PointerIconList22x20
		{
			get
			{
				return this.IL22x20;
			}
		}

		public ImageListGetter IconList22x20
		{
			get
			{
				return this.m_rImageListGetter22x20;
			}
		}

		public ImageListGetter IconList20x20
		{
			get
			{
				return this.m_rImageListGetter20x20;
			}
		}

		public ImageListGetter IconList24x24
		{
			get
			{
				return this.m_rImageListGetter24x24;
			}
		}

		public ImageListGetter IconList30x28
		{
			get
			{
				return this.m_rImageListGetter30x28;
			}
		}

		/// <summary>
		/// Backed by a static field, so setting it replaces the manager for every form instance and
		/// every caller of Dlg_WF_Main.Manager.
		/// </summary>
		public static HN_Manager Manager
		{
			get
			{
				return Dlg_WF_Main.m_pManager;
			}
			set
			{
				Dlg_WF_Main.m_pManager = value;
			}
		}

		public Panel PanelTreeView
		{
			get
			{
				return this.PanelSplitterLeft;
			}
		}

		/// <summary>
		/// Not cached: each read asks the tab control for its container.
		/// </summary>
		public Panel PanelEditListContainer
		{
			get
			{
				return this.pdTabControl.GetPermanentDataContainer();
			}
		}

		public SplitContainer SplitContainerGeneral
		{
			get
			{
				return this.splitContainer1;
			}
		}

		public DevComponents.AdvTree.AdvTree TreeViewGroup
		{
			get
			{
				return this.TrwGroup;
			}
		}

		/// <summary>
		/// Built lazily on first read and filled with fabricator prefixes for permanent data.
		/// Setting null makes the next read build and fill a new list.
		/// </summary>
		public HN_SelectItemList LibrairieList
		{
			get
			{
				if (this.m_pLibrairieList == null)
				{
					HN_SelectItemList hN_SelectItemList = new HN_SelectItemList();
					this.m_pLibrairieList = hN_SelectItemList;
					Module1.PopulateWithFabricatorPrefixForPermanentData(hN_SelectItemList, false);
				}
				return this.m_pLibrairieList;
			}
			set
			{
				this.m_pLibrairieList = value;
			}
		}

		public Label LocalLabelDatabase
		{
			get
			{
				return this.LBL_LocalLabelDatabase;
			}
		}

		public MelneRen.ProgressBar ProgressBar
		{
			get
			{
				return this.TSB_ProgressBar;
			}
		}

		public ButtonItem PopUpMenuList
		{
			get
			{
				return this.MI_PopUpMenuList;
			}
		}

		public ButtonItem PopUpMenuTreeView
		{
			get
			{
				return this.MI_PopUpMenuTreeView;
			}
		}

		public CheckBox MenuItemEditAutoSaveMode
		{
			get
			{
				return this.MI_MenuEditAutoSaveMode;
			}
		}

		public ButtonItem PopUpNewJobItem
		{
			get
			{
				return this.MI_NewJobItem;
			}
		}

		public ButtonItem PopUpReplaceJobItem
		{
			get
			{
				return this.MI_ReplaceJobItem;
			}
		}

		public ButtonItem MenuEditCut_RB
		{
			get
			{
				return this.MI_MenuEditCut_RB;
			}
		}

		public ButtonItem MenuEditCopy_RB
		{
			get
			{
				return this.MI_MenuEditCopy_RB;
			}
		}

		public ButtonItem MenuEditAppend_RB
		{
			get
			{
				return this.MI_MenuEditAppend_RB;
			}
		}

		public ButtonItem MenuEditEdit_RB
		{
			get
			{
				return this.MI_MenuEditEdit_RB;
			}
		}

		public ButtonItem MenuEditEditMainGroup_RB
		{
			get
			{
				return this.MI_MenuEditEditMainGroup_RB;
			}
		}

		public ButtonItem MenuOutputPrint_RB
		{
			get
			{
				return this.MI_MenuOutputPrint_RB;
			}
		}

		public ButtonItem MenuOutputSendEMail_RB
		{
			get
			{
				return this.MI_MenuOutputSendEMail_RB;
			}
		}

		public ButtonItem MenuOutputSendAlvetec_RB
		{
			get
			{
				return this.MI_MenuOutputSendAlvetec_RB;
			}
		}

		public ButtonItem MenuEditCleanUpGroup_RB
		{
			get
			{
				return this.MI_MenuEditCleanUpGroup_RB;
			}
		}

		public ButtonItem MenuPurgeGroups_RB
		{
			get
			{
				return this.MI_MenuPurgeGroups_RB;
			}
		}

		public ButtonItem MenuEditFindReplace_RB
		{
			get
			{
				return this.MI_MenuEditFindReplace_RB;
			}
		}

		public ButtonItem RefreshBrowser_RB
		{
			get
			{
				return this.MI_RefreshBrowser_RB;
			}
		}

		public Button MenuEditRenumber_RB
		{
			get
			{
				return this.MI_MenuEditRenumber_RB;
			}
		}

		public ButtonItem MenuEditLoadFromFile_RB
		{
			get
			{
				return this.MI_MenuEditLoadFromFile_RB;
			}
		}

		public ButtonItem MenuEditLoadJobItemFromFile_RB
		{
			get
			{
				return this.MI_MenuEditLoadJobItemFromFile_RB;
			}
		}

		public ButtonItem MenuEditSaveToFile_RB
		{
			get
			{
				return this.MI_MenuEditSaveToFile_RB;
			}
		}

		public ButtonItem MenuEditSaveJobItemInFile_RB
		{
			get
			{
				return this.MI_MenuEditSaveJobItemInFile_RB;
			}
		}

		/// <summary>
		/// True only when the clipboard holds phases and the target is an item that already belongs
		/// to a phase. For example, copied phases pasted on an item with a non-null Phase give
		/// true, while the same paste on a group gives false.
		/// </summary>
		private bool IsPastingPhaseInPhase(HN_EditedObject @object)
		{
			bool result;
			if (Dlg_WF_Main.Manager.CopyPaster.CopiedItemsType == CCS_pt_type.ePhase && @object.TypeObject == CCS_pt_type.eItem)
			{
				HN_Item hN_Item = (HN_Item)@object;
				result = (hN_Item.Phase != null);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// An empty list returns true, because there is no element of another type.
		/// </summary>
		private bool IsAllOfType(IEnumerable<HN_EditedObject> list, CCS_pt_type type)
		{
			foreach (HN_EditedObject current in list)
			{
				if (current.TypeObject != type)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// An empty list returns false.
		/// </summary>
		private bool ContainsType(IEnumerable<HN_EditedObject> list, CCS_pt_type type)
		{
			foreach (HN_EditedObject current in list)
			{
				if (current.TypeObject == type)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True if the list contains the recycle bin group itself, or if Manager reports any group
		/// as inside the bin. The loop asks about every group without stopping early. An empty list
		/// gives false.
		/// </summary>
		private bool IsInRecycleBin(List<HN_Group> groups)
		{
			if (groups.Contains(Dlg_WF_Main.Manager.RecycleBinGroup))
			{
				return true;
			}
			bool anyInRecycleBin = false;
			foreach (HN_Group current in groups)
			{
				anyInRecycleBin |= Dlg_WF_Main.Manager.IsInRecycleBin(current);
			}
			return anyInRecycleBin;
		}

		/// <summary>
		/// Always-visible buttons are updated first, then the buttons of whichever ribbon tab is
		/// currently active.
		/// </summary>
		public void UpdateVisibleButtons()
		{
			this.UpdateAlwaysVisibleButtons();
			this.UpdateRibbonTab(this.GetCurrentRibbonActiveTab());
		}
	}
}
