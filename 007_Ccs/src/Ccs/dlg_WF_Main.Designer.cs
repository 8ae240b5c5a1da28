using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;

using Kernel.dotnet;
using Kernel.dotnet.Error;

using Dlg_UL;

namespace Ccs
{
    public partial class Dlg_WF_Main : DevComponents.DotNetBar.RibbonForm
    {
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Attributen
        private static HN_Manager m_pManager;

        private E_SHOW_MODE_TYPE m_eShowModeType;
        private E_TREE_VIEW_MODE m_eTreeViewMode;

        private HN_SelectItemList m_pLibrairieList;

        private CCS_pt_type m_CurrentObjectType;

        private int m_SizeCombobox = 0;
        
        private Color m_EnableNode;


        private ImageListGetter m_rImageListGetter22x20;
        private ImageListGetter m_rImageListGetterPermanentDataIcons;
        private ImageListGetter m_rImageListGetter16x16;
        private ImageListGetter m_rImageListGetter24x24;
        private ImageListGetter m_rImageListGetter20x20;
        
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private bool m_ClickedOnCheckBox;
        /// <summary>
        ///  Flag,wenn aktiviert wird keine Eventbehandlung für Tabwechsel zugelassen
        /// </summary>
        private bool m_bIgnoreTabChangeEvent;

        /// <summary>
        ///  To check if LastEditedNode
        /// </summary>
        private CCS_pt_type m_LastType;

        /// <summary>
        ///  Prevent AfterCheck event
        /// </summary>
        private bool m_PreventAfterCheck;


        /// <summary>
        /// New search logic regarding commands and filter
        /// </summary>
        private string m_ccsSearchBox_Text;

        /// <summary>
        /// Class that is responsable for saving the history of the last search and replaces
        /// </summary>
        private SearchAndReplaceHistory m_searchAndReplaceHistory;

