/*
 * Wraps a native order record, reached through m_pPOrder, as an editable object with dates,
 * comments, supplier and delivery addresses, display totals and split-order state. The constructor
 * runs Init, then CreateObjectFields, then InitMainProperties. That order matters because Init
 * nulls the address fields, while InitMainProperties sets a code on the addresses and reloads
 * them. Edit, View and OpenAndReadObjectForEdit open the native object from the database, read its
 * properties into this object and prepare the local form; the edit paths refuse an order of type
 * ORIGINAL_TO_SPLIT. The split helpers work on m_SplittedOrdersArray and on the manager's current
 * list. A native currency backup block is owned by the order: it is freed before it is replaced
 * and again on dispose.
 */
using Presentation.StaticConstruction;
using HWS.LocalUI;
using Kernel.dotnet.UI.MFC.Adds;
using System;
using Ccs;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using std;

public partial class HN_Order : HN_EditedObject
{
    #region MEMBERS

    /// <summary>
    /// Native order record. Most native calls below test it for null first and then either do
    /// nothing or return a default value.
    /// </summary>
    private unsafe HP_Order* m_pPOrder;
    private string m_sCustomNum;
    private string m_sComments;
    /// <summary>
    /// Native 32-byte block set up in Init. SetCommentsMFC hands it to Module1.vaz with a new
    /// value, and WriteCommentsToCCSObject passes it on to the native order.
    /// m_psDeliveryCommentsMFC below follows the same pattern for delivery comments.
    /// </summary>
    private unsafe std.da* m_psCommentsMFC;
    private string m_sDeliveryComments;
    private unsafe std.da* m_psDeliveryCommentsMFC;
    /// <summary>
    /// default(DateTime) doubles as "no date": ClearDates writes it, and LastOrderDateString shows
    /// it as an empty string.
    /// </summary>
    private DateTime m_CreationDate;
    private DateTime m_LastOrderDate;
    private DateTime m_ExpectedDepartureDate;
    private DateTime m_LastModificationDate;
	
    private string m_sOrderedDate;
    /// <summary>
    /// The totals are display strings, filled only through their property setters. UpdatePrice(int,
    /// int) calls ReadTotalValuesFromCCSObject after repricing.
    /// </summary>
    private string m_sTotalNbLines;
    private string m_sTotalPrices;
	private string m_sTotalBarsQuantity;
	private string m_sTotalBarsWeight;
	private string m_sTotalWeight;
    private string m_sTotalPriceGross;
    private string m_sTotalPriceNet;
    /// <summary>
    /// Only the supplier and delivery addresses are built by CreateObjectFields and disposed with
    /// the order; m_LocalDeliveryAddress is neither.
    /// </summary>
    private HN_Address m_SupplierAddress;
    private HN_Address m_DeliveryAddress;
    private HN_Address m_LocalDeliveryAddress;
    private string m_sSecondLevelSupplierAddress;
    /// <summary>
    /// Created on first use by LocalTranslation; DelLocalTranslation disposes it and sets it back
    /// to null.
    /// </summary>
    private HN_Translation m_pTranslation;
    /// <summary>
    /// Reset to false by the constructor, Edit and OpenAndReadObjectForEdit.
    /// CreateSecondLevelOrders passes its negation to MakeSecondLevelOrders.
    /// </summary>
    private bool m_bEditCalledFromWfDialogue;

    /// <summary>
    /// Entries describing the orders of a split. The list can hold this order itself, which
    /// BuildSplitResult (by code) and DeleteChildObject (by reference) skip.
    /// </summary>
    private List<HN_ListObject> m_SplittedOrdersArray;
    /// <summary>
    /// Starts as NOT_TO_SPLIT. It decides IsBrotherPossible and IsUnSplitPossible, and the value
    /// ORIGINAL_TO_SPLIT makes the edit paths refuse the order.
    /// </summary>
    SPLIT_ORDER_TYPE_T e_SplitOrderType;

    /// <summary>
    /// Each of these three flags, when true, makes IsSplitPossible return false.
    /// </summary>
    private bool m_bIsAlreadyProcessed;
    private bool m_bIsSecondLevelOrder;
    private bool m_bIsPartOfAccumOrder;
    /// <summary>
    /// A 64-byte native block, or null. CreateBackupFromDefaultOutputCurrency sets it,
    /// RestoreDefaultOutputCurrency reads it, and DisposeManagedResources frees it.
    /// </summary>
    private unsafe H_DbId* m_BackupFromDefaultOutputCurrency;

    /// <summary>
    /// Starts at 0 and is only read and written through SortIdReverse.
    /// </summary>
    private int m_SortIdReverse;
    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Edit and InitAndEnableLocalForm call this before they touch LocalForm.
    /// </summary>
    protected override void InitLocalForm()
    {
        base.InitLocalForm();
    }

