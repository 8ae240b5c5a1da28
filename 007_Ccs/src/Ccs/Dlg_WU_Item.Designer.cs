using Ccs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet.wrapper;

namespace Ccs
{
    public unsafe partial class Dlg_WU_Item : System.Windows.Forms.UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        private HN_CompletionListSurfaceFinishList m_pCompletionSurfaceFinish;
        private HN_CompletionList m_pCompletionGlassTable;
        private HN_Manager m_pManager;
        private Panel m_psplitContainer;
        private bool m_bEvent;
        private bool IsDrawingCentered;
        private Button buttonSelectGlassDbId;
        private Button btnFARemarks;
        private Button btnFAAdditionalArticle;
        private Button btnFAOptions;
        private Button btnFtAAdditionalCost;
        private DataGridViewComboBoxColumn CalcVar;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn Remark;
        private ImageList imageList24x24;
        private ImageList imageList16x16;
        private ValueType TabDragStartPosition;
        private PictureBox PicSurfaceFinish;
        private Button _uValueSettingsButton;
        private Button btnTrims;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel8;
        private ToolStripMenuItem daeExportToolStripMenuItem;
        private ToolStripMenuItem daeExportHDToolStripMenuItem;
        private Button btnQRCodeUpdate;
        private Button btnQRCodeView;
        private Button btnSaveView;
        private Button btnEdgeCode;
        private Button btnInfillCode;
        private Button btnInfillCompThickness;
        private Button btnInfillIndicators;
        private bool edgeCodeVisible;
        private bool infillCodeVisible;
        private bool infillCompVisible;
        private bool infillThicknessVisible;
        private bool infillIndicatorsVisible;
        private Presentation.Winforms.SceneGraphViewer.SceneGraphViewer sceneGraphViewer;
        private Presentation.Winforms.SceneGraphViewer.Tools.CameraControlTool cameraTool;
        private SolraVio.Tools.ZoomTool zoomTool;
        private DevComponents.DotNetBar.ButtonItem excelExport;
        private Presentation.Winforms.UserControls.DualColorPanel dualColorPanel;
        private bool bCurrencyListBuild;
        private Label lViewSide;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private bool m_bNoOverrideSplitContainerSize;
        private HN_Construction fCurrentItem;
        private HN_SelectItemList m_VatList;
        private HN_SelectItemList calcVarList;
        private unsafe H_SelectItemList* selectItemList;
        private UserControl Drawing;
        private bool m_bAllowSplitterMove;
        private string calcVarChoiceNameSystem;
        private string calcVarChoiceNameUser;
        private Dlg_WU_RtEditor m_RichTextEditorRemarks;
        private Dlg_WU_RtEditor m_RichTextEditorEstimate;
        private Dlg_WU_DualColorCtrl m_DualColorCtrl;
        private eSavedPictureType meThumbnailRenderingSettingState;
        private HN_JobItemOptionRowList fJobItemOptionRowList;
        private Dlg_WU_RtEditor m_RichTextEditorFabrication;
        private bool m_bTabCommentChecked;
        private ComboBox CBX_VAT;
        private ToolTip toolTip1;
        private MelneRen.CcsMenuStripButton renderingMenuStripButton;
        private ContextMenuStrip renderingMenuStrip;
        private ToolStripMenuItem wireframeMenuItem;
        private ToolStripMenuItem realisticMenuItem;
        private ToolStripMenuItem imageMenuItem;
        private ToolStripMenuItem browseImageMenuItem;
        private ToolStripMenuItem storedImageMenuItem;
        private ToolStripMenuItem removeImageMenuItem;
        private ContextMenuStrip exportMenuStrip;
        private ToolStripMenuItem lowDefintionToolStripMenuItem;
        private ToolStripMenuItem lowDefintionXmlRevitMenuItem;
        private ToolStripMenuItem highDefintionXmlRevitMenuItem;
        private DataGridViewImageColumn Image;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Information;
        private DataGridViewCheckBoxColumn PrintedEstimate;
        private TabControl TAB_Comments;
        private TabPage TAB_Item_Remarks;
        private TabPage Tab_Item_Estimate;
        private TabPage Tab_Item_Fabrication;
        private SplitContainer SPLIT_Content;
        private Label LBL_VAT;
        private Label lblComments;
        private Label lblCurrency;
        private MelneRen.ExpandablePanel expPanelOptions;
        private MelneRen.ExpandablePanel expPanelAdditionalCost;
        private MelneRen.ExpandablePanel expPanelRemarks;
        private MelneRen.ExpandablePanel expPanelAdditionalArticles;
        private Presentation.Winforms.CustomControls.EditableLabel textBoxDescription;
        private PictureBox pB_Options;
        private PictureBox pB_AdditionnalCost;
        private PictureBox pB_AdditionalArt;
        private PictureBox pB_Comments;
        private PictureBox m_PicBox;
        private MelneRen.CcsMenuStripButton exportMenuButton;
        private Presentation.Winforms.CustomControls.CcsAutoCompleteCombobox cb_SurfaceFinish;
        private Label lblSurfaceFinish;
        private Presentation.Winforms.CustomControls.CcsAutoCompleteCombobox cb_Glass;
        private Label lblGlass;
        private Panel PNL_Remarks;
        private TextBox TXT_ID;
        private Button btnEditDescription;
        private Button BT_OpenConstruction;
        private Button BT_Construction;
        private Button commandsButton;
        private Button jobItemPartListButton;
        private Button drawingGeneratorButton;
        private Button frameworkButton;
        private Button machiningButton;
        private ContextMenuStrip thumbnailContextMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem renderingContextMenuItem;
        private ToolStripMenuItem imageContextMenuItem;
        private ToolStripMenuItem removeImgContextMenuItem;
        private ToolStripMenuItem constructionContextMenuItem;
        private ToolStripMenuItem wireframeContextMenuItem;
        private ToolStripMenuItem realisticContextMenuItem;
        private ToolStripMenuItem openImgContextMenuItem;
        private ToolStripMenuItem useImgContextMenuItem;
        private TextBox TXT_Price;
        private Label LBL_Price;
        private Panel PNL_Color;
        private Button btnHistory;
        private DataGridView dataGridViewAddArticles;
        private Label lblAddArticles;
        private DataGridView dataGridViewAddCostsAndHours;
        private ComboBox cbCurrency;
        private Label lblAddCostAndHours;
        private TableLayoutPanel tableLayoutPanelOptions;
        private Label lblOptions;
        private Button BTN_Construction;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private Panel PNL_Estimate;
        private Panel PNL_Fabrication;
        private UserControl UsercontrolDrawing;
        private DevComponents.DotNetBar.ButtonItem MSAddArticles;
        private DevComponents.DotNetBar.ButtonItem MSAddCosts;
        private BindingSource bindingSourceAddArticles;
        private BindingSource bindingSourceAddCosts;
        private DevComponents.DotNetBar.ButtonItem appendLine;
        private DevComponents.DotNetBar.ButtonItem insertLine;
        private DevComponents.DotNetBar.ButtonItem deleteLine;
        private DevComponents.DotNetBar.ButtonItem repeatLine;
        private DevComponents.DotNetBar.ButtonItem lengthArticle;
        private DevComponents.DotNetBar.ButtonItem pieceArticle;
        private DevComponents.DotNetBar.ButtonItem additionalPieceArticle;
        private DevComponents.DotNetBar.ButtonItem callMacro;
        private DevComponents.DotNetBar.ButtonItem AdditionalGlass;
        private DevComponents.DotNetBar.ButtonItem deleteArticleLine;
        private DevComponents.DotNetBar.ButtonItem excelImport;
        private Label lblConstruction;
        private Button btnOpenGlass;
        private Button buttonSelectSurfaceFinish;
        private Label lblQuantity;
        private Label lblJobNumber;
        private Label lblItemNumber;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label lblWidth;
        private TextBox textBoxWidth;
        private Label lblHeight;
        private TextBox textBoxHeight;
        private DevComponents.DotNetBar.ButtonItem cutArticleLine;
        private DevComponents.DotNetBar.ButtonItem copyArticleLine;
        private DevComponents.DotNetBar.ButtonItem pasteArticleLine;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeSurfaceGlassCompletion()
        {
            bCurrencyListBuild = false;
            HN_Item item = CurrentItem as HN_Item;
            if (item != null && item.JobParent != null)
            {
                m_pCompletionSurfaceFinish = item.JobParent.JobItemCompletionSurfaceFinish;
                m_pCompletionGlassTable = item.JobParent.JobItemCompletionGlassTable;
                bCurrencyListBuild = true;
            }
            if (!bCurrencyListBuild)
            {
                HN_CompletionListSurfaceFinishList surfaceFinishList = new HN_CompletionListSurfaceFinishList(CCS_pt_type.SurfaceFinish, Manager);
                m_pCompletionSurfaceFinish = surfaceFinishList;
                surfaceFinishList.InitializeDataList(0L);
                HN_CompletionList glassTableList = new HN_CompletionList(CCS_pt_type.GlassTable, Manager);
                m_pCompletionGlassTable = glassTableList;
                glassTableList.InitializeDataList(0L);
            }
        }

