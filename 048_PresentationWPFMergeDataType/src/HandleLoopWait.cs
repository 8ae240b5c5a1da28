/*
 * Waits out a quiet period on a worker thread, then posts the dialog's EndGenerator to its UI
 * dispatcher; each relaunch made during a sleep adds one more sleep of the given milliseconds.
 */
using System;
using System.Windows;

using System.Threading;

namespace Presentation.WPF.MergeDataType
{
    public class HandleLoopWait
    {
        private int _time;
        private bool _running;
        private MergeDialog _dialog;
        public HandleLoopWait(MergeDialog dialog, int time)
        {
            _time = time;
            _dialog = dialog;
            _running = true;
        }

        public void relaunch()
        {
            _running = true;
        }

        public void stop()
        {
            _running = false;
        }
         
        public bool isRunning()
        {
            return _running;
        }

        public void ThreadLoop()
        {
            while (_running) {
                // Cleared before sleeping so that only a relaunch during this sleep repeats the
                // loop.
                _running = false;
                Thread.Sleep(_time);
            }
            _dialog.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                _dialog.EndGenerator();
            }));            
        }

    } 
}
