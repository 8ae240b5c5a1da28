using System;
using System.IO;
using System.Linq;
using Ccs;
using Xunit;

namespace Tests.Ccs
{
    // A job item saved to a file and loaded back into its job as the main window's "save job item in
    // file" and "new job item from file" commands do it (through the manager and the job, with the
    // file named in the file window).
    [Collection("Dialogs")]
    public class JobItemFileTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ccs-jobs-" + Guid.NewGuid().ToString("N"));

        public JobItemFileTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void JobItemIsSavedToAFileAndLoadedBack()
        {
            var manager = new HN_Manager();
            HN_Job job = NewJob(manager);
            manager.NewJobItem(E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
            HN_Item saved = Items(job).Single();
            saved.SpreadingAmount = 12.5;
            saved.EnforcementAmount = 2;
            job.WriteEnforcementPropertyToCCSObjectForAll();

            string file = Path.Combine(_folder, "item.con");
            manager.CurrentEditedObject = saved;
            using (new Answers(file))
                manager.SaveItemToFile();
            Assert.True(File.Exists(file));

            manager.CurrentEditedObject = job;
            using (new Answers(file))
                manager.NewJobItem(E_OBJECT_CREATION_MODE.OCM_FROM_FILE);
            HN_Item loaded = Items(job).Last();
            Assert.NotSame(saved, loaded);
            job.ReadEnforcementPropertyFromCCSObjectForAllJob();
            Assert.Equal(12.5, loaded.SpreadingAmount);
            Assert.Equal(2, loaded.EnforcementAmount);
        }

        // A file that is no job item's file is not loaded: no item is made from it.
        [Fact]
        public void CorruptFileMakesNoJobItem()
        {
            var manager = new HN_Manager();
            HN_Job job = NewJob(manager);
            string file = Path.Combine(_folder, "corrupt.con");
            File.WriteAllText(file, "no construction");

            using (new Answers(file))
                manager.NewJobItem(E_OBJECT_CREATION_MODE.OCM_FROM_FILE);
            Assert.Empty(Items(job));
        }

        private static HN_Job NewJob(HN_Manager manager)
        {
            var job = new HN_Job("J1", "Job", manager);
            manager.CurrentEditedObject = job;
            return job;
        }

        private static HN_Item[] Items(HN_Job job)
        {
            return Enumerable.Range(0, job.JobItemList.Count).Select(i => job.JobItemList.op_Subscript(i)).OfType<HN_Item>().ToArray();
        }
    }
}
