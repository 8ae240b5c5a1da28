/*
 * Dialog that exports EPD reports of job items as PDF files. The constructor translates the fixed
 * controls and builds an HN_EPDManager for the given job. It then adds one label and one distance
 * box for each transport method in the manager's list. The manager reports the current job item
 * through OnJobItemSelectedEvent, which fills the information labels. The print buttons validate
 * the distances and hand them to the manager; for each job item the template is rendered through
 * the report viewer into a file under Epd\Documents, and SetNextSelectedJobItem steps through the
 * selected items, as Skip does without printing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Kernel.dotnet;
using Kernel.dotnet.EPD;
using Kernel.dotnet.wrapper;
using Presentation.Winforms.ReportGenerator;
using Mouse = System.Windows.Input.Mouse;

namespace Presentation.WPF.EPD
{
    /// <summary>
    /// Lógica de interacción para Dlg_WPF_EPDExport.xaml
    /// </summary>
    public partial class Dlg_WPF_EPDExport : Window
    {
        #region Attributes

        /// <summary>
        /// Pairs each transport method's label with its distance box, in the order they were added;
        /// Print reads the method name back from the label text.
        /// </summary>
        private List<Tuple<Label, TextBox>> TransportDistanceTextBoxes { get; set; }

        /// <summary>
        /// Set by SkipJobItem when SetNextSelectedJobItem returns false; OnSkipButtonClick then
        /// ends the dialog.
        /// </summary>
        private bool _close;

        #endregion //Attributes

        #region Properties

        public HN_EPDManager Manager { get; set; }

        #endregion // Properties

        #region Creator

        /// <summary>
        /// Initializes a new instance of the <see cref="Dlg_WPF_EPDExport"/> class.
        /// </summary>
        /// <param name="pJob">The job.</param>
        public Dlg_WPF_EPDExport(IntPtr pJob)
        {
            _close = false;
            InitializeComponent();

            // Reads the current XAML texts as its input, so it has to follow InitializeComponent.
            TranslateControls();

            Manager = new HN_EPDManager(pJob);
            SetWindowIcon();
            // Fills Manager.TransportList, which InitMaterialComboBoxes reads, so it must run
            // before InitControls.
            Manager.InitTransportList();

            // Attached before InitControls, so a selection event raised from InitJobItem, if any,
            // reaches OnJobItemSelected.
            RegisterEvents();

            InitControls();
        }

        private void SetWindowIcon()
        {
            // Converts the brand icon to a GDI bitmap and then, through its handle, to a WPF
            // BitmapSource, because Window.Icon takes an ImageSource.
            System.Drawing.Bitmap bitmap = HN_Utils.GetBrandIcon().ToBitmap();
            IntPtr hBitmap = bitmap.GetHbitmap();
            ImageSource ims = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            Icon = ims;
        }
        #endregion // Creator

        #region Private methods

        /// <summary>
        /// Registers the events.
        /// </summary>
        private void RegisterEvents()
        {
            Manager.OnJobItemSelectedEvent += OnJobItemSelected;
        }

        /// <summary>
        /// Rebuilds the four information labels as a translated caption followed by the job item's
        /// value. A null jobInfo empties all four. Print later recovers the file name from
        /// _epdFileNameLabel by cutting at ": ", so the label text set here also decides the saved
        /// file name.
        /// </summary>
        internal void OnJobItemSelected(HN_EPDJobInfo jobInfo, bool isEnabled)
        {
            HN_Localization localization = new HN_Localization("EPDEXPORT");
            _epdFileNameLabel.Content = (jobInfo != null ? $"{localization.Translate(3, _epdFileNameLabel.Content.ToString())} {jobInfo.FileName}" : string.Empty);
            _jobNumberLabel.Content = (jobInfo != null ? $"{localization.Translate(5, _jobNumberLabel.Content.ToString())} {jobInfo.JobNumber}" : string.Empty);
            _itemNumberLabel.Content = (jobInfo != null ? $"{localization.Translate(4, _itemNumberLabel.Content.ToString())} {jobInfo.JobItemNumber}" : string.Empty);
            _descriptionLabel.Content = (jobInfo != null ? $"{localization.Translate(6, _descriptionLabel.Content.ToString())} {jobInfo.Description}" : string.Empty);
        }

        /// <summary>
        /// Inicializa los controles.
        /// </summary>
        private void InitControls()
        {
            InitMaterialComboBoxes();
            InitButtonState();
        }

        /// <summary>
        /// Adds a label and a distance text box for each transport method.
        /// </summary>
        private void InitMaterialComboBoxes()
        {
            // A new list is created here, but rows and controls are only added to _transportGrid
            // and never removed; this method is called only from the constructor.
            TransportDistanceTextBoxes = new List<Tuple<Label, TextBox>>();

            // Serves as both grid row and name suffix. It starts at 1, so generated rows sit below
            // row 0, and it advances only for non-empty methods: ["Truck", "", "Ship"] gives rows
            // 1 and 2.
            int count = 1;
            foreach (string method in Manager.TransportList)
            {
                // Empty entries get no row and no box, so no distance can be entered for them.
                if (method != string.Empty)
                {
                    // One auto-height row definition is added for each generated pair.
                    RowDefinition row = new RowDefinition();
                    row.Height = GridLength.Auto;
                    _transportGrid.RowDefinitions.Add(row);

                    // Print depends on the trailing ": " in Content, because it cuts the text at
                    // the first colon to get the method key.
                    Label label = new Label
                    {
                        Name = "_transportLabel" + count,
                        Content = $"{method}: ",
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        Margin = new Thickness(0, 2, 0, 0),
                    };
                    Grid.SetRow(label, count);
                    Grid.SetColumn(label, 0);


                    // An empty box means no distance; both validation and Print skip it.
                    TextBox distanceTextBox = new TextBox
                    {
                        Name = "_distanceTextBox" + count,
                        Text = "",
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        Margin = new Thickness(0, 2, 5, 0)
                    };
                    Grid.SetRow(distanceTextBox, count);
                    Grid.SetColumn(distanceTextBox, 1);

                    _transportGrid.Children.Add(label);
                    _transportGrid.Children.Add(distanceTextBox);

                    Tuple<Label, TextBox> tuple = new Tuple<Label, TextBox>(label, distanceTextBox);
                    TransportDistanceTextBoxes.Add(tuple);
                    count++;
                }
            }
        }

        /// <summary>
        /// Inits the button state.
        /// </summary>
        private void InitButtonState()
        {
            // Asks the manager to set up the current job item.
            var hasMaterial = Manager.InitJobItem();
        }

        /// <summary>
        /// Translates the controls.
        /// </summary>
        private void TranslateControls()
        {
            // Each number selects an entry in the EPDEXPORT section, and the control's existing
            // text is passed as the second argument.
            HN_Localization localization = new HN_Localization("EPDEXPORT");
            Title = localization.Translate(0, Title);
            _distanceGroupBox.Header = localization.Translate(10, _distanceGroupBox.Header.ToString());
            _transportMeansLabel.Content = localization.Translate(8, _transportMeansLabel.Content.ToString());
            _distanceLabel.Content = localization.Translate(9, _distanceLabel.Content.ToString());
            _exportInformationGroupBox.Header = localization.Translate(27, _exportInformationGroupBox.Header.ToString()); ;
            _epdFileNameLabel.Content = localization.Translate(3, _epdFileNameLabel.Content.ToString());
            _jobNumberLabel.Content = localization.Translate(5, _jobNumberLabel.Content.ToString());
            _itemNumberLabel.Content = localization.Translate(4, _itemNumberLabel.Content.ToString());
            _descriptionLabel.Content = localization.Translate(6, _descriptionLabel.Content.ToString());
            _targetmarketLabel.Content = localization.Translate(38, _targetmarketLabel.Content.ToString());

            _calculationMethodLabel.Content = localization.Translate(39, _calculationMethodLabel.Content.ToString());
            _Agreement.Content = localization.Translate(43, _Agreement.Content.ToString());
            _InfoText.Text = localization.Translate(44, _InfoText.Text.ToString());
            _printButton.Content = localization.Translate(28, _printButton.Content.ToString());
            _printAllButton.Content = localization.Translate(49, _printAllButton.Content.ToString());
            _skipButton.Content = localization.Translate(29, _skipButton.Content.ToString());
            _cancelButton.Content = localization.Translate(30, _cancelButton.Content.ToString());
            _sumAllButton.Content = localization.Translate(46, _sumAllButton.Content.ToString());
        }
        #endregion // Private methods

        /// <summary>
        ///  Skip a job item.
        /// </summary>
        private void SkipJobItem()
        {
            // When no further selected item is found, _close is set and the skip handler ends the
            // dialog; otherwise the manager's selection has moved on.
            if (Manager.SetNextSelectedJobItem() == false)
            {
                _close = true;
            }
        }

        /// <summary>
        /// Checks if the values introduced in the transport box are valid and shows a messagebox in case of not valid values
        /// </summary>
        /// <returns>True if all values are valid and false in case of any error</returns>
        private bool TransportDistanceValuesAreValid()
        {
            // Stops at the first non-empty box whose text is not a number: it shows an error,
            // focuses that box and returns false. Empty boxes always pass.
            foreach (Tuple<Label, TextBox> TransportDistanceTextBox in TransportDistanceTextBoxes)
            {
                if (TransportDistanceTextBox.Item2.Text != string.Empty)
                {
                    try
                    {
                        Convert.ToDouble(TransportDistanceTextBox.Item2.Text);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(HN_Localization.Translate("EPDEXPORT", 31, "__The value introduced in the transport distance text box is not valid"),
                            HN_Localization.Translate("EPDEXPORT", 35, "__Error in the format of the parameters"),
                            MessageBoxButton.YesNo, MessageBoxImage.Error);
                        TransportDistanceTextBox.Item2.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Print the result of the epd calculation.
        /// </summary>
        /// <param name="printAll">Print all job items.</param>
        /// <param name="sumEPD">Print a summary of all job items.</param>
        private void Print(bool printAll, bool sumEPD)
        {
            // If any distance fails validation, nothing is printed and the dialog stays open.
            if (TransportDistanceValuesAreValid())
            {
                // Built from non-empty boxes only, keyed by the label text before its first colon.
                // For example, label "Truck: " with text "120" gives ("Truck", 120.0).
                List<KeyValuePair<string, double>> transportDistanceList = new List<KeyValuePair<string, double>>();

                int index = 0;
                foreach (Tuple<Label, TextBox> TransportDistanceTextBox in TransportDistanceTextBoxes)
                {
                    if (TransportDistanceTextBox.Item2.Text != string.Empty)
                    {
                        string method = TransportDistanceTextBox.Item1.Content.ToString();
                        method = method.Remove(method.IndexOf(':'));
                        transportDistanceList.Add(new KeyValuePair<string, double>(method, Convert.ToDouble(TransportDistanceTextBox.Item2.Text)));
                    }
                    index++;
                }

                Manager.SetTransportDistanceList(transportDistanceList);
                // Runs once for a single item or a summary. With printAll it repeats while
                // SetNextSelectedJobItem returns true. An item whose InitializeEPDCollection call
                // returns false is passed over without a report.
                do
                {
                    if (Manager.InitializeEPDCollection(sumEPD, transportDistanceList))
                    {
                        string epdFileName = (_epdFileNameLabel.Content as string);
                        // Drops the caption: "Caption: a/b" becomes " a/b" here and "a_b" after
                        // the Replace and Trim below. When there is no ": ", IndexOf gives -1 and
                        // the whole text is kept.
                        int index2 = epdFileName.IndexOf(": ");
                        epdFileName = epdFileName.Substring(index2 + 1);

                        Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                        // GetEPDTemplateTextID may fill this with a reason when it returns no
                        // template; an empty message is replaced by a generic one below.
                        var reportGenerationErrorMsg = "";
                        string templateTextID = Manager.GetEPDTemplateTextID(sumEPD, out reportGenerationErrorMsg);

                        // Without a template, the wait cursor is cleared and Print returns at
                        // once. Later items of a print-all run are then not printed, and the
                        // dialog stays open.
                        if (templateTextID is null)
                        {
                            if (reportGenerationErrorMsg.Length == 0)
                            {
                                reportGenerationErrorMsg = HN_Localization.Translate("EPDEXPORT", 47, "__No report set for this export");
                            }

                            System.Windows.MessageBox.Show(
                                reportGenerationErrorMsg,
                                HN_Localization.Translate("EPDEXPORT", 28, "__Print"),
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                            Mouse.OverrideCursor = null;
                            return;
                        }

                        // The target folder is the CCS directory plus Epd\Documents and is created
                        // if missing. The file name is the one shown in the dialog, with slashes
                        // turned into underscores.
                        string savePath = HN_Utils.GetCcsDirectory();
                        savePath = System.IO.Path.Combine(savePath, "Epd");
                        savePath = System.IO.Path.Combine(savePath, "Documents");

                        if (!System.IO.Directory.Exists(savePath))
                        {
                            System.IO.Directory.CreateDirectory(savePath);
                        }
                        savePath = System.IO.Path.Combine(savePath, epdFileName.Replace("/", "_").Trim());

                        // Released only after the viewer has exported and been disposed.
                        H_DbIdPtr templatePtr = H_DbIdPtr.Create(templateTextID);
                        MainForm viewer = new MainForm(templatePtr);
                        viewer.SendEmailHandler += Email.EmailDialogHelper.OpenViewSendEmailHandler;

                        H_JobItemPtr jobItemPtr = Manager.GetJobItemObject();
                        // The job item object is added only when the manager returns one; the
                        // current job is added in every case.
                        if (jobItemPtr is not null)
                        {

                            viewer.AddObject("JobItem", new Kernel.dotnet.wrapper.JobItem(jobItemPtr));
                        }
                        viewer.AddObject("Job", new Kernel.dotnet.wrapper.Job(HN_JobPtr.GetCurrentJob()));

                        viewer.SetReadOnly();
                        viewer.ExportReportAsFile(savePath, eExportType.PDF, true, true);
                        viewer.Dispose();
                        templatePtr.Release();

                        // Switches to the arrow cursor after a successful export, then clears the
                        // manager's material lists before the next item or call.
                        Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                        Manager.DeleteMaterialList();
                        Manager.JobItemDeleteMaterialList();
                    }
                }
                while (printAll && Manager.SetNextSelectedJobItem());
                // | binds tighter than ||, so this reads (printAll | sumEPD) ||
                // !SetNextSelectedJobItem(). After a print-all or a summary the dialog closes and
                // the manager is not advanced. After a single print the manager moves to the next
                // selected item, and the dialog closes only if none is left.
                if (printAll | sumEPD || !Manager.SetNextSelectedJobItem())
                {
                    Close();
                }
            }
        }

        #region Events

        /// <summary>
        /// Raises the <see cref="E:PrintButtonClick" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnPrintButtonClick(object sender, RoutedEventArgs e)
        {
            // The buttons stay disabled while Print runs on the UI thread, then are turned back
            // on, even if Print has closed the window.
            EnableButtons(false);
            Print(false, false);
            EnableButtons(true);
        }

        /// <summary>
        /// Raises the <see cref="E:PrintAllButtonClick" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnPrintAllButtonClick(object sender, RoutedEventArgs e)
        {
            // The same pattern, but prints every selected job item in turn.
            EnableButtons(false);
            Print(true, false);
            EnableButtons(true);
        }

        /// <summary>
        /// Raises the <see cref="E:SumAllButtonClick" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSumAllButtonClick(object sender, RoutedEventArgs e)
        {
            // The same pattern, but prints one summary for all job items.
            EnableButtons(false);
            Print(false, true);
            EnableButtons(true);
        }

        /// <summary>
        /// Raises the <see cref="E:SkipButtonClick" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSkipButtonClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal dialog once no item is left; otherwise the
            // dialog stays open on the next item.
            SkipJobItem();
            if (_close)
            {
                DialogResult = true;
            }
        }

        /// <summary>
        /// Handles the Checked event of the _Agreement control.
        /// Enable export button if Agreement is checked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void _Agreement_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so the indeterminate state counts as unchecked and
            // keeps the buttons off.
            _printButton.IsEnabled = _Agreement.IsChecked == true;
            _printAllButton.IsEnabled = _Agreement.IsChecked == true;
            _sumAllButton.IsEnabled = _Agreement.IsChecked == true;
        }
        #endregion // Events

        /// <summary>
        /// Used around Print to block repeat clicks while a report is generated.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            _printButton.IsEnabled = enable;
            _printAllButton.IsEnabled = enable;
            _sumAllButton.IsEnabled = enable;
        }
    }
}
