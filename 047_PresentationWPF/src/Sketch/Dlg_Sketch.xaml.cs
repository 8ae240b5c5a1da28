/*
 * A WPF window that lists a job's sketch length parts, previews the selected part's drawing, and
 * saves selected parts as DXF files or prints them. A manager built from the job pointer supplies
 * the part list, the preview scene, generated drawings and DXF output. Each drawing is generated
 * on first use and regenerated only when the frame mode it was built for changes. Typing in the
 * filter box narrows the list by prefix and offers completions, and clicking a column header sorts
 * the filtered rows. Printing sets shared fields that the print-page callback then reads page by
 * page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using Point = System.Windows.Point;
using Kernel.dotnet;
using Kernel.dotnet.Sketch;

namespace Presentation.WPF.Sketch 
{
    public partial class Dlg_Sketch : Window
    {
        //printing
        private int m_printedPageNumber;
        /// <summary>
        /// Live SelectedItems collection captured when printing starts; PrintPage indexes into it
        /// with m_printedPageNumber - 1.
        /// </summary>
        private IList m_selectedSketches;

        /// <summary>
        /// Taken from the page Bounds of the chosen printer settings and passed to
        /// Manager.GetDrawing as the target size of the rendered image.
        /// </summary>
        private double m_printableAreaHeight;
        private double m_printableAreaWidth;

        //because we print (probably) more than 1 job != page in this case
        private bool m_splitDocument;

        /// <summary>
        /// Built once in the constructor from the brand colour's RGB, fully opaque. Being a plain
        /// property, a later reassignment would not notify bindings.
        /// </summary>
        public SolidColorBrush BrandColor { get; set; }

        public HN_SketchManager Manager { get; set; }

        private HN_Localization _localisationManager;
        /// <summary>
        /// Selects which part property the filter compares and which values become completions; the
        /// sort methods set it, and an unknown value falls back to Id.
        /// </summary>
        private String sortBy = "Id";

        /// <summary>
        /// InitializeComponent has to run before TranslateControls and the preview setup, because
        /// those touch controls the XAML creates. The list view first binds to the manager's full
        /// part list.
        /// </summary>
        public Dlg_Sketch(IntPtr pJob)
        {
            Manager = new HN_SketchManager(pJob);

            _localisationManager = new HN_Localization("SKETCHDLG");

            InitializeComponent();
            TranslateControls();

            ProfilePreview.SetScene(Manager.GetSceneWithProfilePreview());
            SketchListView.ItemsSource = Manager.SketchLengthPartList;

            // Lets keyboard input reach this WPF window when it is shown modelessly from Windows
            // Forms code.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(this);

            Icon = HN_Utils.GetBrandIconAsImageSource();

            System.Drawing.Color tBrandColor = HN_Utils.GetBrandColor();
            BrandColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(tBrandColor.R, tBrandColor.G, tBrandColor.B));

            // BrandColor is already set at this point, so bindings see the brush as soon as the
            // DataContext is assigned.
            DataContext = this; // https://stackoverflow.com/questions/22285866/you-cant-set-the-datacontext-for-the-parent-window-in-a-wpf-application-can-you

            //refresh window to maximize (bug fix), because datagrid will only be visisble after maximization
            Loaded += (sender, e) =>
            {
                // Runs after the first layout. Minimizing and then restoring makes the window lay
                // out again.
                WindowState = WindowState.Minimized;
                WindowState = WindowState.Normal;
            };
        }


        #region Preview

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A null TextBox (sender of another type) only clears and hides the suggestion box.
            TextChanged(sender as TextBox);
        }

        /// <summary>
        /// The five sort methods share one pattern: record the column in sortBy, update the label,
        /// re-run the filter so the list holds the current matches, then reorder those rows. The
        /// direction comes from field i. Because every column shares i, clicks alternate ascending
        /// and descending regardless of which column was clicked before.
        /// </summary>
        private void SortById()
        {
            sortBy = "Id";
            filterCriteria.Text = "Search by: " + sortBy;
            TextChanged(txtFilter);
            // i == 0 sorts ascending and sets i to 1; otherwise it sorts descending and resets i
            // to 0.
            if (i == 0)
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderBy(o => o.Id).ToList();
                SketchListView.ItemsSource = items;
                i = 1;
            }
            else
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderByDescending(o => o.Id).ToList();
                SketchListView.ItemsSource = items;
                i = 0;
            }
        }
        private void SortByJob_Name()
        {
            sortBy = "Job Name";
            filterCriteria.Text = "Search by: " + sortBy;
            TextChanged(txtFilter);
            if (i == 0)
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderBy(o => o.Job_Name).ToList();
                SketchListView.ItemsSource = items;
                i = 1;
            }
            else
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderByDescending(o => o.Job_Name).ToList();
                SketchListView.ItemsSource = items;
                i = 0;
            }
        }
        /// <summary>
        /// Length and Angle are sorted as text, so "100" comes before "20".
        /// </summary>
        private void SortByLength()
        {
            sortBy = "Length";
            filterCriteria.Text = "Search by: " + sortBy;
            TextChanged(txtFilter);
            if (i == 0)
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderBy(o => o.Length).ToList();
                SketchListView.ItemsSource = items;
                i = 1;
            }
            else
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderByDescending(o => o.Length).ToList();
                SketchListView.ItemsSource = items;
                i = 0;
            }
        }
        private void SortByAngle()
        {
            sortBy = "Angle";
            filterCriteria.Text = "Search by: " + sortBy;
            TextChanged(txtFilter);
            if (i == 0)
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderBy(o => o.Angle).ToList();
                SketchListView.ItemsSource = items;
                i = 1;
            }
            else
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderByDescending(o => o.Angle).ToList();
                SketchListView.ItemsSource = items;
                i = 0;
            }
        }
        /// <summary>
        /// Works is parsed as an integer so counts order numerically; an entry that is not a whole
        /// number makes Int32.Parse throw.
        /// </summary>
        private void SortByWorkCount()
        {
            sortBy = "WorkCount";
            filterCriteria.Text = "Search by: " + sortBy;
            TextChanged(txtFilter);
            if (i == 0)
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                // Parsing gives numeric order, e.g. 2, 10, 30 rather than the text order "10",
                // "2", "30".
                items = items.OrderBy(o => Int32.Parse(o.Works)).ToList();
                SketchListView.ItemsSource = items;
                i = 1;
            }
            else
            {
                var items = SketchListView.Items.OfType<HN_SketchLengthPart>().ToList();
                items = items.OrderByDescending(o => Int32.Parse(o.Works)).ToList();
                SketchListView.ItemsSource = items;
                i = 0;
            }
        }

        /// <summary>
        /// Unchecked box: one dialog names a numbered batch. Checked box: every selected part gets
        /// its own save dialog and is built without a frame.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {

            if (checkBox.IsChecked == false)
            {
                SaveSelectedItemAuto(sender, e);
            }
            else
            {
                IList tSelected = SketchListView.SelectedItems;
                if (SketchListView.SelectedItems.Count != 0)
                {
                    int count = 1;
                    foreach (HN_SketchLengthPart tSketch in tSelected)
                    {
                        SaveFileDialog tSaveDlg = new SaveFileDialog();
                        // The counter advances even when a dialog is cancelled. For job "A" with
                        // two parts the defaults are "A_DXF(1)" and "A_DXF(2)"; a single part gets
                        // "A_DXF".
                        if (tSelected.Count > 1)
                        {
                            tSaveDlg.FileName = tSketch.Job_Name + "_DXF(" + count + ")";
                        }
                        else
                        {
                            tSaveDlg.FileName = tSketch.Job_Name + "_DXF";
                        }
                        count++;
                        tSaveDlg.DefaultExt = ".dxf";
                        tSaveDlg.Filter = "Sketch DXF|*.dxf";

                        // Cancelling one dialog skips only that part; the loop goes on to the
                        // next.
                        if (tSaveDlg.ShowDialog() == true)
                        {
                            if (tSketch != null)
                            {
                                // Errors are reported inside SafeLazyLoadingDrawing, so
                                // drawingLoaded is the only signal of whether saving can proceed.
                                SafeLazyLoadingDrawing(tSketch, true);
                                if (tSketch.drawingLoaded)
                                {
                                    // does not save a correct dxf if drawing is not loaded
                                    Manager.SaveSketch(tSketch, tSaveDlg.FileName);
                                }
                            }

                        }
                    }
                }
                else
                {
                    MessageBoxResult eq = MessageBox.Show("Please select an Item.", "Selection Required", MessageBoxButton.OK);
                }
            }
        }

        private void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, e.g. when ItemsSource is
            // replaced by filtering or sorting.
            HN_SketchLengthPart tSketchLengthPart = (HN_SketchLengthPart) SketchListView.SelectedItem;

            if (tSketchLengthPart != null)
            {
                // The preview uses the framed drawing (false). A later frameless DXF save forces
                // the part to be regenerated.
                SafeLazyLoadingDrawing(tSketchLengthPart, false);
                if (tSketchLengthPart.drawingLoaded)
                {
                    // If generation failed, the previous preview and bar name stay on screen.
                    Manager.DrawProfilePreviewFrom(tSketchLengthPart);
                    ProfilePreview.ZoomAll();

                    BarName.Text = tSketchLengthPart.sBarName;
                }
            }
        }

        /// <summary>
        /// Loads the head template from a path relative to the working directory, then builds the
        /// drawing. The cached flags are written only after both manager calls return, so an
        /// exception leaves them unchanged. It returns true whenever it returns at all.
        /// </summary>
        private bool LoadDrawing(HN_SketchLengthPart lengthPart, bool prepareForDxfWithoutFrame)
        {
            Manager.LoadHeadDxf(lengthPart, @".\Sketch\Templates\WIC_D.dxf");
            Manager.MakeDrawingWithHead(lengthPart, prepareForDxfWithoutFrame);

            lengthPart.drawingLoaded = true;
            lengthPart.prepareForDxfWithoutFrame = prepareForDxfWithoutFrame;

            return lengthPart.drawingLoaded;
        }

        private void LazyLoadDrawing(HN_SketchLengthPart lengthPart, bool prepareForDxfWithoutFrame)
        {
            // Regenerates when nothing is cached or the cached frame mode differs. Example:
            // preview (false), then frameless save (true), then print (false) builds the drawing
            // three times.
            if (!lengthPart.drawingLoaded || prepareForDxfWithoutFrame != lengthPart.prepareForDxfWithoutFrame)
            {
                LoadDrawing(lengthPart, prepareForDxfWithoutFrame);
            }
        }

        /// <summary>
        /// Turns generation failures into an error box that names the part Id, so callers continue
        /// and check drawingLoaded afterwards.
        /// </summary>
        private void SafeLazyLoadingDrawing(HN_SketchLengthPart lengthPart, bool prepareForDxfWithoutFrame)
        {
            try
            {
                LazyLoadDrawing(lengthPart, prepareForDxfWithoutFrame);
            }
            catch (Exception ex)
            {
                String message = _localisationManager.Translate(14, "Error occured during generation drawings!") + "\nID: " + lengthPart.Id + "\n" + ex.Message;
                MessageBoxResult mbr = MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #region Printing
        /// <summary>
        /// Preset offered in the print dialog: landscape, A3 if the printer lists it, and the
        /// resolution with the largest X, ties broken by the largest Y.
        /// </summary>
        private PrinterSettings GetPresetPrinterSettings()
        {
            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.DefaultPageSettings.Landscape = true;
            IEnumerable<PaperSize> sizes = printerSettings.PaperSizes.Cast<PaperSize>();
            // FirstOrDefault yields null when the printer has no A3 entry.
            PaperSize size = sizes.FirstOrDefault(paperSize => paperSize.Kind == PaperKind.A3);

            printerSettings.DefaultPageSettings.PaperSize = size;
            // Margins take left, right, top, bottom in hundredths of an inch: 12 left and 12 top,
            // none right or bottom.
            printerSettings.DefaultPageSettings.Margins = new Margins(12, 0, 12, 0);

            System.Drawing.Printing.PrinterResolution resolution = printerSettings.PrinterResolutions.OfType<PrinterResolution>().OrderByDescending(r => r.X).ThenByDescending(r => r.Y).FirstOrDefault();
            printerSettings.DefaultPageSettings.PrinterResolution = resolution;

            return printerSettings;
        }

        /// <summary>
        /// Sets the shared print state before any job starts, because PrintPage runs inside
        /// doc.Print() and reads these fields.
        /// </summary>
        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SketchListView.SelectedItems.Count != 0)
                {
                    m_printedPageNumber = 1;

                    // Same checkbox as for saving: checked prints one job per sketch, unchecked
                    // prints all sketches as pages of one job.
                    m_splitDocument = checkBox.IsChecked.GetValueOrDefault();
                    m_selectedSketches = SketchListView.SelectedItems;

                    PrinterSettings settings = GetPresetPrinterSettings();

                    PrintDocument doc = new PrintDocument();
                    doc.PrintPage += PrintPage;

                    using (System.Windows.Forms.PrintDialog printDiolog = new System.Windows.Forms.PrintDialog())
                    {
                        printDiolog.Document = doc;
                        printDiolog.PrinterSettings = settings;
                        System.Windows.Forms.DialogResult result = printDiolog.ShowDialog();

                        if (result != System.Windows.Forms.DialogResult.OK)
                        {
                            return; // aborted by user
                        }

                        // Copies the user's choices from the dialog back onto the document, so the
                        // page size below reflects them.
                        doc.PrinterSettings = printDiolog.PrinterSettings;
                        doc.DefaultPageSettings = printDiolog.PrinterSettings.DefaultPageSettings;

                        // Bounds is the full page rectangle in hundredths of an inch, not the
                        // margin area.
                        m_printableAreaHeight = doc.DefaultPageSettings.Bounds.Height;
                        m_printableAreaWidth = doc.DefaultPageSettings.Bounds.Width;

                        // Every job name comes from the first selected part's job.
                        String jobName = ((HN_SketchLengthPart)m_selectedSketches[0]).Job_Name;
                        if (m_splitDocument)
                        {
                            //print each sketch as a new document/job
                            foreach (HN_SketchLengthPart l in m_selectedSketches)
                            {
                                // make sure drawing is loaded
                                LazyLoadDrawing(l, false);

                                // Each Print() call runs PrintPage once, which advances
                                // m_printedPageNumber, so three parts of job "A" print as jobs
                                // "A(1)", "A(2)" and "A(3)".
                                doc.DocumentName = jobName + "(" + m_printedPageNumber + ")";
                                doc.Print();
                            }
                        }
                        else
                        {
                            //print all sketches as one document/job
                            doc.DocumentName = jobName;
                            // One Print() call: PrintPage repeats while it sets HasMorePages.
                            doc.Print();
                        }
                    }
                }
                else
                {
                    MessageBoxResult eq = MessageBox.Show("Please select an Item.", "Selection Required", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                // Also catches exceptions rethrown from PrintPage during doc.Print().
                String message = _localisationManager.Translate(13, "Error occured during the print!") + "\n" + ex.Message;
                MessageBoxResult mbr = MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return;
        }

        /// <summary>
        /// Renders the sketch at the current page counter into the page's margin bounds.
        /// </summary>
        private void PrintPage(object o, PrintPageEventArgs e)
        {
            e.HasMorePages = false;
            try
            {
                // Combined mode with three sketches: calls at counter 1 and 2 request another
                // page, and the call at 3 ends the document. Split mode always ends after one
                // page.
                if (m_printedPageNumber < m_selectedSketches.Count && !m_splitDocument)
                {
                    e.HasMorePages = true;
                }

                // The counter is one-based, so page 1 draws item 0.
                HN_SketchLengthPart tSketchLengthPart = (HN_SketchLengthPart)m_selectedSketches[m_printedPageNumber - 1];
                // make sure drawing is loaded
                LazyLoadDrawing(tSketchLengthPart, false);

                // Returns encoded image bytes sized to the printable area; null leaves the page
                // blank.
                byte[] tPrintingDxfByteArray = Manager.GetDrawing(tSketchLengthPart, m_printableAreaHeight, m_printableAreaWidth);

                if (tPrintingDxfByteArray != null)
                {
                    //print settings experts pointed out how to reach the highest resolution output quality
                    //http://msdn.microsoft.com/de-de/library/83b4w185(v=vs.110).aspx

                    using (MemoryStream tPrintingDxfMemory = new MemoryStream(tPrintingDxfByteArray))
                    {
                        using (var tPrintingDxfImage = new System.Drawing.Bitmap(tPrintingDxfMemory))
                        {
                            //set the following properties only to e.Graphics
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality; //Specifies the smoothing (antialiasing) mode for lines and curves.
                            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear; //Specifies the algorithm that is used when images are scaled or rotated.
                            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality; // HighQuality mode gives preference to rendering quality.
                            // Scales the bitmap to fill MarginBounds, i.e. the page minus the
                            // 12-unit left and top margins.
                            e.Graphics.DrawImage(tPrintingDxfImage, e.MarginBounds);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Advances in finally so the counter stays in step with the pages even after an
                // exception.
                m_printedPageNumber++;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the list from the manager's full list on every call, then re-runs the
        /// suggestions. Text split on '+' gives prefixes that are OR-ed: "12+3" keeps rows whose
        /// field starts with "12" or "3".
        /// </summary>
        private void TextChanged(System.Windows.Controls.TextBox txtBox)
        {
            TextBox tb = txtBox;
            SketchListBox.Items.Clear();
            if (tb != null)
            {
                List<String> filter = new List<String>();
                // Computed before any prefix is added, so it is always true; the show-all branch
                // depends only on the box text being empty.
                bool emptyFilter = !filter.Any();


                string txt = tb.Text;
                // Each '+' closes one prefix: "12+3" yields "12" then "3". A trailing "+" adds no
                // empty final prefix, but "+" alone yields one empty prefix, which matches every
                // row.
                while (txt.Contains('+'))
                {
                    filter.Add(txt.Substring(0, txt.IndexOf('+')));

                    txt = txt.Remove(0, txt.IndexOf('+') + 1);
                }

                if (txt != "")
                {
                    filter.Add(txt);
                }


                if (Manager != null)
                {
                    List<HN_SketchLengthPart> search_results = new List<HN_SketchLengthPart>();
                    search_results.Clear();
                    bool emptySearchResult = !search_results.Any();
                    foreach (HN_SketchLengthPart g in Manager.SketchLengthPartList)
                    {
                        // Which property is compared follows sortBy, so the filter applies to the
                        // column last sorted.
                        String compareText = "";
                        switch (sortBy)
                        {
                            case "Id":
                                compareText = g.Id;
                                break;
                            case "Job Name":
                                compareText = g.Job_Name;
                                break;
                            case "Length":
                                compareText = g.Length;
                                break;
                            case "Angle":
                                compareText = g.Angle;
                                break;
                            case "WorkCount":
                                compareText = g.Works;
                                break;
                            default:
                                compareText = g.Id;
                                break;
                        }
                        //alle werte anzeigen, wenn textfelder komplett leer sind
                        if (emptyFilter && tb.Text == "")
                        {
                            search_results.Add(g);
                        }
                        else
                        {
                            // The else branch is reached only with non-empty text, which always
                            // produces at least one prefix, so filter[filter.Count - 1] below is
                            // valid.
                            foreach (String f in filter)
                            {
                                //schlüsselwort suchen, das mit gesuchtem text beginnt
                                if (compareText.StartsWith(f))
                                {
                                    search_results.Add(g);
                                    break;
                                }
                            }

                            //hinzufügen zu listbox, falls feld nicht leer und listbox nicht bereits einen wort enthält
                            if (filter[filter.Count - 1] != compareText && (compareText.StartsWith((filter[filter.Count - 1]))))
                            {
                                FillSketchListBox(g, sortBy);
                            }
                        }
                    }
                    // Replacing ItemsSource drops any current sort order and selection.
                    SketchListView.ItemsSource = search_results;
                }
            }
            // Shows the suggestion box only when the loop added at least one entry.
            if (!SketchListBox.Items.IsEmpty)
            {
                SketchListBox.Visibility = Visibility.Visible;
            }
            else
            {
                SketchListBox.Visibility = Visibility.Hidden;
            }
        }
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;

            if (headerClicked == null || headerClicked.Column == null)
            {
                return;
            }

	        // Matches the header object against these strings; any other header sorts by Id. "Work
	        // Count" here maps to the sortBy key "WorkCount".
	        switch (headerClicked.Column.Header)
	        {
                case "Id":
                    SortById();
                    break;
                case "Job Name":
                    SortByJob_Name();
                    break;
                case "Length":
                    SortByLength();
                    break;
                case "Angle":
                    SortByAngle();
                    break;
                case "Work Count":
                    SortByWorkCount();
                    break;
                default:
                    SortById();
                    break;
	        }
        }

        /// <summary>
        /// Cuts the text at its first "mm" and parses the rest with the current culture, e.g.
        /// "1250mm" gives 1250. Text without "mm" makes IndexOf return -1, and Remove then throws.
        /// </summary>
        private double GetTextWithoutM(string s)
        {
            string text = s;
            text = text.Remove(text.IndexOf("mm"));
            return Convert.ToDouble(text);
        }

        /// <summary>
        /// Adds the part's value for the given column to the suggestion box unless an equal entry
        /// is already present, so each value appears once.
        /// </summary>
        public void FillSketchListBox(HN_SketchLengthPart lengthPart, string sortby)
        {
            switch (sortby)
            {
                case "Id":
                    if (!SketchListBox.Items.Contains(lengthPart.Id))
                    {
                        SketchListBox.Items.Add(lengthPart.Id);
                    }
                    break;
                case "Job Name":
                    if (!SketchListBox.Items.Contains(lengthPart.Job_Name))
                    {
                        SketchListBox.Items.Add(lengthPart.Job_Name);
                    }
                    break;
                case "Length":
                    if (!SketchListBox.Items.Contains(lengthPart.Length))
                    {
                        SketchListBox.Items.Add(lengthPart.Length);
                    }

                    break;
                case "Angle":
                    if (!SketchListBox.Items.Contains(lengthPart.Angle))
                    {
                        SketchListBox.Items.Add(lengthPart.Angle);
                    }

                    break;
                case "WorkCount":
                    if (!SketchListBox.Items.Contains(lengthPart.Works))
                    {
                        SketchListBox.Items.Add(lengthPart.Works);
                    }
                    break;
                case "Quantity":
                    if (!SketchListBox.Items.Contains(lengthPart.Quantity))
                    {
                        SketchListBox.Items.Add(lengthPart.Quantity);
                    }
                    break;

            }
        }

        /// <summary>
        /// Replaces the part after the last '+' with the chosen suggestion: "12+3" plus "35"
        /// becomes "12+35", and text without '+' is replaced completely. Each Text assignment fires
        /// TextChanged, which rebuilds the list and suggestions before the box is cleared below.
        /// </summary>
        private void SketchListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SketchListBox.SelectedItem != null)
            {
                if (txtFilter.Text.Contains('+'))
                {
                    string text = (string)SketchListBox.SelectedItem;
                    int lastPlus = txtFilter.Text.LastIndexOf('+');
                    txtFilter.Text =
                        txtFilter.Text.Remove(lastPlus + 1, txtFilter.Text.Count() - (lastPlus + 1));
                    txtFilter.Text += text;
                }
                else
                {
                    txtFilter.Text = (string)SketchListBox.SelectedItem;
                }
            }
            SketchListBox.Items.Clear();
        }


        private void TranslateControls()
        {
            // Each Translate call receives a numeric key plus the text currently in the XAML as
            // the fallback.
            Title = _localisationManager.Translate(0, Title);

            SaveButton.ToolTip = _localisationManager.Translate(1, SaveButton.ToolTip.ToString());
            PrintButton.ToolTip = _localisationManager.Translate(2, PrintButton.ToolTip.ToString());
            ExitButton.ToolTip = _localisationManager.Translate(3, ExitButton.ToolTip.ToString());

            checkBox.Content = _localisationManager.Translate(4, checkBox.Content.ToString());

            m_Id.Header = _localisationManager.Translate(5, m_Id.Header.ToString());
            m_JobName.Header = _localisationManager.Translate(6, m_JobName.Header.ToString());
            m_Length.Header = _localisationManager.Translate(7, m_Length.Header.ToString());
            m_Angle.Header = _localisationManager.Translate(8, m_Angle.Header.ToString());
            m_Works.Header = _localisationManager.Translate(9, m_Works.Header.ToString());
            m_Quantity.Header = _localisationManager.Translate(17, m_Quantity.Header.ToString());

            filterCriteria.Text = _localisationManager.Translate(10, filterCriteria.Text);

            checkBox.ToolTip = _localisationManager.Translate(11, checkBox.ToolTip.ToString());
            filterCriteria.ToolTip = _localisationManager.Translate(12, filterCriteria.ToolTip.ToString());
        }

        /// <summary>
        /// Shows one dialog, for the first selected part only; its folder, base name and frame
        /// choice then apply to every selected part. Each part is saved as base name + "(n)" +
        /// extension. The empty-list check counts all listed items, so with none selected the loop
        /// runs zero times and nothing is saved.
        /// </summary>
        private void SaveSelectedItemAuto(object sender, RoutedEventArgs e)
            {
            IList tSelected = SketchListView.SelectedItems;
            if (SketchListView.Items.Count != 0)
            {
                int count = 1;

                string[] sArray;
                string sDxfFolder = "";
                string sDxfName = "";
                bool withoutframe = true;
                foreach (HN_SketchLengthPart tSketch in tSelected)
                {
                    SaveFileDialog tSaveDlg = new SaveFileDialog();
                    // Default name built from the part's position, Id and number texts; it only
                    // fills the first dialog, because later parts reuse the first chosen name.
                    sDxfName = tSketch.GetWicPosText() + " " + tSketch.Id + " EDV " + tSketch.GetWicEdvNrText() + " " + tSketch.GetWicComNrText();
                    tSaveDlg.FileName = "Sketch " + sDxfName;
                    tSaveDlg.DefaultExt = ".dxf";
                    tSaveDlg.Filter = "Sketch DXF without frame (1:1 scale)|*.dxf|Sketch DXF with frame|*.dxf";
                    bool? filenaneResult = false;
                    
                    if(count == 1)
                    {
                        filenaneResult = tSaveDlg.ShowDialog();
                        if (filenaneResult != true)
                        {
                            // Cancelling the first dialog ends the whole batch.
                            break;
                        }
                    
                        // Rebuilds the folder by joining every segment but the last:
                        // "C:\out\Sketch A.dxf" gives "C:\out\".
                        sArray = tSaveDlg.FileName.Split('\\');
                        // The first filter entry is "without frame (1:1 scale)", the second "with
                        // frame".
                        withoutframe = tSaveDlg.FilterIndex == 1;
                        for(int i = 0; i < sArray.Length - 1; i++)
                        {
                            sDxfFolder += (sArray[i] + "\\");
                        }
                        // Strips the extension when the chosen name ends with it; otherwise the
                        // whole file name is kept as the base.
                        int pos = tSaveDlg.SafeFileName.LastIndexOf("." + tSaveDlg.DefaultExt);
                        if (pos >= 0)
                        {
                            sDxfName = tSaveDlg.SafeFileName.Substring(0, tSaveDlg.SafeFileName.LastIndexOf("." + tSaveDlg.DefaultExt));
                        }
                        else
                        {
                            sDxfName = tSaveDlg.SafeFileName;
                        }
                    }
                    else
                    {
                        filenaneResult = true;
                    }

                    if (filenaneResult == true)
                    {
                        if (tSketch != null)
                        {
                            // The count gives each file a distinct name: the first part gets "(1)"
                            // and the second "(2)", using the same folder and base.
                            string sDxf = sDxfFolder + sDxfName + "(" + count +")." + tSaveDlg.DefaultExt;

                            SafeLazyLoadingDrawing(tSketch, withoutframe);
                            if (tSketch.drawingLoaded)
                            {
                                // does not save a correct dxf if drawing is not loaded
                                Manager.SaveSketch(tSketch, sDxf);
                            }
                        }
                    }
                    // Advances even when a drawing failed, so numbering follows the selection
                    // order.
                    count++;
                }
            }
            else
            {
                
                      MessageBoxResult result2 =
                      MessageBox.Show(_localisationManager.Translate(15, "_There is no Items"), "",
                          MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Sort direction toggle shared by all sort methods: 0 means the next sort is ascending, 1
        /// descending.
        /// </summary>
        int i = 0;
    }
}
