using System.Windows.Forms;
using Ccs;
using Kernel.dotnet.wrapper;
using Xunit;

namespace Tests.Ccs
{
    // The item form's 3D view commands over a new job item (as the main window's New makes it) with
    // a framework of two members: the wireframe and realistic views show the form's 3D viewer in
    // place of the drawing, its scene the construction's (a member each, made anew each time), the
    // realistic one with the code buttons, which show or hide the codes in the viewer's scene.
    [Collection("Dialogs")]
    public class JobItemViewTests
    {
        [Fact]
        public void ViewCommandsShowTheViewerAndItsCodes()
        {
            HN_InheritedInterfCom.Init();
            HN_WireframeInheritedInterfCom.Init();
            var manager = new HN_Manager();
            using (var main = MainWindow.Open(manager))
            {
                var job = new HN_Job("J1", "Job", manager);
                manager.CurrentEditedObject = job;
                manager.NewJobItem(E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
                var item = (HN_Item)job.JobItemList.op_Subscript(0);
                JobCommandTests.PostAndBeam(item);
                using (var host = new Form())
                {
                    var form = (Dlg_WU_Item)item.LocalForm;
                    host.Controls.Add(form);
                    host.Show();
                    var drawing = MainWindow.Get<UserControl>(form, "UsercontrolDrawing");

                    MainWindow.Get<ToolStripMenuItem>(form, "realisticContextMenuItem").PerformClick();
                    var viewer = MainWindow.Get<Presentation.Winforms.SceneGraphViewer.SceneGraphViewer>(form, "sceneGraphViewer");
                    Assert.Same(viewer, drawing.Controls[0]);
                    Assert.Equal(eSavedPictureType.ePIC_USE_REALISTIC_ALWAYS, MainWindow.Get<eSavedPictureType>(form, "meThumbnailRenderingSettingState"));
                    Assert.Equal(2, viewer.Scene.Root.Children.Count);

                    MainWindow.Get<Button>(form, "btnEdgeCode").PerformClick();
                    Assert.True(MainWindow.Get<bool>(form, "edgeCodeVisible"));
                    MainWindow.Get<Button>(form, "btnInfillCode").PerformClick();
                    Assert.True(MainWindow.Get<bool>(form, "infillCodeVisible"));

                    MainWindow.Get<ToolStripMenuItem>(form, "wireframeContextMenuItem").PerformClick();
                    Assert.Same(viewer, drawing.Controls[0]);
                    Assert.Equal(eSavedPictureType.ePIC_USE_WIREFRAME_ALWAYS, MainWindow.Get<eSavedPictureType>(form, "meThumbnailRenderingSettingState"));
                    Assert.Equal(2, viewer.Scene.Root.Children.Count);
                }
            }
        }
    }
}
