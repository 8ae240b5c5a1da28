using System.Linq;
using Kernel.dotnet.Machine;
using Xunit;

namespace Tests.Wpf
{
    /// <summary>
    /// The machine management window's manager: machines created, edited and saved into the kernel's
    /// machine configuration are there when the window is opened again.
    /// </summary>
    public class MachineManagementTests
    {
        [Fact]
        public void SavedMachinesAreLoadedAgainWithTheirSettings()
        {
            var manager = new HN_MachineManagementManager();
            HN_MachineRankingItem saw = manager.CreateNewSawElement();
            saw.MachineName = "Saw 1";
            saw.FileType = (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA;
            HN_MachineRankingItem copy = manager.CreateACopyElement(saw);
            copy.MachineName = "Saw 2";
            manager.WritePropertyToCCSObject();

            var reopened = new HN_MachineManagementManager();
            var names = reopened.AllMachinesList.Select(m => m.MachineName).ToList();

            Assert.Contains("Saw 1", names);
            Assert.Contains("Saw 2", names);
            HN_MachineRankingItem loaded = reopened.AllMachinesList.First(m => m.MachineName == "Saw 2");
            Assert.False(loaded.IsMachineLorretor());
            Assert.Equal((int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA, loaded.FileType);
            Assert.True(reopened.DisableDxf());
        }

        [Fact]
        public void SawFileNameTakesTheFormatsExtension()
        {
            var manager = new HN_MachineManagementManager();
            string file = "cuts.txt";
            manager.GetSawFileFilter(0, "pbz", "", ref file);
            Assert.Equal("cuts.pbz", file);
            file = "";
            manager.GetSawFileFilter(0, "pbz", "", ref file);
            Assert.Equal("*.pbz", file);
        }
    }
}
