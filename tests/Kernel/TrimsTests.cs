using System.Runtime.InteropServices;
using Kernel.dotnet.BackWorker;
using Kernel.dotnet.Trims;
using Presentation.Winforms.Forms;
using Xunit;

namespace Tests.KernelParts
{
    public class TrimsTests
    {
        [Fact]
        public unsafe void TrimsInitWorker_RunsInTheProgressWindowAndBuildsTheScene()
        {
            byte* edge = (byte*)Marshal.AllocHGlobal(sizeof(HP_EdgeType));
            for (int i = 0; i < sizeof(HP_EdgeType); i++) edge[i] = 0;
            using (var scene = new HN_TrimsScene())
            {
                var worker = new HN_TrimsInitBKWorker(scene, new HP_EdgeTypePtr((HP_EdgeType*)edge), null);
                using (var dlg = new Dlg_WF_ProgressBar())
                {
                    dlg.Worker = worker;
                    dlg.SetMaximum(100);
                    dlg.ShowDialog();
                }
                Assert.True(worker.GetResultInitialization());
                Assert.Empty(worker.CoversList);
                Assert.NotNull(scene.GetScene());
                Assert.Empty(scene.GetSelectedItems());
            }
        }
    }
}
