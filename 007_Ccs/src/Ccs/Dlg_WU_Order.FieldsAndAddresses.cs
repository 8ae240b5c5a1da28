using System;
using System.Windows.Forms;

namespace Ccs
{
    // The order form's construction over its order, the filling of its general fields and of its
    // calculation table, and the deferred work of its address, calculation table and exchange rate
    // buttons (the kernel's pickers and editors over the native order).
    public partial class Dlg_WU_Order
    {
        /// <summary>The form of aOrder in the manager's edit panel (the order passes 0 as aFlags, which the form does not read).</summary>
        public Dlg_WU_Order(HN_Order aOrder, HN_Manager aManager, int aFlags)
        {
            bool constructed = false;
            try
            {
                m_pManager = aManager;
                m_psplitContainer = aManager?.PanelEditListContainer;
                InitializeComponent();
                m_CurrentOrder = aOrder;
                m_CurrentSecondLevelOrder = null;
                TXT_CodeCalcTableSavedInOrder.MaxLength = 54;
                TXT_CodeCalcTableFromDb.MaxLength = 50;
                dtpLastOrderDate.Value = DateTime.Now;
                dtpExpectedDepartureDate.Value = DateTime.Now;
                m_bEvent = true;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void DisposeNotifierTracer()
        {
            DisposeManagedResources();
        }

        private void DisposeNotifierTracerUnmanaged()
        {
        }

        /// <summary>The order's own fields: code, description, dates, addresses, texts, totals and calculation table.</summary>
        private void InitGeneralControlsFromObject()
        {
            HN_Order order = CurrentOrderDialog;
            if (order == null)
                return;
            m_bEvent = false;
            TXT_Description.Text = order.Description;
            TXT_CustomNum.Text = order.CustomNum;
            if (order.LastOrderDate != default(DateTime))
                dtpLastOrderDate.Value = order.LastOrderDate;
            if (order.ExpectedDepartureDate != default(DateTime))
                dtpExpectedDepartureDate.Value = order.ExpectedDepartureDate;
            TXT_SupplierAddressDesc.Text = order.SupplierAddressName;
            TXT_DeliveryAddressDesc.Text = order.DeliveryAddress != null ? order.DeliveryAddress.Name : "";
            InsertArticleLists();
            InsertTextEditor();
            UpdateBTN_Remarks();
            InitCalcTableFromObjects();
            order.ReadTotalValuesFromCCSObject();
            UpdCtrlsTotals();
            m_bEvent = true;
        }

        /// <summary>
        /// The lists of the order: its articles in the panel that receives them (with the list of its
        /// second-level orders' articles behind it) and the setup cost and weight surcharge of its
        /// profiles, and its specific articles in the job related data.
        /// </summary>
        private void InsertArticleLists()
        {
            if (m_ArticleListForm == null)
            {
                m_ArticleListForm = new Dlg_WU_OrderArticleList(m_pManager, CurrentOrderDialog, this, E_ORDER_LIST_TYPE.HN_LIST_ORDER_TYPE, false);
                m_SecondLevelArticleListForm = new Dlg_WU_OrderArticleList(m_pManager, null, this, E_ORDER_LIST_TYPE.HN_LIST_RECAP_TYPE, false);
                m_ArticleListForm.SetSecondLevel_Dlg_WU_OrderArticleList(m_SecondLevelArticleListForm);
                pnlArticlesReceptor1.Controls.Add(m_ArticleListForm);
                m_ArticleListForm.Dock = DockStyle.Fill;
            }
            if (m_SpecificArticleListForm == null)
            {
                m_SpecificArticleListForm = new Dlg_WU_SpecArticleList(m_pManager);
                expPanelJobRelatedData.Content.Controls.Add(m_SpecificArticleListForm);
                m_SpecificArticleListForm.Dock = DockStyle.Fill;
            }
            m_ArticleListForm.ListAlreadyShown = false;
            InitalizeArticlesDialog();
        }

        /// <summary>Shows the calculation table of the order: from the database or kept in the order.</summary>
        private unsafe void InitCalcTableFromObjects()
        {
            if (CurrentOrderDialog == null || CurrentOrderDialog.GetOrder() == null)
                return;
            H_CalculationSelection* selection = CcsMFC2CLR.Api.GetCalculationSelection(CurrentOrderDialog.GetOrder());
            m_bDeactivateCheckChange = true;
            bool savedInOrder = Module1.H_CalculationSelection_IsTableSavedInOrder(selection) != 0;
            rbCalcTableSavedInOrder.Checked = savedInOrder;
            rbCalcTableFromDb.Checked = !savedInOrder;
            sbyte* code = Module1.H_CalculationSelection_GetTableCode(selection);
            string text = code != null ? new string(code) : "";
            if (savedInOrder)
                TXT_CodeCalcTableSavedInOrder.Text = text;
            else
                TXT_CodeCalcTableFromDb.Text = text;
            m_bDeactivateCheckChange = false;
            GC.KeepAlive(this);
        }

        /// <summary>The calculation table chosen in the form goes to the order.</summary>
        private unsafe void SaveCalcTableToObjects()
        {
            if (CurrentOrderDialog == null || CurrentOrderDialog.GetOrder() == null)
                return;
            H_CalculationSelection* selection = CcsMFC2CLR.Api.GetCalculationSelection(CurrentOrderDialog.GetOrder());
            if (rbCalcTableSavedInOrder.Checked)
                Module1.H_CalculationSelection_SetTableCode(selection, TXT_CodeCalcTableSavedInOrder.Text, 1);
            else
                Module1.H_CalculationSelection_SetTableCode(selection, cbPrefixCalcTableFromDB.Text + TXT_CodeCalcTableFromDb.Text, 0);
            GC.KeepAlive(this);
        }

        private unsafe void SelectSupplierAddress_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() != null && Module1.H_OrderNew_SelectSupplierAddress(CurrentOrderDialog.GetOrder()) != 0)
                RefreshAddresses();
        }

