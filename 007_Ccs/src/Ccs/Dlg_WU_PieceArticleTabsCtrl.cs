/*
 * Defines TRACE for this file, so calls to the conditional System.Diagnostics Trace methods are
 * compiled in here. The rest is a partial WinForms user control with tabs, built from labels, text
 * boxes, grids, binding sources and data tables, plus native drawing pointers and view-mode flags.
 * The constructor stores an article root, a manager and a native article pointer, then runs a
 * fixed initialization sequence and disposes the control if any step throws. Small properties wrap
 * the private state. EnabledDisabledControls picks one access-rule method, based first on whether
 * the article is job related and then on which licence check passes.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

using AzureCloud.VectorPlans;

using Telnetix.ExtendedMeasurementsXmlTools;
using MelneRen;
using DevComponents.DotNetBar;
using GlmSharp;
using HCslhtDialogs;
using HService1;
using Kernel.dotnet;
using Kernel.dotnet.AdiosLight;
using Kernel.dotnet.ArticleMergeData;
using Kernel.dotnet.ccscode;
using Kernel.dotnet.Database;
using Kernel.dotnet.Database.VariableXRefData;
using Kernel.dotnet.Database.Writers;
using Kernel.dotnet.htexteditexpr;
using Kernel.dotnet.HvxmlServices;
using Kernel.dotnet.hxml.hxe;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using LicenseWeb;
using Lir;
using Presentation.StaticConstruction.Frame.Piece;
using Presentation.StaticConstruction.ModelImporters;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.ReportGenerator;
using Presentation.Winforms.SceneGraphViewer;
using Presentation.Winforms.Translation;
using Presentation.Winforms.Variables;
using static Ccs.VariableUtilities;

namespace Ccs
{
  /// <summary>
  /// Zusammenfassung für Dlg_WU_PieceArticleTabsCtrl.
  /// </summary>
  public partial class Dlg_WU_PieceArticleTabsCtrl : System.Windows.Forms.UserControl,
                                             IDlg_WU_ManagedAncestorEdit,
                                             IDlg_WU_ManagedAncestor,
                                             IDlg_WU_SaveControlsConfiguration
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label LBL_SerieCode;
    private System.Windows.Forms.Label LBL_Weight;
    private System.Windows.Forms.Label LBL_Currency;
    private System.Windows.Forms.Label LBL_Supplier;
    private System.Windows.Forms.Label LBL_DefaultSurfaceFinish;
    private System.Windows.Forms.Label LBL_UnitQantity;
    private System.Windows.Forms.Label LBL_CalculationVariable;
    private System.Windows.Forms.Label LBL_OrderNumber;
    private System.Windows.Forms.Label LBL_Description;
    private System.Windows.Forms.Label lblArticle;
    private System.Windows.Forms.Label LBL_SubArticleType;
    private System.Windows.Forms.Label LBL_TemplateType;
    private System.Windows.Forms.TextBox TXT_SeriesCode;
    private System.Windows.Forms.TextBox TXT_ArticleNumber;
    private System.Windows.Forms.TextBox TXT_TechnicalData;
    private System.Windows.Forms.TextBox LBL_SupllierDescription;
    private System.Windows.Forms.TextBox TXT_SupplierCode;
    private System.Windows.Forms.TextBox TXT_OrderNumber;
    private System.Windows.Forms.TextBox TXT_CalculationVariableSufix;
    private System.Windows.Forms.TextBox TXT_CalculationVariablePrefix;
    private System.Windows.Forms.TextBox TXT_SurfaceFinishIDCode;
    private System.Windows.Forms.TextBox TXT_Description;
    private System.Windows.Forms.TextBox TXT_SurfaceDescription;
    private System.Windows.Forms.TextBox TXT_SurfaceFinishOrderCode;
    private MelneRen.CcsNumericTextBox TXT_Weight;
    private System.Windows.Forms.Button btnHistory;
    private System.Windows.Forms.Button BTN_EditSupplier;
    private System.Windows.Forms.Button BTN_SelectSupplier;
    private System.Windows.Forms.Button BTN_SelectSurfaceFinish;
    private System.Windows.Forms.Button btnEditDescription;
    private MelneRen.CcsComboBox CBX_DefaultSurfaceFinish;
    private MelneRen.CcsComboBox CBX_Currency;
    private MelneRen.CcsComboBox CBX_SupplierPrefix;
    private MelneRen.CcsComboBox CBX_UnitQuantity;
    private MelneRen.CcsComboBox CBX_CalculationVariable;
    /// <summary>
    /// Six combo items, one for each of front, back, right, left, top and bottom. They are held as
    /// fields so code can compare or select a side by item object rather than by display text.
    /// </summary>
    private DevComponents.Editors.ComboItem ItemFront;
    private DevComponents.Editors.ComboItem ItemBack;
    private DevComponents.Editors.ComboItem ItemRight;
    private DevComponents.Editors.ComboItem ItemLeft;
    private DevComponents.Editors.ComboItem ItemTop;
    private DevComponents.Editors.ComboItem ItemBottom;
    private System.Windows.Forms.CheckBox CKB_OutputArticleNumberSuffixColor;
    private System.Windows.Forms.CheckBox CKB_OutputArticleNumberSuffixPU;
    private System.Windows.Forms.Panel panelFill;
    private System.Windows.Forms.GroupBox GBX_SupplierCurrency;
    private System.Windows.Forms.GroupBox GBX_SurfaceFinish;
    private System.Windows.Forms.GroupBox GBX_TimeAssignment;
    private System.Windows.Forms.GroupBox GBX_Material;
    private System.Windows.Forms.GroupBox GBX_Prices;
    private System.Windows.Forms.GroupBox GBX_TechnicalData;

    /// <summary>
    /// A BindingSource keeps its own current position. Moving the selection in a grid bound through
    /// one source therefore does not move the position of any other source, even when two sources
    /// sit over tables in the same DataSet.
    /// </summary>
    private System.Windows.Forms.BindingSource   bindingSource1;
    private System.Windows.Forms.BindingSource   bindingSourceTimeTableComboBoxCalcVar;
    private System.Windows.Forms.BindingSource   bindingSourceMaterialTableComboBoxMaterial;
    private System.Windows.Forms.BindingSource   bindingSourcePriceTableComboBoxPalette;
    private System.Windows.Forms.BindingSource   bindingSourceTimeTable;
    private System.Windows.Forms.BindingSource   bindingSourceMaterialTable;
    private System.Windows.Forms.BindingSource   bindingSourceTechnicalData;
    private System.Windows.Forms.BindingSource bindingSourcePriceTable;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripPriceTable;
    private System.Windows.Forms.ToolStripMenuItem toolStripPricePaletteAppend;
    private System.Windows.Forms.ToolStripMenuItem toolStripPricePaletteRepeat;
    private System.Windows.Forms.ToolStripMenuItem toolStripPricePaletteDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripPricePackageUnitAppend;
    private System.Windows.Forms.ToolStripMenuItem toolStripPricePackageUnitEdit;
    private System.Windows.Forms.ToolStripMenuItem toolStripPricePackageUnitDelete;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTimeTable;
    private System.Windows.Forms.ToolStripMenuItem toolStripTimeInsert;
    private System.Windows.Forms.ToolStripMenuItem toolStripTimeAppend;
    private System.Windows.Forms.ToolStripMenuItem toolStripTimeDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripTimeCopy;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripMaterialTable;
    private System.Windows.Forms.ToolStripMenuItem toolStripMaterialInsert;
    private System.Windows.Forms.ToolStripMenuItem toolStripMaterialAppend;
    private System.Windows.Forms.ToolStripMenuItem toolStripMaterialDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripMaterialCopy;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTechnicalData;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechCut;
    private System.Windows.Forms.ToolStripMenuItem toolStripCopy;
    private System.Windows.Forms.ToolStripMenuItem toolStripPaste;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechUndo;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechRedo;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechSelectAll;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechClear;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechForColor;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechUnderlined;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage0;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage1;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage2;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage3;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage4;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage5;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage6;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage7;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage8;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage9;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage10;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage11;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage12;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage13;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage14;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage15;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage16;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage17;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage18;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage19;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage20;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage21;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage22;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage23;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage24;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLanguage26;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechItalic;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechCrossline;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechHeight;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechBold;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechFont;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechHeight1;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechHeight2;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechHeight3;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechHeight4;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechFontStandart1;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechFontStandart2;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechFontStandart3;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechFontStandart4;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechSaveToFile;
    private System.Windows.Forms.ToolStripMenuItem toolStripTechLoadFromFile;
    private System.Windows.Forms.DataGridView DGV_TimeAssignment;
    private System.Windows.Forms.DataGridView DGV_Material;
    private System.Windows.Forms.DataGridView DGV_PalettePricesList;
    /// <summary>
    /// Grid column fields are kept so code can address a column by object; a column's index can
    /// shift when columns are reordered or hidden.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn paletteID;
    private System.Windows.Forms.DataGridViewTextBoxColumn artID;
    private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nrDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn timeDatadescriptionTextBoxColumn;
    private System.Windows.Forms.DataGridViewComboBoxColumn calcvarDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn timeIDDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewComboBoxColumn materialDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn weightDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sumDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn aIndexDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
    private System.Windows.Forms.ToolStripButton           newToolStripButton;
    private System.Windows.Forms.ToolStripButton           saveToolStripButton;
    private System.Windows.Forms.ToolStripButton           printToolStripButton;
    private System.Windows.Forms.ToolStripSeparator        toolStripSeparator;
    private System.Windows.Forms.ToolStripButton           cutToolStripButton;
    private System.Windows.Forms.ToolStripButton           copyToolStripButton;
    private System.Windows.Forms.ToolStripButton           pasteToolStripButton;
    private System.Windows.Forms.ToolStripSeparator        toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton           Cancel;
    private System.Windows.Forms.ToolStripButton           helpToolStripButton;
    private System.Windows.Forms.ToolStripButton           bindingNavigatorAddNewItem;
    private System.Windows.Forms.ToolStripLabel            bindingNavigatorCountItem;
    private System.Windows.Forms.ToolStripButton           bindingNavigatorDeleteItem;
    private System.Windows.Forms.ToolStripButton           bindingNavigatorMoveFirstItem;
    private System.Windows.Forms.ToolStripButton           bindingNavigatorMovePreviousItem;
    private System.Windows.Forms.ToolStripSeparator        bindingNavigatorSeparator;
    private System.Windows.Forms.ToolStripTextBox          bindingNavigatorPositionItem;
    private System.Windows.Forms.ToolStripSeparator        bindingNavigatorSeparator1;
    private System.Windows.Forms.ToolStripButton           bindingNavigatorMoveNextItem;
    private System.Windows.Forms.ToolStripButton           bindingNavigatorMoveLastItem;
    private System.Windows.Forms.ToolStripSeparator        bindingNavigatorSeparator2;
    private System.Windows.Forms.PictureBox                DRW_SmalPicture;
    private System.Windows.Forms.RichTextBox               RT_Technical;
    private System.Windows.Forms.Button BTN_AlveTecInfo;
    private System.Windows.Forms.Button BTN_SurfaceFinishMatchingTable;
    private System.Windows.Forms.Button btnCountryFlag;
    private System.Windows.Forms.ToolTip toolTip1;

    private System.Windows.Forms.TabControl tabControl2;
    private System.Windows.Forms.TabPage TBC_MainData;
    private MelneRen.CcsComboBox CBX_SubArticleType;
    /// <summary>
    /// The table's columns are also kept as separate DataColumn fields. A row value can then be
    /// read with row[column] without a name lookup, and renaming a column does not break such
    /// reads.
    /// </summary>
    private System.Data.DataTable subArticleType;
    private System.Data.DataColumn itemNumberColumn;
    private System.Data.DataColumn itemTextColumn;
    private System.Data.DataColumn subArticleTypeMain;

    private System.Windows.Forms.Panel panel_IPA;
    /// <summary>
    /// Same pattern as subArticleType: a small DataTable whose three columns are each held in their
    /// own field.
    /// </summary>
    private System.Data.DataTable templateType;
    private System.Data.DataColumn itemTypeNumberColumn;
    private System.Data.DataColumn itemTypeDescriptionColumn;
    private System.Data.DataColumn ArticleCanBeMirroredMain;
    private System.Windows.Forms.Button btnRemoveImage;
    private System.Windows.Forms.Button btnOpenImagePreview;
    private System.Windows.Forms.Button btnLoadImage;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
    private System.Windows.Forms.TableLayoutPanel PNL_Weight;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private Presentation.Winforms.SceneGraphViewer.SceneGraphViewer sceneGraphViewer;
    private GraphElement viewerExtrasRoot;
    private Presentation.WPF.VariableExpression.Dlg_WU_VariableExpression UC_VarExpr;
    private System.Windows.Forms.TabPage tabPageViews;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.PictureBox pictureImage;
    private System.Windows.Forms.Panel panel3;
    /// <summary>
    /// These import buttons are public, unlike most controls here, so code outside the class can
    /// reach them directly, for example to hook or trigger their handlers.
    /// </summary>
    public System.Windows.Forms.Button bt_ImportInfo;
    public System.Windows.Forms.Button bt_ImportImage;
    public System.Windows.Forms.Button bt_Import3DMesh;
    public System.Windows.Forms.Button bt_Import2DDXF;
    private System.Windows.Forms.PictureBox pictureClear;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.PictureBox pictureImageView;
    private System.Windows.Forms.PictureBox picture3DMeshView;
    private System.Windows.Forms.PictureBox pictureDXFView;
    private System.Windows.Forms.Label LBL_lCoordinates;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Presentation.Winforms.GraphicPanel.Panel_3D drawingInfoPanel;
    private System.Windows.Forms.Panel panel2DDXF;
    private System.Windows.Forms.PictureBox pictureViewAll;
    private System.Windows.Forms.PictureBox pictureViewTopBottom;
    private System.Windows.Forms.PictureBox pictureViewRightLeft;
    private System.Windows.Forms.PictureBox pictureViewFrontBack;
    /// <summary>
    /// Public, so code outside the control can read its tables or replace them. Binding sources
    /// that point at its tables see such changes only if the same table objects are kept.
    /// </summary>
    public System.Data.DataSet dataSet1;
    private System.Data.DataTable dataTable_CboDefaultSurface;
    private System.Data.DataColumn dataColumn_CboDefaultSurface_Prefix;
    private System.Data.DataTable dataTable_CboSupplier;
    private System.Data.DataColumn dataColumn_CboSupplier_Prefix;
    /// <summary>
    /// Main table of the data set. m_CurrentMainTableRow refers to one of its rows by reference, so
    /// edits through that field show up in this table.
    /// </summary>
    private System.Data.DataTable MainDtTable;
    private System.Data.DataTable dataTable2;
    private System.Data.DataTable dataTable3;
    private System.Data.DataTable dataTable4;
    private System.Data.DataColumn dataColumnSeriesCode;
    private System.Data.DataColumn dataColumn33;
    private System.Data.DataColumn dataColumn16;
    private System.Data.DataColumn dataColumn37;
    private System.Data.DataColumn dataColumn38;
    private System.Data.DataColumn dataColumn39;
    private System.Data.DataColumn dataColumn41;
    private System.Data.DataColumn dataColumn42;
    private System.Data.DataColumn dataColumn43;
    private System.Data.DataColumn dataColumn44;
    private System.Data.DataColumn dataColumn45;
    private System.Data.DataColumn dataColumn46;
    private System.Data.DataColumn dataColumn34;
    private System.Data.DataColumn dataColumn35;
    private System.Data.DataColumn dataDescriptionColumn;
    private System.Data.DataColumn dataColumn36;
    private System.Data.DataColumn dataColumn47;
    private System.Data.DataColumn dataColumn48;
    private System.Data.DataColumn dataColumn49;
    private System.Data.DataColumn dataColumn50;
    private System.Data.DataColumn dataColumn55;
    private System.Data.DataColumn dataColumn51;
    private System.Data.DataColumn dataColumn52;
    private System.Data.DataColumn dataColumnIDText;
    private System.Data.DataColumn dataColumn32;
    private System.Data.DataColumn dataColumn30;
    private System.Data.DataColumn dataColumn31;
    private System.Data.DataColumn dataColumndbid;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private System.Data.DataColumn dataColumn4;
    private System.Data.DataColumn dataColumn5;
    private System.Data.DataColumn dataColumn6;
    private System.Data.DataColumn dataColumn8;
    private System.Data.DataColumn dataColumn9;
    private System.Data.DataTable timeTable;
    private System.Data.DataColumn languageColumn;
    private System.Data.DataColumn StandTxtxDescription;
    private System.Data.DataTable priceTable;
    private System.Data.DataColumn dataColumn10;
    private System.Data.DataColumn dataColumn11;
    private System.Data.DataTable materialTable;
    private System.Data.DataTable TechnicalTable;
    private System.Data.DataColumn dataColumn14;
    private System.Data.DataColumn dataColumn15;
    private System.Data.DataColumn NrColumn;
    private System.Data.DataColumn dataColumn17;
    private System.Data.DataColumn dataColumn18;
    private System.Data.DataColumn dataColumn19;
    private System.Data.DataColumn dataColumn20;
    private System.Data.DataColumn artIDTechColumn;
    private System.Data.DataColumn langTechColumn;
    private System.Data.DataColumn TextTechColumn;
    private System.Data.DataColumn dataColumn24;
    private System.Data.DataColumn dataColumn25;
    private System.Data.DataColumn dataColumnTotalWeight;
    private System.Data.DataColumn dataColumn7;
    private System.Data.DataTable prPaletteCBOTab;
    private System.Data.DataTable currencyCBOTable;
    private System.Data.DataTable unitsCBOTable;
    private System.Data.DataColumn dataColumn12;
    private System.Data.DataColumn dataColumn13;

    /// <summary>
    /// The palette column uses the library's extended combo-box column rather than the standard
    /// DataGridViewComboBoxColumn used by the time and material grids.
    /// </summary>
    private MelneRen.ExtendedDataGridViewComboBoxColumn  palette;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumnPrice_PaletteId;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumnPrice_ArtId;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumnPrice_Palette;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumnPrice_PU1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumnPrice_RefCode;
    private System.Windows.Forms.CheckBox cbDisplayRefCode;
    private System.Windows.Forms.Button            bShowBigPriceEditor;
    /// <summary>
    /// Public, so a caller can preset filter or initial directory before the control shows the
    /// dialog.
    /// </summary>
    public  System.Windows.Forms.OpenFileDialog     openFileDialog;

    #region variables
    /// <summary>
    /// A relative subkey path with escaped backslashes. The registry hive it sits under is chosen
    /// by whichever code opens it, not by this constant.
    /// </summary>
    private const string dlgRegistryPath = "Software\\Telnetix\\Ccs\\Settings\\Dlg_WU_PieceArticleTabsCtrl";

    /// <summary>
    /// der letzte Reiter, letzte Reiter
    /// </summary>
    const string registryKeyCurrTab = "CurrentTab";
    private bool            m_bLoadingSilent        = false;
    /// <summary>
    /// Read and written through the ImageCanBeLoaded property. It starts false, so image loading is
    /// off until something sets it.
    /// </summary>
    private bool m_bLoadImage = false;
    /// <summary>
    /// These are read and written through RMouseSelCol and RMouseSelRow. Both default to 0, which
    /// is also a valid first row and column index, so 0 does not mean that nothing was selected.
    /// </summary>
    private int iRightMouseSelCol;
    private int iRightMouseSelRow;
    /// <summary>
    /// Raw unmanaged pointers, usable only in unsafe code. The GC does not track what they point
    /// at, so each stays valid only while its native owner keeps that object alive.
    /// </summary>
    private unsafe H_DrawingList* m_pView;
    private unsafe H_Drawing* m_pViewWithCoordSys;
    private Dlg_WU_DrawView m_ProfileSelectionDrawing;
    private unsafe H_Drawing* m_pProfileSelectionDrawing;
    private Dlg_WU_DrawView m_ProfileSelectionDrawing3D;
    private unsafe H_Drawing* m_pProfileSelectionDrawing3D;
    /// <summary>
    /// All mode flags start false, so a new control begins with zoom-window, zoom-limit, hidden,
    /// coordinate-system, rotate and translate modes off.
    /// </summary>
    private bool m_bDIsInitialized = false;
    private bool m_bZoomWindowMode = false;
    private bool m_bZoomLimitMode = false;
    private bool m_bHiddenMode = false;
    private bool m_bShowCoordSys = false;
    private bool m_bRotateMode = false;
    private bool m_bTranslateMode = false;
    private Dlg_WU_DrawView m_DxfViewControl;
    private System.Windows.Forms.Form m_pParent;
    private ToolStripMenuItem[] m_TechnicalDataLanguages;
    private string sPaletteHeaderTxt;
    /// <summary>
    /// Both article references are set only from the constructor arguments, as given, with no null
    /// check on either.
    /// </summary>
    private HN_PieceArticleRoot m_p_HN_PieceArticle;
    private unsafe H_SpecificArticlePiece* m_pSpecificArticlePiece;
    /// <summary>
    /// A DataRow is a reference type, so this field points at a live row. Writes through it change
    /// the table the row belongs to, and they are not copied or deferred.
    /// </summary>
    private DataRow m_CurrentMainTableRow;
    private bool m_bDataDirectionToDS;
    private Dlg_WU_ImagePreview m_ImagePreview;
    private H_DrawingPtr drawingInfoPtr;
    /// <summary>
    /// Index of the active DXF view. The constructor sets it to 0 again before any initialization
    /// step runs, so the first view is index 0 whatever the field held.
    /// </summary>
    private int m_ActiveDXFView = 0;

    /// <summary>
    /// Keyed by the DefaultView enum, the same type whose DV_ViewAll the constructor passes to
    /// OnViewChanged. Reading a view that was never added through the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<DefaultView, string> m_viewSideNames;
    private HN_Manager m_pManager;
    /// <summary>
    /// Filled from the manager's PanelEditListContainer only when a manager is given. With a null
    /// manager it stays null, so code using it must allow for that.
    /// </summary>
    private System.Windows.Forms.Panel m_psplitContainer;
    /// <summary>
    /// Set true by the constructor and exposed through the private Event property.
    /// </summary>
    private bool m_bEvent;
    private bool m_bNoOverrideSplitContainerSize;
    private System.Drawing.Image m_Picture;
    private System.Windows.Forms.Label LBL_Move;
    private System.Windows.Forms.Button BTN_Translaton;
    private System.Windows.Forms.TextBox TXT_TranslationY;
    private System.Windows.Forms.TextBox TXT_TranslationX;
    private System.Windows.Forms.Label LBL_RotateAxis;
    private System.Windows.Forms.TextBox TXT_RotateAxis;
    private System.Windows.Forms.Button BTN_MirrorY;
    private System.Windows.Forms.Button BTN_Rotate;
    private System.Windows.Forms.Button BTN_MirrorX;
    private System.Windows.Forms.Label LBL_Mirror;
    private System.Windows.Forms.Label lblParentId;
    private System.Windows.Forms.Button btnParentIdSelect;
    private System.Windows.Forms.TextBox tBoxParentIdCode;
    #endregion variables
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.TextBox textBoxDrawingInfoID;
    public Button bt_Export2DDXF;
    private Label lbSelectedView;
    private Panel panel1;
    private System.Windows.Forms.Integration.ElementHost elementHost1;
    #region Constructor

    /// <summary>
    /// Konstruktor, wird vom AuxWin_WU_InputDlg_GUI.cs aufgerufen Mittels erstellen Artikel oder Editieren 
    /// </summary>
    public unsafe Dlg_WU_PieceArticleTabsCtrl(HN_PieceArticleRoot aHN_PieceArticle, HN_Manager aManager, H_SpecificArticlePiece* aSpecificArticlePiece)
    {
      m_ActiveDXFView = 0;
      // Becomes true only as the last statement of the try block. If any call before it throws,
      // the finally block still sees false and disposes the partly built control. There is no
      // catch, so the exception still reaches the caller after that cleanup.
      Boolean completelyInitialized = false;
      try
      {
        // The object is passed to no call below. It is kept until the initialization sequence has
        // run and is then disposed, but only if its runtime type implements IDisposable.
        HN_Translation tmpTrans = new HN_Translation("ARTICLE");
        m_pManager = aManager;
        // A null manager is accepted. The constructor then goes on with m_pManager null and no
        // split container.
        if (aManager != null)
        {
          m_psplitContainer = aManager.PanelEditListContainer;
        }
        m_bEvent = true;
        m_bNoOverrideSplitContainerSize = false;

        // Set before the initialization calls, so controls created or laid out by them are scaled
        // by screen DPI rather than by the inherited mode.
        AutoScaleMode = AutoScaleMode.Dpi;

        // Stored before the initialization calls so that those methods already see the article
        // root and the native piece pointer in the fields.
        m_p_HN_PieceArticle = aHN_PieceArticle;
        m_pSpecificArticlePiece = aSpecificArticlePiece;
        // Order is fixed: image preview, Initialize, Translate, then SetMainDataRow, then the
        // mouse translation hook. Each runs inside the try, so a failure in any of them leads to
        // disposal in the finally block.
        InitializeImagePreview();
        Initialize();
        Translate();
        SetMainDataRow();
        TranslationControlEvents.AddMouseTranslationEvent(this);
        if (tmpTrans is IDisposable) { ((IDisposable)tmpTrans).Dispose(); }

        // Set after Initialize, so these limits override any MaxLength the initialization gave.
        // Three code boxes get 50 characters and the article number gets 54. MaxLength limits only
        // what the user types; text assigned in code through the Text property is not cut.
        TXT_SupplierCode.MaxLength = 50;
        TXT_SurfaceFinishIDCode.MaxLength = 50;
        tBoxParentIdCode.MaxLength = 50;
        TXT_ArticleNumber.MaxLength = 54;

        // The last step before the success flag: the control opens on the all-sides view. If this
        // call throws, the control is disposed like any earlier failure.
        OnViewChanged(DefaultView.DV_ViewAll);
        completelyInitialized = true;
      }
      finally
      {
        if (!completelyInitialized)
        {
          // Calls the base Dispose(true) directly, so any Dispose override in this class is
          // bypassed during this cleanup.
          base.Dispose(true);
        }
      }

    }

    #endregion Constructor
    #region Property

    /// <summary>
    /// Private wrapper over m_bEvent, which the constructor sets to true.
    /// </summary>
    private Boolean Event
    {
      get { return m_bEvent; }
      set { m_bEvent = value; }
    }

    private Panel SpliterContainer
    {
      get
      {
        return m_psplitContainer;
      }
      set
      {
        m_psplitContainer = value;
      }
    }

    /// <summary>
    /// Private get and set over m_pManager. Setting it does not refresh m_psplitContainer, which
    /// was taken from the manager only in the constructor.
    /// </summary>
    private HN_Manager Manager
    {
      get
      {
        return m_pManager;
      }
      set
      {
        m_pManager = value;
      }
    }

    /// <summary>
    /// The constructor sets the backing field to false, so the split container size may be
    /// overridden until a caller sets this to true.
    /// </summary>
    public Boolean NoOverrideSplitContainerSize
    {
      get { return m_bNoOverrideSplitContainerSize; }
      set { m_bNoOverrideSplitContainerSize = value; }
    }

    /// <summary>
    /// Not set by the constructor, so it starts as the bool default, false, until a caller assigns
    /// it.
    /// </summary>
    public Boolean DataDirectionToDS
    {
      get { return m_bDataDirectionToDS; }
      set { m_bDataDirectionToDS = value; }
    }

    /// <summary>
    /// Not set by the constructor, so it is null until a caller assigns the owning form.
    /// </summary>
    public Form pParent
    {
      get
      {
        return m_pParent;
      }
      set
      {
        m_pParent = value;
      }
    }

    private bool ImageCanBeLoaded
    {
      get
      {
        return m_bLoadImage;
      }
      set
      {
        m_bLoadImage = value;
      }
    }

    private int RMouseSelCol
    {
      get
      {
        return iRightMouseSelCol;
      }
      set
      {
        iRightMouseSelCol = value;
      }
    }
    private int RMouseSelRow
    {
      get
      {
        return iRightMouseSelRow;
      }
      set
      {
        iRightMouseSelRow = value;
      }
    }

    /// <summary>
    /// The getter reads tabControl2.SelectedIndex and then calls GC.KeepAlive(this). That keeps
    /// this instance reachable until after the read, so a finalizer cannot run partway through. The
    /// setter ignores negative values: -1 leaves the current tab selected and gives no error. Any
    /// value from 0 up to the count of tabControl2's child controls is passed to SelectedIndex.
    /// </summary>
    public int CurrentTabIndex
    {
      get
      {
        Int32 retTI = tabControl2.SelectedIndex;

        GC.KeepAlive(this);

        return retTI;
      }
      set
      {
        if (value >= 0 && value <= tabControl2.Controls.Count)
        {
          tabControl2.SelectedIndex = value;
        }

        GC.KeepAlive(this);
      }
    }

    #endregion Property
    #region Methods

    /// <summary>
    /// Empty here, so calling it does nothing unless a derived class overrides it. The same holds
    /// for LoadControlsConfiguration.
    /// </summary>
    public virtual void SaveControlsConfiguration()
    {
    }

    public virtual void LoadControlsConfiguration()
    {
    }

    /// <summary>
    /// Returns true when mgd() equals one of the six CLIENT1 to CLIENT6 fabricator types. The ||
    /// chain stops at the first match, so an article of type CLIENT3 returns true after three calls
    /// to mgd(). Any other type returns false after all six comparisons. The pointer is
    /// dereferenced with no null check.
    /// </summary>
    private unsafe Boolean IsClientArticle(H_ArticleId* A_ArticleId)
    {
      return A_ArticleId->mgd() == fabricator_type.CLIENT1 || A_ArticleId->mgd() == fabricator_type.CLIENT2 || A_ArticleId->mgd() == fabricator_type.CLIENT3 || A_ArticleId->mgd() == fabricator_type.CLIENT4 || A_ArticleId->mgd() == fabricator_type.CLIENT5 || A_ArticleId->mgd() == fabricator_type.CLIENT6;
    }

    /// <summary>
    /// Access rules are checked in a fixed priority. A job-related article wins over both licence
    /// checks, and the client licence is tested before the Telterel licence. If none of the three
    /// applies, no control's state is changed here.
    /// </summary>
    public virtual unsafe void EnabledDisabledControls(Boolean aEnabled)
    {
      // Tested first, so a job-related article gets its own rules even when a client or other
      // licence is active.
      if (IsJobRelatedPieceArticle())
      {
        DefineAccessToJobRelatedArticleControls();
      }
      else if (Hpubl4.cfgIlmIsClient(Hpubl4.cfgIlmGet()) != 0)
      {
        // In both licence branches a client article gets the same
        // DefineAccessToClientArticleControls. Only the rules for other articles differ between
        // the two licences.
        if (IsClientArticle())
        {
          DefineAccessToClientArticleControls();
        }
        else
        {
          DefineAccessToSystemArticleControlsForClient();
        }
      }
      else if (Hpubl4.cfgIlmIsTelterel(Hpubl4.cfgIlmGet()) != 0)
      {
        // cfgIlmGet is called again for this test. Any nonzero result counts as true, C style, and
        // this branch is reached only when the client test returned 0.
        if (IsClientArticle())
        {
          DefineAccessToClientArticleControls();
        }
        else
        {
          DefineAccessToSystemArticleControlsForTelterel();
        }
      }
    }

    /// <summary>
    /// Starts by making every control accessible, then removes a few exceptions. The exceptions
    /// come after the blanket call, so they are what stays in effect when the method returns. The
    /// two buttons are only disabled and stay visible, greyed out. The two output checkboxes and
    /// the language menu item are hidden completely.
    /// </summary>
    public void DefineAccessToClientArticleControls()
    {
      SetAllControlsAccessible(true);
      btnEditDescription.Enabled = false;
      btnCountryFlag.Enabled = false;
      CKB_OutputArticleNumberSuffixPU.Visible = false;
      CKB_OutputArticleNumberSuffixColor.Visible = false;
      toolStripTechLanguage.Visible = false;
    }
    #endregion Methods
  }
}