        //----------------------------------------------------------------------
        // Windows Forms Designer generated fields - do NOT edit or change!!! 
        //----------------------------------------------------------------------
        ///////////////////////////////////////////////////////////////////////////
        private DevComponents.DotNetBar.RibbonControl _RB_Control;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_File;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_File_2;
        private DevComponents.DotNetBar.ButtonItem MI_DataExit;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_File_Setup;
        private DevComponents.DotNetBar.ButtonItem MI_PrinterSetup;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_File_1;
        private DevComponents.DotNetBar.ButtonItem MI_New;
        private DevComponents.DotNetBar.ButtonItem MI_Edit;
        private DevComponents.DotNetBar.ButtonItem MI_Save;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_Edit;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Edit_Clipboard;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditCut_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditCopy_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditAppend_RB;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_Extras;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_Help;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_Job;
        private DevComponents.DotNetBar.RibbonTabItem MI_FileMenu;
        private DevComponents.DotNetBar.RibbonTabItem MI_EditMenu;
        private DevComponents.DotNetBar.RibbonTabItem MI_ExtrasMenu;
        private DevComponents.DotNetBar.RibbonTabItem _RB_Tab_Job;
        private DevComponents.DotNetBar.RibbonTabItem MI_HelpMenu;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_DataIntegration;
        private DevComponents.DotNetBar.RibbonTabItem MI_DataIntegration;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Extras_1;
        private DevComponents.DotNetBar.ButtonItem MI_ImportMenu;
        private DevComponents.DotNetBar.ButtonItem MI_LoadPermanentData;
        private DevComponents.DotNetBar.ButtonItem MI_ExportMenu;
        private DevComponents.DotNetBar.ButtonItem MI_SavePermanentData;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Extras_Data;
        private DevComponents.DotNetBar.ButtonItem MI_BackupData;
        private DevComponents.DotNetBar.ButtonItem MI_LoadData;
        private DevComponents.DotNetBar.ItemContainer _RB_Container_Extras_Data_1;
        private DevComponents.DotNetBar.ButtonItem MI_AttendPermanentData;
        private DevComponents.DotNetBar.ButtonItem MI_LoadAutoSave;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Extras_Configuration;
        private DevComponents.DotNetBar.ButtonItem MI_GeneralOptions;
        private DevComponents.DotNetBar.ButtonItem MI_Options;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Extras_Tools;
        private DevComponents.DotNetBar.ButtonItem MI_ErrorMessages;
        private DevComponents.DotNetBar.ButtonItem MI_StockManagement;
        private DevComponents.DotNetBar.ButtonItem MI_CalcVarCreate;
        private DevComponents.DotNetBar.ButtonItem MI_CalcDiscCreate;
        private DevComponents.DotNetBar.ButtonItem MI_MailJournal;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_DIT_Tools;
        private DevComponents.DotNetBar.ButtonItem MI_DI_PLM_PieceArticleDescription;
        private DevComponents.DotNetBar.RibbonBar MI_TranslationToolsMenu;
        private DevComponents.DotNetBar.CheckBoxItem MI_LanguageFlag;
        private DevComponents.DotNetBar.ButtonItem MI_StandardTexts;
        private DevComponents.DotNetBar.ButtonItem MI_ImportStandardTexts;
        private DevComponents.DotNetBar.ButtonItem MI_ExportStandardTexts;
        private DevComponents.DotNetBar.ButtonItem MI_CountryCodeMenu;
        private DevComponents.DotNetBar.ButtonItem MI_CountryCodes;
        private DevComponents.DotNetBar.ButtonItem MI_ImportCountryCodes;
        private DevComponents.DotNetBar.ButtonItem MI_ExportCountryCodes;
        private DevComponents.DotNetBar.ButtonItem MI_TransferCountryCodes;
        private DevComponents.DotNetBar.ButtonItem MI_Statistics;
        private DevComponents.DotNetBar.ButtonItem MI_ImportTexts;
        private DevComponents.DotNetBar.ButtonItem MI_ASCIIInterface;
        private DevComponents.DotNetBar.ButtonItem MI_ResetDatabase;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Edit_Tools;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Edit_Output;
        private DevComponents.DotNetBar.ButtonItem MI_MenuOutputPrint_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuOutputSendEMail_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuOutputSendAlvetec_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditFindReplace_RB;
        private DevComponents.DotNetBar.ButtonItem MI_RefreshBrowser_RB;
        private DevComponents.DotNetBar.ItemContainer _RB_Container_Edit_Tools_1;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_Tools_Delete;
        private DevComponents.DotNetBar.ButtonItem MI_MenuPurgeGroups_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditCleanUpGroup_RB;
        private DevComponents.DotNetBar.ButtonItem MI_ImportAscii;
        private DevComponents.DotNetBar.ButtonItem MI_ImportPriceUpdate;
        private DevComponents.DotNetBar.ButtonItem MI_ImportGlassPriceUpdate;
        private DevComponents.DotNetBar.ButtonItem MI_ImportGlazings;
        private DevComponents.DotNetBar.ButtonItem MI_LoadJobWithPermanentDataBySelection;
        private DevComponents.DotNetBar.ButtonItem MI_ImportImagesPieces;
        private DevComponents.DotNetBar.ButtonItem MI_ExportASCII;
        private DevComponents.DotNetBar.ButtonItem MI_SaveJobWithData;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Help_Internet;
        private DevComponents.DotNetBar.ButtonItem MI_URL1;
        private DevComponents.DotNetBar.ButtonItem MI_URL2;
        private DevComponents.DotNetBar.ButtonItem MI_URL3;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Help_1;
        private DevComponents.DotNetBar.ButtonItem MI_Help;
        private DevComponents.DotNetBar.ButtonItem MI_PurgeLastEditedObject;
        private DevComponents.DotNetBar.ButtonItem MI_CheckPermanentData;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Job_2;
        private DevComponents.DotNetBar.ButtonItem MI_LoadJobWithData;
        private DevComponents.DotNetBar.ButtonItem MI_URL4;
        private DevComponents.DotNetBar.ButtonItem MI_URL5;
        private DevComponents.DotNetBar.ButtonItem MI_URL6;
        private DevComponents.DotNetBar.ButtonItem MI_URL7;
        private DevComponents.DotNetBar.ButtonItem MI_URL8;
        private DevComponents.DotNetBar.ButtonItem MI_URL9;
        private DevComponents.DotNetBar.ButtonItem MI_URL10;
        private DevComponents.DotNetBar.ButtonItem MI_URL11;
        private DevComponents.DotNetBar.ButtonItem MI_AboutSyrotec;
        private DevComponents.DotNetBar.RibbonPanel _RB_Panel_PermanentData;
        private DevComponents.DotNetBar.RibbonTabItem _RB_Tab_PermanentData;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_PermanentData_1;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Job;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Glass;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Order;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_LengthArticles;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_PieceArticles;
        private DevComponents.DotNetBar.ButtonItem MI_URL12;
        private DevComponents.DotNetBar.ButtonItem MI_URL13;
        private DevComponents.DotNetBar.ButtonItem MI_URL14;
        private DevComponents.DotNetBar.ButtonItem MI_URL15;
        private DevComponents.DotNetBar.ButtonItem MI_URL16;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_PermanentData_2;
        private System.Windows.Forms.CheckBox MI_ShowGroupCode;
        private System.Windows.Forms.Button BT_ListView;
        private System.Windows.Forms.Button BT_JI_Description;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Address;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_CalculationTable;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Choice;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_IrregularShapedGlassTable;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Currency;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_JobRelatedArticleSet;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Layer;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Palette;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_ProfileCombination;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_SurfaceFinish;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_TypesMacro;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_EdgeType;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_EdgeTypeMacro;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_NodeType;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_NodeTypeMacro;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_InfillType;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_InfillTypeMacro;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Configuration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_UserConfiguration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_OrderConfiguration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_OrderNumberConfiguration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Others;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Colors;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_DynamicSelection;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_GapMethod;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_ListVulcanizedFrames;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Material;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_RegressionLine;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Texts;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_DataIntegration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_SoftwareConfiguration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Drawing;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Help;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_LanguageTexts;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_PartLengthArticle;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_Construction;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentData_ConstructionMacro;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private System.Windows.Forms.Button BT_HideTree;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Edit_Edition;
        private DevComponents.DotNetBar.ItemContainer _RB_Container_Edit_Tools_2;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditEdit_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditEditMainGroup_RB;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Job_MachiningData;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ButtonItem MI_JobCuttingList;
        private DevComponents.DotNetBar.ButtonItem MI_Job2DCuttingList;
        private DevComponents.DotNetBar.ButtonItem MI_JobCuttingListSettings;
        private DevComponents.DotNetBar.ButtonItem MI_JobProfileDrawings;
        private DevComponents.DotNetBar.ButtonItem MI_JobLabelsMachiningData;
        private DevComponents.DotNetBar.ButtonItem MI_JobCalculationPreview;
        private DevComponents.DotNetBar.ButtonItem MI_JobCalculationPrint;
        private DevComponents.DotNetBar.ButtonItem MI_JobCalculationExport;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Job_Export;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.ButtonItem MI_JobERPExport;
        private DevComponents.DotNetBar.ButtonItem MI_JobERPSettings;
        private DevComponents.DotNetBar.ButtonItem MI_JobInstallationOverview;
        private DevComponents.DotNetBar.ButtonItem MI_JobSumLists;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Job_Reports;
        private DevComponents.DotNetBar.ButtonItem MI_JobEPD;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.ButtonItem MI_JobStaticsResult;
        private DevComponents.DotNetBar.ButtonItem MI_JobFwk3DStaticsResult;
        private DevComponents.DotNetBar.ButtonItem MI_JobUVResult;
        private DevComponents.DotNetBar.ButtonItem MI_JobCE;
        private DevComponents.DotNetBar.ButtonItem MI_JobCEDeclaration;
        private DevComponents.DotNetBar.ButtonItem MI_JobCELabels;
        private DevComponents.DotNetBar.ButtonItem MI_JobOptimization;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_Job_Load;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditLoadFromFile_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditLoadJobItemFromFile_RB;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_Job_Save;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditSaveToFile_RB;
        private DevComponents.DotNetBar.ButtonItem MI_MenuEditSaveJobItemInFile_RB;
        private DevComponents.DotNetBar.ButtonItem MI_JobEstimate;
        private DevComponents.DotNetBar.ButtonItem MI_JobSpreadingEnforcement;
        private DevComponents.DotNetBar.ButtonItem MI_JobCostListSupplier;
        private DevComponents.DotNetBar.ButtonItem MI_JobCostListSupplierPerItem;
        private DevComponents.DotNetBar.ButtonItem MI_JobPartList;
        private DevComponents.DotNetBar.ButtonItem MI_JobCreateOrder;
        private DevComponents.DotNetBar.ButtonItem MI_JobGlassPerItem;
        private DevComponents.DotNetBar.ButtonItem MI_JobPrintSumList;
        private DevComponents.DotNetBar.ButtonItem MI_JobItemNew;
        private DevComponents.DotNetBar.ButtonItem MI_JobOfferLevel;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem MI_JobOutputDXF;
        private DevComponents.DotNetBar.ButtonItem MI_JobOutputDrawing;
        private DevComponents.DotNetBar.ButtonItem MI_JobCalculationJobItem;
        private System.Windows.Forms.Button MI_MenuEditRenumber_RB;
        private DevComponents.DotNetBar.ButtonItem MI_JobJobPartList;
        private DevComponents.DotNetBar.ButtonItem MI_EditJob;

