using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Frame
{
    // The job's 3D statics result (the main window's command, handed to the job's form): the
    // kernel's output of the job runs the static calculation of 003 over each job item's 3D
    // framework with the job's properties.
    [Collection("Dialogs")]
    public class Static3DJobTests
    {
        // A job with one item whose framework is a frame of 1000 x 2000 with a profile on its
        // edges and its two posts loaded with 1000 N/m each. The item's framework is of the
        // kernel's construction type 0 (a conservatory), whose edge classes (posts and beams of a
        // conservatory's end wall) are no members of a static frame: the calculation finds no
        // frame around the covering face and says so (code 510), instead of failing in its walk
        // round the frame's corners.
        [Fact]
        public unsafe void TheJobsCommandRunsTheStaticCalculationOverItsItemsFramework()
        {
            HN_InheritedInterfCom.Init(); // the program's start-up hooks of the 3D framework
            HN_WireframeInheritedInterfCom.Init();
            var manager = new HN_Manager();
            var job = new global::Ccs.HN_Job("J1", "Job", manager);
            manager.CurrentEditedObject = job;
            // the job's native record, as opening the job gives it
            job.Job = (H_Job*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(H_Job));
            manager.NewJobItem(E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
            HN_Item item = Enumerable.Range(0, job.JobItemList.Count).Select(i => job.JobItemList.op_Subscript(i)).OfType<HN_Item>().Single();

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

            var form = (global::Ccs.Dlg_WU_Job)job.LocalForm;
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
            form.MI_JobFwk3DStaticsResult_Click(null, EventArgs.Empty);
            answer.Dispose();

            Assert.Equal(2, posts.Count);
            Assert.Equal(new[] { "510" }, texts.ToArray());
        }
    }
}
