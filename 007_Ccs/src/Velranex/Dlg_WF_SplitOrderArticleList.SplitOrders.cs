using System;
using System.Collections.Generic;
using Ccs;

namespace Velranex
{
    // The split window over the orders of a split (the order split first, then the new orders):
    // each order shows its articles in a transfer list; a new order can be added, and the
    // descriptions typed in go to the orders.
    public partial class Dlg_WF_SplitOrderArticleList
    {
        public Dlg_WF_SplitOrderArticleList(List<HN_ListObject> aOrdersArray, HN_Manager aManager, HN_Order aParentOrder)
        {
            m_rOrdersArray = aOrdersArray;
            m_pManager = aManager;
            m_ParentOrder = aParentOrder;
            InitializeComponent();
            Translate();
            foreach (HN_ListObject listObject in m_rOrdersArray)
            {
                if (listObject.DlgArticleList == null && listObject.Order != null)
                    listObject.DlgArticleList = new Dlg_WU_OrderArticleList(m_pManager, listObject.Order, null, E_ORDER_LIST_TYPE.HN_LIST_ORDER_TYPE, true);
            }
            while (m_rOrdersArray.Count < 2)
                AddNewOrder();
        }

        /// <summary>A new, empty order of the split, coded after the split order.</summary>
        private HN_ListObject AddNewOrder()
        {
            string code = m_ParentOrder.Code + "-" + m_rOrdersArray.Count;
            DateTime now = DateTime.Now;
            HN_Order order = new HN_Order(code, m_ParentOrder.Code, m_ParentOrder.Description, now, now, default(DateTime), default(DateTime),
                m_ParentOrder.SupplierAddress != null ? m_ParentOrder.SupplierAddress.Code : "", "", m_pManager, "", 0);
            order.SplitOrderType = SPLIT_ORDER_TYPE_T.SPLITTED;
            unsafe { order.SetHPObject(Module1.CreateTypedCCSPtObject(CCS_pt_type.pt_order, null)); } // its record, which takes the lines moved to it
            HN_ListObject listObject = new HN_ListObject(code, m_ParentOrder.Description, CCS_pt_type.CCS_ORDER_TYPE);
            listObject.Order = order;
            listObject.Created = true;
            listObject.DlgArticleList = new Dlg_WU_OrderArticleList(m_pManager, order, null, E_ORDER_LIST_TYPE.HN_LIST_ORDER_TYPE, true);
            m_rOrdersArray.Add(listObject);
            return listObject;
        }

        private void BTN_AddNewOrder_Click(object sender, EventArgs e)
        {
            UpdateDescription();
            HN_ListObject listObject = AddNewOrder();
            CBX_OrderListLeft.Items.Add(listObject);
            CBX_OrderListRight.Items.Add(listObject);
            CBX_OrderListRight.SelectedItem = listObject;
        }

        /// <summary>The descriptions typed in go to the two orders shown.</summary>
        private void UpdateDescription()
        {
            if (CBX_OrderListLeft.SelectedItem is HN_ListObject left)
                SetDescription(left, TXT_DescriptionLeft.Text);
            if (CBX_OrderListRight.SelectedItem is HN_ListObject right)
                SetDescription(right, TXT_DescriptionRight.Text);
        }

        private static void SetDescription(HN_ListObject listObject, string description)
        {
            listObject.Description = description ?? "";
            if (listObject.Order != null)
                listObject.Order.Description = listObject.Description;
        }
    }
}
