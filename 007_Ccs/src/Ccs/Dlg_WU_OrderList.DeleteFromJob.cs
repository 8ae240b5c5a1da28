using System;

namespace Ccs
{
    // The order list's Delete from job: the selected orders are deleted, as the main window deletes one.
    public partial class Dlg_WU_OrderList
    {
        private void MI_DeleteFromJob_Click(object sender, EventArgs e)
        {
            using (OrderList orders = new OrderList())
            {
                GetSelectedOrders(orders);
                if (orders.Count() == 0)
                    return;
                Manager.DeleteOrders(orders, false);
                for (int i = 0; i < orders.Count(); i++)
                    DeleteRow(orders[i]);
            }
        }
    }
}
