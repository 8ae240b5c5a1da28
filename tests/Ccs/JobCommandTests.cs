using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ccs;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Ccs
{
    // The job's commands (the main window's ribbon, handed to the job's form) on a job with two
    // items, the second with a 3D framework of two members.
    [Collection("Dialogs")]
    public class JobCommandTests
    {
        private static unsafe HN_Job JobWithTwoItems(HN_Manager manager)
        {
            HN_InheritedInterfCom.Init(); // the program's start-up hooks of the 3D framework
            HN_WireframeInheritedInterfCom.Init();
            var job = new HN_Job("J1", "Job", manager);
            manager.CurrentEditedObject = job;
            // the job's native record, as opening the job gives it
            job.Job = (H_Job*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(H_Job));
            *job.Job = default(H_Job);
            job.OpenAndReadObjectForEdit(false);
            for (int i = 0; i < 2; i++)
            {
                manager.CurrentEditedObject = job;
                manager.NewJobItem(E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
            }
            // the second item's framework, as its editor saves it: a post and a beam
            var framework = new Framework(ItemFramework(Items(job)[1]));
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(0, 0, 2000)), c = model.AddVertex(new Vect3(1000, 0, 2000));
            model.AddEdge(a, b); model.AddEdge(b, c);
            model.EndOperation();
            framework.SaveWireframeToSyrotec();
            return job;
        }

        private static HN_Item[] Items(HN_Job job)
        {
            return Enumerable.Range(0, job.JobItemList.Count).Select(i => job.JobItemList.op_Subscript(i)).OfType<HN_Item>().ToArray();
        }

        // The framework of an item's construction, as the item's framework tab hands it to the editor.
        private unsafe delegate H_3DFramework* FrameworkOf(H_Construction* construction);
        private static unsafe FrameworkPtr ItemFramework(HN_Item item)
        {
            MethodInfo get = typeof(HN_Manager).Assembly.GetType("Module1").GetMethod("Construction_Get3DFramework", BindingFlags.Static | BindingFlags.NonPublic);
            return new FrameworkPtr(((FrameworkOf)Delegate.CreateDelegate(typeof(FrameworkOf), get))(item.Construction));
        }

        [Fact]
        public void PartsListShowsEachItemsParts()
        {
            var manager = new HN_Manager();
            using (var main = MainWindow.Open(manager))
            {
                HN_Job job = JobWithTwoItems(manager);
                var form = (Dlg_WU_Job)job.LocalForm;
                var trees = new List<string[]>();
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.OfType<Velranex.Dlg_WF_PartsList>().Where(f => f.Visible).ToList())
                    {
                        var tree = MainWindow.Get<DevComponents.AdvTree.AdvTree>(open, "partsListTree");
                        trees.Add(tree.Nodes.Cast<DevComponents.AdvTree.Node>().Select(n => n.Text).ToArray());
                        open.Close();
                    }
                };
                timer.Start();
                form.MI_JobPartList_Click(null, EventArgs.Empty);
                timer.Dispose();
                // the first item has no parts; the second's are the members of its framework
                Assert.Equal(new[] { "", "1 ---|2 ---" }, trees.Select(t => string.Join("|", t)).ToArray());
            }
        }
    
        // The IFC export of the job (the main window's IFC Export: each item to the file the user
        // names): the second item's file holds its framework's two members.
        [Fact]
        public void IfcExportWritesTheMembersOfTheItemsFramework()
        {
            var manager = new HN_Manager();
            using (var main = MainWindow.Open(manager))
            {
                HN_Job job = JobWithTwoItems(manager);
                string file = Path.Combine(Path.GetTempPath(), "ccs-" + Guid.NewGuid().ToString("N") + ".ifc");
                try
                {
                    using (new Answers(file))
                        manager.IfcExportJob(job);
                    string text = File.ReadAllText(file);
                    Assert.Equal(2, Regex.Matches(text, @"^#\d+\s*=\s*IFCMEMBER\(", RegexOptions.Multiline).Count);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    
        // A priced command on a job without a calculation table is refused with the job form's
        // message, and nothing is produced; an unpriced one goes on to its output.
        [Fact]
        public void PricedCommandIsRefusedWithoutACalculationTable()
        {
            var manager = new HN_Manager();
            using (var main = MainWindow.Open(manager))
            {
                HN_Job job = JobWithTwoItems(manager);
                var form = (Dlg_WU_Job)job.LocalForm;
                using (var dialogs = new Servers.Dialogs())
                {
                    form.MI_JobPriceDetails_Click(null, EventArgs.Empty);
                    Assert.Equal(new[] { "__The job has no calculation table." }, dialogs.Texts);
                    Assert.False(job.PricesCalculated);
                    form.MI_JobOptimization_Click(null, EventArgs.Empty);
                    Assert.True(job.Optimized);
                }
            }
        }
    
        // The job's Create order: a new order of the job's articles (a line of each member of the
        // second item's framework), listed with the orders and shown in its form.
        [Fact]
        public void CreateOrderMakesAnOrderOfTheJobsArticles()
        {
            var manager = new HN_Manager();
            using (var main = MainWindow.Open(manager))
            {
                HN_Job job = JobWithTwoItems(manager);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Order");
                var before = manager.CurrentList.OfType<HN_Order>().Select(o => o.Code).ToList();
                ((Dlg_WU_Job)job.LocalForm).MI_JobCreateOrder_Click(null, EventArgs.Empty);

                MainWindow.Call(main, "Dlg_WF_Main_KeyDown", main, new KeyEventArgs(Keys.F5)); // the orders read again
                HN_Order order = manager.CurrentList.OfType<HN_Order>().Single(o => !before.Contains(o.Code));
                manager.SelectNodeFromObject(order, true);
                manager.EditCurrentObject();
                var lines = MainWindow.Get<Dlg_WU_OrderArticleList>(manager.EmbededForm, "m_ArticleListForm");
                Assert.Equal(2, MainWindow.Get<System.Data.DataTable>(lines, "TableOrderArticles").Rows.Count);
            }
        }
    }
}