        private unsafe void EditSupplierAddress_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() != null && Module1.H_OrderNew_EditSupplierAddress(CurrentOrderDialog.GetOrder()) != 0)
                RefreshAddresses();
        }

        private unsafe void SelectDeliveryAddress_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() != null && Module1.H_OrderNew_SelectDeliveryAddress(CurrentOrderDialog.GetOrder()) != 0)
                RefreshAddresses();
        }

        private unsafe void EditDeliveryAddress_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() != null && Module1.H_OrderNew_EditDeliveryAddress(CurrentOrderDialog.GetOrder()) != 0)
                RefreshAddresses();
        }

        private unsafe void DeleteDeliveryAddress_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() == null)
                return;
            Module1.H_OrderNew_DeleteDeliveryAddress(CurrentOrderDialog.GetOrder());
            RefreshAddresses();
        }

        /// <summary>The order's addresses are read again after a change, and the prices follow.</summary>
        private void RefreshAddresses()
        {
            CurrentOrderDialog.SupplierAddress?.Reload();
            CurrentOrderDialog.DeliveryAddress?.Reload();
            TXT_SupplierAddressDesc.Text = CurrentOrderDialog.SupplierAddressName;
            TXT_DeliveryAddressDesc.Text = CurrentOrderDialog.DeliveryAddress != null ? CurrentOrderDialog.DeliveryAddress.Name : "";
            UpdatePrice(1, 1, true);
        }

        private unsafe void BTN_EditCalcTable_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() == null)
                return;
            if (Module1.H_CalculationSelection_EditTable(CcsMFC2CLR.Api.GetCalculationSelection(CurrentOrderDialog.GetOrder())) != 0)
            {
                InitCalcTableFromObjects();
                UpdateCurrency();
            }
        }

        private unsafe void BTN_PickerCalcTable_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() == null)
                return;
            if (Module1.H_CalculationSelection_PickTable(CcsMFC2CLR.Api.GetCalculationSelection(CurrentOrderDialog.GetOrder())) != 0)
            {
                InitCalcTableFromObjects();
                SetCalculationTable();
                UpdateCurrency();
            }
        }

        private unsafe void BTN_ListOfExchangeRates_DoClick()
        {
            if (CurrentOrderDialog?.GetOrder() == null)
                return;
            if (Module1.H_OrderNew_EditExchangeRates(CurrentOrderDialog.GetOrder()) != 0)
                UpdateCurrency();
        }

        /// <summary>The text of a second-level order in the supplier list: its supplier and its surface type.</summary>
        private unsafe string GetSupplierItemText(H_OrderNew* pSubOrder)
        {
            sbyte* name = Module1.H_OrderNew_GetSupplierName(pSubOrder);
            string text = name != null ? new string(name) : "";
            int surfaceType = CcsMFC2CLR.Api.GetSurfaceType(pSubOrder);
            return surfaceType != 0 ? text + " (" + surfaceType + ")" : text;
        }
    }
}
