using System;
using System.Linq;
using Ccs;
using Xunit;

namespace Tests.Ccs
{
    // An order's split undone as the main window's Unsplit order command does it (among the other
    // permanent data of the list): the orders that the split made are deleted, the order stays and
    // is no longer split. (The split window itself holds
    // a WPF progress window, which Mono can't load, so the test starts from what its Yes leaves:
    // the order the original of the split, a new SPLITTED order beside it.)
    [Collection("Dialogs")]
    public class OrderSplitTests
    {
        [Fact]
        public void SplitOrderIsUnsplit()
        {
            var manager = new HN_Manager();
            manager.CreatePermanentData(CCS_pt_type.pt_glass_flat, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
            HN_Order order = NewOrder(manager);
            DateTime now = DateTime.Now;
            var part = new HN_Order(order.Code + "-1", order.Code, order.Description, now, now, default(DateTime), default(DateTime), "", "", manager, "", 0);
            part.SplitOrderType = SPLIT_ORDER_TYPE_T.SPLITTED;
            manager.CreatePermanentDataOrder(part);
            order.SplittedOrdersArray.Add(new HN_ListObject(order.Code, order.Description, CCS_pt_type.CCS_ORDER_TYPE) { Order = order });
            order.SplittedOrdersArray.Add(new HN_ListObject(part.Code, part.Description, CCS_pt_type.CCS_ORDER_TYPE) { Order = part, Created = true });
            order.SplitOrderType = SPLIT_ORDER_TYPE_T.ORIGINAL_TO_SPLIT;
            Assert.True(order.IsUnSplitPossible());

            using (new Answers())
                Unsplit(manager, order);
            Assert.Equal(new[] { order }, manager.CurrentList.OfType<HN_Order>());
            Assert.Equal(SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT, order.SplitOrderType);
            Assert.False(order.IsUnSplitPossible());
        }

        // An order that was never split is not unsplit (the command leaves it, it is not deleted);
        // an order already processed is not split (no split window opens, nothing changes).
        [Fact]
        public void SplitAndUnsplitAreRefusedWhereNotPossible()
        {
            var manager = new HN_Manager();
            HN_Order order = NewOrder(manager);
            using (var answers = new Answers())
            {
                Unsplit(manager, order);
                Assert.Contains(order, manager.CurrentList.OfType<HN_Order>());

                order.IsAlreadyProcessed = true;
                order.SplitOrderFromOrderList();
                Assert.Equal(SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT, order.SplitOrderType);
                Assert.Single(manager.CurrentList.OfType<HN_Order>());
                Assert.Empty(answers.Titles);
            }
        }

        // The main window's New order: a new order in the manager's list and tree.
        private static HN_Order NewOrder(HN_Manager manager)
        {
            return (HN_Order)manager.CreatePermanentData(CCS_pt_type.pt_order, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData;
        }

        // MI_UnSplitOrder_Click's step.
        private static void Unsplit(HN_Manager manager, HN_Order order)
        {
            using (var orders = new OrderList())
            {
                orders.push_back(order);
                manager.DeleteOrders(orders, true);
            }
        }
    }
}
