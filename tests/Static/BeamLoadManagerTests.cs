/*
 * Checks that load case names are unique across case kinds, and that lowering the number of
 * supports removes loads on segments that no longer exist.
 */
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Dialog;
using Xunit;

namespace Tests.Static
{
    public class BeamLoadManagerTests
    {
        [Fact]
        public void LoadCaseNamesAreUniqueAndFewerSupportsDropTheLoadsOfLostSegments()
        {
            var manager = new BeamLoadManager(null, new ComboBox(), new ComboBox());
            Assert.True(manager.AddLoadCase(BeamLoadCase.Wind, "W1"));
            // The same name is refused even under another case kind.
            Assert.False(manager.AddLoadCase(BeamLoadCase.Snow, "W1"));

            manager.SetSupports(2);
            manager.AddLoad(new StaticBeamLoad("W1", 3) { IsVertical = true }, true);
            StaticBeamLoad load;
            Assert.True(manager.TryGetLoad(3, "W1", true, false, out load));
            Assert.False(manager.TryGetLoad(3, "W1", false, true, out load));

            manager.SetSupports(1);
            // After SetSupports(1), the load on segment 3 can no longer be found.
            Assert.False(manager.TryGetLoad(3, "W1", true, false, out load));
        }
    }
}