        private bool IsWidthAndHeightEditable()
        {
            return IsFastAccess == 1
                && (CurrentItem.ConstructionArticle == null
                    || NativeMethods.GetArticleEditMode(NativeMethods.GetNativeArticle(CurrentItem.ConstructionArticle)) == 1);
        }

        private void EnabledDisabledControlsFormBrandConstruction(Control.ControlCollection aCurrentCollection, bool enable)
        {
            if (aCurrentCollection != null)
            {
                foreach (Control control in aCurrentCollection)
                {
                    control.Enabled = enable;
                    EnabledDisabledControlsFormBrandConstruction(control.Controls, enable);
                }
            }
        }

        private void SetIcons()
        {
            using (HN_Translation jobItemTranslation = new HN_Translation("WU_JOBITEM"))
            using (HN_Translation jobTranslation = new HN_Translation("WU_JOB"))
            {
                toolTip1.SetToolTip(buttonSelectSurfaceFinish, jobTranslation.Get(1023, "__Selection"));
                toolTip1.SetToolTip(buttonSelectGlassDbId, jobTranslation.Get(1023, "__Selection"));
                toolTip1.SetToolTip(btnOpenGlass, jobTranslation.Get(1024, "__Edit"));
                toolTip1.SetToolTip(btnHistory, jobTranslation.Get(1022, "__Information"));
                toolTip1.SetToolTip(btnEditDescription, jobTranslation.Get(1024, "__Edit"));
                toolTip1.SetToolTip(BT_OpenConstruction, jobItemTranslation.Get(56, "__Construction"));
                toolTip1.SetToolTip(BT_Construction, jobItemTranslation.Get(57, "__Execute"));
                toolTip1.SetToolTip(commandsButton, jobItemTranslation.Get(23, "__Commands"));
                toolTip1.SetToolTip(jobItemPartListButton, jobItemTranslation.Get(58, "__Part list"));
                toolTip1.SetToolTip(drawingGeneratorButton, jobItemTranslation.Get(59, "__Drawing Generation"));
                toolTip1.SetToolTip(frameworkButton, jobItemTranslation.Get(60, "__Framework"));
                toolTip1.SetToolTip(machiningButton, jobItemTranslation.Get(61, "__LORRETOR"));
                toolTip1.SetToolTip(renderingMenuStripButton, jobItemTranslation.Get(62, "_Set the thumbnail rendering"));
                toolTip1.SetToolTip(exportMenuButton, jobItemTranslation.Get(72, "_IFC Export"));
                toolTip1.SetToolTip(_uValueSettingsButton, jobItemTranslation.Get(80, "__U-Value results"));
                toolTip1.SetToolTip(btnFAOptions, jobItemTranslation.Get(8, lblOptions.Text));
                toolTip1.SetToolTip(btnFtAAdditionalCost, jobItemTranslation.Get(2, lblAddCostAndHours.Text));
                toolTip1.SetToolTip(btnFAAdditionalArticle, jobItemTranslation.Get(9, lblAddArticles.Text));
                toolTip1.SetToolTip(btnFARemarks, jobItemTranslation.Get(49, lblComments.Text));
                toolTip1.SetToolTip(btnTrims, jobItemTranslation.Get(96, "__Trims"));
                toolTip1.SetToolTip(btnQRCodeUpdate, jobItemTranslation.Get(129, "__Create/Update QR Code"));
                toolTip1.SetToolTip(btnQRCodeView, jobItemTranslation.Get(128, "__View QR Code"));
                drawingGeneratorButton.Enabled = NativeMethods.HasLicensedModule(NativeMethods.GetLicenseManager(), 5);
            }
        }

