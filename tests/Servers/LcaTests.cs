/*
 * Writes small NPOI workbooks to temporary files, then reads them back: the life-cycle workbook
 * through LCA_Manager.ReadLcaFile and the glass sheet through ExcelReader.ParseFile. Put and
 * Datasets lay out the rows that the readers expect: a version row, a header row of indicator
 * names, then dataset blocks whose id is quoted and whose later rows leave the id empty. Each test
 * deletes its file right after the read, before the assertions run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelbeTro;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Reading an LCA (life-cycle assessment) workbook and a glass import sheet (015_MelbeTro) that
    /// the test writes.
    /// </summary>
    public class LcaTests
    {
        /// <summary>
        /// Reuses an existing row, so later calls can add cells beside earlier ones. A null entry
        /// leaves its cell out. Any value other than a double is cast to string, so an int throws.
        /// </summary>
        private static void Put(ISheet sheet, int row, params object[] cells)
        {
            IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
            for (int c = 0; c < cells.Length; c++)
            {
                if (cells[c] == null) continue;
                ICell cell = r.CreateCell(c);
                if (cells[c] is double d) cell.SetCellValue(d); else cell.SetCellValue((string)cells[c]);
            }
        }

        /// <summary>
        /// Row 0 holds the version. Row 1 holds the headers: Code, then the indicators GWP and ODP.
        /// At at, a block starts with the quoted id; the next row has no id and adds code A2 to the
        /// same dataset.
        /// </summary>
        private static void Datasets(ISheet sheet, string version, string id, int at)
        {
            Put(sheet, 0, "Version", version, "Date", "2024-05-01", "SP", "SP40");
            Put(sheet, 1, "Id", "Name", "Code", "Unit", "GWP", "ODP");
            Put(sheet, at, "\"" + id + "\"", "Aluminium", "A1", "kg CO2", 1.5, 0.25);
            Put(sheet, at + 1, null, null, "A2", "kg", 2.0, 0.5);
        }

        [Fact]
        public void LcaSheetIsReadPerDatasetIndicatorAndParameter()
        {
            string file = Path.Combine(Path.GetTempPath(), "lca-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var workbook = new XSSFWorkbook();
            ISheet data = workbook.CreateSheet("Datasets");
            Datasets(data, "2.1", "ds-1", 3);
            Put(data, 32, null, null, "R1", null, 0.75); // recycling values, 29 rows below the dataset
            Datasets(data, "2.1", "ds-2", 40);
            ISheet transport = workbook.CreateSheet("Transport");
            Datasets(transport, "2.2", "tr-1", 3);
            transport.GetRow(1).RemoveCell(transport.GetRow(1).GetCell(0)); // no header above the id column
            using (var stream = File.Create(file)) workbook.Write(stream, false);

            var manager = new LCA_Manager();
            // The list is indexed by dataset, then id, then indicator, then parameter code. The
            // assertions show the quotes around the id removed.
            List<Dictionary<string, Dictionary<string, Dictionary<string, string>>>> lca = manager.ReadLcaFile(file);
            File.Delete(file);

            // There is one entry for each dataset block: ds-1 and ds-2 from Datasets, then tr-1
            // from Transport.
            Assert.Equal(3, lca.Count);
            // The expected values use double.ToString in the current culture, so they match
            // however the reader formats numbers under that culture.
            Assert.Equal(1.5.ToString(), lca[0]["ds-1"]["GWP"]["A1"]);
            Assert.Equal(0.5.ToString(), lca[0]["ds-1"]["ODP"]["A2"]);
            Assert.Equal(2.0.ToString(), lca[1]["ds-2"]["GWP"]["A2"]);
            Assert.Equal(0.25.ToString(), lca[2]["tr-1"]["ODP"]["A1"]);
            Assert.Equal("kg CO2", manager.GetCodeWithUnit()["A1"]);
            // The recycling row at 32, 29 rows below ds-1's block at 3, is filed under ds-1.
            Assert.Equal(0.75.ToString(), manager.GetGabiRecDict()["ds-1"]["R1"]);
            // Transport's version 2.2 is the one kept, not Datasets' 2.1.
            Assert.Equal("2.2", manager.GetLcaVersion());
        }

        [Fact]
        public void BlankParameterCellsGiveNoUnitEntry()
        {
            string file = Path.Combine(Path.GetTempPath(), "lca-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var workbook = new XSSFWorkbook();
            ISheet data = workbook.CreateSheet("Datasets");
            Datasets(data, "2.1", "ds-1", 3);
            data.CreateRow(5).CreateCell(2); // formatted but empty cells below the block
            data.CreateRow(6).CreateCell(2);
            Datasets(workbook.CreateSheet("Transport"), "2.2", "tr-1", 3);
            using (var stream = File.Create(file)) workbook.Write(stream, false);

            var manager = new LCA_Manager();
            List<Dictionary<string, Dictionary<string, Dictionary<string, string>>>> lca = manager.ReadLcaFile(file);
            File.Delete(file);

            Assert.Equal(1.5.ToString(), lca[0]["ds-1"]["GWP"]["A1"]);
            // The empty Code cells in rows 5 and 6 add no key. Only A1 and A2 remain.
            Assert.Equal(new[] { "A1", "A2" }, manager.GetCodeWithUnit().Keys);
        }

        /// <summary>
        /// The glass import reads its sheet by header: a gap in the header row, a formula cell and
        /// a yes/no cell are read like the cells beside them.
        /// </summary>
        [Fact]
        public void ImportSheetWithFormulaBooleanAndHeaderGapIsRead()
        {
            string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Glass");
            // Column 1 has no header. Its cells are skipped, and the columns after it keep their
            // own headers.
            Put(sheet, 0, "Code", null, "Width", "Laminated");
            Put(sheet, 1, "G1");
            sheet.GetRow(1).CreateCell(2).SetCellFormula("1000+250");
            sheet.GetRow(1).CreateCell(3).SetCellValue(true);
            // Stores the result 1250 with the formula in the written file.
            XSSFFormulaEvaluator.EvaluateAllFormulaCells(workbook);
            using (var stream = File.Create(file)) workbook.Write(stream, false);

            List<Dictionary<string, string>> rows = ExcelReader.ParseFile(file);
            File.Delete(file);

            Assert.Single(rows);
            Assert.Equal("G1", rows[0]["Code"]);
            Assert.Equal("1250", rows[0]["Width"]);
            // The boolean cell comes back as the text TRUE.
            Assert.Equal("TRUE", rows[0]["Laminated"]);
        }
    }
}
