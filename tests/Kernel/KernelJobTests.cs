/*
 * Covers two kernel wrappers. Global reads its values through an ini file and kernel lookups.
 * HN_BackgroundWorker's native progress callback raises ProgressChanged. The first test writes
 * Ccs.ini beside the test binaries and restores or deletes it in finally, so the file is left as
 * it was found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Kernel.dotnet;
using Kernel.dotnet.BackWorker;
using Kernel.dotnet.wrapper;
using Xunit;

namespace Tests.KernelParts
{
    public class KernelJobTests
    {
        [Fact]
        public void Global_ReportEntryPoint_ReadsItsValuesOverTheKernel()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ccs.ini");
            // saved is null when no file existed, which tells the finally block to delete the file
            // rather than rewrite it.
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.WriteAllText(ini, "[CALCULATION_VARIABLES]\nCALC_VARS_CHOICE_SYST=Costs\nCALC_VARS_CHOICE_USER=MyCosts\n");
            // Moves the file's write time two seconds ahead of now, so it differs from that of any
            // earlier write.
            File.SetLastWriteTimeUtc(ini, DateTime.UtcNow.AddSeconds(2));
            try
            {
                Global global = new Global();
                Assert.Equal(157, ContextClass.CreateFrom(typeof(Global)).TranslateID);
                // the named choices are looked up in the kernel, whose stand-in has none: an empty list, kept
                List<Choice> costs = global.CostsHours;
                Assert.Empty(costs);
                // The same list instance comes back on a second read, so the choices are read once
                // and kept.
                Assert.Same(costs, global.CostsHours);
                Assert.False(global.IsUValueActivated);
                Assert.NotNull(global.SoftwareInformation);
                global.ReleaseComponents();
            }
            finally
            {
                if (saved != null) File.WriteAllText(ini, saved); else File.Delete(ini);
            }
        }

        private class Worker : HN_BackgroundWorker
        {
            /// <summary>
            /// Progress reporting is switched on before Init, which sets the protected callback
            /// pointer that the Callback property exposes.
            /// </summary>
            public Worker() { WorkerReportsProgress = true; Init(); }
            public IntPtr Callback => m_ReportProgressCallBack;
        }

        [Fact]
        public void BackgroundWorker_TheKernelsProgressCallbackReportsThroughTheWorker()
        {
            using (Worker worker = new Worker())
            using (ManualResetEvent reported = new ManualResetEvent(false))
            {
                int progress = -1;
                worker.ProgressChanged += (s, e) => { progress = e.ProgressPercentage; reported.Set(); };
                // what the native kernel does with the pointer it was handed
                Marshal.GetDelegateForFunctionPointer<ReportProgressHandler>(worker.Callback)(40);
                Assert.True(reported.WaitOne(5000));
                Assert.Equal(40, progress);
            }
        }
    }
}

