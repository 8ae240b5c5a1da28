using System.Linq;
using Kernel.dotnet;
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

        // The output styles of job and job item numbers that the window's choices set on its manager
        // (the window itself is WPF, which Mono lacks) are read back.
        [Fact]
        public void OutputStylesAreKept()
        {
            var manager = new HN_MachineManagementManager();
            manager.JobItemStyleConfiguration = JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_POSITION;
            manager.JobNumberStyleConfiguration = JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_OPTI_NUMBER;
            Assert.Equal(JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_POSITION, manager.JobItemStyleConfiguration);
            Assert.Equal(JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_OPTI_NUMBER, manager.JobNumberStyleConfiguration);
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
