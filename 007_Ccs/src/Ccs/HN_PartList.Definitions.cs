// What the parts-list files share: the kind of table that a part goes to, the table and
// row-list interfaces that the parts-list window and model work through, and the event that a
// row list raises before a row leaves it.
using System;
using System.Collections.Generic;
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

    public delegate void PartListTreeSelectionChanged(List<HN_PL_Part> selectedParts);
    public delegate void PartListArticleTypeTreeSelectionChanged(List<HN_PL_PartTypeContainer> selectedContainers);
    public delegate void ConstructionViewSelectionChanged(List<IntPtr> selectedObjects);
    public delegate void TypeSelectionChanged(E_PartListTable type);
    public delegate void TypeVisibilityChanged(E_PartListTable type, bool visible);
    public delegate void ViewClosed(bool applyChanges);
    public delegate void AcumulatedModeChanged(bool acumulated);
    public delegate void ItemsOnOutputGridWasRemoved(List<object> removedItems);
    public delegate void SelectedChangeHandler(List<IntPtr> selectedModelObjects, List<IntPtr> selectedUnloadModelObjects, List<IntPtr> selectedInfillObjects);

    /// <summary>
    /// The parts-list window as its presenter drives it: the events of the user's choices, and what
    /// the presenter shows in it.
    /// </summary>
    public unsafe interface BRANEREN_PartsListView
    {
        event PartListTreeSelectionChanged partsListTreeSelectionChanged;
        event PartListArticleTypeTreeSelectionChanged partListArticleTypeTreeSelectionChanged;
        event ConstructionViewSelectionChanged constructionViewSelectionChanged;
        event TypeSelectionChanged typeSelectionChanged;
        event TypeVisibilityChanged typeVisibilityChanged;
        event ViewClosed viewClosedEvent;
        event Action editConfiguration;
        event Action selectAll;
        event Action deselectAll;
        event AcumulatedModeChanged acumulatedModeChanged;
        event ItemsOnOutputGridWasRemoved itemsOnOutputGridWasRemoved;
        void UpdateGridContent(BRANEREN_PartList_Table src);
        void UpdateTypes(List<BRANEREN_PartList_Table> types, E_PartListTable typeToSelect);
        void UpdateSelectionOnPartListTree(List<HN_PL_Part> partsToSelect);
        void UpdateSelectionOnArticleTypesTree(List<HN_PL_PartTypeContainer> partsToSelect);
        void UpdateSelectionOnConstructionView(List<HN_PL_GraphicRepresentation> graphicRepresentations);
        void UpdateAccumulatedMode(bool accumulatedMode);
        void FillArticlesTypeTree(HN_PL_PartsTypesContainer partsListTypesContainer);
        void FillCompletePartsListTree(HN_PL_Part completePartListComposition);
        bool EditConfiguration(H_PartsListInDGConfiguration* configuration);
    }

    /// <summary>
    /// The parts list of a construction as its presenter reads and changes it.
    /// </summary>
    public unsafe interface BRANEREN_PartsListModel
    {
        HN_PL_Part GetCompletePartsList();
        HN_PL_PartConnectorComposition GetCompleteConnectors();
        void SaveModifiedSelection();
        void SaveContructionAndPartsListsContentHash();
        void SetConfiguration(H_PartsListInDGConfiguration* configuration);
        H_PartsListInDGConfiguration* GetConfigurationCopy();
        void Save();
        HN_PartsListTablesModel GetTablesModel();
        BRANEREN_PartList_Table GetTableByType(E_PartListTable tableType);
        bool AcumulatedMode();
        void SetAccumulatedMode(bool acumulated);
    }
}
