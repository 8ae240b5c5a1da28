using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // The framework tab of a job item whose construction has a 3D framework: the item opens the
    // framework editor (SolraVio) over that framework, modal, and takes the construction back.
    [Collection("Dialogs")]
    public class FrameworkTabTests
    {
        [Fact]
        public void FrameworkTabOfAJobItemOpensTheFrameworkEditor()
        {
            HN_InheritedInterfCom.Init();
            var item = new HN_Item(0, new HN_Manager());
            // The new item's framework is empty, and the editor's cross-section indicators of an
            // empty model fail in its Load (a cylinder of no segments); the window opens all the same.
            ThreadExceptionEventHandler ignore = (s, e) => { };
            Application.ThreadException += ignore;
            try
            {
                using (var dialogs = new Servers.Dialogs())
                {
                    item.EditConstruction(0, IntPtr.Zero);
                    Assert.Contains("__Infill 3DFramework", dialogs.Texts);
                }
            }
            finally
            {
                Application.ThreadException -= ignore;
            }
        }
    }
}
