// Pending until the item form's art (Dlg_WU_Item.resx image lists), the main window's image list getters and
// the scene viewer's art (045 Properties/Resources.resx) are in (issue 18): then renamed to .cs. Checked to pass
// over those (with blank placeholders).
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
    // items and their quantities through the kernel).
    [Collection("Dialogs")]
    public class JobReportTests
    {
        // A job opened for editing with two items whose quantities are typed in the item form
        // (3 and 5): a report of the "Job" starting location loops over the job's items and prints
        // their quantities.
        [Fact]
        public unsafe void ReportOverTheJobPrintsItsItemsQuantities()
        {
            var manager = new HN_Manager();
            using (var main = Tests.Ccs.MainWindow.Open(manager))
            {
            var job = new HN_Job("J1", "Job", manager);
            manager.CurrentEditedObject = job;
            // the job's native record, as opening the job gives it
            job.Job = (H_Job*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(H_Job));
            *job.Job = default(H_Job);
            job.OpenAndReadObjectForEdit(false);
            foreach (string quantity in new[] { "3", "5" })
            {
                manager.CurrentEditedObject = job;
                manager.NewJobItem(E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
                var item = (HN_Item)job.JobItemList.op_Subscript(job.JobItemList.Count - 1);
                var form = (Dlg_WU_Item)item.LocalForm;
                Tests.Ccs.MainWindow.Get<TextBox>(form, "textBox3").Text = quantity;
                Assert.True((bool)Tests.Ccs.MainWindow.Call(form, "ValidateQuantity"));
                form.Dispose();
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
            Assert.Equal(new[] { "3", "5" }, text.Split('\n').Where(l => l.Contains("Quantity")).Select(l => l.Replace("Quantity", "").Trim()));
            }
        }
    }
}
