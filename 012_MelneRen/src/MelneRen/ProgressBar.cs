/*
 * A progress bar that throttles Value updates using the Kernel32 high-resolution counter. Frequent
 * assignments then repaint at most about ten times a second, while Minimum and Maximum are always
 * shown.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MelneRen
{
    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        private long ticks;
        private IContainer components;

        [Bindable(true), DefaultValue(0)]
        public new int Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                if (value != base.Value)
                {
                    long timerTicks;
                    QueryPerformanceCounter(out timerTicks);

                    long freq;
                    QueryPerformanceFrequency(out freq);

                    // An update is applied when it equals Minimum or Maximum, or when more than a
                    // tenth of a second has passed since the last applied update. With a counter
                    // frequency of 10,000,000, that means more than 1,000,000 ticks. Skipped
                    // values are dropped, so the getter returns the last applied value.
                    if ((value == this.Minimum) || (value == this.Maximum) || (timerTicks - ticks) > freq/10)
                    {
                        ticks = timerTicks;
                        base.Value = value;
                    }
                }
            }
        }

        public  ProgressBar()
        {
            InitializeComponent();
        }

        public ProgressBar(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
