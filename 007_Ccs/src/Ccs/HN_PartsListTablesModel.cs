using System;
using System.Collections.Generic;
namespace Ccs
{
    /// <summary>
    /// Wraps a caller-supplied list of parts-list tables without copying it. Lookup, visibility and
    /// row clearing all work on that shared list. Dispose(true) empties the list, and the finalizer
    /// only drops the reference to it.
    /// </summary>
    public class HN_PartsListTablesModel : IDisposable
    {
        private List<BRANEREN_PartList_Table> _tables;
        public HN_PartsListTablesModel(List<BRANEREN_PartList_Table> tables)
        {
            this._tables = tables;
        }
        
        ~HN_PartsListTablesModel()
        {
            this.Dispose(false);
        }
        
        private void ReleaseTables()
        {
            this._tables.Clear();
        }
        
        private void Destruct()
        {
            this._tables = null;
        }
        
        public BRANEREN_PartList_Table GetTableByType(E_PartListTable tableType)
        {
            // Linear search that returns the first table of the given type, so if two tables share
            // a type the later one is never found. Returns null when no table matches.
            foreach (BRANEREN_PartList_Table table in this._tables)
            {
                if (table.GetTableType() == tableType)
                {
                    return table;
                }
            }
            return null;
        }
        
        public void SetVisible(E_PartListTable tableType, bool typeVisible)
        {
            // The type must have a table, since a null result is dereferenced on the next line.
            BRANEREN_PartList_Table tableByType = this.GetTableByType(tableType);
            tableByType.Visible = typeVisible;
        }
        
        public List<BRANEREN_PartList_Table> GetTables()
        {
            // Returns the stored list itself, so the caller's changes affect later lookups and
            // clears.
            return this._tables;
        }
        
        public void ClearTablesContents()
        {
            foreach (BRANEREN_PartList_Table table in this._tables)
            {
                // Empties each table's rows but keeps the tables in the list, ready for
                // FillTablesBySelectedItems to refill them.
                table.ClearRows();
            }
        }
        
        /// <summary>
        /// Disposing clears the table list; finalizing only drops the reference to it and leaves the
        /// caller's list untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseTables();
            }
            else
            {
                this.Destruct();
            }
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
