using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Ccs;

// The order's steps that its dialogs and the main window call: the second-level order, the totals,
// the writes of single fields into the native order, the currency, the split, and the unmanaged part
// of the dispose.
public partial class HN_Order
{
    /// <summary>The order's place in a split (its kind, the order it was split from) is kept with its native order, read back where one was written.</summary>
    public override unsafe bool ReadPropertyFromCCSObject()
    {
        var split = GetOrder() != null ? Module1.H_OrderNew_GetSplit(GetOrder()) : null;
        if (split != null) { e_SplitOrderType = split.Item1; m_rParentIdCode = new HN_DbId(split.Item2); }
        return true;
    }

    public override unsafe bool WritePropertyToCCSObject()
    {
        if (GetOrder() != null) Module1.H_OrderNew_SetSplit(GetOrder(), e_SplitOrderType, m_rParentIdCode.Code);
        return true;
    }

    /// <summary>A second-level (supplier) order of aParentOrder: it starts from the parent's fields.</summary>
    public HN_Order(HN_Order aParentOrder, HN_Manager aManager)
        : base(aParentOrder.Code, aParentOrder.Code, aParentOrder.Description, CCS_pt_type.CCS_ORDER_TYPE, aManager, 0)
    {
        bool normal = false;
        try
        {
            Init();
            CreateObjectFields();
            InitMainProperties(aParentOrder);
            m_bIsSecondLevelOrder = true;
            normal = true;
        }
        finally
        {
            if (!normal)
                base.Dispose(true);
        }
    }

    /// <summary>Frees the two comment buffers that Init allocated.</summary>
    private unsafe void swu()
    {
        if (m_psCommentsMFC != null)
        {
            Module1.delete((void*)m_psCommentsMFC, 32UL);
            m_psCommentsMFC = null;
        }
        if (m_psDeliveryCommentsMFC != null)
        {
            Module1.delete((void*)m_psDeliveryCommentsMFC, 32UL);
            m_psDeliveryCommentsMFC = null;
        }
    }

    /// <summary>The memory image of the native order (null without one).</summary>
    private unsafe H_MemoryBufferWriter* rjn(bool useCompare)
    {
        return m_pPOrder != null ? Module1.HP_Order_GenerateMemoryBuffer(m_pPOrder, useCompare) : null;
    }

    /// <summary>Reads the order back from its memory image.</summary>
    private unsafe E_DB_ACCESS rjo(H_Error* A_Error)
    {
        return base.OpenCCSObjectFromMemory(A_Error);
    }

    /// <summary>Makes the supplier orders of this order in the kernel.</summary>
    private unsafe void MakeSecondLevelOrders(bool withQuestion)
    {
        if (GetOrder() != null)
            Module1.H_OrderNew_MakeSecondLevelOrders(GetOrder(), withQuestion ? 1 : 0);
    }

    /// <summary>The second-level (supplier) orders are made when the order's children are saved.</summary>
    public override void SaveChildObject(bool bUpdateListe)
    {
        CreateSecondLevelOrders();
        base.SaveChildObject(bUpdateListe);
    }

    /// <summary>Reads the totals (lines, prices, bars, weights) of the native order into their texts.</summary>
    public unsafe void ReadTotalValuesFromCCSObject()
    {
        H_OrderNew* order = GetOrder();
        if (order == null)
            return;
        int digits = DefaultValuesCache.get(Administration.getInstance()._wrapped).nbDigitsAfterComma;
        string format = "F" + digits;
        CultureInfo culture = CultureInfo.CurrentCulture;
        double gross = Module1.H_OrderNew_getPrice(order, (int)PriceType.Gross);
        double net = Module1.H_OrderNew_getPrice(order, (int)PriceType.Net);
        m_sTotalNbLines = Module1.H_OrderNew_getLinesCount(order).ToString(culture);
        m_sTotalPriceGross = gross.ToString(format, culture);
        m_sTotalPriceNet = net.ToString(format, culture);
        m_sTotalPrices = m_sTotalPriceNet;
        m_sTotalBarsQuantity = Module1.H_OrderNew_getNumberOfBars(order).ToString(culture);
        m_sTotalBarsWeight = Module1.H_OrderNew_getProfileWeight(order).ToString("F2", culture);
        m_sTotalWeight = Module1.H_OrderNew_getTotalWeight(order).ToString("F2", culture);
        GC.KeepAlive(this);
    }

    public unsafe void WriteDescriptionToCCSObject()
    {
        if (GetOrder() != null)
            Module1.H_OrderNew_SetDescription(GetOrder(), Description);
        GC.KeepAlive(this);
    }

    public unsafe void WriteCustomNumToCCSObject()
    {
        if (GetOrder() != null)
            Module1.H_OrderNew_SetCustomNumber(GetOrder(), m_sCustomNum ?? "");
        GC.KeepAlive(this);
    }

    /// <summary>The order's prices are given in the user's output currency.</summary>
    public unsafe void SetTargetCurrency()
    {
        if (GetOrder() != null)
            Module1.H_OrderNew_SetTargetCurrency(GetOrder(), Module1.UserCurrencyCfg());
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Splits the order: its articles are shared out among new orders in the split dialog. On Yes the
    /// new orders are saved and join the tree, the order becomes the original of the split and keeps
    /// them in SplittedOrdersArray (which the unsplit deletes); on No they are dropped.
    /// </summary>
    public void SplitOrderFromOrderList()
    {
        if (!IsSplitPossible())
            return;
        if (OpenAndReadObjectForEdit(false) != E_DB_ACCESS.EDIT_RECORD)
            return;
        m_SplittedOrdersArray.Clear();
        HN_ListObject original = new HN_ListObject(Code, Description, CCS_pt_type.CCS_ORDER_TYPE);
        original.Order = this;
        m_SplittedOrdersArray.Add(original);
        if (EditSplitOrderArticleList(m_SplittedOrdersArray, this))
        {
            foreach (HN_ListObject listObject in m_SplittedOrdersArray)
            {
                HN_Order order = listObject.Order;
                if (order == null || order == this)
                    continue;
                order.SplitOrderType = SPLIT_ORDER_TYPE_T.SPLITTED;
                order.SaveCCSObjectToDB(true);
                if (listObject.Created)
                    m_pManager.CreatePermanentDataOrder(order);
            }
            SplitOrderType = SPLIT_ORDER_TYPE_T.ORIGINAL_TO_SPLIT;
            SaveCCSObjectToDB(true);
            string report = BuildSplitResult(this);
            if (report != "")
                MessageBox.Show(report, LocalTranslation.Get(57, "__Split order"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            DeleteChildObject();
            DeleteChildList();
        }
        CloseCCSObject();
        GC.KeepAlive(this);
    }
}
