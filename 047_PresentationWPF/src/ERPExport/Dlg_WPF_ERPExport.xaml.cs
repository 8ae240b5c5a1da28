/*
 * Dialog for editing an ERP export configuration, which works on one configuration object and
 * writes into a second, "original" one only when the user accepts. The constructor stores both
 * objects, localizes every label and builds the ERP type and construction view lookup tables, and
 * then makes itself the binding source. Edits land in the working object; OK copies it to the
 * original when the two differ and then closes. Every close runs the same comparison in
 * Window_Closing, which asks whether to save, discard or stay. Choosing ERP detailed as the type
 * enables the optional group boxes, and any other type disables them.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Forms = System.Windows.Forms;

namespace Presentation.WPF.ERPExport
{
    /// <summary>
    /// Interaction logic for Dlg_WPF_ERPExport.xaml
    /// </summary>
    public partial class Dlg_WPF_ERPExport : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Localized texts filled by TranslateControls and read later by the file dialog and the
        /// save prompt.
        /// </summary>
        private string _openFileDialogTitle = null;
        private string _openFileDialogFilter = null;
        private string _saveDiscardChanges = null;
        private bool _showHealineTextbox = false;

         #region accessors and events
        private H_ERPExportConfigPtr _ERPExportConfigPtr = null;
        public H_ERPExportConfigPtr ERPExportConfigPtr
        {
            get { return _ERPExportConfigPtr; }
        }

        /// <summary>
        /// Receives the working object's state only on OK or on Yes in the save prompt.
        /// </summary>
        private H_ERPExportConfigPtr _ERPExportConfigPtrOriginal = null;

        /// <summary>
        /// Maps the int value of an H_ErpTypes member to its translated name, holding only the
        /// types the configuration's modules allow.
        /// </summary>
        private Dictionary<int, string> _ERPExportTypes = null;
        public Dictionary<int, string> ERPExportTypes
        {
            get { return _ERPExportTypes; }
        }

        private Dictionary<int, string> _ERPExportConstructionViewTypes = null;
        public Dictionary<int, string> ERPExportConstructionViewTypes
        {
            get { return _ERPExportConstructionViewTypes; }
        }
        public bool ShowHeadline
        {
            get { return _showHealineTextbox; }
            // CallerMemberName supplies "ShowHeadline" as the changed property's name.
            set { _showHealineTextbox = value; OnPropertyChanged(); }
        }

        public Dlg_WPF_ERPExport(H_ERPExportConfigPtr erpExportConfigPtr, H_ERPExportConfigPtr erpExportConfigPtrOriginal)
        {
            _ERPExportConfigPtr = erpExportConfigPtr;
            _ERPExportConfigPtrOriginal = erpExportConfigPtrOriginal;
            InitializeComponent();
            // Runs before DataContext is set, because the type dictionaries raise no change
            // notification and must already exist when bindings first read them.
            TranslateControls();
            DataContext = this;
            // Set through the field, so no PropertyChanged is raised here.
            _showHealineTextbox = false;
        }

        #endregion //accessors end

        #region INotifyPropertyChanged Members / Binding

        /// <summary>
        /// binding helper
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region event handler

        private void erpFilePathButton_Click(object sender, RoutedEventArgs e)
        {
            Forms.SaveFileDialog dlg = new Forms.SaveFileDialog();
            // The text box is used as the start folder only when it names an existing directory;
            // otherwise the dialog picks its own.
            if (System.IO.Directory.Exists(erpFilePathTxt.Text))
            {
                dlg.InitialDirectory = erpFilePathTxt.Text;
            }
            dlg.FileName = erpFileNameTxt.Text;
            dlg.Title = _openFileDialogTitle;
            dlg.Filter = _openFileDialogFilter;
            // The dialog appends this extension when the user types a name without one.
            dlg.DefaultExt = ".xml";
            if (dlg.ShowDialog() == Forms.DialogResult.OK)
            {
                // Splits the chosen full path at its last backslash, e.g. "C:\exp\out.xml" gives
                // index 6, name Substring(7, 14 - 6 - 1) = "out.xml" and path "C:\exp".
                int lastSeparator = dlg.FileName.LastIndexOf("\\");
                erpFileNameTxt.Text = dlg.FileName.Substring(lastSeparator + 1, dlg.FileName.Length - lastSeparator - 1);
                erpFilePathTxt.Text = dlg.FileName.Substring(0, lastSeparator);
            }
        }

        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            // The original is written only when it differs, and Close then runs Window_Closing,
            // which makes the same comparison again.
            if (!_ERPExportConfigPtr.IsEqual(_ERPExportConfigPtrOriginal))
                _ERPExportConfigPtrOriginal.CopyFrom(_ERPExportConfigPtr);
            Close();
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {}

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The clipboard is cleared on every close attempt, even one the user then cancels from
            // the prompt.
            System.Windows.Clipboard.Clear();
            // Setting Cancel to true keeps the window open.
            e.Cancel = TryClose();
        }
        #endregion

        #region helpers
        /// <summary>
        /// Check if window can be closed
        /// </summary>
        bool TryClose()
        {
            if (!_ERPExportConfigPtr.IsEqual(_ERPExportConfigPtrOriginal))
            {
                switch (MessageBox.Show(_saveDiscardChanges, Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning))
                {
                    // Yes saves the edits into the original and lets the window close.
                    case MessageBoxResult.Yes:
                        _ERPExportConfigPtrOriginal.CopyFrom(_ERPExportConfigPtr);
                        return false;
                    // No closes without copying, leaving the original as it was.
                    case MessageBoxResult.No:
                        return false;
                    // Cancel, or dismissing the prompt, keeps the window open so editing can go
                    // on.
                    default:
                        return true;
                }
            }
            return false;
        }

        void TranslateControls()
        {
            // Each HN_Localization instance is created from one key; Translate is then called with
            // a number and a default text.
            HN_Localization lblTranslations = new HN_Localization("ERP_EXPORT");
            HN_Localization buttonTranslations = new HN_Localization("BUTT_TXT");
            HN_Localization tooltipTranslations = new HN_Localization("TOOLTIP");

            Title = lblTranslations.Translate(1, "__ERP export configuration");
            erpTypeLbl.Content = lblTranslations.Translate(2, "__ERP type:");
            erpFileNameLbl.Content = lblTranslations.Translate(3, "__ERP file:");
            erpFilePathLbl.Content = lblTranslations.Translate(4, "__File path:");
            headlineLbl.Content = lblTranslations.Translate(5, "__Headline:");
            constructionGbx.Header = lblTranslations.Translate(6, "__Construction");
            trimsCkbx.Content = lblTranslations.Translate(7, "__Trims");
            detailsOfInfillsGbx.Header = lblTranslations.Translate(8, "__Details of infills");
            infillDescriptionRbtn.Content = lblTranslations.Translate(9, "__Infill description");
            descriptionForOfferRbtn.Content = lblTranslations.Translate(10, "__Description for offer");
            additionalArticlesGbx.Header = lblTranslations.Translate(11, "__Additional articles");
            articleNumberCkbx.Content = lblTranslations.Translate(12, "__Article number");
            descriptionAddArtCkbx.Content = lblTranslations.Translate(13, "__Description");
            quantityCkbx.Content = lblTranslations.Translate(14, "__Quantity");
            surfaceTreatmentCkbx.Content = lblTranslations.Translate(15, "__Surface treatment");
            technicalDimensionsCkbx.Content = lblTranslations.Translate(16, "__Technical dimensions");
            constructionViewGbx.Header = lblTranslations.Translate(17, "__Construction view");
            withViewLbl.Content = lblTranslations.Translate(18, "__With view:");
            dimensionsCkbx.Content = lblTranslations.Translate(19, "__Dimensions");
            withoutColorCkbx.Content = lblTranslations.Translate(20, "__Without color");
            glassPanelGbx.Header = lblTranslations.Translate(21, "__Glass panel");
            idOfGlassPanelTableCkbx.Content = lblTranslations.Translate(22, "__Id of glass/panel table");
            descriptionGlassPanelCkbx.Content = lblTranslations.Translate(23, "__Description");
            compositionCkbx.Content = lblTranslations.Translate(24, "__Composition");
            thicknessCkbx.Content = lblTranslations.Translate(25, "__Thickness");
            surfaceCkbx.Content = lblTranslations.Translate(26, "__Surface");
            jobItemCkbx.Content = lblTranslations.Translate(27, "__Job item");
            glassPanelDetailsSeparateCkbx.Content = lblTranslations.Translate(28, "__Glass/panel details separate from infills");
            showTechnicalOptionsGbx.Header = lblTranslations.Translate(39, "__Show technical options");
            variables2ShowLbl.Content = lblTranslations.Translate(40, "__Variables to show");
            chkShowVarLetters.Content = lblTranslations.Translate(41, "__ShowVariableLetter");

            // The translated file dialog title, filter and prompt text are kept in fields because
            // those dialogs are only built when needed.
            _openFileDialogTitle = lblTranslations.Translate(29, "__Save as");
            // The filter yields three choices, XML, XLSX and all files, in that order.
            _openFileDialogFilter = String.Format("{0} (*.xml)|*.xml|{1} (*.xlsx)|*.xlsx|{2} (*.*)|*.*||", lblTranslations.Translate(30, "__ERP files"), lblTranslations.Translate(30, "__ERP files"), lblTranslations.Translate(31, "__All files"));
            _saveDiscardChanges = lblTranslations.Translate(32, "__Do you want to save changes?");

            _ERPExportTypes = new Dictionary<int, string>();
            // With no configuration object, or with neither module flag set, the type list stays
            // empty.
            if(_ERPExportConfigPtr != null)
            {
                if (_ERPExportConfigPtr.HasModuleErpPps)
                {
                    _ERPExportTypes.Add((int)H_ERPExportConfigPtr.H_ErpTypes.TypeLegacy, lblTranslations.Translate(33, "__PROMET"));
                    _ERPExportTypes.Add((int)H_ERPExportConfigPtr.H_ErpTypes.TypeErpPlusXml, lblTranslations.Translate(34, "__ERP Plus"));
                }
                if (_ERPExportConfigPtr.HasModuleExtendedErp)
                {
                    _ERPExportTypes.Add((int)H_ERPExportConfigPtr.H_ErpTypes.TypeErpOverview, lblTranslations.Translate(35, "__ERP detailed"));
                }
            }
            // The dictionary is rebuilt sorted by translated name, so enumerating it lists the
            // types alphabetically in the current language.
            _ERPExportTypes = _ERPExportTypes.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);

            _ERPExportConstructionViewTypes = new Dictionary<int, string>();
            // All three construction view types are always offered, whatever modules the
            // configuration reports.
            _ERPExportConstructionViewTypes.Add((int)H_ERPExportConfigPtr.H_ConstructionViewTypes.TypeErpInteriorView, lblTranslations.Translate(36, "__From inside"));
            _ERPExportConstructionViewTypes.Add((int)H_ERPExportConfigPtr.H_ConstructionViewTypes.TypeErpExteriorView, lblTranslations.Translate(37, "__From outside"));
            _ERPExportConstructionViewTypes.Add((int)H_ERPExportConfigPtr.H_ConstructionViewTypes.TypeErpStored, lblTranslations.Translate(38, "__Stored"));
            // Sorted by translated name for the same reason as the ERP types.
            _ERPExportConstructionViewTypes = _ERPExportConstructionViewTypes.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);

            // Tooltip and button texts come from their own localization groups, not from
            // ERP_EXPORT.
            erpFilePathButton.ToolTip = tooltipTranslations.Translate(8, "__Select file/folder");
            okBtn.Content = buttonTranslations.Translate(1, "__OK");
            cancelBtn.Content = buttonTranslations.Translate(2, "__Cancel");
        }

        private void erpTypeCbx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection leaves the group boxes as they are.
            if ((sender as System.Windows.Controls.ComboBox).SelectedItem != null)
            {
                // The items are KeyValuePair<int, string> because the combo box lists entries of
                // the ERP type dictionary, and the key holds the H_ErpTypes value.
                KeyValuePair<int, string> cbxSelItem = (KeyValuePair<int, string>)(sender as System.Windows.Controls.ComboBox).SelectedItem;
                int erpType = cbxSelItem.Key;

                // Only the detailed ERP type uses the construction, additional article, view,
                // glass panel and technical option settings, so only it enables their group boxes.
                if ((int)(H_ERPExportConfigPtr.H_ErpTypes.TypeErpOverview) == erpType) // ERP detailed
                {
                    constructionGbx.IsEnabled = true;
                    additionalArticlesGbx.IsEnabled = true;
                    constructionViewGbx.IsEnabled = true;
                    glassPanelGbx.IsEnabled = true;
                    showTechnicalOptionsGbx.IsEnabled = true;
                }
                else
                {
                    // Every other type disables the same five group boxes, so their settings
                    // cannot be edited for it.
                    constructionGbx.IsEnabled = false;
                    additionalArticlesGbx.IsEnabled = false;
                    constructionViewGbx.IsEnabled = false;
                    glassPanelGbx.IsEnabled = false;
                    showTechnicalOptionsGbx.IsEnabled = false;
                }
            }
        }
        #endregion
    }
}
