/*
 * Declares the palette price model: a string-to-string palette list, a currency update and the
 * price table held as a DataSet.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using HComp;
using Presentation.Winforms.Translation;

namespace HDialogsDataModels
{
    public interface BRANEREN_PalettePriceModel : INotifyPropertyChanged
    {
        Dictionary<string, string> GetPaletteList();
        void UpdateCurrency(HN_Currency currency);
        DataSet PriceTableData { get; set; }
    }
}
