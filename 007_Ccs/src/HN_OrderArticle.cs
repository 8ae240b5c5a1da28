/*
 * A managed wrapper around a native H_OrderArticle pointer, used as the abstract base of the
 * length, piece and glass-table article types that Create builds from a CCS_pt_type. Most flag
 * properties forward straight to Module1 calls on the pointer, and GetIconIndex reads the same
 * calls to choose a list icon. Subtype, transfer flag, colours and the customer-surface flag are
 * kept only in managed fields. Delete asks the user to confirm unless DoNotAskToDelete is set.
 * Subclasses override the display strings, which default to "-" or empty.
 */
using Presentation.StaticConstruction;
using HNDefinitionCpp;
using System;
using HNApplicationLayerCSharp;
using HNApplicationLayer;
using Kernel.dotnet.Translation;
using System.Windows.Forms;
using Ccs;
using MelneRen.Colors;
using HNDefinitionCppCLI;


public unsafe abstract partial class HN_OrderArticle : HN_EditedObject
{
    /// <summary>
    /// Icon indexes that GetIconIndex returns, one per article state.
    /// </summary>
    private const int ICON_ARTICLE_REMOVED = 60;
    private const int ICON_ARTICLE_MANUALLY_SELECTED = 59;
    private const int ICON_ARTICLE_MODIFIED = 58;
    private const int ICON_ARTICLE_DEFAULT = 52;

    private H_OrderArticle* m_pOrderArticle = null;
    CCS_pt_type m_fTypeObject;
    /// <summary>
    /// Int flag, 1 or 0, set directly or recomputed by UpdateHasCustomerSurface.
    /// </summary>
    private int m_bHasCustomerSurface = 0;
    // Cet attribut est utilisé pour stocker le type de la sous catégorie.
    private int m_iArticleSubType = 0;
    private string m_sArticleSubTypeDescription = "";
    private bool m_bCheckedToTransfert = false;
    private System.Drawing.Color m_ExternalColor = System.Drawing.SystemColors.Window;
    private System.Drawing.Color m_InternalColor = System.Drawing.SystemColors.Window;



    /// <summary>
    /// Each concrete article type supplies its own editing, given the list the article belongs to.
    /// </summary>
    public abstract int EditArticle(HN_OrderArticleList aCurrentList);


    void ReleaseManagedResources()
    {
    }



    /// <summary>
    /// Returns 1 or 0 rather than bool: 0 at once when oyr reports 0, otherwise kpu is called first
    /// and then nsu's check against the surfaces type decides.
    /// </summary>
    public static int IsSfInDb( H_DbId* a_SfDbId ) 
    {
        if (Module1.oyr(a_SfDbId, 1) == 0) {
            return 0 ;
        }
        Module1.kpu() ;
        return Module1.nsu(a_SfDbId, CCS_pt_type.CCS_MANAGEMENT_TYPE_SURFACES) ? 1 : 0;
    }


    /// <summary>
    /// Any type other than the three order article types gives null, so callers must check the
    /// result.
    /// </summary>
    public static HN_OrderArticle Create(CCS_pt_type a_CcsType, H_OrderArticle* a_pArticle, HN_Manager a_Manager)
    {
        switch (a_CcsType)
        {
            case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE:
                return new HN_OrderLengthArticle(a_pArticle, a_Manager);
            case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE:
                return new HN_OrderPieceArticle(a_pArticle, a_Manager);
            case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE:
                return new HN_OrderGlassTable(a_pArticle, a_Manager);
            default:
                return null;
        }
    }




