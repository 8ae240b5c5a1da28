using Presentation.StaticConstruction;
using System;
using MelneRen;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
// Disable Warning 1685 - Predefined type 'System.Nullable`1' is declared in multiple assemblies.
#pragma warning disable 1685
// First declaration of Nullable is from the Microsoft dotNet
using Nullable = System.Nullable;
namespace Ccs
{

public partial class Dlg_WF_OrderPieceArticle : System.Windows.Forms.Form, IDlg_WF_OrderArticle
{

    private HN_OrderPieceArticle m_pOrderArticle = null;

    private HN_OrderArticleList m_pOrderArticleList = null;

    /// <summary>The order's piece article (a new one when aNewArticle) in the order's article list.</summary>
    public unsafe Dlg_WF_OrderPieceArticle(HN_Manager aManager, HN_OrderPieceArticle aArticle, HN_OrderArticleList aArticleList, bool aNewArticle)
    {
        m_pOrderArticle = aArticle ?? (HN_OrderPieceArticle)HN_OrderArticle.CreateNew(CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE, aArticleList, aManager);
        m_pOrderArticleList = aArticleList;
        m_bNewArticle = aNewArticle;
        m_pOriginalArticleCopy = (H_OrderPieceArticle*)HN_OrderArticle.CopyLine(m_pOrderArticle.Item);
        InitializeComponent();
    }

    private bool m_bNewArticle;

    private bool m_bIsOrderAlreadyProcessed;

    private bool m_bNotEventOnCmbArtPrefix;

    private bool m_bNotEventOnCmbPackUnit;

    private bool m_bNotEventOnCmbSfPrefix;

    /*********************************************************************************
    ** caution : no Delete for this pointer
    */
    private unsafe H_DbIdList * m_pAvailablePaletteDbIdList = null;

    /*********************************************************************************
    ** caution : no Delete for this pointer
    */
    private unsafe H_PreDefPackUnitList * m_pAvailablePackUnitList = null;

    private unsafe H_OrderPieceArticle * m_pOriginalArticleCopy = null;

    private Dlg_WU_DualColorCtrl m_DualColorCtrl;
    private MelneRen.CcsComboBox CMB_PrefixArticle;
    private MelneRen.CcsComboBox CMB_PrefixSf;
    private MelneRen.CcsNumericTextBox TXT_QuantToOrder;
    private MelneRen.CcsComboBox CMB_PackUnit;
    private global::System.Windows.Forms.PictureBox PB_MODIF_QUANT_TO_ORDER;
    private global::System.Windows.Forms.PictureBox PB_MODIF_ARTICLE_ID;
    private global::System.Windows.Forms.PictureBox PB_MODIF_SF_ID;
    
    private global::System.Windows.Forms.PictureBox PB_MODIF_PACK_UNIT;
    
   
    private System.Windows.Forms.Panel PNL_Receptor;
    private System.Windows.Forms.Label LBL_Surface;
    private System.Windows.Forms.Label LBL_Article;
    private System.Windows.Forms.TextBox TXT_DescSf;
    private System.Windows.Forms.TextBox TXT_Desc;
    private System.Windows.Forms.TextBox TXT_CodeArticleFromDb;
    private System.Windows.Forms.Button  BTN_PickerArticle;
    private System.Windows.Forms.TextBox TXT_CodeSfFromDb;
    private System.Windows.Forms.Button  BTN_PickerSurfaceFinish;
    private System.Windows.Forms.GroupBox GRP_General;
    private System.Windows.Forms.TextBox TXT_PriceTotalDiscount;
    private System.Windows.Forms.Label LBL_PriceTotalDiscount;
    private System.Windows.Forms.TextBox TXT_PriceTotal;
    private System.Windows.Forms.Label LBL_PriceTotal;
    private System.Windows.Forms.TextBox TXT_QuantPackaged;
    private System.Windows.Forms.Label LBL_QuantPackaged;
    private System.Windows.Forms.TextBox TXT_QuantCalc;
    private System.Windows.Forms.Label LBL_QuantCalc;
    private System.Windows.Forms.Label LBL_PackUnit;
    private System.Windows.Forms.TextBox TXT_PricePerPackUnit;
    private System.Windows.Forms.Label LBL_PricePerPackUnit;
    private System.Windows.Forms.Label LBL_QuantToOrder;
    private System.Windows.Forms.Label LBL_ResultType;
    private System.Windows.Forms.TextBox TXT_ResultType;
    private System.Windows.Forms.TextBox TXT_QuantPackUnit;
    private System.Windows.Forms.Label LBL_QuantPackUnit;
    private System.Windows.Forms.TextBox TXT_PricePerUnit;
    private System.Windows.Forms.Label LBL_PricePerUnit;
    private System.Windows.Forms.Label LBL_Number;
    private System.Windows.Forms.TextBox TXT_Number;
    private System.Windows.Forms.Label LBL_SfWng;
    private System.Windows.Forms.Label LBL_ArtWng;
    private System.Windows.Forms.Label LBL_GeneralWng;
    private System.Windows.Forms.Label LBL_PackUnitWng;
    private System.Windows.Forms.TextBox TXT_SurfaceFinishOrderCode;
    private System.Windows.Forms.Button BT_Cancel;
    private System.Windows.Forms.Button BT_Ok;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Panel PNL_Color;
    private System.ComponentModel.IContainer components;

    public virtual HN_OrderArticle GetNewArticle()
    {
        return m_pOrderArticle;
    }

    private unsafe H_DbIdList * AvailablePaletteDbIdList
    {
        get
        {
            // caution : no Delete for this pointer
            if (m_pAvailablePaletteDbIdList->IsEmpty())
                H_OrderPieceArticle.GetAvailablePaletteDbIdList(m_pOrderArticle.Item->GetArticleId(), m_pAvailablePaletteDbIdList);
            GC.KeepAlive(this);
            return m_pAvailablePaletteDbIdList;
        }
    }

    private unsafe void CheckIsModifiedArticleId() {
        if ((0==m_pOrderArticle.IsManuallyAdded) && (0==m_pOriginalArticleCopy->IsArticleIdEmpty())) {
            cmp_type nCmpRes;
            nCmpRes = m_pOrderArticle.Item->GetArticleId()->Compare(m_pOriginalArticleCopy->GetArticleId());
            int modif;
            modif = (nCmpRes == cmp_type.Equal) ? 0 : 1;
            m_pOrderArticle.IsModifiedArticleId = modif;

        }
        GC.KeepAlive(this);
    }

    private unsafe void CheckIsModifiedSfId() {
        if ((0==m_pOrderArticle.IsManuallyAdded) && (0==m_pOriginalArticleCopy->IsSfIdEmpty())) {
            cmp_type nCmpRes;
            nCmpRes = ((H_OrderPieceArticle  *) m_pOrderArticle.Item)->GetSurfaceFinish()->GetDbId()->Compare(m_pOriginalArticleCopy->GetSurfaceFinish()->GetDbId());
            int modif;
            modif = (nCmpRes == cmp_type.Equal) ? 0 : 1;
            m_pOrderArticle.IsModifiedSfId = modif;
        }
        UpdCtrlsModifSf();
    }

