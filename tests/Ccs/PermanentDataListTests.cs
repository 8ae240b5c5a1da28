using System;
using System.Linq;
using Xunit;

namespace Tests.Ccs
{
    public class PermanentDataListTests
    {
        // The main window's list of permanent data types: the ribbon's types are in the menu, in
        // the order of their texts; the groups are only in the list with groups, and an unknown
        // type is not in the menu.
        [Fact]
        public void ListOffersTheRibbonTypesSortedByText()
        {
            var list = HN_PermanentDataListItem.PermanentDataItemList;
            Assert.True(list.InsertedInMenuByID(CCS_pt_type.pt_Job));
            Assert.True(list.InsertedInMenuByID(CCS_pt_type.CCS_GLASS_TABLE));
            Assert.False(list.InsertedInMenuByID(CCS_pt_type.pt_group));
            Assert.True(HN_PermanentDataListItem.PermanentDataItemListWithGroups.InsertedInMenuByID(CCS_pt_type.pt_group));
            Assert.False(list.InsertedInMenuByID(CCS_pt_type.PT_UNDEFINED));

            var texts = Enumerable.Range(0, list.Count).Select(list.TextByIndex).ToList();
            Assert.Equal(texts.OrderBy(t => t, StringComparer.CurrentCulture), texts);
            Assert.Equal(list.TextByID(CCS_pt_type.pt_Job), list.TextByIndex(list.IndexByID(CCS_pt_type.pt_Job)));
            Assert.Equal("/", list.PrefixSeparatorByID(CCS_pt_type.pt_PieceArticle));
        }
    }
}
