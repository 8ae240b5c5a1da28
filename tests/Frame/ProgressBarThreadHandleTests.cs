using System;
using System.Threading;
using System.Windows.Forms;
using Framework3D;
using SolraVio;
using Xunit;

namespace Tests.Frame
{
    public class ProgressBarThreadHandleTests
    {
        /// <summary>
        /// The editor's long jobs (Static3D, execution) run through DoWork: the work runs on a
        /// worker thread while the progress window is shown modally, and DoWork returns once the
        /// work has closed it.
        /// </summary>
        [Fact]
        public void DoWorkRunsTheWorkBesideTheModalWindowAndReturnsWhenItEnds()
        {
            int uiThread = 0, workThread = 0, openForms = Application.OpenForms.Count;
            bool returned = false;
            var data = new ProgressBarThreadHandleData { Title = "Static3D" };
            var ui = new Thread(() =>
            {
                uiThread = Thread.CurrentThread.ManagedThreadId;
                new ProgressBarThreadHandle(null, data).DoWork(() =>
                {
                    workThread = Thread.CurrentThread.ManagedThreadId;
                    for (int p = 0; p <= 100; p += 25) { data.Percentage = p; Thread.Sleep(20); }
                });
                returned = true;
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(30)), "the progress window never closed");
            Assert.True(returned);
            Assert.NotEqual(0, workThread);
            Assert.NotEqual(uiThread, workThread);
            Assert.Equal(openForms, Application.OpenForms.Count);
        }

        /// <summary>A work that fails closes the window too, and DoWork returns.</summary>
        [Fact]
        public void AFailingWorkClosesTheWindow()
        {
            var ui = new Thread(() => new ProgressBarThreadHandle(null, new ProgressBarThreadHandleData()).DoWork(() => { throw new InvalidOperationException(); }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(30)), "the progress window never closed");
        }
    }
}
