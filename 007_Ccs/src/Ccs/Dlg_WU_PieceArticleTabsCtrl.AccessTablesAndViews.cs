/*
 * Runs the editing side of a piece-article user control. It switches the editing controls between
 * a locked mode and a full-edit mode, places the control in the manager's panel, and keeps the
 * technical-data language menu in step with the bound rows. It manages the native DXF view
 * pointers and loads the article image. It also edits the rows and columns of the time, material
 * and price tables in dataSet1. Create* methods build new rows without adding them, and the
 * insert, repeat and delete helpers then place them. In the price table, a row with an empty
 * surfaceFinish starts a palette block, and the rows after it with a non-empty surfaceFinish
 * belong to that block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Ccs
{
	public partial class Dlg_WU_PieceArticleTabsCtrl : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor, IDlg_WU_SaveControlsConfiguration
	{
		/// <summary>
		/// Locks everything first and then reopens only the time grid and its menu. The
		/// remove-image button is shown but stays disabled until SetImage enables it.
		/// </summary>
		public void DefineAccessToSystemArticleControlsForClient()
		{
			// After this call the material grid stays enabled but read-only, so its rows can still
			// be viewed.
			SetAllControlsAccessible(bEnabled: false);
			DGV_TimeAssignment.Enabled = true;
			contextMenuStripTimeTable.Enabled = true;
			btnRemoveImage.Visible = true;
			btnRemoveImage.Enabled = false;
		}

		/// <summary>
		/// Opens every control, then lets the Module1 check decide whether the material grid and
		/// its context menu are usable.
		/// </summary>
		public void DefineAccessToSystemArticleControlsForTelterel()
		{
			SetAllControlsAccessible(bEnabled: true);
			DGV_Material.Enabled = IsMaterialListEnabled();
			contextMenuStripMaterialTable.Enabled = IsMaterialListEnabled();
		}

		/// <summary>
		/// Takes the host panel from the manager on every call. If the host has changed, the old
		/// host is emptied and the new one is adopted before this control is added.
		/// </summary>
		public virtual void InsertFormInPanel()
		{
			Panel panel = m_pManager.PanelEditListContainer;
			if (panel != m_psplitContainer)
			{
				m_psplitContainer?.Controls.Clear();
				m_psplitContainer = panel;
			}
			if (m_psplitContainer != null)
			{
				// Layout is suspended so that clearing, adding, sizing and docking produce a
				// single layout pass.
				SuspendLayout();
				m_psplitContainer.Controls.Clear();
				m_psplitContainer.Controls.Add(this);
				// The panel's size is copied only when the flag allows it; Dock Fill is still
				// applied afterwards.
				if (!m_bNoOverrideSplitContainerSize)
				{
					base.Size = m_psplitContainer.Size;
				}
				base.Dock = DockStyle.Fill;
				ResumeLayout();
			}
		}

		/// <summary>
		/// Writes the separator's character code into *sep: 44 for ',' or 47 for '/'. A comma wins
		/// when both are present. Because the test is IndexOf &gt; 0, a separator in the first
		/// position is not counted, so "/5" returns false. For "-" or blank text the method returns
		/// true and *sep stays 0.
		/// </summary>
		public unsafe bool checkParentId(sbyte* sep)
		{
			*sep = 0;
			if (tBoxParentIdCode.Text == "-" || tBoxParentIdCode.Text.Trim() == "")
			{
				return true;
			}
			if (tBoxParentIdCode.Text.IndexOf(',') > 0)
			{
				*sep = 44;
			}
			else if (tBoxParentIdCode.Text.IndexOf('/') > 0)
			{
				*sep = 47;
			}
			return *sep != 0;
		}

		/// <summary>
		/// A DBNull column gives 0. Otherwise the boxed value is unboxed as int, so the column must
		/// hold an int, and the result is then narrowed to a byte.
		/// </summary>
		public byte getArticleSubType()
		{
			if (DBNull.Value != m_CurrentMainTableRow["articleSubType"])
			{
				return (byte)(int)m_CurrentMainTableRow["articleSubType"];
			}
			return 0;
		}

		/// <summary>
		/// Does nothing here; it is virtual so that a derived control can supply its own behaviour.
		/// </summary>
		public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
		{
		}

		/// <summary>
		/// Releases the native drawing through two Module1 calls and then nulls the field, so a
		/// second call does nothing.
		/// </summary>
		private unsafe void DeleteViewWithCoordSys()
		{
			H_Drawing* ptr = m_pViewWithCoordSys;
			if (ptr != null)
			{
				H_Drawing* p = ptr;
				Module1.ljd(p);
				Module1.delete(p, 416uL);
				m_pViewWithCoordSys = null;
			}
		}

		/// <summary>
		/// Resets all 26 menu entries except index 25 to normal colours, then marks the given
		/// language. Passing language 25 leaves nothing highlighted.
		/// </summary>
		private void HighlightLanguageInContextMenuTechnicalData(language_type Language)
		{
			int languageIndex = 0;
			do
			{
				if (languageIndex != 25)
				{
					m_TechnicalDataLanguages[languageIndex].BackColor = SystemColors.Control;
					m_TechnicalDataLanguages[languageIndex].ForeColor = SystemColors.ControlText;
				}
				languageIndex++;
			}
			while (languageIndex < 26);
			if (Language != (language_type)25)
			{
				m_TechnicalDataLanguages[(int)Language].BackColor = SystemColors.MenuHighlight;
				m_TechnicalDataLanguages[(int)Language].ForeColor = SystemColors.Info;
			}
		}

		private void SetChecksInContextMenuTechnicalData()
		{
			int languageIndex = 0;
			do
			{
				if (languageIndex != 25)
				{
					m_TechnicalDataLanguages[languageIndex].Checked = false;
				}
				languageIndex++;
			}
			while (languageIndex < 26);
			// Menu items are indexed by row position, which matches SetTextTechnicalData using the
			// language number as the binding position. Row 3 with text therefore checks menu item
			// 3.
			int rowIndex = 0;
			if (0 >= TechnicalTable.Rows.Count)
			{
				return;
			}
			ToolStripMenuItem toolStripMenuItem;
			do
			{
				if (TechnicalTable.Rows[rowIndex] != null && TechnicalTable.Rows[rowIndex].RowState != DataRowState.Detached && ExistsTextTechnicalData(rowIndex))
				{
					toolStripMenuItem = m_TechnicalDataLanguages[rowIndex];
					if (toolStripMenuItem != null)
					{
						toolStripMenuItem.Checked = true;
					}
				}
				rowIndex++;
			}
			while (rowIndex < TechnicalTable.Rows.Count);
		}

		/// <summary>
		/// A row counts as having text only when the value is neither null nor DBNull and, once its
		/// RTF is parsed, still holds visible characters.
		/// </summary>
		private bool ExistsTextTechnicalData(int iRow)
		{
			DataRow dataRow = TechnicalTable.Rows[iRow];
			int result;
			if (null != dataRow["text"] && !DBNull.Value.Equals(dataRow["text"]) && dataRow["text"] != "" && dataRow["text"] != " " && !RtfTextIsEmpty((string)dataRow["text"]))
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return (byte)result != 0;
		}

		/// <summary>
		/// Keeps the current selection's font name and style and changes only the size.
		/// </summary>
		private void SetFontSizeTechnicalData(int iFontSize)
		{
			RT_Technical.SelectionFont = new Font(RT_Technical.SelectionFont.Name, iFontSize, RT_Technical.SelectionFont.Style);
		}

		private void SetFontTechnicalData(Font Font)
		{
			RT_Technical.SelectionFont = Font;
		}

		private void SetColorTechnicalData(Color Color)
		{
			RT_Technical.SelectionColor = Color;
		}

		/// <summary>
		/// Moves the binding to the row whose index equals the language number, then refreshes the
		/// highlight first and the check marks second.
		/// </summary>
		private void SetTextTechnicalData(language_type Language)
		{
			BindingSource bindingSource = bindingSourceTechnicalData;
			if (bindingSource != null)
			{
				bindingSource.Position = (int)Language;
				HighlightLanguageInContextMenuTechnicalData(Language);
				SetChecksInContextMenuTechnicalData();
			}
		}

		private unsafe bool IsMaterialListEnabled()
		{
			return Module1.lwv(Module1.lwu(), 14);
		}

		/// <summary>
		/// The piece-tab setter sets DGV_Material.Enabled to bEnabled. In locked mode the grid is
		/// then switched back on as read-only, so this order must be kept. ImageCanBeLoaded gates
		/// LoadImageA.
		/// </summary>
		private void SetAllControlsAccessible(bool bEnabled)
		{
			SetControlsFromPieceArticleTabAssesible(bEnabled);
			if (!bEnabled)
			{
				DGV_Material.ReadOnly = true;
				DGV_Material.Enabled = true;
			}
			else
			{
				DGV_Material.ReadOnly = false;
			}
			SetControlsFromViewsTabAssesible(bEnabled);
			ImageCanBeLoaded = bEnabled;
		}

		private void SetControlsFromPieceArticleTabAssesible(bool bEnabled)
		{
			TXT_SeriesCode.Enabled = bEnabled;
			TXT_Description.Enabled = bEnabled;
			TXT_CalculationVariableSufix.Enabled = bEnabled;
			TXT_OrderNumber.Enabled = bEnabled;
			TXT_SupplierCode.Enabled = bEnabled;
			BTN_SelectSurfaceFinish.Enabled = bEnabled;
			btnHistory.Enabled = bEnabled;
			btnEditDescription.Enabled = bEnabled;
			// The edit-supplier button also needs a supplier code, so with empty code text it
			// stays disabled even in edit mode.
			BTN_EditSupplier.Enabled = bEnabled && TXT_SupplierCode.Text != "";
			BTN_SelectSupplier.Enabled = bEnabled;
			CBX_CalculationVariable.Enabled = bEnabled;
			CBX_UnitQuantity.Enabled = bEnabled;
			CBX_SupplierPrefix.Enabled = bEnabled;
			CBX_Currency.Enabled = bEnabled;
			DGV_TimeAssignment.Enabled = bEnabled;
			contextMenuStripTimeTable.Enabled = bEnabled;
			DGV_Material.Enabled = bEnabled;
			contextMenuStripMaterialTable.Enabled = bEnabled;
			DGV_PalettePricesList.ReadOnly = !bEnabled;
			GBX_TechnicalData.Enabled = bEnabled;
			contextMenuStripTechnicalData.Enabled = bEnabled;
			btnCountryFlag.Enabled = bEnabled;
			CBX_SubArticleType.Enabled = bEnabled;
			// Both suffix check boxes are made visible in either mode; only their Enabled state
			// follows bEnabled.
			CKB_OutputArticleNumberSuffixPU.Visible = true;
			CKB_OutputArticleNumberSuffixPU.Enabled = bEnabled;
			CKB_OutputArticleNumberSuffixColor.Visible = true;
			CKB_OutputArticleNumberSuffixColor.Enabled = bEnabled;
		}

		private void SetControlsFromViewsTabAssesible(bool bEnabled)
		{
			TXT_TranslationX.Enabled = bEnabled;
			TXT_TranslationY.Enabled = bEnabled;
			TXT_RotateAxis.Enabled = bEnabled;
			BTN_Translaton.Enabled = bEnabled;
			BTN_Rotate.Enabled = bEnabled;
			BTN_MirrorX.Enabled = bEnabled;
			BTN_MirrorY.Enabled = bEnabled;
		}

		/// <summary>
		/// Searches the grid's header texts with an exact, case-sensitive match against the trimmed
		/// unit. It returns false when the grid has no columns or no header matches.
		/// </summary>
		private bool PackageUnitExistsInPriceTable(string sPackageUnit)
		{
			sPackageUnit = sPackageUnit.Trim();
			int columnIndex = 0;
			if (0 < DGV_PalettePricesList.Columns.Count)
			{
				while (DGV_PalettePricesList.Columns[columnIndex].HeaderText != sPackageUnit)
				{
					columnIndex++;
					if (columnIndex >= DGV_PalettePricesList.Columns.Count)
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		private void UpdateTotalWeight()
		{
			SetTotalWeight(CalculateTotalWeight());
		}

		/// <summary>
		/// Choosing a different calculation variable resets the suffix to "0". For example, prefix
		/// "A" with "B" selected gives suffix "0" and prefix "B". Reselecting the same value keeps
		/// the suffix.
		/// </summary>
		private void UpdateCalculationVariableValue()
		{
			if (CBX_CalculationVariable.SelectedValue != null)
			{
				if (TXT_CalculationVariablePrefix.Text != (string)CBX_CalculationVariable.SelectedValue)
				{
					TXT_CalculationVariableSufix.Text = "0";
				}
				TXT_CalculationVariablePrefix.Text = (string)CBX_CalculationVariable.SelectedValue;
			}
		}

		/// <summary>
		/// Parses the RTF in a temporary, disposed RichTextBox, so text that is only formatting or
		/// whitespace counts as empty.
		/// </summary>
		private bool RtfTextIsEmpty(string s)
		{
			using RichTextBox richTextBox = new RichTextBox();
			richTextBox.Rtf = s;
			return richTextBox.Text.Trim() == "";
		}

		/// <summary>
		/// Deletes the view held so far before storing the new pointer, so the field owns just one
		/// native view at a time. SetViewWithCoordSys follows the same rule.
		/// </summary>
		private unsafe void SetView(H_DrawingList* pView)
		{
			DeleteView();
			m_pView = pView;
		}

		private unsafe void SetViewWithCoordSys(H_Drawing* pViewWithCoordSys)
		{
			DeleteViewWithCoordSys();
			m_pViewWithCoordSys = pViewWithCoordSys;
		}

		/// <summary>
		/// Builds a fresh coordinate-system view from the active view index, swaps it in, and hands
		/// it to the view control. The control is repainted only while tab index 1 is selected.
		/// </summary>
		private unsafe void UpdateDXFViewControl()
		{
			SetViewWithCoordSys(CreateViewWithCoordSys(m_ActiveDXFView));
			SetDXFViewControl(m_pViewWithCoordSys);
			if (tabControl2.SelectedIndex == 1)
			{
				m_DxfViewControl.Invalidate();
			}
		}

		private unsafe void RemoveCurrentDXFView()
		{
			// An active index of 6 clears views 0 to 5 in the piece article; any other value
			// clears only that view.
			int viewIndex = m_ActiveDXFView;
			if (viewIndex == 6)
			{
				for (viewIndex = 0; viewIndex < 6; viewIndex++)
				{
					Module1.qqn(Module1.lny(m_p_HN_PieceArticle.PPieceArticle), viewIndex);
				}
			}
			else
			{
				Module1.qqn(Module1.lny(m_p_HN_PieceArticle.PPieceArticle), viewIndex);
			}
			// The cached native views are released and the view control is emptied, so nothing
			// still points at the removed drawing.
			DeleteView();
			DeleteViewWithCoordSys();
			Dlg_WU_DrawView dxfViewControl = m_DxfViewControl;
			if (dxfViewControl != null)
			{
				dxfViewControl.Clean();
				m_DxfViewControl.SetDrawing(null);
			}
		}

		/// <summary>
		/// Joins the finish combo text and the ID code with a slash, for example "Std" and "12"
		/// give "Std/12".
		/// </summary>
		private string GetCurrentSurfaceID()
		{
			return CBX_DefaultSurfaceFinish.Text + "/" + TXT_SurfaceFinishIDCode.Text;
		}

		private void btnEditDescription_DoClick()
		{
			if (m_p_HN_PieceArticle != null)
			{
				// The description is pushed into the article object before LanguageObjectInfo runs
				// and read back afterwards, so the text box shows whatever that call left in
				// Description.
				m_p_HN_PieceArticle.Description = TXT_Description.Text;
				m_p_HN_PieceArticle.LanguageObjectInfo();
				TXT_Description.Text = m_p_HN_PieceArticle.Description;
			}
		}

		private unsafe void LoadDXFViews()
		{
			// The view is reloaded and redrawn only when the import/export dialog ends with OK.
			if (new Dlg_WF_PieceArticleDXFImportExport(m_p_HN_PieceArticle.PPieceArticle, true).ShowDialog() == DialogResult.OK)
			{
				PieceArticleChanged(null, null);
				SetView(GetActiveDXFDrawing());
				UpdateDXFViewControl();
			}
		}

		private void LoadImageA()
		{
			if (ImageCanBeLoaded)
			{
				openFileDialog.Filter = GetImageFileFilter();
				openFileDialog.FileName = GetImageFileName();
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					SetImage(openFileDialog.FileName);
					PieceArticleChanged(null, null);
				}
			}
		}

		private string GetImageFileFilter()
		{
			string result = "Image-files (*.jpg, *.png, *.bmp, *.gif)|*.jpg; *.png; *.bmp; *.gif|All files (*.*)|*.*";
			HN_Translation hN_Translation = new HN_Translation("CFGDATEI");
			if (hN_Translation != null)
			{
				// Keeps the same patterns and replaces only the labels with translations, using
				// the given English texts as defaults. The object is disposed if it implements
				// IDisposable.
				result = hN_Translation.Get(31, "__Image-files") + " (*.jpg, *.png, *.bmp, *.gif)|*.jpg; *.png; *.bmp; *.gif|" + hN_Translation.Get(17, "All files") + " (*.*)|*.*";
			}
			(hN_Translation as IDisposable)?.Dispose();
			return result;
		}

		/// <summary>
		/// Uses the article number text after the first comma. "12,345" gives "345.png"; with no
		/// comma IndexOf returns -1, so the whole text is used.
		/// </summary>
		private string GetImageFileName()
		{
			return TXT_ArticleNumber.Text.Substring(TXT_ArticleNumber.Text.IndexOf(',') + 1) + ".png";
		}

		/// <summary>
		/// Name, header and data property are all the unit string, which is what
		/// PackageUnitExistsInPriceTable compares against.
		/// </summary>
		private DataGridViewColumn CreatePriceTableColumn(string sColumnName)
		{
			DataGridViewColumn dataGridViewColumn = new DataGridViewTextBoxColumn();
			dataGridViewColumn.DataPropertyName = sColumnName;
			dataGridViewColumn.DefaultCellStyle = CreatePriceTableCellStyle();
			dataGridViewColumn.HeaderText = sColumnName;
			dataGridViewColumn.Name = sColumnName;
			dataGridViewColumn.Resizable = DataGridViewTriState.True;
			dataGridViewColumn.Width = 80;
			dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			return dataGridViewColumn;
		}

		private DataGridViewCellStyle CreatePriceTableCellStyle()
		{
			// Null cells show "0.000000", the same text PriceTableAddUnitColumn uses as the column
			// default.
			return new DataGridViewCellStyle
			{
				NullValue = "0.000000"
			};
		}

		/// <summary>
		/// Returns null when the dialog is cancelled and the trimmed input on OK, so callers must
		/// handle null.
		/// </summary>
		private string EnterPackageUnit(string sDefaultPackageUnit)
		{
			string result = null;
			Dlg_WF_InputTextBox dlg_WF_InputTextBox = new Dlg_WF_InputTextBox();
			dlg_WF_InputTextBox.Result = sDefaultPackageUnit;
			if (dlg_WF_InputTextBox.ShowDialog() == DialogResult.OK)
			{
				result = dlg_WF_InputTextBox.Result.Trim();
			}
			return result;
		}

		/// <summary>
		/// An empty path clears the picture, and any other path is loaded from disk. Both picture
		/// controls share the same Image object. The preview and remove buttons are enabled even
		/// when the picture is cleared.
		/// </summary>
		private void SetImage(string sPNGFileName)
		{
			if (sPNGFileName == "")
			{
				m_Picture = null;
			}
			else
			{
				m_Picture = Image.FromFile(sPNGFileName);
			}
			DRW_SmalPicture.Image = m_Picture;
			pictureImage.Image = m_Picture;
			btnOpenImagePreview.Enabled = true;
			btnRemoveImage.Enabled = true;
		}

		/// <summary>
		/// Clears the rows of the five article tables only; lookup tables such as calcVarTimeCBO
		/// keep their rows.
		/// </summary>
		private void ClearTables()
		{
			dataSet1.Tables["timeTable"].Rows.Clear();
			dataSet1.Tables["materialtable"].Rows.Clear();
			dataSet1.Tables["TechnicalTable"].Rows.Clear();
			dataSet1.Tables["pricetable"].Rows.Clear();
			dataSet1.Tables["MainDataTable"].Rows.Clear();
		}

		/// <summary>
		/// The item must be an HN_SelectCalcVar, or the cast throws. The row is returned unattached
		/// for the caller to add.
		/// </summary>
		private DataRow CreateCalcVarDataRow(HN_SelectItem SelectItem)
		{
			DataRow dataRow = dataSet1.Tables["calcVarTimeCBO"].NewRow();
			string text = SelectItem.ToString();
			dataRow["text"] = text;
			dataRow["number"] = ((HN_SelectCalcVar)SelectItem).AlphaCode;
			return dataRow;
		}

		/// <summary>
		/// Job-related articles read the cost type from the specific article piece, others from the
		/// piece article. The found value and the caller's a go to Module1.oob, and a is returned,
		/// so the caller supplies the storage. GetSupplierFromCurrentArticle works the same way
		/// through pjk and kpn.
		/// </summary>
		private unsafe H_CostType* GetCostTypeFromCurrentArticle(H_CostType* a)
		{
			H_CostType* result;
			if (IsJobRelatedPieceArticle())
			{
				HP_Article* p = Module1.qtj(m_pSpecificArticlePiece);
				result = Module1.qti(p);
			}
			else
			{
				HP_Article* pPieceArticle = (HP_Article*)m_p_HN_PieceArticle.PPieceArticle;
				result = Module1.qti(pPieceArticle);
			}
			Module1.oob(a, result);
			return a;
		}

		private unsafe H_DbId* GetSupplierFromCurrentArticle(H_DbId* a)
		{
			H_DbId* result;
			if (IsJobRelatedPieceArticle())
			{
				HP_Article* p = Module1.qtj(m_pSpecificArticlePiece);
				result = Module1.pjk(p);
			}
			else
			{
				HP_Article* pPieceArticle = (HP_Article*)m_p_HN_PieceArticle.PPieceArticle;
				result = Module1.pjk(pPieceArticle);
			}
			Module1.kpn(a, result);
			return a;
		}

		/// <summary>
		/// Copies every column by position, so dr must have at least as many columns as the
		/// material table.
		/// </summary>
		private DataRow CreateMaterialDataRow(DataRow dr)
		{
			DataRow dataRow = dataSet1.Tables["materialtable"].NewRow();
			int columnIndex = 0;
			if (0 < dataSet1.Tables["materialtable"].Columns.Count)
			{
				do
				{
					dataRow[columnIndex] = dr[columnIndex];
					columnIndex++;
				}
				while (columnIndex < dataSet1.Tables["materialtable"].Columns.Count);
			}
			return dataRow;
		}

		private unsafe DataRow CreateMaterialDataRow()
		{
			DataRow dataRow = dataSet1.Tables["materialtable"].NewRow();
			dataRow["artID"] = new string(Module1.pqc((HP_Article*)m_p_HN_PieceArticle.PPieceArticle));
			dataRow["weight"] = "0.0000";
			// Takes its default from the first row of MaterialSelectionCBOTable, so that table
			// must not be empty.
			dataRow["aIndex"] = (int)dataSet1.Tables["MaterialSelectionCBOTable"].Rows[0]["number"];
			return dataRow;
		}

		private DataColumn GetPriceTableColumn(string sPackageUnit)
		{
			// Returns a column only if IsPackageUnitColumn accepts it. Fixed columns with other
			// roles therefore cannot be renamed through PriceTableEditColumnName.
			DataColumn dataColumn = dataSet1.Tables["pricetable"].Columns[sPackageUnit];
			if (dataColumn != null && IsPackageUnitColumn(dataColumn))
			{
				return dataColumn;
			}
			return null;
		}

		private unsafe DataRow CreateTimeDataRow()
		{
			DataRow dataRow = dataSet1.Tables["timeTable"].NewRow();
			// Nr is one more than the highest Nr in the whole time table. An empty table yields -1
			// from getMaxNrForTimeTable, so the first row gets 0; Nr values 0, 3 and 1 give 4.
			dataRow["Nr"] = getMaxNrForTimeTable(new string(Module1.pqc((HP_Article*)m_p_HN_PieceArticle.PPieceArticle))) + 1;
			dataRow["artID"] = new string(Module1.pqc((HP_Article*)m_p_HN_PieceArticle.PPieceArticle));
			dataRow["time"] = "0.00";
			dataRow["timeID"] = (string)dataSet1.Tables["calcVarTimeCBO"].Rows[0]["number"];
			dataRow["description"] = "";
			return dataRow;
		}

		private unsafe DataRow CreateTimeDataRow(DataRow dr)
		{
			DataRow dataRow = dataSet1.Tables["timeTable"].NewRow();
			// Column 0 receives a fresh number and columns 1 onward are copied from dr by
			// position, so a repeated row never copies dr's first column.
			dataRow[0] = getMaxNrForTimeTable(new string(Module1.pqc((HP_Article*)m_p_HN_PieceArticle.PPieceArticle))) + 1;
			int columnIndex = 1;
			if (1 < dataSet1.Tables["timeTable"].Columns.Count)
			{
				do
				{
					dataRow[columnIndex] = dr[columnIndex];
					columnIndex++;
				}
				while (columnIndex < dataSet1.Tables["timeTable"].Columns.Count);
			}
			return dataRow;
		}

		private void MaterialTableInsertRow(int iPosition)
		{
			dataSet1.Tables["materialtable"].Rows.InsertAt(CreateMaterialDataRow(), iPosition);
		}

		private void MaterialTableDeleteRow(DataRow dr)
		{
			if (dr != null)
			{
				dataSet1.Tables["materialtable"].Rows.Remove(dr);
			}
		}

		private void MaterialTableRepeatRow(DataRow dr)
		{
			if (dr != null && dataSet1.Tables["materialtable"].Rows.IndexOf(dr) >= 0)
			{
				// Inserting at dr's own index puts the copy before dr and pushes dr down one
				// place.
				dataSet1.Tables["materialtable"].Rows.InsertAt(CreateMaterialDataRow(dr), dataSet1.Tables["materialtable"].Rows.IndexOf(dr));
			}
		}

		/// <summary>
		/// Scans every row regardless of artID and reads Nr as a boxed int; it returns -1 when
		/// there are no rows.
		/// </summary>
		private int getMaxNrForTimeTable(string s)
		{
			int maxNr = -1;
			int rowIndex = 0;
			if (0 < dataSet1.Tables["timeTable"].Rows.Count)
			{
				do
				{
					DataRow dataRow = dataSet1.Tables["timeTable"].Rows[rowIndex];
					_ = (string)dataRow["artID"];
					if (maxNr <= (int)dataRow["Nr"])
					{
						maxNr = (int)dataRow["Nr"];
					}
					rowIndex++;
				}
				while (rowIndex < dataSet1.Tables["timeTable"].Rows.Count);
			}
			return maxNr;
		}

		private void TimeTableInsertRow(int iPosition)
		{
			dataSet1.Tables["timeTable"].Rows.InsertAt(CreateTimeDataRow(), iPosition);
		}

		private void TimeTableDeleteRow(DataRow dr)
		{
			if (dr != null)
			{
				dataSet1.Tables["timeTable"].Rows.Remove(dr);
			}
		}

		private void TimeTableRepeatRow(DataRow dr)
		{
			if (dr != null && dataSet1.Tables["timeTable"].Rows.IndexOf(dr) >= 0)
			{
				// Inserting at dr's index plus one places the copy directly below the original.
				dataSet1.Tables["timeTable"].Rows.InsertAt(CreateTimeDataRow(dr), dataSet1.Tables["timeTable"].Rows.IndexOf(dr) + 1);
			}
		}

		private void PriceTableDeletePalette(DataRow dr)
		{
			if (dr != null)
			{
				DataTable dataTable = dataSet1.Tables["pricetable"];
				int headerIndex = dataTable.Rows.IndexOf(dr);
				if (headerIndex >= 0)
				{
					// Walks upward to the nearest row with an empty surfaceFinish, which is the
					// palette header. If dr is itself a header, the search stops at dr at once.
					for (int i = headerIndex; i >= 0; i--)
					{
						if (dr["surfaceFinish"].ToString() == "" || dataTable.Rows[i]["surfaceFinish"].ToString() == "")
						{
							headerIndex = i;
							break;
						}
					}
				}
				// Collects the header and the finish rows after it, stopping at the next header or
				// the end. With rows 0 (header), 1 "A", 2 "B" and 3 (header) and dr at row 2, rows
				// 0 to 2 are removed.
				List<DataRow> list = new List<DataRow>();
				list.Add(dataTable.Rows[headerIndex]);
				int rowIndex = headerIndex + 1;
				if (rowIndex < dataTable.Rows.Count)
				{
					while (dataTable.Rows[rowIndex]["surfaceFinish"].ToString() != "")
					{
						list.Add(dataTable.Rows[rowIndex]);
						rowIndex++;
						if (rowIndex >= dataTable.Rows.Count)
						{
							break;
						}
					}
				}
				foreach (DataRow current in list)
				{
					dataTable.Rows.Remove(current);
				}
			}
			// Runs after every call, including when dr is null.
			CheckSurfaceFinishByDefault();
		}

		private void PriceTableRepeatPalette(DataRow dr)
		{
			if (dr != null && dataSet1.Tables["pricetable"].Rows.IndexOf(dr) >= 0)
			{
				DataTable dataTable = dataSet1.Tables["pricetable"];
				// The insert point is counted from the row after dr through the run of finish
				// rows. The copy lands after dr's block.
				int nextRowIndex = dataTable.Rows.IndexOf(dr) + 1;
				int rowIndex;
				int insertIndex = (rowIndex = nextRowIndex);
				if (nextRowIndex < dataTable.Rows.Count)
				{
					while (dataTable.Rows[rowIndex]["surfaceFinish"].ToString() != "")
					{
						insertIndex++;
						rowIndex++;
						if (rowIndex >= dataTable.Rows.Count)
						{
							break;
						}
					}
				}
				// Only dr is copied, not its block. With dr at 3, finish rows at 4 and 5 and a
				// header at 6, the copy is inserted at 6.
				dataSet1.Tables["pricetable"].Rows.InsertAt(CreatePriceDataRow(dr), insertIndex);
			}
		}

		private DataRow CreatePriceDataRow(DataRow dr)
		{
			DataRow dataRow = dataSet1.Tables["pricetable"].NewRow();
			int columnIndex = 0;
			if (0 < dataSet1.Tables["pricetable"].Columns.Count)
			{
				do
				{
					dataRow[columnIndex] = dr[columnIndex];
					columnIndex++;
				}
				while (columnIndex < dataSet1.Tables["pricetable"].Columns.Count);
			}
			return dataRow;
		}

		/// <summary>
		/// An empty surfaceFinish makes the new row a palette header for the block-based delete and
		/// repeat helpers.
		/// </summary>
		private unsafe DataRow CreatePriceDataRow()
		{
			DataRow dataRow = dataSet1.Tables["pricetable"].NewRow();
			dataRow["artID"] = new string(Module1.pqc((HP_Article*)m_p_HN_PieceArticle.PPieceArticle));
			dataRow["surfaceFinish"] = "";
			dataRow["refCode"] = "";
			return dataRow;
		}

		/// <summary>
		/// Does nothing when a column with that name already exists. New cells default to
		/// "0.000000".
		/// </summary>
		private void PriceTableAddUnitColumn(string s)
		{
			if (!dataSet1.Tables["pricetable"].Columns.Contains(s))
			{
				DataColumn dataColumn = new DataColumn(s);
				dataColumn.DefaultValue = "0.000000";
				dataSet1.Tables["pricetable"].Columns.Add(dataColumn);
			}
		}

		/// <summary>
		/// Removes the named column unless it is missing or named "palette".
		/// </summary>
		private void PriceTableDeleteColumn(string sColumn)
		{
			DataColumn dataColumn = dataSet1.Tables["pricetable"].Columns[sColumn];
			if (dataColumn != null && dataColumn.ColumnName != "palette")
			{
				dataSet1.Tables["pricetable"].Columns.Remove(dataColumn);
			}
		}

		/// <summary>
		/// Renames both the caption and the column name. It returns false when oldS is not a
		/// package-unit column; DataTable rejects a name that another column already uses.
		/// </summary>
		private bool PriceTableEditColumnName(string oldS, string newS)
		{
			DataColumn priceTableColumn = GetPriceTableColumn(oldS);
			if (priceTableColumn != null)
			{
				priceTableColumn.Caption = newS;
				priceTableColumn.ColumnName = newS;
			}
			return priceTableColumn != null;
		}

		private void PriceTableInsertPalette(int iPosition)
		{
			dataSet1.Tables["pricetable"].Rows.InsertAt(CreatePriceDataRow(), iPosition);
		}

		/// <summary>
		/// The RowState test comes first because reading a field of a Deleted row throws. Rows with
		/// a DBNull paletteID also count as invalid.
		/// </summary>
		private bool IsPriceTableRowValid(DataRow Row)
		{
			int result;
			if (Row.RowState != DataRowState.Deleted && !DBNull.Value.Equals(Row["paletteID"]))
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return (byte)result != 0;
		}
	}
}
