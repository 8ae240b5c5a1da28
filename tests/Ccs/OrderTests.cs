using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ccs;
using Xunit;

namespace Tests.Ccs
{
    // Orders through the main window's handlers: lines typed into an order's article list, orders
    // accumulated from the list view, a split order unsplit.
    [Collection("Dialogs")]
    public class OrderTests
    {
        private static HN_Manager Manager(Dlg_WF_Main main) { return MainWindow.Get<HN_Manager>(main, "m_pManager"); }

        private static DataTable Lines(HN_Manager manager)
        {
            var list = MainWindow.Get<Dlg_WU_OrderArticleList>(manager.EmbededForm, "m_ArticleListForm");
            return MainWindow.Get<DataTable>(list, "TableOrderArticles");
        }

        // The main window's New order (of the orders' kind), open in its form.
        private static HN_Order NewOrder(Dlg_WF_Main main)
        {
            MainWindow.Click(main, "_RB_Btn_PermanentData_Order");
            MainWindow.Click(main, "MI_NewPermanentData");
            return (HN_Order)Manager(main).CurrentEditedObject;
        }

        // New order, then a piece article line appended in its article list (its window answered Ok).
        private static HN_Order NewOrderWithALine(Dlg_WF_Main main)
        {
            HN_Manager manager = Manager(main);
            HN_Order order = NewOrder(main);
            var list = MainWindow.Get<Dlg_WU_OrderArticleList>(manager.EmbededForm, "m_ArticleListForm");
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form line in Application.OpenForms.OfType<Dlg_WF_OrderPieceArticle>().Where(f => f.Visible).ToList())
                    MainWindow.Get<Button>(line, "BT_Ok").PerformClick();
            };
            answer.Start();
            MainWindow.Call(list, "MI_AppendPieceArticle_Click", null, EventArgs.Empty);
            answer.Dispose();
            Assert.Equal(1, Lines(manager).Rows.Count);
            manager.ExitCurrentObject(true);
            return order;
        }

        // Two orders of a line each, chosen in the list view's order list: the accumulated order
        // made of them holds both lines, and they are part of it (no longer split).
        [Fact]
        public void AccumulatedOrderHoldsTheLinesOfItsOrders()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                HN_Order[] orders = { NewOrderWithALine(main), NewOrderWithALine(main) };

                MainWindow.Call(main, "BT_ListView_Click", null, EventArgs.Empty);
                var list = Assert.IsType<Dlg_WU_OrderList>(manager.EmbededForm);
                var grid = (DataGridView)MainWindow.Call(list, "GetListView");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = orders.Contains(row.Cells[0].Value);
                Assert.Equal(2, grid.SelectedRows.Count);
                MainWindow.Click(main, "MI_NewAccumulatedOrder");

                var accumulated = (HN_Order)manager.CurrentEditedObject;
                Assert.DoesNotContain(accumulated, orders);
                Assert.Equal(2, Lines(manager).Rows.Count);
                Assert.Equal("2", MainWindow.Get<Label>(manager.EmbededForm, "LBL_TotalNbLines").Text);
                Assert.All(orders, o => Assert.False(o.IsSplitPossible()));
            }
        }

        // An order's split undone by the main window's Unsplit order: the orders that the split
        // made are deleted, the order stays and is no longer split. (The split window itself holds
        // a WPF progress window, which Mono can't load, so the test starts from what its Yes
        // leaves: the order the original of the split, a new SPLITTED order beside it.)
        [Fact]
        public void SplitOrderIsUnsplit()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                HN_Order order = NewOrder(main);
                DateTime now = DateTime.Now;
                var part = new HN_Order(order.Code + "-1", order.Code, order.Description, now, now, default(DateTime), default(DateTime), "", "", manager, "", 0);
                part.SplitOrderType = SPLIT_ORDER_TYPE_T.SPLITTED;
                manager.CreatePermanentDataOrder(part);
                order.SplittedOrdersArray.Add(new HN_ListObject(order.Code, order.Description, CCS_pt_type.CCS_ORDER_TYPE) { Order = order });
                order.SplittedOrdersArray.Add(new HN_ListObject(part.Code, part.Description, CCS_pt_type.CCS_ORDER_TYPE) { Order = part, Created = true });
                order.SplitOrderType = SPLIT_ORDER_TYPE_T.ORIGINAL_TO_SPLIT;
                Assert.True(order.IsUnSplitPossible());

                using (new Answers())
                    MainWindow.Click(main, "MI_UnSplitOrder");
                Assert.Contains(order, manager.CurrentList.OfType<HN_Order>());
                Assert.DoesNotContain(part, manager.CurrentList.OfType<HN_Order>());
                Assert.Equal(SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT, order.SplitOrderType);
                Assert.False(order.IsUnSplitPossible());
            }
        }

        // An order that was never split is not unsplit (the command leaves it, it is not deleted);
        // an order already processed is not split (no split window opens, nothing changes).
        [Fact]
        public void SplitAndUnsplitAreRefusedWhereNotPossible()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                HN_Order order = NewOrder(main);
                int orders = manager.CurrentList.OfType<HN_Order>().Count();
                using (var answers = new Answers())
                {
                    MainWindow.Click(main, "MI_UnSplitOrder");
                    Assert.Contains(order, manager.CurrentList.OfType<HN_Order>());

                    order.IsAlreadyProcessed = true;
                    MainWindow.Click(main, "MI_SplitOrder");
                    Assert.Equal(SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT, order.SplitOrderType);
                    Assert.Equal(orders, manager.CurrentList.OfType<HN_Order>().Count());
                    Assert.Empty(answers.Titles);
                }
            }
        }
    }
}
