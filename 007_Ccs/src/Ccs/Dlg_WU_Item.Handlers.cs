using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.CustomControls;
using Kernel.dotnet.wrapper;

namespace Ccs
{
	/// <summary>
	/// The handlers that the job item form's designer and its other parts name: the item's numbers,
	/// quantity and dimensions, its surface finish and glass, the additional costs and articles, the
	/// remarks, the thumbnail and the exports. What the kernel does (pickers, editors, exports) is
	/// asked of it through Module1, as the neighbouring handlers do.
	/// </summary>
	public unsafe partial class Dlg_WU_Item
	{
		private const string SettingsKey = "Software\\Telnetix\\Ccs\\Settings\\Dlg_WU_Item";

		// The additional article line that was copied last (copy and paste of the article grid).
		private H_ConstructionCommand* m_pCopiedArticleCommand;

		#region numbers, quantity, dimensions

		private void textBox1_Validated(object sender, EventArgs e)
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item != null)
			{
				item.JobNumber = textBox1.Text;
				item.WritePropertyToCCSObject();
				Manager.RefreshTextNode(Manager.TreeViewGroup.Nodes, item);
			}
			GC.KeepAlive(this);
		}

		private void textBox2_Validated(object sender, EventArgs e)
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item != null)
			{
				item.ItemNumber = textBox2.Text;
				item.WritePropertyToCCSObject();
				Manager.RefreshTextNode(Manager.TreeViewGroup.Nodes, item);
			}
			GC.KeepAlive(this);
		}

		private void textBox3_Validating(object sender, CancelEventArgs e)
		{
			if (ValidateQuantity())
			{
				Manager.IsEmbededFormDataValidated = true;
			}
			else
			{
				Manager.IsEmbededFormDataValidated = false;
				e.Cancel = true;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The quantity must be a whole number of at least 1; it is then the item's quantity.
		/// </summary>
		private bool ValidateQuantity()
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item == null)
				return true;
			int quantity;
			if (!int.TryParse(textBox3.Text, out quantity) || quantity < 1)
			{
				using (HN_Translation t = new HN_Translation("WU_JOBITEM"))
					MessageBox.Show(t.Get(40, "Invalid quantity"), t.Get(39, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			item.Quantity = quantity.ToString();
			item.JobItem->JobItem_SetQuantity((short)quantity);
			return true;
		}

		/// <summary>
		/// An empty surface finish is accepted; a typed one must be a known surface finish code.
		/// </summary>
		private bool ValidateSurfaceFinish()
		{
			string code = cb_SurfaceFinish.Text;
			if (string.IsNullOrEmpty(code) || cb_SurfaceFinish.SelectedItem != null || m_pCompletionSurfaceFinish.Search(code) != "???")
				return true;
			foreach (HN_CompletionItem item in m_pCompletionSurfaceFinish.CompletionList)
				if (item.Id == code)
					return true;
			using (HN_Translation t = new HN_Translation("WU_JOBITEM"))
				MessageBox.Show(t.Get(41, "Unknown surface finish"), t.Get(39, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		private bool ValidateTextBoxWidth()
		{
			return ValidateDimension(textBoxWidth, 0);
		}

		private bool ValidateTextBoxHeight()
		{
			return ValidateDimension(textBoxHeight, 1);
		}

		/// <summary>
		/// A dimension that can be edited must be a number above 0; it is handed to the kernel as
		/// the construction's width (0) or height (1). A dimension that can't be edited passes.
		/// </summary>
		private bool ValidateDimension(TextBox box, int dimension)
		{
			if (!box.Enabled || CurrentItem == null || CurrentItem.Construction == null)
				return true;
			double value;
			if (!double.TryParse(box.Text, out value) || value <= 0.0)
			{
				using (HN_Translation t = new HN_Translation("WU_JOBITEM"))
					MessageBox.Show(t.Get(42, "Invalid dimension"), t.Get(39, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			Module1.SetConstructionDimension(CurrentItem.Construction, dimension, value);
			return true;
		}

		#endregion

		#region surface finish and glass

		private void cb_SurfaceFinish_SelectedIndexChanged(object sender, EventArgs e)
		{
			CcsAutoCompleteComboboxItem item = cb_SurfaceFinish.SelectedItem as CcsAutoCompleteComboboxItem;
			if (item != null && !(item is CcsAutoCompleteComboboxItemSeparator) && CurrentItem.SurfaceFinish != null)
				Module1.SetConstructionDbTypeId(CurrentItem.SurfaceFinish, item.Id);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A glass entry becomes the construction's glass; a menu entry runs its command (create
		/// from.., create or modify the panel, create or modify the glass).
		/// </summary>
		private void cb_Glass_SelectedIndexChanged(object sender, EventArgs e)
		{
			VelranexAutoCompleteComboboxItemMenu menu = cb_Glass.SelectedItem as VelranexAutoCompleteComboboxItemMenu;
			if (menu != null)
			{
				if (CurrentItem.Glass != null && Module1.EditConstructionGlass(CurrentItem.Glass, menu.MenuId) == 1)
					InitControlsFromObject();
				return;
			}
			CcsAutoCompleteComboboxItem item = cb_Glass.SelectedItem as CcsAutoCompleteComboboxItem;
			if (item != null && !(item is CcsAutoCompleteComboboxItemSeparator) && CurrentItem.Glass != null)
				Module1.SetConstructionGlassId(CurrentItem.Glass, item.Id);
			GC.KeepAlive(this);
		}

		private void buttonSelectGlassDbId_Click(object sender, EventArgs e)
		{
			BeginInvoke(new MFCallBack(buttonSelectGlassDbId_DoClick));
		}

		private void buttonSelectGlassDbId_DoClick()
		{
			if (CurrentItem.Glass != null && Module1.PickConstructionGlassFromDb(CurrentItem.Glass) == 1)
				InitControlsFromObject();
		}

		private void buttonSelectSurfaceFinish_DoClick()
		{
			if (CurrentItem.SurfaceFinish != null && Module1.PickSurfaceFinishFromDb(CurrentItem.SurfaceFinish) == 1)
			{
				UpdateCompletionList();
				InitControlsFromObject();
			}
		}

		private void btnOpenGlass_DoClick()
		{
			if (CurrentItem.Glass != null && Module1.EditConstructionGlass(CurrentItem.Glass, 5) == 1)
				InitControlsFromObject();
		}

		private string GetPanelDescription()
		{
			return CurrentItem != null && CurrentItem.Glass != null ? Module1.GetConstructionPanelDescription(CurrentItem.Glass) ?? "" : "";
		}

		private string GetGlassDescription()
		{
			return CurrentItem != null && CurrentItem.Glass != null ? Module1.GetConstructionGlassDescription(CurrentItem.Glass) ?? "" : "";
		}

		#endregion

		#region additional costs and hours

		private void InitAddCostAndHours()
		{
			PopulateBindingSourceWithAddCostsAndHours(ref bindingSourceAddCosts, CurrentItem);
			if (CurrentItem.Construction != null)
				PopulateBindingSourceWithAdditionalArticles(ref bindingSourceAddArticles, Module1.GetConstructionCommandList(CurrentItem.Construction));
		}

		private void SearchAddCostsAndHoursCommand(HN_Construction lItem)
		{
			lItem.SearchAddCostsAndHoursCommand();
		}

		/// <summary>
		/// One row for each calculation item of the construction's additional costs and hours
		/// command; none when it has no such command.
		/// </summary>
		private void PopulateBSWithAddCostsAndHours(ref BindingSource bindingSource, HN_Construction lItem, bool indicateCondition)
		{
			H_ConstructionCalculation* command = lItem.AddCostsAndHoursCommand;
			if (command != null)
			{
				int count = Module1.GetCalculationItemCount(command);
				for (int i = 0; i < count; i++)
					bindingSource.Add(new HN_JobItemAddCostsAndHoursRow(Module1.GetCalculationItem(command, i), (H_ConstructionCommand*)command, Manager.DlgMain, calcVarList, indicateCondition));
			}
			UpdateFaArticleACostBtnStatus();
		}

		/// <summary>
		/// A new cost line at the given row; a repeated line copies the given line.
		/// </summary>
		private void AddNewLine(HN_JobItemAddCostsAndHoursRow hcosts, int rowindex, bool repeat)
		{
			H_ConstructionCalculation* command = CurrentItem.AddCostsAndHoursCommand;
			if (command == null)
			{
				command = Module1.AddConstructionCalculation(CurrentItem.Construction);
				CurrentItem.AddCostsAndHoursCommand = command;
			}
			if (command == null)
				return;
			H_CalculationItem* item = Module1.InsertCalculationItem(command, rowindex, (repeat && hcosts != null) ? hcosts.CalcItem : null);
			bindingSourceAddCosts.Insert(rowindex, new HN_JobItemAddCostsAndHoursRow(item, (H_ConstructionCommand*)command, Manager.DlgMain, calcVarList, false));
			bindingSourceAddCosts.Position = rowindex;
			UpdateFaArticleACostBtnStatus();
			GC.KeepAlive(this);
		}

		private void DeleteLine_Click(object sender, EventArgs e)
		{
			HN_JobItemAddCostsAndHoursRow hcosts = (HN_JobItemAddCostsAndHoursRow)bindingSourceAddCosts.Current;
			if (hcosts != null)
			{
				Module1.DeleteCalculationItem(CurrentItem.AddCostsAndHoursCommand, hcosts.CalcItem);
				bindingSourceAddCosts.Remove(hcosts);
				hcosts.Dispose();
			}
			UpdateFaArticleACostBtnStatus();
			GC.KeepAlive(this);
		}

		private void dataGridViewAddCostsAndHours_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			UpdateFaArticleACostBtnStatus();
		}

		private void cbCurrency_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CurrentItem != null && CurrentItem.AddCostsAndHoursCommand != null)
				Module1.SetCalculationCurrency(CurrentItem.AddCostsAndHoursCommand, Module1.GetIDFromComboBox(cbCurrency));
			GC.KeepAlive(this);
		}

		/// <summary>True when the item has additional articles or additional cost and hour lines.</summary>
		private bool HasArticleAndAdditionalCost()
		{
			return bindingSourceAddArticles.Count != 0 || bindingSourceAddCosts.Count != 0;
		}

		#endregion

		#region additional articles

		// The row kind of each command kind of an additional article.
		private static ConstructionCommandType ArticleRowType(ConstructionCommandType commandType)
		{
			switch (commandType)
			{
			case ConstructionCommandType.cmctExtraLengthArticle: return ConstructionCommandType.ExtraLengthArticle;
			case ConstructionCommandType.cmctExtraPieceArticle:
			case ConstructionCommandType.cmctSetPieceArticle: return ConstructionCommandType.AdditionalPieceArticle;
			case ConstructionCommandType.cmctSpecialPieceArticle: return ConstructionCommandType.SpecialPieceArticle;
			case ConstructionCommandType.cmctExtraPane: return ConstructionCommandType.AdditionalGlass;
			case ConstructionCommandType.cmctMacroCall: return ConstructionCommandType.ConstructionMacro;
			}
			return commandType;
		}

		/// <summary>
		/// One row for each additional article command of the list, in the list's order.
		/// </summary>
		private void PopulateBSWithAdditionalArticles(ref BindingSource bindingSource, Construction_I.H_ConstructionCommandList* commandList, bool indicateCondition)
		{
			if (commandList != null)
			{
				int count = Module1.GetCommandCount(commandList);
				for (int i = 0; i < count; i++)
				{
					H_ConstructionCommand* command = Module1.GetCommand(commandList, i);
					if (command == null)
						continue;
					HN_JobItemOtherArticleRow row = new HN_JobItemOtherArticleRow(ArticleRowType(command->GetCommandType()), command, Manager.DlgMain, indicateCondition);
					if (row.AddArticle != null)
						bindingSource.Add(row);
					else
						row.Dispose();
				}
			}
			UpdateFaAddArticleBtnStatus();
		}

		/// <summary>
		/// The kernel adds a command of the kind to the construction; the article list is then
		/// read again, and the new line is edited.
		/// </summary>
		private void AddNewArticle(ConstructionCommandType type)
		{
			if (CurrentItem.Construction == null)
				return;
			H_ConstructionCommand* command = Module1.AddConstructionCommand(CurrentItem.Construction, type);
			if (command == null)
				return;
			PopulateBindingSourceWithAdditionalArticles(ref bindingSourceAddArticles, Module1.GetConstructionCommandList(CurrentItem.Construction));
			for (int i = 0; i < bindingSourceAddArticles.Count; i++)
				if (((HN_JobItemOtherArticleRow)bindingSourceAddArticles[i]).AddArticle.ConstructionCommand == command)
					bindingSourceAddArticles.Position = i;
			EditAddArticles();
		}

		private void EditAddArticles()
		{
			HN_JobItemOtherArticleRow row = bindingSourceAddArticles.Current as HN_JobItemOtherArticleRow;
			if (row == null || row.AddArticle == null)
				return;
			if (Module1.EditConstructionCommand(row.AddArticle.ConstructionCommand) == 1)
			{
				row.AddArticle.updateValues();
				bindingSourceAddArticles.ResetItem(bindingSourceAddArticles.IndexOf(row));
			}
			GC.KeepAlive(this);
		}

		private void deleteArticleLine_Click(object sender, EventArgs e)
		{
			HN_JobItemOtherArticleRow row = bindingSourceAddArticles.Current as HN_JobItemOtherArticleRow;
			if (row == null)
				return;
			Module1.DeleteConstructionCommand(CurrentItem.Construction, row.AddArticle.ConstructionCommand);
			bindingSourceAddArticles.Remove(row);
			row.Dispose();
			UpdateFaAddArticleBtnStatus();
			GC.KeepAlive(this);
		}

		private void copyArticleLine_Click(object sender, EventArgs e)
		{
			HN_JobItemOtherArticleRow row = bindingSourceAddArticles.Current as HN_JobItemOtherArticleRow;
			if (row != null && row.AddArticle != null)
			{
				if (m_pCopiedArticleCommand != null)
					Module1.DeleteCopiedConstructionCommand(m_pCopiedArticleCommand);
				m_pCopiedArticleCommand = Module1.CopyConstructionCommand(row.AddArticle.ConstructionCommand);
			}
			GC.KeepAlive(this);
		}

		/// <summary>The copied line is appended to the construction as a new article line.</summary>
		private void appendArticleLine_Click(object sender, EventArgs e)
		{
			if (m_pCopiedArticleCommand == null || CurrentItem.Construction == null)
				return;
			Module1.AppendConstructionCommand(CurrentItem.Construction, Module1.CopyConstructionCommand(m_pCopiedArticleCommand));
			PopulateBindingSourceWithAdditionalArticles(ref bindingSourceAddArticles, Module1.GetConstructionCommandList(CurrentItem.Construction));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Cut, copy and delete need a current line, paste a copied one; on a right click the menu
		/// opens at the mouse.
		/// </summary>
		private void contextMSAddArticles_Opening(object sender, CancelEventArgs e)
		{
			bool hasLine = bindingSourceAddArticles.Current != null;
			cutArticleLine.Enabled = hasLine;
			copyArticleLine.Enabled = hasLine;
			deleteArticleLine.Enabled = hasLine;
			pasteArticleLine.Enabled = m_pCopiedArticleCommand != null;
			excelExport.Enabled = bindingSourceAddArticles.Count != 0;
			if (sender == null)
				MSAddArticles.Popup(Control.MousePosition);
		}

		private void excelExport_Click(object sender, EventArgs e)
		{
			if (CurrentItem.Construction == null)
				return;
			using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
			{
				dialog.Filter = "Excel (*.xlsx)|*.xlsx";
				dialog.FileName = CurrentItem.Code;
				if (dialog.ShowDialog() == DialogResult.OK)
					Module1.ExportAdditionalArticlesToExcel(CurrentItem.Construction, dialog.FileName);
			}
		}

		private void excelImport_Click(object sender, EventArgs e)
		{
			if (CurrentItem.Construction == null)
				return;
			using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
			{
				dialog.Filter = "Excel (*.xlsx)|*.xlsx";
				if (dialog.ShowDialog() == DialogResult.OK && Module1.ImportAdditionalArticlesFromExcel(CurrentItem.Construction, dialog.FileName))
					PopulateBindingSourceWithAdditionalArticles(ref bindingSourceAddArticles, Module1.GetConstructionCommandList(CurrentItem.Construction));
			}
		}

		#endregion

		#region remarks

		/// <summary>
		/// The three comment editors (remarks, estimate, fabrication), each in its tab, on the
		/// item's comments.
		/// </summary>
		private void InsertTextEditor()
		{
			m_RichTextEditorRemarks = InsertTextEditor(m_RichTextEditorRemarks, TAB_Item_Remarks, CurrentItem.RemarkMFC, CurrentItem.Remark);
			m_RichTextEditorEstimate = InsertTextEditor(m_RichTextEditorEstimate, Tab_Item_Estimate, CurrentItem.EstimateCommentMFC, CurrentItem.EstimateComment);
			m_RichTextEditorFabrication = InsertTextEditor(m_RichTextEditorFabrication, Tab_Item_Fabrication, CurrentItem.FabricationCommentMFC, CurrentItem.FabricationComment);
		}

		// A comment whose tab the form does not have gets no editor.
		private Dlg_WU_RtEditor InsertTextEditor(Dlg_WU_RtEditor old, TabPage page, std.da* comment, string text)
		{
			if (page == null)
				return null;
			if (old != null)
			{
				page.Controls.Remove(old);
				old.Dispose();
			}
			Dlg_WU_RtEditor editor = new Dlg_WU_RtEditor(comment, text, Manager);
			editor.Dock = DockStyle.Fill;
			page.Controls.Add(editor);
			return editor;
		}

		/// <summary>The text of the three comment editors becomes the item's comments.</summary>
		private void Set_Comments()
		{
			if (CurrentItem == null)
				return;
			if (m_RichTextEditorRemarks != null) CurrentItem.Remark = m_RichTextEditorRemarks.GetRemark();
			if (m_RichTextEditorEstimate != null) CurrentItem.EstimateComment = m_RichTextEditorEstimate.GetRemark();
			if (m_RichTextEditorFabrication != null) CurrentItem.FabricationComment = m_RichTextEditorFabrication.GetRemark();
			UpdateFaRemarksBtnStatus();
		}

		private void TAB_Comments_Leave(object sender, EventArgs e)
		{
			Set_Comments();
		}

		private void TAB_Comments_MouseDown(object sender, MouseEventArgs e)
		{
			TabDragStartPosition = e.Location;
		}

		/// <summary>A tab dragged with the left button is moved by dropping it on another tab.</summary>
		private void TAB_Comments_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || TabDragStartPosition == null)
				return;
			Point start = (Point)TabDragStartPosition;
			if (Math.Abs(e.X - start.X) < SystemInformation.DragSize.Width && Math.Abs(e.Y - start.Y) < SystemInformation.DragSize.Height)
				return;
			TabPage page = TabHoverTab();
			if (page != null)
				TAB_Comments.DoDragDrop(page, DragDropEffects.Move);
		}

		private void TAB_Comments_DragOver(object sender, DragEventArgs e)
		{
			TabPage dragged = e.Data.GetData(typeof(TabPage)) as TabPage;
			TabPage target = TabHoverTab();
			if (dragged == null || target == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			e.Effect = DragDropEffects.Move;
			if (dragged != target)
			{
				SwapTabPages(dragged, target);
				TAB_Comments.SelectedTab = dragged;
			}
		}

		#endregion

		#region thumbnail and view

		/// <summary>
		/// The 3D view that the rendering commands show in place of the drawing, made when first
		/// shown, with the zoom tool of the wireframe view and the camera tool of the realistic view;
		/// each time it is shown its scene is the construction's, as the kernel makes it for the IFC
		/// export.
		/// </summary>
		private void CreateSceneGraphViewer()
		{
			if (sceneGraphViewer == null)
			{
				sceneGraphViewer = new Presentation.Winforms.SceneGraphViewer.SceneGraphViewer { Dock = DockStyle.Fill };
				sceneGraphViewer.ViewChanged += SceneGraphViewChanged;
				cameraTool = new Presentation.Winforms.SceneGraphViewer.Tools.CameraControlTool(sceneGraphViewer.Camera);
				zoomTool = new SolraVio.Tools.ZoomTool();
			}
			sceneGraphViewer.Scene.Root.Children.Clear();
			Module1.GenerateConstructionScene(CurrentItem.Construction, sceneGraphViewer.Scene.Root, new ConstructionExport.IFC.ConstructionInfo { edgePartData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.EdgePartInfo>() });
			sceneGraphViewer.Scene.Invalidate();
		}

		/// <summary>The image menu offers the stored image only when the item has one.</summary>
		private void OnImgCtxtMnOpening(object sender, EventArgs e)
		{
			bool hasImage = CurrentItem.Construction != null && Module1.Construction_HasStoredImage(CurrentItem.Construction);
			useImgContextMenuItem.Enabled = hasImage;
			removeImgContextMenuItem.Enabled = hasImage;
		}

		private void OnImageDoubleClick(object sender, EventArgs e)
		{
			OnUseStoredImgClick(sender, e);
		}

		/// <summary>An image file that the user picks becomes the item's stored image, and is shown.</summary>
		private void OnBrowseImgClick(object sender, EventArgs e)
		{
			if (CurrentItem.Construction == null)
				return;
			using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
			{
				dialog.Filter = "Images (*.bmp;*.jpg;*.jpeg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				Module1.Construction_SetStoredImage(CurrentItem.Construction, dialog.FileName);
			}
			meThumbnailRenderingSettingState = eSavedPictureType.ePIC_USE_WIREFRAME_ALWAYS;
			OnUseStoredImgClick(sender, e);
		}

		/// <summary>Removing the stored image goes back to the wireframe view when it was shown.</summary>
		private void OnRemoveStoredImgClick(object sender, EventArgs e)
		{
			if (CurrentItem.Construction == null)
				return;
			Module1.Construction_RemoveStoredImage(CurrentItem.Construction);
			if (meThumbnailRenderingSettingState == eSavedPictureType.ePIC_USE_SAVED_ALWAYS)
			{
				meThumbnailRenderingSettingState = eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS;
				OnWireframeRenderingClick(sender, e);
			}
		}

		/// <summary>The viewer's present view becomes the item's stored view.</summary>
		private void btnSaveView_Click(object sender, EventArgs e)
		{
			if (CurrentItem.Construction != null)
				Module1.Construction_SaveView(CurrentItem.Construction);
			refreshLabelConstructionView();
		}

		private void evOpenTrimsViewer(object sender, EventArgs e)
		{
			if (CurrentItem.Construction == null)
				return;
			Presentation.Winforms.Forms.TrimsViewer viewer = new Presentation.Winforms.Forms.TrimsViewer(true, new Kernel.dotnet.H_VariableExpressionListPtr(Module1.GetConstructionTrimsList(CurrentItem.Construction)));
			if (viewer.Initialized)
				viewer.ShowDialog(this);
			viewer.Dispose();
		}

		private void Dlg_WU_Item_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
				RestoreSplitterPositions();
		}

		private void SaveSplitterPositions()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey);
			if (key != null)
				key.SetValue(SPLIT_Content.Name, SPLIT_Content.SplitterDistance, RegistryValueKind.DWord);
		}

		/// <summary>
		/// The splitter goes back where the user left it; moves are saved from then on.
		/// </summary>
		private void RestoreSplitterPositions()
		{
			m_bAllowSplitterMove = false;
			RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey);
			object distance = key?.GetValue(SPLIT_Content.Name);
			if (distance is int && (int)distance > 0 && (int)distance < SPLIT_Content.Width)
				SPLIT_Content.SplitterDistance = (int)distance;
			m_bAllowSplitterMove = true;
		}

		private void DisplayPieceArticle(Construction_I.HP_PieceArticle* pPieceArticle)
		{
			Module1.DisplayPieceArticleImage(pPieceArticle, PicSurfaceFinish.Handle);
		}

		#endregion

		#region commands, exports

		public void btnExecuteConstruction_Click(object sender, EventArgs e)
		{
			OnExecuteButtonClick(sender, e);
		}

		/// <summary>
		/// A construction with a framework opens on the framework; any other on its commands.
		/// </summary>
		private void BTN_Construction_DoClick()
		{
			EditConstruction(CurrentItem.ExistsFramework() ? 0 : 1);
		}

		private void DisplayJobItemPartList()
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item != null && item.JobItem != null)
				Module1.DisplayJobItemPartList(item.JobItem, Manager.DlgMain.Handle);
		}

		private bool MetaDataShowSettings(H_Construction* construction, string description, bool forExport)
		{
			return Module1.ShowIfcMetaDataSettings(construction, description, forExport);
		}

		private void XmlExportCurrentItem(bool highDefinition)
		{
			ExportCurrentItemToFile("XML (*.xml)|*.xml", highDefinition, false);
		}

		private void exportCurrentJobToDAE(bool highDefinition)
		{
			ExportCurrentItemToFile("Collada (*.dae)|*.dae", highDefinition, true);
		}

		private void ExportCurrentItemToFile(string filter, bool highDefinition, bool dae)
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item == null || item.Construction == null)
				return;
			using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
			{
				dialog.Filter = filter;
				dialog.FileName = item.Code;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				if (dae)
					Module1.ExportConstructionToDAE(item.Construction, dialog.FileName, highDefinition);
				else
					Module1.ExportConstructionToXml(item.Construction, dialog.FileName, highDefinition);
			}
		}

		private void btnQRCodeUpdate_Click(object sender, EventArgs e)
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item != null && item.JobItem != null)
				Module1.H_JobItem_UpdateQRCodeID(item.JobItem);
		}

		/// <summary>The item's QR code, drawn from its id, in a window of its own.</summary>
		private void btnQRCodeView_Click(object sender, EventArgs e)
		{
			HN_Item item = CurrentItem as HN_Item;
			if (item == null || item.JobItem == null)
				return;
			string id = new string(Module1.H_JobItem_GetQRCodeID(item.JobItem));
			if (id.Length == 0)
				return;
			using (QRCoder.QRCodeGenerator generator = new QRCoder.QRCodeGenerator())
			using (QRCoder.QRCodeData data = generator.CreateQrCode(id, QRCoder.QRCodeGenerator.ECCLevel.M))
			using (Form form = new Form())
			{
				byte[] png = new QRCoder.PngByteQRCode(data).GetGraphic(8);
				PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(png)) };
				form.Text = item.Code;
				form.ClientSize = picture.Image.Size;
				form.StartPosition = FormStartPosition.CenterParent;
				form.Controls.Add(picture);
				form.ShowDialog(this);
			}
		}

		#endregion
	}

	/// <summary>The display helpers of the item's 3D view.</summary>
	internal static class Utilities
	{
		/// <summary>
		/// Shows or hides the infill indicators (the opening lines drawn on the infills) under the
		/// element.
		/// </summary>
		internal static void SetTagsRecursively(GraphElement root, bool visible)
		{
			root.SetTagVisibility(SelectionTag.InfillWire | SelectionTag.InfillWireOverlap, visible);
		}
	}
}
