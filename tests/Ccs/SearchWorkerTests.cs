using System.ComponentModel;
using System.Linq;
using Kernel.dotnet.BackWorker;
using Xunit;

namespace Tests.Ccs
{
    // The search of the main window's search button (pb_search_Click; its window is WPF, which
    // does not run here): the worker searches the permanent data of the types named and lists
    // what matches, and names the types that it does not know.
    public class SearchWorkerTests
    {
        [Fact]
        public void SearchFindsTwoOfThreeObjects()
        {
            var manager = new HN_Manager();
            foreach (string description in new[] { "Float glass", "Aluminium", "Laminated float" })
                manager.CreatePermanentData(CCS_pt_type.mph_material, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData.Description = description;
            using (var main = MainWindow.Open(manager))
            using (var worker = new HN_SearchAndReplaceBKWorker())
            {
                worker.Initialize("float", "Material; Widgets", false, true, false, false, "");
                worker.Run(worker, new DoWorkEventArgs(null));

                Assert.Equal(new[] { "Float glass", "Laminated float" }, worker.Result.Select(r => r.Name).ToArray());
                Assert.All(worker.Result, r => Assert.Equal(CCS_pt_type.mph_material, r.DbidType));
                Assert.Equal(new[] { "Widgets" }, worker.CcsPtTypeNotFound.ToArray());
            }
        }
    }
}
