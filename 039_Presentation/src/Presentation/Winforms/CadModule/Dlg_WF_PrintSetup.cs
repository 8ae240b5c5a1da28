/*
 * Dialog that shows a printer's paper size and margins, passed in as hundredths of a millimetre
 * (HIMETRIC), and lets the user choose custom or printer margins, a frame, colour and a print
 * scale, showing every length in millimetres or inches. The constructor stores the values and
 * applies translated texts. It then selects the unit, the margin mode and the checkboxes, and
 * those changes fire handlers that end in UpdatePrintableArea. UpdatePrintableArea subtracts the
 * active margins, plus 6 mm when a frame is chosen, from the paper size. It shows the resulting
 * area and fits the drawing's width and height into it to get the scale put in the scale box. The
 * public getters read the user's choices back from the controls, with margins converted to
 * HIMETRIC and the scale taken relative to the frameless fit.
 */
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Presentation.Winforms.CadModule
{
    public class Dlg_WF_PrintSetup : Form
    {
        /// <summary>
        /// Default texts that TranslateMessages replaces; they are prefixes for the label texts
        /// built later.
        /// </summary>
        private string _txtPrintableArea = "Printable area:";
        private string _txtPrinter = "Printer:";
        private string _txtLeftMargin = "Left margin:";
        private string _txtRightMargin = "Right margin:";
        private string _txtTopMargin = "Top margin:";
        private string _txtBottomMargin = "Bottom margin:";
        private string _txtOrientation = "Page orientation:";
        private string _txtLandscape = "landscape";
        private string _txtPortrait = "portrait";
        private string _txtPaperSize = "Paper size:";

        /// <summary>
        /// Formats a HIMETRIC length in the current unit with a leading space: one decimal for
        /// millimetres, three for inches, e.g. 21000 gives " 210.0" and 2540 gives " 1.000".
        /// </summary>
        private string HIMETRICtoUnitString(int value)
        {
            string result = "";
            if (_useMillimetersUnit)
            {
                result = " " + HIMETRICtoUnit(value).ToString("N1");
            }
            else
            {
                result = " " + HIMETRICtoUnit(value).ToString("N3");
            }
            // The N format follows the current culture, so commas are turned into periods to show
            // a period as the decimal separator.
            return result.Replace(",", ".");
        }

        private double HIMETRICtoUnit(int value)
        {
            // 100 HIMETRIC per millimetre and 2540 per inch (25.4 mm × 100).
            if (_useMillimetersUnit)
            {
                return value / 100.0;
            }
            else
            {
                return value / 2540.0;
            }
        }

        /// <summary>
        /// Devuelve la escala necesaria para ajustar el dibujo al área imprimible indicada.
        /// </summary>
        private double UpdateScaleValue(int printableWidth_HIMETRIC, int printableHeight_HIMETRIC, double drawingWidth, double drawingHeight)
        {
            // Both sizes are first rounded to whole millimetres by HIMETRICtoMM, so the ratios are
            // millimetres of paper per drawing unit.
            double tmpScaleX = HIMETRICtoMM(printableWidth_HIMETRIC) / drawingWidth;
            double tmpScaleY = HIMETRICtoMM(printableHeight_HIMETRIC) / drawingHeight;

            // The smaller ratio is kept so the drawing fits on both axes, e.g. an area of 190 x
            // 277 mm and a drawing of 380 x 277 give 0.5 and 1.0, so the result is 0.5.
            if (tmpScaleX >= tmpScaleY)
                return tmpScaleY;
            else
                return tmpScaleX;
        }

        /// <summary>
        /// Recomputes the printable area and both fit scales from the margin mode, the margins, the
        /// frame checkbox and the drawing size, then updates the area label and the scale box.
        /// </summary>
        private void UpdatePrintableArea()
        {
            int tmpPrintableWidth_HIMETRIC = 0;
            int tmpPrintableHeight_HIMETRIC = 0;

            if (UseCustomMargin())
            {
                // Custom margins come from the numeric controls as doubles, and the whole
                // difference is truncated to an int.
                tmpPrintableWidth_HIMETRIC = (int)(_paperWidth_HIMETRIC - GetLeftMargin_HIMETRIC() - GetRightMargin_HIMETRIC());
                tmpPrintableHeight_HIMETRIC = (int)(_paperHeight_HIMETRIC - GetTopMargin_HIMETRIC() - GetBottomMargin_HIMETRIC());
            }
            else
            {
                tmpPrintableWidth_HIMETRIC = _paperWidth_HIMETRIC - _printerLeftMargin_HIMETRIC - _printerRightMargin_HIMETRIC;
                tmpPrintableHeight_HIMETRIC = _paperHeight_HIMETRIC - _printerTopMargin_HIMETRIC - _printerBottomMargin_HIMETRIC;
            }


            // The frameless scale is taken before the frame allowance is subtracted; GetScale
            // divides by it when the frame is on.
            _drawingScaleWithoutFrame = UpdateScaleValue(tmpPrintableWidth_HIMETRIC, tmpPrintableHeight_HIMETRIC,
                                         this._drawingWidth, this._drawingHeight);

            if (cbFrame.Checked)
            {
                // 600 HIMETRIC (6 mm) is removed from each dimension, e.g. a width of 19000
                // becomes 18400 and is shown as 184.0 mm.
                tmpPrintableWidth_HIMETRIC = tmpPrintableWidth_HIMETRIC - 60 * 10;
                tmpPrintableHeight_HIMETRIC = tmpPrintableHeight_HIMETRIC - 60 * 10;
            }
            lPrintableArea.Text = _txtPrintableArea + " " + HIMETRICtoUnitString(tmpPrintableWidth_HIMETRIC) + " x " + HIMETRICtoUnitString(tmpPrintableHeight_HIMETRIC);


            _drawingScale = UpdateScaleValue(tmpPrintableWidth_HIMETRIC, tmpPrintableHeight_HIMETRIC,
                                             this._drawingWidth, this._drawingHeight);

            // Any scale the user typed is overwritten each time the area is recalculated.
            dtbScale.Value = _drawingScale;
        }

        /// <summary>
        /// Sets control texts by control and id from the dictionary passed in; the OK button gets
        /// text id 31 when printing directly and 33 otherwise.
        /// </summary>
        private void TranslateComponents(H_Translate translate, bool printDirectly)
        {
            // An exception at any step is swallowed, so that control and all later ones keep their
            // designer texts.
            try
            {
                this.lMeasureUnit.Text = translate.Get(this.lMeasureUnit, 2);
                this.gPrinter.Text = translate.Get(this.gPrinter, 5);
                this.gOptions.Text = translate.Get(this.gOptions, 20);
                this.lCustomLeftMargin.Text = translate.Get(this.lCustomLeftMargin, 23);
                this.lCustomRightMargin.Text = translate.Get(this.lCustomRightMargin, 24);
                this.lCustomTopMargin.Text = translate.Get(this.lCustomTopMargin, 25);
                this.lCustomBottomMargin.Text = translate.Get(this.lCustomBottomMargin, 26);
                this.cbFrame.Text = translate.Get(this.cbFrame, 28);
                this.cbColor.Text = translate.Get(this.cbColor, 29);
                this.lScale.Text = translate.Get(this.lScale, 30);

                if (printDirectly)
                    this.bOk.Text = translate.Get(this.bOk, 31);
                else
                    this.bOk.Text = translate.Get(this.bOk, 33);

                this.bCancel.Text = translate.Get(this.bCancel, 32);
            }
            catch { }
        }

        /// <summary>
        /// Replaces the window title, the combo box items and the _txt prefixes with entries from a
        /// new translator built for the code, each with an English fallback.
        /// </summary>
        private void TranslateMessages(string code)
        {
            try
            {
                var translate = new H_Translate(code);
                this.Text = translate.Get(1, "Print drawing");
                // Item positions must stay as they are: index 0 is read as millimetres and index 1
                // as inches by cbUnits_SelectedIndexChanged and SetMillimetersUnits.
                this.cbUnits.Items[1] = translate.Get(3, "Inches");
                this.cbUnits.Items[0] = translate.Get(4, "Millimeters");
                _txtPrinter = translate.Get(6, "Printer:");
                _txtLeftMargin = translate.Get(7, "Left margin:");
                _txtRightMargin = translate.Get(8, "Right margin:");
                _txtTopMargin = translate.Get(9, "Top margin:");
                _txtBottomMargin = translate.Get(10, "Bottom margin:");
                _txtOrientation = translate.Get(11, "Page orientation:");
                _txtLandscape = translate.Get(12, "landscape");
                _txtPortrait = translate.Get(13, "portrait");
                _txtPaperSize = translate.Get(14, "Paper size:");
                // Index 0 means custom margins and index 1 means maximum area, as UseCustomMargin
                // expects.
                cbMargin.Items[0] = translate.Get(21, "Use custom margin");
                cbMargin.Items[1] = translate.Get(22, "Maximum available area");
                _txtPrintableArea = translate.Get(27, "Printable area:");
            }
            catch { }
        }

        /// <summary>
        /// Convierte valor de centésimas de milímetro a milímetros con redondeo
        /// </summary>
        private int HIMETRICtoMM(double value)
        {
            // Math.Round uses banker's rounding by default, so 18450 gives 184.5 and rounds to
            // 184, while 18550 gives 186.
            return Convert.ToInt32(Math.Round((value) / 100.0));
        }

        /// <summary>
        /// True when lengths are shown and entered in millimetres, false for inches; the numeric
        /// controls are read in this unit.
        /// </summary>
        private bool _useMillimetersUnit;

        /// <summary>
        /// Fit scale for the area left after the frame allowance; it equals the frameless scale
        /// when the frame is off.
        /// </summary>
        private double _drawingScale;

        private double _drawingScaleWithoutFrame;

        /// <summary>
        /// Paper size and printer margins in HIMETRIC as given to the constructor; they are only
        /// shown and used for the maximum-area mode.
        /// </summary>
        private int _paperWidth_HIMETRIC;

        private int _paperHeight_HIMETRIC;

        private int _printerLeftMargin_HIMETRIC;

        private int _printerTopMargin_HIMETRIC;

        private int _printerRightMargin_HIMETRIC;

        private int _printerBottomMargin_HIMETRIC;

        /// <summary>
        /// Custom margins in HIMETRIC, used to fill the numeric controls; they are refreshed from
        /// the controls when the unit changes.
        /// </summary>
        private int _leftCustomMargin_HIMETRIC;

        private int _topCustomMargin_HIMETRIC;

        private int _rightCustomMargin_HIMETRIC;

        private int _bottomCustomMargin_HIMETRIC;

        /// <summary>
        /// Drawing size, divided into the printable size in millimetres to get the scales.
        /// </summary>
        private double _drawingWidth;

        private double _drawingHeight;

        /// <summary>
        /// True while the constructor runs, so the unit change it triggers does not copy the
        /// numeric controls' initial values over the custom margins passed in.
        /// </summary>
        private bool _lockEvent;

        /// <summary>
        /// Translator used for control texts, created from DictionaryCode.
        /// </summary>
        private H_Translate _translate;

        private string DictionaryCode = "PRINTSETUP";

        /// <summary>
        /// Setting SelectedIndex fires cbUnits_SelectedIndexChanged when the index changes, and
        /// that handler sets the flag again and refreshes the controls.
        /// </summary>
        private void SetMillimetersUnits(bool useMillimeters)
        {
            _useMillimetersUnit = useMillimeters;
            if (useMillimeters)
            {
                cbUnits.SelectedIndex = 0;
            }
            else
            {
                cbUnits.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Actualiza controles de la ventana con los valores contenidos en los atributos de la Clase
        /// </summary>
        private void UpdateControlValues()
        {
            lLeftMargin.Text = _txtLeftMargin + HIMETRICtoUnitString(_printerLeftMargin_HIMETRIC);
            lRightMargin.Text = _txtRightMargin + HIMETRICtoUnitString(_printerRightMargin_HIMETRIC);
            lTopMargin.Text = _txtTopMargin + HIMETRICtoUnitString(_printerTopMargin_HIMETRIC);
            lBottomMargin.Text = _txtBottomMargin + HIMETRICtoUnitString(_printerBottomMargin_HIMETRIC);

            // 76.2 mm is 3 inches, the largest margin the numeric controls accept.
            decimal maximumMarginValue = new decimal(762, 0, 0, false, 1);
            decimal increment;
            increment = 0;
            int decimalPlaces = 3;
            if (_useMillimetersUnit)
            {
                increment = 1;
                maximumMarginValue = new Decimal(762, 0, 0, false, 1);
                decimalPlaces = 1;
            }
            else
            {
                // In inches the step is 0.1 with three decimals; in millimetres the step is 1 with
                // one decimal.
                increment = new Decimal(1, 0, 0, false, 1);
                maximumMarginValue = new Decimal(3);
                decimalPlaces = 3;
            }

            nLeftMargin.Increment = increment;
            nRightMargin.Increment = increment;
            nTopMargin.Increment = increment;
            nBottomMargin.Increment = increment;

            nLeftMargin.Maximum = maximumMarginValue;
            nRightMargin.Maximum = maximumMarginValue;
            nTopMargin.Maximum = maximumMarginValue;
            nBottomMargin.Maximum = maximumMarginValue;

            nLeftMargin.DecimalPlaces = decimalPlaces;
            nRightMargin.DecimalPlaces = decimalPlaces;
            nTopMargin.DecimalPlaces = decimalPlaces;
            nBottomMargin.DecimalPlaces = decimalPlaces;

            // Values come from the stored custom margins, not from what the controls held before,
            // so unit changes rely on the handler saving them first.
            SetMaringsValues(_leftCustomMargin_HIMETRIC, _rightCustomMargin_HIMETRIC, _topCustomMargin_HIMETRIC, _bottomCustomMargin_HIMETRIC, maximumMarginValue);

            lPaper.Text = _txtPaperSize + HIMETRICtoUnitString(_paperWidth_HIMETRIC) + " x" + HIMETRICtoUnitString(_paperHeight_HIMETRIC);
        }

        /// <summary>
        /// Loads the four margin controls from HIMETRIC values in the current unit; a value at or
        /// above the maximum is replaced by a default of 6 mm, or 0.236 in (about 6 mm).
        /// </summary>
        private void SetMaringsValues(int leftMargin, int rightMargin, int topMargin, int bottomMargin, decimal maxValue)
        {
            decimal defaultValue = 6;
            if (!_useMillimetersUnit)
            {
                defaultValue = new Decimal(236, 0, 0, false, 3);
            }

            // Example in millimetres: 8000 HIMETRIC is 80 mm, which is at least 76.2, so 6 is
            // shown; 1000 HIMETRIC shows 10.0.
            if ((decimal)HIMETRICtoUnit(leftMargin) >= maxValue)
                nLeftMargin.Value = defaultValue;
            else
                nLeftMargin.Value = (decimal)HIMETRICtoUnit(leftMargin);

            if ((decimal)HIMETRICtoUnit(rightMargin) >= maxValue)
                nRightMargin.Value = defaultValue;
            else
                nRightMargin.Value = (decimal)HIMETRICtoUnit(rightMargin);

            if ((decimal)HIMETRICtoUnit(topMargin) >= maxValue)
                nTopMargin.Value = defaultValue;
            else
                nTopMargin.Value = (decimal)HIMETRICtoUnit(topMargin);

            if ((decimal)HIMETRICtoUnit(bottomMargin) >= maxValue)
                nBottomMargin.Value = defaultValue;
            else
                nBottomMargin.Value = (decimal)HIMETRICtoUnit(bottomMargin);
        }

        /// <summary>
        /// Margin and paper arguments are in HIMETRIC; the order of the steps below matters because
        /// setting control values fires handlers that read the fields.
        /// </summary>
        public Dlg_WF_PrintSetup(string printerName, int leftMargin, int rightMargin, int topMargin, int bottomMargin,
                    int leftCustomMargin, int rightCustomtMargin, int topCustomMargin, int bottomCustomMargin, int paperWidth, int paperHeight,
                    bool landscapeOriented, bool useCustomMargin, bool frame, bool color, double drawingWidth,
                    double drawingHeight, bool useMillimetersUnit, bool printDirectly, bool colorPossible)
        {
            InitializeComponent();
            base.Icon = HN_Utils.GetBrandIcon();

            this._lockEvent = true;

            // Same maximum as UpdateControlValues uses for the chosen unit: 76.2 mm or 3 in.
            decimal maximumMarginValue = new decimal(762, 0, 0, false, 1);

            if (!useMillimetersUnit)
            {
                maximumMarginValue = new Decimal(3);
            }


            _translate = new H_Translate(DictionaryCode);
            TranslationControlEvents.AddMouseTranslationEvent(this);

            // Texts are translated before any label is built from the _txt prefixes.
            TranslateComponents(this._translate, printDirectly);
            TranslateMessages(DictionaryCode);

            this._paperHeight_HIMETRIC = paperHeight;
            this._paperWidth_HIMETRIC = paperWidth;
            this._printerLeftMargin_HIMETRIC = leftMargin;
            this._printerTopMargin_HIMETRIC = topMargin;
            this._printerRightMargin_HIMETRIC = rightMargin;
            this._printerBottomMargin_HIMETRIC = bottomMargin;
            this._leftCustomMargin_HIMETRIC = leftCustomMargin;
            this._topCustomMargin_HIMETRIC = topCustomMargin;
            this._rightCustomMargin_HIMETRIC = rightCustomtMargin;
            this._bottomCustomMargin_HIMETRIC = bottomCustomMargin;

            this.lPrinter.Text = this._txtPrinter + " " + printerName;

            // This fires the unit handler while _lockEvent is set, so the custom margin fields
            // assigned above are kept.
            SetMillimetersUnits(useMillimetersUnit);

            UpdateControlValues();

            // The drawing size is set before the margin mode is selected, because that selection
            // runs UpdatePrintableArea.
            this._drawingHeight = drawingHeight;
            this._drawingWidth = drawingWidth;

            this.lOrientation.Text = this._txtOrientation + " " + (landscapeOriented ? this._txtLandscape : this._txtPortrait);

            // Index 0 selects custom margins and enables their controls through
            // cbMargin_SelectedIndexChanged.
            if (useCustomMargin)
                this.cbMargin.SelectedIndex = 0;
            else
                this.cbMargin.SelectedIndex = 1;

            this.cbColor.Checked = color;
            this.cbFrame.Checked = frame;

            SetMaringsValues(leftCustomMargin, rightCustomtMargin, topCustomMargin, bottomCustomMargin, maximumMarginValue);

            // Placeholder that UpdatePrintableArea replaces below.
            this.dtbScale.Value = 1.0;

            // The scale box and its label are shown only when printing directly.
            if (printDirectly)
            {
                this.lScale.Visible = true;
                this.dtbScale.Visible = true;
            }
            else
            {
                this.lScale.Visible = false;
                this.dtbScale.Visible = false;
            }

            if (colorPossible)
            {
                cbColor.Visible = true;
            }
            else
            {
                cbColor.Visible = false;
            }

            // Final recalculation once every field and control holds its initial value.
            UpdatePrintableArea();

            this._lockEvent = false;
        }

        /// <summary>
        /// Devuelve el valor de la medida izquierda en centésimas de milímetro.
        /// </summary>
        public double GetLeftMargin_HIMETRIC()
        {
            // No rounding is applied, e.g. 0.236 in gives 599.44; the other three getters convert
            // the same way.
            if (_useMillimetersUnit)
                return (double)this.nLeftMargin.Value * 100;
            else
                return (double)this.nLeftMargin.Value * 2540.0;

        }

        /// <summary>
        /// Devuelve el valor de la medida derecha en centésimas de milímetro.
        /// </summary>
        public double GetRightMargin_HIMETRIC()
        {
            if (_useMillimetersUnit)
                return (double)this.nRightMargin.Value * 100;
            else
                return (double)this.nRightMargin.Value * 2540.0;

        }

        /// <summary>
        /// Devuelve el valor de la medida superior en centésimas de milímetro.
        /// </summary>
        public double GetTopMargin_HIMETRIC()
        {
            if (_useMillimetersUnit)
                return (double)this.nTopMargin.Value * 100;
            else
                return (double)this.nTopMargin.Value * 2540.0;
        }

        /// <summary>
        /// Devuelve el valor de la medida inferior en centésimas de milímetro.
        /// </summary>
        public double GetBottomMargin_HIMETRIC()
        {
            if (_useMillimetersUnit)
                return (double)this.nBottomMargin.Value * 100;
            else
                return (double)this.nBottomMargin.Value * 2540.0;
        }

        /// <summary>
        /// Devuelve si se deben usar las medidas personalizadas.
        /// </summary>
        public bool UseCustomMargin()
        {
            // Returns false while nothing is selected (index -1), so the printer margins are used
            // then.
            return this.cbMargin.SelectedIndex == 0;
        }

        /// <summary>
        /// Devuelve si se debe o no imprimir en color.
        /// </summary>
        public bool UseColor()
        {
            return this.cbColor.Checked;
        }

        /// <summary>
        /// Devuelve si se debe o no se debe imprimir con marco.
        /// </summary>
        public bool PrintFrame()
        {
            return this.cbFrame.Checked;
        }

        /// <summary>
        /// Enables the custom margin labels and inputs only for custom mode, then recomputes the
        /// area, since the mode decides which margins are subtracted.
        /// </summary>
        private void cbMargin_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool tmpEnableControls = (cbMargin.SelectedIndex == 0);

            this.lCustomLeftMargin.Enabled = tmpEnableControls;
            this.lCustomTopMargin.Enabled = tmpEnableControls;
            this.lCustomRightMargin.Enabled = tmpEnableControls;
            this.lCustomBottomMargin.Enabled = tmpEnableControls;

            this.nLeftMargin.Enabled = tmpEnableControls;
            this.nTopMargin.Enabled = tmpEnableControls;
            this.nRightMargin.Enabled = tmpEnableControls;
            this.nBottomMargin.Enabled = tmpEnableControls;

            UpdatePrintableArea();
        }

        /// <summary>
        /// Converts a control value in the current unit to HIMETRIC, cutting off the fraction
        /// toward zero, e.g. 0.236 in is 599.44 and becomes 599.
        /// </summary>
        private int UnitToHIMETRIC(decimal value)
        {
            if (_useMillimetersUnit)
            {
                return (int)((double)value * 100);
            }
            else
            {
                return (int)((double)value * 2540.0);
            }
        }

        /// <summary>
        /// Shared ValueChanged handler of all four margin controls; any edit recomputes the area
        /// and the scale.
        /// </summary>
        private void nLeftMargin_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            UpdatePrintableArea();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {

        }

        private void gOptions_Enter(object sender, EventArgs e)
        {

        }

        private void gPrinter_Enter(object sender, EventArgs e)
        {

        }

        private void cbUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored margins are saved using the old unit, because the flag is changed only after
            // this step.
            if (!this._lockEvent)
            {
                this._leftCustomMargin_HIMETRIC = this.UnitToHIMETRIC(nLeftMargin.Value);
                this._topCustomMargin_HIMETRIC = this.UnitToHIMETRIC(nTopMargin.Value);
                this._rightCustomMargin_HIMETRIC = this.UnitToHIMETRIC(nRightMargin.Value);
                this._bottomCustomMargin_HIMETRIC = this.UnitToHIMETRIC(nBottomMargin.Value);
            }

            if (cbUnits.SelectedIndex == 0)
                _useMillimetersUnit = true;
            else
                _useMillimetersUnit = false;

            // Rebuilds the labels, limits and margin values in the new unit from the stored
            // HIMETRIC margins.
            UpdateControlValues();
        }

        /// <summary>
        /// Returns the scale box value relative to the fit of the frameless area. For example, with
        /// a frameless scale of 0.5 and a framed one of about 0.484, an unchanged box gives about
        /// 0.968. With the frame off, an unchanged box gives 1.
        /// </summary>
        public double GetScale()
        {
            double factor = 1;

            if (cbFrame.Checked)
                factor = 1 / this._drawingScaleWithoutFrame;
            else
                factor = 1 / this._drawingScale;


            return dtbScale.Value * factor;

        }

        /// <summary>
        /// The frame allowance changes the printable area, so the area and scale are recomputed.
        /// </summary>
        private void cbFrame_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePrintableArea();
        }

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private IContainer components;
        private PrintPreviewDialog printPreviewDialog1;
        private Label lLeftMargin;
        private Label lBottomMargin;
        private GroupBox gPrinter;
        private Label lPrinter;
        private Label lOrientation;
        private Label lPaper;
        private Label lTopMargin;
        private Label lRightMargin;
        private GroupBox gOptions;
        private Button bOk;
        private Button bCancel;
        private CheckBox cbColor;
        private CheckBox cbFrame;
        private Label lCustomBottomMargin;
        private Label lCustomTopMargin;
        private Label lCustomRightMargin;
        private Label lCustomLeftMargin;
        /// <summary>
        /// Margin inputs in the current display unit; their limits and decimals are reset by
        /// UpdateControlValues.
        /// </summary>
        private NumericUpDown nBottomMargin;
        private NumericUpDown nTopMargin;
        private NumericUpDown nRightMargin;
        private NumericUpDown nLeftMargin;
        private Label lScale;
        private PictureBox pictureBox1;
        private ComboBox cbMargin;
        private Label lPrintableArea;
        private MelneRen.CcsDecimalTextBox dtbScale;
        /// <summary>
        /// Index 0 is millimetres and index 1 is inches.
        /// </summary>
        private ComboBox cbUnits;
        private Label lMeasureUnit;

        /// <summary>
        /// Releases the component container when disposing from code, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the margin, unit, frame and numeric handlers.
        /// The OK and Cancel buttons close the dialog through their DialogResult values and are set
        /// as the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Dlg_WF_PrintSetup));
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.lLeftMargin = new Label();
            this.lBottomMargin = new Label();
            this.gPrinter = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.lPrinter = new Label();
            this.lOrientation = new Label();
            this.lPaper = new Label();
            this.lTopMargin = new Label();
            this.lRightMargin = new Label();
            this.gOptions = new GroupBox();
            this.dtbScale = new MelneRen.CcsDecimalTextBox();
            this.lPrintableArea = new Label();
            this.cbMargin = new ComboBox();
            this.lScale = new Label();
            this.lCustomBottomMargin = new Label();
            this.lCustomTopMargin = new Label();
            this.lCustomRightMargin = new Label();
            this.lCustomLeftMargin = new Label();
            this.nBottomMargin = new NumericUpDown();
            this.nTopMargin = new NumericUpDown();
            this.nRightMargin = new NumericUpDown();
            this.nLeftMargin = new NumericUpDown();
            this.cbColor = new CheckBox();
            this.cbFrame = new CheckBox();
            this.bOk = new Button();
            this.bCancel = new Button();
            this.cbUnits = new ComboBox();
            this.lMeasureUnit = new Label();
            this.gPrinter.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gOptions.SuspendLayout();
            ((ISupportInitialize)(this.nBottomMargin)).BeginInit();
            ((ISupportInitialize)(this.nTopMargin)).BeginInit();
            ((ISupportInitialize)(this.nRightMargin)).BeginInit();
            ((ISupportInitialize)(this.nLeftMargin)).BeginInit();
            this.SuspendLayout();
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // lLeftMargin
            // 
            this.lLeftMargin.AutoSize = true;
            this.lLeftMargin.Location = new Point(17, 46);
            this.lLeftMargin.Name = "lLeftMargin";
            this.lLeftMargin.Size = new Size(45, 13);
            this.lLeftMargin.TabIndex = 1;
            this.lLeftMargin.Text = "Margin";
            // 
            // lBottomMargin
            // 
            this.lBottomMargin.AutoSize = true;
            this.lBottomMargin.Location = new Point(17, 90);
            this.lBottomMargin.Name = "lBottomMargin";
            this.lBottomMargin.Size = new Size(45, 13);
            this.lBottomMargin.TabIndex = 2;
            this.lBottomMargin.Text = "Margin";
            // 
            // gPrinter
            // 
            this.gPrinter.Controls.Add(this.pictureBox1);
            this.gPrinter.Controls.Add(this.lPrinter);
            this.gPrinter.Controls.Add(this.lOrientation);
            this.gPrinter.Controls.Add(this.lPaper);
            this.gPrinter.Controls.Add(this.lTopMargin);
            this.gPrinter.Controls.Add(this.lRightMargin);
            this.gPrinter.Controls.Add(this.lLeftMargin);
            this.gPrinter.Controls.Add(this.lBottomMargin);
            this.gPrinter.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.gPrinter.Location = new Point(18, 18);
            this.gPrinter.Name = "gPrinter";
            this.gPrinter.Size = new Size(250, 189);
            this.gPrinter.TabIndex = 3;
            this.gPrinter.TabStop = false;
            this.gPrinter.Text = "Printer settings";
            this.gPrinter.Enter += new EventHandler(this.gPrinter_Enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Presentation.Winforms.Properties.Resources.Print_Property_32;
            this.pictureBox1.InitialImage = Presentation.Winforms.Properties.Resources.Print_Property_32;
            this.pictureBox1.Location = new Point(209, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(35, 36);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // lPrinter
            // 
            this.lPrinter.AutoSize = true;
            this.lPrinter.Location = new Point(17, 24);
            this.lPrinter.Name = "lPrinter";
            this.lPrinter.Size = new Size(44, 13);
            this.lPrinter.TabIndex = 7;
            this.lPrinter.Text = "Printer";
            // 
            // lOrientation
            // 
            this.lOrientation.AutoSize = true;
            this.lOrientation.Location = new Point(17, 156);
            this.lOrientation.Name = "lOrientation";
            this.lOrientation.Size = new Size(69, 13);
            this.lOrientation.TabIndex = 6;
            this.lOrientation.Text = "Orientation";
            // 
            // lPaper
            // 
            this.lPaper.AutoSize = true;
            this.lPaper.Location = new Point(17, 134);
            this.lPaper.Name = "lPaper";
            this.lPaper.Size = new Size(40, 13);
            this.lPaper.TabIndex = 5;
            this.lPaper.Text = "Paper";
            // 
            // lTopMargin
            // 
            this.lTopMargin.AutoSize = true;
            this.lTopMargin.Location = new Point(17, 112);
            this.lTopMargin.Name = "lTopMargin";
            this.lTopMargin.Size = new Size(45, 13);
            this.lTopMargin.TabIndex = 4;
            this.lTopMargin.Text = "Margin";
            // 
            // lRightMargin
            // 
            this.lRightMargin.AutoSize = true;
            this.lRightMargin.Location = new Point(17, 68);
            this.lRightMargin.Name = "lRightMargin";
            this.lRightMargin.Size = new Size(45, 13);
            this.lRightMargin.TabIndex = 3;
            this.lRightMargin.Text = "Margin";
            // 
            // gOptions
            // 
            this.gOptions.Controls.Add(this.dtbScale);
            this.gOptions.Controls.Add(this.lPrintableArea);
            this.gOptions.Controls.Add(this.cbMargin);
            this.gOptions.Controls.Add(this.lScale);
            this.gOptions.Controls.Add(this.lCustomBottomMargin);
            this.gOptions.Controls.Add(this.lCustomTopMargin);
            this.gOptions.Controls.Add(this.lCustomRightMargin);
            this.gOptions.Controls.Add(this.lCustomLeftMargin);
            this.gOptions.Controls.Add(this.nBottomMargin);
            this.gOptions.Controls.Add(this.nTopMargin);
            this.gOptions.Controls.Add(this.nRightMargin);
            this.gOptions.Controls.Add(this.nLeftMargin);
            this.gOptions.Controls.Add(this.cbColor);
            this.gOptions.Controls.Add(this.cbFrame);
            this.gOptions.Location = new Point(286, 18);
            this.gOptions.Name = "gOptions";
            this.gOptions.Size = new Size(293, 189);
            this.gOptions.TabIndex = 4;
            this.gOptions.TabStop = false;
            this.gOptions.Text = "Additional options";
            this.gOptions.Enter += new EventHandler(this.gOptions_Enter);
            // 
            // dtbScale
            // 
            this.dtbScale.BackColor = Color.FromArgb(251, 252, 248);
            this.dtbScale.Border.BackColor = Color.FromArgb(251, 252, 248);
            this.dtbScale.Border.BorderColor = SystemColors.ButtonShadow;
            this.dtbScale.Border.Class = "TextBoxBorder";
            this.dtbScale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbScale.ForeColor = Color.FromArgb(67, 67, 67);
            this.dtbScale.Location = new Point(201, 148);
            this.dtbScale.MinimumSize = new Size(0, 20);
            this.dtbScale.Name = "dtbScale";
            this.dtbScale.PreventEnterBeep = true;
            this.dtbScale.Size = new Size(70, 20);
            this.dtbScale.TabIndex = 19;
            this.dtbScale.Text = "0.00";
            this.dtbScale.Value = 0D;
            this.dtbScale.WordWrap = false;
            // 
            // lPrintableArea
            // 
            this.lPrintableArea.AutoSize = true;
            this.lPrintableArea.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lPrintableArea.Location = new Point(23, 112);
            this.lPrintableArea.Name = "lPrintableArea";
            this.lPrintableArea.Size = new Size(94, 13);
            this.lPrintableArea.TabIndex = 18;
            this.lPrintableArea.Text = "Printable area: ";
            // 
            // cbMargin
            // 
            this.cbMargin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMargin.FlatStyle = FlatStyle.System;
            this.cbMargin.FormattingEnabled = true;
            this.cbMargin.Items.AddRange(new object[] {
            "Use custom margin",
            "Maximum available area"});
            this.cbMargin.Location = new Point(23, 21);
            this.cbMargin.Name = "cbMargin";
            this.cbMargin.Size = new Size(248, 21);
            this.cbMargin.TabIndex = 17;
            this.cbMargin.SelectedIndexChanged += new EventHandler(this.cbMargin_SelectedIndexChanged);
            // 
            // lScale
            // 
            this.lScale.Location = new Point(121, 152);
            this.lScale.Name = "lScale";
            this.lScale.Size = new Size(75, 13);
            this.lScale.TabIndex = 16;
            this.lScale.Text = "Scale";
            this.lScale.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lCustomBottomMargin
            // 
            this.lCustomBottomMargin.Location = new Point(147, 75);
            this.lCustomBottomMargin.Name = "lCustomBottomMargin";
            this.lCustomBottomMargin.Size = new Size(59, 20);
            this.lCustomBottomMargin.TabIndex = 10;
            this.lCustomBottomMargin.Text = "Bottom";
            this.lCustomBottomMargin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lCustomTopMargin
            // 
            this.lCustomTopMargin.Location = new Point(18, 75);
            this.lCustomTopMargin.Name = "lCustomTopMargin";
            this.lCustomTopMargin.Size = new Size(59, 20);
            this.lCustomTopMargin.TabIndex = 9;
            this.lCustomTopMargin.Text = "Top";
            this.lCustomTopMargin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lCustomRightMargin
            // 
            this.lCustomRightMargin.Location = new Point(147, 49);
            this.lCustomRightMargin.Name = "lCustomRightMargin";
            this.lCustomRightMargin.Size = new Size(59, 20);
            this.lCustomRightMargin.TabIndex = 8;
            this.lCustomRightMargin.Text = "Right";
            this.lCustomRightMargin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lCustomLeftMargin
            // 
            this.lCustomLeftMargin.Location = new Point(18, 49);
            this.lCustomLeftMargin.Name = "lCustomLeftMargin";
            this.lCustomLeftMargin.Size = new Size(59, 20);
            this.lCustomLeftMargin.TabIndex = 7;
            this.lCustomLeftMargin.Text = "Left";
            this.lCustomLeftMargin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nBottomMargin
            // 
            this.nBottomMargin.BackColor = Color.FromArgb(251, 252, 248);
            this.nBottomMargin.Location = new Point(212, 75);
            this.nBottomMargin.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nBottomMargin.Name = "nBottomMargin";
            this.nBottomMargin.Size = new Size(59, 20);
            this.nBottomMargin.TabIndex = 6;
            this.nBottomMargin.ValueChanged += new EventHandler(this.nLeftMargin_ValueChanged);
            // 
            // nTopMargin
            // 
            this.nTopMargin.BackColor = Color.FromArgb(251, 252, 248);
            this.nTopMargin.ForeColor = Color.FromArgb(67, 67, 67);
            this.nTopMargin.Location = new Point(82, 75);
            this.nTopMargin.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nTopMargin.Name = "nTopMargin";
            this.nTopMargin.Size = new Size(59, 20);
            this.nTopMargin.TabIndex = 5;
            this.nTopMargin.ValueChanged += new EventHandler(this.nLeftMargin_ValueChanged);
            // 
            // nRightMargin
            // 
            this.nRightMargin.BackColor = Color.FromArgb(251, 252, 248);
            this.nRightMargin.ForeColor = Color.FromArgb(67, 67, 67);
            this.nRightMargin.Location = new Point(212, 49);
            this.nRightMargin.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nRightMargin.Name = "nRightMargin";
            this.nRightMargin.Size = new Size(59, 20);
            this.nRightMargin.TabIndex = 4;
            this.nRightMargin.ValueChanged += new EventHandler(this.nLeftMargin_ValueChanged);
            // 
            // nLeftMargin
            // 
            this.nLeftMargin.BackColor = Color.FromArgb(251, 252, 248);
            this.nLeftMargin.ForeColor = Color.FromArgb(67, 67, 67);
            this.nLeftMargin.Location = new Point(82, 49);
            this.nLeftMargin.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nLeftMargin.Name = "nLeftMargin";
            this.nLeftMargin.Size = new Size(59, 20);
            this.nLeftMargin.TabIndex = 3;
            this.nLeftMargin.ValueChanged += new EventHandler(this.nLeftMargin_ValueChanged);
            // 
            // cbColor
            // 
            this.cbColor.AutoSize = true;
            this.cbColor.Location = new Point(23, 152);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new Size(50, 17);
            this.cbColor.TabIndex = 1;
            this.cbColor.Text = "Color";
            this.cbColor.UseVisualStyleBackColor = true;
            // 
            // cbFrame
            // 
            this.cbFrame.AutoSize = true;
            this.cbFrame.Location = new Point(23, 133);
            this.cbFrame.Name = "cbFrame";
            this.cbFrame.Size = new Size(98, 17);
            this.cbFrame.TabIndex = 0;
            this.cbFrame.Text = "Print with frame";
            this.cbFrame.UseVisualStyleBackColor = true;
            this.cbFrame.CheckedChanged += new EventHandler(this.cbFrame_CheckedChanged);
            // 
            // bOk
            // 
            this.bOk.DialogResult = DialogResult.OK;
            this.bOk.Location = new Point(492, 222);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(87, 25);
            this.bOk.TabIndex = 5;
            this.bOk.Text = "Print";
            this.bOk.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(374, 222);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(99, 25);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            // 
            // cbUnits
            // 
            this.cbUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUnits.FlatStyle = FlatStyle.System;
            this.cbUnits.FormattingEnabled = true;
            this.cbUnits.Items.AddRange(new object[] {
            "Milimeters",
            "Inches"});
            this.cbUnits.Location = new Point(149, 224);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Size = new Size(119, 21);
            this.cbUnits.TabIndex = 18;
            this.cbUnits.SelectedIndexChanged += new EventHandler(this.cbUnits_SelectedIndexChanged);
            // 
            // lMeasureUnit
            // 
            this.lMeasureUnit.AutoSize = true;
            this.lMeasureUnit.Location = new Point(22, 226);
            this.lMeasureUnit.Name = "lMeasureUnit";
            this.lMeasureUnit.Size = new Size(99, 13);
            this.lMeasureUnit.TabIndex = 19;
            this.lMeasureUnit.Text = "Measurement units:";
            // 
            // Dlg_WF_PrintSetup
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(594, 261);
            this.Controls.Add(this.lMeasureUnit);
            this.Controls.Add(this.cbUnits);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.gOptions);
            this.Controls.Add(this.gPrinter);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_PrintSetup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print drawing";
            this.gPrinter.ResumeLayout(false);
            this.gPrinter.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gOptions.ResumeLayout(false);
            this.gOptions.PerformLayout();
            ((ISupportInitialize)(this.nBottomMargin)).EndInit();
            ((ISupportInitialize)(this.nTopMargin)).EndInit();
            ((ISupportInitialize)(this.nRightMargin)).EndInit();
            ((ISupportInitialize)(this.nLeftMargin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
