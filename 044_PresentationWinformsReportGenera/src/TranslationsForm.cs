using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Kernel.dotnet;
using Presentation.Winforms.ReportGenerator.Complete_Template;
using Presentation.Winforms.ReportGenerator.Properties;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Allows to add a new (not existing) translation or to edit an existing one.
    /// </summary>
    public partial class TranslationsForm : Form
    {
        private eLanguageCode _currentLanguage;

        /// <summary>
        /// The user selected translation will be stored in this property after the form has been closed.
        /// </summary>
        public Translation SelectedTranslation { get; set; }

        /// <summary>
        /// The filled list of the added translations.
        /// </summary>
        public TranslationList Translations { get; set; }

        /// <summary>
        /// The display mode of the dialog (so that the displayed title and the displayed controls will be particular to the situation)
        /// </summary>
        public eTranslationDisplayMode DisplayMode { get; set; }

        /// <summary>
        /// Instance of the main window
        /// </summary>
        public static MainForm MainWindow { get; set; }

        /// <summary>
        /// Creates a dialog to add a new translation, providing a list of all existing languages to the user.
        /// Inner constructor, e.g. for display mode VIEW_NOT_EXISTING
        /// </summary>
        /// <param name="languageCodes">List of existing languages.</param>
        /// <param name="selectedLanguage">
        /// current language in which the doc is currently displayed (i.e. this language is selected by default if formular is started)
        /// </param>
        /// <param name="displayMode">Defines which mode the form will be shown.</param>
        /// <param name="owner">Instance of the parent window.</param>
        public TranslationsForm(List<int> languageCodes, eLanguageCode selectedLanguage, eTranslationDisplayMode displayMode, MainForm owner)
        {
            // InitializeComponent must run first, because every step below reads or writes
            // controls it creates.
            InitializeComponent();

            Icon            = owner.Icon;
            RightToLeft     = owner.RightToLeft;

            // MainWindow is static, so this also replaces the owner seen by every other open
            // instance. Translate and ApplyDisplayMode read MainWindow.Loc, so it must be set
            // before they run.
            MainWindow      = owner;
            DisplayMode     = displayMode;
            SelectedTranslation = null;

            _currentLanguage      = selectedLanguage;

            Translate();
            // Rows must exist before ApplyDisplayMode, because SelectTranslation only searches the
            // rows already in the grid.
            InitTranslations(languageCodes);
            ApplyDisplayMode(selectedLanguage);
        }

        /// <summary>
        /// Creates a dialog to edit an existing translation, providing a list of all existing languages to the user.
        /// Outer constructor for display mode EDIT_EXISTING
        /// </summary>
        public TranslationsForm(MainForm owner)
        {
            // Every language in the enum except UNDEFINED, NO_LANGUAGE and any value at or above
            // FOLLOWING_LANGUAGE. The values are cast to int because TranslationList takes a list
            // of codes.
            var allLanguages    = Enum.GetValues(typeof(eLanguageCode)).Cast<int>().Where(l => l != (int)eLanguageCode.UNDEFINED && l != (int)eLanguageCode.NO_LANGUAGE && (eLanguageCode)l < eLanguageCode.FOLLOWING_LANGUAGE).ToList();

            InitializeComponent();

            Icon            = owner.Icon;
            RightToLeft     = owner.RightToLeft;

            MainWindow      = owner;
            DisplayMode     = eTranslationDisplayMode.EDIT_EXISTING;

            // First() throws if the filter leaves no language. Otherwise the lowest remaining enum
            // value is the one selected when the dialog opens.
            _currentLanguage          = (eLanguageCode) allLanguages.First();

            Translate();
            InitTranslations(allLanguages);
            ApplyDisplayMode(_currentLanguage);
        }

        /// <summary>
        /// changes the form state/layout according to <see cref="DisplayMode"/>
        /// </summary>
        /// <param name="selectedLanguage">The language selected in the list when existing translations are shown.</param>
        private void ApplyDisplayMode(eLanguageCode selectedLanguage)
        {
            switch (DisplayMode)
            {
                case eTranslationDisplayMode.EDIT_EXISTING:
                case eTranslationDisplayMode.VIEW_EXISTING:

                    // The current caption is passed as the fallback text for Translate.
                    Text = MainWindow.Loc.Translate(337, Text);
                    if (DisplayMode == eTranslationDisplayMode.VIEW_EXISTING)
                    {
                        // In view mode the add and delete buttons are removed from the form, so
                        // the list can only be chosen from.
                        Controls.Remove(_controlsPanel);
                    }

                    SelectTranslation(selectedLanguage);
                    break;
                // No row is preselected in this mode; selectedLanguage is only applied in the two
                // existing modes.
                case eTranslationDisplayMode.VIEW_NOT_EXISTING:
                    Text = MainWindow.Loc.Translate(338, Text);
                    break;
            }
        }

        /// <summary>
        /// translates texts
        /// </summary>
        private void Translate()
        {
            _acceptButton.Text =
                MainWindow.Loc.Translate(111, _acceptButton.Text);
            _cancelButton.Text =
                MainWindow.Loc.Translate(112, _cancelButton.Text);

            _toolTip.SetToolTip(_addTranslationButton,
                MainWindow.Loc.Translate(344, _toolTip.GetToolTip(_addTranslationButton)));
            _toolTip.SetToolTip(_deleteTranslationButton,
                MainWindow.Loc.Translate(345, _toolTip.GetToolTip(_deleteTranslationButton)));
        }

        /// <summary>
        /// Initializes the list of translations with all existing languages.
        /// </summary>
        private void InitTranslations(List<int> languageCodes)
        {
            Translations = new TranslationList(languageCodes, DisplayMode);

            foreach (var translation in Translations.Items)
            {
                AddTranslation(translation);
            }
        }

        /// <summary>
        /// Adds one language to the list of translations.
        /// </summary>
        /// <param name="translation">The translation which should be added.</param>
        private void AddTranslation(Translation translation)
        {
            // Column order is icon, code, text. Column 1 is hidden, and the code handlers read it
            // back from that index. Without a localized text the fallback is "__" followed by the
            // code.
            _languageList.Rows.Add(translation.Icon, translation.LanguageCode,
                MainWindow.Loc.Translate(translation.LanguageTextID,
                    string.Format("__{0}", translation.LanguageCode)));
        }


        /// <summary>
        /// Selects one language in the list of translations.
        /// </summary>
        /// <param name="languageCode">The language code of the translation which should be selected.</param>
        private void SelectTranslation(eLanguageCode languageCode)
        {
            _languageList.ClearSelection();

            foreach (DataGridViewRow row in _languageList.Rows)
            {
                var language = (eLanguageCode)row.Cells[1].Value;

                // select the corresponding translation
                if (languageCode == language)
                {
                    // Column 0 is used because column 1 is hidden, and a hidden cell cannot become
                    // the current cell. CurrentCell is set before Selected because moving the
                    // current cell can change the selection.
                    _languageList.CurrentCell = row.Cells[0];
                    row.Selected              = true;
                }
            }
        }

        /// <summary>
        /// Evaluates the click on the add translation button.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void OnAddTranslationButtonClick(object sender, EventArgs e)
        {
            // calls another instance of the translation dialog to ask the user to add one new empty translation (restricted to all NOT existing languages atm) 
            var addTranslationDlg = new TranslationsForm(Translations.ToIntList(), SelectedTranslation != null ? SelectedTranslation.LanguageCode : eLanguageCode.ARABIC, eTranslationDisplayMode.VIEW_NOT_EXISTING, MainWindow);

            // A nested dialog in VIEW_NOT_EXISTING mode. If nothing is selected yet, ARABIC is
            // passed as its default language.
            var result = addTranslationDlg.ShowDialog();

            // update and select new empty translation
            if (result == DialogResult.OK && addTranslationDlg.SelectedTranslation != null)
            {
                // Mark the new translation as new translation:
                addTranslationDlg.SelectedTranslation.IsNew = true;
                // The list and the grid are updated together so that row lookups by code still
                // find an item.
                Translations.Items.Add(addTranslationDlg.SelectedTranslation);
                AddTranslation(addTranslationDlg.SelectedTranslation);

                SelectTranslation(addTranslationDlg.SelectedTranslation.LanguageCode);
                // Set directly because OnAcceptButtonClick does not run when the dialog closes
                // this way.
                SelectedTranslation = addTranslationDlg.SelectedTranslation;

                DialogResult = _acceptButton.DialogResult;
                Close();
            }
        }

        /// <summary>
        /// Evaluates the click on the button ok.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void OnAcceptButtonClick(object sender, EventArgs e)
        {
            // With no selected row the result is null, yet the dialog still closes with the OK
            // button's DialogResult.
            if (Translations == null || _languageList.SelectedRows.Count == 0)
            {
                SelectedTranslation = null;
                return;
            }

            // Only the first selected row is used.
            var language = (eLanguageCode)_languageList.SelectedRows[0].Cells[1].Value;
            SelectedTranslation = Translations.Items.Find(o => o.LanguageCode == language);
        }

        /// <summary>
        /// Evaluates the click on the button delete.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void OnDeleteTranslationButtonClick(object sender, EventArgs e)
        {
            // At least one row must remain, so a selection that covers every row is refused as a
            // whole.
            if (_languageList.SelectedRows.Count == _languageList.Rows.Count)
            {
                MessageBox.Show(MainWindow.Loc.Translate(560, "__At least one language must remain!"));
                return;
            }

            foreach (DataGridViewRow row in _languageList.SelectedRows)
            {
                // The code is read before RemoveAt, because after it row.Index no longer refers to
                // this row.
                var language = (eLanguageCode)_languageList.Rows[row.Index].Cells[1].Value;
                _languageList.Rows.RemoveAt(row.Index);
                Translations.RemoveTranslation(language);
            }
        }

        /// <summary>
        /// Evaluates a double click on a translation.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Cell event arguments of the double clicked row.</param>
        private void evDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            var language = (eLanguageCode)_languageList.Rows[e.RowIndex].Cells[1].Value;

            SelectedTranslation = Translations.Items.Find(o => o.LanguageCode == language);

            // Same result as the OK button, so callers handle a double click like an accept.
            DialogResult = _acceptButton.DialogResult;
            Close();
        }
    }
}
