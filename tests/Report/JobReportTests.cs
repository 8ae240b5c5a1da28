using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ccs;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using TXTextControl;
using Xunit;

namespace Tests.Report
{
    // Reports over the job that the program has open, as the report engine reads it (the job's
    // number, its items and their quantities through the kernel).
    [Collection("Dialogs")]
    public class JobReportTests
    {
        // A new job with two items whose quantities are typed in the item form (3 and 5), made from
        // the main window: a report of the "Job" starting location loops over the job's items,
        // printing the job's number and each item's quantity.
        [Fact]
        public unsafe void ReportOverTheJobPrintsItsNumberAndItemsQuantities()
        {
            var manager = new HN_Manager();
            using (var main = Tests.Ccs.MainWindow.Open(manager))
            {
            Tests.Ccs.MainWindow.Click(main, "_RB_Btn_PermanentData_Job");
            Tests.Ccs.MainWindow.Click(main, "MI_NewJob");
            string number = manager.CurrentEditedJob.Code;
            foreach (string quantity in new[] { "3", "5" })
            {
                Tests.Ccs.MainWindow.Click(main, "MI_NewJobItemEmpty");
                var form = (Dlg_WU_Item)manager.EmbededForm;
                Tests.Ccs.MainWindow.Get<TextBox>(form, "textBox3").Text = quantity;
                Assert.True((bool)Tests.Ccs.MainWindow.Call(form, "ValidateQuantity"));
            }

            var errors = new M_Error();
            var s = new TextStructure((byte[])null, null, null, errors);
            s.InitializeEntryPoint("Job");
            IFormattedText body = s.TextControl.Get<ServerTextControl>();
            body.Tables.Add(1, 2, s.GetNextTableUniqueID());
            Table table = body.Tables.GetItem();
            table.Cells.GetItem(1, 1).Text = "Quantity";
            body.Selection.Start = table.Cells.GetItem(1, 2).Start - 1;
            s.CreateContextTextField(body, new ContextInfo("Job.JobItems.Quantity", "Job.List<JobItem>.Int32"), 64);
            var loop = (LoopableField)s.AddTable(table, body);
            body.Selection.Start = 0;
            // the job's number at the start of the row
            s.CreateContextTextField(body, new ContextInfo("Job.JobNumber", "Job.Int32"), 64);
            BindingCode? binding = new BindingCode(eBindingType.Context, ContextInfo.ToString("Job.JobItems", "Job.List<JobItem>"));
            Assert.True(s.SetLoopOnField(loop, ref binding, "1", errors), string.Join("\n", errors.GetErrors()));
            s.DataToBuffer();

            // the entry points of the starting location, as the sum list's report hands them
            var entryPoints = new Dictionary<string, Kernel.dotnet.wrapper.IEntryPoint>
            {
                { "Global", new Kernel.dotnet.wrapper.Global() },
                { "SumList", new Kernel.dotnet.wrapper.SumList((H_SumListCategory*)null) },
                { "Job", new Kernel.dotnet.wrapper.Job(HN_JobPtr.GetCurrentJob()) }
            };
            var executer = new Executer(s.ExtractBinary(), s, entryPoints, errors);
            Assert.True(executer.ExecuteAll(null), string.Join("\n", errors.GetErrors().Select(e => e.ToString())));
            executer.Structure.TextControl.Save(out string text, StringStreamType.PlainText);
            // each row: the job's number, then the item's quantity
            Assert.Equal(new[] { int.Parse(number) + "\t3", int.Parse(number) + "\t5" }, text.Split('\n').Where(l => l.Contains("Quantity")).Select(l => l.Replace("Quantity", "").Trim()));
            }
        }

        // A new job whose dates the job form has not written yet: a report printing the job's
        // production date runs and prints the empty date, as the job form shows it.
        [Fact]
        public unsafe void ReportOverANewJobPrintsItsUnsetProductionDate()
        {
            var manager = new HN_Manager();
            using (var main = Tests.Ccs.MainWindow.Open(manager))
            {
            Tests.Ccs.MainWindow.Click(main, "_RB_Btn_PermanentData_Job");
            Tests.Ccs.MainWindow.Click(main, "MI_NewJob");

            var errors = new M_Error();
            var s = new TextStructure((byte[])null, null, null, errors);
            s.InitializeEntryPoint("Job");
            IFormattedText body = s.TextControl.Get<ServerTextControl>();
            s.CreateContextTextField(body, new ContextInfo("Job.ProductionDate", "Job.DateTime"), 64);
            s.DataToBuffer();

            var entryPoints = new Dictionary<string, Kernel.dotnet.wrapper.IEntryPoint>
            {
                { "Global", new Kernel.dotnet.wrapper.Global() },
                { "SumList", new Kernel.dotnet.wrapper.SumList((H_SumListCategory*)null) },
                { "Job", new Kernel.dotnet.wrapper.Job(HN_JobPtr.GetCurrentJob()) }
            };
            var executer = new Executer(s.ExtractBinary(), s, entryPoints, errors);
            Assert.True(executer.ExecuteAll(null), string.Join("\n", errors.GetErrors().Select(e => e.ToString())));
            executer.Structure.TextControl.Save(out string text, StringStreamType.PlainText);
            Assert.Equal(default(System.DateTime).ToString(), text.Trim());
            }
        }
    }
}
