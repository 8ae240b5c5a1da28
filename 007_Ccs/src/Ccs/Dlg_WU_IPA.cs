/*
 * Holds the state and helper methods of a WinForms user control for editing a piece article and
 * its sub-articles, combining native handles, view flags and designer-declared controls. Every H_
 * alias above resolves to System.IntPtr, so the handle fields are interchangeable at compile time
 * and use IntPtr.Zero as their "not set" value. The shown methods read the piece article held in
 * m_p_HN_PieceArticle through HNPieceArtUtils. SetCurrentSubarticle turns the chosen sub-article
 * handle into a property object for propertyGridSubarticle. Other methods switch on double
 * buffering for nested layout panels, clear and dispose the sub-article tree, and expose the
 * manager and the main tab pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using HNUtils;

using H_AttributeList_ = System.IntPtr;
using H_BlueTableList_ = System.IntPtr;
using H_BlueTableType_ = System.IntPtr;
using H_BlueTable_ = System.IntPtr;
using H_Color_ = System.IntPtr;
using H_Csys3DList_ = System.IntPtr;
using H_CsysOn3D_ = System.IntPtr;
using H_DrawingList_ = System.IntPtr;
using H_Drawing_ = System.IntPtr;
using H_ExprVariableList_ = System.IntPtr;
using H_GLListInfo_System_ = System.IntPtr;
using H_IDTerminalTable_ = System.IntPtr;
using H_IDTerminalType_ = System.IntPtr;
using H_Import_ = System.IntPtr;
using H_LengthArticleList_ = System.IntPtr;
using H_LengthArticle_ = System.IntPtr;
using H_LengthPart_ = System.IntPtr;
using H_Line3DList_ = System.IntPtr;
using H_Line3D_ = System.IntPtr;
using H_LocElementList_ = System.IntPtr;
using H_LocElement_ = System.IntPtr;
using H_MechanicalGeneralPropertyList_ = System.IntPtr;
using H_MechanicalGeneralProperty_ = System.IntPtr;
using H_MechanicalSubPropertyList_ = System.IntPtr;
using H_MechanicalSubProperty_ = System.IntPtr;
using H_MessagesEcho_ = System.IntPtr;
using H_MessagesEcho_WM_ = System.IntPtr;
using H_PieceArticleData_ = System.IntPtr;
using H_PieceArticleElementList_ = System.IntPtr;
using H_PieceArticleElement_ = System.IntPtr;
using H_PieceArticleProfCondList_ = System.IntPtr;
using H_PieceArticle_ = System.IntPtr;
using H_PointArray3D_ = System.IntPtr;
using H_Point3DList_ = System.IntPtr;
using H_Point3D_ = System.IntPtr;
using H_Point_ = System.IntPtr;
using H_Polyline3DList_ = System.IntPtr;
using H_Polyline3D_ = System.IntPtr;
using H_PowderType_ = System.IntPtr;
using H_PrintedStringList_ = System.IntPtr;
using H_PrintedString_ = System.IntPtr;
using H_ProfileInformationList_ = System.IntPtr;
using H_ProfileInformation_ = System.IntPtr;
using H_ProfileTable_ = System.IntPtr;
using H_ProfileType_ = System.IntPtr;
using H_ProfileVariable_ = System.IntPtr;
using H_Profile_ = System.IntPtr;
using H_RectArray3D_ = System.IntPtr;
using H_ReferencePoint2List_ = System.IntPtr;
using H_Reference_ = System.IntPtr;
using H_RenderingProperties_ = System.IntPtr;
using H_SideInformation_ = System.IntPtr;
using H_StdTableType_ = System.IntPtr;
using H_StdTable_ = System.IntPtr;
using H_Texture_ = System.IntPtr;
using H_UCharList_ = System.IntPtr;
using H_UChar_ = System.IntPtr;
using H_UShortList_ = System.IntPtr;
using H_UShort_ = System.IntPtr;
using H_VariableExpressionList_ = System.IntPtr;
using H_VariableExpression_ = System.IntPtr;
using H_VariableList_ = System.IntPtr;
using H_Variable_ = System.IntPtr;
using H_Version_ = System.IntPtr;
using H_WTMLoc3DList_ = System.IntPtr;
using H_Window_ = System.IntPtr;
using H_Window__Type_ = System.IntPtr;
using H_SubMechanicalProperty_ = System.IntPtr;
using H_SubMechanicalPropertyTree_ = System.IntPtr;
using H_SubPieceArticleList_ = System.IntPtr;
using H_SubPieceArticle_ = System.IntPtr;
using ProxyVariableExpressions_ = System.IntPtr;
using H_GLList_ = System.IntPtr;

namespace Ccs
{
    public partial class Dlg_WU_IPA : System.Windows.Forms.UserControl
    {
        #region private fields

        /// <summary>
        /// Three view objects: one of type Dlg_WU_IpaView and two of type Dlg_WU_DrawView, named
        /// for the 3D definition drawing, its coordinate view and the DXF definition. They are null
        /// until assigned.
        /// </summary>
        private Dlg_WU_IpaView m_DefinitionProfileDrawing3D;
        private Dlg_WU_DrawView m_DefinitionProfileDrawing3DCoord;
        private Dlg_WU_DrawView m_DefinitionDxf;


        /// <summary>
        /// Drawing handles start as IntPtr.Zero, the value this class uses for "no native object".
        /// Any code that uses one must check for Zero first.
        /// </summary>
        private H_Drawing_ m_pPlacementProfileSelectionDrawing = H_Drawing_.Zero;

        private H_Drawing_ m_pPlacementProfileDrawing3D = H_Drawing_.Zero;
        private H_Drawing_ m_pDefinitionProfileDrawing3D = H_Drawing_.Zero;
        private H_Drawing_ m_DefinitionProfileDrawing3DCoordDrawing = H_Drawing_.Zero;
        private H_Drawing_ m_pDefinitionDxfDrawing1 = H_Drawing_.Zero;

        /// <summary>
        /// GL list handles for the length part, the opposite length part and the 3D drawing. The
        /// renderer handle uses the same alias, so it is an IntPtr like the rest.
        /// </summary>
        private H_GLList_ m_pLengthPartGLList = H_GLList_.Zero;
        private H_GLList_ m_pOppositeLengthPartGLList = H_GLList_.Zero;
        private H_GLList_ m_pDrawing3DGLList = H_GLList_.Zero;
        private H_GLList_ m_pDrawing3DRenderer = H_GLList_.Zero;

        /// <summary>
        /// Two-level lookup keyed by string, mapping each key to its own string-to-string table.
        /// SetCurrentSubarticle passes this same instance into every HN_IPASubarticleProperties it
        /// creates.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_IPAChoiceListDefinitions = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Definition-view toggles. Hidden mode, coordinate-system display and arrow zoom start on.
        /// Zoom-window, rotate and translate modes start off.
        /// </summary>
        private Boolean m_bDefinitionZoomWindowMode = false;
        private Boolean m_bDefinitionHiddenMode = true;
        private Boolean m_bDefinitionShowCoordSys = true;
        private Boolean m_bDefinitionRotateMode = false;
        private Boolean m_bDefinitionTranslateMode = false;
        private Boolean m_bDefinitionShowArrowsZoom = true;
        /// <summary>
        /// The insert side starts at 0, and the opposite-article distance and rotation fields below
        /// start at 0.0.
        /// </summary>
        private int m_DefinitionArticleInsertSide = 0;

        /// <summary>
        /// Placement-view toggles mirror the definition-view set. They have the same on/off
        /// defaults, plus two flags for showing the opposite length article, both off.
        /// </summary>
        private Boolean m_bPlacementZoomWindowMode = false;
        private Boolean m_bPlacementHiddenMode = true;
        private Boolean m_bPlacementShowCoordSys = true;
        private Boolean m_bPlacementRotateMode = false;
        private Boolean m_bPlacementTranslateMode = false;
        private Boolean m_bShowOppositeLengthArticle = false;
        private Boolean m_bPlacementShowOppositeLengthArticle = false;

        /// <summary>
        /// Starts false, so any state it guards counts as not yet set up when the control is
        /// created.
        /// </summary>
        private bool m_bTreatExprInitialized = false;

        /// <summary>
        /// One flag per combo box (placement side, treatment side, sub-article side and
        /// orientation). All start false.
        /// </summary>
        private Boolean m_InitIncomboBoxPlacementSide = false;
        private Boolean m_InitIncomboBoxDefinitionTreatmentSide = false;
        private Boolean m_InitIncomboBoxDefinitionSubArticleSide = false;
        private Boolean m_InitIncomboBoxDefinitionSubArticleOrientation = false;
        /// <summary>
        /// Layout and mode flags. m_textTemplateChanged pairs with m_textTemplate, which starts as
        /// an empty string.
        /// </summary>
        private Boolean m_bShowAllViews = false;
        private Boolean m_bAdvancedMode = false;
        private Boolean m_textTemplateChanged = false;
        private Boolean m_updateDrawingIsEnabled = false;
        private Boolean boolExpandableSplitterDxfVarDrawing = false;
        private Boolean boolExpandableSplitterDxfUserVariables = false;
        private Boolean boolExpandableSplitterIPAAdvanced = false;
        private Boolean boolExpandableSplitterVariables = false;
        private int mydistance = 0;
        private int mydistance1 = 0;
        private int mydistance2 = 0;
        private int mydistance3 = 0;
        private string m_textTemplate = "";
        private double m_OppositeDistance = 0.0;
        private double m_PlacementOppositeDistance = 0.0;
        private double m_PlacementArticleRotation = 0.0;
        private double m_PlacementOppositeArticleRotation = 0.0;
        private double m_PlacementOppositeArticleShiftX = 0.0;
        private double m_PlacementOppositeArticleShiftY = 0.0;
        private double m_PlacementOppositeArticleShiftZ = 0.0;
        /// <summary>
        /// Starts false. m_MainView starts at 0.
        /// </summary>
        private Boolean m_bIsInitialized = false;
        private int m_MainView = 0;

        /// <summary>
        /// Public ID tables for hidden sub-article, treatment and element drawings. Outside code
        /// can read or replace them, and each starts at IntPtr.Zero.
        /// </summary>
        public H_IDTerminalTable_ m_HiddenSubArticleDrawingIDs = H_IDTerminalTable_.Zero;
        public H_IDTerminalTable_ m_HiddenTreatmentDrawingIDs = H_IDTerminalTable_.Zero;
        public H_IDTerminalTable_ m_HiddenElementDrawingIDs = H_IDTerminalTable_.Zero;

        private System.Windows.Forms.TabControl tabControlMain;

        /// <summary>
        /// Raw pointer field that can only be touched from unsafe code. It is null until assigned.
        /// </summary>
        private unsafe H_SubMechanicalProperty* m_pCurrSubMechanicalProperty = null;

        /// <summary>
        /// Piece-article data and sub-article handles start at Zero. m_pCurrSubArticle is the one
        /// that CurrentSubArticle returns and SetCurrentSubarticle replaces.
        /// </summary>
        private H_PieceArticleData_ m_pPieceArticleData = H_PieceArticleData_.Zero;
        private H_PieceArticleData_ m_pCurrSubArticleData = H_PieceArticleData_.Zero;
        private H_SubPieceArticle_ m_pCurrSubArticle = H_SubPieceArticle_.Zero;
        private H_SubPieceArticle_ m_pDefaultSubArticle = H_SubPieceArticle_.Zero;
        /// <summary>
        /// Integer counters or IDs for the expression text boxes and the DXF user expression. All
        /// start at 0.
        /// </summary>
        private int idExpressionTextBox = 0;
        private int idExpressionTextBox2 = 0;
        private int expressionDXF_User = 0;
        /// <summary>
        /// Wrapper around the native piece article. It starts null, and VariableList and
        /// SetCurrentSubarticle dereference its PPieceArticle, so it must be assigned before either
        /// is called.
        /// </summary>
        private HN_PieceArticleRoot m_p_HN_PieceArticle = null;

        /// <summary>
        /// Proxy handle and the binding list for working expression variables. The list is null
        /// until created.
        /// </summary>
        private ProxyVariableExpressions_ m_pProxyVariableExpressions = ProxyVariableExpressions_.Zero;
        private System.ComponentModel.BindingList<Kernel.dotnet.HN_VariableExpressionProxy> m_pExprVariablesWorkBindList = null;

        /// <summary>
        /// Last selected grid cells. They start null, so a reader must handle "nothing selected
        /// yet".
        /// </summary>
        private DataGridViewCell pLastCellSelected = null;
        private DataGridViewCell pLastCellSelectedTreatment = null;
        /// <summary>
        /// A second piece-article wrapper field, separate from m_p_HN_PieceArticle and also null at
        /// start.
        /// </summary>
        private HN_PieceArticleRoot p_HN_PieceArticle = null;

        /// <summary>
        /// Default length-part handles for the main and opposite article, with top, right and
        /// bottom variants of each. All are Zero until created.
        /// </summary>
        private H_LengthPart_ m_pDefaultLengthPart = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultOppositeLengthPart = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultLengthPartTop = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultLengthPartRight = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultLengthPartBottom = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultOppositeLengthPartTop = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultOppositeLengthPartRight = H_LengthPart_.Zero;
        private H_LengthPart_ m_pDefaultOppositeLengthPartBottom = H_LengthPart_.Zero;
        private H_ReferencePoint2List_ m_DefaultLengthPartRefPointList = H_ReferencePoint2List_.Zero;
        /// <summary>
        /// Six side-direction point handles, one per field. All start at Zero.
        /// </summary>
        private H_Point3D_ m_pSideDirection1 = H_Point3D_.Zero;
        private H_Point3D_ m_pSideDirection2 = H_Point3D_.Zero;
        private H_Point3D_ m_pSideDirection3 = H_Point3D_.Zero;
        private H_Point3D_ m_pSideDirection4 = H_Point3D_.Zero;
        private H_Point3D_ m_pSideDirection5 = H_Point3D_.Zero;
        private H_Point3D_ m_pSideDirection6 = H_Point3D_.Zero;

        /// <summary>
        /// Coordinate-system handles for default placement and for each default view (main,
        /// opposite, top, right, bottom). All are Zero until built.
        /// </summary>
        private H_CsysOn3D_ m_pDefaultArticlePlacementCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultRelArticlePlacementCsys = H_CsysOn3D_.Zero;
        private H_Csys3DList_ m_pLengthArticleViewCsysList = H_Csys3DList_.Zero;
        private H_CsysOn3D_ m_pDefaultLengthArticleViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultLengthArticleRefPointViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultOppositeLengthArticleViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultLengthArticleTopViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultLengthArticleRightViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultLengthArticleBottomViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultOppositeLengthArticleTopViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultOppositeLengthArticleRightViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pDefaultOppositeLengthArticleBottomViewCsys = H_CsysOn3D_.Zero;

        /// <summary>
        /// Placement-view coordinate systems, kept apart from the default ones above.
        /// </summary>
        private H_CsysOn3D_ m_pPlacementArticlePlacementCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pPlacementRelArticlePlacementCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pPlacementLengthArticleViewCsys = H_CsysOn3D_.Zero;
        private H_CsysOn3D_ m_pPlacementOppositeLengthArticleViewCsys = H_CsysOn3D_.Zero;

        /// <summary>
        /// Side information and the shift direction for the opposite article. Both start at Zero.
        /// </summary>
        private H_SideInformation_ m_pSideInfo = H_SideInformation_.Zero;
        private H_Point3D_ m_pOppositeShiftDir = H_Point3D_.Zero;

        /// <summary>
        /// Backing field of the Manager property. It is null until a caller sets Manager.
        /// </summary>
        private HN_Manager m_pManager = null;

        /// <summary>
        /// Property-grid wrapper objects. m_subarticleProperties is rebuilt or set to null on every
        /// SetCurrentSubarticle call.
        /// </summary>
        private HN_IPASubarticleProperties m_subarticleProperties = null;
        private HN_IPAMechanicalProperties m_mechanicalProperties = null;
        private HN_IPAPieceArticleElementProperties m_pieceArticleElementProperties = null;
        private bool m_controlsInitializedFromObject = false;
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        private int m_currentProfileInfomationId = -1;

        private H_CsysOn3D_ m_pDefinitionDefaultArticleViewCsys = H_CsysOn3D_.Zero;

        private H_CsysOn3D_ m_pDefinitionCurrentPlacementCsys = H_CsysOn3D_.Zero;

        /// <summary>
        /// Per-direction entries keyed by string, each holding a byte and a Color.
        /// </summary>
        private Dictionary<string, Tuple<Byte, Color>> m_DirectionColors = new Dictionary<string, Tuple<Byte, Color>>();

        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticleDelete;
        /// <summary>
        /// Designer component container. It starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticleAdd;
        private System.Windows.Forms.SplitContainer splitContainerIPAVariablesSecondary;
        private System.Windows.Forms.Panel panelIPAAdvanced;
        private System.Windows.Forms.Panel panelIPV1;
        private System.Windows.Forms.Panel panelIPV2;
        private System.Windows.Forms.SplitContainer expandableSplitterVariables;
        private System.Windows.Forms.Panel panelIPAVariables;
        private System.Windows.Forms.Panel panelMainContainer;
        private System.Windows.Forms.ImageList iconsList32;
        private System.Windows.Forms.SplitContainer expandableSplitterIPAAdvanced;
        private System.Windows.Forms.Button buttonSwitchView;
        private System.Windows.Forms.Panel panelMainViewContainer;
        private System.Windows.Forms.TabControl tabControlDefinitionGeneral;
        private System.Windows.Forms.DataGridView dataGridViewDefinitionSubArticles;
        private System.Windows.Forms.GroupBox groupBoxDefinitionTreatmentInsertDirection;
        private System.Windows.Forms.TabPage tabPageArticleDefinition;
        private System.Windows.Forms.TabPage tabPageDefinitionGeneralProfileConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelIPAVariablesSecondary;
        private System.Windows.Forms.Panel panelTemplate;
        private System.Windows.Forms.Button buttonTemplate;
        private System.Windows.Forms.TextBox textBoxTemplate;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabPageDefinitionGeneralMechanicalProperties;
        private System.Windows.Forms.SplitContainer splitContainerMechanicalProperties;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMechanicalProperties;
        private IPAPropertyGrid propertyGridMechanicalProperties;
        private System.Windows.Forms.ToolStripMenuItem addDefinitionRotationalMovementProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteDefinitionMechanicalProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefinitionTreatmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefinitionTreatmentType;
        private System.Windows.Forms.Button appendLine;
        private System.Windows.Forms.Button insertLine;
        private System.Windows.Forms.Button deleteLine;
        private System.Windows.Forms.Button repeatLine;
        private System.Windows.Forms.Button cutArticleLine;
        private System.Windows.Forms.Button copyArticleLine;
        private System.Windows.Forms.Button insertArticleLine;
        private System.Windows.Forms.Button appendArticleLine;
        private System.Windows.Forms.Button lengthArticle;
        private System.Windows.Forms.Button pieceArticle;
        private System.Windows.Forms.Button additionalPieceArticle;
        private System.Windows.Forms.Button AdditionalGlass;
        private System.Windows.Forms.Button callMacro;
        private System.Windows.Forms.Button editArticleLine;
        private System.Windows.Forms.Button deleteArticleLine;
        private System.Windows.Forms.Panel panelMainView;
        private System.Windows.Forms.Button buttonItem1;
        private System.Windows.Forms.Button buttonItem2;
        private System.Windows.Forms.Button buttonItem3;
        private System.Windows.Forms.Button buttonItem4;
        private System.Windows.Forms.Button buttonItem5;
        private System.Windows.Forms.Button buttonItem6;
        private System.Windows.Forms.Button buttonItem7;
        private System.Windows.Forms.Button buttonItem8;
        private System.Windows.Forms.Button buttonItem9;
        private System.Windows.Forms.Button buttonItem10;
        private System.Windows.Forms.Button buttonItem11;
        private System.Windows.Forms.Button buttonItem12;
        private System.Windows.Forms.Button buttonItem13;
        private System.Windows.Forms.Button buttonItem14;
        private System.Windows.Forms.Button buttonItem15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PrintedEstimate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Information;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProfileConfigurationMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProfileConfigurationFrame;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProfileConfigurationSash;
        private System.Windows.Forms.CheckBox sashLeftSide;
        private System.Windows.Forms.CheckBox sashTopSide;
        private System.Windows.Forms.CheckBox sashRightSide;
        private System.Windows.Forms.CheckBox sashBottomSide;
        private System.Windows.Forms.CheckBox frameLeftSide;
        private System.Windows.Forms.CheckBox frameTopSide;
        private System.Windows.Forms.CheckBox frameRightSide;
        private System.Windows.Forms.CheckBox frameBottomSide;
        private System.Windows.Forms.Button buttonProfPosZInc;
        private System.Windows.Forms.TextBox textBoxProfPosZ;
        private System.Windows.Forms.Button buttonProfPosZDec;
        private System.Windows.Forms.Button buttonProfPosYInc;
        private System.Windows.Forms.TextBox textBoxProfPosY;
        private System.Windows.Forms.Button buttonProfPosYDec;
        private System.Windows.Forms.Button buttonProfPosXInc;
        private System.Windows.Forms.TextBox textBoxProfPosX;
        private System.Windows.Forms.Button buttonProfPosXDec;
        private System.Windows.Forms.Label labelProfilePosZ;
        private System.Windows.Forms.Label labelProfilePosY;
        private System.Windows.Forms.Label labelProfilePosX;
        private System.Windows.Forms.CheckBox checkBoxMirror;
        private System.Windows.Forms.TextBox textBoxCrossSectionAngle;
        private System.Windows.Forms.Label labelCrossSectionTurnAngle;
        private System.Windows.Forms.Button buttonProfileId;
        private System.Windows.Forms.TextBox textBoxProfileId;
        private System.Windows.Forms.Label labelProfileId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProfConf;
        private System.Windows.Forms.CheckBox checkBoxShowProfile;
        private System.Windows.Forms.Label labelSelectedProfileText;
        private System.Windows.Forms.Label labelSelectedProfileId;
        private System.Windows.Forms.Label labelShowProfile;
        private System.Windows.Forms.Label labelProfileConfMirror;
        private System.Windows.Forms.Panel panelProfileId;
        private System.Windows.Forms.Label labelProfilePosition;
        private System.Windows.Forms.Panel panelProfilePosX;
        private System.Windows.Forms.Panel panelProfilePosY;
        private System.Windows.Forms.Panel panelProfilePosZ;
        private System.Windows.Forms.Button buttonUpateAllDrawing;
        private System.Windows.Forms.SplitContainer splitContainerElements;
        private System.Windows.Forms.DataGridView dataGridViewPieceArticleElements;
        private System.Windows.Forms.TabControl tabControlDefinitionAdvanced;
        private System.Windows.Forms.TabPage tabPageElements;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.DataGridView dataGridViewDefinitionMechanicalProperties;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBlocks;
        private System.Windows.Forms.TabControl tabControlDefinitionElements;
        private System.Windows.Forms.TabPage tabPageDefinitionElementsPosition;
        private System.Windows.Forms.TabPage tabPageDefinitionElementsTreatments;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private IPAPropertyGrid propertyGridTreatment;
        private System.Windows.Forms.TabPage tabPageDefinitionElementsSubArticles;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private DevComponents.AdvTree.AdvTree treeViewDefinitionSubArticles;
        private IPAPropertyGrid propertyGridSubarticle;
        private IPAPropertyGrid propertyGridPieceArticleElement;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTreatments;
        private System.Windows.Forms.DataGridView dataGridViewDefinitionTreatments;
        private System.Windows.Forms.Button buttonShowAllTreatments;
        private System.Windows.Forms.Button buttonHideAllTreatments;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSubArticles;
        private System.Windows.Forms.Button buttonHideAllSubArticles;
        private System.Windows.Forms.Button buttonShowAllSubArticles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGeneralProperties;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TreatmentsCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefinitionTreatmentDescription;
        private System.Windows.Forms.Label labelQuatity;
        private System.Windows.Forms.TextBox textBoxQuantity;
        private System.Windows.Forms.Button buttonShowAllElements;
        private System.Windows.Forms.Button buttonHideAllElements;
        private System.Windows.Forms.Panel panelSecondaryView;
        private System.Windows.Forms.ToolStripContainer toolStripContainerDefDrawing;
        private System.Windows.Forms.Panel panelDefinitionProfileDrawing3DCoord;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPosition;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.TextBox textBoxZ;
        private System.Windows.Forms.ToolStrip toolStripDefDrawing;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_ZoomWindow;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_ZoomLimits;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_Hidden;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_CoordSystem;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_Rotate;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_Translate;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_ArrowsZoom;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_View_Outside;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_View_Inside;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_View_Top;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_View_Bottom;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_View_Front;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_View_Back;
        private System.Windows.Forms.ToolStripButton buttonDefinition3D_ShowOppositeProfile;
        private System.Windows.Forms.ToolStripTextBox textBoxOppositeDistance;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowAllViews;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonDefinitionArticleSide;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel Content;
        private System.Windows.Forms.Panel panelIPAVariablesSecondary;
        private System.Windows.Forms.SplitContainer expandableSplitterDxfUserVariables;
        private System.Windows.Forms.CheckBox checkBoxCanBeMirrored;
        private System.Windows.Forms.Panel panelCrosssectionTurnAngle;
        private System.Windows.Forms.Label labelCrosssectionTurnAngleSign;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelQuantity;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticleDisable;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticleCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticlePaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticleEnable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDefinitionVariables;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionVariablesReset;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionVariablesAddActionVariable;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionVariablesEditActionVariable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripElement;
        private System.Windows.Forms.ToolStripMenuItem toolStripElementAdd;
        private DevComponents.DotNetBar.ElementStyle elementStyleRegular;
        private DevComponents.DotNetBar.ElementStyle elementStyleStrikeout;
        private DevComponents.DotNetBar.ElementStyle elementStyleStrikeoutGray;
        private DevComponents.DotNetBar.ElementStyle elementStyleRegularGray;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripElementDelete;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox22;
        private System.Windows.Forms.ToolStripMenuItem toolStripDefinitionSubArticleEdit;
        private System.Windows.Forms.Panel panelDxfVariables;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDxfVariables;
        private System.Windows.Forms.DataGridView dataGridViewDefinitionVariables;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Button buttonLoadDxf;
        private System.Windows.Forms.TextBox textBoxDxfFileName;
        private System.Windows.Forms.Panel panelButtonsIPAVariable;
        private System.Windows.Forms.Button buttonResetAllVariables;
        private System.Windows.Forms.ToolStripMenuItem toolStripElementDisable;
        private System.Windows.Forms.ToolStripMenuItem toolStripElementEnable;
        private System.Windows.Forms.ToolStripMenuItem toolStripElementCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripElementPaste;
        private System.Windows.Forms.GroupBox groupBoxArticleCase;
        private System.Windows.Forms.Button buttonRemoveDrawingArticleCase;
        private System.Windows.Forms.Button buttonArticleCaseHelp;
        private System.Windows.Forms.RadioButton radioButtonArtCaseAlternative;
        private System.Windows.Forms.RadioButton radioButtonArtCaseStandard;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAlternative;
        private System.Windows.Forms.Button ButtonSelectAlternative;
        private System.Windows.Forms.TextBox textBoxMirroredAlternative;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isVisibleCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.Label labelLoadAlterArt;
        private System.Windows.Forms.Button buttonAlterArticleDrawingLoad;
        private System.Windows.Forms.GroupBox groupBoxMirror;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLoadDXF;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtonsIPAVariable;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSubArticle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreatment;
        /// <summary>
        /// Fixed names used to tell apart the three clipboard sources: the treatments grid, the
        /// sub-article tree and the elements grid.
        /// </summary>
        private const string clipboardNameDgvTreatments = "ClipboardDgvTreatments";
        private const string clipboardNameTreeSubarticles = "ClipboardTreeSubarticles";
        private const string clipboardNameDgvElements = "ClipboardDgvElements";
        /// <summary>
        /// Message and title strings, plus the action id. All start empty.
        /// </summary>
        private string articleCaseWindowTitel = "";
        private string articleCaseMsgBox= "";
        private string actionId = "";
        private Boolean isSubArticleEdit = false;
        private bool isDisposed = false;
        private string messageMissingDefLengtArt = "";
        private string messageVarMustHaveName = "";
        private string messageVarNameMustBeUnique = "";
        /// <summary>
        /// Starts true.
        /// </summary>
        private Boolean proxyVariablesAscending = true;

        #endregion

        /// <summary>
        /// P/Invoke of Win32 SendMessage. The last argument is a pointer to a tagTVITEMA struct,
        /// the ANSI tree-view item layout, so calls need an unsafe context and a struct that stays
        /// fixed for the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        unsafe static extern IntPtr SendMessage(IntPtr hWnd, ushort Msg, IntPtr wParam, tagTVITEMA* lParam);

        /// <summary>
        /// Plain get/set with no validation. IpaManager() dereferences it, so it must be set first
        /// or that call throws NullReferenceException.
        /// </summary>
        protected HN_Manager Manager
        {
            get { return m_pManager; }
            set { m_pManager = value; }
        }
        /// <summary>
        /// Records whether the controls were filled from the current object. The setter writes only
        /// when the value differs, so assigning the same value changes nothing.
        /// </summary>
        public bool ControlsInitializedFromObject
        {
            get { return m_controlsInitializedFromObject; }
            set
            {
                if (m_controlsInitializedFromObject != value)
                {
                    m_controlsInitializedFromObject = value;
                }
            }
        }



        /// <summary>
        /// Walks the collection depth-first. For each control whose runtime type is exactly
        /// TableLayoutPanel (the == comparison leaves out subclasses), it sets the protected
        /// DoubleBuffered property by reflection, since that property cannot be reached from
        /// outside the control. Recursion follows HasChildren for every control, including the
        /// panels just changed. For example, a Panel holding a TableLayoutPanel that holds another
        /// TableLayoutPanel ends with both inner panels double-buffered and the outer Panel left as
        /// it was.
        /// </summary>
        public void SetDoubleBuffered(System.Windows.Forms.Control.ControlCollection ctrlCollection)
        {
            foreach (Control ctrl in ctrlCollection)
            {
                if (ctrl.GetType() == typeof(TableLayoutPanel))
                {
                    TableLayoutPanel pctrl = (TableLayoutPanel)ctrl;
                    pctrl.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(pctrl, true, null);
                }
                if (ctrl.HasChildren)
                    SetDoubleBuffered(ctrl.Controls);
            }
        }

        /// <summary>
        /// Forwards to the manager. A null Manager throws here.
        /// </summary>
        public HN_IPA_Manager IpaManager() { return Manager.IpaManager(); }

        /// <summary>
        /// Creates a GL instance for a single fill, hands it to the two-argument overload, and
        /// disposes it through using, whether the call returns or throws.
        /// </summary>
        public void FillNode(HN_TreeNode node)
        {
            using (GL g = new GL())
            {
                FillNode(node, g);
            }
        }

        /// <summary>
        /// Empties the sub-article tree and disposes each node. With an empty tree the loop is
        /// skipped, but Clear and the forced collection still run.
        /// </summary>
        public void ClearDefinitionSubArticlesTreeView()
        {
            if (treeViewDefinitionSubArticles.Nodes.Count > 0)
            {
                while (treeViewDefinitionSubArticles.Nodes.Count > 0)
                {
                    // Removing from the last index means each Remove leaves the remaining indexes
                    // unchanged. Every root node must be an HN_TreeNode, or this cast throws
                    // InvalidCastException.
                    HN_TreeNode node = (HN_TreeNode)treeViewDefinitionSubArticles.Nodes[treeViewDefinitionSubArticles.Nodes.Count - 1];
                    node.Remove();
                    if (node != null) node.Dispose();
                }
            }
            treeViewDefinitionSubArticles.Nodes.Clear();
            // Forces a full collection, then blocks until pending finalizers have run. Objects
            // released by the disposals are therefore finalized before the method returns, at the
            // cost of pausing the calling thread.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Returns the tab control's live page collection, so adding or removing pages through it
        /// changes tabControlMain directly.
        /// </summary>
        public System.Windows.Forms.TabControl.TabPageCollection MainTabPages()
        {
            return tabControlMain.TabPages;
        }



        /// <summary>
        /// Asks HNPieceArtUtils for the variable list of the current piece article, takes the
        /// result's Value and reinterprets it as an H_VariableList pointer. It needs
        /// m_p_HN_PieceArticle to be non-null.
        /// </summary>
        public unsafe H_VariableList* VariableList()
        {
            return (H_VariableList*)HNPieceArtUtils.PieceArticle_GetVariableListR(m_p_HN_PieceArticle.PPieceArticle).Value;
        }

        /// <summary>
        /// Returns the handle set by SetCurrentSubarticle, or Zero when none is set.
        /// </summary>
        public unsafe H_SubPieceArticle_ CurrentSubArticle()
        {
            return m_pCurrSubArticle;
        }
        /// <summary>
        /// Stores the handle first, so CurrentSubArticle reflects the new choice in both branches.
        /// For a non-Zero handle it builds a property object from the variable list, the
        /// sub-article, the choice-list table and the profile information list. It then hooks
        /// OnSubarticlePropertyChanged, decides whether the grid may be edited, and shows the
        /// object. A Zero handle clears both the property object and the grid.
        /// </summary>
        public unsafe void SetCurrentSubarticle(H_SubPieceArticle_ subarticle)
        {
            m_pCurrSubArticle = subarticle;
            if (subarticle != H_SubPieceArticle_.Zero)
            {
                // Reads the profile information list of the same piece article that VariableList
                // uses, so both come from m_p_HN_PieceArticle.
                H_ProfileInformationList_ profileInformationList = HNPieceArtUtils.PieceArticle_GetProfileInformationListR(m_p_HN_PieceArticle.PPieceArticle).Value;
                m_subarticleProperties = new HN_IPASubarticleProperties(VariableList(), (H_SubPieceArticle*)subarticle, m_IPAChoiceListDefinitions, (H_ProfileInformationList*)profileInformationList);
                m_subarticleProperties.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnSubarticlePropertyChanged);
                
                // CheckIfReadonly is called with the sub-article's ID and the piece article. A
                // result of 1 gives allowEdit 0 and a disabled grid. Any other result gives 1 and
                // an enabled grid. For example, a return of 0 leaves the sub-article editable.
                Byte allowEdit = (Byte)(HNPieceArtUtils.CheckIfReadonly(HNPieceArtUtils.SubPieceArticle_GetID(subarticle), m_p_HN_PieceArticle.PPieceArticle) == 1 ? 0 : 1);
                this.propertyGridSubarticle.Enabled = allowEdit == 1;
                // Enabled is set before SelectedObject, so the grid shows the new object already
                // in the right editable state.
                this.propertyGridSubarticle.SelectedObject = m_subarticleProperties;
            }
            else
            {
                // The grid is cleared along with the field, so the grid never shows a stale
                // sub-article after deselection.
                m_subarticleProperties = null;
                this.propertyGridSubarticle.SelectedObject = null;
            }
        }
    }
}
