/*
 * Serves lists of code/description items: one list is read from the HP_LengthArticle table on
 * first access and then kept, while a per-type dictionary holds lists that callers store and fetch
 * themselves. PermanentDataListItem.Set fills each item from a data row.
 */
using System.Collections.Generic;
using Kernel.dotnet.Database;

namespace Presentation.Model.Velranex
{
    public class Main
    {
        private Dictionary<int, List<PermanentDataListItem>> _cache;

        private List<PermanentDataListItem> permanentDataListItem;
        public List<PermanentDataListItem> PermanentDataListItem
        {
            get
            {
                // The field is non-null after the first load, so the query runs at most once per
                // instance.
                if (permanentDataListItem == null)
                {
                    UpdatePermanentDataListItem();
                }
                return permanentDataListItem;
            }
        }

        public List<PermanentDataListItem> GetByType(int type)
        {
            // A type that was never stored gives null, not an empty list.
            if (_cache.ContainsKey(type))
            {
                return _cache[type];
            }
            else
            {
                return null;
            }
        }

        public void SetByType(int type, List<PermanentDataListItem> data)
        {
            // Replaces any list already stored for this type.
            _cache[type] = data;
        }

        public Main()
        {
            _cache = new Dictionary<int, List<PermanentDataListItem>>();
        }

        void UpdatePermanentDataListItem()
        {
            DataBase db = new DataBase("ccsbase");
            permanentDataListItem = new List<PermanentDataListItem>();
            db.Execute(permanentDataListItem, @"Select code, data From HP_LengthArticle");
        }
    }

    public class PermanentDataListItem : IItem
    {
        public string id;
        public string description;

        public void Set(IDatas data)
        {
            // Column 0 is code and column 1 is data, matching the select's column order.
            this.id = data.GetString(0);
            this.description= data.GetString(1);
        }
    }

}
