using Xunit;

namespace Tests.Ccs
{
    // The links of a group (what a paste into a group writes through HN_DataController.CreateLink,
    // and a cut takes out again): a record is linked once and found afterwards,
    // also by the clean-up of the groups. Pending until the 007 cluster is in the build.
    public unsafe class GroupLinkTests
    {
        private static HN_Group OpenGroup(string code)
        {
            var group = new HN_Group(code, "", "", null);
            var block = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(64);
            for (int i = 0; i < 64; i++) block[i] = 0;
            group.SetHPObject((PermanentData*)block);
            return group;
        }

        [Fact]
        public void GroupLinksEachRecordOnce()
        {
            HN_Group group = OpenGroup("G1");
            HN_Group a = OpenGroup("A");
            HN_Group b = OpenGroup("B");

            Assert.True(group.InsertAt(a, -1, ""));
            Assert.True(group.InsertAt(b, 0, ""));
            Assert.False(group.InsertAt(a, 0, ""));
            Assert.Equal(2, group.Count());
            Assert.True(group.ContainsObject("A", a.TypeObject));

            group.DeleteLinkInGroup(a);
            Assert.False(group.ContainsObject("A", a.TypeObject));
            Assert.Equal(1, group.Count());
        }

        // A group that is not open links nothing and holds nothing.
        [Fact]
        public void ClosedGroupRefusesLinks()
        {
            var group = new HN_Group("G2", "", "", null);
            Assert.False(group.InsertAt(OpenGroup("A"), 0, ""));
            Assert.Equal(0, group.Count());
        }
    }
}
