/*
 * Hosts a WinForms editor for a glass or panel table, with a layer grid (compositeGrid), three
 * graphics viewers, technical, commercial and designer tabs, and a controller object (_presenter).
 * The constructor sets up number formatting, translation, double buffering, viewer orientations,
 * saved window settings and handlers for the embedded thermal-data control. Public methods let
 * outside code select a grid row by its bound component, toggle or show input controls, ask a
 * yes/no question about the price table, and push pending price-table and thermal edits into the
 * model. The _blockEvent flag is shared state: it is raised while the control builds itself or
 * changes the grid selection, and SurfaceFinish_PropertyChanged checks it before reacting to a
 * change of UseExpression. Several private helpers hand color and thermal updates to _presenter,
 * so _presenter and _dataModel must be assigned before those paths run.
 */
using MelneRen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using HDialogsDataModels;
using HDialogsControllers;
using HDialogs.CommonControls;
using Kernel.dotnet.Translation;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        /// <summary>
        /// Default English text for the color column's external message when the color comes from a
        /// surface finish that uses an expression.
        /// </summary>
        private String ColorFromSurfaceFinishText = "Color from surface finish";
        /// <summary>
        /// Used instead of the text above when the surface finish model's UseExpression is false.
        /// </summary>
        private String DefaultColorBecauseSurfaceFinishIsVariableText = "Default color since surface finish is variable";
        /// <summary>
        /// Shown by UpdateFirstAndLastComponentsColorsFromTechnicalColor when the color is taken
        /// from the technical tab.
        /// </summary>
        private String ColorDefinedInTechnicalTabText = "Color defined in 'Technical data' tab";

        /// <summary>
        /// Controller that updates side colors and thermal alpha and evaluates the glass summary.
        /// The constructor doesn't assign it, and the methods here call it without a null check.
        /// </summary>
        private BRANEREN_GlassPanelTableController _presenter;
        private BindingList<BRANEREN_GlassTableModel_Component> componentBindingList;
        private HN_GlassTableInitialData _initialData;
        /// <summary>
        /// Read by UpdateGlassSummary and UpdateThermalDataLayerAmount for the article type. It
        /// must be non-null before they run.
        /// </summary>
        private BRANEREN_GlassTableModel _dataModel;
        private bool _wasKeyUsed;
        private bool _isLoaded;
        private bool _isDisposed;

        /// <summary>
        /// Default splitter distance in pixels, kept with a flag that records whether a distance
        /// has been applied yet.
        /// </summary>
        Int32 _generalSplitterValue = 290;
        private bool _generalSplitterDistanceWasSet = false;

        bool LockComponentBindingListChanged;
        /// <summary>
        /// Row indexes use -1 to mean no row.
        /// </summary>
        int _lastSelectedIndex = -1;
        int _newSelectedIndex = -1;

        /// <summary>
        /// Static, so one value is shared by every instance of this control.
        /// </summary>
        private static bool isCalculationVariableControlWideSize;
        /// <summary>
        /// Formats numbers with the en-US culture, a "." decimal separator and no group separator,
        /// so 1234.5 is written "1234.5", not "1,234.5".
        /// </summary>
        private CultureInfo cultureInfo;

        private ScenePlugins.SelectionIn3DPlugin _selectionIn3DPlugin;
        private int activeColumnIndex;
        private int activeRowIndex;
        /// <summary>
        /// Drag-and-drop bookkeeping for grid rows: the start rectangle and the source and target
        /// row indexes.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        private int rowIndexFromMouseDown;
        private int rowIndexOfItemUnderMouseToDrop;
        private int RowY;
        private int RowIndex;

        public Dlg_WU_GlassPanelTable()
        {
            // The culture is built before any control exists, so all later number parsing and
            // formatting see the same separators.
            cultureInfo = new CultureInfo("en-US");
            cultureInfo.NumberFormat.NumberGroupSeparator = "";
            cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            // Translator keyed "GLASS_TAB". AskAboutUpdatePriceTable uses it with an English
            // fallback.
            _translate = new H_Translate("GLASS_TAB");
            // Raised before the controls are built, so a handler that checks _blockEvent ignores
            // changes that InitializeComponent fires.
            _blockEvent = true;
            _isDisposed = false;

            // In design mode only the designer layout is built, and the method returns with
            // _blockEvent still true.
            if (DesignMode)
            {
                InitializeComponent();
                return;
            }

            // -1 means no active grid cell yet.
            activeColumnIndex = -1;
            activeRowIndex = -1;
            // User painting with optimized double buffering in WM_PAINT reduces flicker when the
            // control redraws.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // DoubleBuffered on DataGridView is not public, so it is set on compositeGrid through
            // reflection after InitializeComponent has created the grid.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.SetProperty,
                null, compositeGrid, new object[] { true });
            // Events are unblocked only after the designer layout and the grid buffering are done.
            _blockEvent = false;

            CreateContextMenu();
            // Each viewer gets its own fixed view: the general view from the front, the panels
            // viewer from the top and the vertical viewer from the bottom.
            gvGeneralView.ViewFromFront();
            gvPanelsViewer.ViewFromTop();
            gvPanelsVerticalViewer.ViewFromBottom();

            // StoreWindowSettings is set before RestoreWindowSettings is called.
            StoreWindowSettings = true;
            RestoreWindowSettings();

            // Both combo boxes share the Cb_DropDown handler.
            cbCurrency.DropDown += Cb_DropDown;
            cbNumberPaintedFaces.DropDown += Cb_DropDown;

            _selectionIn3DPlugin = new ScenePlugins.SelectionIn3DPlugin();
            tbSurcharges.AutoSize = true;
            dgvPriceTable.AutoSize = true;

            // Resizes the thermal group box to the size the thermal control asks for whenever its
            // solar factor group changes size.
            dlgThermalData.SolarFactorGroupSizeChanged += OnThermalDataGroupSizeChanged;
            // When the psi choices don't cover the current number of glazing layers, the control
            // switches to a custom psi, but only for glass.
            dlgThermalData.PsiChoicesDoesNotContainThisGlazingLayersAmount += () =>
            {
                if (dlgThermalData.IsGlass())
                    dlgThermalData.UseCustomPsi();
            };

            compositeGrid.RowsDefaultCellStyle.SelectionBackColor = SystemColors.ActiveCaption;
            // Runs after InitializeComponent, so the first grid column and its combo items exist
            // when they are measured.
            UpdateComboBoxColumnWidth();
        }

        /// <summary>
        /// Walks the control tree depth first and turns on the non-public DoubleBuffered property
        /// of each TableLayoutPanel through reflection. Recursing through every control that has
        /// children reaches panels nested at any depth.
        /// </summary>
        private void SetDoubleBuffered(ControlCollection ctrlCollection)
        {
            foreach (Control c in ctrlCollection)
            {
                if (c is TableLayoutPanel)
                {
                    TableLayoutPanel table = (TableLayoutPanel)c;
                    typeof(TableLayoutPanel).GetProperty("DoubleBuffered",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance).SetValue(table, true, null);
                }

                if (c.HasChildren)
                    SetDoubleBuffered(c.Controls);
            }
        }

        private H_Translate _translate;

        
        /// <summary>
        /// Selects the grid row whose bound item is the same instance as component, comparing
        /// references and not values. A null component clears the selection. If no row matches,
        /// nothing in the grid is changed. _blockEvent stays true during the change and is set to
        /// false afterwards.
        /// </summary>
        public void SelectComponent(BRANEREN_GlassTableModel_Component component)
        {
            _blockEvent = true;

            if (component == null)
            {
                compositeGrid.ClearSelection();
                _blockEvent = false;
                return;
            }

            for (int i = 0; i < compositeGrid.RowCount; i++)
            {
                var mod = compositeGrid.Rows[i].DataBoundItem as BRANEREN_GlassTableModel_Component;
                bool selected = mod == component;
                if (selected)
                {
                    // Setting CurrentCell to the thickness cell moves the grid's focus to that row
                    // before the row is marked selected.
                    compositeGrid.CurrentCell = compositeGrid.Rows[i].Cells[tcThickness.Index];
                    compositeGrid.Rows[i].Selected = selected;
                }
            }
            _blockEvent = false;
        }

        /// <summary>
        /// The mirror, rotate and remove image buttons are always enabled or disabled together.
        /// </summary>
        public void EnableImageModificationIcons(bool enable)
        {
            tsbMirrorRearImage.Enabled = enable;
            tsbRotateRearImage.Enabled = enable;
            tsbRemoveSelectedImage.Enabled = enable;
        }

        /// <summary>
        /// Widens the first grid column to fit its longest material name, with a floor of 100
        /// pixels. Each name is measured in the grid font and 10 pixels are added. For example,
        /// names measuring 75 and 120 give 85 and 130, so the width is 130. If every name measures
        /// under 90, the width stays 100.
        /// </summary>
        private void UpdateComboBoxColumnWidth()
        {
            int columnIndex = 0;
            int maxWidth = 100;

            var comboColumn = compositeGrid.Columns[columnIndex] as DataGridViewComboBoxColumn;
            // Returns without a change when the first column is not a combo box column.
            if (comboColumn == null)
                return;

            foreach (object item in comboColumn.Items)
            {
                // Every item is cast to HN_MaterialModel. An item of any other type throws
                // InvalidCastException.
                var material = (HN_MaterialModel)item;
                int width = TextRenderer.MeasureText(material.Name, compositeGrid.Font).Width + 10;
                maxWidth = Math.Max(maxWidth, width);
            }

            compositeGrid.Columns[columnIndex].Width = maxWidth;
            // AutoResizeColumns then fits all columns to their cell contents, which can change the
            // width just set.
            compositeGrid.AutoResizeColumns();
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateComboBoxColumnWidth();
        }

        private void OnThermalDataGroupSizeChanged(object obj, EventArgs e)
        {
            // Copies the thermal control's desired size onto its group box so the group grows or
            // shrinks with it.
            gbThermalData.Size = dlgThermalData.GetGroupDesiredSize();
        }

        /// <summary>
        /// Each flag shows or hides a panel, label and input box together for one of the inside,
        /// insulation and outside totals. totalThicknessInputEnabled only enables or disables the
        /// overall total thickness box.
        /// </summary>
        public void SetTotalThicknessVisibility(bool showTotalInside, bool showTotalInsulation, bool showTotalOutside,
                                                bool totalThicknessInputEnabled)
        {
            this.dtbTotalThickness.Enabled = totalThicknessInputEnabled;
            this.pTotalThicknessOutside.Visible = showTotalOutside;
            this.lTotalThicknessVOutside.Visible = showTotalOutside;
            this.tbTotalThicknessInputOutside.Visible = showTotalOutside;

            this.pTotalThicknessInsulation.Visible = showTotalInsulation;
            this.lTotalThicknessVInsulation.Visible = showTotalInsulation;
            this.tbTotalThicknessInputInsulation.Visible = showTotalInsulation;

            this.pTotalThicknessInside.Visible = showTotalInside;
            this.lTotalThicknessVInside.Visible = showTotalInside;
            this.tbTotalThicknessInputInside.Visible = showTotalInside;
        }

        public void SetWeightControlEnable(bool enable)
        {
            dtbWeight.Enabled = enable;
        }

        /// <summary>
        /// Shows a translated question with Yes and No buttons. The default button is No, so
        /// pressing Enter answers No. Returns true only when the user chooses Yes.
        /// </summary>
        public bool AskAboutUpdatePriceTable()
        {
            string message =
                _translate.Get(300,
                    "You have modified the comprehensive price. Adapt the price table?");

            var result = MessageBox.Show(message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button2);
            return result == DialogResult.Yes;
        }

        public UserControl GetUserControl()
        {
            return this;
        }

        public void OpenView()
        {
            Show();
        }

        /// <summary>
        /// Writes the price table back to the model first and then asks the thermal control to
        /// update the model. The null-conditional call skips the thermal step when dlgThermalData
        /// is null.
        /// </summary>
        public void InvalidateModel()
        {
            ApplyPriceTableToModel();
            dlgThermalData?.UpdateModelOnLeave();
        }

        /// <summary>
        /// Chooses the color column message from UseExpression: false gives the default-color text
        /// and true gives the surface-finish text. _presenter then updates the side colors in
        /// either case.
        /// </summary>
        private void UpdateFirstAndLastComponentsColorsFromSurfaceFinish(HN_DbIdExpressionModel expressionModel)
        {
            if (expressionModel.UseExpression == false)
            {
                tcColor.ExternalColorMessage = DefaultColorBecauseSurfaceFinishIsVariableText;
            }
            else
            {
                tcColor.ExternalColorMessage = ColorFromSurfaceFinishText;
            }
            _presenter.UpdateSidesColorsUsingTechnicalData();
        }
        /// <summary>
        /// Sets the technical-tab message and then has _presenter update the side colors, like the
        /// surface-finish variant.
        /// </summary>
        private void UpdateFirstAndLastComponentsColorsFromTechnicalColor()
        {
            tcColor.ExternalColorMessage = ColorDefinedInTechnicalTabText;
            _presenter.UpdateSidesColorsUsingTechnicalData();
        }

        /// <summary>
        /// Reacts to two properties of the surface finish model. A change of UseExpression updates
        /// colors only while _blockEvent is false. A change of Code updates the thermal alpha
        /// whether or not events are blocked.
        /// </summary>
        private void SurfaceFinish_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UseExpression")
            {
                // The sender is cast to HN_DbIdExpressionModel, so this handler must be attached
                // only to objects of that type.
                HN_DbIdExpressionModel _surface_finish_model = (HN_DbIdExpressionModel)sender;
                if (_blockEvent == false)
                {
                    UpdateFirstAndLastComponentsColorsFromSurfaceFinish(_surface_finish_model);
                }
            }
            // When we change the surface finish, then we also change also the alpha thermal value.
            if (e.PropertyName == "Code")
            {
                _presenter.UpdateThermalDataAlphaFromSurfaceFinish();
            }
        }

        /// <summary>
        /// The painted-faces label and its combo box are always shown or hidden together.
        /// </summary>
        private void DisplayPaintedFacesPicker(bool show)
        {
            if (show)
            {
                lNumberPaintedFaces.Show();
                cbNumberPaintedFaces.Show();
            }
            else
            {
                lNumberPaintedFaces.Hide();
                cbNumberPaintedFaces.Hide();
            }
        }


        /// <summary>
        /// Shows the glass summary only for the C_GLASS article type. For any other type it hides
        /// the summary and returns before the layer count is updated.
        /// </summary>
        private void UpdateGlassSummary()
        {
            bool showSummary = _dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.C_GLASS;
            ShowGlassSummary(showSummary);
            if (!showSummary)
            {
                return;
            }
            UpdateThermalDataLayerAmount();
        }

        /// <summary>
        /// Passes the glass summary that _presenter evaluates to the thermal control as the number
        /// of glazing layers, for any article type except C_STICK. The check always passes when it
        /// is reached from UpdateGlassSummary, because the type is C_GLASS there.
        /// </summary>
        private void UpdateThermalDataLayerAmount()
        {
            if (_dataModel.FixedGlazingArticleType != FIXED_GLAZING_ARTICLE_TYPE.C_STICK)
            {
                dlgThermalData.SetGlazingLayersAmount(_presenter.EvaluateGlassSummary());
            }
        }

        private void ShowGlassSummary(bool visible)
        {
            gbSummary.Visible = visible;
        }

        #region Variable

        int _lastSelectedRowIndex = -1;

        /// <summary>
        /// Event guard shared by the constructor, SelectComponent and
        /// SurfaceFinish_PropertyChanged.
        /// </summary>
        bool _blockEvent;

        List<HN_MetalSheetPrice> _copyPasteMetalSheetPriceItems;
        /// <summary>
        /// -1 means no pending new metal sheet price row.
        /// </summary>
        int addNewMetalSheetPrice = -1;

        /// <summary>
        /// -1 means no row is being edited.
        /// </summary>
        int _rowEdited = -1;

        private double _oldComprehensivePrice;
        private double _oldMinimumSurface;

        private int _metalSheetPaintedFacesValueFromEditedCell;

        /// <summary>
        /// Default English texts for the height/width label and for the surcharge validation
        /// messages about a missing maximum value.
        /// </summary>
        private String HeightWidthText = "H/W";
        private String SurchargesOnSurfaceNotCorrect =
            "The surcharges on the surface are not correct. They don't contain a maximum value.";
        private String SurchargesOnHeightWidthNotCorrect =
            "The surcharges on the height-width ratio are not correct. They don't contain a maximum value.";
        #endregion Variable

        #region Variable row/column context
        /// <summary>
        /// Default English labels for the column and line context menus, the input dialog and the
        /// viewer commands.
        /// </summary>
        private String AppendColumnText = "Append Column";
        private String InsertColumnText = "Insert Column";
        private String DeleteColumnText = "Delete Column";
        private String EditColumnText = "Edit Column";

        private String AppendLineText = "Append Line";
        private String InsertLineText = "Insert Line";
        private String DeleteLineText = "Delete Line";
        private String RepeatLineText = "Repeat Line";
        private String EditLineText = "Edit Line";
        private String CopyLineText = "Copy";
        private String PasteLineText = "Paste";
        private String DialogInputText = "Input";
        private String ZoomAllContext = "Zoom All";

        private String ViewFromFront = "View from front";
        private String ViewFromBack = "View from back";
        private String ViewFromTop = "View from top";
        private String ViewFromBottom = "View from bottom";
        private String ViewFromLeft = "View from left";
        private String ViewFromRight = "View from right";
        private String RemoveToolTipText = "Remove component";
        private string DescriptionGlass = "Glass";
        private string DescriptionPanel = "Panel";
        #endregion Variable row/column context

        #region Calculation form variables
        /// <summary>
        /// Default English messages and labels for the numeric input form.
        /// </summary>
        private string InputNumberRangeError = "Please input an integer between 0 and 1000.";
        private string InputIsNotANumber = "Input a number please.";
        private string InputLineExists = "Line exists, please choose another";
        private string InputColumnExists = "Column exists, please choose another";
        private string InputHeightText = "Height:";
        private string InputWidthText = "Width:";
        #endregion

        #region Controls
        /// <summary>
        /// Designer-created controls assigned by InitializeComponent. The constructor relies on
        /// compositeGrid, the three graphics viewers, cbCurrency, cbNumberPaintedFaces,
        /// tbSurcharges, dgvPriceTable and dlgThermalData already existing.
        /// </summary>
        private IContainer components;
        private GroupBox gbBasic;
        private CcsLabel lDescription;
        private VelranexButton bEditDescription;
        private CcsLabel lDataType;
        private Panel picturePanel;
        private TabPage tpCommercialData;
        private GroupBox gbSupplier;
        private DbPickerControl dbSupplierPicker;
        private GroupBox gbCalculationVariable;
        private Dlg_WU_CostType ctWeight;
        private Dlg_WU_CostType ctPerimeter;
        private Dlg_WU_CostType ctSurface;
        private CcsLabel lPerimeter;
        private CcsLabel lSurface;
        private CcsLabel lCost;
        private CcsLabel lWeight;
        private Dlg_WU_CostType ctCost;
        private CcsLabel lSurchIrregShapedGlass;
        private CcsLabel lSurchOnSurface;
        private CcsLabel lSurchHWRatio;
        private Dlg_WU_CostType ctSurchShapedGlass;
        private Dlg_WU_CostType ctSurchSurface;
        private Dlg_WU_CostType ctSurchHWRatio;
        private GroupBox gbPriceTable;
        private CcsLabel priceSymbol6;
        private RadioButton rbPricePerSquare;
        private RadioButton rbPriceTable;
        private VelranexButton bUpdatePrices;
        private CcsDecimalTextBox dtbPriceMeterSquare;
        private CcsDataGridView dgvPriceTable;
        private DataGridView dgvMetalSheetTable;
        private TabPage tbDefinition;
        private SplitContainer spGeneral;
        private GroupBox gbGeneral;
        private GroupBox gbGeneralView;
        private HGraphicsViewer.HGraphicsViewerControl gvGeneralView;
        private Label lOutside;
        private Label lInsade;
        private TabControl tbMain;
        private TabPage tpTechnicalData;
        private TabPage tbDesigner;
        private ToolStrip tsDesigner;
        private ToolStripButton tsbAddOutsideImage;
        private ToolStripButton tsbAddInsideImage;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbRotateRearImage;
        private ToolStripButton tsbMirrorRearImage;
        private ToolStripButton tsbRemoveSelectedImage;
        private SplitContainer sHorizontalSpliter;
        private HGraphicsViewer.HGraphicsViewerControl gvPanelsViewer;
        private HGraphicsViewer.HGraphicsViewerControl gvPanelsVerticalViewer;
        private GroupBox gbAdditionalPrices;
        private CcsLabel priceSymbol5;
        private CcsLabel priceSymbol4;
        private CcsLabel priceSymbol3;
        private CcsLabel priceSymbol2;
        private CcsLabel lAdditionalPriceM;
        private CcsLabel lAdditionalPriceKg;
        private CcsLabel lAdditionalPriceM2;
        private CcsLabel lAdditionalPricePiece;
        private CcsDecimalTextBox dtbAdditionalPricePerPiece;
        private CcsDecimalTextBox dtbAdditionalPricePerSquare;
        private CcsDecimalTextBox dtbAdditionalPricePerWeight;
        private CcsDecimalTextBox dtbAdditionalPricePerM;
        private GroupBox gbIrregularShapedGlass;
        private DbPickerControl dbIrrShapePicker;
        private GroupBox gbSurcharges;
        private Dlg_WU_SurchargeLevel slSurfaceSurcharge;
        private Dlg_WU_SurchargeLevel slWHSurcharges;
        private TabControl tbSurcharges;
        private TabPage tpSurface;
        private TabPage tpHeightWidthRatio;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private ContextMenuStrip cmColumnEdit;
        private ToolStripMenuItem tsAppendColumn;
        private ToolStripMenuItem tsInserColumn;
        private ToolStripMenuItem tlDeleteColumn;
        private ToolStripMenuItem tsEditColumn;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private ContextMenuStrip cmAddColumnRow;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private ContextMenuStrip cmAddMetalSheetLine;
        private ErrorProvider errorProvider;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private ContextMenuStrip cmRowEdit;
        private ToolStripMenuItem tlAppendLine;
        private ToolStripMenuItem tsInsertLine;
        private ToolStripMenuItem tsNewLine;
        private ToolStripMenuItem tsDeleteLine;
        private ToolStripMenuItem tsRepeatLine;
        private ToolStripMenuItem tsEditLine;
        private OpenFileDialog openFileDialog;
        private CcsTextBox tbDescription;
        private VelranexButton bEditor;
        private VelranexButton bInformation;
        private ToolTip toolTip;
        private VelranexButton bAlvetec;
        private GroupBox gbSummary;
        private Label lSummaryGlass;
        private Label lSummaryTypeOfGlass;
        private GroupBox GRBOX_SwapingDimension;
        private CheckBox CHK_Swaping;
        private CcsLabel IOrderNumber;
        private CcsTextBox tbOrderNumber;
        private Panel pGeneralAndSummary;
        private Panel pPriceTable;
        private Panel pCommercialRight;
        private Panel pCommercialLeft;
        private Panel panel1;
        private Panel panel3;
        private Panel pTotalThicknessInside;
        private CcsDecimalTextBox tbTotalThicknessInputInside;
        private CcsLabel lTotalThicknessVInside;
        private Panel pTotalThicknessInsulation;
        private CcsDecimalTextBox tbTotalThicknessInputInsulation;
        private CcsLabel lTotalThicknessVInsulation;
        private Panel pTotalThicknessOutside;
        private CcsDecimalTextBox tbTotalThicknessInputOutside;
        private CcsLabel lTotalThicknessVOutside;
        private Panel pThickness;
        private CcsDecimalTextBox dtbTotalThickness;
        private CcsLabel lTotalThickness;
        private Panel pMaxHeightWidthRatio;
        private CcsTextBox tbWRatio;
        private CcsLabel lMaxHWRComma;
        private CcsTextBox tbHRatio;
        private CcsLabel lMaxHWRatio;
        private Panel pWeight;
        private CcsLabel lGenWeightUnit;
        private CcsDecimalTextBox dtbWeight;
        private CcsLabel lGenWeight;
        private Panel pMinimumSurface;
        private CcsLabel lMinSurfaceUnit;
        private CcsDecimalTextBox dtbMinSurface;
        private CcsLabel lMinSurface;
        private Panel pMaximumSurface;
        private CcsLabel lMaxSurfaceUnit;
        private CcsDecimalTextBox dtbMaxSurface;
        private CcsLabel lMaxSurface;
        private Panel pMaximumHeight;
        private CcsLabel lMaxHeightUnit;
        private CcsDecimalTextBox dtbMaxHeight;
        private CcsLabel lMaxHeight;
        private Panel pMaximumWidth;
        private CcsLabel lMaxWidthUnit;
        private CcsDecimalTextBox dtbMaxWidth;
        private CcsLabel lMaxWidth;
        private Panel pAmountPanes;
        private CcsNumericTextBox ntbAmount;
        private CcsLabel lAmountOfPanes;
        private Panel pCommercialData;
        private CcsLabel lCurrency;
        private ComboBox cbNumberPaintedFaces;
        private CcsLabel lPrice;
        private CcsLabel lStep;
        private CcsLabel lPricePerSquare;
        private ComboBox cbCurrency;
        private CcsLabel lStepUnit;
        private RadioButton rbComprehensivePrice;
        private CcsLabel lNumberPaintedFaces;
        private RadioButton rbPriceTypeSurface;
        private CcsLabel minSurfaceToBeInvoicedSymbolUnit;
        private CcsLabel comprehensivePriceSymbolUnit;
        private CcsLabel priceSymbol7;
        private CcsDecimalTextBox dtbPricePerSquare;
        private CcsTextBox tbStep;
        private CcsDecimalTextBox dtbComprehensivePrice;
        private CcsDecimalTextBox dtbMinSurfaceToBeInvoiced;
        private RadioButton rbMinSurfaceToBeInvoiced;
        private RadioButton rbPriceTypePiece;
        /// <summary>
        /// Layer grid. SelectComponent matches its rows by DataBoundItem, and
        /// UpdateComboBoxColumnWidth expects its first column to be a combo box column of
        /// HN_MaterialModel items.
        /// </summary>
        private DataGridView compositeGrid;
        private ContextMenuStrip cmRowGrid;
        private ToolStripMenuItem tsAdd;
        private Panel pComprehensivePrice;
        private Button addLayer;
        private ButtonImageColumn buttonImageColumn1;
        private ColoredColumn coloredColumn1;
        private TableLayoutPanel tlpTechnical;
        private Panel pTechnicalLeft;
        private GroupBox gbGlassExtraInfo;
        private Label lNoiseReduction;
        private Label lFireResistance;
        private Label lSafetyClass;
        private CheckBox cbNoiseReduction;
        private CheckBox cbFireResistance;
        private CheckBox cbSafetyClass;
        private CcsTextBox tbNoiseReduction;
        private CcsTextBox tbFireResistance;
        private CcsTextBox tbSafetyClass;
        private CcsTransPictureBox tpbNoiseReduction;
        private CcsTransPictureBox tpbFireResistance;
        private CcsTransPictureBox tpbSafetyClass;
        private GroupBox gbStatics;
        private CcsDecimalTextBox dtbDeflectionAbsolute;
        private CcsLabel lLValue;
        private CcsLabel lEdgeDeflection;
        private CcsLabel ccsLabel20;
        private CcsLabel ccsLabel12;
        private CcsDecimalTextBox dtbDeflectionRelative;
        private GroupBox gbThermalData;
        /// <summary>
        /// Its size-change and psi events are wired in the constructor. InvalidateModel also asks
        /// it to update the model.
        /// </summary>
        private Dlg_WU_ThermalData dlgThermalData;
        private Panel pTechnicalRight;
        private GroupBox gbColor;
        private DbPickerControl dbColorIdFromTable;
        private Label colorPreviewForGlass;
        private VelranexButton bColorChooserForGlass;
        private RadioButton rbFromTableForGlass;
        private RadioButton rbFromSystemForGlass;
        private GroupBox gbSurfaceFinishAndColor;
        private Dlg_WU_VariableOrSurfacePicker dbSurfaceFinishFromTable;
        private Label colorPreview;
        private VelranexButton bColorChooser;
        private RadioButton rbFromTable;
        private RadioButton rbFromSystem;
        private GroupBox gbSurfaceFinishOnly;
        private Dlg_WU_VariableOrSurfacePicker dbSurfaceFinish;
        private Dlg_WU_CostType ctSurchGeorgianBar;
        private CcsLabel lSurchGeorgianBar;
        private ButtonImageColumn RemoveColumn;
        private DataGridViewComboBoxColumn PaletteColumn;
        private DataGridViewTextBoxColumn LenghtColumn;
        private DataGridViewTextBoxColumn HeightColumn;
        private DataGridViewTextBoxColumn Art_ID;
        private DataGridViewTextBoxColumn PriceperMeterColumn;
        private DataGridViewComboBoxColumn PaintedFacesColumn;
        private DataGridViewTextBoxColumn SAPDescriptionColumn;
        private Dlg_WU_CostType ctRestWeight;
        private Dlg_WU_CostType ctTotalRestPrice;
        private Dlg_WU_CostType ctTotalRestArea;
        private CcsLabel lRestWeight;
        private CcsLabel lTotalRestPrice;
        private CcsLabel lTotalRestArea;
        private CcsLabel priceSymbol10;
        private CcsDecimalTextBox dtbAdditionalPricePerCutLength;
        private CcsLabel lAdditionalPricePerCutLength;
        private CcsLabel priceSymbol9;
        private CcsDecimalTextBox dtbAdditionalPricePerCut;
        private CcsLabel lAdditionalPricePerCut;
        private DataGridViewComboBoxColumn tcMaterial;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn GazConcentrationColumn;
        private DataGridViewButtonColumn tcPanel;
        private ButtonImageColumn tcAction;
        /// <summary>
        /// SelectComponent puts the current cell in this column's cell of the matched row.
        /// </summary>
        private DataGridViewTextBoxColumn tcThickness;
        private DataGridViewComboBoxColumn tcExtended;
        private DataGridViewTextBoxColumn tcWeight;
        /// <summary>
        /// Its ExternalColorMessage is set by the two UpdateFirstAndLastComponentsColors methods.
        /// </summary>
        private ColoredColumn tcColor;
        private DataGridViewTextBoxColumn tcDescription;
        private Dlg_WU_VariableOrSurfacePicker defaultSurfaceFinishPicker;
        private Panel panel2;
        private TabPage tpDimMin;
        private Dlg_WU_SurchargeLevel slDimMin;
        private TabPage tpDimMax;
        private Dlg_WU_SurchargeLevel slDimMax;
        private Dlg_WU_CostType ctSurchargeDimMax;
        private CcsLabel lSurchargeDimMax;
        private Dlg_WU_CostType ctSurchargeDimMin;
        private CcsLabel lSurchargeDimMin;
        private Panel pUseDefaultSurfaceFinish;
        private CheckBox cbUseDefaultSurfaceFinish;
        private Panel pSeriesCodeText;
        private CcsLabel lpSeriesCodeText;
        private Panel panel5;
        private CcsLabel lArticleTypeComboBox;
        private ComboBox ArticleTypeComboBox;
        private TextBox dtbSeriesCodeText;
        private Dlg_WU_CostType ctTotAdditionalPrice;
        private CcsLabel lTotAdditionalPrice;
        #endregion Controls
    }
}
