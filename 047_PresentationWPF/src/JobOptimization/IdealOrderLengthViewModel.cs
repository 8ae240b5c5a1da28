/*
 * Exposes the settings of one HN_ProfileGroupIdealOrderLengthPtr to WPF bindings without keeping a
 * copy of them. Every property getter reads straight from the wrapped object, and every setter
 * writes back to it. Numeric fields are shown as strings and parsed with uint.Parse on write. Most
 * setters then call Refresh, which raises PropertyChanged with a null name so bound views re-read
 * every property. The currency list and its initial selection are built once, in the constructor,
 * from the wrapped object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Kernel.dotnet;

namespace Presentation.WPF.JobOptimization
{
    public class IdealOrderLengthViewModel: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Filled once in the constructor and sorted by currency name; the private setter keeps
        /// bindings from replacing the list.
        /// </summary>
        public List<Currency> CurrencyList { get; private set; }
        /// <summary>
        /// Holds only the local selection; the constructor sets it to the entry whose name matches
        /// GetCurrency, or to null if no entry matches.
        /// </summary>
        public Currency SelectedCurrency { get; set; }

        HN_ProfileGroupIdealOrderLengthPtr _ideal;
        /// <summary>
        /// These two setters write through without calling Refresh, so no change notification is
        /// raised for them.
        /// </summary>
        public bool OptiMultiLength { get { return _ideal.OptiMultiLength; } set { _ideal.OptiMultiLength = value; } }
        public bool UseList { get { return _ideal.UseList; } set { _ideal.UseList = value; } }

        /// <summary>
        /// uint.Parse throws on empty, negative or non-numeric text, and in that case neither the
        /// store nor Refresh runs; the Int twin below exposes the raw number for code that needs
        /// it.
        /// </summary>
        public string SearchRangeMin { get { return _ideal.SearchRangeMin.ToString(); } set { _ideal.SearchRangeMin = uint.Parse(value); Refresh(); } }
        public uint SearchRangeMinInt { get { return _ideal.SearchRangeMin; } }

        public string SearchRangeMax { get { return _ideal.SearchRangeMax.ToString(); } set { _ideal.SearchRangeMax = uint.Parse(value); Refresh(); } }
        public uint SearchRangeMaxInt { get { return _ideal.SearchRangeMax; } }

        public string SearchRangeFrom { get { return _ideal.SearchRangeFrom.ToString(); } set { _ideal.SearchRangeFrom = uint.Parse(value); Refresh(); } }
        public string SearchRangeTo { get { return _ideal.SearchRangeTo.ToString(); } set { _ideal.SearchRangeTo = uint.Parse(value); Refresh(); } }
        public string Step { get { return _ideal.Step.ToString(); } set { _ideal.Step = uint.Parse(value); Refresh(); } }

        public string AlternativeLength { get { return _ideal.AlternativeLength.ToString(); } set { _ideal.AlternativeLength = uint.Parse(value); Refresh(); } }
        public string MinWaste { get { return _ideal.MinWaste.ToString(); } set { _ideal.MinWaste = uint.Parse(value); Refresh(); } }

        /// <summary>
        /// The getter narrows the stored value with an explicit float cast, and the setter hands
        /// the float back to the wrapped object.
        /// </summary>
        public float PriceSurchageInsulated { get { return (float)_ideal.PriceSurchageInsulated; } set { _ideal.PriceSurchageInsulated = value; Refresh(); } }
        public float PriceSurchageNonInsulated { get { return (float)_ideal.PriceSurchageNonInsulated; } set { _ideal.PriceSurchageNonInsulated = value; Refresh(); } }

        public float LimitOfMinorQuantityInsulated { get { return (float)_ideal.LimitOfMinorQuantityInsulated; } set { _ideal.LimitOfMinorQuantityInsulated = value; Refresh(); } }
        public float LimitOfMinorQuantityNonInsulated { get { return (float)_ideal.LimitOfMinorQuantityNonInsulated; } set { _ideal.LimitOfMinorQuantityNonInsulated = value; Refresh(); } }
        public float MinorQuantityFixedSurchargeInsulated { get { return (float)_ideal.MinorQuantityFixedSurchargeInsulated; } set { _ideal.MinorQuantityFixedSurchargeInsulated = value; Refresh(); } }
        public float MinorQuantityFixedSurchargeNonInsulated { get { return (float)_ideal.MinorQuantityFixedSurchargeNonInsulated; } set { _ideal.MinorQuantityFixedSurchargeNonInsulated = value; Refresh(); } }

        public IdealOrderLengthViewModel(HN_ProfileGroupIdealOrderLengthPtr ideal)
        {
            _ideal = ideal;

            // Each tuple is read as name, symbol and decimal digits, and the list is ordered by
            // name before mapping, so entries named B then A come out as A, B.
            this.CurrencyList = _ideal.GetCurrencyList().OrderBy(x => x.Item1).Select(x => new Currency { Name = x.Item1, Symbol = x.Item2, NrDecimalDigits = x.Item3 }).ToList();
            this.SelectedCurrency = this.CurrencyList.FirstOrDefault(x => x.Name == _ideal.GetCurrency());
        }

        public void Refresh()
        {
            if (PropertyChanged != null)
            {
                // A null property name tells WPF that all properties of this object changed, so
                // one call covers whichever field was edited.
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(null));
            }
        }
    }
}
