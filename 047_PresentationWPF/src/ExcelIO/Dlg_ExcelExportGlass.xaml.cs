/*
 * Shows the glass records that have no error message in a sorted list with an Export checkbox on
 * each row, lets the user check or uncheck them all at once, and writes the checked records to an
 * .xlsx file chosen in a save dialog. The HN_GlassIO passed in supplies the rows and performs the
 * export: it first collects data for the checked DbId values and the chosen language, then writes
 * the file. The select-all flag and the button captions live in a static nested class, so every
 * instance shares them and they keep their values between openings of the dialog. The constructor
 * sets DataContext last because the text properties have plain setters without change
 * notification.
 */
using Kernel.dotnet;
using Kernel.dotnet.GlassIO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Presentation.WPF.ExcelIO
{
    /// <summary>
    /// Interaction logic for Dlg_ExcelExportGlass.xaml
    /// </summary>
    public partial class Dlg_ExcelExportGlass : Window
    {
        // Source
        private ObservableCollection<LanguageOption> _languageOptions;
        /// <summary>
        /// Rows shown in lvGlassTable; the Export flag on each item decides whether its DbId is
        /// exported.
        /// </summary>
        private ObservableCollection<Glass4Export> _glassEntries;
        private string _txtGlassDbId;
        private string _txtGlassDesc;
        private string _txtGlassSupp;
        private string _txtExport;

        // Support classes
        private HN_Localization _languangesManager;
        public HN_GlassIO _GlassIO { get; set; }
        public SolidColorBrush BrandColor { get; private set; }
        
        public string TxtGlassDbId { get { return _txtGlassDbId; } set { _txtGlassDbId = value; } }
        public string TxtGlassDesc { get { return _txtGlassDesc; } set { _txtGlassDesc = value; } }
        public string TxtGlassSupp { get { return _txtGlassSupp; } set { _txtGlassSupp = value; } }
        public string TxtExport { get { return _txtExport; } set { _txtExport = value; } }
        public string TxtExportCompleted { get; set; }
        public string TxtExportFailed { get; set; }

        public Dlg_ExcelExportGlass(HN_GlassIO glassIO)
        {
            this.InitializeComponent();
            InitializeCustom(glassIO);
            // Builds BrandColor before DataContext is set, so bindings read the brush when they
            // are first evaluated.
            SetBranding();
            // Runs after InitializeCustom, so the select-all caption set there from the
            // untranslated defaults is replaced by the translated text.
            TranslateControls();

            this.DataContext = this;
            
        }

        private void InitializeCustom(HN_GlassIO glassIO)
        {

            this._GlassIO = new HN_GlassIO();
            this._GlassIO = glassIO;

            // Language names are read from the LNGU_TYP section when configureCmbLanguages fills
            // the combo box.
            _languangesManager = new HN_Localization("LNGU_TYP");

            confiugureLvGlassTable();
            configureCmbLanguages();
            // Applies the shared select-all flag to every row and to the button caption; the flag
            // is true on first use and afterwards keeps its last value.
            setSellectAllGlass(btnSelectAllState._selectAll);
        }

        private void confiugureLvGlassTable()
        {
            
            List<Glass4Export> entriesToBind = _GlassIO.GetGlass4Export();

            // remove entries with error messages
            entriesToBind = entriesToBind.Where(p => (p.ErrorMsg == null)).ToList();

            _glassEntries = new ObservableCollection<Glass4Export>(entriesToBind);

            _glassEntries.All(x => x.Export = btnSelectAllState._selectAll);

            lvGlassTable.ItemsSource = _glassEntries;
            

            // The default view is shared with the ListView, so these sort descriptions order the
            // displayed rows by DbId, then by Description, then by Supplier when the earlier keys
            // are equal.
            var collectionView = (CollectionView)CollectionViewSource.GetDefaultView(lvGlassTable.ItemsSource);


            collectionView.SortDescriptions.Add(new SortDescription("DbId", ListSortDirection.Ascending));
            collectionView.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            collectionView.SortDescriptions.Add(new SortDescription("Supplier", ListSortDirection.Ascending));
        }

        private void configureCmbLanguages()
        {
            _languageOptions = new ObservableCollection<LanguageOption>();

            var named = typeof(eLanguageCode);
            // Adds one option for each eLanguageCode value, holding its numeric id and a name
            // translated from LNGU_TYP; when a translation is missing, the fallback text is shown.
            foreach (int langId in Enum.GetValues(named))
            {
                string desc = _languangesManager.Translate(langId, "Translation not found");
                LanguageOption lo = new LanguageOption
                {
                    id = langId,
                    description = desc
                };

                _languageOptions.Add(lo);
            }

            cmbLanguages.ItemsSource = _languageOptions;

            // Preselects the option whose id matches the program language; if none matches,
            // SelectedItem is null.
            int defaultLanguageId = (int)HN_UserConfiguration.GetInstance().GetProgramLanguage();
            LanguageOption lo1 = _languageOptions.FirstOrDefault(o => o.id == defaultLanguageId);
            cmbLanguages.SelectedItem = lo1;
            // The combo box is enabled only for users with special rights, but it is hidden below
            // in every case, so the export uses the preselected language.
            cmbLanguages.IsEnabled = false;
            if (HN_UserConfiguration.GetInstance().HasSpecialRights())
            {
                cmbLanguages.IsEnabled = true;
            }

            cmbLanguages.Visibility = Visibility.Hidden;

        }


        private void SetBranding()
        {
            ImageSource brand = HN_Utils.GetBrandIconAsImageSource();

            this.Icon = brand;

            System.Drawing.Color brandDrawingColor = HN_Utils.GetBrandColor();
            // FromRgb copies only red, green and blue, so the WPF brush is fully opaque whatever
            // the alpha of the drawing color.
            BrandColor = new SolidColorBrush(
                Color.FromRgb(brandDrawingColor.R, brandDrawingColor.G, brandDrawingColor.B));
        }

        /// <summary>
        /// Loads the RTF into a WinForms RichTextBox and returns its plain text; the control is
        /// disposed when the using block ends.
        /// </summary>
        public static string ConvertToText(string rtf)
        {
            using (System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox())
            {
                rtb.Rtf = rtf;
                return rtb.Text;
            }
        }

        private void TranslateControls()
        {
            string section = "DLG_EXCEL_EXPORT_GLASS";
            HN_Localization lc = new HN_Localization(section);

            // Each Translate call looks up a numbered string in the DLG_EXCEL_EXPORT_GLASS section
            // and returns the second argument when no translation is found.
            string txtTitle = lc.Translate(0, "__Excel export configuration");
            btnSelectAllState._selectAllText = lc.Translate(5, "__Select all");
            btnSelectAllState._unselectAllText = lc.Translate(6, "__Unselect all");
            TxtExport = lc.Translate(4, "__Export");

            TxtGlassDbId = lc.Translate(7, "__Glass Id");
            TxtGlassDesc = lc.Translate(8, "__Description");
            TxtGlassSupp = lc.Translate(9, "__Supplier");

            TxtExportCompleted = lc.Translate(10, "__export completed.");
            TxtExportFailed = lc.Translate(11, "__Selected file is used by another process. You need to close it first.");

            this.Title = txtTitle;
            this.btnExportNew.Content = TxtExport;
            // The button offers the opposite action: while all rows are selected, it offers to
            // unselect them.
            if (btnSelectAllState._selectAll)
                this.btnSelectAll.Content = btnSelectAllState._unselectAllText;
            else
                this.btnSelectAll.Content = btnSelectAllState._selectAllText;

        }

        private void ExportExcel()
        {


            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                DefaultExt = "xlsx",
                Filter = "Excel Files (.xlsx)|*.xlsx"
            };

            // The query is deferred and runs at ToList only after the save dialog closes, so it
            // reflects the checkboxes at that moment.
            var glassIdSelected = _glassEntries.Where(glass => glass.Export).Select(glass => glass.DbId);

            bool? result = saveFileDialog.ShowDialog();

            if (result == true)
            {
                LanguageOption lo = (LanguageOption)cmbLanguages.SelectedItem;
                try
                {
                    // Any exception here, including one from a null selected language, shows its
                    // message and closes the dialog without writing a file.
                    _GlassIO.CollectGlassDataForExport(glassIdSelected.ToList(), lo.id);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                    return;
                }

                // A false result is reported with the text saying the file is used by another
                // process.
                if (_GlassIO.ExportGlass(saveFileDialog.FileName.ToString()))
                {
                    MessageBox.Show(TxtExportCompleted, TxtExport);
                }
                else
                {
                    MessageBox.Show(TxtExportFailed, TxtExport);
                }
            }
            // Closes the dialog whether the user saved, cancelled, or the export reported failure.
            this.Close();
        }

        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            ExportExcel();

        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {

            // Toggles the shared flag; setSellectAllGlass then applies it to every row and updates
            // the caption.
            btnSelectAllState._selectAll = !btnSelectAllState._selectAll;
            setSellectAllGlass(btnSelectAllState._selectAll);
        }

        private void setSellectAllGlass(bool selectAll)
        {
            btnSelectAllState._selectAll = selectAll;

            if (selectAll)
            {
                this.btnSelectAll.Content = btnSelectAllState._unselectAllText;
            }
            else
            {
                this.btnSelectAll.Content = btnSelectAllState._selectAllText;
            }
            

            foreach (Glass4Export glass in _glassEntries)
            {
                glass.Export = selectAll;
            }

            // Refresh rebuilds the view, so the checkboxes show the Export values set in the loop.
            var col = CollectionViewSource.GetDefaultView(this.lvGlassTable.ItemsSource);
            col.Refresh();
        }

        /// <summary>
        /// Because the class is static, its flag and captions are shared by all dialog instances;
        /// TranslateControls replaces the captions defined here.
        /// </summary>
        protected static class btnSelectAllState
        {
            public static bool _selectAll = true;
            public static string _selectAllText = "_Select All";
            public static string _unselectAllText = "_Unelect All";
        }

        public class LanguageOption
        {
            public int id { get; set; }
            public string description { get; set; }
        }
    }
}
