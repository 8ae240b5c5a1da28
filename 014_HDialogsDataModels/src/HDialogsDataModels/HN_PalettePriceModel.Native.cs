using System;
using System.Data;

namespace HDialogsDataModels
{
    /// <summary>
    /// The palette prices' currency: prices show with the currency's digits after the dot.
    /// </summary>
    unsafe public partial class HN_PalettePriceModel
    {
        private HN_Currency _currency;

        public virtual void UpdateCurrency(HN_Currency currency)
        {
            _currency = currency;
            DataTable priceTable = _pricesDataSet?.Tables["priceTable"];
            if (priceTable == null || currency == null)
                return;
            foreach (DataRow row in priceTable.Rows)
            {
                foreach (DataColumn column in priceTable.Columns)
                {
                    if (IsPackageUnitColumn(column) && double.TryParse(Convert.ToString(row[column], System.Globalization.CultureInfo.CurrentCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out double price))
                        row[column] = Math.Round(price, currency.DigitsAfterDot);
                }
            }
            OnPropertyChanged("PriceTableData");
        }
    }
}

namespace HDialogsDataModels
{
    /// <summary>
    /// The palette price table's rows between the DataSet and the kernel's price column list: one row a
    /// palette, one price a package-unit column.
    /// </summary>
    unsafe public partial class HN_PalettePriceModel
    {
        /// <summary>The palettes the current user may price: id to name.</summary>
        private System.Collections.Generic.Dictionary<string, string> CreatePaletteListForCurrentUser()
        {
            var palettes = new System.Collections.Generic.Dictionary<string, string>();
            for (uint i = 0; i < HModelManageDialogNative.swig.PaletteCount(); i++)
                palettes[HModelManageDialogNative.swig.PaletteId(i)] = HModelManageDialogNative.swig.PaletteName(i);
            return palettes;
        }

        private string GetPaletteId(string nativePaletteId) => nativePaletteId;

        private double GetTablePrice(H_PriceColumnList* pPriceTable, int iRow, int column)
            => HModelManageDialogNative.swig.GetPrice(pPriceTable, (uint)column, (uint)iRow);

        private void CreatePriceTableRow(DataTable srcPriceTable, H_PriceColumnList* pPriceTable, int rowPos)
        {
            if (IsPriceTableRowValid(srcPriceTable.Rows[rowPos]))
                HModelManageDialogNative.swig.AddRow(pPriceTable, Convert.ToString(srcPriceTable.Rows[rowPos]["paletteID"]));
        }

        /// <summary>
        /// Writes the row's price of each package unit into the native row of the same palette.
        /// </summary>
        private void SetPricesInPriceTableRow(DataTable srcPriceTable, H_PriceColumnList* pPriceTable, int rowPos, DbIdHandle* currency)
        {
            DataRow row = srcPriceTable.Rows[rowPos];
            if (!IsPriceTableRowValid(row))
                return;
            uint nativeRow = HModelManageDialogNative.swig.FindRow(pPriceTable, Convert.ToString(row["paletteID"]));
            for (uint column = 0; column < HModelManageDialogNative.swig.alkr(pPriceTable); column++)
            {
                string header = HModelManageDialogNative.swig.alkq(pPriceTable, column).ToString();
                if (srcPriceTable.Columns.Contains(header) && double.TryParse(Convert.ToString(row[header], System.Globalization.CultureInfo.CurrentCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out double price))
                    HModelManageDialogNative.swig.SetPrice(pPriceTable, column, nativeRow, price);
            }
        }
    }
}
