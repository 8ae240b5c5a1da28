/*
 * Shares state between the threads of one calculation run: two lock objects, a progress callback,
 * the wind load task and a wait handle that starts unset. PhaseFinished counts finished phases
 * against a fixed total of 20 and reports that count as a percentage.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using FacadeSystem;
using static Framework3D.UIControls.Dialogs.Static3DProgress;
using Framework3D.UIControls.Dialogs;


namespace Framework3D.Static3D
{
    class Static3DCalcStatusContext
    {
        public readonly object DBReadLock = new object();
        public readonly object ReactionsLock = new object();

        public Action<int> SetProgressTotal;
        public Task<Tuple<bool, Static3DError>> CalcWindLoad;
        public ManualResetEventSlim PassMainThread = new ManualResetEventSlim(false);
        
        int _calculationPhasesFinished = 0;
        public void PhaseFinished()
        {
            // The increment is atomic, so phases finishing on different threads are all counted.
            Interlocked.Increment(ref _calculationPhasesFinished);
            // Example: after the fifth call, 100 * (5 / 20.0) gives 25; the division is done in
            // double so it is not truncated to 0.
            SetProgressTotal?.Invoke((int)(100.0 * (_calculationPhasesFinished / (double)20)));
        }


    }
}
