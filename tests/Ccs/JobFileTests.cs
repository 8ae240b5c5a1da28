using System;
using System.IO;
using Ccs;
using Xunit;

namespace Tests.Ccs
{
    // A job saved to a file and loaded back as the main window's "save job to file" and "load job
    // from file" commands do it (through the manager, with the file named in the file window).
    [Collection("Dialogs")]
    public class JobFileTests
    {
        [Fact]
        public unsafe void JobIsSavedToAFileAndLoadedBack()
        {
            var manager = new HN_Manager();
            var job = new HN_Job("J1", "Job", manager);
            manager.CurrentEditedObject = job;
            // the job's native record, as opening the job gives it
            byte* record = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(H_Job));
            job.Job = (H_Job*)record;
            for (int i = 0; i < sizeof(H_Job); i++) record[i] = (byte)(i + 1);
            string file = Path.Combine(Path.GetTempPath(), "ccs-job-" + Guid.NewGuid().ToString("N") + ".job");
            try
            {
                using (new Answers(file))
                    manager.SaveJobToFile();
                for (int i = 0; i < sizeof(H_Job); i++) record[i] = 0;
                using (new Answers(file))
                    manager.LoadJobFromFile();
                for (int i = 0; i < sizeof(H_Job); i++) Assert.Equal((byte)(i + 1), record[i]);

                // A file that is no job's file leaves the job as it is.
                File.WriteAllText(file, "no job");
                using (new Answers(file))
                    manager.LoadJobFromFile();
                Assert.Equal(1, record[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
