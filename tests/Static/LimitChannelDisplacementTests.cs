/*
 * Stores deflection limits for each member kind, as an absolute and a relative value. The tests
 * check them when set directly and again after a round trip through the native records that
 * NextItem walks.
 */
using Kernel.StaticConstruction.FrameworkHelper;
using Xunit;

namespace Tests.Static
{
    public class LimitChannelDisplacementTests
    {
        [Fact]
        public void CombinedKindIsStoredPerAxisAndMissingKindReadsMinusOne()
        {
            var limits = new StaticLimitChannelDisplacement();
            // Two flags combined in one Add store the same pair, 0.3 and 200, for each axis.
            limits.Add(LimitChannelDisplacementType.TransomIX | LimitChannelDisplacementType.TransomIY, 0.3, 200);

            Assert.Equal(0.3, limits.GetAbsLimit(LimitChannelDisplacementType.TransomIX));
            Assert.Equal(200, limits.GetRelLimit(LimitChannelDisplacementType.TransomIY));
            // A kind that was never added reads -1, both by its type and by its integer id.
            Assert.Equal(-1, limits.GetAbsLimit(LimitChannelDisplacementType.Mullion));
            Assert.Equal(-1, limits.VerifyAbsoluteId((int)LimitChannelDisplacementType.Rafter));
            Assert.False(limits.IsEmpty());
        }

        [Fact]
        public unsafe void LimitsSurviveTheTripThroughTheNativeRecords()
        {
            var sent = new StaticLimitChannelDisplacement();
            sent.Add(LimitChannelDisplacementType.Mullion, 1.5, 300);
            sent.Add(LimitChannelDisplacementType.RoofTransomIY, 0.3, 200);

            var received = new StaticLimitChannelDisplacement();
            // IndexReset starts the walk at the first record, and NextItem returns null once every
            // record has been read, which ends the loop.
            sent.IndexReset();
            int records = 0;
            for (H_LimitChannelDisplacement* item = sent.NextItem(); item != null; item = sent.NextItem())
            {
                // The records are fed back one by one, so the receiver rebuilds both limits from
                // the native form alone.
                received.AddFromH_LimitChannelDisplacement(item);
                records++;
            }

            // Two records per limit and the closing mullion record.
            Assert.Equal(5, records);
            Assert.Equal(1.5, received.GetAbsLimit(LimitChannelDisplacementType.Mullion));
            Assert.Equal(300, received.GetRelLimit(LimitChannelDisplacementType.Mullion));
            Assert.Equal(0.3, received.GetAbsLimit(LimitChannelDisplacementType.RoofTransomIY));
            Assert.Equal(200, received.GetRelLimit(LimitChannelDisplacementType.RoofTransomIY));
        }
    }
}
