using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Tests.Ccs;
using Xunit;

namespace Tests.Frame
{
    // The job's 3D statics result (the main window's command, handed to the job's form): the
    // kernel's output of the job runs the static calculation of 003 over each job item's 3D
    // framework with the job's properties.
    [Collection("Dialogs")]
    public class Static3DJobTests
    {
        // A new job from the main window with one item whose framework is a frame of 1000 x 2000
        // with a profile on its edges and its two posts loaded with 1000 N/m each. The item's
        // framework is of the kernel's construction type 0 (a conservatory), whose edge classes
        // (posts and beams of a conservatory's end wall) are no members of a static frame: the
        // calculation finds no frame around the covering face and says so (its code 510 in words),
        // instead of failing in its walk round the frame's corners.
        [Fact]
        public void TheJobsCommandRunsTheStaticCalculationOverItsItemsFramework()
        {
            HN_InheritedInterfCom.Init(); // the program's start-up hooks of the 3D framework
            HN_WireframeInheritedInterfCom.Init();
            var manager = new HN_Manager();
            var main = MainWindow.Open(manager);
            MainWindow.Click(main, "_RB_Btn_PermanentData_Job");
            MainWindow.Click(main, "MI_NewJob");
            MainWindow.Click(main, "MI_NewJobItemEmpty");
            HN_Item item = (HN_Item)manager.CurrentEditedObject;

            var framework = new Framework(item.Framework);
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, 2000)), d = model.AddVertex(new Vect3(0, 0, 2000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, a);
            model.EndOperation();
            model.UpdateCoveringFaces();
            Framework3D.Geometry.EdgeClass.ModelAnalysis(model.RootEdges, framework.BuildingType);
            var profile = new EdgeTypeReferencePtr();
            profile.PtrName = "Profile";
            item.Framework.EdgeTypes.Add(profile);
            framework.ApplyEdgeType(profile, model.Edges.ToList());
            List<WireframeEdge> posts = model.Edges.Where(e => e.StartVertex.Coords.z != e.EndVertex.Coords.z).ToList();
            foreach (WireframeEdge post in posts)
                new WireframeLineLoad(post, 0, 2000, new Vect3(0, 1, 0), new Vect3(0, 1, 0));
            framework.SaveWireframeToSyrotec();

            var texts = new List<string>();
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add((string)open.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(open) ?? open.Text);
                    open.Close();
                }
            };
            answer.Start();
            MainWindow.Click(main, "MI_JobFwk3DStaticsResult");
            answer.Dispose();
            main.Close();

            Assert.Equal(2, posts.Count);
            Assert.Equal(new[] { "__Could not identify construction geometry" }, texts.ToArray());
        }
    }
}