    public override bool Delete()
    {
        // With prompting disabled, deletion is approved without showing a box.
        if (DoNotAskToDelete)
        {
            return true;
        }
        DialogResult l_Result = MessageBox.Show(Translation.Get(23, "__Do you really want to delete this article from the order?") + " " + Code + " " + Description, Translation.Get(24, "__Delete order article"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        GC.KeepAlive(this);
        // True only on Yes; No or closing the box keeps the article.
        return (l_Result == DialogResult.Yes) ? true : false;
    }


    /// <summary>
    /// Gets or Sets the value of the ArticleSubType
    /// </summary>
    public int ArticleSubType { get { return m_iArticleSubType; } set { m_iArticleSubType = value; } }

    public string ArticleSubTypeDescription { get { return m_sArticleSubTypeDescription; } set { m_sArticleSubTypeDescription = value; } }

    public bool CheckedToTransfert { get { return m_bCheckedToTransfert; } set { m_bCheckedToTransfert = value; } }

    /// <summary>
    /// Each accessor calls GC.KeepAlive after the native call so this object stays reachable until
    /// the call on its pointer has returned.
    /// </summary>
    public int IsManuallyAdded { get { int l= Module1.oze(m_pOrderArticle) ; GC.KeepAlive(this) ; return l ; } set { Module1.ozd(m_pOrderArticle, value) ; GC.KeepAlive(this) ; }}

    public int IsModified { get {int l= Module1.ozc(m_pOrderArticle) ; GC.KeepAlive(this) ; return l ;}}

    public int IsModifiedQuantToOrder { get {int l= Module1.ozb(m_pOrderArticle) ; GC.KeepAlive(this) ; return l ;} set { Module1.oza(m_pOrderArticle, value) ; GC.KeepAlive(this) ; } }

    public int IsRemoved { get { int l= Module1.oyz(m_pOrderArticle) ; GC.KeepAlive(this) ; return l ;} set { Module1.oyy(m_pOrderArticle, value) ; GC.KeepAlive(this) ; } }

    public int IsDataValid { get { int l= Module1.oyx(m_pOrderArticle) ; GC.KeepAlive(this) ; return l ;} }

    public int GetHasCustomerSurface()
    {
        return m_bHasCustomerSurface;
    }

    public void SetHasCustomerSurface(int HasSurf)
    {
        m_bHasCustomerSurface = HasSurf;
    }

    public void UpdateHasCustomerSurface()
    {
        // On met a jour l attribut en fonction de la taille du customerside
        if (TypeObject == CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE)
        {
            // Only length articles can get 1: the pointer is cast to the length type, and a null
            // pointer or a mff result other than 1 gives 0.
            if (m_pOrderArticle != null && Module1.mff(Module1.oyp(Module1.oyo((H_OrderLengthArticle*)m_pOrderArticle)), Module1.NoError()) == 1)
                m_bHasCustomerSurface = 1;
            else
                m_bHasCustomerSurface = 0;
        }
        else
            m_bHasCustomerSurface = 0;
    }

    public int GetIconIndex()
    {
        // Glass and job orders count as glass-table orders for the icon choice below.
        int GlassTable = (Module1.oyw(m_pOrderArticle) == ORDER_TYPE_T.ORDER_TYPE_GLASS || Module1.oyw(m_pOrderArticle) == ORDER_TYPE_T.ORDER_TYPE_JOB) ? 1 : 0;
        GC.KeepAlive(this);
        // Removed wins over every other state (60); then the modified flag, read by the same call
        // as IsModified, is checked, then manual addition.
        if (Module1.oyz(m_pOrderArticle) != 0)
            return ICON_ARTICLE_REMOVED;
        else if (Module1.ozc(m_pOrderArticle) != 0)
        {
            // For example, a modified article in a glass order that was not added by hand gives
            // 59, while the same article in any other order type gives 58.
            if (GlassTable != 0 && Module1.oze(m_pOrderArticle) == 0)
                return ICON_ARTICLE_MANUALLY_SELECTED;
            else
                return ICON_ARTICLE_MODIFIED;
        }
        else
            return (Module1.oze(m_pOrderArticle) != 0) ? ICON_ARTICLE_MODIFIED : ICON_ARTICLE_DEFAULT;
    }

    /// <summary>
    /// Default display values; subclasses with real data override them.
    /// </summary>
    public virtual string Dimension { get { return "-";} }

    public virtual string SurfaceFinishDesc { get { return ""; } }


    /// <summary>
    /// Raw native pointer, returned without a KeepAlive call, so the caller must keep this wrapper
    /// alive while using it.
    /// </summary>
    public H_OrderArticle* Item { get {return m_pOrderArticle;} }

    public unsafe ORDER_TYPE_T CurrentOrderType { get {ORDER_TYPE_T l= Module1.oyw(m_pOrderArticle) ; GC.KeepAlive(this) ; return l ;} }

    public virtual string Lettering { get { return "-"; } }

    public virtual string ItemNum { get { return "-";} }

    public virtual string JobNum { get { return "-";} }

    /// <summary>
    /// Both colours start as the system window colour until a subclass or caller sets them.
    /// </summary>
    public virtual System.Drawing.Color InternalColor   {    get { return m_InternalColor;  }  set { m_InternalColor=value; } }
    public virtual System.Drawing.Color ExternalColor   {    get { return m_ExternalColor;  }  set { m_ExternalColor=value; } }

    #region dispose function

    protected override unsafe void Dispose(bool disposing) {
        try
        {
            if (disposing)
            {
                ReleaseManagedResources() ;
            }
        }
        finally
        {
            // The base cleanup runs in finally even if releasing managed resources throws.
            base.Dispose(disposing);
        }
    }


    #endregion
}
