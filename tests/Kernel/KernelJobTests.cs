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
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.WriteAllText(ini, "[CALCULATION_VARIABLES]\nCALC_VARS_CHOICE_SYST=Costs\nCALC_VARS_CHOICE_USER=MyCosts\n");
            File.SetLastWriteTimeUtc(ini, DateTime.UtcNow.AddSeconds(2));
            try
            {
                Global global = new Global();
                Assert.Equal(157, ContextClass.CreateFrom(typeof(Global)).TranslateID);
                // the named choices are looked up in the kernel, whose stand-in has none: an empty list, kept
                List<Choice> costs = global.CostsHours;
                Assert.Empty(costs);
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

namespace Tests.KernelParts
{
    public class PickerCacheTests
    {
        [Fact]
        public void PickerCache_GivesTheImageBack_UntilTheConstructionChangesAfterIt()
        {
            string saved = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "kernel-cache-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            var cache = new Kernel.dotnet.ConstructionPicker.HN_CacheManager();
            try
            {
                cache.InitCache();
                cache.InsertObjectCache("W1", 2, true, new byte[] { 1, 2, 3 }, "window");
                bool isPhoto = false;
                // changed before the row was made: the cached image holds
                Assert.Equal(new byte[] { 1, 2, 3 }, cache.GetCacheImg("W1", 2, ref isPhoto, DateTime.Now.AddDays(-1).ToString()));
                Assert.True(isPhoto);
                // changed since: the row is stale, dropped, and stays gone
                Assert.Null(cache.GetCacheImg("W1", 2, ref isPhoto, DateTime.Now.AddDays(1).ToString()));
                Assert.Null(cache.GetCacheImg("W1", 2, ref isPhoto, DateTime.Now.AddDays(-1).ToString()));
            }
            finally
            {
                cache.CloseCache();
                Environment.CurrentDirectory = saved;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}
