/*
 * Wraps a native price grid and turns its table entries into PriceTableInformation wrappers on
 * first request, then caches that list for later reads.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1214, DefaultLabel = "Price Grid Data")]
    public partial class PriceGridData : PriceGridDataBase, IEntryPoint
    {
        public unsafe PriceGridData(H_PriceGridData* t) : base(t) { }
        private List<PriceTableInformation> _priceTableInformations;
        private List<GridValue> _values;

        [ContextProperty(TranslateID = 1215, DefaultLabel = "Price Table Informations")]
        public unsafe List<PriceTableInformation> PriceTableInformations
        {
            get
            {
                // The list is built only once. Later reads, even after a first read that found no
                // tables, return this same instance, so a caller that modifies it changes what
                // every other caller sees.
                if (_priceTableInformations == null)
                {
                    _priceTableInformations = new List<PriceTableInformation>();
                    int tableIndex = 0;
                    // The count from vyv is checked before the loop and read again after each
                    // item. A count of 0 or less leaves the list empty; a count of 3 fetches
                    // indices 0, 1 and 2 through vyu.
                    if (0 < Module1.vyv(pointer))
                    {
                        do
                        {
                            H_PriceTableInformation* data = Module1.vyu(pointer, tableIndex);
                            _priceTableInformations.Add(new PriceTableInformation(data));
                            tableIndex++;
                        }
                        while (tableIndex < Module1.vyv(pointer));
                    }
                }

                GC.KeepAlive(this);
                return _priceTableInformations;
            }
        }

        /// <summary>
        /// Empty here; it is virtual, so a subclass may override it.
        /// </summary>
        public virtual void ReleaseComponents()
        {
        }
    }
}
