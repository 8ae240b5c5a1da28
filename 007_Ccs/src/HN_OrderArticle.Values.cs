using System;
using System.Globalization;

// The construction of an order article over its native line, and the quantities and prices that the
// order article dialogs show: read from the native line each time, as the status flags are.
public unsafe abstract partial class HN_OrderArticle
{
    protected HN_OrderArticle(H_OrderArticle* a_pOrderArticle, CCS_pt_type a_TypeObject, HN_Manager a_Manager)
        : base(a_Manager)
    {
        m_pOrderArticle = a_pOrderArticle;
        m_fTypeObject = a_TypeObject;
        fTypeObject = a_TypeObject;
    }

    /// <summary>A new line of the given kind in the order of aList (the user's own line, added to the order when accepted).</summary>
    public static HN_OrderArticle CreateNew(CCS_pt_type a_CcsType, Presentation.StaticConstruction.HN_OrderArticleList aList, HN_Manager a_Manager)
    {
        H_OrderNew* order = aList != null ? aList.GetCurrOrderNewP() : null;
        return Create(a_CcsType, Module1.H_OrderNew_NewArticle(order, a_CcsType), a_Manager);
    }

    /// <summary>A copy of an order line (its order line fields), kept by a line's window to compare with and to put back on Cancel.</summary>
    public static void* CopyLine(H_OrderArticle* a_pLine)
    {
        H_OrderArticle* copy = (H_OrderArticle*)NativeHeap.Block(64);
        if (a_pLine != null)
            *copy = *a_pLine;
        return copy;
    }

    /// <summary>Puts a removed article back into the order.</summary>
    public void Activate()
    {
        IsRemoved = 0;
    }

    static string Format(double value, int digits)
    {
        return value.ToString("F" + digits, CultureInfo.CurrentCulture);
    }

    int PriceDigits { get { return DefaultValuesCache.get(Administration.getInstance()._wrapped).nbDigitsAfterComma; } }

    double NetPrice { get { return m_pOrderArticle == null ? 0 : Math.Round(m_pOrderArticle->price.getValue(PriceType.Net), PriceDigits); } }

    double GrossPrice { get { return m_pOrderArticle == null ? 0 : Math.Round(m_pOrderArticle->price.getValue(PriceType.Gross), PriceDigits); } }

    int QuantityToOrder { get { return m_pOrderArticle == null ? 0 : m_pOrderArticle->quantityToOrder; } }

    public string QuantCalc { get { return m_pOrderArticle == null ? "" : m_pOrderArticle->quantityWanted.ToString(CultureInfo.CurrentCulture); } }

    public string QuantToOrder { get { return m_pOrderArticle == null ? "" : QuantityToOrder.ToString(CultureInfo.CurrentCulture); } }

    public string QuantToOrderWithoutUnit { get { return QuantToOrder; } }

    public string PackUnit { get { return m_pOrderArticle == null ? "" : m_pOrderArticle->packageUnit.ToString(CultureInfo.CurrentCulture); } }

    public string QuantPackaged { get { return m_pOrderArticle == null ? "" : m_pOrderArticle->quantityPackaged.ToString(CultureInfo.CurrentCulture); } }

    public string QuantPackUnit { get { return m_pOrderArticle == null ? "" : m_pOrderArticle->quantityPackageUnit.ToString(CultureInfo.CurrentCulture); } }

    /// <summary>The net price of one unit.</summary>
    public string PricePerUnit { get { return Format(NetPrice, PriceDigits); } }

    /// <summary>The net price of one pack unit.</summary>
    public string PricePerPackUnit { get { return m_pOrderArticle == null ? "" : Format(NetPrice * Math.Max(1, m_pOrderArticle->packageUnit), PriceDigits); } }

    /// <summary>The gross price of the quantity to order.</summary>
    public string PriceTotal { get { return Format(GrossPrice * QuantityToOrder, PriceDigits); } }

    /// <summary>The net (discounted) price of the quantity to order.</summary>
    public string PriceTotalDiscount { get { return Format(NetPrice * QuantityToOrder, PriceDigits); } }
}

namespace Ccs
{
    public partial class HN_OrderPieceArticle
    {
        public unsafe HN_OrderPieceArticle(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager)
            : base(a_pOrderArticle, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE, a_Manager) { }
    }

    public partial class HN_OrderLengthArticle
    {
        public unsafe HN_OrderLengthArticle(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager)
            : base(a_pOrderArticle, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE, a_Manager) { }
    }

    public partial class HN_OrderSurfaceArticle
    {
        public unsafe HN_OrderSurfaceArticle(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager)
            : base(a_pOrderArticle, CCS_pt_type.order_object, a_Manager) { }
    }

    public partial class HN_OrderFixedGlazing
    {
        public unsafe HN_OrderFixedGlazing(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager)
            : base(a_pOrderArticle, CCS_pt_type.order_object, a_Manager) { }

        protected unsafe HN_OrderFixedGlazing(H_OrderArticle* a_pOrderArticle, CCS_pt_type a_TypeObject, HN_Manager a_Manager)
            : base(a_pOrderArticle, a_TypeObject, a_Manager) { }

        /// <summary>The number of painted faces of the glazing's article.</summary>
        public unsafe string PaintedFaces
        {
            get
            {
                if (Item == null) return "";
                HP_ArticleData* data = Module1.HP_OrderArticle_getArticleData((HP_OrderArticle*)Item);
                return data == null ? "" : data->nbPaintedFaces.ToString(CultureInfo.CurrentCulture);
            }
        }
    }

    public partial class HN_OrderMetalSheet
    {
        public unsafe HN_OrderMetalSheet(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager, string a_Code)
            : base(a_pOrderArticle, CCS_pt_type.ptOrderMetalSheet, a_Manager)
        {
            _code = a_Code;
        }
    }

    public partial class HN_OrderGlassTable
    {
        public unsafe HN_OrderGlassTable(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager)
            : base(a_pOrderArticle, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE, a_Manager) { }
    }

    public partial class HN_OrderVulcanizedFrame
    {
        public unsafe HN_OrderVulcanizedFrame(H_OrderArticle* a_pOrderArticle, HN_Manager a_Manager)
            : base(a_pOrderArticle, CCS_pt_type.order_object, a_Manager) { }

        /// <summary>The code of the frame's form sheet (its article).</summary>
        public string FormSheet { get { return Code; } }

        public unsafe string Width { get { return Item == null ? "" : Module1.H_OrderVulcanizedFrame_getWidth((H_OrderVulcanizedFrame*)Item).ToString(CultureInfo.CurrentCulture); } }

        public unsafe string Height { get { return Item == null ? "" : Module1.H_OrderVulcanizedFrame_getHeight((H_OrderVulcanizedFrame*)Item).ToString(CultureInfo.CurrentCulture); } }
    }

    public partial class HN_OrderConstructionArticle
    {
        public unsafe string Width { get { return Item == null ? "" : Module1.H_OrderConstructionArticle_getWidth((H_OrderConstructionArticle*)Item).ToString(CultureInfo.CurrentCulture); } }

        public unsafe string Height { get { return Item == null ? "" : Module1.H_OrderConstructionArticle_getHeight((H_OrderConstructionArticle*)Item).ToString(CultureInfo.CurrentCulture); } }
    }
}
