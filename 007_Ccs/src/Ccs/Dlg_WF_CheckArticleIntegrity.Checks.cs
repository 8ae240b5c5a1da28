using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

// The checks of the article integrity window that its Start button runs (CheckProcess) and the
// handlers its designer names. Each check walks the kernel's articles (Module1) with the options
// ticked and appends one row per fault to the result list (article kind, article, permanent data,
// its id, the error); the grid shows the list, Save writes it as a text file.
namespace Ccs
{
	public partial class Dlg_WF_CheckArticleIntegrity
	{
		private unsafe void CheckLengthArticleIntegrity(std.aol* pResults)
		{
			int count = Module1.LengthArticleCount();
			OpenProgressBar(Math.Max(1, count));
			Module1.CheckLengthArticleIntegrity(pResults, cbSFDefined.Checked, cbSFInDB.Checked, cbSFInPalettes.Checked, cbPaletteDefined.Checked, cbPaletteInDB.Checked,
				mArtDualColorNotUniqueCheckBox.Checked, mUniquenessColorInMonoPalCheckBox.Checked, mMissingColorInMonoPalCheckBox.Checked, cbOnStockColors.Checked, ConfigurablePalette());
			CloseProgressBar();
		}

		private unsafe void CheckPieceArticleIntegrity(std.aol* pResults)
		{
			int count = Module1.PieceArticleCount();
			OpenProgressBar(Math.Max(1, count));
			Module1.CheckPieceArticleIntegrity(pResults, cbSFDefined.Checked, cbSFInDB.Checked, cbSFInPalettes.Checked, cbPaletteDefined.Checked, cbPaletteInDB.Checked,
				mArtPalIsDualColCheckBox.Checked, mUniquenessColorInMonoPalCheckBox.Checked, ConfigurablePalette());
			CloseProgressBar();
		}

		private unsafe void CheckSurfaceReferenceInAllDualPalettes(std.aol* pResults)
		{
			Module1.CheckSurfaceReferenceInAllDualPalettes(pResults, mPalCtrlSurfFinRefNotDbCheckBox.Checked, mPalCtrlSurfFinRefIdNotDefinedCheckBox.Checked);
		}

		private unsafe void CheckSurfFinishMonoColorsIdUnity(std.aol* pResults)
		{
			Module1.CheckSurfFinishMonoColorsIdUnity(pResults);
		}

		private unsafe void CheckLengthArticleIntegritySupplier(std.aol* pResults)
		{
			Module1.CheckArticleSupplier(pResults, (int)eArticleSelected.eLength, chb_SupIfEmpty.Checked, SupplierChosen(), SupplierReplacing());
		}

		private unsafe void CheckPieceArticleIntegritySupplier(std.aol* pResults)
		{
			Module1.CheckArticleSupplier(pResults, (int)eArticleSelected.ePiece, chb_SupIfEmpty.Checked, SupplierChosen(), SupplierReplacing());
		}

		private unsafe void CheckSurfaceFinishIntegritySupplier(std.aol* pResults)
		{
			Module1.CheckArticleSupplier(pResults, (int)eArticleSelected.eSurFinish, chb_SupIfEmpty.Checked, SupplierChosen(), SupplierReplacing());
		}

		private unsafe void GenerateZonesOfLengthArticles(std.aol* pResults, bool bZoneEmpty, bool bZoneShell)
		{
			Module1.GenerateZonesOfLengthArticles(pResults, bZoneEmpty, bZoneShell);
		}

		private unsafe void GenerateZonesOfLengthArticleParts(std.aol* pResults)
		{
			Module1.GenerateZonesOfLengthArticleParts(pResults);
		}

		/// <summary>"prefix/code" of the supplier that "if different than" compares with; empty when unticked.</summary>
		private string SupplierChosen()
		{
			return chb_SupIfDifferentThan.Checked && tx_SupChoose.Text.Trim() != "" ? cob_SupChoose.Text + "/" + tx_SupChoose.Text.Trim() : "";
		}

		private string SupplierReplacing()
		{
			return chb_SupReplace.Checked && tx_SupReplace.Text.Trim() != "" ? cob_SupReplace.Text + "/" + tx_SupReplace.Text.Trim() : "";
		}

		private string ConfigurablePalette()
		{
			return mConfigurableCheckBox.Checked && mConfigurableTextBox.Text.Trim() != "" ? mConfigurableComboBox.Text + "/" + mConfigurableTextBox.Text.Trim() : "";
		}