    private unsafe void CheckIsModifiedPackUnit() {
        if ((0==m_pOrderArticle.IsManuallyAdded) && (0==m_pOriginalArticleCopy->IsPackUnitEmpty())) {
            int modif;
           
            modif = (m_pOrderArticle.Item->GetPackUnit() != m_pOriginalArticleCopy->GetPackUnit()) ? 1 : 0;
            m_pOrderArticle.IsModifiedPackUnit = modif;
        }
        GC.KeepAlive(this);
    }

    private unsafe int IsInputtedArticleInDb (H_DbId * a_ArtDbId) {
        if (0!=a_ArtDbId->IsValid(0))
        {
            HglDb.GetDb();
            bool bInDb = HglDb.IsInDb(a_ArtDbId, m_pOrderArticle.TypeObject);
            GC.KeepAlive(this);
            return bInDb ? 1 : 0;
        }
        GC.KeepAlive(this);
        return(0);
    }

    private void ResetCmbPackUnit() {
        m_bNotEventOnCmbPackUnit = true;
        CMB_PackUnit.Items.Clear();
        CMB_PackUnit.Enabled = false;
        m_bNotEventOnCmbPackUnit = false;
    }

    private unsafe void ResetSf() {
        ((H_OrderPieceArticle  *) m_pOrderArticle.Item)->GetSurfaceFinish()->Reset();
        m_pOrderArticle.Item->SetFieldState(H_OrderPieceArticle.eField.SURFACE_FINISH, 1);
        GC.KeepAlive(this);
    }

    private unsafe void UpdCtrlsDataIntegrity() {
        LBL_ArtWng.Visible =  m_pOrderArticle.Item->IsFieldValid(H_OrderPieceArticle.eField.ARTICLE_ID) == 0 ? true : false;
        LBL_SfWng.Visible =   m_pOrderArticle.Item->IsFieldValid(H_OrderPieceArticle.eField.SURFACE_FINISH) == 0 ? true : false;
        LBL_PackUnitWng.Visible = m_pOrderArticle.Item->IsFieldValid(H_OrderPieceArticle.eField.PACKING_UNIT) == 0 ? true : false;
        
        LBL_GeneralWng.Visible = (LBL_ArtWng.Visible || LBL_SfWng.Visible || LBL_PackUnitWng.Visible) ? true : false;
        
        BT_Ok.Enabled = (LBL_ArtWng.Visible || LBL_SfWng.Visible || LBL_PackUnitWng.Visible) ? false : true;
        GC.KeepAlive(this);
    }

    private void UpdCtrlsModifSf() {
        bool bShow = (m_pOrderArticle.IsModifiedSfId!=0) ? true : false;
        PB_MODIF_SF_ID.Visible = bShow;
        GC.KeepAlive(this);
    }

    private unsafe void UpdCtrlsWithResultType() {
        HN_Translation h_Translation = new HN_Translation("WF_ORDPIEC");
        GRP_General.Enabled = m_pOrderArticle.Item->IsFieldValid(H_OrderPieceArticle.eField.ARTICLE_ID) == 0 ? false : true;
        switch (m_pOrderArticle.Item->GetResultType()) {
            case  H_ResultType.NONE: {TXT_ResultType.Text = "";  break;}
            case  H_ResultType.ARTICLE: {TXT_ResultType.Text = (  (Translation)h_Translation).Get (2, LBL_ResultType.Text);  break;}
            case  H_ResultType.SURFACE_FINISH: {TXT_ResultType.Text = (  (Translation)h_Translation).Get (3, LBL_ResultType.Text);  break;}
            case  H_ResultType.ARTICLE_SURFACE_FINISH: {TXT_ResultType.Text = (  (Translation)h_Translation).Get (4, LBL_ResultType.Text);  break;}
                
        }
        (  (IDisposable)h_Translation)?.Dispose();
        GC.KeepAlive(this);
    }

    private unsafe void CheckSinglePackageUnit() {
        if (m_pOrderArticle.IsManuallyAdded == 1)
        {
            if (CMB_PackUnit.Items.Count <= 1)
            {
                ((H_OrderPieceArticle  *) m_pOrderArticle.Item)->SetSinglePackUnit(true);
            }
            else if (CMB_PackUnit.SelectedIndex == 0)
            {
                ((H_OrderPieceArticle  *) m_pOrderArticle.Item)->SetSinglePackUnit(true);
            }
            else
            {
                ((H_OrderPieceArticle  *) m_pOrderArticle.Item)->SetSinglePackUnit(false);
            }
        }
        GC.KeepAlive(this);
    }

