/*
 * Connects the panel's controls, its one-row dataset and the kernel's piece article. Initialize
 * builds the controls and attaches the definition page and the drawing view, and SetMainDataRow
 * fixes the single main row that the bindings follow. InitControlsFromObject copies the article's
 * code, description and drawing into that row and the controls while DataDirectionToDS is set.
 * SaveControlsToObjects commits the bindings and writes the description, weight and palette prices
 * back through Module1. CheckNumericValue parses numbers for the weight sum, the price writing,
 * grid validation and view transforms. Handlers that change the article call PieceArticleChanged,
 * and DisposeUnmanagedResources releases the native view lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;

// The half of the piece article panel that its callers (the piece article's edit and view, its
// independent window, the permanent data tree) and its own handlers and designer parts use: the
// creation of its controls, the data row it edits, the reading of the article into the panel and
// the writing back, the drawing views, the supplier and surface finish pickers and the handlers
// that the designer parts name. The article's native data is the kernel's (Module1), as in the
// other parts of this panel.
namespace Ccs
{
    public partial class Dlg_WU_PieceArticleTabsCtrl
    {
        /// <summary>A click's work, posted with BeginInvoke to run after the click event.</summary>
        public delegate void MFCallBack();

        #region Creation
        /// <summary>
        /// Only creates the controls, data tables and binding sources. Their properties, layout and
        /// wiring come from the four InitializeComponentPart calls at the end, in that order, so
        /// every object must exist before they run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LBL_SerieCode = new System.Windows.Forms.Label();
            this.LBL_Weight = new System.Windows.Forms.Label();
            this.LBL_Currency = new System.Windows.Forms.Label();
            this.LBL_Supplier = new System.Windows.Forms.Label();
            this.LBL_DefaultSurfaceFinish = new System.Windows.Forms.Label();
            this.LBL_UnitQantity = new System.Windows.Forms.Label();
            this.LBL_CalculationVariable = new System.Windows.Forms.Label();
            this.LBL_OrderNumber = new System.Windows.Forms.Label();
            this.LBL_Description = new System.Windows.Forms.Label();
            this.lblArticle = new System.Windows.Forms.Label();
            this.LBL_SubArticleType = new System.Windows.Forms.Label();
            this.LBL_TemplateType = new System.Windows.Forms.Label();
            this.TXT_SeriesCode = new System.Windows.Forms.TextBox();
            this.TXT_ArticleNumber = new System.Windows.Forms.TextBox();
            this.LBL_SupllierDescription = new System.Windows.Forms.TextBox();
            this.TXT_SupplierCode = new System.Windows.Forms.TextBox();
            this.TXT_OrderNumber = new System.Windows.Forms.TextBox();
            this.TXT_CalculationVariableSufix = new System.Windows.Forms.TextBox();
            this.TXT_CalculationVariablePrefix = new System.Windows.Forms.TextBox();
            this.TXT_SurfaceFinishIDCode = new System.Windows.Forms.TextBox();
            this.TXT_Description = new System.Windows.Forms.TextBox();
            this.TXT_SurfaceDescription = new System.Windows.Forms.TextBox();
            this.TXT_SurfaceFinishOrderCode = new System.Windows.Forms.TextBox();
            this.TXT_Weight = new MelneRen.CcsNumericTextBox();
            this.btnHistory = new System.Windows.Forms.Button();
            this.BTN_EditSupplier = new System.Windows.Forms.Button();
            this.BTN_SelectSupplier = new System.Windows.Forms.Button();
            this.BTN_SelectSurfaceFinish = new System.Windows.Forms.Button();
            this.btnEditDescription = new System.Windows.Forms.Button();
            this.CBX_DefaultSurfaceFinish = new MelneRen.CcsComboBox();
            this.CBX_Currency = new MelneRen.CcsComboBox();
            this.CBX_SupplierPrefix = new MelneRen.CcsComboBox();
            this.CBX_UnitQuantity = new MelneRen.CcsComboBox();
            this.CBX_CalculationVariable = new MelneRen.CcsComboBox();
            this.ItemFront = new DevComponents.Editors.ComboItem();
            this.ItemBack = new DevComponents.Editors.ComboItem();
            this.ItemRight = new DevComponents.Editors.ComboItem();
            this.ItemLeft = new DevComponents.Editors.ComboItem();
            this.ItemTop = new DevComponents.Editors.ComboItem();
            this.ItemBottom = new DevComponents.Editors.ComboItem();
            this.CKB_OutputArticleNumberSuffixColor = new System.Windows.Forms.CheckBox();
            this.CKB_OutputArticleNumberSuffixPU = new System.Windows.Forms.CheckBox();
            this.panelFill = new System.Windows.Forms.Panel();
            this.GBX_SupplierCurrency = new System.Windows.Forms.GroupBox();
            this.GBX_SurfaceFinish = new System.Windows.Forms.GroupBox();
            this.GBX_TimeAssignment = new System.Windows.Forms.GroupBox();
            this.GBX_Material = new System.Windows.Forms.GroupBox();
            this.GBX_Prices = new System.Windows.Forms.GroupBox();
            this.GBX_TechnicalData = new System.Windows.Forms.GroupBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceTimeTableComboBoxCalcVar = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceMaterialTableComboBoxMaterial = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourcePriceTableComboBoxPalette = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceTimeTable = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceMaterialTable = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceTechnicalData = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourcePriceTable = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStripPriceTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripPricePaletteAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPricePaletteRepeat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPricePaletteDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPricePackageUnitAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPricePackageUnitEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPricePackageUnitDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTimeTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTimeInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTimeAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTimeDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTimeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMaterialTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMaterialInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMaterialAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMaterialDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMaterialCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTechnicalData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTechLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLanguage26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTechLoadFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.DGV_TimeAssignment = new System.Windows.Forms.DataGridView();
            this.DGV_Material = new System.Windows.Forms.DataGridView();
            this.DGV_PalettePricesList = new System.Windows.Forms.DataGridView();
            this.paletteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.artID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.DRW_SmalPicture = new System.Windows.Forms.PictureBox();
            this.RT_Technical = new System.Windows.Forms.RichTextBox();
            this.BTN_AlveTecInfo = new System.Windows.Forms.Button();
            this.BTN_SurfaceFinishMatchingTable = new System.Windows.Forms.Button();
            this.btnCountryFlag = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.TBC_MainData = new System.Windows.Forms.TabPage();
            this.CBX_SubArticleType = new MelneRen.CcsComboBox();
            this.subArticleType = new System.Data.DataTable();
            this.itemNumberColumn = new System.Data.DataColumn();
            this.itemTextColumn = new System.Data.DataColumn();
            this.subArticleTypeMain = new System.Data.DataColumn();
            this.panel_IPA = new System.Windows.Forms.Panel();
            this.templateType = new System.Data.DataTable();
            this.itemTypeNumberColumn = new System.Data.DataColumn();
            this.itemTypeDescriptionColumn = new System.Data.DataColumn();
            this.ArticleCanBeMirroredMain = new System.Data.DataColumn();
            this.btnRemoveImage = new System.Windows.Forms.Button();
            this.btnOpenImagePreview = new System.Windows.Forms.Button();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.PNL_Weight = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabPageViews = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureImage = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bt_ImportInfo = new System.Windows.Forms.Button();
            this.bt_ImportImage = new System.Windows.Forms.Button();
            this.bt_Import3DMesh = new System.Windows.Forms.Button();
            this.bt_Import2DDXF = new System.Windows.Forms.Button();
            this.pictureClear = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureImageView = new System.Windows.Forms.PictureBox();
            this.picture3DMeshView = new System.Windows.Forms.PictureBox();
            this.pictureDXFView = new System.Windows.Forms.PictureBox();
            this.LBL_lCoordinates = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.drawingInfoPanel = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.panel2DDXF = new System.Windows.Forms.Panel();
            this.pictureViewAll = new System.Windows.Forms.PictureBox();
            this.pictureViewTopBottom = new System.Windows.Forms.PictureBox();
            this.pictureViewRightLeft = new System.Windows.Forms.PictureBox();
            this.pictureViewFrontBack = new System.Windows.Forms.PictureBox();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable_CboDefaultSurface = new System.Data.DataTable();
            this.dataColumn_CboDefaultSurface_Prefix = new System.Data.DataColumn();
            this.dataTable_CboSupplier = new System.Data.DataTable();
            this.dataColumn_CboSupplier_Prefix = new System.Data.DataColumn();
            this.MainDtTable = new System.Data.DataTable();
            this.dataTable2 = new System.Data.DataTable();
            this.dataTable3 = new System.Data.DataTable();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumnSeriesCode = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataDescriptionColumn = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn51 = new System.Data.DataColumn();
            this.dataColumn52 = new System.Data.DataColumn();
            this.dataColumnIDText = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumndbid = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.timeTable = new System.Data.DataTable();
            this.languageColumn = new System.Data.DataColumn();
            this.StandTxtxDescription = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.materialTable = new System.Data.DataTable();
            this.TechnicalTable = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.NrColumn = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.artIDTechColumn = new System.Data.DataColumn();
            this.langTechColumn = new System.Data.DataColumn();
            this.TextTechColumn = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumnTotalWeight = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.prPaletteCBOTab = new System.Data.DataTable();
            this.currencyCBOTable = new System.Data.DataTable();
            this.unitsCBOTable = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.palette = new MelneRen.ExtendedDataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumnPrice_PaletteId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnPrice_ArtId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnPrice_Palette = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnPrice_PU1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnPrice_RefCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbDisplayRefCode = new System.Windows.Forms.CheckBox();
            this.bShowBigPriceEditor = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.LBL_Move = new System.Windows.Forms.Label();
            this.BTN_Translaton = new System.Windows.Forms.Button();
            this.TXT_TranslationY = new System.Windows.Forms.TextBox();
            this.TXT_TranslationX = new System.Windows.Forms.TextBox();
            this.LBL_RotateAxis = new System.Windows.Forms.Label();
            this.TXT_RotateAxis = new System.Windows.Forms.TextBox();
            this.BTN_MirrorY = new System.Windows.Forms.Button();
            this.BTN_Rotate = new System.Windows.Forms.Button();
            this.BTN_MirrorX = new System.Windows.Forms.Button();
            this.LBL_Mirror = new System.Windows.Forms.Label();
            this.lblParentId = new System.Windows.Forms.Label();
            this.btnParentIdSelect = new System.Windows.Forms.Button();
            this.tBoxParentIdCode = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textBoxDrawingInfoID = new System.Windows.Forms.TextBox();
            this.bt_Export2DDXF = new System.Windows.Forms.Button();
            this.lbSelectedView = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.priceTable = new System.Data.DataTable();
            this.SuspendLayout();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        /// <summary>
        /// The preview stays null until this runs, so DisposeManagedResources disposes it with ?.
        /// </summary>
        private void InitializeImagePreview()
        {
            m_ImagePreview = new Dlg_WU_ImagePreview();
        }

        /// <summary>Builds the controls, the language menu (index 25 has no entry) and the names of the views.</summary>
        private void Initialize()
        {
            // Must run first, because every later step reads controls it creates: the palette
            // column, panel2DDXF, panel_IPA and tabControl2.
            InitializeComponent();
            // An item's position in the array is its number, 0 to 26, giving 27 entries. Position
            // 25 holds null, so any code that walks the array has to skip it.
            m_TechnicalDataLanguages = new ToolStripMenuItem[]
            {
                toolStripTechLanguage0, toolStripTechLanguage1, toolStripTechLanguage2, toolStripTechLanguage3, toolStripTechLanguage4,
                toolStripTechLanguage5, toolStripTechLanguage6, toolStripTechLanguage7, toolStripTechLanguage8, toolStripTechLanguage9,
                toolStripTechLanguage10, toolStripTechLanguage11, toolStripTechLanguage12, toolStripTechLanguage13, toolStripTechLanguage14,
                toolStripTechLanguage15, toolStripTechLanguage16, toolStripTechLanguage17, toolStripTechLanguage18, toolStripTechLanguage19,
                toolStripTechLanguage20, toolStripTechLanguage21, toolStripTechLanguage22, toolStripTechLanguage23, toolStripTechLanguage24,
                null, toolStripTechLanguage26
            };
            // Covers four views only. The pairs share one caption, so Back, Right and Bottom have
            // no key of their own.
            m_viewSideNames = new Dictionary<DefaultView, string>
            {
                { DefaultView.Front, "Front / Back" },
                { DefaultView.Left, "Left / Right" },
                { DefaultView.Top, "Top / Bottom" },
                { DefaultView.Iso, "All views" },
            };
            // The palette column's header as the designer set it, saved before anything changes
            // it.
            sPaletteHeaderTxt = palette.HeaderText;
            // The drawing control is created in code, not by the designer, and fills panel2DDXF.
            // Its clicks go to DxfViewControl_Click.
            m_DxfViewControl = new Dlg_WU_DrawView();
            m_DxfViewControl.Dock = DockStyle.Fill;
            m_DxfViewControl.Click += DxfViewControl_Click;
            panel2DDXF.Controls.Add(m_DxfViewControl);
            // The article's definition page: panel_IPA holds it, and its tab pages join the article's tabs.
            Dlg_WU_IPA ipa = new Dlg_WU_IPA(m_p_HN_PieceArticle, m_pManager) { Dock = DockStyle.Fill };
            panel_IPA.Controls.Add(ipa);
            // The loop always takes element 0. It ends because adding a page to tabControl2 moves
            // it to its new parent, which shrinks the collection MainTabPages returns.
            while (ipa.MainTabPages().Count > 0)
                tabControl2.TabPages.Add(ipa.MainTabPages()[0]);
        }

        /// <summary>The technical data's edit menu takes the rich text editor's captions.</summary>
        private void Translate()
        {
            using (HN_Translation translation = new HN_Translation("WU_RTEDIT"))
            {
                // Each caption is looked up by its number in WU_RTEDIT, with the current designer
                // text passed as the second argument.
                toolStripTechUndo.Text = translation.Get(1, toolStripTechUndo.Text);
                toolStripTechRedo.Text = translation.Get(2, toolStripTechRedo.Text);
                toolStripTechCut.Text = translation.Get(3, toolStripTechCut.Text);
                toolStripCopy.Text = translation.Get(4, toolStripCopy.Text);
                toolStripPaste.Text = translation.Get(5, toolStripPaste.Text);
            }
        }

        /// <summary>The panel edits one row of the main table; the child tables hang on it.</summary>
        private void SetMainDataRow()
        {
            DataTable main = dataSet1.Tables["MainDataTable"];
            // An empty table gets one blank row, so m_CurrentMainTableRow always exists. Only row
            // 0 is ever edited; any further rows are ignored.
            if (main.Rows.Count == 0)
                main.Rows.Add(main.NewRow());
            m_CurrentMainTableRow = main.Rows[0];
            bindingSource1.DataSource = dataSet1;
            bindingSource1.DataMember = "MainDataTable";
            // The time and material sources bind through bindingSource1, not the dataset, so they
            // follow its current row.
            bindingSourceTimeTable.DataSource = bindingSource1;
            bindingSourceMaterialTable.DataSource = bindingSource1;
        }
        #endregion

        #region The article in the panel
        public unsafe void InitControlsFromObject()
        {
            // Set for the whole copy and cleared in finally, so an exception from a kernel call
            // cannot leave it set.
            DataDirectionToDS = true;
            try
            {
                // The root pointer is cast to HP_Article*. When it is null, only the managed code
                // and description reach the panel.
                HP_Article* article = (HP_Article*)m_p_HN_PieceArticle.PPieceArticle;
                m_CurrentMainTableRow["artID"] = m_p_HN_PieceArticle.Code;
                m_CurrentMainTableRow["description"] = m_p_HN_PieceArticle.Description;
                TXT_ArticleNumber.Text = m_p_HN_PieceArticle.Code;
                TXT_Description.Text = m_p_HN_PieceArticle.Description;
                if (article != null)
                {
                    // A non-empty native id replaces the managed Code in the row, but not in
                    // TXT_ArticleNumber. An empty one leaves the Code in place.
                    string artID = new string(Module1.pqc(article));
                    if (artID != "")
                        m_CurrentMainTableRow["artID"] = artID;
                    // The active view's drawing is set first, then the control is refreshed from
                    // it.
                    SetView(GetActiveDXFDrawing());
                    UpdateDXFViewControl();
                }
                // The technical text always starts in English.
                SetTextTechnicalData(language_type.english);
                UpdateTotalWeight();
                UpdateSupplierName();
                UpdateCurrencySymbolInPricePanel();
                // Runs last, because it reads the finished price table and the surface finish
                // combo.
                CheckSurfaceFinishByDefault();
            }
            finally
            {
                DataDirectionToDS = false;
            }
        }

        public unsafe void SaveControlsToObjects()
        {
            // Validate pushes the focused control's value, and EndEdit commits pending edits to
            // the row, before the description is read.
            Validate();
            bindingSource1.EndEdit();
            m_CurrentMainTableRow["description"] = TXT_Description.Text;
            m_p_HN_PieceArticle.Description = TXT_Description.Text;
            HP_PieceArticleRoot* article = m_p_HN_PieceArticle.PPieceArticle;
            // Without a native article only the managed description is updated. Weight and prices
            // are not written.
            if (article == null)
                return;
            Module1.SetPieceArticleDescription(article, m_p_HN_PieceArticle.Description);
            // The weight comes from the material table (see CalculateTotalWeight), not from
            // TXT_Weight.
            Module1.SetPieceArticleWeight(article, CalculateTotalWeight());
            H_PriceColumnList* priceTable = Module1.GetPieceArticlePriceTable(article);
            // A null price list is skipped. Otherwise CreatePriceTableRows writes every palette
            // row into it.
            if (priceTable != null)
                CreatePriceTableRows(priceTable);
        }

        /// <summary>The article needs a number, and every price row a palette.</summary>
        public bool CheckValidityOfDialogInputData()
        {
            // Trim makes a number of blanks count as missing. The user is taken to the main tab
            // with the field focused.
            if (TXT_ArticleNumber.Text.Trim() == "")
            {
                tabControl2.SelectedTab = TBC_MainData;
                TXT_ArticleNumber.Focus();
                return false;
            }
            foreach (DataRow row in dataSet1.Tables["pricetable"].Rows)
            {
                // Deleted rows are skipped, since reading fields of a deleted DataRow throws. The
                // first invalid row stops the check.
                if (row.RowState != DataRowState.Deleted && !IsPriceTableRowValid(row))
                    return false;
            }
            return true;
        }

        /// <summary>An article that belongs to a job's specific article, not to the permanent data.</summary>
        private unsafe bool IsJobRelatedPieceArticle()
        {
            return m_pSpecificArticlePiece != null;
        }

        private unsafe bool IsClientArticle()
        {
            H_ArticleId* id = Module1.GetPieceArticleId((HP_Article*)m_p_HN_PieceArticle.PPieceArticle);
            // A null id counts as not a client article, and the id overload is not called.
            return id != null && IsClientArticle(id);
        }

        /// <summary>A job's copy of the article keeps the permanent data's values but its prices and times.</summary>
        private void DefineAccessToJobRelatedArticleControls()
        {
            // The blanket disable must come first, or it would undo the three re-enables after it.
            SetAllControlsAccessible(false);
            DGV_TimeAssignment.Enabled = true;
            contextMenuStripTimeTable.Enabled = true;
            DGV_PalettePricesList.ReadOnly = false;
        }

        /// <summary>The weight of the article: the sum of its materials' weights.</summary>
        private double CalculateTotalWeight()
        {
            // Deleted rows are skipped. For example, weights "2,5", "" and "abc" under a comma
            // culture give 2.5 + 0, while "abc" is left out, for a total of 2.5.
            double total = 0.0;
            foreach (DataRow row in dataSet1.Tables["materialtable"].Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                double weight = 0.0;
                if (!CheckNumericValue(row["weight"].ToString(), ref weight))
                    total += weight;
            }
            return total;
        }

        /// <summary>True when the text is no number (the caller then keeps the cell in edit).</summary>
        private bool CheckNumericValue(string sValue, ref double dValue)
        {
            // Blank text counts as the number 0, not as an error.
            if (sValue.Trim() == "")
            {
                dValue = 0.0;
                return false;
            }
            // The current culture is tried first, then the invariant one. Under a comma-decimal
            // culture "1.5" fails the first parse and gives 1.5 from the second.
            return !double.TryParse(sValue, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue)
                && !double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
        }

        private unsafe string GetTextTechnicalData(HP_PieceArticleRoot* pPieceArticle, language_type language)
        {
            // The row index is the language's integer value. An index past the table's end gives
            // "".
            DataRow row = (int)language < TechnicalTable.Rows.Count ? TechnicalTable.Rows[(int)language] : null;
            return row == null ? "" : row["text"].ToString();
        }

        private unsafe void CreatePriceTableRow(H_PriceColumnList* pPriceTable, int rowIdx)
        {
            DataRow row = dataSet1.Tables["pricetable"].Rows[rowIdx];
            // Rows with a surface finish are the reference code rows added by
            // AddSurfaceFinishToTableByPalette and carry no prices. Deleted rows are also skipped.
            if (row.RowState == DataRowState.Deleted || row["surfaceFinish"].ToString() != "")
                return;
            foreach (DataColumn column in dataSet1.Tables["pricetable"].Columns)
            {
                double price = 0.0;
                // Only package unit columns are written, keyed by the row's paletteID. Blank cells
                // write 0, and non-numeric cells are left out.
                if (IsPackageUnitColumn(column) && !CheckNumericValue(row[column].ToString(), ref price))
                    Module1.SetPriceOfPalette(pPriceTable, row["paletteID"].ToString(), column.ColumnName, price);
            }
        }

        private unsafe string GetSurfaceFinishOrderCode(H_DbId* SurfaceFinish)
        {
            // A null id gives "" without calling the kernel.
            return SurfaceFinish == null ? "" : Module1.GetSurfaceFinishOrderCode(SurfaceFinish);
        }

        /// <summary>The default surface finish must be one of the price table's palettes' finishes.</summary>
        private void CheckSurfaceFinishByDefault()
        {
            // An empty default finish counts as found, so it is never flagged.
            bool bFound = CBX_DefaultSurfaceFinish.Text == "";
            foreach (DataRow row in dataSet1.Tables["pricetable"].Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["surfaceFinish"].ToString() == GetCurrentSurfaceID())
                    bFound = true;
            }
            // Marked only when the finish is missing from the price rows and the reference code
            // display is on.
            CBX_DefaultSurfaceFinish.BackColor = bFound || !cbDisplayRefCode.Checked ? SystemColors.Window : Color.MistyRose;
        }

        /// <summary>Adds below the palette row a row for each surface finish of the palette, for its reference code.</summary>
        private unsafe void AddSurfaceFinishToTableByPalette(DataTable table, DataRow paletteRow, int index, int level)
        {
            // A palette with no finish list adds nothing.
            string[] finishes = Module1.GetSurfaceFinishesOfPalette(paletteRow["paletteID"].ToString());
            if (finishes == null)
                return;
            foreach (string finish in finishes)
            {
                DataRow row = table.NewRow();
                row["palette"] = paletteRow["palette"];
                row["paletteID"] = paletteRow["paletteID"];
                row["artID"] = paletteRow["artID"];
                row["surfaceFinish"] = finish;
                row["refCode"] = "";
                // Pre-increment places each row after the previous one and keeps the kernel's
                // order. A palette at index 3 with two finishes gets rows 4 and 5.
                table.Rows.InsertAt(row, ++index);
            }
        }

        private void UpdateSupplierName()
        {
            // The name is shown and also stored in the row.
            LBL_SupllierDescription.Text = GetSupplierName(CBX_SupplierPrefix.Text, TXT_SupplierCode.Text);
            m_CurrentMainTableRow["supplierName"] = LBL_SupllierDescription.Text;
        }

        private string GetSupplierName(string prefix, string code)
        {
            // A blank code skips the kernel lookup, and a null result from the kernel becomes "".
            if (code.Trim() == "")
                return "";
            return Module1.GetAddressDescription(prefix, code) ?? "";
        }

        /// <summary>The price grid's header shows the chosen currency.</summary>
        private void UpdateCurrencySymbolInPricePanel()
        {
            string currency = CBX_Currency.Text;
            // The first call stores the designer caption in Tag. Later calls rebuild from it, so
            // switching from "(EUR)" to "(USD)" does not stack both suffixes.
            GBX_Prices.Tag ??= GBX_Prices.Text;
            GBX_Prices.Text = currency == "" ? (string)GBX_Prices.Tag : (string)GBX_Prices.Tag + " (" + currency + ")";
        }
        #endregion

        #region Drawing views
        /// <summary>The article's drawing for the active view slot (0 to 5, 6 for all).</summary>
        private unsafe H_DrawingList* GetActiveDXFDrawing()
        {
            HP_PieceArticleRoot* article = m_p_HN_PieceArticle.PPieceArticle;
            // A missing article gives null. Otherwise the slot is m_ActiveDXFView.
            return article == null ? null : Module1.GetPieceArticleDrawing(Module1.lny(article), m_ActiveDXFView);
        }

        private unsafe void DeleteView()
        {
            if (m_pView != null)
            {
                // Nulled after deletion, so a second call does nothing.
                Module1.DeleteDrawingList(m_pView);
                m_pView = null;
            }
        }

        private unsafe H_Drawing* CreateViewWithCoordSys(int iView)
        {
            // Without a view list there is nothing to build on, so null is returned.
            return m_pView == null ? null : Module1.CreateDrawingWithCoordSys(m_pView, iView, m_bShowCoordSys);
        }

        private unsafe void SetDXFViewControl(H_Drawing* pDrawing)
        {
            if (m_DxfViewControl != null)
                m_DxfViewControl.SetDrawing(pDrawing);
        }

        /// <summary>Fits the view to the whole drawing.</summary>
        private unsafe void LookUp()
        {
            if (m_DxfViewControl != null && m_pViewWithCoordSys != null)
            {
                // Does nothing until a coordinate system view exists.
                m_DxfViewControl.UpdateDrawing(m_pViewWithCoordSys);
                m_DxfViewControl.Invalidate();
            }
        }

        private unsafe void MirrorXZ()
        {
            // true mirrors in XZ; MirrorYZ passes false for YZ. Both then mark the article
            // changed.
            Module1.MirrorPieceArticleView(Module1.lny(m_p_HN_PieceArticle.PPieceArticle), m_ActiveDXFView, true);
            PieceArticleChanged(null, null);
        }

        private unsafe void MirrorYZ()
        {
            Module1.MirrorPieceArticleView(Module1.lny(m_p_HN_PieceArticle.PPieceArticle), m_ActiveDXFView, false);
            PieceArticleChanged(null, null);
        }

        private unsafe void RefreshSceneGraphViewer()
        {
            if (sceneGraphViewer != null)
                sceneGraphViewer.Invalidate();
        }

        private unsafe void LoadMesh()
        {
            // The dialog is only shown when a native article exists, because of the &&
            // short-circuit.
            openFileDialog.Filter = "3D (*.obj;*.stl;*.3ds)|*.obj;*.stl;*.3ds|All files (*.*)|*.*";
            if (m_p_HN_PieceArticle.PPieceArticle != null && openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Module1.SetPieceArticleMesh(m_p_HN_PieceArticle.PPieceArticle, openFileDialog.FileName);
                PieceArticleChanged(null, null);
            }
        }

        private unsafe void TransformActiveView(double dx, double dy, double angle)
        {
            if (m_p_HN_PieceArticle.PPieceArticle == null)
                return;
            // The drawing is fetched again and the control updated after the transform, so the
            // view shows the moved geometry.
            Module1.TransformPieceArticleView(Module1.lny(m_p_HN_PieceArticle.PPieceArticle), m_ActiveDXFView, dx, dy, angle);
            PieceArticleChanged(null, null);
            SetView(GetActiveDXFDrawing());
            UpdateDXFViewControl();
        }

        private double ReadValue(TextBox box)
        {
            double value = 0.0;
            // Text that is not a number gives 0, so bad input moves or rotates by nothing.
            return CheckNumericValue(box.Text, ref value) ? 0.0 : value;
        }
        #endregion

        #region Pickers
        private void SelectDefaultSurfaceFinish()
        {
            // The result is parsed as "prefix/id". "AB/123" sets the combo to AB and the id to
            // 123. "123" leaves the combo and sets the id to 123. "/123" has its separator at 0
            // and goes whole into the id field.
            string id = Module1.PickSurfaceFinish(m_pManager, CBX_DefaultSurfaceFinish.Text, TXT_SurfaceFinishIDCode.Text);
            if (string.IsNullOrEmpty(id))
                return;
            int sep = id.IndexOf('/');
            CBX_DefaultSurfaceFinish.Text = sep > 0 ? id.Substring(0, sep) : CBX_DefaultSurfaceFinish.Text;
            TXT_SurfaceFinishIDCode.Text = sep > 0 ? id.Substring(sep + 1) : id;
            CheckSurfaceFinishByDefault();
            PieceArticleChanged(null, null);
        }

        private void SelectSupplier()
        {
            // The selection dialog writes the choice into this object. It is copied back only on
            // Yes.
            HN_Address supplier = new HN_Address(m_pManager);
            supplier.Prefix = CBX_SupplierPrefix.Text;
            supplier.SubCode = TXT_SupplierCode.Text;
            using (Dlg_WF_SupplierSelection dlg = new Dlg_WF_SupplierSelection(m_pManager, supplier, true))
            {
                if (dlg.ShowDialog() == DialogResult.Yes)
                {
                    CBX_SupplierPrefix.Text = supplier.Prefix;
                    TXT_SupplierCode.Text = supplier.SubCode;
                    UpdateSupplierName();
                }
            }
        }

        /// <summary>Opens the supplier's address for editing.</summary>
        private void EditSupplier()
        {
            // With no supplier code there is nothing to open.
            if (TXT_SupplierCode.Text == "")
                return;
            using (HN_Address supplier = new HN_Address(m_pManager))
            {
                supplier.Prefix = CBX_SupplierPrefix.Text;
                supplier.SubCode = TXT_SupplierCode.Text;
                supplier.Edit();
            }
            // The name is read again in case the edit changed it.
            UpdateSupplierName();
        }

        private unsafe void SelectParentId(bool bKeepSearching)
        {
            string code = Module1.PickPieceArticle(m_pManager, tBoxParentIdCode.Text, bKeepSearching);
            if (!string.IsNullOrEmpty(code))
            {
                tBoxParentIdCode.Text = code;
                // Runs the Leave handler, so a picked code passes the same separator check as a
                // typed one.
                tBoxParentIdCode_Leave(tBoxParentIdCode, EventArgs.Empty);
            }
        }
        #endregion

        #region Handlers the designer parts name
        private void btnCountryFlag_DoClick()
        {
            toolStripTechLanguage.ShowDropDown();
        }

        private void btnHistory_DoClick()
        {
            // Does nothing when no article is attached.
            m_p_HN_PieceArticle?.EditObjectInfo();
        }

        private unsafe void BTN_SurfaceFinishMatchingTable_DoClick()
        {
            // Turns on the reference code display and moves focus to the price grid on the main
            // tab.
            cbDisplayRefCode.Checked = true;
            tabControl2.SelectedTab = TBC_MainData;
            DGV_PalettePricesList.Focus();
        }

        private void BTN_AlveTecInfo_DoClick()
        {
            // A modal, read-only copy of the technical RTF, centred on this panel and disposed
            // when closed.
            using (Form frm = new Form())
            {
                frm.Text = BTN_AlveTecInfo.Text;
                RichTextBox text = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Rtf = RT_Technical.Rtf };
                frm.Controls.Add(text);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        private void bt_ImportInfo_Click(object sender, EventArgs e)
        {
            // The info panel replaces the image, DXF and panel5 views.
            drawingInfoPanel.Visible = true;
            panel5.Visible = false;
            pictureImage.Visible = false;
            panel2DDXF.Visible = false;
        }

        private void pictureClear_Click(object sender, EventArgs e)
        {
            // Clears whichever view is visible, checking the DXF view before the image.
            if (panel2DDXF.Visible)
            {
                RemoveCurrentDXFView();
                PieceArticleChanged(null, null);
            }
            else if (pictureImage.Visible)
            {
                btnRemoveImage_Click(sender, e);
                PieceArticleChanged(null, null);
            }
        }

        private void drawingInfoPanel_Render(object sender, RenderEventArgs e)
        {
        }

        private void dataGridViewX1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the time column holds a number.
            if (e.RowIndex >= 0 && DGV_TimeAssignment.Columns[e.ColumnIndex].DataPropertyName == "time")
            {
                double dTmp = 0.0;
                // Cancel keeps the cell in edit while the text is not a number. Blank text passes
                // as 0.
                e.Cancel = CheckNumericValue((string)e.FormattedValue, ref dTmp);
            }
        }

        private void dataGridViewX2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The same check for the material grid's weight column.
            if (e.RowIndex >= 0 && DGV_Material.Columns[e.ColumnIndex].DataPropertyName == "weight")
            {
                double dTmp = 0.0;
                e.Cancel = CheckNumericValue((string)e.FormattedValue, ref dTmp);
            }
        }

        private unsafe void toolStripLookupBottom_Click(object sender, EventArgs e)
        {
            // Slot 5 of the 0 to 5 range. The view is set and refreshed before LookUp fits it.
            m_ActiveDXFView = 5;
            SetView(GetActiveDXFDrawing());
            UpdateDXFViewControl();
            LookUp();
        }

        private void ccsButtonMirrorX_Click(object sender, EventArgs e)
        {
            // Forwards to the mirror handlers of the same panel.
            velranexButtonMirrorX_Click(sender, e);
        }

        private void ccsButtonMirrorY_Click(object sender, EventArgs e)
        {
            velranexButtonMirrorY_Click(sender, e);
        }

        private void ccsButtonRotate_Click(object sender, EventArgs e)
        {
            // Rotation only, by the angle in TXT_RotateAxis.
            TransformActiveView(0.0, 0.0, ReadValue(TXT_RotateAxis));
        }

        private void ccsButtonTrans_Click(object sender, EventArgs e)
        {
            // Translation only, by X and Y.
            TransformActiveView(ReadValue(TXT_TranslationX), ReadValue(TXT_TranslationY), 0.0);
        }

        /// <summary>A parent id with a wrong separator is refused and the field keeps the focus.</summary>
        private unsafe void tBoxParentIdCode_Leave(object sender, EventArgs e)
        {
            sbyte sep;
            // On failure the field turns MistyRose and takes the focus back, so the user cannot
            // leave it. On success the colour is restored and the article marked changed.
            if (!checkParentId(&sep))
            {
                tBoxParentIdCode.BackColor = Color.MistyRose;
                tBoxParentIdCode.Focus();
                return;
            }
            tBoxParentIdCode.BackColor = SystemColors.Window;
            PieceArticleChanged(null, null);
        }

        private void onLoad(object sender, EventArgs e)
        {
            // The saved configuration is loaded first. The last tab is restored only in the piece
            // article tree mode.
            LoadControlsConfiguration();
            if (Manager != null && Manager.TreeViewMode == E_TREE_VIEW_MODE.PIECEARTICLE)
                CurrentTabIndex = Manager.CurrentTabIndexPieceArticleDialog;
        }
        #endregion

        #region Disposal
        private unsafe void DisposeManagedResources()
        {
            // Unmanaged views go first, so the drawing control is detached before the panels
            // holding it are disposed.
            DisposeUnmanagedResources();
            m_ImagePreview?.Dispose();
            panel_IPA.Dispose();
            components?.Dispose();
        }

        private unsafe void DisposeUnmanagedResources()
        {
            // The control is cleared before the native lists are deleted, so it no longer points
            // at them.
            m_DxfViewControl?.SetDrawing(null);
            DeleteView();
            DeleteViewWithCoordSys();
        }
        #endregion
    }

    /// <summary>The piece article's type (its sub-article type), read from and written to the article.</summary>
    internal static unsafe class TabsController
    {
        public static int CCGPieceArticleGetTypeFromDB(HP_Article* article)
        {
            // The type is read as an int, but SetType takes a byte.
            return Module1.PieceArticleGetType(article);
        }

        public static void CCGPieceArticleSetType(HP_Article* article, byte type)
        {
            Module1.PieceArticleSetType(article, type);
        }
    }

    public partial class Dlg_WF_PieceArticleTabsCtrl
    {
        /// <summary>The window that holds a piece article panel; the section is the one its texts are translated from.</summary>
        public Dlg_WF_PieceArticleTabsCtrl(string aTranslationSection)
        {
            InitializeComponent();
            using (HN_Translation translation = new HN_Translation("BUTT_TXT"))
            {
                // OK and Cancel take numbers 1 and 2 of BUTT_TXT, with the designer text passed as
                // the second argument.
                BT_Ok.Text = translation.Get(1, BT_Ok.Text);
                BT_Cancel.Text = translation.Get(2, BT_Cancel.Text);
            }
            HN_Translation section = new HN_Translation(aTranslationSection);
            // Registers the mouse translation events on this window.
            TranslationControlEvents.AddMouseTranslationEvent(this);
            section.Dispose();
        }
    }
}
