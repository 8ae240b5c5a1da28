/*
 * Backs the settings object with 920 bytes of unmanaged memory allocated for each test instance
 * and freed in Dispose. The first test edits a clone through the view model, checks that the
 * original is untouched, then copies the clone back. The theory checks that empty, negative or
 * unit-suffixed text makes the setter throw and leaves the previous value.
 */
using System;
using System.Runtime.InteropServices;
using Kernel.dotnet;
using Presentation.WPF.JobOptimization;
using Xunit;

namespace Tests.Wpf
{
    /// <summary>
    /// The ideal order length window (047) edits a clone of a profile group's settings through its
    /// view model; Apply copies the clone back (SetFrom) and the window asks to save while the two
    /// differ (IsEqualTo).
    /// </summary>
    public class IdealOrderLengthTests : IDisposable
    {
        /// <summary>
        /// The pointer wrapper reads and writes this raw block, so the block must outlive it, which
        /// the per-test instance lifetime provides.
        /// </summary>
        private readonly IntPtr _block = Marshal.AllocHGlobal(920);
        private readonly HN_ProfileGroupIdealOrderLengthPtr _settings;

        public IdealOrderLengthTests()
        {
            _settings = new HN_ProfileGroupIdealOrderLengthPtr(_block);
        }

        public void Dispose()
        {
            Marshal.FreeHGlobal(_block);
        }

        [Fact]
        public void EditsLandOnTheCloneUntilApplied()
        {
            _settings.SearchRangeFrom = 3000;
            HN_ProfileGroupIdealOrderLengthPtr copy = _settings.Clone();
            var viewModel = new IdealOrderLengthViewModel(copy);
            Assert.Equal("3000", viewModel.SearchRangeFrom);

            viewModel.SearchRangeFrom = "4500";
            viewModel.Step = "250";
            viewModel.UseList = true;

            Assert.Equal(3000u, _settings.SearchRangeFrom);
            Assert.False(_settings.UseList);
            // The view model wrote into the clone only, so clone and original now differ.
            Assert.False(copy.IsEqualTo(_settings));

            _settings.SetFrom(copy);

            Assert.Equal(4500u, _settings.SearchRangeFrom);
            Assert.Equal(250u, _settings.Step);
            Assert.True(_settings.UseList);
            Assert.True(copy.IsEqualTo(_settings));
        }

        [Theory]
        [InlineData("")]
        [InlineData("-5")]
        [InlineData("12mm")]
        public void TextThatIsNoLengthIsRefusedAndTheOldValueStays(string text)
        {
            var viewModel = new IdealOrderLengthViewModel(_settings);
            viewModel.MinWaste = "120";

            // ThrowsAny accepts the given exception type or any type derived from it.
            Assert.ThrowsAny<SystemException>(() => viewModel.MinWaste = text);

            Assert.Equal("120", viewModel.MinWaste);
        }
    }
}