    //-----------------------------------------------------------------------------
    // Called when		: Create 
    //-----------------------------------------------------------------------------
    private unsafe void Dlg_WF_OrderPieceArticle_Load(System.Object sender, System.EventArgs e) {
        HN_Translation h_Translation = new HN_Translation("WF_ORDPIEC");
        HN_Translation h_TranslationA = new HN_Translation("BUTT_TXT");
        BT_Ok.Text = (  (Translation)h_TranslationA).Get (1 , BT_Ok.Text );
        BT_Cancel.Text = (  (Translation)h_TranslationA).Get (2 , BT_Cancel.Text );
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        (  (IDisposable)h_TranslationA)?.Dispose();
        AcceptButton = null;
        m_bNotEventOnCmbArtPrefix = true;

        if (m_DualColorCtrl == null)
        {
            m_DualColorCtrl = new Dlg_WU_DualColorCtrl();
            PNL_Color.Controls.Add(m_DualColorCtrl);
            m_DualColorCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        Text                          = (  (Translation)h_Translation).Get (0            , "__Order Piece Article");
        h_Translation.Translate(LBL_Article                  , 19          , "__Piece Article:");
        h_Translation.Translate(LBL_Surface                  , 5        , "__Surface Finish");
        h_Translation.Translate(GRP_General                  , 1          , "__Piece Article");
        h_Translation.Translate(LBL_ResultType               , 8      , "__Type");
        h_Translation.Translate(LBL_Number                   , 9                , "__Number");
        h_Translation.Translate(LBL_PackUnit                 , 10             , "__Package Unit");
        h_Translation.Translate(LBL_QuantCalc                , 11            , "__Calculated Quantity");
        h_Translation.Translate(LBL_QuantToOrder             , 12        , "__Quantity To Order");
        h_Translation.Translate(LBL_QuantPackaged            , 13        , "__Packaged Quantity");
        h_Translation.Translate(LBL_QuantPackUnit            , 14       , "__Package Unit Quantity");
        h_Translation.Translate(LBL_PricePerPackUnit         , 15   , "__Per Pack Unit Price");
        h_Translation.Translate(LBL_PricePerUnit             , 16        , "__Per Unit Price");
        h_Translation.Translate(LBL_PriceTotal               , 17           , "__Total Price");
        h_Translation.Translate(LBL_PriceTotalDiscount       , 18  , "__Total Discounted Price");
        h_Translation.Translate (LBL_GeneralWng               , 108   , "__(*)Data integrity error on field!");
        TranslationControlEvents.AddMouseTranslationEvent(this);

        Translation h_TranslationTooltip = new HN_Translation("TOOLTIP");

        if (h_TranslationTooltip!=null)
        {
            toolTip1.SetToolTip(BTN_PickerArticle, h_TranslationTooltip.Get (1 , "__Select"));
            toolTip1.SetToolTip(BTN_PickerSurfaceFinish, h_TranslationTooltip.Get (1 , "__Select"));
        }

        (h_TranslationTooltip as IDisposable)?.Dispose();

        Module1.PopulateComboBoxWithFabricatorPrefixForSpecificity(CMB_PrefixArticle, false);
        Module1.SelectComboBoxItemByDescription(CMB_PrefixArticle, new string((  m_pOrderArticle.Item->GetArticleId()->GetPrefix())));
        if (CMB_PrefixArticle.SelectedItem == null) CMB_PrefixArticle.SelectedIndex = 0;

        TXT_CodeArticleFromDb.Text = new string((  m_pOrderArticle.Item->GetArticleId()->GetCode()));
        TXT_Desc.Text = m_pOrderArticle.Description;

        m_bNotEventOnCmbSfPrefix = true;
        Module1.PopulateComboBoxWithPartnerPrefix(CMB_PrefixSf, false);
        m_bNotEventOnCmbSfPrefix = false;

        UpdCtrlsSf();
        UpdCtrlsModifSf();

        if (CMB_PrefixSf.SelectedItem == null)
        {
            m_bNotEventOnCmbSfPrefix = true;
            CMB_PrefixSf.SelectedIndex = 0;
            m_bNotEventOnCmbSfPrefix = false;
        }

        if (m_bNewArticle)
        {
            ResetCmbPackUnit();
        }
        else
        {
            FillCmbPackUnit();
        }

        UpdCtrls(true);
        UpdCtrlsDataIntegrity();

        AllowCtrlsSfSelect();
        UpdCtrlsWithResultType();

        m_bNotEventOnCmbArtPrefix = false;

        if (m_bNewArticle)
            TXT_CodeArticleFromDb.Focus();
        else
            TXT_QuantToOrder.Focus();

        (h_Translation as IDisposable)?.Dispose();
        GC.KeepAlive(this);
    }

    //-----------------------------------------------------------------------------
    // Called when		: Button Picker Clic
    //-----------------------------------------------------------------------------
    private void BTN_PickerArticle_Click(System.Object sender, System.EventArgs e)
    {
        MFCallBack callBack = new MFCallBack(this.BTN_PickerArticle_DoClick);
        this.BeginInvoke(callBack);
    }

    //-----------------------------------------------------------------------------
    // Called when		: Button Picker Click
    //-----------------------------------------------------------------------------
    private void BTN_PickerSurfaceFinish_Click(System.Object sender, System.EventArgs e)
    {
      MFCallBack callBack = new MFCallBack(this.BTN_PickerSurfaceFinish_DoClick);
      this.BeginInvoke(callBack);
    }

    //-----------------------------------------------------------------------------
    // Called when		: Text Box Text Changed 
    //-----------------------------------------------------------------------------
    private unsafe void TXT_QuantToOrder_TextChanged(System.Object sender, System.EventArgs e) {
        double dQty = TXT_QuantToOrder.GetNumericValue();

        if (dQty == m_pOrderArticle.Item->GetQuantToOrder())
        {
            GC.KeepAlive(this);
        }
        else
        {
            int modif = (dQty != m_pOrderArticle.Item->GetQuantCalc()) ? 1 : 0;
            m_pOrderArticle.IsModifiedQuantToOrder = modif;

            m_pOrderArticle.Item->SetQuantToOrder(dQty, 1);
            UpdCtrls(false);
        }
    }

    //-----------------------------------------------------------------------------
    // Called when		: Text Box Leave 
    //-----------------------------------------------------------------------------
    private void TXT_SurfaceFinishOrderCode_Leave(System.Object sender, System.EventArgs e)
    {
        CheckSurfaceFinishOrderCode();
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_OrderPieceArticle));
        this.PNL_Receptor = new System.Windows.Forms.Panel();
        this.PNL_Color = new System.Windows.Forms.Panel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.BT_Ok = new System.Windows.Forms.Button();
        this.BT_Cancel = new System.Windows.Forms.Button();
        this.PB_MODIF_SF_ID = new System.Windows.Forms.PictureBox();
        this.PB_MODIF_ARTICLE_ID = new System.Windows.Forms.PictureBox();
        this.TXT_SurfaceFinishOrderCode = new System.Windows.Forms.TextBox();
        this.LBL_GeneralWng = new System.Windows.Forms.Label();
        this.LBL_SfWng = new System.Windows.Forms.Label();
        this.LBL_ArtWng = new System.Windows.Forms.Label();
        this.GRP_General = new System.Windows.Forms.GroupBox();
        this.PB_MODIF_PACK_UNIT = new System.Windows.Forms.PictureBox();
        this.PB_MODIF_QUANT_TO_ORDER = new System.Windows.Forms.PictureBox();
        this.LBL_PackUnitWng = new System.Windows.Forms.Label();
        this.LBL_Number = new System.Windows.Forms.Label();
        this.TXT_Number = new System.Windows.Forms.TextBox();
        this.CMB_PackUnit = new MelneRen.CcsComboBox();
        this.TXT_PricePerUnit = new System.Windows.Forms.TextBox();
        this.LBL_PricePerUnit = new System.Windows.Forms.Label();
        this.TXT_QuantPackUnit = new System.Windows.Forms.TextBox();
        this.LBL_QuantPackUnit = new System.Windows.Forms.Label();
        this.LBL_ResultType = new System.Windows.Forms.Label();
        this.TXT_ResultType = new System.Windows.Forms.TextBox();
        this.TXT_QuantToOrder = new MelneRen.CcsNumericTextBox();
        this.LBL_QuantToOrder = new System.Windows.Forms.Label();
        this.TXT_PricePerPackUnit = new System.Windows.Forms.TextBox();
        this.LBL_PricePerPackUnit = new System.Windows.Forms.Label();
        this.TXT_PriceTotalDiscount = new System.Windows.Forms.TextBox();
        this.LBL_PriceTotalDiscount = new System.Windows.Forms.Label();
        this.TXT_PriceTotal = new System.Windows.Forms.TextBox();
        this.LBL_PriceTotal = new System.Windows.Forms.Label();
        this.TXT_QuantPackaged = new System.Windows.Forms.TextBox();
        this.LBL_QuantPackaged = new System.Windows.Forms.Label();
        this.TXT_QuantCalc = new System.Windows.Forms.TextBox();
        this.LBL_QuantCalc = new System.Windows.Forms.Label();
        this.LBL_PackUnit = new System.Windows.Forms.Label();
        this.CMB_PrefixArticle = new MelneRen.CcsComboBox();
        this.CMB_PrefixSf = new MelneRen.CcsComboBox();
        this.LBL_Surface = new System.Windows.Forms.Label();
        this.LBL_Article = new System.Windows.Forms.Label();
        this.TXT_Desc = new System.Windows.Forms.TextBox();
        this.BTN_PickerArticle = new System.Windows.Forms.Button();
        this.TXT_CodeArticleFromDb = new System.Windows.Forms.TextBox();
        this.TXT_DescSf = new System.Windows.Forms.TextBox();
        this.BTN_PickerSurfaceFinish = new System.Windows.Forms.Button();
        this.TXT_CodeSfFromDb = new System.Windows.Forms.TextBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.PNL_Receptor.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_SF_ID)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_ARTICLE_ID)).BeginInit();
        this.GRP_General.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_PACK_UNIT)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).BeginInit();
        this.SuspendLayout();
        // 
        // PNL_Receptor
        // 
        this.PNL_Receptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.PNL_Receptor.Controls.Add(this.PNL_Color);
        this.PNL_Receptor.Controls.Add(this.panel1);
        this.PNL_Receptor.Controls.Add(this.PB_MODIF_SF_ID);
        this.PNL_Receptor.Controls.Add(this.PB_MODIF_ARTICLE_ID);
        this.PNL_Receptor.Controls.Add(this.TXT_SurfaceFinishOrderCode);
        this.PNL_Receptor.Controls.Add(this.LBL_GeneralWng);
        this.PNL_Receptor.Controls.Add(this.LBL_SfWng);
        this.PNL_Receptor.Controls.Add(this.LBL_ArtWng);
        this.PNL_Receptor.Controls.Add(this.GRP_General);
        this.PNL_Receptor.Controls.Add(this.CMB_PrefixArticle);
        this.PNL_Receptor.Controls.Add(this.CMB_PrefixSf);
        this.PNL_Receptor.Controls.Add(this.LBL_Surface);
        this.PNL_Receptor.Controls.Add(this.LBL_Article);
        this.PNL_Receptor.Controls.Add(this.TXT_Desc);
        this.PNL_Receptor.Controls.Add(this.BTN_PickerArticle);
        this.PNL_Receptor.Controls.Add(this.TXT_CodeArticleFromDb);
        this.PNL_Receptor.Controls.Add(this.TXT_DescSf);
        this.PNL_Receptor.Controls.Add(this.BTN_PickerSurfaceFinish);
        this.PNL_Receptor.Controls.Add(this.TXT_CodeSfFromDb);
        this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
        this.PNL_Receptor.Name = "PNL_Receptor";
        this.PNL_Receptor.Size = new System.Drawing.Size(490, 521);
        this.PNL_Receptor.TabIndex = 0;
        // 
        // PNL_Color
        // 
        this.PNL_Color.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.PNL_Color.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.PNL_Color.Location = new System.Drawing.Point(434, 101);
        this.PNL_Color.Margin = new System.Windows.Forms.Padding(0);
        this.PNL_Color.MaximumSize = new System.Drawing.Size(41, 20);
        this.PNL_Color.MinimumSize = new System.Drawing.Size(41, 20);
        this.PNL_Color.Name = "PNL_Color";
        this.PNL_Color.Size = new System.Drawing.Size(41, 20);
        this.PNL_Color.TabIndex = 14;
        this.PNL_Color.Text = "Color";
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.SystemColors.Control;
        this.panel1.Controls.Add(this.BT_Ok);
        this.panel1.Controls.Add(this.BT_Cancel);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 486);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(490, 35);
        this.panel1.TabIndex = 0;
        // 
        // BT_Ok
        // 
        this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BT_Ok.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
        this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.BT_Ok.Location = new System.Drawing.Point(331, 6);
        this.BT_Ok.Name = "BT_Ok";
        this.BT_Ok.Size = new System.Drawing.Size(75, 23);
        this.BT_Ok.TabIndex = 0;
        this.BT_Ok.Text = "Ok";
        this.BT_Ok.UseVisualStyleBackColor = false;
        // 
        // BT_Cancel
        // 
        this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BT_Cancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
        this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.BT_Cancel.Location = new System.Drawing.Point(412, 6);
        this.BT_Cancel.Name = "BT_Cancel";
        this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
        this.BT_Cancel.TabIndex = 1;
        this.BT_Cancel.Text = "Cancel";
        this.BT_Cancel.UseVisualStyleBackColor = false;
        // 
        // PB_MODIF_SF_ID
        // 
        this.PB_MODIF_SF_ID.BackColor = System.Drawing.Color.Transparent;
        this.PB_MODIF_SF_ID.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_SF_ID.Image")));
        this.PB_MODIF_SF_ID.Location = new System.Drawing.Point(460, 75);
        this.PB_MODIF_SF_ID.Name = "PB_MODIF_SF_ID";
        this.PB_MODIF_SF_ID.Size = new System.Drawing.Size(22, 20);
        this.PB_MODIF_SF_ID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PB_MODIF_SF_ID.TabIndex = 128;
        this.PB_MODIF_SF_ID.TabStop = false;
        this.PB_MODIF_SF_ID.Visible = false;
        // 
        // PB_MODIF_ARTICLE_ID
        // 
        this.PB_MODIF_ARTICLE_ID.BackColor = System.Drawing.Color.Transparent;
        this.PB_MODIF_ARTICLE_ID.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_ARTICLE_ID.Image")));
        this.PB_MODIF_ARTICLE_ID.Location = new System.Drawing.Point(460, 13);
        this.PB_MODIF_ARTICLE_ID.Name = "PB_MODIF_ARTICLE_ID";
        this.PB_MODIF_ARTICLE_ID.Size = new System.Drawing.Size(22, 20);
        this.PB_MODIF_ARTICLE_ID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PB_MODIF_ARTICLE_ID.TabIndex = 127;
        this.PB_MODIF_ARTICLE_ID.TabStop = false;
        this.PB_MODIF_ARTICLE_ID.Visible = false;
        // 
        // TXT_SurfaceFinishOrderCode
        // 
        this.TXT_SurfaceFinishOrderCode.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_SurfaceFinishOrderCode.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_SurfaceFinishOrderCode.Location = new System.Drawing.Point(140, 75);
        this.TXT_SurfaceFinishOrderCode.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_SurfaceFinishOrderCode.Name = "TXT_SurfaceFinishOrderCode";
        this.TXT_SurfaceFinishOrderCode.Size = new System.Drawing.Size(288, 20);
        this.TXT_SurfaceFinishOrderCode.TabIndex = 11;
        this.TXT_SurfaceFinishOrderCode.WordWrap = false;
        this.TXT_SurfaceFinishOrderCode.Leave += new System.EventHandler(this.TXT_SurfaceFinishOrderCode_Leave);
        // 
        // LBL_GeneralWng
        // 
        this.LBL_GeneralWng.AutoSize = true;
        this.LBL_GeneralWng.BackColor = System.Drawing.Color.Transparent;
        this.LBL_GeneralWng.ForeColor = System.Drawing.Color.Red;
        this.LBL_GeneralWng.Location = new System.Drawing.Point(25, 459);
        this.LBL_GeneralWng.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_GeneralWng.Name = "LBL_GeneralWng";
        this.LBL_GeneralWng.Size = new System.Drawing.Size(155, 15);
        this.LBL_GeneralWng.TabIndex = 16;
        this.LBL_GeneralWng.Text = "__(*)Data integrity error on field!";
        // 
        // LBL_SfWng
        // 
        this.LBL_SfWng.AutoSize = true;
        this.LBL_SfWng.BackColor = System.Drawing.Color.Transparent;
        this.LBL_SfWng.ForeColor = System.Drawing.Color.Red;
        this.LBL_SfWng.Location = new System.Drawing.Point(12, 77);
        this.LBL_SfWng.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_SfWng.Name = "LBL_SfWng";
        this.LBL_SfWng.Size = new System.Drawing.Size(11, 15);
        this.LBL_SfWng.TabIndex = 6;
        this.LBL_SfWng.Text = "*";
        // 
        // LBL_ArtWng
        // 
        this.LBL_ArtWng.AutoSize = true;
        this.LBL_ArtWng.BackColor = System.Drawing.Color.Transparent;
        this.LBL_ArtWng.ForeColor = System.Drawing.Color.Red;
        this.LBL_ArtWng.Location = new System.Drawing.Point(12, 15);
        this.LBL_ArtWng.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_ArtWng.Name = "LBL_ArtWng";
        this.LBL_ArtWng.Size = new System.Drawing.Size(11, 15);
        this.LBL_ArtWng.TabIndex = 0;
        this.LBL_ArtWng.Text = "*";
        // 
        // GRP_General
        // 
        this.GRP_General.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
        this.GRP_General.Controls.Add(this.PB_MODIF_PACK_UNIT);
        this.GRP_General.Controls.Add(this.PB_MODIF_QUANT_TO_ORDER);
        this.GRP_General.Controls.Add(this.LBL_PackUnitWng);
        this.GRP_General.Controls.Add(this.LBL_Number);
        this.GRP_General.Controls.Add(this.TXT_Number);
        this.GRP_General.Controls.Add(this.CMB_PackUnit);
        this.GRP_General.Controls.Add(this.TXT_PricePerUnit);
        this.GRP_General.Controls.Add(this.LBL_PricePerUnit);
        this.GRP_General.Controls.Add(this.TXT_QuantPackUnit);
        this.GRP_General.Controls.Add(this.LBL_QuantPackUnit);
        this.GRP_General.Controls.Add(this.LBL_ResultType);
        this.GRP_General.Controls.Add(this.TXT_ResultType);
        this.GRP_General.Controls.Add(this.TXT_QuantToOrder);
        this.GRP_General.Controls.Add(this.LBL_QuantToOrder);
        this.GRP_General.Controls.Add(this.TXT_PricePerPackUnit);
        this.GRP_General.Controls.Add(this.LBL_PricePerPackUnit);
        this.GRP_General.Controls.Add(this.TXT_PriceTotalDiscount);
        this.GRP_General.Controls.Add(this.LBL_PriceTotalDiscount);
        this.GRP_General.Controls.Add(this.TXT_PriceTotal);
        this.GRP_General.Controls.Add(this.LBL_PriceTotal);
        this.GRP_General.Controls.Add(this.TXT_QuantPackaged);
        this.GRP_General.Controls.Add(this.LBL_QuantPackaged);
        this.GRP_General.Controls.Add(this.TXT_QuantCalc);
        this.GRP_General.Controls.Add(this.LBL_QuantCalc);
        this.GRP_General.Controls.Add(this.LBL_PackUnit);
        this.GRP_General.Location = new System.Drawing.Point(9, 134);
        this.GRP_General.Name = "GRP_General";
        this.GRP_General.Size = new System.Drawing.Size(471, 320);
        this.GRP_General.TabIndex = 15;
        this.GRP_General.TabStop = false;
        this.GRP_General.Text = "__Piece Article";
        // 
        // PB_MODIF_PACK_UNIT
        // 
        this.PB_MODIF_PACK_UNIT.BackColor = System.Drawing.Color.Transparent;
        this.PB_MODIF_PACK_UNIT.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_PACK_UNIT.Image")));
        this.PB_MODIF_PACK_UNIT.Location = new System.Drawing.Point(430, 82);
        this.PB_MODIF_PACK_UNIT.Name = "PB_MODIF_PACK_UNIT";
        this.PB_MODIF_PACK_UNIT.Size = new System.Drawing.Size(22, 20);
        this.PB_MODIF_PACK_UNIT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PB_MODIF_PACK_UNIT.TabIndex = 129;
        this.PB_MODIF_PACK_UNIT.TabStop = false;
        this.PB_MODIF_PACK_UNIT.Visible = false;
        // 
        // PB_MODIF_QUANT_TO_ORDER
        // 
        this.PB_MODIF_QUANT_TO_ORDER.BackColor = System.Drawing.Color.Transparent;
        this.PB_MODIF_QUANT_TO_ORDER.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_QUANT_TO_ORDER.Image")));
        this.PB_MODIF_QUANT_TO_ORDER.Location = new System.Drawing.Point(430, 130);
        this.PB_MODIF_QUANT_TO_ORDER.Name = "PB_MODIF_QUANT_TO_ORDER";
        this.PB_MODIF_QUANT_TO_ORDER.Size = new System.Drawing.Size(22, 20);
        this.PB_MODIF_QUANT_TO_ORDER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PB_MODIF_QUANT_TO_ORDER.TabIndex = 126;
        this.PB_MODIF_QUANT_TO_ORDER.TabStop = false;
        this.PB_MODIF_QUANT_TO_ORDER.Visible = false;
        // 
        // LBL_PackUnitWng
        // 
        this.LBL_PackUnitWng.AutoSize = true;
        this.LBL_PackUnitWng.BackColor = System.Drawing.Color.Transparent;
        this.LBL_PackUnitWng.ForeColor = System.Drawing.Color.Red;
        this.LBL_PackUnitWng.Location = new System.Drawing.Point(3, 71);
        this.LBL_PackUnitWng.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_PackUnitWng.Name = "LBL_PackUnitWng";
        this.LBL_PackUnitWng.Size = new System.Drawing.Size(11, 15);
        this.LBL_PackUnitWng.TabIndex = 2;
        this.LBL_PackUnitWng.Text = "*";
        // 
        // LBL_Number
        // 
        this.LBL_Number.BackColor = System.Drawing.Color.Transparent;
        this.LBL_Number.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_Number.Location = new System.Drawing.Point(12, 52);
        this.LBL_Number.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_Number.Name = "LBL_Number";
        this.LBL_Number.Size = new System.Drawing.Size(174, 15);
        this.LBL_Number.TabIndex = 1;
        this.LBL_Number.Text = "__Number:";
        // 
        // TXT_Number
        // 
        this.TXT_Number.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_Number.Enabled = false;
        this.TXT_Number.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_Number.Location = new System.Drawing.Point(192, 49);
        this.TXT_Number.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_Number.Name = "TXT_Number";
        this.TXT_Number.Size = new System.Drawing.Size(227, 20);
        this.TXT_Number.TabIndex = 13;
        this.TXT_Number.WordWrap = false;
        // 
        // CMB_PackUnit
        // 
        this.CMB_PackUnit.AutoSizeDropDown = true;
        this.CMB_PackUnit.DisabledBackColor = System.Drawing.SystemColors.Window;
        this.CMB_PackUnit.DisabledForeColor = System.Drawing.SystemColors.WindowText;
        this.CMB_PackUnit.DisplayMember = "Text";
        this.CMB_PackUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.CMB_PackUnit.DropDownHeight = 200;
        this.CMB_PackUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CMB_PackUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.CMB_PackUnit.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
        this.CMB_PackUnit.ForeColor = System.Drawing.Color.Black;
        this.CMB_PackUnit.FormattingEnabled = true;
        this.CMB_PackUnit.IntegralHeight = false;
        this.CMB_PackUnit.IsStandalone = false;
        this.CMB_PackUnit.ItemHeight = 15;
        this.CMB_PackUnit.Location = new System.Drawing.Point(192, 82);
        this.CMB_PackUnit.MaxDropDownItems = 60;
        this.CMB_PackUnit.Name = "CMB_PackUnit";
        this.CMB_PackUnit.Size = new System.Drawing.Size(227, 21);
        this.CMB_PackUnit.TabIndex = 14;
        this.CMB_PackUnit.SelectedIndexChanged += new System.EventHandler(this.CMB_PackUnit_SelectedIndexChanged);
        // 
        // TXT_PricePerUnit
        // 
        this.TXT_PricePerUnit.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_PricePerUnit.Enabled = false;
        this.TXT_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_PricePerUnit.Location = new System.Drawing.Point(192, 235);
        this.TXT_PricePerUnit.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_PricePerUnit.Name = "TXT_PricePerUnit";
        this.TXT_PricePerUnit.Size = new System.Drawing.Size(227, 20);
        this.TXT_PricePerUnit.TabIndex = 20;
        this.TXT_PricePerUnit.WordWrap = false;
        // 
        // LBL_PricePerUnit
        // 
        this.LBL_PricePerUnit.BackColor = System.Drawing.Color.Transparent;
        this.LBL_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_PricePerUnit.Location = new System.Drawing.Point(12, 238);
        this.LBL_PricePerUnit.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_PricePerUnit.Name = "LBL_PricePerUnit";
        this.LBL_PricePerUnit.Size = new System.Drawing.Size(174, 15);
        this.LBL_PricePerUnit.TabIndex = 9;
        this.LBL_PricePerUnit.Text = "__Per Unit Price";
        // 
        // TXT_QuantPackUnit
        // 
        this.TXT_QuantPackUnit.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_QuantPackUnit.Enabled = false;
        this.TXT_QuantPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_QuantPackUnit.Location = new System.Drawing.Point(192, 178);
        this.TXT_QuantPackUnit.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_QuantPackUnit.Name = "TXT_QuantPackUnit";
        this.TXT_QuantPackUnit.Size = new System.Drawing.Size(227, 20);
        this.TXT_QuantPackUnit.TabIndex = 18;
        this.TXT_QuantPackUnit.WordWrap = false;
        // 
        // LBL_QuantPackUnit
        // 
        this.LBL_QuantPackUnit.BackColor = System.Drawing.Color.Transparent;
        this.LBL_QuantPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_QuantPackUnit.Location = new System.Drawing.Point(12, 181);
        this.LBL_QuantPackUnit.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_QuantPackUnit.Name = "LBL_QuantPackUnit";
        this.LBL_QuantPackUnit.Size = new System.Drawing.Size(174, 15);
        this.LBL_QuantPackUnit.TabIndex = 7;
        this.LBL_QuantPackUnit.Text = "__Package Unit Quantity:";
        // 
        // LBL_ResultType
        // 
        this.LBL_ResultType.BackColor = System.Drawing.Color.Transparent;
        this.LBL_ResultType.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_ResultType.Location = new System.Drawing.Point(13, 28);
        this.LBL_ResultType.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_ResultType.Name = "LBL_ResultType";
        this.LBL_ResultType.Size = new System.Drawing.Size(174, 15);
        this.LBL_ResultType.TabIndex = 0;
        this.LBL_ResultType.Text = "__Result Type:";
        // 
        // TXT_ResultType
        // 
        this.TXT_ResultType.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_ResultType.Enabled = false;
        this.TXT_ResultType.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_ResultType.Location = new System.Drawing.Point(192, 25);
        this.TXT_ResultType.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_ResultType.Name = "TXT_ResultType";
        this.TXT_ResultType.Size = new System.Drawing.Size(227, 20);
        this.TXT_ResultType.TabIndex = 12;
        this.TXT_ResultType.WordWrap = false;
        // 
        // TXT_QuantToOrder
        // 
        this.TXT_QuantToOrder.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_QuantToOrder.Border.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_QuantToOrder.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
        this.TXT_QuantToOrder.Border.Class = "TextBoxBorder";
        this.TXT_QuantToOrder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.TXT_QuantToOrder.DisabledBackColor = System.Drawing.Color.White;
        this.TXT_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_QuantToOrder.Location = new System.Drawing.Point(192, 130);
        this.TXT_QuantToOrder.Maximum = 0D;
        this.TXT_QuantToOrder.Minimum = 0D;
        this.TXT_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 20);
        this.TXT_QuantToOrder.Multiple = 1D;
        this.TXT_QuantToOrder.Name = "TXT_QuantToOrder";
        this.TXT_QuantToOrder.Size = new System.Drawing.Size(227, 20);
        this.TXT_QuantToOrder.TabIndex = 16;
        this.TXT_QuantToOrder.Text = "1";
        this.TXT_QuantToOrder.WordWrap = false;
        this.TXT_QuantToOrder.TextChanged += new System.EventHandler(this.TXT_QuantToOrder_TextChanged);
        // 
        // LBL_QuantToOrder
        // 
        this.LBL_QuantToOrder.BackColor = System.Drawing.Color.Transparent;
        this.LBL_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_QuantToOrder.Location = new System.Drawing.Point(12, 132);
        this.LBL_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_QuantToOrder.Name = "LBL_QuantToOrder";
        this.LBL_QuantToOrder.Size = new System.Drawing.Size(174, 15);
        this.LBL_QuantToOrder.TabIndex = 5;
        this.LBL_QuantToOrder.Text = "__Quantity To Order:";
        // 
        // TXT_PricePerPackUnit
        // 
        this.TXT_PricePerPackUnit.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_PricePerPackUnit.Enabled = false;
        this.TXT_PricePerPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_PricePerPackUnit.Location = new System.Drawing.Point(192, 211);
        this.TXT_PricePerPackUnit.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_PricePerPackUnit.Name = "TXT_PricePerPackUnit";
        this.TXT_PricePerPackUnit.Size = new System.Drawing.Size(227, 20);
        this.TXT_PricePerPackUnit.TabIndex = 19;
        this.TXT_PricePerPackUnit.WordWrap = false;
        // 
        // LBL_PricePerPackUnit
        // 
        this.LBL_PricePerPackUnit.BackColor = System.Drawing.Color.Transparent;
        this.LBL_PricePerPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_PricePerPackUnit.Location = new System.Drawing.Point(12, 214);
        this.LBL_PricePerPackUnit.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_PricePerPackUnit.Name = "LBL_PricePerPackUnit";
        this.LBL_PricePerPackUnit.Size = new System.Drawing.Size(174, 15);
        this.LBL_PricePerPackUnit.TabIndex = 8;
        this.LBL_PricePerPackUnit.Text = "__Per Pack Unit Price";
        // 
        // TXT_PriceTotalDiscount
        // 
        this.TXT_PriceTotalDiscount.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_PriceTotalDiscount.Enabled = false;
        this.TXT_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_PriceTotalDiscount.Location = new System.Drawing.Point(192, 283);
        this.TXT_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_PriceTotalDiscount.Name = "TXT_PriceTotalDiscount";
        this.TXT_PriceTotalDiscount.Size = new System.Drawing.Size(227, 20);
        this.TXT_PriceTotalDiscount.TabIndex = 22;
        this.TXT_PriceTotalDiscount.WordWrap = false;
        // 
        // LBL_PriceTotalDiscount
        // 
        this.LBL_PriceTotalDiscount.BackColor = System.Drawing.Color.Transparent;
        this.LBL_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_PriceTotalDiscount.Location = new System.Drawing.Point(12, 286);
        this.LBL_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_PriceTotalDiscount.Name = "LBL_PriceTotalDiscount";
        this.LBL_PriceTotalDiscount.Size = new System.Drawing.Size(174, 15);
        this.LBL_PriceTotalDiscount.TabIndex = 11;
        this.LBL_PriceTotalDiscount.Text = "__Total Discounted Price";
        // 
        // TXT_PriceTotal
        // 
        this.TXT_PriceTotal.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_PriceTotal.Enabled = false;
        this.TXT_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_PriceTotal.Location = new System.Drawing.Point(192, 259);
        this.TXT_PriceTotal.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_PriceTotal.Name = "TXT_PriceTotal";
        this.TXT_PriceTotal.Size = new System.Drawing.Size(227, 20);
        this.TXT_PriceTotal.TabIndex = 21;
        this.TXT_PriceTotal.WordWrap = false;
        // 
        // LBL_PriceTotal
        // 
        this.LBL_PriceTotal.BackColor = System.Drawing.Color.Transparent;
        this.LBL_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_PriceTotal.Location = new System.Drawing.Point(12, 262);
        this.LBL_PriceTotal.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_PriceTotal.Name = "LBL_PriceTotal";
        this.LBL_PriceTotal.Size = new System.Drawing.Size(174, 15);
        this.LBL_PriceTotal.TabIndex = 10;
        this.LBL_PriceTotal.Text = "__Total Price";
        // 
        // TXT_QuantPackaged
        // 
        this.TXT_QuantPackaged.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_QuantPackaged.Enabled = false;
        this.TXT_QuantPackaged.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_QuantPackaged.Location = new System.Drawing.Point(192, 154);
        this.TXT_QuantPackaged.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_QuantPackaged.Name = "TXT_QuantPackaged";
        this.TXT_QuantPackaged.Size = new System.Drawing.Size(227, 20);
        this.TXT_QuantPackaged.TabIndex = 17;
        this.TXT_QuantPackaged.WordWrap = false;
        // 
        // LBL_QuantPackaged
        // 
        this.LBL_QuantPackaged.BackColor = System.Drawing.Color.Transparent;
        this.LBL_QuantPackaged.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_QuantPackaged.Location = new System.Drawing.Point(12, 157);
        this.LBL_QuantPackaged.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_QuantPackaged.Name = "LBL_QuantPackaged";
        this.LBL_QuantPackaged.Size = new System.Drawing.Size(174, 15);
        this.LBL_QuantPackaged.TabIndex = 6;
        this.LBL_QuantPackaged.Text = "__Packaged Quantity:";
        // 
        // TXT_QuantCalc
        // 
        this.TXT_QuantCalc.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_QuantCalc.Enabled = false;
        this.TXT_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_QuantCalc.Location = new System.Drawing.Point(192, 106);
        this.TXT_QuantCalc.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_QuantCalc.Name = "TXT_QuantCalc";
        this.TXT_QuantCalc.Size = new System.Drawing.Size(227, 20);
        this.TXT_QuantCalc.TabIndex = 15;
        this.TXT_QuantCalc.WordWrap = false;
        // 
        // LBL_QuantCalc
        // 
        this.LBL_QuantCalc.BackColor = System.Drawing.Color.Transparent;
        this.LBL_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_QuantCalc.Location = new System.Drawing.Point(12, 109);
        this.LBL_QuantCalc.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_QuantCalc.Name = "LBL_QuantCalc";
        this.LBL_QuantCalc.Size = new System.Drawing.Size(174, 15);
        this.LBL_QuantCalc.TabIndex = 4;
        this.LBL_QuantCalc.Text = "__Calculated Quantity:";
        // 
        // LBL_PackUnit
        // 
        this.LBL_PackUnit.BackColor = System.Drawing.Color.Transparent;
        this.LBL_PackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_PackUnit.Location = new System.Drawing.Point(12, 86);
        this.LBL_PackUnit.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_PackUnit.Name = "LBL_PackUnit";
        this.LBL_PackUnit.Size = new System.Drawing.Size(174, 15);
        this.LBL_PackUnit.TabIndex = 3;
        this.LBL_PackUnit.Text = "__Package Unit:";
        // 
        // CMB_PrefixArticle
        // 
        this.CMB_PrefixArticle.AutoSizeDropDown = true;
        this.CMB_PrefixArticle.DisabledBackColor = System.Drawing.SystemColors.Window;
        this.CMB_PrefixArticle.DisabledForeColor = System.Drawing.SystemColors.WindowText;
        this.CMB_PrefixArticle.DisplayMember = "Text";
        this.CMB_PrefixArticle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.CMB_PrefixArticle.DropDownHeight = 200;
        this.CMB_PrefixArticle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CMB_PrefixArticle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.CMB_PrefixArticle.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
        this.CMB_PrefixArticle.ForeColor = System.Drawing.Color.Black;
        this.CMB_PrefixArticle.FormattingEnabled = true;
        this.CMB_PrefixArticle.IntegralHeight = false;
        this.CMB_PrefixArticle.IsStandalone = false;
        this.CMB_PrefixArticle.ItemHeight = 15;
        this.CMB_PrefixArticle.Location = new System.Drawing.Point(140, 13);
        this.CMB_PrefixArticle.MaxDropDownItems = 60;
        this.CMB_PrefixArticle.Name = "CMB_PrefixArticle";
        this.CMB_PrefixArticle.Size = new System.Drawing.Size(56, 21);
        this.CMB_PrefixArticle.TabIndex = 2;
        this.CMB_PrefixArticle.SelectedIndexChanged += new System.EventHandler(this.CMB_PrefixArticle_SelectedIndexChanged);
        // 
        // CMB_PrefixSf
        // 
        this.CMB_PrefixSf.AutoSizeDropDown = true;
        this.CMB_PrefixSf.DisabledBackColor = System.Drawing.SystemColors.Window;
        this.CMB_PrefixSf.DisabledForeColor = System.Drawing.SystemColors.WindowText;
        this.CMB_PrefixSf.DisplayMember = "Text";
        this.CMB_PrefixSf.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.CMB_PrefixSf.DropDownHeight = 200;
        this.CMB_PrefixSf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CMB_PrefixSf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.CMB_PrefixSf.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
        this.CMB_PrefixSf.ForeColor = System.Drawing.Color.Black;
        this.CMB_PrefixSf.FormattingEnabled = true;
        this.CMB_PrefixSf.IntegralHeight = false;
        this.CMB_PrefixSf.IsStandalone = false;
        this.CMB_PrefixSf.ItemHeight = 15;
        this.CMB_PrefixSf.Location = new System.Drawing.Point(140, 75);
        this.CMB_PrefixSf.MaxDropDownItems = 60;
        this.CMB_PrefixSf.Name = "CMB_PrefixSf";
        this.CMB_PrefixSf.Size = new System.Drawing.Size(56, 21);
        this.CMB_PrefixSf.TabIndex = 10;
        this.CMB_PrefixSf.SelectedIndexChanged += new System.EventHandler(this.CMB_PrefixSf_SelectedIndexChanged);
        // 
        // LBL_Surface
        // 
        this.LBL_Surface.BackColor = System.Drawing.Color.Transparent;
        this.LBL_Surface.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_Surface.Location = new System.Drawing.Point(25, 78);
        this.LBL_Surface.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_Surface.Name = "LBL_Surface";
        this.LBL_Surface.Size = new System.Drawing.Size(110, 15);
        this.LBL_Surface.TabIndex = 7;
        this.LBL_Surface.Text = "__Surface Finish:";
        // 
        // LBL_Article
        // 
        this.LBL_Article.BackColor = System.Drawing.Color.Transparent;
        this.LBL_Article.ForeColor = System.Drawing.SystemColors.WindowText;
        this.LBL_Article.Location = new System.Drawing.Point(25, 16);
        this.LBL_Article.MinimumSize = new System.Drawing.Size(0, 15);
        this.LBL_Article.Name = "LBL_Article";
        this.LBL_Article.Size = new System.Drawing.Size(110, 15);
        this.LBL_Article.TabIndex = 1;
        this.LBL_Article.Text = "__Piece Article:";
        // 
        // TXT_Desc
        // 
        this.TXT_Desc.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_Desc.Enabled = false;
        this.TXT_Desc.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_Desc.Location = new System.Drawing.Point(25, 39);
        this.TXT_Desc.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_Desc.Name = "TXT_Desc";
        this.TXT_Desc.Size = new System.Drawing.Size(403, 20);
        this.TXT_Desc.TabIndex = 5;
        this.TXT_Desc.WordWrap = false;
        // 
        // BTN_PickerArticle
        // 
        this.BTN_PickerArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BTN_PickerArticle.BackColor = System.Drawing.Color.Transparent;
        this.BTN_PickerArticle.Location = new System.Drawing.Point(434, 13);
        this.BTN_PickerArticle.Name = "BTN_PickerArticle";
        this.BTN_PickerArticle.Size = new System.Drawing.Size(20, 20);
        this.BTN_PickerArticle.TabIndex = 4;
        this.toolTip1.SetToolTip(this.BTN_PickerArticle, "__Select");
        this.BTN_PickerArticle.UseVisualStyleBackColor = false;
        this.BTN_PickerArticle.Click += new System.EventHandler(this.BTN_PickerArticle_Click);
        // 
        // TXT_CodeArticleFromDb
        // 
        this.TXT_CodeArticleFromDb.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_CodeArticleFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_CodeArticleFromDb.Location = new System.Drawing.Point(202, 13);
        this.TXT_CodeArticleFromDb.MaxLength = 50;
        this.TXT_CodeArticleFromDb.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_CodeArticleFromDb.Name = "TXT_CodeArticleFromDb";
        this.TXT_CodeArticleFromDb.Size = new System.Drawing.Size(226, 20);
        this.TXT_CodeArticleFromDb.TabIndex = 3;
        this.TXT_CodeArticleFromDb.WordWrap = false;
        this.TXT_CodeArticleFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_CodeArticleFromDb_KeyUp);
        // 
        // TXT_DescSf
        // 
        this.TXT_DescSf.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_DescSf.Enabled = false;
        this.TXT_DescSf.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_DescSf.Location = new System.Drawing.Point(25, 101);
        this.TXT_DescSf.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_DescSf.Name = "TXT_DescSf";
        this.TXT_DescSf.Size = new System.Drawing.Size(403, 20);
        this.TXT_DescSf.TabIndex = 13;
        this.TXT_DescSf.WordWrap = false;
        // 
        // BTN_PickerSurfaceFinish
        // 
        this.BTN_PickerSurfaceFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BTN_PickerSurfaceFinish.BackColor = System.Drawing.Color.Transparent;
        this.BTN_PickerSurfaceFinish.Location = new System.Drawing.Point(434, 75);
        this.BTN_PickerSurfaceFinish.Name = "BTN_PickerSurfaceFinish";
        this.BTN_PickerSurfaceFinish.Size = new System.Drawing.Size(20, 20);
        this.BTN_PickerSurfaceFinish.TabIndex = 12;
        this.toolTip1.SetToolTip(this.BTN_PickerSurfaceFinish, "__Select");
        this.BTN_PickerSurfaceFinish.UseVisualStyleBackColor = false;
        this.BTN_PickerSurfaceFinish.Click += new System.EventHandler(this.BTN_PickerSurfaceFinish_Click);
        // 
        // TXT_CodeSfFromDb
        // 
        this.TXT_CodeSfFromDb.BackColor = System.Drawing.SystemColors.Window;
        this.TXT_CodeSfFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TXT_CodeSfFromDb.Location = new System.Drawing.Point(202, 75);
        this.TXT_CodeSfFromDb.MaxLength = 50;
        this.TXT_CodeSfFromDb.MinimumSize = new System.Drawing.Size(4, 20);
        this.TXT_CodeSfFromDb.Name = "TXT_CodeSfFromDb";
        this.TXT_CodeSfFromDb.Size = new System.Drawing.Size(226, 20);
        this.TXT_CodeSfFromDb.TabIndex = 9;
        this.TXT_CodeSfFromDb.WordWrap = false;
        this.TXT_CodeSfFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_SurfaceFinishId_KeyUp);
        // 
        // Dlg_WF_OrderPieceArticle
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(490, 521);
        this.Controls.Add(this.PNL_Receptor);
        this.ForeColor = System.Drawing.SystemColors.WindowText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Dlg_WF_OrderPieceArticle";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "__Order Piece Article";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_OrderPieceArticle_FormClosing);
        this.Load += new System.EventHandler(this.Dlg_WF_OrderPieceArticle_Load);
        this.PNL_Receptor.ResumeLayout(false);
        this.PNL_Receptor.PerformLayout();
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_SF_ID)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_ARTICLE_ID)).EndInit();
        this.GRP_General.ResumeLayout(false);
        this.GRP_General.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_PACK_UNIT)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).EndInit();
        this.ResumeLayout(false);

    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                __DisposeManagedResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                __DisposeUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    private void __DisposeManagedResources()
        {
            if (components != null)
                components.Dispose();
    
            if (m_DualColorCtrl != null)
            {
                m_DualColorCtrl.Dispose();
                m_DualColorCtrl = null;
            }
    
            
            __DisposeUnmanagedResources();
        }

}
}