        private Presentation.Winforms.CustomControls.CcsAutoCompleteTextBox ccsSearchBox;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_PermanentDataIntegrator_1;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Job;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Construction;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_LengthArt;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_PieceArt;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_PartLenghArt;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_TypesMacro;
        private DevComponents.DotNetBar.RibbonTabItem _RB_Tab_PermanentDataIntegrator;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_PermanentDataIntegrator_2;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Address;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_CalcTable;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_IrregularGlassTable;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Palette;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_SurfaceFinish;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Configuration;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_UserConfig;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_OrderConfig;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Texts;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_Color;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_DynamicSelection;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_Gap;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_VulcanizedFrame;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_Material;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_Layer;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_Currency;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Others_JobArticleSet;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_DataInt;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_DataInt_Config;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_DataInt_Help;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_DataInt_LanguageText;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_DataInt_Hatch;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Choice;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_Therm;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_RegressionLine;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_ProfileComb;
        private DevComponents.DotNetBar.RibbonBar _RB_Category_Macros;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_MacroConstruction;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_EdgeType;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_EdgeTypeMacro;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_NodeType;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_NodeTypeMacro;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_InfillType;
        private DevComponents.DotNetBar.ButtonItem _RB_Btn_PermanentDataIntegrator_InfillTypeMacro;
        private DevComponents.DotNetBar.ButtonItem MI_DeleteConstructionPicturesCache;
        private DevComponents.DotNetBar.ButtonItem MI_ReplaceJobItemByGeneral;
        private FlowLayoutPanel flowLayoutPanel1;
        private ButtonItem _lcaIndicatorsToolsButton;
        private ButtonItem _importLCAIndicators;
        private ButtonItem _exportLCAIndicators;
        private ButtonItem _epdTransportDataTypeButton;
        private Label LB_StaticsImg;
        private ButtonItem _epdTransportDataTypeButton_DI;
        private CheckBox MI_MenuEditAutoSaveMode; 
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ImageList IL24x24;
        private RibbonPanel _RB_Panel_Modules;
        private RibbonBar _RB_Category_Modules;
        private ButtonItem MI_CallAlvetec;
        private ButtonItem MI_CallTelriVia;
        private RibbonTabItem MI_Modules;
        private ButtonItem _RB_Btn_PermanentDataIntegrator_Glass;
        private ButtonItem _RB_Btn_PermanentDataIntegrator_Order;
        private RibbonBar _RB_RibbonBar_MacroConstruction;
        private ButtonItem _RB_Btn_DeleteMacroConstruction;
        private ButtonItem _RB_Btn_AddMacroConstruction;
        private System.Windows.Forms.ImageList PermanentDataIcons;
        private System.Windows.Forms.ImageList IL16x16;
        private ButtonItem MI_JobItemArticleLength;
        private ButtonItem MI_JobItemArticlePiece;
        private ButtonItem MI_JobItemArticleAdditionalPiece;
        private ButtonItem MI_JobItemArticleGlass;
        private ButtonItem RB_MI_JobItemEmpty;
        private ButtonItem MI_AdditionalCostHour;
        private ButtonItem MI_LORRETORViewer;
        private ButtonItem MI_Drawings;
        private PictureBox pb_search;
        private ButtonItem buttonItem1;
        private MelneRen.PermanentDataTabControl pdTabControl;
        private ButtonItem MI_JobMachine;
        private ButtonItem MI_JobMachineManagement;
        private ButtonItem MI_JobSawExportN;
        private ButtonItem MI_JobLORRETORResultN;
        private ButtonItem MI_JobLORRETORCreateN;
        private ButtonItem MI_JobLORRETORExportN;
        private ButtonItem MI_JobOptimizeMachineManagement;
        private ButtonItem MI_JobCalculationJob;
        private ButtonItem MI_JobPrintData;
        private ButtonItem BTN_PrintAllDocuments;
        private ItemContainer itemContainer6;
        private ButtonItem MI_Erp_Sql_Export;
        private Label LBL_LocalLabelDatabase;
        private ButtonItem MI_SaveTop;
        private Button BTN_QuickPricing;
        private ButtonItem MI_QuickPricing;
        private ButtonItem _machineManagementDataTypeButton;
        private ButtonItem _machineManagementDataTypeButton_DI;
        private System.Windows.Forms.ImageList IL20x20;
        private Button BTN_SortGroup;
        private ButtonItem MI_MenuEditSendToRecycleBin;
        private ButtonItem MI_MenuEditDeleteFromRecycleBin;
        private ButtonItem MI_MenuEditEmptyRecycleBin;
        private ButtonItem MI_MenuEditRestoreLink;
        private ButtonItem MI_SplitOrder;
        private ButtonItem MI_UnSplitOrder;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;

