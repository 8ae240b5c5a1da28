/*
 * Builds a sum list manager with one Profiles category of three attributes: Code, Length and an
 * unchecked Availability. It runs the manager's table script against an in-memory SQLite database
 * and inserts three rows. Tests then execute the queries the manager generates: category data
 * under a checked filter and a descending sort, the matching order pointers, and availability
 * updates followed by dropping and recreating the tables. Other tests save and delete a category
 * and read an Excel export back with NPOI.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Kernel.dotnet;
using Kernel.dotnet.SumList;
using Xunit;

namespace Tests.Wpf
{
    /// <summary>
    /// The sum list window (047 Dlg_WPF_SumList) loads the manager's script into an in-memory SQLite database,
    /// shows a category through getSQLCategoryData and pairs its rows with getSQLOrderPointer's; here the rows
    /// are written by the test into the table the script makes.
    /// </summary>
    public class SumListTests
    {
        private static HN_SumListAttribute Attribute(string name, int index, bool isChecked = true)
        {
            // OrderBy starts at NONE, so only a sort a test sets explicitly takes part.
            return new HN_SumListAttribute { Name = name, DisplayedName = name, DisplayIndex = index, IsChecked = isChecked, OrderBy = eOrderBy.NONE };
        }

        private static (HN_SumListManagement, HN_SumListCategory, SQLiteConnection) Load()
        {
            var manager = new HN_SumListManagement();
            var category = new HN_SumListCategory { Name = "Profiles" };
            category.Attributes.Add(Attribute("Length", 1));
            category.Attributes.Add(Attribute("Code", 0));
            // Display indexes put Code before Length although Length is added first; Availability
            // is unchecked and so is not a shown column.
            category.Attributes.Add(Attribute("Availability", 2, false));
            manager.Categories.Add(category);
            // An in-memory database lives only as long as its connection, which is why Load hands
            // the open connection back to the test.
            var connection = new SQLiteConnection("Data Source=:memory:");
            connection.Open();
            Run(connection, manager.getSQLScript());
            // A'1 contains a quote and appears on rows 1 and 3, so the filter on it must keep
            // both.
            foreach (var row in new[] { ("1", "A'1", "300"), ("2", "B", "100"), ("3", "A'1", "200") })
            {
                var insert = new SQLiteCommand("INSERT INTO SumList (OrderListPointer, Code, Length) VALUES (@p, @c, @l)", connection);
                insert.Parameters.AddWithValue("@p", row.Item1);
                insert.Parameters.AddWithValue("@c", row.Item2);
                insert.Parameters.AddWithValue("@l", row.Item3);
                insert.ExecuteNonQuery();
            }
            return (manager, category, connection);
        }

        private static void Run(SQLiteConnection connection, string sql)
        {
            new SQLiteCommand(sql, connection).ExecuteNonQuery();
        }

        private static DataTable Query(SQLiteConnection connection, string sql)
        {
            var table = new DataTable();
            new SQLiteDataAdapter(sql, connection).Fill(table);
            return table;
        }

        [Fact]
        public void CategoryShowsCheckedColumnsFilteredAndSortedWithItsPointersInStep()
        {
            var (manager, category, connection) = Load();
            var code = category.getAttributeByName("Code");
            code.HasFilters = true;
            code.CurrentValues = new List<HN_SumListValue> { new HN_SumListValue { Value = "A'1", IsChecked = true }, new HN_SumListValue { Value = "B" } };
            var length = category.getAttributeByName("Length");
            length.HasFilters = true;
            length.OrderBy = eOrderBy.DESC;

            var data = Query(connection, manager.getSQLCategoryData(category));
            Assert.Equal(new[] { "Code", "Length" }, data.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Checked A'1 keeps rows 1 (300) and 3 (200), unchecked B drops row 2, and the
            // descending sort on Length gives 300 then 200.
            Assert.Equal(new[] { "300", "200" }, data.Rows.Cast<DataRow>().Select(r => (string)r["Length"]));
            var pointers = Query(connection, manager.getSQLOrderPointer(category));
            // Pointers come back in the same order, so data row i pairs with pointer i.
            Assert.Equal(new[] { "1", "3" }, pointers.Rows.Cast<DataRow>().Select(r => (string)r[0]));

            // A filter with no value checked keeps no row.
            code.CurrentValues.ForEach(v => v.IsChecked = false);
            // Unchecking every value of a filter empties the result instead of lifting the filter.
            Assert.Empty(Query(connection, manager.getSQLCategoryData(category)).Rows);
        }

        [Fact]
        public void AvailabilitiesAreWrittenToTheirRowsAndTheDatabaseIsRebuilt()
        {
            var (manager, _, connection) = Load();
            // Keys are order pointers, so only row 3 gets the text with the quote; rows 1 and 2
            // stay NULL, and the second dictionary is empty.
            Run(connection, manager.getSQLUpdateAvailabilities(new Dictionary<string, string> { { "3", "it's 2" } }, new Dictionary<string, string>()));
            var rows = Query(connection, "SELECT OrderListPointer, Availability FROM SumList ORDER BY OrderListPointer");
            Assert.Equal(new object[] { System.DBNull.Value, System.DBNull.Value, "it's 2" }, rows.Rows.Cast<DataRow>().Select(r => r[1]));

            // Dropping the tables and running the script again leaves an empty SumList table.
            Run(connection, manager.getSqlDropTables());
            Run(connection, manager.getSQLScript());
            Assert.Empty(Query(connection, "SELECT * FROM SumList").Rows);
        }

        [Fact]
        public void SavingACreatedCategoryKeepsItsQueryAsTheSavedOne()
        {
            var manager = new HN_SumListManagement();
            // A unique name keeps any existing category with a similar name from affecting create
            // and save.
            var category = new HN_SumListCategory { Name = "Glass " + System.Guid.NewGuid() };
            category.Attributes.Add(Attribute("Code", 0));
            // A category that has not been created yet cannot be saved.
            Assert.False(manager.saveSumListCategory(category));

            Assert.True(manager.createSumListCategory(category));
            Assert.True(manager.saveSumListCategory(category));
            // Saving stores the generated data query as the category's base request.
            Assert.Equal(manager.getSQLCategoryData(category), category.BaseSQLRequest);
            Assert.Contains(category, manager.Categories);

            manager.deleteSumListCategory(category);
            Assert.DoesNotContain(category, manager.Categories);
            // Once deleted, the category can no longer be saved.
            Assert.False(manager.saveSumListCategory(category));
        }

        [Fact]
        public void ExcelExportWritesOneSheetPerCategoryWithItsShownColumns()
        {
            var (manager, category, _) = Load();
            category.getAttributeByName("Code").DisplayedName = "Article";
            string file = System.IO.Path.GetTempFileName();
            Assert.True(manager.exportToExcel(new List<HN_SumListCategory> { category }, file));
            var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
            // The header row uses DisplayedName, so Code appears as Article, and the unchecked
            // Availability column is left out.
            Assert.Equal("Profiles 1", sheet.SheetName);
            Assert.Equal(new[] { "Article", "Length" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
            System.IO.File.Delete(file);
        }
    }
}