    /// <summary>
    /// Passes CCS_ORDER_TYPE to the base. The remaining arguments go to InitMainProperties after
    /// the fields exist.
    /// </summary>
    public HN_Order(string aCode, string aParentCode, string aDescription,
                    DateTime aCreationDate, DateTime aLastModificationDate,
                    DateTime aLastOrderDate, DateTime aExpectedDepartureDate,
                    string aSupplierAddress, string aComments, HN_Manager aManager,
                    string aDeliveryComments, int SortId) :
        base(aCode, aParentCode, aDescription, CCS_pt_type.CCS_ORDER_TYPE,
             aManager, SortId)
    {
        m_bEditCalledFromWfDialogue = false;
        // normal turns true only after all three set-up steps finish. If one throws, the finally
        // calls base.Dispose(true) directly, so this class's DisposeManagedResources does not run
        // for the half-built object.
        bool normal = false;
        try
        {
            // Must come first: it nulls the pointers and addresses and creates the comment buffers
            // and the split list that later steps rely on.
            Init();

            // Must precede InitMainProperties, which sets a code on m_SupplierAddress and reloads
            // both addresses.
            CreateObjectFields();

            InitMainProperties(aCreationDate, aLastModificationDate,
                               aLastOrderDate, aExpectedDepartureDate,
                               aSupplierAddress, aComments, aDeliveryComments);

            normal = true;
        }
        finally
        {
            if (!normal)
                base.Dispose(true);
        }
    }

    /// <summary>
    /// Frees the backup block with the same 64-byte size it was allocated with, then disposes both
    /// addresses and the translation, and clears the split list. It ends with swu, which the
    /// finalizer path of Dispose also calls.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        H_DbId* ptr = this.m_BackupFromDefaultOutputCurrency;
        if (ptr != null)
        {
            Module1.delete((void*)ptr, 64UL);
        }

        HN_Address supplierAddress = this.m_SupplierAddress;
        if (supplierAddress != null)
        {
            ((IDisposable)supplierAddress).Dispose();
        }

        HN_Address deliveryAddress = this.m_DeliveryAddress;
        if (deliveryAddress != null)
        {
            ((IDisposable)deliveryAddress).Dispose();
        }

