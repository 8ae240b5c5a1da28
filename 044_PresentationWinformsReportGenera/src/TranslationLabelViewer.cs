/*
 * Shows a translation label's texts in a two-column grid, one row per language, and hands the
 * edited texts back. The rows come from the sorted dictionary in key order, and the current
 * language's row is bold. Each row's Tag keeps its language code, so Translations pairs each text
 * with its language without parsing the displayed first column. Rows cannot be added or deleted,
 * so the result holds the same languages as the input.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// The texts of a translation label, one row a language; the user edits them and OK hands
    /// them back in Translations.
    /// </summary>
    public class TranslationLabelViewer : Form
    {
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        public TranslationLabelViewer(SortedDictionary<eLanguageCode, string> translations, eLanguageCode currentLanguage)
        {
            Text = "__Translations";
            Size = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            _grid.Columns.Add("language", "__Language");
            _grid.Columns.Add("text", "__Text");
            // Only the text column can be edited; the language of a row cannot be changed.
            _grid.Columns[0].ReadOnly = true;
            // The text column keeps the default weight of 100, so the language column gets about
            // 30/130 of the width, roughly a quarter.
            _grid.Columns[0].FillWeight = 30;
            foreach (KeyValuePair<eLanguageCode, string> translation in translations)
            {
                // Rows.Add returns the index of the new row, which is used to set its Tag and
                // style.
                int row = _grid.Rows.Add(translation.Key, translation.Value);
                _grid.Rows[row].Tag = translation.Key;
                if (translation.Key == currentLanguage)
                    _grid.Rows[row].DefaultCellStyle.Font = new Font(_grid.Font, FontStyle.Bold);
            }

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "__Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The texts as they stand in the grid, by language.</summary>
        public IEnumerable<KeyValuePair<eLanguageCode, string>> Translations
        {
            get
            {
                // Commits a cell still being edited, so text typed into the last cell counts
                // without the user leaving it first. Being an iterator, this runs only when the
                // result is enumerated, not when the property is read.
                _grid.EndEdit();
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    // A cell that holds no string reads as null.
                    yield return new KeyValuePair<eLanguageCode, string>((eLanguageCode)row.Tag, row.Cells[1].Value as string);
                }
            }
        }
    }
}