        private void Translate()
        {
            using (HN_Translation translation = new HN_Translation("WU_JOBITEM"))
            {
                translation.Translate(BTN_Construction, 29);
                translation.Translate(lblCurrency, 1);
                translation.Translate(lblAddCostAndHours, 2);
                translation.Translate(lblOptions, 8);
                translation.Translate(lblAddArticles, 9);
                translation.Translate(lblHeight, 19);
                translation.Translate(lblWidth, 20);
                translation.Translate(lblGlass, 21);
                translation.Translate(lblSurfaceFinish, 22);
                translation.Translate(lblComments, 49);
                translation.Translate(lblQuantity, 26);
                translation.Translate(lblJobNumber, 27);
                translation.Translate(lblItemNumber, 28);
                translation.Translate(lblConstruction, 29);
                translation.Translate(CalcVar, 30);
                translation.Translate(Value, 32);
                translation.Translate(Remark, 33);
                translation.Translate(Number, 34);
                translation.Translate(Description, 35);
                translation.Translate(Quantity, 36);
                translation.Translate(Information, 37);
                translation.Translate(PrintedEstimate, 48);

                appendLine.Text = translation.Get(3, appendLine.Text);
                appendLine.Image = Manager.IconList22x20.op_Subscript(29);
                insertLine.Text = translation.Get(4, insertLine.Text);
                insertLine.Image = Manager.IconList22x20.op_Subscript(30);
                deleteLine.Text = translation.Get(6, deleteLine.Text);
                deleteLine.Image = Manager.IconList22x20.op_Subscript(14);
                repeatLine.Text = translation.Get(7, repeatLine.Text);
                repeatLine.Image = Manager.IconList22x20.op_Subscript(12);
                lengthArticle.Text = translation.Get(10, lengthArticle.Text);
                lengthArticle.Image = Manager.PermanentDataIconList.op_Subscript(26);
                pieceArticle.Text = translation.Get(11, pieceArticle.Text);
                pieceArticle.Image = Manager.PermanentDataIconList.op_Subscript(35);
                additionalPieceArticle.Text = translation.Get(12, additionalPieceArticle.Text);
                additionalPieceArticle.Image = Manager.PermanentDataIconList.op_Subscript(35);
                callMacro.Text = translation.Get(13, callMacro.Text);
                callMacro.Image = Manager.IconList22x20.op_Subscript(7);
                AdditionalGlass.Text = translation.Get(51, AdditionalGlass.Text);
                AdditionalGlass.Image = Manager.PermanentDataIconList.op_Subscript(16);
                deleteArticleLine.Text = translation.Get(15, deleteArticleLine.Text);
                deleteArticleLine.Image = Manager.IconList22x20.op_Subscript(14);

                if (Tab_Item_Estimate != null)
                {
                    translation.Translate(Tab_Item_Estimate, 18);
                }
                if (Tab_Item_Fabrication != null)
                {
                    translation.Translate(Tab_Item_Fabrication, 17);
                }
                translation.Translate(TAB_Item_Remarks, 49);

                cutArticleLine.Text = translation.Get(52, cutArticleLine.Text);
                cutArticleLine.Image = Manager.IconList22x20.op_Subscript(46);
                copyArticleLine.Text = translation.Get(53, copyArticleLine.Text);
                copyArticleLine.Image = Manager.IconList22x20.op_Subscript(12);
                pasteArticleLine.Text = translation.Get(139, pasteArticleLine.Text);
                pasteArticleLine.Image = Manager.IconList22x20.op_Subscript(29);

                constructionContextMenuItem.Text = translation.Get(63, "_Open the construction...");
                renderingContextMenuItem.Text = translation.Get(64, "_Rendering");
                wireframeContextMenuItem.Text = translation.Get(65, "_Wireframe view");
                realisticContextMenuItem.Text = translation.Get(66, "_Realistic view");
                imageContextMenuItem.Text = translation.Get(67, "_Image");
                openImgContextMenuItem.Text = translation.Get(68, "_Open an image file...");
                useImgContextMenuItem.Text = translation.Get(69, "_Use the stored image");
                removeImgContextMenuItem.Text = translation.Get(70, "_Remove the stored image");
                wireframeMenuItem.Text = translation.Get(65, "_Wireframe view");
                realisticMenuItem.Text = translation.Get(66, "_Realistic view");
                imageMenuItem.Text = translation.Get(67, "_Image");
                browseImageMenuItem.Text = translation.Get(68, "_Open an image file...");
                storedImageMenuItem.Text = translation.Get(69, "_Use the stored image");
                removeImageMenuItem.Text = translation.Get(70, "_Remove the stored image");
                lowDefintionToolStripMenuItem.Text = translation.Get(74, "_Low definition");
                lowDefintionXmlRevitMenuItem.Text = translation.Get(94, "_Standard XML export");
                highDefintionXmlRevitMenuItem.Text = translation.Get(95, "_HD XML export");
                settingsToolStripMenuItem.Text = translation.Get(97, "Settings");
                daeExportToolStripMenuItem.Text = translation.Get(111, "_dae export");
                daeExportHDToolStripMenuItem.Text = translation.Get(113, "_HD dae export");
                excelExport.Text = translation.Get(131, "_Export piece and length");
                excelImport.Text = translation.Get(132, "_Import piece and length");

                wireframeMenuItem.ToolTipText = translation.Get(65, "_Wireframe view");
                realisticMenuItem.ToolTipText = translation.Get(66, "_Realistic view");
                imageMenuItem.ToolTipText = translation.Get(67, "_Image");
                lowDefintionToolStripMenuItem.ToolTipText = translation.Get(74, "_Standard export");
                lowDefintionXmlRevitMenuItem.ToolTipText = translation.Get(94, "_Standard xml export");
                highDefintionXmlRevitMenuItem.ToolTipText = translation.Get(95, "_HD xml export");
                settingsToolStripMenuItem.ToolTipText = translation.Get(97, "_Settings");
                daeExportToolStripMenuItem.ToolTipText = translation.Get(111, "_dae export");
                daeExportHDToolStripMenuItem.ToolTipText = translation.Get(113, "_HD dae export");
                browseImageMenuItem.ToolTipText = translation.Get(68, "_Open an image file...");
                storedImageMenuItem.ToolTipText = translation.Get(69, "_Use the stored image");
                removeImageMenuItem.ToolTipText = translation.Get(70, "_Remove the stored image");

                toolTip1.SetToolTip(btnSaveView, translation.Get(143, "_Save View"));
                toolTip1.SetToolTip(btnEdgeCode, translation.Get(144, "_Edge Code"));
                toolTip1.SetToolTip(btnInfillCode, translation.Get(145, "_Infill Code"));
                toolTip1.SetToolTip(btnInfillCompThickness, translation.Get(146, "_Infill Thickness"));
                toolTip1.SetToolTip(btnInfillIndicators, translation.Get(147, "_Infill Indicators"));

                translation.Translate(LBL_Price, 71);
                translation.Translate(LBL_VAT, 76);
            }
        }

        private void InsertDrawing()
        {
            m_VatList = new HN_SelectItemList();
            calcVarList = new HN_SelectCalcVarList();
            if (Drawing != null)
            {
                Drawing.DoubleClick -= userControl1_DoubleClick;
            }
            Dlg_WU_DrawView drawView = new Dlg_WU_DrawView();
            Drawing = drawView;
            drawView.Dock = DockStyle.Fill;
            Drawing.DoubleClick += userControl1_DoubleClick;
            UsercontrolDrawing.Controls.Add(Drawing);
            SetIcons();
            Translate();
        }
    }
}
