/*
 * Offers a choice of data type for Excel import or export, depending on the Export flag, and
 * enables only the glass button. For export it opens the glass export dialog with its own
 * HN_GlassIO and then closes itself. For import it asks for an .xlsx file, has HN_GlassIO collect
 * the rows, and summarises the results for each row in one message box. DataModified tells the
 * caller whether import data was collected, and the Export setter retitles the window.
 */
using Kernel.dotnet.GlassIO;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Kernel.dotnet;

namespace Presentation.WPF.ExcelIO
{
    /// <summary>
    /// Interaction logic for Dlg_SelectExportDataType.xaml
    /// </summary>
    public partial class Dlg_SelectExportDataType : Window
    {
        // Source
        private bool _export;
        private string _txtExport;
        private string _txtImport;
        private string _txtImportRow;
        private string _txtImportSucces;
        private string _txtImportFailure;

        public HN_GlassIO _GlassIO { get; set; }
        /// <summary>
        /// Set to true only after CollectGlassDataForImport returns; it stays false when the user
        /// cancels or the import throws.
        /// </summary>
        public bool DataModified { get; set; }
        public bool Export { get { return _export; } 
                             // setTitle reads the Export property, which already holds the new
                             // value because _export is assigned first.
                             set { _export = value; setTitle(_export); } }
        public SolidColorBrush BrandColor { get; private set; }

        public Dlg_SelectExportDataType(bool export = true)
        {
            this.InitializeComponent();
            SetBranding();
            _GlassIO = new HN_GlassIO();
            TranslateControls();

            this.DataContext = this;
            // Assigned last because the setter uses the title texts that TranslateControls has
            // just loaded.
            Export = export;
        }

        private void ExcelGlassExport(object sender, RoutedEventArgs e)
        {
            Dlg_ExcelExportGlass dlg = new Dlg_ExcelExportGlass(_GlassIO)
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };
            // Shown modelessly with this dialog's HN_GlassIO; this dialog then closes while the
            // export dialog stays open.
            dlg.Show();
            this.Close();
        }

        private void ExcelGlassImport(object sender, RoutedEventArgs e)
        {
            OpenExcelGlassImport();
        }
        public void OpenExcelGlassImport()
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "Excel Files|*.xlsx";

            bool? result = openFileDialog.ShowDialog();

            if (result == true)
            {
                try
                {
                    var rowsInfoColection = _GlassIO.CollectGlassDataForImport(openFileDialog.FileName.ToString());

                    DataModified = true;

                    showImportMessages(ref rowsInfoColection);

                }
                catch (System.Exception ex)
                {
                    // Puts the failure heading and the exception message on separate lines.
                    MessageBox.Show(_txtImportFailure + "\n" + ex.Message, _txtImport, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            // Closes after a successful import, after a failure, and after a cancelled file dialog
            // alike.
            this.Close();
        }

        private void SetBranding()
        {
            ImageSource brand = HN_Utils.GetBrandIconAsImageSource();

            this.Icon = brand;

            System.Drawing.Color brandDrawingColor = HN_Utils.GetBrandColor();
            BrandColor = new SolidColorBrush(
                Color.FromRgb(brandDrawingColor.R, brandDrawingColor.G, brandDrawingColor.B));

        }

        private void TranslateControls()
        {
            string section = "DLG_SELECT_EXPORT_DATA_TYPE";
            HN_Localization lc = new HN_Localization(section);

            string txtGlass = lc.Translate(1, "__Glass");
            string txtLengthArticle = lc.Translate(2, "__Length Article");
            string txtPieceArticle = lc.Translate(3, "__Piece Article");
            string txtSurfaceFinish = lc.Translate(4, "__Surface Finish");
            _txtExport = lc.Translate(5, "__Export");
            _txtImport = lc.Translate(6, "__Import");

            _txtImportRow = lc.Translate(7, "__Import row:");
            _txtImportSucces = lc.Translate(8, "__Import success! Loaded rows: ");
            _txtImportFailure = lc.Translate(9, "__Import failure");
            
            _btnGlass.Content = txtGlass;

            _btnLengthArticle.Content = txtLengthArticle;
            // Only the glass button stays enabled; the other data types are shown but cannot be
            // clicked.
            _btnLengthArticle.IsEnabled = false;

            _btnPieceArticle.Content = txtPieceArticle;
            _btnPieceArticle.IsEnabled = false;

            _btnSurfacefinish.Content = txtSurfaceFinish;
            _btnSurfacefinish.IsEnabled = false;

        }

        private void setTitle(bool export)
        {
            if (Export)
                this.Title = _txtExport;
            else
                this.Title = _txtImport;
        }

        private void _btnGlass_Click(object sender, RoutedEventArgs e)
        {
            if (Export)
                ExcelGlassExport(sender, e);
            else
                ExcelGlassImport(sender, e);
        }

        /// <summary>
        /// Builds one message from the import results. The limit counts information steps, not
        /// rows, and is checked only before each error row, so every step of an accepted row is
        /// added. Example with 15 steps per error row: the first row raises infoCount to 15, the
        /// second to 30, and a third error row appends "..." and ends the loop.
        /// </summary>
        private void showImportMessages(ref Dictionary<int, HN_ImportInfo> importRowsInfo)
        {
            int infoLimit = 20;
            var sb = new StringBuilder();
            bool containsErrors = false;

            int infoCount = 0;
            int rowCount = 0;
            foreach (var row in importRowsInfo)
            {
                
                if (row.Value.ImportExitCode == HN_ImportInfo.ExitCode.Error)
                {
                    if (infoCount < infoLimit)
                    {
                        containsErrors = true;
                        sb = AddErrorsToMessage(sb, row, ref infoCount, infoLimit);
                    }
                    else
                    {
                        sb = sb.AppendLine("...");
                        break;
                    }


                }
                // Counts each row visited; when no row has an error, this equals the number of
                // rows in the dictionary and is appended to the success text.
                rowCount++;
            }

            if (containsErrors)
            {
                // Each error line starts with a newline, so the errors appear below the inserted
                // failure heading.
                sb = sb.Insert(0, this._txtImportFailure);
            }
            else
            {
                sb = sb.Insert(0, this._txtImportSucces);
                sb.Append(rowCount);
                
            }
            MessageBox.Show(sb.ToString(), _txtImport, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private StringBuilder AddErrorsToMessage(StringBuilder sb, KeyValuePair<int, HN_ImportInfo> row, ref int infoCount, int infoLimit)
        {

            // Appends the row key, then each step of that row on its own tab-indented line,
            // raising infoCount by one for each step.
            sb = sb.Append("\n");
            sb = sb.Append(this._txtImportRow);
            sb = sb.Append(" ");
            sb = sb.Append(row.Key.ToString());
            foreach (var errMsg in row.Value.InformationSteps)
            {
                sb = sb.Append("\n");
                sb = sb.Append("\t");
                sb = sb.Append(errMsg);
                infoCount++;
            }
            return sb;
        }

    }
}
