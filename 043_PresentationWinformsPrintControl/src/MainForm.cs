/*
 * Shows a drawing loaded from SVG on a grid of printer pages and sends the chosen layout to a
 * print spooler. The user picks a printer, orientation, number of rows and columns, drawing scale,
 * text scale and grid shift. The page, canvas and SVG managers are static and hold the state that
 * the calculation, drawing and print methods all read. A change of rows or columns goes through
 * the ActionType setter, which runs ChangeDrawings once; that recomputes page counts or scale, the
 * grid start position, the grid and the drawing, then fits the view. Button texts come from an XML
 * localization document, with a resource fallback, and user settings are restored at the end of
 * construction and saved on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Xml;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Commands;

using Presentation.VisualDrawing;
using Presentation.Winforms.GdiDrawingControl;
using Presentation.Winforms.PrintControl.DrawingElements;
using Presentation.Winforms.PrintControl.DrawingTools;
using Presentation.Winforms.PrintControl.Forms;
using Presentation.Winforms.PrintControl.Properties;

namespace Presentation.Winforms.PrintControl
{
    /// <summary>
    /// Print setup window; its static fields are replaced each time an instance is constructed, so
    /// the static accessors below always point at the most recently built form's objects.
    /// </summary>
    internal class MainForm : Form
    {
        internal static bool mNeedOverlapping = true;
        internal static double mOverlapping = 10;

        #region Enums

        /// <summary>
        /// Each value except Nothing selects one branch of ChangeDrawings; Nothing marks the idle
        /// state that the ActionType setter requires before it accepts a new action.
        /// </summary>
        public enum ActionTypes
        {
            Nothing,
            Landscape,
            PageSetting,
            PageLayout,
            DrawingScale,
            GridRowColumn,
            GridShift,
            SymbolScaleFactor
        }

        /// <summary>
        /// IDOK is the value compared with the result of the second DocumentProperties call in
        /// OpenPrinterPropertiesDialog.
        /// </summary>
        public enum IDs
        {
            IDOK = 1,
            IDCANCEL = 2
        }

        #endregion

        #region static Properties

        /// <summary>
        /// Static so other classes can reach the control, framework and managers through the
        /// accessors below without a form reference.
        /// </summary>
        private static GdiUserControl mGdiControl;
        private static Framework mFramework;
        internal static PageManager mPageManager;
        internal static CanvasManager mCanvasManager;
        public static SvgManager mSvgManager;
        internal static PageLayoutForm mPageLayoutForm;

        /// <summary>
        /// Holds the action currently being processed; it is back at Nothing whenever
        /// ChangeDrawings is not running.
        /// </summary>
        private ActionTypes mActionType = ActionTypes.Nothing;
        /// <summary>
        /// True only inside RefreshNumUdGridCR, so the row and column ValueChanged handlers update
        /// the canvas manager without starting a redraw.
        /// </summary>
        private bool mRefreshFromDatabase;

        private readonly PrintSpooler printControl;

        public static Framework Framework
        {
            get { return mFramework; }
        }

        internal static PageManager PageManager
        {
            get { return mPageManager; }
        }

        public static GdiUserControl GDIControl
        {
            get { return mGdiControl; }
        }

        internal static PageLayoutForm PageLayoutForm
        {
            get { return mPageLayoutForm; }
        }


        /// <summary>
        /// Localization XML read by TryLocalize and ReadCustomerInfo.
        /// </summary>
        private readonly XmlDocument mLocDocument;

        #endregion


        public MainForm(XmlDocument pDoc, string pSvg)
        {
            // The controls must exist before LocalizeStrings rewrites their texts from
            // mLocDocument, which is assigned on the next line.
            InitializeComponent();
            mLocDocument = pDoc;
            LocalizeStrings();
            mFramework = new Framework();
            // Reads the Database2D of the Framework created on the previous line, so these two
            // lines must keep their order.
            mGdiControl = new GdiUserControl(Framework.Database2D);

            Controls.Add(mGdiControl);
            mGdiControl.BackgroundColor = Vect4.White;
            mGdiControl.FitInWindow();
            mGdiControl.GridSpacing = 2; //cm
            mGdiControl.Zoom *= 10;

            mGdiControl.ShowGrid = false;
            mGdiControl.ShowOrigin = false;
            mGdiControl.CatchFocus = false;
            mGdiControl.DoubleClickFitEnabled = false;

            // Hides every layer and then shows only the framework's visible set, so no other layer
            // appears in the preview.
            mFramework.Database2D.HideAllLayers();
            mFramework.Database2D.ShowLayers(mFramework.VisibleLayers());

            mGdiControl.Parent = pnlControl;
            mGdiControl.Dock = DockStyle.Fill;
            mGdiControl.KeyUp += mGdiControl_KeyUp;

            //Add Own SvgObject+Manager including Page and Canvas Managers
            mPageManager = new PageManager();
            // Both managers must exist before InitPrinters below: selecting the default printer
            // fires cbPrinter_SelectedIndexChanged, which reads PageManager.Landscape and
            // refreshes the status label from mPageManager.
            mCanvasManager = new CanvasManager();

            // If the SvgManager constructor throws, the exception is swallowed and mSvgManager
            // keeps whatever value it held before, which is null on first use or a previous form's
            // manager, because the field is static.
            try
            {
                mSvgManager = new SvgManager(pSvg);
            }
            catch (Exception)
            {
                //No SVG File found
            }

            // Binds the two scale text boxes to Multiplier and SymbolScaleFactor of the SVG
            // manager assigned just above.
            InitDataBinding();

            // mPrintDoc and mPageSettings are field initializers, so they already exist here even
            // though they are declared further down.
            mPrintDoc.DefaultPageSettings = mPageSettings;


            //Fills the ComboBox with installed PrinterSettings
            InitPrinters();

            //Create PrinterSpooler to send it to gridplot
            printControl = new PrintSpooler();
            // Needs printControl, which is created just above; the customer values it reads are
            // stored on the spooler.
            ReadCustomerInfo();

            RefreshStatusLabel();
            // Call the constructor of the PageLayoutForm
            mPageLayoutForm = new PageLayoutForm(this);

            //Enables or Disables next and back buttons
            EnableOrDisableButtonsByLocalizationXml();

            //Loads the last settings
            LoadSettings();
        }

        /// <summary>
        /// Enables or disables Next and Back from the NextEnabled and BackEnabled strings. In the
        /// designer Next starts disabled and Back enabled, and a missing or empty key leaves the
        /// button in that state.
        /// </summary>
        private void EnableOrDisableButtonsByLocalizationXml()
        {
            string enabledNext = TryLocalize("NextEnabled");
            string enabledBack = TryLocalize("BackEnabled");

            // Convert.ToBoolean accepts "true" or "false" in any case; "1", an empty string or
            // other text throws FormatException. If Next parses but Back does not, Next keeps its
            // parsed value.
            try
            {
                bool activateNext = Convert.ToBoolean(enabledNext);
                btnNext.Enabled = activateNext;
                bool activateBack = Convert.ToBoolean(enabledBack);
                btnBack.Enabled = activateBack;
            }
            catch (FormatException)
            {
                // The fallback only ever enables a button. For example, NextEnabled "1" enables
                // Next, while "0" or "yes" leaves it as it was.
                string toUpperNext = enabledNext.ToLowerInvariant();
                if (toUpperNext == "true" || toUpperNext == "1")
                {
                    btnNext.Enabled = true;
                }
                string toUpperBack = enabledBack.ToLowerInvariant();
                if (toUpperBack == "true" || toUpperBack == "1")
                {
                    btnBack.Enabled = true;
                }
            }
        }

        #region DLLImports & Consts

        /// <summary>
        /// Win32 memory and printer-driver entry points used only by OpenPrinterPropertiesDialog.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalFree(IntPtr hMem);

        /// <summary>
        /// Calls the wide-character DocumentPropertiesW export of the printer spooler driver.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter,
            [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, 
            int fMode);

        /// <summary>
        /// Mode passed as fMode to the second DocumentProperties call, whose result is compared
        /// with IDOK.
        /// </summary>
        private const int DM_OUT_BUFFER = 14;

        #endregion

        /// <summary>
        /// Shows the driver's document properties dialog for the printer named in printerSettings.
        /// If the user confirms, the returned device mode is written back into the settings and
        /// their default page settings. pHandle is the owner window for the dialog.
        /// </summary>
        public void OpenPrinterPropertiesDialog(PrinterSettings printerSettings, IntPtr pHandle)
        {
            // GetHdevmode returns a new global handle, which GlobalLock turns into a pointer to
            // its DEVMODE data; both are released at the end.
            IntPtr hDevMode = printerSettings.GetHdevmode();
            IntPtr pDevMode = GlobalLock(hDevMode);
            int iRet = 0;
            // With fMode 0, DocumentProperties returns the byte size the output DEVMODE buffer
            // needs, so p is allocated at exactly that size.
            IntPtr p = Marshal.AllocHGlobal(DocumentProperties(pHandle,
                IntPtr.Zero, printerSettings.PrinterName, IntPtr.Zero, pDevMode, iRet));
            iRet = DM_OUT_BUFFER;

            // Only an IDOK result copies the edited device mode into the settings; any other
            // result leaves printerSettings unchanged.
            if (DocumentProperties(pHandle, IntPtr.Zero,
                printerSettings.PrinterName, p, pDevMode, iRet) == Convert.ToInt32(IDs.IDOK))
            {
                printerSettings.SetHdevmode(p);
                printerSettings.DefaultPageSettings.SetHdevmode(p);
            }

            // Releases the handle from GetHdevmode and the buffer p, after SetHdevmode has already
            // been given p.
            GlobalUnlock(hDevMode);
            GlobalFree(hDevMode);
            Marshal.FreeHGlobal(p);
        }

        
        /// <summary>
        /// Sets the row and column boxes from code; the flag stops their ValueChanged handlers from
        /// starting a GridRowColumn redraw.
        /// </summary>
        public void RefreshNumUdGridCR(int pRow, int pColumn)
        {
            mRefreshFromDatabase = true;
            numUDRow.Value = pRow;
            numUDColumn.Value = pColumn;
            mRefreshFromDatabase = false;
        }
        
        public void SetPageOrientationControls(bool pLandscape)
        {
            rbPortrait.Checked = !pLandscape;
            rbLandscape.Checked = pLandscape;
        }

        #region Button & RadioButton Event Functions

        /// <summary>
        /// Shows the page layout dialog when the call comes from a real click. A call with a null
        /// sender or null arguments skips the dialog and goes straight to requesting a PageLayout
        /// action.
        /// </summary>
        private void btnPageLayout_Click(object sender, EventArgs e)
        {
            // Returns before any action is requested when the dialog is closed with anything but
            // OK.
            if (sender != null && e != null)
            {
                mPageLayoutForm.ShowDialog();
                if (mPageLayoutForm.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            // Sets ActionType on the form held by PrinterSpooler.Mainform, not directly on this
            // instance.
            if (PrinterSpooler.Mainform != null)
            {
                PrinterSpooler.Mainform.ActionType = ActionTypes.PageLayout;
            }
        }
        private void btnPrintPreferences_Click(object sender, EventArgs e)
        {
            // A click whose arguments are EventArgs.Empty, and the (null, null) call from
            // cbPrinter_SelectedIndexChanged, take the else branch and start again from fresh A4
            // settings. Other clicks edit a clone of the current printer settings, so those
            // settings stay unchanged until the clone is assigned back.
            if (sender != null && e != EventArgs.Empty)
            {
                //Get Printer Setting from PrinterSettings (not from PageSettings because there is no Support for A0x to PaperSize)
                PrinterSettings tPrinterSetting = PageManager.PrinterSetting.Clone() as PrinterSettings;

                // Any exception, such as one from an invalid printer name, is swallowed, and
                // PageManager keeps its previous settings.
                if (tPrinterSetting != null)
                {
                    try
                    {
                        tPrinterSetting.DefaultPageSettings.Landscape = PageManager.Landscape;
                        tPrinterSetting.PrinterName = cbPrinter.Text;
                        if (sender != null && e != null)
                        {
                            OpenPrinterPropertiesDialog(tPrinterSetting, Handle);
                        }
                        PageManager.PrinterSetting = tPrinterSetting;
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
            else
            {
                // A fresh PrinterSettings. The dialog opens only when a sender and arguments are
                // present, so the (null, null) call installs these defaults silently.
                PrinterSettings tDefaultPrinterSetting = new PrinterSettings();
                try
                {
                    // PaperSize is given in hundredths of an inch: 827 × 1169 is 8.27 × 11.69 in,
                    // the A4 sheet.
                    tDefaultPrinterSetting.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
                    tDefaultPrinterSetting.DefaultPageSettings.Landscape = PageManager.Landscape;
                    tDefaultPrinterSetting.PrinterName = cbPrinter.Text;
                    if (sender != null && e != null)
                    {
                        OpenPrinterPropertiesDialog(tDefaultPrinterSetting, Handle);
                    }
                    PageManager.PrinterSetting = tDefaultPrinterSetting;
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            //refresh PaperSizeLabel
            RefreshStatusLabel();
        }

        /// <summary>
        /// Changing the printer disables preferences for an empty name, then silently replaces
        /// PageManager.PrinterSetting with A4 defaults for the new printer.
        /// </summary>
        private void cbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnPrintPreferences.Enabled = !cbPrinter.Text.Equals(String.Empty);
            // The null arguments select the silent branch of btnPrintPreferences_Click, so no
            // properties dialog appears on selection.
            btnPrintPreferences_Click(null, null);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // With nothing selected, the whole grid layer is selected before the database is
            // handed to the spooler.
            if (Framework.Database2D.SelectedCount == 0)
            {
                Framework.Database2D.SelectLayer(Framework.Get2DLayer(Layer2D.Grid), true);
            }

            printControl.Database2D = Framework.Database2D;

            //assigns the dialog and the printdocument
            printControl.PrintController = mPrintDoc.PrintController;

            // Treats the layout margin as millimetres and converts it to the hundredths of an inch
            // that Margins uses: a margin of 10 gives 10 / 0.254 = 39.37, rounded to 39.
            int tMarginInHundreth = Convert.ToInt32(PageManager.PageLayoutSetting.Margin / 0.254);


            PageManager.PageSetting.Margins = new Margins(tMarginInHundreth,
                                                        tMarginInHundreth,
                                                        tMarginInHundreth,
                                                        tMarginInHundreth);


            printControl.PrinterSettings = PageManager.PrinterSetting;
            printControl.OriginAtMargins = mPrintDoc.OriginAtMargins;
            printControl.DefaultPageSettings = PageManager.PageSetting;
            // The orientation is taken from the printer settings, overriding the value in
            // PageManager.PageSetting.
            printControl.DefaultPageSettings.Landscape = PageManager.PrinterSetting.DefaultPageSettings.Landscape;
            printControl.DocumentName = mPrintDoc.DocumentName;

            //assign column/row
            printControl.ColumnCount = mCanvasManager.ColumnCount;
            printControl.RowCount = mCanvasManager.RowCount;

            //Assign PageConnectionSize and StampHeight
            const double cToMeterScale = 0.000254;
            // cToMeterScale turns hundredths of an inch into metres, and the factor 1000 turns
            // metres into millimetres: 20 × 0.254 = 5.08, which rounds to 5.
            printControl.PageConnectionSize = Convert.ToInt32(20 * cToMeterScale * 1000);
            // Same conversion: 79 × 0.254 = 20.066, which rounds to a stamp height of 20.
            printControl.StampHeight = Convert.ToInt32(79 * cToMeterScale * 1000);
            printControl.DrawingLayerID = Framework.Get2DLayer(Layer2D.Drawing);
            SetPageLayoutInfo(printControl);
            printControl.VisibleLayers = Framework.VisibleLayers();

            printControl.HorizontalGridShift = mCanvasManager.HorizontalGridShift;
            printControl.VerticalGridShift = mCanvasManager.VerticalGridShift;

            // The typed scale is read as a decimal number and rounded; text that does not parse
            // leaves the last accepted value.
            printControl.SymbolAndScalePercent = Convert.ToInt32(Numbers.ParseDouble(dltbSymbolScalePercent.Text, out double tTextScale) ? tTextScale : dltbSymbolScalePercent.DoubleValue);

            //prints
            printControl.Print();
        }

        //Call the next void for resizing the grid by pressing Home
        private void mGdiControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Home)
            {
                FitGrid();
            }
        }

        #endregion

        /// <summary>
        /// Copies the overlap, page-connection, cutting-sign, frame and stamp choices from the page
        /// layout dialog onto the spooler before printing.
        /// </summary>
        private void SetPageLayoutInfo(PrintSpooler printControl)
        {
            printControl.ShowOverlapping = mPageLayoutForm.ShowOverlapping;
            printControl.OverlapValue = mPageLayoutForm.OverlapValue;

            printControl.ShowPageConnection = mPageLayoutForm.ShowPageConnection;
            printControl.ShowCuttingSigns = mPageLayoutForm.ShowCuttingSigns;
            printControl.ShowFrame = mPageLayoutForm.ShowFrame;

            //Stamp Layer
            printControl.ShowDrawingOverview = mPageLayoutForm.ShowDrawingOverview;
            printControl.ShowProjectInfo = mPageLayoutForm.ShowProjectInfo;
            printControl.ShowProjectName = mPageLayoutForm.ShowProjectName;
            printControl.ShowDrawingNo = mPageLayoutForm.ShowDrawingNo;
            printControl.ShowClientInfo = mPageLayoutForm.ShowClientInfo;
            printControl.ShowDesigner = mPageLayoutForm.ShowDesigner;
        }


        #region NumUpDown eventfunctions

        private void numUDRow_ValueChanged(object sender, EventArgs e)
        {
            //only trigger if it's not the first setup
            mCanvasManager.RowCount = (int) numUDRow.Value;
            // Assigning ActionType starts a full GridRowColumn recalculation and redraw, unless
            // another action is already running or RefreshNumUdGridCR is setting the value.
            if (!mRefreshFromDatabase) ActionType = ActionTypes.GridRowColumn;
        }

        private void numUDColumn_ValueChanged(object sender, EventArgs e)
        {
            //only trigger if it's not the first setup
            mCanvasManager.ColumnCount = (int) numUDColumn.Value;
            if (!mRefreshFromDatabase) ActionType = ActionTypes.GridRowColumn;
        }

        #endregion

        #region RadioButton eventfunctions

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, so PageManager.Landscape is set
        /// twice to the same value; the label shows the new page size.
        /// </summary>
        private void rbPortrait_CheckedChanged(object sender, EventArgs e)
        {
            PageManager.Landscape = !rbPortrait.Checked;
            RefreshStatusLabel();
        }

        private void rbLandscape_CheckedChanged(object sender, EventArgs e)
        {
            PageManager.Landscape = rbLandscape.Checked;
            RefreshStatusLabel();
        }

        #endregion

        #region Shift Area NumericUpDown Eventfunctions

        private void numUDHorizontal_ValueChanged(object sender, EventArgs e)
        {
            mCanvasManager.HorizontalGridShift = (int) numUDHorizontal.Value;
            // Center is enabled only while at least one shift is non-zero. Changing a shift here
            // updates the canvas manager but does not redraw.
            btnCenter.Enabled = !(mCanvasManager.HorizontalGridShift == 0 &&
                                  mCanvasManager.VerticalGridShift == 0);
        }

        private void numUDVertical_ValueChanged(object sender, EventArgs e)
        {
            mCanvasManager.VerticalGridShift = (int) numUDVertical.Value;
            btnCenter.Enabled = !(mCanvasManager.HorizontalGridShift == 0 &&
                                  mCanvasManager.VerticalGridShift == 0);
        }

        private void btnCenter_Click(object sender, EventArgs e)
        {
            ResetGridShift();
        }

        #endregion

        #region Settings Eventfunctions

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }


        #endregion

        private void MainForm_Resize(object sender, EventArgs e)
        {
            FitGrid();
        }


        #region PrinterSpooler Functions

        //Adds the installed Printer to the ComboBox Printer
        //Sets the Default Printer as the current selected item
        private void InitPrinters()
        {
            foreach (string printer in PrinterSettings.InstalledPrinters) //Add printer to the ComboBox
                cbPrinter.Items.Add(printer);
            PrinterSettings defaultPrinter = new PrinterSettings();
            cbPrinter.SelectedIndex = cbPrinter.Items.IndexOf(defaultPrinter.PrinterName); //Set as current selected item
        }


        #endregion

        #region Grid related Functions

        private void InitDataBinding()
        {
            BindHelper.Bind(dltbDrawingScale, "DoubleValue", mSvgManager, "Multiplier");
            BindHelper.Bind(dltbSymbolScalePercent, "DoubleValue", mSvgManager, "SymbolScaleFactor");
        }

        /// <summary>
        /// Rebuilds the page grid: it clears the overlap, grid and center-marker layers and adds
        /// one numbered Page per cell, row by row from 1. It also adds a square marker at the
        /// canvas center, then installs the selection tool and refreshes the status label. Reads
        /// BeginPos, RowCount and ColumnCount, so the calculation steps must run first.
        /// </summary>
        public void DrawGrid()
        {
            //Clear Layers
            Framework.Database2D.RemoveAllElements(Framework.Get2DLayer(Layer2D.OverlapPage));
            Framework.Database2D.RemoveAllElements(Framework.Get2DLayer(Layer2D.Grid));
            /* Draw Grid */
            int vNumberCounter = 1;
            // Calculate Centers
            int tRowSize = mCanvasManager.RowCount;
            int tColumnSize = mCanvasManager.ColumnCount;

            double tPageWithOverlap = mPageManager.XDrawingSize;
            double tPageHeightOverlap = mPageManager.YDrawingSize;

            // Divided by 2 * tCenter because center point is the middle of a page; otherwise the grid would move by 1 page!
            double tXbeginning = mCanvasManager.BeginPos.x + ((tPageWithOverlap * tColumnSize) / (2 * tColumnSize));
            double tYbeginning = mCanvasManager.BeginPos.y + ((tPageHeightOverlap * tRowSize) / (2 * tRowSize));

            // Page centers step by one page size from the first center. With BeginPos.x 0, width
            // 0.2 and 3 columns, tXbeginning is 0.1 and the centers are 0.1, 0.3 and 0.5.
            for (int yIndex = 1; yIndex <= tRowSize; yIndex++)
            {
                for (int xIndex = 1; xIndex <= tColumnSize; xIndex++)
                {
                    // The last argument is the size passed for the cut signs: total grid height
                    // divided by 4 × (rows + 1). For example, height 0.28 with 2 rows gives 0.56 /
                    // 12 ≈ 0.047.
                    Page tGridElement =
                        new Page(
                            /*layer:        */ mFramework.Get2DLayer(Layer2D.Grid),
                            /*priority:     */
                            Framework.Get2DLayerDrawingPriority(Layer2D.Grid),
                            /*resource:     */ null,
                            /*DrawingObject:*/
                            ResourceManager.GridlineResource(Framework.Database2D),
                            /*device:       */ GDIControl.Device,
                            /*factory:      */ Framework.Database2D.Factory,
                            /*center:       */
                            new Vect2(tXbeginning + (tPageWithOverlap*(xIndex - 1)),
                                tYbeginning + (tPageHeightOverlap*(yIndex - 1))),
                            /*width:        */ tPageWithOverlap,
                            /*height        */ tPageHeightOverlap,
                            /*number:       */ vNumberCounter.ToString(),
                            /*SignsBorders: */
                            Math.Abs(tPageHeightOverlap*tRowSize)/(4*(tRowSize + 1)));
                    Framework.Database2D.AddElement(tGridElement);
        
                    vNumberCounter++;
                }
            }

            //Draw TestingGridCenter (found in Layer2D.TestGridCenter)
            Framework.Database2D.RemoveAllElements(Framework.Get2DLayer(Layer2D.TestGridCenter));

            //Create List
            List<Vect2> tPoints = new List<Vect2>();

            //Get center
            Vect2 tCenter = new Vect2(tXbeginning + (tColumnSize - 1) * tPageWithOverlap / 2, tYbeginning + (tRowSize - 1) * tPageHeightOverlap / 2);

            //get average of x and y
            double tSize = (tPageWithOverlap + tPageHeightOverlap) / 12;

            //Create rectangle points ccw
            tPoints.Add(new Vect2(tCenter.x - tSize, tCenter.y - tSize));
            // The first point is repeated at the end so the square closes; its half side is the
            // mean page size divided by 6, so width 0.2 and height 0.28 give 0.04.
            tPoints.Add(new Vect2(tCenter.x - tSize, tCenter.y + tSize));
            tPoints.Add(new Vect2(tCenter.x + tSize, tCenter.y + tSize));
            tPoints.Add(new Vect2(tCenter.x + tSize, tCenter.y - tSize));
            tPoints.Add(new Vect2(tCenter.x - tSize, tCenter.y - tSize));

            //Draw with Color DarkMagenta
            Polygon tTestGridCenter = new Polygon(
                /*layer:        */ mFramework.Get2DLayer(Layer2D.TestGridCenter),
                /*priority:     */ Framework.Get2DLayerDrawingPriority(Layer2D.TestGridCenter),
                /*resource:     */ null,
                /*DrawingObject:*/
                ResourceManager.GetPolygonResource(Framework.Database2D, Color.White, Color.DarkMagenta, "0.001"),
                /*device:       */ GDIControl.Device,
                /*factory:      */ Framework.Database2D.Factory,
                /*verticies:    */ tPoints,
                /*mat:          */ Matrix3x3.Identity);
            Framework.Database2D.AddElement(tTestGridCenter);

            // Replacing the tools also refreshes the control, which shows the new grid.
            SetGridSelectionTool();
            RefreshStatusLabel();
        }

        /// <summary>
        /// Fits the view to the content; does nothing before the GDI control exists.
        /// </summary>
        public void FitGrid()
        {
            if (mGdiControl != null)
            {
                mGdiControl.FitInWindow();
            }
            
        }

        #endregion

        #region Calculate&Draw Handling Functions

        //Checks for what has to be recalculated and redrawn
        private void ChangeDrawings()
        {
            // Runs the steps for the current action. GridRowColumn keeps the user's page count and
            // adapts the drawing scale, and most other actions size the grid from the drawing.
            // GridShift only moves and resizes the grid around the drawing that is already placed.
            // Every branch except GridShift resets the shift first.
            switch (mActionType)
            {
                    ///////////////////GridRowColumn/////////////////////
                case (ActionTypes.GridRowColumn):
                    // The multiplier must be recomputed before DrawSvg, because it sets how large
                    // the drawing is placed on the fixed pages.
                    ResetGridShift();
                    CalculateMultiplier();
                    DrawSvg();
                    DrawGrid();
                    FitGrid();
                    break;

                    ////////////////////Landscape////////////////////
                case (ActionTypes.Landscape):
                    ResetGridShift();
                    CalculateGrid();
                    DrawGrid();
                    DrawSvg();
                    FitGrid();
                    break;

                    ////////////////////PageLayout////////////////////
                case (ActionTypes.PageLayout):
                    ResetGridShift();
                    CalculateGrid();
                    DrawGrid();
                    DrawSvg();
                    FitGrid();
                    break;

                    /////////////////PageSetting/////////////////////
                case (ActionTypes.PageSetting):
                    ResetGridShift();
                    CalculateGrid();
                    DrawGrid();
                    DrawSvg();
                    FitGrid();
                    break;

                    //////////////////Drawing///////////////////////
                case (ActionTypes.DrawingScale):
                    ResetGridShift();
                    CalculateGrid();
                    DrawGrid();
                    DrawSvg();
                    break;

                // The drawing is not redrawn: the page counts and start position are recomputed
                // from the Drawing layer's current extent, so DrawSvg must have run before.
                case (ActionTypes.GridShift):
                    CalculateExtendedGrid();
                    CalculateCanvasBeginPos();
                    DrawGrid();
                    break;

                    /////////////////////Text//////////////////
                case (ActionTypes.SymbolScaleFactor):
                    ResetGridShift();
                    CalculateGrid();
                    DrawGrid();
                    DrawSvg();
                    FitGrid();
                    break;

                    /////////////////////nothing///////////////
                case (ActionTypes.Nothing):
                    break;
            }
        }

        /// <summary>
        /// Example: a bounding box 0.5 wide on pages 0.2 wide gives Ceiling(2.5) = 3 columns.
        /// </summary>
        private void CalculateGrid()
        {
            // Pages needed to cover the drawing's bounding box, rounded up; an empty drawing still
            // gets one page, the least the row and column boxes take.
            mCanvasManager.ColumnCount = Math.Max(1, Convert.ToInt32(Math.Ceiling(mSvgManager.BoundingBox.Width / mPageManager.XDrawingSize)));
            mCanvasManager.RowCount = Math.Max(1, Convert.ToInt32(Math.Ceiling(mSvgManager.BoundingBox.Height / mPageManager.YDrawingSize)));
        }

        /// <summary>
        /// Chooses the smallest whole N for which OriginalWidth / N and OriginalHeight / N both fit
        /// the width and height of the chosen pages. For example, page width 0.25 × 2 columns
        /// against original width 8 gives 0.0625, and page height 0.5 × 1 row against original
        /// height 4 gives 0.125; the smaller ratio gives 1 / 0.0625 = 16.
        /// </summary>
        private void CalculateMultiplier()
        {
            //Multiplier = Ceiling--> print without borders
            mSvgManager.Multiplier = (int)(Math.Ceiling(
                1 / (Math.Min(mPageManager.XDrawingSize * mCanvasManager.ColumnCount / mSvgManager.OriginalWidth,
                  mPageManager.YDrawingSize * mCanvasManager.RowCount / mSvgManager.OriginalHeight))));
        }

        /// <summary>
        /// Recomputes the column and row counts needed to cover the drawing once the grid is
        /// shifted. It reads the Drawing layer's extent, so it depends on the drawing already being
        /// placed.
        /// </summary>
        private void CalculateExtendedGrid()
        {
            //Shifted amount
            double tShiftedX; 
            double tShiftedY;

            //Don't scale by more than one page, because other pages would overlap
            //Shift(In Meters!) In gui, we shift in mm; therefore transform mm in meter
            tShiftedX = (mCanvasManager.HorizontalGridShift/1000d)%(mPageManager.XDrawingSize);
            // C# % keeps the sign of the dividend, so a shift of -300 mm on 0.25 m pages becomes
            // about -0.05 m and stays negative.
            tShiftedY = (mCanvasManager.VerticalGridShift/1000d)%(mPageManager.YDrawingSize);

            //Decide how many new pages are needed after shift
            double tWest = Framework.Database2D.GetExtent((Framework.Get2DLayer(Layer2D.Drawing))).Min.x;
            double tEast = Framework.Database2D.GetExtent((Framework.Get2DLayer(Layer2D.Drawing))).Max.x;
            double tEastHelp;

            //Horizontal
            // Positive Shift
            if (tShiftedX > 0)
            {
                // Example with west 0.1, east 0.45 and page width 0.25. A shift of 0.05 is below
                // west, so the east reach is 0.4 and the grid has Ceiling(1.6) = 2 columns.
                if (tShiftedX < tWest)
                {
                    tEastHelp = tEast - tShiftedX;
                }
                else
                {
                    // Example: with the same extent, a shift of 0.15 is not below west, so one
                    // page width is added: 0.45 - 0.15 + 0.25 = 0.55, which gives 3 columns.
                    tEastHelp = tEast - tShiftedX + mPageManager.XDrawingSize;
                }
            }
                //negative Shift
            else
            {
                // A negative shift that, added to the west edge, exceeds one page leaves the east
                // reach unchanged; otherwise the east reach grows by the shift.
                if (Math.Abs(tShiftedX) + tWest > mPageManager.XDrawingSize)
                {
                    tEastHelp = tEast;
                }
                else
                {
                    tEastHelp = tEast + Math.Abs(tShiftedX);
                }
            }
            // No lower limit is applied here, unlike CalculateGrid, so the count is whatever
            // Ceiling returns.
            mCanvasManager.ColumnCount = Convert.ToInt32(Math.Ceiling(
                tEastHelp / mPageManager.XDrawingSize));

            //Vertical
            double tSouth = Framework.Database2D.GetExtent((Framework.Get2DLayer(Layer2D.Drawing))).Min.y;
            // The vertical part mirrors the horizontal one, using the south and north edges of the
            // extent and the page height.
            double tNorth = Framework.Database2D.GetExtent((Framework.Get2DLayer(Layer2D.Drawing))).Max.y;
            double tNorthHelp;
            // Positive Shift
            if (tShiftedY > 0)
            {
                if (tShiftedY < tSouth)
                {
                    tNorthHelp = tNorth - tShiftedY;
                }
                else
                {
                    tNorthHelp = tNorth - tShiftedY + mPageManager.YDrawingSize;
                }
            }
                //negative Shift
            else
            {
                if (Math.Abs(tShiftedY) + tSouth > mPageManager.YDrawingSize)
                {
                    tNorthHelp = tNorth;
                }
                else
                {
                    tNorthHelp = tNorth + Math.Abs(tShiftedY);
                }
            }

            mCanvasManager.RowCount = Convert.ToInt32(Math.Ceiling(
                tNorthHelp / mPageManager.YDrawingSize));
            
            
        }

            /// <summary>
            /// Sets the grid's lower-left start from the current shift, using the same cases as
            /// CalculateExtendedGrid; it also reads the Drawing layer's extent.
            /// </summary>
            private void CalculateCanvasBeginPos()
            {
                double tShiftedX, tShiftedY;
                double tHelpX;
                double tHelpY;

                // Shifts are stored in millimetres; dividing by 1000 gives metres, which are then
                // reduced modulo one page.
                tShiftedX = (mCanvasManager.HorizontalGridShift / 1000d) % (mPageManager.XDrawingSize);
                tShiftedY = (mCanvasManager.VerticalGridShift / 1000d) % (mPageManager.YDrawingSize);

                double tWest = Framework.Database2D.GetExtent((Framework.Get2DLayer(Layer2D.Drawing))).Min.x;
                if (tShiftedX > 0)
                {
                    // Example with west 0.1 and page width 0.25: a shift of 0.05 starts the grid
                    // at 0.05, while a shift of 0.15 starts it at 0.15 - 0.25 = -0.1, one page to
                    // the left.
                    tHelpX = tShiftedX < tWest ? tShiftedX : tShiftedX - mPageManager.XDrawingSize;
                }
                else
                {
                    // With a zero or negative shift, the start is the shift itself unless the
                    // shift's size plus west exceeds a page; then it is the page size minus that
                    // size. For example, a zero shift with west 0.1 gives 0.
                    tHelpX = (Math.Abs(tShiftedX) + tWest > mPageManager.XDrawingSize)
                        ? mPageManager.XDrawingSize - Math.Abs(tShiftedX)
                        : tShiftedX;
                }

                double tSouth = Framework.Database2D.GetExtent((Framework.Get2DLayer(Layer2D.Drawing))).Min.y;
                if (tShiftedY > 0)
                {
                    tHelpY = tShiftedY < tSouth ? tShiftedY : tShiftedY - mPageManager.YDrawingSize;
                }
                else
                {
                    tHelpY = (Math.Abs(tShiftedY) + tSouth > mPageManager.YDrawingSize)
                        ? mPageManager.YDrawingSize - Math.Abs(tShiftedY)
                        : tShiftedY;
                }

                // BeginPos is read by DrawGrid and CanvasCenter.
                mCanvasManager.BeginPos = new Vect2(tHelpX, tHelpY);
            }

        /// <summary>
        /// Clearing the boxes fires their ValueChanged handlers, which zero the canvas manager's
        /// shifts and disable Center; only after that does CalculateCanvasBeginPos see a zero
        /// shift.
        /// </summary>
        private void ResetGridShift()
        {
            numUDHorizontal.Value = decimal.Zero;
            numUDVertical.Value = decimal.Zero;
            CalculateCanvasBeginPos();
        }

        /// <summary>
        /// Clears the Drawing layer and redraws the SVG offset by the canvas center minus the SVG
        /// center, so the drawing's center lands on the middle of the page grid, then fits the
        /// view.
        /// </summary>
        private void DrawSvg()
        {
            //Draws the Svg and reposition Zoom
            Framework.Database2D.RemoveAllElements(mFramework.Get2DLayer(Layer2D.Drawing));
            Vect2 tCenter = CanvasCenter();
            tCenter.Add(-mSvgManager.Center);
            mSvgManager.DrawSvg(tCenter);
            mGdiControl.FitInWindow();
        }

        /// <summary>
        /// The control is left with exactly one tool, a GridSelectionTool whose callback is
        /// ExecuteAction.
        /// </summary>
        private void SetGridSelectionTool()
        {
            mGdiControl.ClearTools();
            mGdiControl.AddTool(new GridSelectionTool(ExecuteAction));
            mGdiControl.Refresh();
        }

        private void ExecuteAction(BatchCommand p_action)
        {
        }

        /// <summary>
        /// Shows the page size in millimetres with two decimals; if the PageSize text is empty, the
        /// label starts with ": ".
        /// </summary>
        private void RefreshStatusLabel()
        {
            string tPageSize = TryLocalize("PageSize");
            tsStatusLabel.Text = tPageSize + ": " +
                                 mPageManager.XDrawingSizeInMM.ToString("0.00") + " x " +
                                 mPageManager.YDrawingSizeInMM.ToString("0.00") + " mm";
        }

        #endregion

        #region Form & Drawing Events

        /// <summary>
        /// The first layout runs once the form is shown: pages are counted from the drawing's
        /// bounding box, then the grid and the drawing are drawn.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            CalculateGrid();
            DrawGrid();
            DrawSvg();
            RefreshStatusLabel();
        }

        #endregion

        #region Helper Functions

        #region Conversion Function

        /// <summary>
        /// Uses the same formula as DrawGrid, which reduces to BeginPos plus half the total grid
        /// size. For example, BeginPos.x 0 with 3 columns of width 0.2 gives 0.1 + 0.2 = 0.3.
        /// </summary>
        private Vect2 CanvasCenter()
        {
            int tRowSize = mCanvasManager.RowCount;
            int tColumnSize = mCanvasManager.ColumnCount;

            double tPageWithOverlap = mPageManager.XDrawingSize;
            double tPageHeightOverlap = mPageManager.YDrawingSize;

            double tXbeginning = mCanvasManager.BeginPos.x + ((tPageWithOverlap * tColumnSize) / (2 * tColumnSize));
            double tYbeginning = mCanvasManager.BeginPos.y + ((tPageHeightOverlap * tRowSize) / (2 * tRowSize));

            //center of canvas
            Vect2 tCenter = new Vect2(
                tXbeginning + (tColumnSize - 1) * tPageWithOverlap / 2,
                tYbeginning + (tRowSize - 1) * tPageHeightOverlap / 2);

            return tCenter;
        }
        #endregion

        #region Localization

        /// <summary>
        /// Each call keeps the designer text when no localized string is found.
        /// </summary>
        private void LocalizeStrings()
        {
            Localize(this, "PrinterSpooler");
            Localize(lbPrinter, "Printer");
            Localize(btnPrintPreferences, "PrintingPreferences");
            Localize(gbShift, "ShiftPaperGrid");
            Localize(btnCenter, "Center");
            Localize(gbOrientation, "PageOrientation");
            Localize(rbPortrait, "Portrait");
            Localize(rbLandscape, "Landscape");
            Localize(btnPageLayout, "PageLayout");
            Localize(lbHorizontalShift, "HorizontalShift");
            Localize(lbVerticalShift, "VerticalShift");
            Localize(gbDrawingSettings, "DrawingSettings");
            Localize(lbDrawingScale, "DrawingScale");
            Localize(lbPages, "Pages");
            Localize(lbSymbolAndTextScale, "Textscale");
            Localize(lbColours, "Colours");
            Localize(btnBack, "btnBack");
            Localize(btnNext, "btnNext");
            Localize(btnPrint, "btnPrint");
            Localize(btnCancel, "btnClose");
        }

        /// <summary>
        /// An empty localized string keeps the control's current text.
        /// </summary>
        public void Localize(Control pControl, string pName)
        {
            string tStandardText = pControl.Text;
            string tLocalizedText = TryLocalize(pName);
            if (tLocalizedText.Equals(string.Empty))
            {
                pControl.Text = tStandardText;
            }
            else
            {
                pControl.Text = tLocalizedText;
            }
        }

        // localization through XML
        public string TryLocalize(string pName)
        {
            // Returns the XML value when a data node with that name exists, and an empty string
            // when it does not. The resource string is returned only when the XML lookup throws.
            string tString = string.Empty;
            string tResourceString = string.Empty;
            //First: Try to pick localization out of the current used language
            //If this doesn't work we continue with our standard xml-localization format.
            try
            {
                // Any failure of the resource lookup is ignored and leaves tResourceString empty.
                tResourceString = CultureData.ResourceManager.GetString(pName,
                    System.Globalization.CultureInfo.CurrentCulture);
            }
            catch
            {
                //ignored
            }
            try
            {
                // The name is inserted into the XPath text, so a name containing an apostrophe
                // makes the expression invalid and leads to the catch below. The same happens when
                // the node has no value attribute.
                if (mLocDocument.SelectSingleNode("Localization/data[@name='" + pName + "']") != null)
                {
                    tString = mLocDocument.SelectSingleNode("Localization/data[@name='" + pName + "']").Attributes["value"]
                        .Value;
                }
            }
            catch
            {
                // If the resource lookup returned null, the result stays empty.
                tString = tResourceString ?? tString;
            }
            return tString;
        }

        /// <summary>
        /// Copies the customer attributes onto printControl. If an attribute is missing, the
        /// exception is swallowed, so the values assigned before it stay set and the later ones are
        /// skipped.
        /// </summary>
        public void ReadCustomerInfo()
        {
            try
            {
                var tCustomerNode = mLocDocument.SelectSingleNode("Localization/customer");
                if (tCustomerNode != null)
                {
                    printControl.ClientInfo = tCustomerNode.Attributes["clientinfo"].Value;
                    printControl.ProjectName = tCustomerNode.Attributes["projectname"].Value;
                    printControl.Designer = tCustomerNode.Attributes["designer"].Value;
                }
            }
            catch
            {
                //ignored
            }
        }

        #endregion

        #region Settings

        //Saves the current settings in printersettings when closing
        private void SaveSettings()
        {
            // Runs from FormClosing, so the settings are stored however the window is closed.
            Settings.Default.PrinterName = cbPrinter.SelectedItem != null ? cbPrinter.SelectedItem.ToString() : string.Empty;
            Settings.Default.Maximized = (WindowState == FormWindowState.Maximized);
            Settings.Default.Landscape = rbLandscape.Checked;
            // Fractional scale values are rounded to whole numbers before they are saved; text
            // that does not parse keeps the last accepted value.
            Settings.Default.DrawingScale = Convert.ToInt32(Numbers.ParseDouble(dltbDrawingScale.Text, out double tDrawingScale) ? tDrawingScale : dltbDrawingScale.DoubleValue);
            Settings.Default.TextScale = Convert.ToInt32(Numbers.ParseDouble(dltbSymbolScalePercent.Text, out double tTextScale) ? tTextScale : dltbSymbolScalePercent.DoubleValue);
            Settings.Default.PrinterSetting = new PrinterSettings();
            Settings.Default.PrinterSetting = PageManager.PrinterSetting;
            Settings.Default.WindowSize = this.Size;
            Settings.Default.Save();
        }

        private void LoadSettings()
        {
            // The order matters here. Selecting the saved printer can fire
            // cbPrinter_SelectedIndexChanged, which resets PageManager.PrinterSetting to A4
            // defaults. The saved printer settings assigned below then replace those defaults.
            if (Settings.Default == null) return;
            //Not necessary, because set when reading the PrinterList
            //but needs to be set if user cancles and reopens
            cbPrinter.SelectedItem = Settings.Default.PrinterName;
            // The loaded scales are also pushed straight into the SVG manager, not left to the
            // data binding.
            dltbDrawingScale.DoubleValue = Settings.Default.DrawingScale;
            mSvgManager.Multiplier = dltbDrawingScale.DoubleValue;
            dltbSymbolScalePercent.DoubleValue = Settings.Default.TextScale;
            mSvgManager.SymbolScaleFactor = dltbSymbolScalePercent.DoubleValue;
            if (PageManager != null)
            {
                if (Settings.Default.PrinterSetting != null)
                {
                    PageManager.PrinterSetting = Settings.Default.PrinterSetting;
                }
                PageManager.Landscape = Settings.Default.Landscape;
                // Checking Landscape fires its CheckedChanged handler, which sets
                // PageManager.Landscape and refreshes the label. When the value is false, the
                // designer's Portrait choice stays checked.
                rbLandscape.Checked = PageManager.Landscape;
            }


            try
            {
                var helpSize = Settings.Default.WindowSize;
                Size = Settings.Default.WindowSize;
            }
            catch (NullReferenceException)
            {
                //ignored
            }

            // Applied after the size, so a restored normal window gets the saved size.
            WindowState = Settings.Default.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
        }


        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Runs ChangeDrawings only when a different action is set while the form is idle, then
        /// returns to Nothing. Assignments made while ChangeDrawings runs are ignored, such as
        /// those from ResetGridShift clearing the shift boxes. If ChangeDrawings throws, the reset
        /// is skipped and every later assignment is ignored.
        /// </summary>
        public ActionTypes ActionType
        {
            get { return mActionType; }
            set
            {
                if (mActionType != value && mActionType == ActionTypes.Nothing)
                {
                    mActionType = value;
                    ChangeDrawings();
                    mActionType = ActionTypes.Nothing;
                }
            }
        }

        /// <summary>
        /// Set by the Back and Next buttons. Both buttons have DialogResult OK, so they close a
        /// modally shown form, and the caller can then read which one was used.
        /// </summary>
        private bool next = false;
        private bool back = false;

        public bool Next
        {
            get
            {
                return next;
            }
        }
        public bool Back
        {
            get
            {
                return back;
            }
        }

        /// <summary>
        /// Supplies the default page settings, print controller, OriginAtMargins and document name
        /// that btnPrint_Click copies to the spooler.
        /// </summary>
        private readonly PrintDocument mPrintDoc = new PrintDocument();
        private readonly PageSettings mPageSettings = new PageSettings();

        #endregion

        private void btnNext_Click(object sender, EventArgs e)
        {
            next = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            back = true;
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private StatusStrip statusStrip1;
        private Panel pnlSettings;
        private Label lbPrinter;
        private GroupBox gbShift;
        private Button btnPrintPreferences;
        private ComboBox cbPrinter;
        private Label lbVerticalShift;
        private Label lbHorizontalShift;
        private Button btnPageLayout;
        private RadioButton rbLandscape;
        private RadioButton rbPortrait;
        private GroupBox gbDrawingSettings;
        private Label label4;
        private Label lbDrawingScale;
        private Label lbPages;
        private Label label8;
        private NumericUpDown numUDColumn;
        private NumericUpDown numUDRow;
        private Label lbSymbolAndTextScale;
        private Label lbColours;
        private ComboBox cbColours;
        private Label label10;
        private Button btnCancel;
        private Button btnPrint;
        private Panel pnlControl;
        private Panel panelButtons;
        private DelayedLimitedTextBox dltbDrawingScale;
        private DelayedLimitedTextBox dltbSymbolScalePercent;
        private ToolStripStatusLabel tsStatusLabel;
        private ToolStripStatusLabel tsStatusLabel2;
        private Button btnCenter;
        private NumericUpDown numUDVertical;
        private NumericUpDown numUDHorizontal;
        private GroupBox gbOrientation;
        private TextBox textBox1;
        private Button btnNext;
        private Button btnBack;

        /// <summary>
        /// Builds and wires the controls. The row and column boxes accept 1 to 1000. The shift
        /// boxes accept -10000 to 10000 in steps of 10, read as millimetres by the grid
        /// calculations.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new StatusStrip();
            this.tsStatusLabel = new ToolStripStatusLabel();
            this.tsStatusLabel2 = new ToolStripStatusLabel();
            this.pnlSettings = new Panel();
            this.gbOrientation = new GroupBox();
            this.rbLandscape = new RadioButton();
            this.rbPortrait = new RadioButton();
            this.panelButtons = new Panel();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnPrint = new Button();
            this.btnCancel = new Button();
            this.gbDrawingSettings = new GroupBox();
            this.textBox1 = new TextBox();
            this.dltbSymbolScalePercent = new DelayedLimitedTextBox();
            this.dltbDrawingScale = new DelayedLimitedTextBox();
            this.lbColours = new Label();
            this.cbColours = new ComboBox();
            this.label10 = new Label();
            this.lbSymbolAndTextScale = new Label();
            this.label8 = new Label();
            this.numUDColumn = new NumericUpDown();
            this.numUDRow = new NumericUpDown();
            this.lbPages = new Label();
            this.label4 = new Label();
            this.lbDrawingScale = new Label();
            this.btnPageLayout = new Button();
            this.gbShift = new GroupBox();
            this.btnCenter = new Button();
            this.numUDVertical = new NumericUpDown();
            this.numUDHorizontal = new NumericUpDown();
            this.lbVerticalShift = new Label();
            this.lbHorizontalShift = new Label();
            this.btnPrintPreferences = new Button();
            this.cbPrinter = new ComboBox();
            this.lbPrinter = new Label();
            this.pnlControl = new Panel();
            this.statusStrip1.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.gbOrientation.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.gbDrawingSettings.SuspendLayout();
            ((ISupportInitialize)(this.numUDColumn)).BeginInit();
            ((ISupportInitialize)(this.numUDRow)).BeginInit();
            this.gbShift.SuspendLayout();
            ((ISupportInitialize)(this.numUDVertical)).BeginInit();
            ((ISupportInitialize)(this.numUDHorizontal)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsStatusLabel,
                this.tsStatusLabel2});
            this.statusStrip1.Location = new Point(0, 549);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(792, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsStatusLabel
            // 
            this.tsStatusLabel.Name = "tsStatusLabel";
            this.tsStatusLabel.Size = new Size(0, 17);
            // 
            // tsStatusLabel2
            // 
            this.tsStatusLabel2.Name = "tsStatusLabel2";
            this.tsStatusLabel2.Size = new Size(0, 17);
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.gbOrientation);
            this.pnlSettings.Controls.Add(this.panelButtons);
            this.pnlSettings.Controls.Add(this.gbDrawingSettings);
            this.pnlSettings.Controls.Add(this.btnPageLayout);
            this.pnlSettings.Controls.Add(this.gbShift);
            this.pnlSettings.Controls.Add(this.btnPrintPreferences);
            this.pnlSettings.Controls.Add(this.cbPrinter);
            this.pnlSettings.Controls.Add(this.lbPrinter);
            this.pnlSettings.Dock = DockStyle.Right;
            this.pnlSettings.Location = new Point(592, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(200, 549);
            this.pnlSettings.TabIndex = 1;
            // 
            // gbOrientation
            // 
            this.gbOrientation.Controls.Add(this.rbLandscape);
            this.gbOrientation.Controls.Add(this.rbPortrait);
            this.gbOrientation.Location = new Point(12, 87);
            this.gbOrientation.Name = "gbOrientation";
            this.gbOrientation.Size = new Size(176, 68);
            this.gbOrientation.TabIndex = 11;
            this.gbOrientation.TabStop = false;
            this.gbOrientation.Text = "Orientation";
            // 
            // rbLandscape
            // 
            this.rbLandscape.AutoSize = true;
            this.rbLandscape.Location = new Point(12, 43);
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.Size = new Size(78, 17);
            this.rbLandscape.TabIndex = 5;
            this.rbLandscape.Text = "Landscape";
            this.rbLandscape.UseVisualStyleBackColor = true;
            this.rbLandscape.CheckedChanged += new EventHandler(this.rbLandscape_CheckedChanged);
            // 
            // rbPortrait
            // 
            this.rbPortrait.AutoSize = true;
            this.rbPortrait.Checked = true;
            this.rbPortrait.Location = new Point(12, 20);
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.Size = new Size(58, 17);
            this.rbPortrait.TabIndex = 4;
            this.rbPortrait.TabStop = true;
            this.rbPortrait.Text = "Portrait";
            this.rbPortrait.UseVisualStyleBackColor = true;
            this.rbPortrait.CheckedChanged += new EventHandler(this.rbPortrait_CheckedChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnBack);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnPrint);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Location = new Point(0, 426);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(200, 123);
            this.panelButtons.TabIndex = 10;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = DialogResult.OK;
            this.btnBack.Location = new Point(103, 9);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(85, 23);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.DialogResult = DialogResult.OK;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new Point(103, 36);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(85, 23);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(103, 63);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(85, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(103, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbDrawingSettings
            // 
            this.gbDrawingSettings.Controls.Add(this.textBox1);
            this.gbDrawingSettings.Controls.Add(this.dltbSymbolScalePercent);
            this.gbDrawingSettings.Controls.Add(this.dltbDrawingScale);
            this.gbDrawingSettings.Controls.Add(this.lbColours);
            this.gbDrawingSettings.Controls.Add(this.cbColours);
            this.gbDrawingSettings.Controls.Add(this.label10);
            this.gbDrawingSettings.Controls.Add(this.lbSymbolAndTextScale);
            this.gbDrawingSettings.Controls.Add(this.label8);
            this.gbDrawingSettings.Controls.Add(this.numUDColumn);
            this.gbDrawingSettings.Controls.Add(this.numUDRow);
            this.gbDrawingSettings.Controls.Add(this.lbPages);
            this.gbDrawingSettings.Controls.Add(this.label4);
            this.gbDrawingSettings.Controls.Add(this.lbDrawingScale);
            this.gbDrawingSettings.ForeColor = Color.Black;
            this.gbDrawingSettings.Location = new Point(12, 300);
            this.gbDrawingSettings.Name = "gbDrawingSettings";
            this.gbDrawingSettings.Padding = new Padding(0);
            this.gbDrawingSettings.Size = new Size(176, 120);
            this.gbDrawingSettings.TabIndex = 7;
            this.gbDrawingSettings.TabStop = false;
            this.gbDrawingSettings.Text = "Drawing Settings";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(87, 26);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.RightToLeft = RightToLeft.Yes;
            this.textBox1.Size = new Size(33, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "1";
            // 
            // dltbSymbolScalePercent
            // 
            this.dltbSymbolScalePercent.DefaultValue = 0D;
            this.dltbSymbolScalePercent.DoubleValue = 0D;
            this.dltbSymbolScalePercent.IntValue = 0;
            this.dltbSymbolScalePercent.Location = new Point(87, 86);
            this.dltbSymbolScalePercent.MaxValue = double.MaxValue;
            this.dltbSymbolScalePercent.MinValue = 0D;
            this.dltbSymbolScalePercent.Name = "dltbSymbolScalePercent";
            this.dltbSymbolScalePercent.OnlyInteger = false;
            this.dltbSymbolScalePercent.Size = new Size(33, 20);
            this.dltbSymbolScalePercent.TabIndex = 15;
            this.dltbSymbolScalePercent.Text = "100";
            this.dltbSymbolScalePercent.TextAlign = HorizontalAlignment.Right;
            this.dltbSymbolScalePercent.Timeout = 1000;
            // 
            // dltbDrawingScale
            // 
            this.dltbDrawingScale.DefaultValue = 0D;
            this.dltbDrawingScale.DoubleValue = 0D;
            this.dltbDrawingScale.IntValue = 0;
            this.dltbDrawingScale.Location = new Point(135, 26);
            this.dltbDrawingScale.MaxValue = double.MaxValue;
            this.dltbDrawingScale.MinValue = 0D;
            this.dltbDrawingScale.Name = "dltbDrawingScale";
            this.dltbDrawingScale.OnlyInteger = false;
            this.dltbDrawingScale.Size = new Size(33, 20);
            this.dltbDrawingScale.TabIndex = 14;
            this.dltbDrawingScale.Text = "30";
            this.dltbDrawingScale.TextAlign = HorizontalAlignment.Right;
            this.dltbDrawingScale.Timeout = 1000;
            // 
            // lbColours
            // 
            this.lbColours.AutoSize = true;
            this.lbColours.Location = new Point(3, 162);
            this.lbColours.Name = "lbColours";
            this.lbColours.Size = new Size(45, 13);
            this.lbColours.TabIndex = 13;
            this.lbColours.Text = "Colours:";
            this.lbColours.Visible = false;
            // 
            // cbColours
            // 
            this.cbColours.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbColours.FormattingEnabled = true;
            this.cbColours.Location = new Point(17, 184);
            this.cbColours.Name = "cbColours";
            this.cbColours.Size = new Size(147, 21);
            this.cbColours.TabIndex = 12;
            this.cbColours.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(122, 89);
            this.label10.Margin = new Padding(1, 0, 1, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(15, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "%";
            // 
            // lbSymbolAndTextScale
            // 
            this.lbSymbolAndTextScale.AutoSize = true;
            this.lbSymbolAndTextScale.Location = new Point(8, 89);
            this.lbSymbolAndTextScale.Name = "lbSymbolAndTextScale";
            this.lbSymbolAndTextScale.Size = new Size(59, 13);
            this.lbSymbolAndTextScale.TabIndex = 10;
            this.lbSymbolAndTextScale.Text = "Text scale:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(122, 58);
            this.label8.Margin = new Padding(1, 0, 1, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(12, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "x";
            // 
            // numUDColumn
            // 
            this.numUDColumn.Location = new Point(135, 56);
            this.numUDColumn.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numUDColumn.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDColumn.Name = "numUDColumn";
            this.numUDColumn.Size = new Size(33, 20);
            this.numUDColumn.TabIndex = 6;
            this.numUDColumn.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDColumn.ValueChanged += new EventHandler(this.numUDColumn_ValueChanged);
            // 
            // numUDRow
            // 
            this.numUDRow.Location = new Point(87, 56);
            this.numUDRow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numUDRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDRow.Name = "numUDRow";
            this.numUDRow.Size = new Size(33, 20);
            this.numUDRow.TabIndex = 5;
            this.numUDRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDRow.ValueChanged += new EventHandler(this.numUDRow_ValueChanged);
            // 
            // lbPages
            // 
            this.lbPages.AutoSize = true;
            this.lbPages.Location = new Point(8, 59);
            this.lbPages.Name = "lbPages";
            this.lbPages.Size = new Size(37, 13);
            this.lbPages.TabIndex = 4;
            this.lbPages.Text = "Pages";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(122, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(10, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = ":";
            // 
            // lbDrawingScale
            // 
            this.lbDrawingScale.AutoSize = true;
            this.lbDrawingScale.Location = new Point(8, 29);
            this.lbDrawingScale.Name = "lbDrawingScale";
            this.lbDrawingScale.Size = new Size(74, 13);
            this.lbDrawingScale.TabIndex = 2;
            this.lbDrawingScale.Text = "Drawing scale";
            // 
            // btnPageLayout
            // 
            this.btnPageLayout.Location = new Point(12, 271);
            this.btnPageLayout.Name = "btnPageLayout";
            this.btnPageLayout.Size = new Size(176, 23);
            this.btnPageLayout.TabIndex = 6;
            this.btnPageLayout.Text = "Page Layout...";
            this.btnPageLayout.UseVisualStyleBackColor = true;
            this.btnPageLayout.Click += new EventHandler(this.btnPageLayout_Click);
            // 
            // gbShift
            // 
            this.gbShift.Controls.Add(this.btnCenter);
            this.gbShift.Controls.Add(this.numUDVertical);
            this.gbShift.Controls.Add(this.numUDHorizontal);
            this.gbShift.Controls.Add(this.lbVerticalShift);
            this.gbShift.Controls.Add(this.lbHorizontalShift);
            this.gbShift.ForeColor = Color.Black;
            this.gbShift.Location = new Point(12, 161);
            this.gbShift.Name = "gbShift";
            this.gbShift.Padding = new Padding(0);
            this.gbShift.Size = new Size(176, 104);
            this.gbShift.TabIndex = 3;
            this.gbShift.TabStop = false;
            this.gbShift.Text = "Shift Paper Grid";
            // 
            // btnCenter
            // 
            this.btnCenter.Enabled = false;
            this.btnCenter.Location = new Point(104, 68);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new Size(64, 23);
            this.btnCenter.TabIndex = 19;
            this.btnCenter.Text = "Center";
            this.btnCenter.UseVisualStyleBackColor = true;
            this.btnCenter.Click += new EventHandler(this.btnCenter_Click);
            // 
            // numUDVertical
            // 
            this.numUDVertical.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numUDVertical.Location = new Point(104, 42);
            this.numUDVertical.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numUDVertical.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numUDVertical.Name = "numUDVertical";
            this.numUDVertical.Size = new Size(64, 20);
            this.numUDVertical.TabIndex = 18;
            this.numUDVertical.ValueChanged += new EventHandler(this.numUDVertical_ValueChanged);
            // 
            // numUDHorizontal
            // 
            this.numUDHorizontal.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numUDHorizontal.Location = new Point(104, 19);
            this.numUDHorizontal.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numUDHorizontal.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numUDHorizontal.Name = "numUDHorizontal";
            this.numUDHorizontal.Size = new Size(64, 20);
            this.numUDHorizontal.TabIndex = 11;
            this.numUDHorizontal.ValueChanged += new EventHandler(this.numUDHorizontal_ValueChanged);
            // 
            // lbVerticalShift
            // 
            this.lbVerticalShift.AutoSize = true;
            this.lbVerticalShift.Location = new Point(9, 44);
            this.lbVerticalShift.Name = "lbVerticalShift";
            this.lbVerticalShift.Size = new Size(45, 13);
            this.lbVerticalShift.TabIndex = 3;
            this.lbVerticalShift.Text = "Vertical:";
            // 
            // lbHorizontalShift
            // 
            this.lbHorizontalShift.AutoSize = true;
            this.lbHorizontalShift.Location = new Point(9, 21);
            this.lbHorizontalShift.Name = "lbHorizontalShift";
            this.lbHorizontalShift.Size = new Size(57, 13);
            this.lbHorizontalShift.TabIndex = 2;
            this.lbHorizontalShift.Text = "Horizontal:";
            // 
            // btnPrintPreferences
            // 
            this.btnPrintPreferences.Location = new Point(12, 57);
            this.btnPrintPreferences.Name = "btnPrintPreferences";
            this.btnPrintPreferences.Size = new Size(176, 23);
            this.btnPrintPreferences.TabIndex = 2;
            this.btnPrintPreferences.Text = "Printing Preferences...";
            this.btnPrintPreferences.UseVisualStyleBackColor = true;
            this.btnPrintPreferences.Click += new EventHandler(this.btnPrintPreferences_Click);
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrinter.FormattingEnabled = true;
            this.cbPrinter.Location = new Point(12, 28);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new Size(176, 21);
            this.cbPrinter.TabIndex = 1;
            this.cbPrinter.SelectedIndexChanged += new EventHandler(this.cbPrinter_SelectedIndexChanged);
            // 
            // lbPrinter
            // 
            this.lbPrinter.AutoSize = true;
            this.lbPrinter.Location = new Point(9, 10);
            this.lbPrinter.Name = "lbPrinter";
            this.lbPrinter.Size = new Size(37, 13);
            this.lbPrinter.TabIndex = 0;
            this.lbPrinter.Text = "Printer";
            // 
            // pnlControl
            // 
            this.pnlControl.BorderStyle = BorderStyle.Fixed3D;
            this.pnlControl.Dock = DockStyle.Fill;
            this.pnlControl.Location = new Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new Size(592, 549);
            this.pnlControl.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 571);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.statusStrip1);
            this.MinimumSize = new Size(800, 600);
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Printer Spooler";
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new EventHandler(this.MainForm_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.gbOrientation.ResumeLayout(false);
            this.gbOrientation.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.gbDrawingSettings.ResumeLayout(false);
            this.gbDrawingSettings.PerformLayout();
            ((ISupportInitialize)(this.numUDColumn)).EndInit();
            ((ISupportInitialize)(this.numUDRow)).EndInit();
            this.gbShift.ResumeLayout(false);
            this.gbShift.PerformLayout();
            ((ISupportInitialize)(this.numUDVertical)).EndInit();
            ((ISupportInitialize)(this.numUDHorizontal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
