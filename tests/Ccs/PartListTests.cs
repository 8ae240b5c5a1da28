using System.Collections;
using System.Linq;
using Ccs;
using DevComponents.AdvTree;
using Velranex;
using Xunit;

namespace Tests.Ccs
{
    public class PartListTests
    {
        static HN_PartList_LengthArticlePart Bar(string article, double length, int quantity = 1)
        {
            return new HN_PartList_LengthArticlePart { Article = article, Description = "", Length = length, Quantity = quantity, SurfaceFinish = "", Availability = "", Allocations = "" };
        }

        static double[] Lengths(BRANEREN_PartList_Table table)
        {
            return ((IEnumerable)table.GetDataRows()).Cast<HN_PartList_LengthArticlePart>().Select(p => p.Length).ToArray();
        }

        // The profiles table of a new parts list takes bars rounded to two decimals, sorted by its
        // sort column, and sorts again when the direction changes.
        [Fact]
        public void ProfilesTableRoundsAndSortsItsBars()
        {
            var tables = new HN_PartsListTablesModel(new HN_PartsList().GetTables());
            BRANEREN_PartList_Table profiles = tables.GetTableByType(E_PartListTable.Profiles);
            profiles.ColumnUsedToSort = "Length";

            profiles.AddRow(null, Bar("P1", 2500.456));
            profiles.AddRow(null, Bar("P2", 1200));
            profiles.AddRow(null, Bar("P3", 1800));
            profiles.SortRows();
            Assert.Equal(new[] { 1200, 1800, 2500.46 }, Lengths(profiles));

            profiles.SortInAscDirection = false;
            Assert.Equal(new[] { 2500.46, 1800, 1200 }, Lengths(profiles));
            Assert.False(profiles.SortInAscDirection);
        }

        // The window's short names reach the same tables; a table type that the list lacks gives null.
        [Fact]
        public void TablesAreFoundByType()
        {
            var tables = new HN_PartsListTablesModel(new HN_PartsList().GetTables());

            Assert.Same(tables.GetTableByType(E_PartListTable.LengthArticlesPart), tables.GetTableByType(E_PartListTable.LengthArt));
            Assert.Equal(E_PartListTable.Glasses, tables.GetTableByType(E_PartListTable.Tables).GetTableType());
            Assert.Null(tables.GetTableByType(E_PartListTable.ConstructionArticle));
        }

        // Accumulated mode sums equal bars; another length stays a line of its own.
        [Fact]
        public void EqualBarsAccumulate()
        {
            var first = Bar("P1", 1200, 2);

            Assert.True(first.TryAcumulatePart(Bar("P1", 1200.0004, 3)));
            Assert.False(first.TryAcumulatePart(Bar("P1", 1300)));
            Assert.Equal(5, first.Quantity);
        }

        // The parts-list configuration's tree: a table's row unticked while another row is selected
        // hides that table and disables its columns' rows; the selected row's table stays shown.
        [Fact]
        public unsafe void UntickedTableRowHidesItsTable()
        {
            using (var configuration = new UC_PartsListConfiguration(null))
            {
                MainWindow.Call(configuration, "UC_PartsListConfiguration_Load", configuration, System.EventArgs.Empty);
                var tree = MainWindow.Get<AdvTree>(configuration, "atColumnsVisibility");
                Node selected = tree.Nodes[0], unticked = tree.Nodes[1];
                tree.SelectedNode = selected;
                unticked.Checked = false;
                MainWindow.Call(configuration, "atColumnsVisibility_AfterCheck", tree, new AdvTreeCellEventArgs(eTreeAction.Mouse, unticked.Cells[0]));
                Assert.False(((BRANEREN_PartList_Table)unticked.DataKey).Visible);
                Assert.All(unticked.Nodes.Cast<Node>(), n => Assert.False(n.Enabled));
                Assert.True(((BRANEREN_PartList_Table)selected.DataKey).Visible);
            }
        }

        // A bar whose allocations were never set takes those of the bar merged into it.
        [Fact]
        public void BarWithoutAllocationsTakesTheMergedOnes()
        {
            var first = new HN_PartList_LengthArticlePart { Article = "P1", Description = "", Length = 1200, SurfaceFinish = "", Availability = "" };
            var second = Bar("P1", 1200);
            second.Allocations = "Pos 1";

            Assert.True(first.TryAcumulatePart(second));
            Assert.Equal("Pos 1", first.Allocations);
        }

        // The parts list's view of a construction, finalized without a Dispose: its finalizer
        // disposes nothing managed (the control stays undisposed on the finalizer thread).
        [Fact]
        public unsafe void UndisposedPartsViewIsNotDisposedByItsFinalizer()
        {
            var view = new DLG_WU_MFCPart(null);
            bool disposed = false;
            view.Disposed += (s, e) => disposed = true;
            MainWindow.Call(view, "Dispose", false); // what its finalizer runs
            Assert.False(disposed);
        }
    }
}
