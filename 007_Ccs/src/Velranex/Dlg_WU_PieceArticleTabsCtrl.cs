/*
 * Handles the events of a user control for editing a piece article. These include resizing, clicks
 * on images and the drawing view, rich-text formatting of per-language technical data, row
 * commands for the time, material and price tables, and the price table's right-click menu. Most
 * edits end in PieceArticleChanged, which passes the loaded piece article to Module1.pqe, but only
 * while DataDirectionToDS is false. Several buttons post their real work with BeginInvoke, so the
 * matching DoClick method runs after the click handler has returned. Drawing handlers rebuild the
 * view with SetView(GetActiveDXFDrawing()) and then refresh it with UpdateDXFViewControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.Tree;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Rendering;
using Presentation.Winforms.Velranex;
using Presentation.Winforms;
using System.Windows.Interop;
using TXTextControl;
using Ccs;


#pragma warning disable 108

namespace Ccs
{
	public partial class Dlg_WU_PieceArticleTabsCtrl : System.Windows.Forms.UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_SaveControlsConfiguration
    {
		
		//-------------------------------------------------------------------------------------------------
		// Event handling of several controls of the dialog
		//-------------------------------------------------------------------------------------------------
		#region Events handling

		// event handling for dialog:
		private unsafe void Dlg_WU_PieceArticleTabsCtrl_Resize(object sender, System.EventArgs e)
		{
			// The DXF view is repainted only while the tab at index 2 is selected, so resizing
			// while another tab shows does not touch the drawing control.
			if (this.tabControl2.SelectedIndex == 2)
                this.m_DxfViewControl.Invalidate();
            // GC.KeepAlive keeps this control reachable up to this point, so the garbage collector
            // cannot collect it while the handler is still running; the same call ends many
            // handlers below.
            GC.KeepAlive(this);
        }


        private void pictureBox2_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the picture box starts LoadImageA directly, with no deferral.
            LoadImageA();
        }

        private void DRW_SmalPicture_DoubleClick(object sender, EventArgs e)
        {
            // Forwards to the preview button's handler with the same sender and arguments, so both
            // gestures open the same preview.
            this.btnOpenImagePreview_Click(sender, e);
        }

        private void btnCountryFlag_Click(object sender, System.EventArgs e)
        {
            Dlg_WU_PieceArticleTabsCtrl.MFCallBack method = new MFCallBack(this.btnCountryFlag_DoClick);
            // BeginInvoke posts the delegate to this control's message queue, so
            // btnCountryFlag_DoClick runs later on the UI thread, outside the click event.
            this.BeginInvoke(method);
        }

        // history button:
		private void btnHistory_Click(object sender, System.EventArgs e)
		{
            Dlg_WU_PieceArticleTabsCtrl.MFCallBack method = new MFCallBack(this.btnHistory_DoClick);
            // Deferred the same way as the country flag button; btnHistory_DoClick runs after this
            // handler returns.
            this.BeginInvoke(method);
        }

        // description button:
        private void btnEditDescription_Click(object sender, System.EventArgs e)
        {
            Dlg_WU_PieceArticleTabsCtrl.MFCallBack method = new MFCallBack(this.btnEditDescription_DoClick);
            // Deferred through BeginInvoke, like the other DoClick buttons.
            this.BeginInvoke(method);
        }


        // Dimensions and Surface finish
        private void buttonSelectSurfaceFinish_Click(object sender, System.EventArgs e)
		{
			SelectDefaultSurfaceFinish();
        }

        // Supplier information
        private void buttonSelectSupplier_Click(object sender, System.EventArgs e)
		{
			SelectSupplier();
        }
		private void buttonEditSupplier_Click(object sender, System.EventArgs e)
		{
			EditSupplier();
		}

        private unsafe void velranexButtonMirrorX_Click(object sender, EventArgs e)
        {
            // Returns early only when m_pView is null while a piece article is loaded; in every
            // other case the mirror runs.
            if (m_pView == null && m_p_HN_PieceArticle.PPieceArticle != null)
            {
                GC.KeepAlive(this);
                return;
            }

            // Mirroring comes first, then the view is rebuilt from the active DXF drawing, then
            // the control is refreshed, so the refresh works on the mirrored geometry.
            MirrorXZ();
            this.SetView(this.GetActiveDXFDrawing());
            this.UpdateDXFViewControl();
        }

        private unsafe void velranexButtonMirrorY_Click(object sender, EventArgs e)
        {
            // Same guard as the X mirror button; only the mirror call differs.
            if (m_pView == null && m_p_HN_PieceArticle.PPieceArticle != null)
            {
                GC.KeepAlive(this);
                return;
            }
            MirrorYZ();
            this.SetView(this.GetActiveDXFDrawing());
            this.UpdateDXFViewControl();
        }


        // TechnicalData
        private unsafe void RT_Technical_Leave(object sender, System.EventArgs e)
        {
            // Runs when the technical text box loses focus; with no current row in the binding
            // source nothing is compared.
            if (bindingSourceTechnicalData.Current != null)
            {
                DataRow curTable = ((System.Data.DataRowView)bindingSourceTechnicalData.Current).Row;

                // The change check is skipped when the data set is gone (closing), while
                // DataDirectionToDS is true, or when there is no piece article or current main
                // row.
                if (dataSet1 != null && // this can happen during closure 
                    !this.DataDirectionToDS &&
                    m_p_HN_PieceArticle.PPieceArticle != null && m_CurrentMainTableRow != null && curTable != null)
                {
                    // The row's language column is cast through int to language_type. A change is
                    // reported only if the stored text for that language differs from the box's
                    // current RTF, so merely leaving the box reports nothing.
                    if (GetTextTechnicalData(m_p_HN_PieceArticle.PPieceArticle, (language_type)(int)curTable["language"]) != RT_Technical.Rtf)
                    {
                        PieceArticleChanged(null, null);
                    }
                }
            }
        }
		private void toolStripTechCut_Click(object sender, EventArgs e)
		{
			// Cut and copy act only on a non-empty selection; with nothing selected the clipboard
			// is left as it was.
			if (RT_Technical.SelectedText != "")
			{
				RT_Technical.Cut();
			}
            GC.KeepAlive(this);
		}
		private void toolStripCopy_Click(object sender, EventArgs e)
		{
			if (this.RT_Technical.SelectedText != "")
			{
				this.RT_Technical.Copy();
			}
            GC.KeepAlive(this);
		}
		private void toolStripPaste_Click(object sender, EventArgs e)
		{
			this.RT_Technical.Paste();
            GC.KeepAlive(this);
		}
		private void toolStripTechUndo_Click(object sender, EventArgs e)
		{
			this.RT_Technical.Undo();
            GC.KeepAlive(this);
		}
		private void toolStripTechRedo_Click(object sender, EventArgs e)
		{
			this.RT_Technical.Redo();
            GC.KeepAlive(this);
		}
		private void toolStripTechSelectAll_Click(object sender, EventArgs e)
		{
			this.RT_Technical.SelectAll();
            GC.KeepAlive(this);
		}
		private void toolStripTechClear_Click(object sender, EventArgs e)
		{
			this.RT_Technical.Clear();
            GC.KeepAlive(this);
		}
		private void toolStripTechForColor_Click(object sender, EventArgs e)
		{
			ColorDialog ColorDlg = new ColorDialog();
			ColorDlg.AllowFullOpen = true;
			
			// Any result other than Cancel applies the chosen color to the selected text; Cancel
			// leaves the selection unchanged.
			if(ColorDlg.ShowDialog() != DialogResult.Cancel)
			{
				Color MyColor = ColorDlg.Color;
				this.RT_Technical.SelectionColor = MyColor;
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechItalic_Click(object sender, EventArgs e)
		{
			if (this.RT_Technical.SelectionFont.Italic) 
			{
				// Remove Italic Style from existing style s
				int intStyle = ~(int)(this.RT_Technical.SelectionFont.Style & FontStyle.Italic);
				// Style & Italic is Italic here, and its complement masks out only that bit.
				// Example: Bold|Italic = 1|2 = 3, ~2 clears bit 2, and 3 & ~2 = 1 leaves Bold. The
				// else branch ORs Italic back in, so each click toggles only italic.
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,(FontStyle)((int)this.RT_Technical.SelectionFont.Style & intStyle));
			}
			else
			{
				// Add Italic Style from existing style s	
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,this.RT_Technical.SelectionFont.Style|FontStyle.Italic);
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechUnderlined_Click(object sender, EventArgs e)
		{
			if (this.RT_Technical.SelectionFont.Underline) 
			{
				// Remove Underline Style from existing style s
				int intStyle = ~(int)(this.RT_Technical.SelectionFont.Style & FontStyle.Underline);
				// Same toggle as italic, using Underline (value 4); other style bits of the
				// selection are kept.
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,(FontStyle)((int)this.RT_Technical.SelectionFont.Style & intStyle));
			}
			else
			{
				// Add Underline Style from existing style s	
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,this.RT_Technical.SelectionFont.Style|FontStyle.Underline);
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechBold_Click(object sender, EventArgs e)
		{
			if (this.RT_Technical.SelectionFont.Bold) 
			{
				// Remove Bold Style from existing style s
				int intStyle = ~(int)(this.RT_Technical.SelectionFont.Style & FontStyle.Bold);
				// Same toggle pattern with Bold (value 1). Example: Bold|Underline = 5 becomes 5 &
				// ~1 = 4, plain underline.
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,(FontStyle)((int)this.RT_Technical.SelectionFont.Style & intStyle));
			}
			else
			{
				// Add Bold Style from existing style s	
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,this.RT_Technical.SelectionFont.Style|FontStyle.Bold);
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechCrossline_Click(object sender, EventArgs e)
		{
			if (this.RT_Technical.SelectionFont.Strikeout) 
			{
				// Remove Strikeout Style from existing style s
				int intStyle = ~(int)(this.RT_Technical.SelectionFont.Style & FontStyle.Strikeout);
				// Same toggle pattern with Strikeout (value 8), keeping the other style bits.
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,(FontStyle)((int)this.RT_Technical.SelectionFont.Style & intStyle));
			}
			else
			{
				// Add Strikeout Style from existing style s	
				this.RT_Technical.SelectionFont = new System.Drawing.Font(RT_Technical.SelectionFont,this.RT_Technical.SelectionFont.Style|FontStyle.Strikeout);
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechFont_Click(object sender, EventArgs e)
		{
			FontDialog fontDlg = new FontDialog();
			// ShowColor makes the dialog return a color too, which is applied to the selection
			// after the font.
			fontDlg.ShowColor = true;

			// Show the dialog, and update the RichTextBox.
			if (fontDlg.ShowDialog() != DialogResult.Cancel)
			{
				RT_Technical.SelectionFont = fontDlg.Font;
				System.Drawing.Color MyColor = fontDlg.Color;
				this.RT_Technical.SelectionColor = MyColor;
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechSaveToFile_Click(object sender, EventArgs e)
		{
			SaveFileDialog SaveDlg = new SaveFileDialog();

			if(SaveDlg.ShowDialog() != DialogResult.Cancel)
			{
				// RichTextBox.SaveFile with only a path writes the content in RTF format to the
				// chosen file.
				this.RT_Technical.SaveFile(SaveDlg.FileName);
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechLoadFromFile_Click(object sender, EventArgs e)
		{
			// The translation object is disposed by the using block once the dialog closes; it
			// only supplies the filter's display texts.
			using(HN_Translation trans = new HN_Translation("ARTICLE"))
			{
				OpenFileDialog OpenDlg = new OpenFileDialog();
				// A filter is a display text and a pattern separated by '|'; here a single entry
				// matches every file (*.*).
				OpenDlg.Filter = " "+trans.Get(216, "Files")+" "+trans.Get(215, "All files")+"(*.*)|*.*";

				if(OpenDlg.ShowDialog() != DialogResult.Cancel)
				{
					RT_Technical.LoadFile(OpenDlg.FileName);
				}
			}
            GC.KeepAlive(this);
		}
		private void toolStripTechFontStandart1_Click(object sender, EventArgs e)
		{
			// Each of the four presets sets a font and then a color through the technical-data
			// setters. This one is Arial 10 bold italic in black; the others are Arial 10 regular
			// in red, Arial 8 regular in black and Arial 8 bold in black.
			this.SetFontTechnicalData(new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
			Color MyColor = System.Drawing.Color.Black;
			this.SetColorTechnicalData(MyColor);
            GC.KeepAlive(this);
		}
		private void toolStripTechFontStandart2_Click(object sender, EventArgs e)
		{
			this.SetFontTechnicalData(new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular));
			Color MyColor = System.Drawing.Color.Red;
			this.SetColorTechnicalData(MyColor);
            GC.KeepAlive(this);
		}
		private void toolStripTechFontStandart3_Click(object sender, EventArgs e)
		{
			this.SetFontTechnicalData(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular));
			Color MyColor = System.Drawing.Color.Black;
			this.SetColorTechnicalData(MyColor);
            GC.KeepAlive(this);
		}
		private void toolStripTechFontStandart4_Click(object sender, EventArgs e)
		{
			this.SetFontTechnicalData(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold));
			Color MyColor = System.Drawing.Color.Black;
			this.SetColorTechnicalData(MyColor);
            GC.KeepAlive(this);
		}
		private void toolStripTechLanguage0_Click(object sender, EventArgs e)
		{
			// Each language item switches the technical text to one fixed language_type value
			// through SetTextTechnicalData. The item number is only the menu position, not the
			// enum value.
			this.SetTextTechnicalData(language_type.english);
		}
		private void toolStripTechLanguage1_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.deutsch);
		}
		private void toolStripTechLanguage2_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.francais);
		}
		private void toolStripTechLanguage3_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.japanese);
		}
		private void toolStripTechLanguage4_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.chinese_);
		}
		private void toolStripTechLanguage5_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.russian);
		}
		private void toolStripTechLanguage6_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.italiano);
		}
		private void toolStripTechLanguage7_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.portugues);
		}
		private void toolStripTechLanguage8_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.spanish_);
		}
		private void toolStripTechLanguage9_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.bosnian_);
		}
		private void toolStripTechLanguage10_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.korean_);
		}
		private void toolStripTechLanguage11_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.slovenian_);
		}
		private void toolStripTechLanguage12_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.finnish_);
		}
		private void toolStripTechLanguage13_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.swedish_);
		}
		private void toolStripTechLanguage14_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.norwegian_);
		}
		private void toolStripTechLanguage15_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.dutch_);
		}
		private void toolStripTechLanguage16_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.polish_);
		}
		private void toolStripTechLanguage17_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.czech_);
		}
		private void toolStripTechLanguage18_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.hungarian_);
		}
		private void toolStripTechLanguage19_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.danish_);
		}
		private void toolStripTechLanguage20_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.turkish_);
		}
		private void toolStripTechLanguage21_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.croatian_);
		}
		private void toolStripTechLanguage22_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.slovak);
		}
		private void toolStripTechLanguage23_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.greek_);
		}
		private void toolStripTechLanguage24_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.estonian_);
		}
		private void toolStripTechLanguage26_Click(object sender, EventArgs e)
		{
			this.SetTextTechnicalData(language_type.thai);
		}
		private void toolStripTechHeight1_Click(object sender, EventArgs e)
		{
			// The four height items set sizes 9, 12, 16 and 20 through SetFontSizeTechnicalData.
			this.SetFontSizeTechnicalData(9);
		}
		private void toolStripTechHeight2_Click(object sender, EventArgs e)
		{
			this.SetFontSizeTechnicalData(12);
		}
		private void toolStripTechHeight3_Click(object sender, EventArgs e)
		{
			this.SetFontSizeTechnicalData(16);
		}
		private void toolStripTechHeight4_Click(object sender, EventArgs e)
		{
			this.SetFontSizeTechnicalData(20);
		}

		private void dataGridViewX1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Setting ThrowException to false stops the grid from raising its data error
			// exception, so a bad cell value does not surface as an exception dialog.
			e.ThrowException = false;
            GC.KeepAlive(this);
		}
		private void toolStripTimeInsert_Click(object sender, EventArgs e)
		{
			int pos;
			// Insert goes at the current row's position, or at 0 when there is no current row.
			// Example: current row 3 inserts at 3, pushing the old row 3 down.
			if(bindingSourceTimeTable.Current != null)
				pos = bindingSourceTimeTable.Position;
			else
				pos = 0;
			TimeTableInsertRow(pos);
			PieceArticleChanged(null, null);
		}
		private void toolStripTimeAppend_Click(object sender, EventArgs e)
		{
			int pos;
			// Append uses position + 1. With no current row pos is -1, so the row goes in at 0;
			// with current row 3 it goes in at 4.
			if(bindingSourceTimeTable.Current != null)
				pos = bindingSourceTimeTable.Position;
			else
				pos = -1;
			TimeTableInsertRow(pos+1);
			PieceArticleChanged(null, null);
		}
		private void toolStripTimeDelete_Click(object sender, EventArgs e)
		{
			DataRow row;
			// With no current row, null is passed to the delete helper.
			if(bindingSourceTimeTable.Current != null)
				row = ((System.Data.DataRowView)bindingSourceTimeTable.Current).Row;
			else
				row = null;
			TimeTableDeleteRow(row);
			PieceArticleChanged(null, null);
		}
		private void toolStripTimeCopy_Click(object sender, EventArgs e)
		{
			DataRow row;
			// Copies the current row through TimeTableRepeatRow, or passes null when no row is
			// current.
			if(bindingSourceTimeTable.Current != null)
				row = ((System.Data.DataRowView)bindingSourceTimeTable.Current).Row;
			else
				row = null;
			TimeTableRepeatRow(row);
			PieceArticleChanged(null, null);
		}



		private void dataGridViewX2_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
            GC.KeepAlive(this);
		}
		private void toolStripMaterialInsert_Click(object sender, EventArgs e)
		{
			int pos;
			if(bindingSourceMaterialTable.Current != null)
				pos = bindingSourceMaterialTable.Position;
			else
				pos = 0;
			MaterialTableInsertRow(pos);
			// Material edits recompute the total weight before the change is reported, so the
			// weight is current when the article is flagged.
			UpdateTotalWeight();
			PieceArticleChanged(null, null);
		}
		private void toolStripMaterialAppend_Click(object sender, EventArgs e)
		{
			int pos;
			if(bindingSourceMaterialTable.Current != null)
				pos = bindingSourceMaterialTable.Position;
			else
				pos = -1;
			// Same position rule as the time table append: -1 + 1 gives 0 when no row is current.
			MaterialTableInsertRow(pos+1);
			UpdateTotalWeight();
			PieceArticleChanged(null, null);
		}
		private void toolStripMaterialDelete_Click(object sender, EventArgs e)
		{
			DataRow row;
			if(bindingSourceMaterialTable.Current != null)
				row = ((System.Data.DataRowView)bindingSourceMaterialTable.Current).Row;
			else
				row = null;
			// The row is deleted, or null is passed when no row is current, and then the total
			// weight is recomputed.
			MaterialTableDeleteRow(row);
			UpdateTotalWeight();
			PieceArticleChanged(null, null);
		}
		private void toolStripMaterialCopy_Click(object sender, EventArgs e)
		{
			DataRow row;
			if(bindingSourceMaterialTable.Current != null)
				row = ((System.Data.DataRowView)bindingSourceMaterialTable.Current).Row;
			else
				row = null;
			// The row is repeated, then the total weight is recomputed and the change reported, as
			// for the other material commands.
			MaterialTableRepeatRow(row);
			UpdateTotalWeight();
			PieceArticleChanged(null, null);
		}

		private void dataGridViewX3_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			int col = e.ColumnIndex;
			int row = e.RowIndex;

			DataGridViewColumn thisCol =DGV_PalettePricesList.Columns[col];

			// Only data rows (row >= 0) are checked, and only in columns other than the palette
			// header, palette, paletteID, artID and reference-code columns; those are text or key
			// columns.
			if(row >= 0)
				if(thisCol.Name != sPaletteHeaderTxt)
				if(thisCol.Name != "palette")
				if(thisCol.Name != "paletteID")
				if(thisCol.Name != "artID")
				if(thisCol.Name != dataGridViewTextBoxColumnPrice_RefCode.Name)
				{
					double dTmp =0.0;
					// The e.Cancel flag takes CheckNumericValue's result; true keeps the cell in
					// edit mode with the value rejected. The parsed number in dTmp is not used
					// here.
					e.Cancel = CheckNumericValue((string)e.FormattedValue, ref dTmp);
				}
            GC.KeepAlive(this);
		}
		private void dataGridViewX3_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
            GC.KeepAlive(this);
		}
		private void toolStripPricePaletteAppend_Click(object sender, EventArgs e)
		{
			// Passing Count as the index places the new palette after the last row.
			PriceTableInsertPalette(this.bindingSourcePriceTable.Count);
			PieceArticleChanged(null, null);
		}
		private void toolStripPricePaletteRepeat_Click(object sender, EventArgs e)
		{
			DataRow row;
			if(bindingSourcePriceTable.Current != null)
				row = ((System.Data.DataRowView)bindingSourcePriceTable.Current).Row;
			else
				row = null;
			PriceTableRepeatPalette(row);
			PieceArticleChanged(null, null);
		}
		private void toolStripPricePaletteDelete_Click(object sender, EventArgs e)
		{
			DataRow row;
			if(bindingSourcePriceTable.Current != null)
				row = ((System.Data.DataRowView)bindingSourcePriceTable.Current).Row;
			else
				row = null;
			PriceTableDeletePalette(row);
			PieceArticleChanged(null, null);
		}
		private void toolStripPricePackageUnitAppend_Click(object sender, EventArgs e)
		{
			string newPUnit = EnterPackageUnit("");
			// The new unit is added only if the answer is non-null, non-empty and not already a
			// unit in the price table, which prevents duplicate columns.
			if(newPUnit != null)
			if(newPUnit != "")
			if(!PackageUnitExistsInPriceTable(newPUnit))
			{
				// The grid column is added before the data column, so both carry the same name.
				DGV_PalettePricesList.Columns.Add(this.CreatePriceTableColumn(newPUnit));
				this.PriceTableAddUnitColumn(newPUnit);
				PieceArticleChanged(null, null);
			}
		}
		private void toolStripPricePackageUnitEdit_Click(object sender, EventArgs e)
		{
			// RMouseSelCol is the column under the last right-click, stored by
			// DGV_PalettePricesList_MouseDown.
			DataGridViewColumn currentCol = DGV_PalettePricesList.Columns[this.RMouseSelCol];
			if(currentCol != null)
			{
				string oldName = currentCol.Name;

				string newPUnit = EnterPackageUnit(oldName);
				if(newPUnit != null)
				if(!PackageUnitExistsInPriceTable(newPUnit))
					if(PriceTableEditColumnName(oldName, newPUnit))
				{
					currentCol.DataPropertyName	= newPUnit;
					currentCol.HeaderText = newPUnit;
					currentCol.Name = newPUnit;
					PieceArticleChanged(null, null);
				}
			}
		}
		private void toolStripPricePackageUnitDelete_Click(object sender, EventArgs e)
		{
			// The unit is found in the data table by the header text, and in the grid by the
			// right-clicked index.
			string entryHeaderTxt = DGV_PalettePricesList.Columns[this.RMouseSelCol].HeaderText;
			int colCnt = DGV_PalettePricesList.Columns.Count;
			// The palette column can never be deleted, and at least two columns must remain.
			// Example: with 3 columns one may be deleted; with 2, nothing happens.
			if(DGV_PalettePricesList.Columns[this.RMouseSelCol] != this.palette)
				if(colCnt > 2)
				{
					this.PriceTableDeleteColumn(entryHeaderTxt);
					DGV_PalettePricesList.Columns.RemoveAt(this.RMouseSelCol);
					PieceArticleChanged(null, null);
				}
		}
		private unsafe void PieceArticleChanged(object sender, EventArgs e)
        {
			// While DataDirectionToDS is true, or with no piece article, edits made by the code
			// are not reported.
			if (m_p_HN_PieceArticle.PPieceArticle != null && !this.DataDirectionToDS)
                Module1.pqe(m_p_HN_PieceArticle.PPieceArticle, true);
            GC.KeepAlive(this);
	    }
        private void textBoxSupplierCode2_Changed(object sender, EventArgs e)
        {
            this.UpdateSupplierName();
			// The edit-supplier button is enabled only while the supplier code text is non-empty.
			BTN_EditSupplier.Enabled = TXT_SupplierCode.Text == ""?false:true;
			PieceArticleChanged(null, null);
		}
		private void comboBoxCalcVar_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateCalculationVariableValue();
			PieceArticleChanged(null, null);
		}
		private void comboBoxSupplierCode1_SelectedIndexChanged(object sender, EventArgs e)
		{
            this.UpdateSupplierName();
			PieceArticleChanged(null, null);
		}
		private void comboBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateCurrencySymbolInPricePanel();
			PieceArticleChanged(null, null);
		}
        private unsafe void comboBoxDxfViewSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (m_DxfViewControl != null)
            {
                // The view is rebuilt only when not in DataDirectionToDS mode, but LookUp runs
                // whenever the view control exists.
                if (!this.DataDirectionToDS)
                {
                    SetView(GetActiveDXFDrawing());
                    UpdateDXFViewControl();
                }
				LookUp();
			}
		}
		
		private void dataGridViewMaterial_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Any cell edit in the material grid recomputes the total weight before reporting the
			// change.
			this.UpdateTotalWeight();
			PieceArticleChanged(null, null);
		}

        private void TechnicalDataRelationBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Moving to another technical-data row refreshes the menu check marks for that row.
            SetChecksInContextMenuTechnicalData();
        }

        private void dataGridViewTime_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PieceArticleChanged(null, null);
        }

        private unsafe void dataGridViewPrice_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (index -1) are ignored; only real cells are processed.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataTable priceDataTable = this.dataSet1.Tables["pricetable"];
                DataGridViewRow selectedRow = DGV_PalettePricesList.Rows[e.RowIndex];
				DataRowView rowView = selectedRow.DataBoundItem as DataRowView;

				DataRow priceDataRow = rowView.Row;
				int index = 0;
				// An edit in the first column removes a block of rows with surface finish values
				// and does not report a change here; edits in other columns only report a change.
				if (e.ColumnIndex == 0) 
				{
					List<DataRow> dataRowList = new List<DataRow>();
					if(rowView != null)
					{
						index = priceDataTable.Rows.IndexOf(priceDataRow);
						int i = index;
						// The loop walks down from the edited row and collects rows whose
						// surfaceFinish is non-empty, stopping at the first empty one after the
						// start. Example: rows 5..8 holding "A", "B", "", "C" with row 5 edited
						// collect rows 5 and 6 and stop at 7.
						while (i < priceDataTable.Rows.Count)
						{
							String sPalette = priceDataTable.Rows[i]["surfaceFinish"].ToString();
							if (sPalette != "")
								dataRowList.Add(priceDataTable.Rows[i]);
							if (i > index && sPalette == "")
								break;
							i++;
						}
						// Rows are gathered first and removed afterwards, so the index-based walk
						// is not disturbed by removals.
						foreach (DataRow dataRow in dataRowList)
							priceDataTable.Rows.Remove(dataRow);

						if (this.cbDisplayRefCode.Checked) 
						{ 
							// Surface finish rows are added back for the edited row at the same
							// index only when the reference-code display is checked.
							this.AddSurfaceFinishToTableByPalette(this.dataSet1.Tables["pricetable"], priceDataRow, index, 0);

						}
					}
				}
				else
				{

					PieceArticleChanged(null, null);
				}
			}
			GC.KeepAlive(this);
        }

		private void BTN_SurfaceFinishMatchingTable_Click(object sender, EventArgs e)
		{
            Dlg_WU_PieceArticleTabsCtrl.MFCallBack method = new MFCallBack(this.BTN_SurfaceFinishMatchingTable_DoClick);
            this.BeginInvoke(method);
        }

        private void BTN_AlveTecInfo_Click(object sender, EventArgs e)
		{
            Dlg_WU_PieceArticleTabsCtrl.MFCallBack method = new MFCallBack(this.BTN_AlveTecInfo_DoClick);
            this.BeginInvoke(method);
        }
		private void tabControl2_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
		{
			// The selected tab index is remembered in Manager only in piece-article tree mode;
			// other modes leave the stored index alone.
			if (Manager.TreeViewMode == E_TREE_VIEW_MODE.PIECEARTICLE)
                Manager.CurrentTabIndexPieceArticleDialog = tabControl2.SelectedIndex;
            GC.KeepAlive(this);
		}
		
        private void DxfViewControl_Click(object sender, EventArgs e)
		{
            // The control is read into a local once, so the null check and the call use the same
            // reference.
            Dlg_WU_DrawView DrawConsrtCTRL = m_DxfViewControl;
            if (DrawConsrtCTRL != null)
                DrawConsrtCTRL.SetIsMouseDown(false);
            GC.KeepAlive(this);
        }

        private void DxfViewControl_MouseUp(object sender, MouseEventArgs e)
        {
            Dlg_WU_DrawView DrawConsrtCTRL = m_DxfViewControl;
            // Mouse up clears the draw view's mouse-down flag, as a click does.
            if (DrawConsrtCTRL != null)
                DrawConsrtCTRL.SetIsMouseDown(false);
            GC.KeepAlive(this);
        }

        private void DxfViewControl_MouseDown(object sender, MouseEventArgs e)
        {
            Dlg_WU_DrawView DrawConsrtCTRL = m_DxfViewControl;
            // Mouse down sets the flag that the click and mouse up handlers clear.
            if (DrawConsrtCTRL != null)
                DrawConsrtCTRL.SetIsMouseDown(true);
            GC.KeepAlive(this);
        } 

		
		private void DGV_PalettePricesList_MouseDown(object sender, MouseEventArgs e)
		{
			// A read-only grid gets no context menu.
			if(this.DGV_PalettePricesList.ReadOnly == true)
				return;

			if (e.Button == MouseButtons.Right)
			{
				// The hit test stores the clicked column and row; the package-unit edit and delete
				// handlers read them later. Clicks on headers or empty space give -1.
				System.Windows.Forms.DataGridView.HitTestInfo mouseDown = DGV_PalettePricesList.HitTest(e.X, e.Y);
				RMouseSelCol = mouseDown.ColumnIndex;
				RMouseSelRow = mouseDown.RowIndex;
				if (RMouseSelRow >= 0)
				{
					// The binding position moves to the clicked row only when the source already
					// has a current item.
					if (bindingSourcePriceTable.Current != null)
						bindingSourcePriceTable.Position = RMouseSelRow;
				}
				if (RMouseSelCol >= 0 
					&& RMouseSelRow >= 0)
				{
					// On the palette column the palette commands and unit append are shown, with
					// unit edit and delete hidden.
					if (RMouseSelCol >= 0 && DGV_PalettePricesList.Columns[RMouseSelCol] == palette)
					{
						this.toolStripPricePaletteAppend.Visible = true;
						this.toolStripPricePaletteRepeat.Visible =(RMouseSelRow >= 0)?true:false;
						this.toolStripPricePaletteDelete.Visible =(RMouseSelRow >= 0)?true:false;

						this.toolStripPricePackageUnitAppend.Visible = true;
						this.toolStripPricePackageUnitEdit.Visible = false ;
						this.toolStripPricePackageUnitDelete.Visible = false;
					}
					else
					{
						this.toolStripPricePaletteAppend.Visible = false;
						this.toolStripPricePaletteRepeat.Visible = false;
						this.toolStripPricePaletteDelete.Visible = false;

						this.toolStripPricePackageUnitAppend.Visible = true;
						this.toolStripPricePackageUnitEdit.Visible = true;
						// Unit delete is shown only with more than two columns, the same limit
						// toggled by the delete handler.
						this.toolStripPricePackageUnitDelete.Visible = (DGV_PalettePricesList.Columns.Count > 2)?true:false;
					}
				}
				else
				{
					// Outside a data cell only the two append commands are offered, since there is
					// no row or unit to repeat, edit or delete.
					this.toolStripPricePaletteAppend.Visible = true;
					this.toolStripPricePaletteRepeat.Visible = false;
					this.toolStripPricePaletteDelete.Visible = false;

					this.toolStripPricePackageUnitAppend.Visible = true;
					this.toolStripPricePackageUnitEdit.Visible = false ;
					this.toolStripPricePackageUnitDelete.Visible = false;
				}
				Point LPos = new Point(e.X, e.Y);
				// The menu opens at the mouse point, given in the grid's own coordinates.
				contextMenuStripPriceTable.Show(this.DGV_PalettePricesList,LPos);
			}
			GC.KeepAlive(this);
		}

		private void DGV_PalettePricesList_OnDoubleClick(object sender, EventArgs e)
		{
			if(this.DGV_PalettePricesList.ReadOnly == true)
				return;
		}

		#endregion
	}
}
#pragma warning restore 108
