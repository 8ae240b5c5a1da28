// What the parts-list files share and the first commit does not hold: the kind of table that a
// part goes to, the table and row-list interfaces that the parts-list window and model work
// through, and the event that a row list raises before a row leaves it.
using System.ComponentModel;
using System.Windows.Forms;

namespace HNativeSharedDefinitions { internal static class NamespaceMarker007b { } }

/// <summary>
/// The table of the parts list that a part goes to. The window's buttons name three of them
/// shorter (LengthArt, PieceArt, Tables); no table is PartListTable_NA, -1 as a part without one
/// answers.
/// </summary>
public enum E_PartListTable
{
    PartListTable_NA = -1, Profiles, LengthArticlesPart, PieceArticlesPart, HardwareArticlesPart, Frames, Glasses, InfillPlate, ConstructionArticle,
    LengthArt = LengthArticlesPart, PieceArt = PieceArticlesPart, Tables = Glasses
}

namespace Ccs
{
    public delegate void RemoveEvent(object value);

    /// <summary>
    /// A bindable row list of one table that sorts by a column (a property of its rows).
    /// </summary>
    public interface BRANEREN_PL_SortableBindingList
    {
        event RemoveEvent beforeRemoveEvent;
        void Sort();
        void SetSortablePropertyName(string propertyName);
        string GetSortablePropertyName();
        bool IsSortInAscendingDirection();
    }

    public static class HN_PL_SortableBindingListExtensions
    {
        /// <summary>
        /// The property of the list's rows with this name, or null when the rows have none.
        /// </summary>
        public static PropertyDescriptor GetSortPropertyByName(this BRANEREN_PL_SortableBindingList list, string propertyName)
        {
            return ListBindingHelper.GetListItemProperties(list).Find(propertyName ?? "", false);
        }

        /// <summary>
        /// Sorts again by the same column in the given direction.
        /// </summary>
        public static void SetSortDirection(this BRANEREN_PL_SortableBindingList list, bool ascending)
        {
            IBindingList bindingList = (IBindingList)list;
            bindingList.ApplySort(bindingList.SortProperty, ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }
    }

    /// <summary>
    /// One table of the parts list: its kind, columns, rows and how the rows are sorted and shown.
    /// </summary>
    public interface BRANEREN_PartList_Table
    {
        E_PartListTable GetTableType();
        bool Visible { get; set; }
        string ColumnUsedToSort { get; set; }
        bool SortInAscDirection { get; set; }
        System.Collections.Generic.List<HN_PartList_Column> Columns { get; set; }
        BRANEREN_PartList_Table CloneWithoutContent();
        void DisplayOnGrid(DataGridView gridView);
        void AddRow(object data, HN_PartList_Part part);
        BRANEREN_PL_SortableBindingList GetDataRows();
        void ClearRows();
        void SortRows();
    }
}