		/// <summary>The zone and shell check of the length articles, asked by the module at the window's first showing.</summary>
		private void CheckZoneAndShellForLengthArticle()
		{
			mArtOffRadioButton.Checked = true;
			rbZoneShellsOn.Checked = true;
			CHB_ZoneShellLengthArticleZoneEmpty.Checked = true;
			CHB_ZoneShellLengthArticleZoneShell.Checked = true;
			CHB_ZoneShellLengthArticlePartZoneEmpty.Checked = true;
			btnStart_Click(btnStart, EventArgs.Empty);
		}

		/// <summary>Runs the ticked checks and shows their faults; with nothing ticked it says so.</summary>
		private unsafe void btnStart_Click(object sender, EventArgs e)
		{
			m_articleType = mArtOffRadioButton.Checked ? eArticleType.eNone : rbLengthArt.Checked ? eArticleType.eLength : rbPieceArt.Checked ? eArticleType.ePiece : rbBoth.Checked ? eArticleType.eBoth : eArticleType.eNone;
			m_articleSelected = !rb_SupOn.Checked ? eArticleSelected.eNone : rb_SupLength.Checked ? eArticleSelected.eLength : rb_SupPiece.Checked ? eArticleSelected.ePiece : rb_SupSurface.Checked ? eArticleSelected.eSurFinish : eArticleSelected.eNone;
			dataGridViewResult.Rows.Clear();
			if (!ActiveCheckBox())
			{
				using (HN_Translation translation = new HN_Translation("WF_CHECKPD"))
					MessageBox.Show(translation.Get(26, "__Nothing to check: tick at least one option."), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			std.aol* results = Module1.IntegrityResults_New();
			try
			{
				CheckProcess(results);
				int count = Module1.IntegrityResults_Count(results);
				for (int i = 0; i < count; i++)
				{
					string[] cells = new string[5];
					for (int c = 0; c < cells.Length; c++)
					{
						string cell = Module1.IntegrityResults_Cell(results, i, c);
						cells[c] = cell;
					}
					dataGridViewResult.Rows.Add(cells);
				}
			}
			finally
			{
				Module1.IntegrityResults_Delete(results);
				this.Enabled = true;
			}
			btnSave.Enabled = dataGridViewResult.Rows.Count > 0;
		}

		/// <summary>Writes the faults shown, one line each, their columns separated by tabs.</summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "Text (*.txt)|*.txt|All files (*.*)|*.*";
				dlg.FileName = "ArticleIntegrity.txt";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				File.WriteAllText(dlg.FileName, ResultText(), Encoding.UTF8);
			}
		}

		/// <summary>The result grid as text: a header line, then one line per fault.</summary>
		internal string ResultText()
		{
			StringBuilder text = new StringBuilder();
			for (int c = 0; c < dataGridViewResult.Columns.Count; c++)
				text.Append(c == 0 ? "" : "\t").Append(dataGridViewResult.Columns[c].HeaderText);
			text.AppendLine();
			foreach (DataGridViewRow row in dataGridViewResult.Rows)
			{
				if (row.IsNewRow)
					continue;
				for (int c = 0; c < dataGridViewResult.Columns.Count; c++)
					text.Append(c == 0 ? "" : "\t").Append(row.Cells[c].Value);
				text.AppendLine();
			}
			return text.ToString();
		}

		private void btn_SupPicker_Click(object sender, EventArgs e)
		{
			PickInto(cob_SupChoose, tx_SupChoose);
		}

		private void btn_SupPickerReplace_Click(object sender, EventArgs e)
		{
			PickInto(cob_SupReplace, tx_SupReplace);
		}

		private void mConfigurableButton_Click(object sender, EventArgs e)
		{
			string code = Module1.PickPalette(m_pManager, mConfigurableComboBox.Text + "/" + mConfigurableTextBox.Text);
			SetCode(mConfigurableComboBox, mConfigurableTextBox, code);
		}

		/// <summary>The supplier's address picker; the chosen "prefix/code" fills the combo and the box.</summary>
		private void PickInto(ComboBox prefix, TextBox code)
		{
			SetCode(prefix, code, Module1.PickAddress(m_pManager, prefix.Text, code.Text));
		}

		private static void SetCode(ComboBox prefix, TextBox box, string code)
		{
			if (string.IsNullOrEmpty(code))
				return;
			int sep = code.IndexOf('/');
			if (sep > 0 && prefix.Items.Contains(code.Substring(0, sep)))
				prefix.SelectedItem = code.Substring(0, sep);
			box.Text = sep >= 0 ? code.Substring(sep + 1) : code;
		}

		/// <summary>The result grid takes the room the window gains.</summary>
		private void Dlg_WF_CheckArticleIntegrity_SizeChanged(object sender, EventArgs e)
		{
			if (dataGridViewResult != null && panelGeneral != null)
				dataGridViewResult.Width = Math.Max(0, panelGeneral.ClientSize.Width - dataGridViewResult.Left * 2);
		}
	}
}
