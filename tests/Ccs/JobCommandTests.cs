using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ccs;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Ccs
{
    // The job's commands from the main window's ribbon (handed to the job's form) on a new job with
    // two items, the second with a 3D framework of two members.
    [Collection("Dialogs")]
    public class JobCommandTests : IDisposable
    {
        private readonly HN_Manager _manager = new HN_Manager();
        private readonly Dlg_WF_Main _main;
        private readonly HN_Job _job;

        public JobCommandTests()
        {
            HN_InheritedInterfCom.Init(); // the program's start-up hooks of the 3D framework
            HN_WireframeInheritedInterfCom.Init();
            _main = MainWindow.Open(_manager);
            MainWindow.Click(_main, "_RB_Btn_PermanentData_Job");
            MainWindow.Click(_main, "MI_NewJob");
            _job = (HN_Job)_manager.CurrentEditedObject;
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            PostAndBeam((HN_Item)_manager.CurrentEditedObject);
        }

        // An item's framework, as its editor saves it: a post and a beam.
        internal static void PostAndBeam(HN_Item item)
        {
            var framework = new Framework(item.Framework);
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(0, 0, 2000)), c = model.AddVertex(new Vect3(1000, 0, 2000));
            model.AddEdge(a, b); model.AddEdge(b, c);
            model.EndOperation();
            framework.SaveWireframeToSyrotec();
        }

        public void Dispose()
        {
            _main.Close();
        }

        [Fact]
        public void PartsListShowsEachItemsParts()
        {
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
            MainWindow.Click(_main, "MI_JobPartList");
            timer.Dispose();
            // the first item has no parts; the second's are the members of its framework
            Assert.Equal(new[] { "", "1 ---|2 ---" }, trees.Select(t => string.Join("|", t)).ToArray());
        }

        // The IFC export of the job (each item to the file the user names): the second item's file
        // holds its framework's two members.
        [Fact]
        public void IfcExportWritesTheMembersOfTheItemsFramework()
        {
            string file = Path.Combine(Path.GetTempPath(), "ccs-" + Guid.NewGuid().ToString("N") + ".ifc");
            try
            {
                using (new Answers(file))
                    MainWindow.Click(_main, "MI_IFC_Export");
                string text = File.ReadAllText(file);
                Assert.Equal(2, Regex.Matches(text, @"^#\d+\s*=\s*IFCMEMBER\(", RegexOptions.Multiline).Count);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A priced command on a job without a calculation table is refused with the job form's
        // message, and nothing is priced; an unpriced one goes on (the job is optimised).
        [Fact]
        public void PricedCommandIsRefusedWithoutACalculationTable()
        {
            using (var dialogs = new Servers.Dialogs())
            {
                MainWindow.Click(_main, "MI_JobPriceDetails");
                Assert.Equal(new[] { "__The job has no calculation table." }, dialogs.Texts);
                Assert.False(_job.PricesCalculated);
                MainWindow.Click(_main, "MI_JobOptimization");
                Assert.True(_job.Optimized);
            }
        }

        // The job's Create order: a new order of the job's articles (a line of each member of the
        // second item's framework), listed with the orders and shown in its form.
        [Fact]
        public void CreateOrderMakesAnOrderOfTheJobsArticles()
        {
            MainWindow.Click(_main, "MI_JobCreateOrder");
            MainWindow.Click(_main, "_RB_Btn_PermanentData_Order");
            HN_Order order = _manager.CurrentList.OfType<HN_Order>().Single(o => o.Code.StartsWith("CO"));
            _manager.SelectNodeFromObject(order, true);
            _manager.EditCurrentObject();
            var lines = MainWindow.Get<Dlg_WU_OrderArticleList>(_manager.EmbededForm, "m_ArticleListForm");
            Assert.Equal(2, MainWindow.Get<System.Data.DataTable>(lines, "TableOrderArticles").Rows.Count);
        }
    }
}
