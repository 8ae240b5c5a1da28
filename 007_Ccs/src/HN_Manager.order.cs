using System;

// Members of HN_Manager that the order windows call (ccs-order).
public partial class HN_Manager
{
    /// <summary>
    /// A new accumulated order made of the orders given (the main window's New accumulated order):
    /// each order is read, becomes part of it and has its articles added to it in the kernel, then
    /// the orders are closed again (HN_Order.CleanOrdersToAccumulate).
    /// </summary>
    public unsafe HN_TreeNode CreatePermanentDataOrder(OrderList orders)
    {
        if (orders == null || orders.Count() == 0)
            return null;
        HN_TreeNode node = CreatePermanentData(CCS_pt_type.pt_order, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
        HN_Order accumulated = node?.ItemData as HN_Order;
        if (accumulated == null)
            return node;
        HN_PtObjectList locked = new HN_PtObjectList();
        for (int i = 0; i < orders.Count(); i++)
        {
            HN_Order order = orders[i];
            order.OpenCCSObjectFromDB(false);
            if (order.GetOrder() != null && accumulated.GetOrder() != null)
                Module1.H_OrderNew_Accumulate(accumulated.GetOrder(), order.GetOrder());
            order.IsPartOfAccumOrder = true;
        }
        HN_Order.CleanOrdersToAccumulate(orders, locked);
        return node;
    }
}
