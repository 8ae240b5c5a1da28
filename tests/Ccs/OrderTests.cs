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

        // A line appended in the open order's article list by its menu item's handler, its window
        // answered Ok (a glass table's quantity typed in first: 2).
        private static void AppendLine(HN_Manager manager, string handler)
        {
            var list = MainWindow.Get<Dlg_WU_OrderArticleList>(manager.EmbededForm, "m_ArticleListForm");
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form line in Application.OpenForms.OfType<IDlg_WF_OrderArticle>().OfType<Form>().Where(f => f.Visible).ToList())
                {
                    if (line is Dlg_WF_OrderGlassTable)
                        MainWindow.Get<TextBox>(line, "TXT_QuantToOrder").Text = "2";
                    MainWindow.Get<Button>(line, "BT_Ok").PerformClick();
                }
            };
            answer.Start();
            MainWindow.Call(list, handler, null, EventArgs.Empty);
            answer.Dispose();
        }

        // New order, then a line appended in its article list (a piece article's by default).
        private static HN_Order NewOrderWithALine(Dlg_WF_Main main, string handler = "MI_AppendPieceArticle_Click")
        {
            HN_Manager manager = Manager(main);
            HN_Order order = NewOrder(main);
            AppendLine(manager, handler);
            Assert.Equal(1, Lines(manager).Rows.Count);
            manager.ExitCurrentObject(true);
            return order;
        }

        // An order with a piece line and a glass table line, left and opened again: its list shows
        // both, the glass table's with its quantity, as its count of lines says.
        [Fact]
        public void ReopenedOrderShowsItsGlassTableLines()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                HN_Order order = NewOrder(main);
                AppendLine(manager, "MI_AppendPieceArticle_Click");
                AppendLine(manager, "MI_AppendGlassTable_Click");
                manager.ExitCurrentObject(true);

                manager.SelectNodeFromObject(order, true);
                manager.EditCurrentObject();
                Assert.Equal(2, Lines(manager).Rows.Count);
                Assert.Contains(Lines(manager).Rows.Cast<DataRow>(), r => r["Object"] is HN_OrderGlassTable && (string)r["QuantToOrder"] == "2");
                Assert.Equal("2", MainWindow.Get<Label>(manager.EmbededForm, "LBL_TotalNbLines").Text);
            }
        }

        // Two orders of a line each (a piece's, a glass table's), chosen in the list view's order
        // list: the accumulated order made of them holds both lines, and they are part of it (no
        // longer split); its form shows the setup cost and weight surcharge of its profiles (none).
        [Fact]
        public void AccumulatedOrderHoldsTheLinesOfItsOrders()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                HN_Order[] orders = { NewOrderWithALine(main), NewOrderWithALine(main, "MI_AppendGlassTable_Click") };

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
                Assert.Equal(0.0.ToString("N2"), MainWindow.Get<Label>(manager.EmbededForm, "lSetupCostPriceValue").Text);
                Assert.Equal(0.0.ToString("N2"), MainWindow.Get<Label>(manager.EmbededForm, "lSurchargeProfileCostPriceValue").Text);
                Assert.All(orders, o => Assert.False(o.IsSplitPossible()));
            }
        }

        // An order split in the split window (its glass table line moved to the new order, Ok), then
        // undone by the main window's Unsplit order: the new order holds the line; the unsplit deletes
        // it, from the tree too, and the order stays, no longer split once the list is read again
        // (another order edited), with its line back, once.
        [Fact]
        public void SplitOrderIsUnsplit()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                string code = NewOrderWithALine(main, "MI_AppendGlassTable_Click").Code;
                Func<string, HN_Order> edit = c =>
                {
                    var order = manager.CurrentList.OfType<HN_Order>().Single(o => o.Code == c);
                    manager.SelectNodeFromObject(order, true);
                    manager.EditCurrentObject();
                    return order;
                };
                edit(code);
                Answers report = null;
                var move = new Timer { Interval = 200 };
                move.Tick += (s, e) =>
                {
                    foreach (Form split in Application.OpenForms.OfType<Velranex.Dlg_WF_SplitOrderArticleList>().Where(f => f.Visible).ToList())
                    {
                        move.Stop();
                        MainWindow.Call(split, "BTN_CopyToRight_Click", split, EventArgs.Empty);
                        MainWindow.Get<Button>(split, "BT_Ok").PerformClick();
                        report = new Answers(); // the split's result
                    }
                };
                move.Start();
                MainWindow.Click(main, "MI_SplitOrder");
                move.Dispose();
                report?.Dispose();
                edit(code + "-1");
                Assert.Equal(1, Lines(manager).Rows.Count);

                using (new Answers())
                {
                    HN_Order order = edit(code);
                    Assert.True(order.IsUnSplitPossible());
                    MainWindow.Click(main, "MI_UnSplitOrder");
                    Assert.Equal(SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT, order.SplitOrderType);
                }
                Assert.DoesNotContain(code + "-1", manager.CurrentList.OfType<HN_Order>().Select(o => o.Code));
                NewOrder(main);
                MainWindow.Call(main, "RefreshBrowser");
                Assert.Equal(SPLIT_ORDER_TYPE_T.NOT_TO_SPLIT, edit(code).SplitOrderType);
                Assert.Equal(1, Lines(manager).Rows.Count);
                Assert.DoesNotContain(code + "-1", main.TreeViewGroup.Nodes.Cast<DevComponents.AdvTree.Node>().SelectMany(n => n.Nodes.Cast<DevComponents.AdvTree.Node>()).Select(n => (n as HN_TreeNode)?.ItemData?.Code));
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

        // The list view's order list sorted by a column while a group's row is chosen: the list is
        // sorted and the group stays chosen.
        [Fact]
        public void OrderListSortsWithAGroupChosen()
        {
            using (var main = MainWindow.Open())
            {
                HN_Manager manager = Manager(main);
                NewOrderWithALine(main);
                main.TreeViewGroup.SelectedNode = manager.RootGroup.TreeNodeList[0];
                MainWindow.Click(main, "MI_NewGroup");
                manager.ExitCurrentObject(true);
                main.TreeViewGroup.SelectedNode = manager.RootGroup.TreeNodeList[0];

                MainWindow.Call(main, "BT_ListView_Click", null, EventArgs.Empty);
                var list = Assert.IsType<Dlg_WU_OrderList>(manager.EmbededForm);
                var grid = (DataGridView)MainWindow.Call(list, "GetListView");
                DataGridViewColumn description = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Description");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = row.Cells[0].Value is HN_Group;
                MainWindow.Call(list, "L_List_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(description.Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(SortOrder.Ascending, description.HeaderCell.SortGlyphDirection);
                Assert.IsType<HN_Group>(Assert.Single(grid.SelectedRows.Cast<DataGridViewRow>()).Cells[0].Value);
            }
        }
    }
}