        private ButtonItem EPDMatGabiID;

        private ButtonItem EPDMapList;

        private ButtonItem ImportLCAFromExcel;
        private ButtonItem MI_StaticConstruction;
        private ButtonItem _RB_Btn_PermanentData_StaticConstruction;
        private ButtonItem _RB_Btn_PermanentData_StaticConstruction_DI;
        private ButtonItem MI_LengthArticles;
        private ButtonItem MI_JobPriceDetails;
        private ButtonItem _ImportMaterialsFromPlm;
        private ButtonItem _DeleteMaterialsInArticles;
        private ButtonItem _ImportMaterialsIntoLengthArticleFromPlm;
        private ButtonItem _ImportMaterialsIntoPieceArticleFromPlm;
        private ButtonItem MI_Cooperation;
        private ButtonItem buttonItem3;
        private ButtonItem MI_IFC_Export;
        private Panel searchBarBackgroundPanel;
        private Button ZENVORIASearchLinkButton;
        private ButtonItem MI_Document;
        private ButtonItem _actionDataTypeButton_DI;
        private ButtonItem _actionDataTypeButton;
        private ButtonItem MI_SavePatchedPermanentData;
        private ButtonItem MI_BackupByDate;
        private ButtonItem MI_CheckXML;

        private ButtonItem MI_BackupAsXML;
        private ButtonItem MI_MenuEditPasteLink_RB;
        private ButtonItem MI_MenuEditPaste_RB;
        private ItemContainer itemContainer8;
        private ButtonItem MI_JobDocument;
        private ButtonItem MI_JobAddDocument;
        private ButtonItem _RB_Btn_PermanentData_Hatch;
        private ButtonItem _RB_Btn_PermanentData_Hatch_DI;
        private FlowLayoutPanel flowLayoutPanel4;
        private Button BT_RefreshTreeView;
        private ButtonItem MI_RemoveExistingLinks;
        private ButtonItem MI_MenuEditRestoreAllFromBin;
        private ButtonItem MI_MenuEditDown;
        private ButtonItem MI_MenuEditDeletePD;
        private Button exportDesignations;
        private ButtonItem MI_JobCarbonFootprint;
        private Panel panel2;
        private ElementStyle sStyle;
        private MelneRen.ProgressBar TSB_ProgressBar;
        private ElementStyle elementStyle2;
        private NodeConnector nodeConnector1;
        private StyleManager _RB_StyleManager;
        private ElementStyle sSelectedStyle;
        private ElementStyle cutStyle;
        private ItemContainer itemContainer_ThermalStandalone;
        private ButtonItem MI_ThermalStandaloneGlassTables;
        private ButtonItem MI_ThermalStandaloneAdresses;
        private ButtonItem MI_ThermalStandaloneResults;
        private ButtonItem _RB_Btn_PermanentDataIntegrator_Others_Drawing;
        private RibbonBar RibbonBar_OnlyForDevelopement;
        private ButtonItem RB_ButtonItem_EmptyPermanentData;
        private ButtonItem _RB_Btn_PermanentData_SolarProtection;
        private ButtonItem _RB_Btn_PermanentDataIntegrator_SolarProtection;
        private Presentation.Winforms.ErrorViewer.ErrorViewer evContent;
        private ButtonItem loadPADescFromPLM;
        private ButtonItem massPAModelImport;
        private ButtonItem MI_ThermalStandaloneSolarProtections;
        private System.Windows.Forms.TabControl tc_search;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainerDatabaseError;
        private TableLayoutPanel tableLayoutPanelDatabaseError;
        private Label labelNotificationsDatabaseError;
        private ListBox listBoxDatabaseError;
        private Button buttonClearDatabaseError;
        private ImageListGetter m_rImageListGetter30x28;
        UpdateDatabaseDelegate _updateDatabaseErrorPanelDelegate;
        private SplitContainer splitContainer1;
        private Panel PanelSplitterLeft;
        private Panel PanelTreeViewButtons;
        private ButtonItem MI_MenuPurgeGroups;
        private ButtonItem MI_MenuEditCleanUpGroup;
        private Label LB_Statics;
        private ButtonItem MI_MenuEditRenumber;
        private ButtonItem MI_NewAccumulatedOrder;
        private ButtonItem MI_MenuOutput;
        private ButtonItem MI_MenuOutputPrint;
        private ButtonItem MI_MenuOutputSendEMail;
        private ButtonItem MI_MenuOutputSendAlvetec;
        private ButtonItem MI_PopupMenuUsedLocaly;
        private ButtonItem MI_MenuEditLoadJobItemFromFile;
        private ButtonItem MI_RefreshBrowser;
        private ButtonItem MI_LoadArticleImageData;
        private ButtonItem MI_MenuEditLoadSave;
        private ButtonItem MI_PopUpMenuTreeView;
        private ButtonItem MI_PopUpMenuList;
        private ButtonItem MI_NewJobItemByGeneral;
        private ButtonItem MI_NewJobItemByCopy;
        private ButtonItem MI_NewJobItemEmpty;
        private ButtonItem MI_NewJobItemFromFile;
        private ButtonItem MI_NewGlassTable;
        private ButtonItem MI_NewGlassPanel;
        private ButtonItem MI_NewGlassComposite;
        private ButtonItem MI_NewGlassMetalSheet;
        private ContextMenuBar contextMenuBar1;
        private Panel PNL_BottomBar;
        private Label LB_UV;
        private Label LB_UV_Value;
        private Label LB_Execution_Value;
        private Label LB_Execution;
        private Label LB_LORRETOR;
        private Label LB_LORRETOR_IMAGE;
        private ButtonItem buttonItem2;
        private ButtonItem MI_Find2;
        private ButtonItem MI_Framework;
        private ButtonItem MI_MenuItemNew;
        private ButtonItem MI_NewJob;
        private ButtonItem MI_NewPermanentData;
        private ButtonItem MI_NewPermanentData_OCM_ASCII_TEXT;
        private ButtonItem MI_NewPermanentData_WYSIWYG_REPORT;
        private ButtonItem MI_NewGroup;
        private ButtonItem MI_ReplaceJobItem;
        private ButtonItem MI_NewJobItem;
        private ButtonItem MI_NewPhase;
        private ButtonItem MI_NewJobByDefault;
        private ButtonItem MI_NewJobFromFile;
        private ButtonItem MI_ReplaceJobItemByCopy;
        private ButtonItem MI_ReplaceJobItemFromFile;
        private ButtonItem MI_MenuEdit;
        private ButtonItem MI_MenuEditCut;
        private ButtonItem MI_MenuEditCopy;
        private ButtonItem MI_MenuEditPaste;
        private ButtonItem MI_MenuEditPasteLink;
        private ButtonItem MI_MenuEditEdit;
        private ButtonItem MI_MenuEditFindReplace;
        private ButtonItem MI_MenuEditUp;
        private ButtonItem MI_MenuEditLoadFromFile;
        private ButtonItem MI_MenuEditSaveToFile;
        private ButtonItem MI_MenuEditSaveJobItemInFile;
        private ButtonItem MI_MenuEditExecute;
        private ButtonItem MI_MenuEditDelete;
        private ButtonItem MI_MenuEditEditMainGroup;
        private AdvTree TrwGroup;
        private ButtonItem MI_NewJobItemBySequence;
        private System.Windows.Forms.ImageList IL22x20;
        private System.Windows.Forms.ImageList IL30x28;

        private System.ComponentModel.IContainer components;

        private RibbonTabItem lastSelectedRibonTabItem;

    }
}