        this.DelLocalTranslation();
        // Clearing drops the references only; the listed orders are not closed or disposed here,
        // which is DeleteChildObject's job.
        this.m_SplittedOrdersArray.Clear();
        IDisposable disposable = this.m_SplittedOrdersArray as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        swu();
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Frees any earlier backup before taking a new one, so repeated Edit or View calls do not
    /// leave blocks behind.
    /// </summary>
    public unsafe void CreateBackupFromDefaultOutputCurrency()
    {
        H_DbId* ptr = this.m_BackupFromDefaultOutputCurrency;
        if (ptr != null)
        {
            Module1.delete((void*)ptr, 64UL);
        }

        // If the allocation returns null, osi is not called and the field ends up null.
        H_DbId* pNewBackup = (H_DbId*)Module1.@new(64UL);
        H_DbId* result;
        // created stays false only if osi throws. The finally then deletes the fresh block, and
        // the exception propagates before the field is reassigned.
        bool created = false;
        try
        {
            result = (pNewBackup != null) ? Module1.osi(Module1.UserCurrencyCfg(), pNewBackup) : null;
            created = true;
        }
        finally
        {
            if (!created)
            {
                Module1.delete((void*)pNewBackup, 64UL);
            }
        }

        // The field takes osi's return value, not pNewBackup itself.
        m_BackupFromDefaultOutputCurrency = result;
        // GC.KeepAlive(this) keeps the order reachable, and so keeps its finalizer path from
        // running swu, until the native calls on its fields have returned. The same call closes
        // many methods below.
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Does nothing when no backup exists. The backup is not freed here, so a restore can be
    /// repeated until the next backup or dispose.
    /// </summary>
    public unsafe void RestoreDefaultOutputCurrency()
    {
        H_DbId* ptr = this.m_BackupFromDefaultOutputCurrency;
        if (ptr != null)
        {
            Module1.osh(Module1.UserCurrencyCfg(), ptr);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Works on pOrder's list, not this one. It returns an empty string unless the list has more
    /// than one entry and at least one of them is a different order. Example: for list [A, B, C]
    /// with pOrder A and C's article list empty, the result is the header for 'A', then "\n  Order
    /// 'B …'.", then "\n  Order 'C …'. (Empty and deleted)".
    /// </summary>
    public string BuildSplitResult(HN_Order pOrder)
    {
        HN_ListObject hN_ListObject = null;
        HN_Translation hN_Translation = new HN_Translation("HN_ORDER");
        string text = "";
        string[] textArray1;
        string text3 = "";
        string text4 = text;
        text = "";
        text = "";
        int orderIndex = 0;
        checked
        {
            if (0 < pOrder.m_SplittedOrdersArray.Count)
            {
                do
                {
                    // The header is built once, on the first pass, with pOrder.Code as the @(1)
                    // argument.
                    if (orderIndex == 0)
                    {
                        textArray1 = new string[1]; textArray1[0] = (pOrder.Code);
                        text3 = hN_Translation.Get(55, "__On split '@(1)', the following orders were been managed:", textArray1);
                    }

                    hN_ListObject = pOrder.m_SplittedOrdersArray[orderIndex];
                    // Entries with no order, or with the same code as pOrder, add nothing. The
                    // test compares codes, not references.
                    if (hN_ListObject.Order != null && hN_ListObject.Order.Code != pOrder.Code)
                    {
                        text = text + "\n";
                        string[] name = new string[] {
                        hN_ListObject.Order.Code
                             + " "
                             + hN_ListObject.Order.Description};

                        text = text + "  " + hN_Translation.Get(56, "__Order '@(1)'.", name);
                        // Only labels an order whose article list is empty; nothing is deleted
                        // here.
                        if (hN_ListObject.DlgArticleList.OrderArticleList.Count == 0)
                        {
                            text = text + " " + hN_Translation.Get(59, "__(Empty and deleted)");
                        }
                    }

                    orderIndex++;
                }
                while (orderIndex < pOrder.m_SplittedOrdersArray.Count);
            }

            // A list with a single entry never yields a report, even when that entry is another
            // order.
            if (text != "" && (pOrder.m_SplittedOrdersArray.Count > 1))
            {
                text4 = text3 + "\n" + text;
            }

            GC.KeepAlive(this);
            return text4;
        }
    }

    /// <summary>
    /// Shows the split-criteria dialog modally. Only DialogResult.Yes counts as acceptance, and the
    /// dialog is disposed before the criteria are checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CheckCriteriaData(H_SplitOrderCriteria* pDuplicatedSplitOrderCriteria)
    {
        Ccs.Dlg_WF_SplitOrderCriteria dlg_WF_SplitOrderCriteria = new Ccs.Dlg_WF_SplitOrderCriteria(pDuplicatedSplitOrderCriteria, Ccs.Dlg_WF_Main.Manager);
        bool accepted = (dlg_WF_SplitOrderCriteria.ShowDialog() == System.Windows.Forms.DialogResult.Yes);
        if ((dlg_WF_SplitOrderCriteria != null))
        {
            ((IDisposable)dlg_WF_SplitOrderCriteria).Dispose();
        }

        // Module1.ouu is consulted only after acceptance, so a cancel returns false without a
        // warning. If ouu returns false, the user sees a warning and the method also returns
        // false.
        if ((accepted && !(Module1.ouu(pDuplicatedSplitOrderCriteria))))
        {
            accepted = false;
            HN_Translation hN_Translation = new HN_Translation("HN_ORDER");
            string text = hN_Translation.Get(52, "__No one split criteria defined. Automatic split impossible.");
            string text2 = hN_Translation.Get(34, "__Split order process error");
            System.Windows.Forms.MessageBox.Show(text, text2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        GC.KeepAlive(this);
        return accepted;
    }

    /// <summary>
    /// Walks the source from its last item to its first, so deleting the current item does not
    /// shift the items still to be visited. An empty source does nothing.
    /// </summary>
    unsafe public void SwapArticles(HN_OrderArticleList rSourceArticleList, HN_OrderArticleList rTargetArticleList)
    {
        HN_OrderArticle _orderArticle;
        int _articleListIdx = rSourceArticleList.Count - 1;
        if (_articleListIdx >= 0)
        {
            do
            {
                _orderArticle = (HN_OrderArticle)rSourceArticleList.op_Subscript(_articleListIdx);
                // Only non-null items marked CheckedToTransfert move. The mark is cleared before
                // the item is added to the target and deleted from the source.
                if (_orderArticle != null && _orderArticle.CheckedToTransfert)
                {
                    _orderArticle.CheckedToTransfert = false;
                    rTargetArticleList.CopyAddItem(_orderArticle);
                    rSourceArticleList.Delete(_orderArticle);
                }

                _articleListIdx--;
            }
            while (_articleListIdx >= 0);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns true only when the article-list dialog closes with Yes; the dialog is disposed
    /// before returning.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool EditSplitOrderArticleList(List<HN_ListObject> aSplittedOrdersArray, HN_Order pParentOrder)
    {
        Velranex.Dlg_WF_SplitOrderArticleList dlg_WF_SplitOrderArticleList = new Velranex.Dlg_WF_SplitOrderArticleList(aSplittedOrdersArray, Ccs.Dlg_WF_Main.Manager, pParentOrder);
        System.Windows.Forms.DialogResult dialogResult = dlg_WF_SplitOrderArticleList.ShowDialog();
        if ((dlg_WF_SplitOrderArticleList != null))
        {
            ((IDisposable)dlg_WF_SplitOrderArticleList).Dispose();
        }

        GC.KeepAlive(this);
        return (dialogResult == System.Windows.Forms.DialogResult.Yes);
    }

    /// <summary>
    /// A split is allowed only while the order is not processed, not second-level and not part of
    /// an accumulated order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSplitPossible()
    {
        if (this.m_bIsAlreadyProcessed)
        {
            return false;
        }

        if (this.m_bIsSecondLevelOrder)
        {
            return false;
        }

        return !this.m_bIsPartOfAccumOrder;
    }

    /// <summary>
    /// A brother order needs the SPLITTED type and all the conditions of IsSplitPossible.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsBrotherPossible()
    {
        return this.e_SplitOrderType == SPLIT_ORDER_TYPE_T.SPLITTED && this.IsSplitPossible();
    }

    /// <summary>
    /// NOT_TO_SPLIT and SPLITTED orders, processed ones and second-level ones give false. For
    /// ORIGINAL_TO_SPLIT, the manager's current list is scanned for a different SPLITTED order
    /// whose parent code equals this code and which is processed or accumulated; finding one gives
    /// false. Every other case gives true. Example: original "A" with child "A1" marked processed
    /// gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsUnSplitPossible()
    {
        SPLIT_ORDER_TYPE_T sPLIT_ORDER_TYPE_T = this.e_SplitOrderType;
        checked
        {
            if (sPLIT_ORDER_TYPE_T == SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT)
            {
                return false;
            }

            if (this.m_bIsAlreadyProcessed)
            {
                return false;
            }

            if (this.m_bIsSecondLevelOrder)
            {
                return false;
            }

            if (sPLIT_ORDER_TYPE_T == SPLIT_ORDER_TYPE_T.SPLITTED)
            {
                return false;
            }

            if (sPLIT_ORDER_TYPE_T == SPLIT_ORDER_TYPE_T.ORIGINAL_TO_SPLIT)
            {
                int orderIndex = 0;
                // An empty current list skips the scan and ends in true.
                if (0 < this.m_pManager.CurrentList.Count)
                {
                    while (true)
                    {
                        // The parent match compares codes through m_rParentIdCode, so any order
                        // carrying this code as its parent counts.
                        HN_Order hN_Order = this.m_pManager.CurrentList.op_Subscript(orderIndex) as HN_Order;
                        // Items of the list that are not orders are passed over.
                        if (hN_Order != null && hN_Order.m_rParentIdCode.Code == this.Code && hN_Order != this && hN_Order.e_SplitOrderType == SPLIT_ORDER_TYPE_T.SPLITTED && (hN_Order.m_bIsAlreadyProcessed || hN_Order.m_bIsPartOfAccumOrder))
                        {
                            break;
                        }

                        orderIndex++;
                        if (orderIndex >= this.m_pManager.CurrentList.Count)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Closes each order's native object in list order, then clears the list, then unlocks the
    /// locked entities. The unlock also runs for an empty list, but an exception thrown while
    /// closing skips both the clear and the unlock.
    /// </summary>
    public static void CleanOrdersToAccumulate(OrderList toAccumulateOrderList, HN_PtObjectList entityLockedList)
    {
        int orderIndex = default(int);
        checked
        {
            if (0 < toAccumulateOrderList.Count())
            {
                do
                {
                    toAccumulateOrderList[orderIndex].CloseCCSObject();
                    orderIndex++;
                }

                while (orderIndex < toAccumulateOrderList.Count());
            }

            toAccumulateOrderList.clear();
            Module1.UnlockDB(entityLockedList);
        }
    }

    /// <summary>
    /// Fills the caller's buffer a: with Module1.owe when a native order is open, with Module1.kpn
    /// otherwise. It returns the same pointer so the call can be nested.
    /// </summary>
    public unsafe H_DbId* GetDbId(H_DbId* a)
    {
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            Module1.owe(pPOrder, a);
            GC.KeepAlive(this);
            return a;
        }

        Module1.kpn(a);
        GC.KeepAlive(this);
        return a;
    }

    /// <summary>
    /// Same pattern as GetDbId, but with Module1.owf in place of owe.
    /// </summary>
    public unsafe H_DbId* GetParentDbId(H_DbId* a)
    {
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            Module1.owf(pPOrder, a);
            GC.KeepAlive(this);
            return a;
        }

        Module1.kpn(a);
        GC.KeepAlive(this);
        return a;
    }

    /// <summary>
    /// Without a native order the call does nothing.
    /// </summary>
    public unsafe void SetParentDbId(H_DbId* Id)
    {
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            Module1.owg(pPOrder, Id);
            GC.KeepAlive(this);
        }
    }

    /// <summary>The order data of the native record; null when no native order is open.</summary>
    public unsafe H_OrderNew* GetOrder()
    {
        // Module1.oyg is applied to the record on every call; nothing is cached.
        return m_pPOrder != null ? Module1.oyg(m_pPOrder) : null;
    }

    /// <summary>
    /// Does nothing when no native order is open.
    /// </summary>
    unsafe public void CloseCalcTable()
    {
        if (GetOrder() != null)
        {
            Module1.owq(GetOrder());
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns Module1.owp's result with withErrorMsg passed through, or 0 when no native order is
    /// open.
    /// </summary>
    unsafe public int OpenCalcTable(int withErrorMsg)
    {
        int result;
        if ((GetOrder() != null))
        {
            result = Module1.owp(GetOrder(), withErrorMsg);
            GC.KeepAlive(this);
            return result;
        }

        result = 0;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Without a native order nothing is called.
    /// </summary>
    unsafe public void UpdateInUseSpecs()
    {
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            Module1.oxv(Module1.oyg(pPOrder));
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns silently if the article has no native item or no native order is open. Unlike the
    /// other overload, it does not re-read the totals.
    /// </summary>
    unsafe public void UpdatePrice(HN_OrderArticle SelectedObject)
    {
        HP_Order* pPOrder;
        H_OrderArticle* item = SelectedObject.Item;
        if (item != null)
        {
            pPOrder = m_pPOrder;
            if ((pPOrder != null))
            {
                Module1.owi(Module1.oyg(pPOrder), item);
            }
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns 1 when no native order is open. Otherwise it returns Module1.owi's result and
    /// re-reads the totals into the display strings.
    /// </summary>
    unsafe public int UpdatePrice(int force, int withErrorMsg)
    {
        int result = 1;
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            result = Module1.owi(Module1.oyg(pPOrder), force, withErrorMsg);
            ReadTotalValuesFromCCSObject();
        }

        return result;
    }

    /// <summary>
    /// Disposes the form and nulls the field, so the next LocalForm read builds a fresh
    /// Dlg_WU_Order.
    /// </summary>
    public void DeleteDialog()
    {
        Ccs.IDlg_WU_ManagedAncestor localForm = this.m_LocalForm;
        if (localForm != null)
        {
            IDisposable disposable = localForm as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            this.m_LocalForm = null;
        }
    }

    /// <summary>
    /// Copies the four dates and the second-level supplier from another order; a null argument does
    /// nothing. Both comment fields are run through pOrder.ConvertOldRtf at copy time. Custom
    /// number, totals and split state are not copied.
    /// </summary>
    private void InitMainProperties(HN_Order pOrder)
    {
        if (pOrder != null)
        {
            this.m_LastModificationDate = pOrder.m_LastModificationDate;
            this.m_CreationDate = pOrder.m_CreationDate;
            this.m_LastOrderDate = pOrder.m_LastOrderDate;
            this.m_ExpectedDepartureDate = pOrder.m_ExpectedDepartureDate;
            this.m_sComments = pOrder.ConvertOldRtf(pOrder.m_sComments);
            this.m_sDeliveryComments = pOrder.ConvertOldRtf(pOrder.m_sDeliveryComments);
            // Only the supplier address code is copied, followed by a reload. The delivery address
            // is reloaded with whatever code it already has.
            HN_Address supplierAddress = pOrder.m_SupplierAddress;
            this.m_SupplierAddress.Code = supplierAddress.Code;
            this.m_sSecondLevelSupplierAddress = pOrder.m_sSecondLevelSupplierAddress;
            this.m_SupplierAddress.Reload();
            this.m_DeliveryAddress.Reload();
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Comments are stored as given and converted only when the Comments and DeliveryComments
    /// getters run. The supplier code is set before Reload so the reload uses it.
    /// </summary>
    private void InitMainProperties(DateTime aCreationDate, DateTime aLastModificationDate, DateTime aLastOrderDate, DateTime aExpectedDepartureDate, string aSupplierAddress, string aComments, string aDeliveryComments)
    {
        m_LastModificationDate = aLastModificationDate;
        m_CreationDate = aCreationDate;
        m_LastOrderDate = aLastOrderDate;
        m_ExpectedDepartureDate = aExpectedDepartureDate;
        m_SupplierAddress.Code = aSupplierAddress;
        m_SupplierAddress.Reload();
        m_DeliveryAddress.Reload();
        m_sComments = aComments;
        m_sDeliveryComments = aDeliveryComments;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetEditCalledFromWfDialogue()
    {
        return m_bEditCalledFromWfDialogue;
    }

    public void SetEditCalledFromWfDialogue([MarshalAs(UnmanagedType.U1)] bool fd)
    {
        m_bEditCalledFromWfDialogue = fd;
    }

    #endregion

    #region PROPERTIES

    public SPLIT_ORDER_TYPE_T SplitOrderType
    {
        get
        {
            return e_SplitOrderType;
        }

        set
        {
            e_SplitOrderType = value;
        }
    }

    public bool IsAlreadyProcessed
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bIsAlreadyProcessed;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bIsAlreadyProcessed = value;
        }
    }

    public bool IsSecondLevelOrder
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bIsSecondLevelOrder;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bIsSecondLevelOrder = value;
        }
    }

    public bool IsPartOfAccumOrder
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bIsPartOfAccumOrder;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bIsPartOfAccumOrder = value;
        }
    }

    public List<HN_ListObject> SplittedOrdersArray
    {
        get
        {
            return m_SplittedOrdersArray;
        }
    }

    public unsafe HP_Order* HPOrder
    {
        get
        {
            return m_pPOrder;
        }
    }

    /// <summary>
    /// Returns default(ORDER_TYPE_T) when no native order is open, otherwise Module1.oxx on the
    /// order data.
    /// </summary>
    public unsafe ORDER_TYPE_T OrderType
    {
        get
        {
            HP_Order* pPOrder = m_pPOrder;
            if (pPOrder == null)
            {
                GC.KeepAlive(this);
                return default(ORDER_TYPE_T);
            }

            ORDER_TYPE_T result = Module1.oxx(Module1.oyg(pPOrder));
            GC.KeepAlive(this);
            return result;
        }
    }

    public string CustomNum
    {
        get
        {
            return m_sCustomNum;
        }

        set
        {
            m_sCustomNum = value;
        }
    }

    /// <summary>
    /// The setter stores the raw text, and every read converts it again with ConvertOldRtf.
    /// Comments behaves the same way.
    /// </summary>
    public string DeliveryComments
    {
        get
        {
            return ConvertOldRtf(m_sDeliveryComments);
        }

        set
        {
            m_sDeliveryComments = value;
        }
    }

    public DateTime CreationDate
    {
        get
        {
            return m_CreationDate;
        }

        set
        {
            m_CreationDate = value;
        }
    }

    public DateTime LastOrderDate
    {
        get
        {
            return m_LastOrderDate;
        }

        set
        {
            m_LastOrderDate = value;
        }
    }

    public DateTime ExpectedDepartureDate
    {
        get
        {
            return m_ExpectedDepartureDate;
        }

        set
        {
            m_ExpectedDepartureDate = value;
        }
    }

    /// <summary>
    /// No setter; only the constructor and InitMainProperties assign it.
    /// </summary>
    public DateTime LastModificationDate
    {
        get
        {
            return m_LastModificationDate;
        }
    }

    /// <summary>
    /// ToShortDateString formats with the current culture, as do the other date-string properties.
    /// </summary>
    public string CreationDateString
    {
        get
        {
            string shortDateString = m_CreationDate.ToShortDateString();
            GC.KeepAlive(this);
            return shortDateString;
        }
    }

    public string LastModificationDateString
    {
        get
        {
            string shortDateString = m_LastModificationDate.ToShortDateString();
            GC.KeepAlive(this);
            return shortDateString;
        }
    }

    /// <summary>
    /// default(DateTime), which an unset field or ClearDates gives, equals new DateTime(1, 1, 1)
    /// and is shown as an empty string.
    /// </summary>
    public string LastOrderDateString
    {
        get
        {
            DateTime dateTime = new DateTime(1, 1, 1);
            if (m_LastOrderDate == dateTime)
            {
                GC.KeepAlive(this);
                return "";
            }

            string shortDateString = m_LastOrderDate.ToShortDateString();
            GC.KeepAlive(this);
            return shortDateString;
        }
    }

    public string ExpectedDepartureDateString
    {
        get
        {
            string shortDateString = m_ExpectedDepartureDate.ToShortDateString();
            GC.KeepAlive(this);
            return shortDateString;
        }
    }

    public HN_Address SupplierAddress
    {
        get
        {
            return m_SupplierAddress;
        }
    }

    /// <summary>
    /// Reads and writes the name on the supplier address object itself.
    /// </summary>
    public string SupplierAddressName
    {
        get
        {
            string name = m_SupplierAddress.Name;
            GC.KeepAlive(this);
            return name;
        }

        set
        {
            m_SupplierAddress.Name = value;
            GC.KeepAlive(this);
        }
    }

    public HN_Address DeliveryAddress
    {
        get
        {
            return m_DeliveryAddress;
        }
    }

    public HN_Address LocalDeliveryAddress
    {
        get
        {
            return m_LocalDeliveryAddress;
        }
    }

    public string SecondLevelSupplierAddress
    {
        get
        {
            return m_sSecondLevelSupplierAddress;
        }

        set
        {
            m_sSecondLevelSupplierAddress = value;
        }
    }

    public string Comments
    {
        get
        {
            return ConvertOldRtf(m_sComments);
        }

        set
        {
            m_sComments = value;
        }
    }

    public string TotalNbLines
    {
        get
        {
            return m_sTotalNbLines;
        }

        set
        {
            m_sTotalNbLines = value;
        }
    }

    public string TotalPrices
    {
        get
        {
            return m_sTotalPrices;
        }

        set
        {
            m_sTotalPrices = value;
        }
    }

    public string TotalPriceGross
    {
        get
        {
            return m_sTotalPriceGross;
        }

        set
        {
            m_sTotalPriceGross = value;
        }
    }

    public string TotalPriceNet
    {
        get
        {
            return m_sTotalPriceNet;
        }

        set
        {
            m_sTotalPriceNet = value;
        }
    }

    public string TotalBarsQuantity
    {
        get
        {
            return m_sTotalBarsQuantity;
        }
        set
        {
            m_sTotalBarsQuantity = value;
        }
    }

    public string TotalBarsWeight
    {
        get
        {
            return m_sTotalBarsWeight;
        }
        set
        {
            m_sTotalBarsWeight = value;
        }
    }

    public string TotalWeight
    {
        get
        {
            return m_sTotalWeight;
        }
        set
        {
            m_sTotalWeight = value;
        }
    }

    /// <summary>
    /// Created on first read with mode 0. Reading this property therefore never yields null,
    /// whereas m_LocalForm can be null.
    /// </summary>
    public override Ccs.IDlg_WU_ManagedAncestor LocalForm
    {
        get
        {
            if (m_LocalForm == null)
            {
                m_LocalForm = new Ccs.Dlg_WU_Order(this, m_pManager, 0);
            }

            return m_LocalForm;
        }
    }

    public int SortIdReverse
    {
        get
        {
            return m_SortIdReverse;
        }

        set
        {
            m_SortIdReverse = value;
        }
    }

    /// <summary>
    /// Walks the split list from last to first and skips null orders and this order. Every other
    /// order has its native object closed; only entries marked Created are also deleted from the
    /// database and disposed. The entries stay in the list until DeleteChildList.
    /// </summary>
    public override void DeleteChildObject()
    {
        HN_ListObject hN_ListObject = null;
        checked
        {
            int orderIndex = m_SplittedOrdersArray.Count - 1;
            if (orderIndex >= 0)
            {
                do
                {
                    hN_ListObject = m_SplittedOrdersArray[orderIndex];
                    if (hN_ListObject.Order != null && hN_ListObject.Order != this)
                    {
                        hN_ListObject.Order.CloseCCSObject();
                        // Orders not marked Created are only closed, never deleted or disposed.
                        if (hN_ListObject.Created)
                        {
                            hN_ListObject.Order.DeleteDatabase();
                            HN_Order order = hN_ListObject.Order;
                            if (order != null)
                            {
                                ((IDisposable)order).Dispose();
                            }
                        }
                    }

                    orderIndex--;
                }
                while (orderIndex >= 0);
            }

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Drops the entries only; it closes and disposes nothing.
    /// </summary>
    public override void DeleteChildList()
    {
        m_SplittedOrdersArray.Clear();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the order's own buffer; it stays owned by this order.
    /// </summary>
    public unsafe std.da* GetCommentsMFC()
    {
        return m_psCommentsMFC;
    }

    /// <summary>
    /// Module1.vaz receives the buffer first and the new value second; the buffer pointer itself is
    /// not replaced.
    /// </summary>
    public unsafe void SetCommentsMFC(std.da* a_sValue)
    {
        Module1.vaz(m_psCommentsMFC, a_sValue);
        GC.KeepAlive(this);
    }

    public unsafe std.da* GetDeliveryCommentsMFC()
    {
        return m_psDeliveryCommentsMFC;
    }

    public unsafe void SetDeliveryCommentsMFC(std.da* a_sValue)
    {
        Module1.vaz(m_psDeliveryCommentsMFC, a_sValue);
        GC.KeepAlive(this);
    }

    #region DATABASE ACCESS

    /// <summary>
    /// Opens the record for editing. Any result other than EDIT_RECORD is returned unchanged with
    /// no further work.
    /// </summary>
    public override E_DB_ACCESS Edit()
    {
        E_DB_ACCESS open_result = OpenCCSObjectFromDB(true);
        if (open_result == E_DB_ACCESS.EDIT_RECORD)
        {
            // An order already split into others cannot be edited: the user is warned, the native
            // object is closed and NONE is returned.
            if (e_SplitOrderType == SPLIT_ORDER_TYPE_T.ORIGINAL_TO_SPLIT)
            {
                HN_Translation hN_Translation = new HN_Translation("HN_ORDER");
                string text = hN_Translation.Get(47, "__This order can not be edited because it has been splited.");
                string text2 = hN_Translation.Get(48, "Edit order error");
                System.Windows.Forms.MessageBox.Show(text, text2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                CloseCCSObject();

                return E_DB_ACCESS.NONE;
            }

            m_bEditCalledFromWfDialogue = false;

            // Taken before the order is read, so a later RestoreDefaultOutputCurrency passes this
            // snapshot back to the currency configuration.
            CreateBackupFromDefaultOutputCurrency();

            ReadPropertyFromCCSObject();

            // CheckDataIntegrity calls oyg on m_pPOrder without a null test, so it is reached only
            // after the open returned EDIT_RECORD.
            CheckDataIntegrity();

            InitLocalForm();

            // Tests m_LocalForm directly, because reading LocalForm would create a form. The form
            // is enabled and base.Edit runs only when InitLocalForm left one in place.
            if (m_LocalForm != null)
            {
                ((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
                ((Ccs.Dlg_WU_Order)LocalForm).EnabledDisabledControls(true);
                base.Edit();
            }
        }

        return open_result;
    }

    /// <summary>
    /// viewMode opens the record read-only. The ORIGINAL_TO_SPLIT refusal and the WF flag reset
    /// match Edit, but no currency backup is taken and no form is set up.
    /// </summary>
    public override unsafe E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
    {
        bool edit_mode = !viewMode;

        E_DB_ACCESS open_result = OpenCCSObjectFromDB(edit_mode);

        if (open_result == E_DB_ACCESS.EDIT_RECORD)
        {

            // The split refusal also applies in view mode, because the open can return EDIT_RECORD
            // there too.
            if (e_SplitOrderType == SPLIT_ORDER_TYPE_T.ORIGINAL_TO_SPLIT)
            {
                HN_Translation hN_Translation = new HN_Translation("HN_ORDER");
                string text = hN_Translation.Get(47, "__This order can not be edited because it has been splited.");
                string text2 = hN_Translation.Get(48, "Edit order error");
                System.Windows.Forms.MessageBox.Show(text, text2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                CloseCCSObject();

                return E_DB_ACCESS.NONE;
            }

            m_bEditCalledFromWfDialogue = false;

            // Read Order properties from old CCS object.

            ReadPropertyFromCCSObject();

            // In edit mode the native object stays open and is recorded in history. In view mode
            // it is closed at once and the global CurrentOrder is cleared.
            if (viewMode == false)
            {
                CheckDataIntegrity();

                AddMfcObjectInHistory();
            }
            else
            {
                CloseCCSObject();
                *Module1.__imp_CurrentOrder = null;
            }
        }
        return open_result;
    }

    /// <summary>
    /// Enabled is assigned only when it differs from the wanted state, but the controls are updated
    /// on every call.
    /// </summary>
    public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.U1)] bool enable)
    {
        InitLocalForm();
        Ccs.Dlg_WU_Order local_form = (Ccs.Dlg_WU_Order)LocalForm;
        if (local_form.Enabled != enable)
        {
            local_form.Enabled = enable;
        }

        local_form.EnabledDisabledControls(enable);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The same pointer is handed out as PermanentData*, and SetHPObject casts it back to
    /// HP_Order*.
    /// </summary>
    public override unsafe PermanentData* GetHPObject()
    {
        return (PermanentData*)m_pPOrder;
    }

    public override unsafe void SetHPObject(PermanentData* ccs)
    {
        m_pPOrder = (HP_Order*)ccs;
    }

    /// <summary>
    /// Forwards to rjn; OpenCCSObjectFromMemory likewise forwards to rjo.
    /// </summary>
    public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
    {
        return this.rjn(useCompare);
    }

    public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
    {
        return this.rjo(A_Error);
    }

    /// <summary>
    /// Opens read-only, takes the currency backup and reads the properties, then closes the native
    /// object before disabling the form. Unlike the edit paths, it does not refuse
    /// ORIGINAL_TO_SPLIT orders.
    /// </summary>
    public override unsafe E_DB_ACCESS View()
    {
        E_DB_ACCESS result_open = OpenCCSObjectFromDB(false);

        if (result_open == E_DB_ACCESS.EDIT_RECORD)
        {
            CreateBackupFromDefaultOutputCurrency();

            ReadPropertyFromCCSObject();
            InitLocalForm();
            // Once the object is closed, the form is disabled and the global CurrentOrder is set
            // to null.
            CloseCCSObject();

            ((System.Windows.Forms.UserControl)this.LocalForm).Enabled = false;
            ((Ccs.Dlg_WU_Order)LocalForm).EnabledDisabledControls(false);

            *Module1.__imp_CurrentOrder = null;
        }

        GC.KeepAlive(this);
        return result_open;
    }

    /// <summary>
    /// Passes the native order's field returned by ovz, together with m_psCommentsMFC, to vaz. It
    /// does nothing without a native order; the delivery variant below does the same with ovy.
    /// </summary>
    public unsafe void WriteCommentsToCCSObject()
    {
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            std.da* commentsMFC = m_psCommentsMFC;
            Module1.vaz(Module1.ovz(Module1.oyg(pPOrder)), commentsMFC);
        }

        GC.KeepAlive(this);
    }

    public unsafe void WriteDeliveryCommentsToCCSObject()
    {
        HP_Order* pPOrder = m_pPOrder;
        if (pPOrder != null)
        {
            std.da* deliveryCommentsMFC = m_psDeliveryCommentsMFC;
            Module1.vaz(Module1.ovy(Module1.oyg(pPOrder)), deliveryCommentsMFC);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Only the last-order and expected-departure dates are reset; creation and modification dates
    /// are kept.
    /// </summary>
    public void ClearDates()
    {
        DateTime dateTime = default(DateTime);
        m_LastOrderDate = dateTime;
        m_ExpectedDepartureDate = dateTime;
    }

    /// <summary>
    /// Has no null check, so it needs an open native order.
    /// </summary>
    public unsafe void CheckDataIntegrity()
    {
        Module1.owj(Module1.oyg(m_pPOrder));
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The same instance is returned until DelLocalTranslation disposes it.
    /// </summary>
    private HN_Translation LocalTranslation
    {
        get
        {
            if (m_pTranslation == null)
            {
                m_pTranslation = new HN_Translation("HN_ORDER");
            }

            return m_pTranslation;
        }
    }

    /// <summary>
    /// Sets the field back to null, so a later LocalTranslation read builds a new translation.
    /// </summary>
    private void DelLocalTranslation()
    {
        HN_Translation pTranslation = m_pTranslation;
        if (pTranslation != null)
        {
            IDisposable disposable = pTranslation;
            if ((disposable != null))
            {
                disposable.Dispose();
            }

            m_pTranslation = null;
        }
    }

    /// <summary>
    /// Resets every owned field. Both comment buffers are 32-byte blocks set up by gqs; if the
    /// allocation fails the field is null. The split type starts as NOT_TO_SPLIT.
    /// </summary>
    /// <summary>The supplier and the delivery address of the order (the local delivery address is set apart).</summary>
    private void CreateObjectFields()
    {
        // Both addresses share the order's manager. They must be created after Init, which nulls
        // them.
        m_SupplierAddress = new HN_Address(m_pManager);
        m_DeliveryAddress = new HN_Address(m_pManager);
    }

    /// <summary>
    /// Also nulls the native order pointer, the translation, both addresses and the currency
    /// backup, and sets SortIdReverse to 0. Calling it after CreateObjectFields would drop the
    /// addresses.
    /// </summary>
    private unsafe void Init()
    {
        m_pPOrder = null;
        m_pTranslation = null;
        m_SupplierAddress = null;
        m_DeliveryAddress = null;
        std.da* psCommentsMFC;
        std.da* psDeliveryCommentsMFC;

        std.da* ptr = (std.da*)Module1.@new(32UL);
        if (ptr != null)
        {
            psCommentsMFC = Module1.gqs(ptr);
        }
        else
        {
            psCommentsMFC = null;
        }

        m_psCommentsMFC = psCommentsMFC;

        std.da* ptr2 = (std.da*)Module1.@new(32UL);
        if (ptr2 != null)
        {
            psDeliveryCommentsMFC = Module1.gqs(ptr2);
        }
        else
        {
            psDeliveryCommentsMFC = null;
        }

        m_psDeliveryCommentsMFC = psDeliveryCommentsMFC;
        m_SplittedOrdersArray = new List<HN_ListObject>();
        e_SplitOrderType = SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT;
        m_BackupFromDefaultOutputCurrency = null;
        m_SortIdReverse = 0;
    }

    /// <summary>
    /// Runs only for orders that are not second-level. It saves the manager's current edited object
    /// and the global CurrentOrder, then puts both back after MakeSecondLevelOrders.
    /// </summary>
    private unsafe void CreateSecondLevelOrders()
    {
        if (!m_bIsSecondLevelOrder)
        {
            H_OrderNew* pCurrentOrder = *Module1.__imp_CurrentOrder;
            HN_EditedObject editedObject = m_pManager.CurrentEditedObject;

            // The argument is true unless the edit was flagged as called from the WF dialogue.
            MakeSecondLevelOrders(m_bEditCalledFromWfDialogue == false);

            m_pManager.CurrentEditedObject = editedObject;
            *Module1.__imp_CurrentOrder = pCurrentOrder;
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// When disposing, base.Dispose(true) runs even if DisposeManagedResources throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                DisposeManagedResources();
            }
            finally
            {
                base.Dispose(true);
            }

            return;
        }
        // The finalizer path releases only what swu handles and then calls base.Dispose(false).
        try
        {
            swu();
        }
        finally
        {
            base.Dispose(false);
        }
    }


    #endregion

    #endregion

}
