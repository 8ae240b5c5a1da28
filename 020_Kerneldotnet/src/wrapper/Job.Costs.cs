namespace Kernel.dotnet.wrapper
{
    using System.Collections.Generic;

    // What Job.cs uses and does not hold: the job's cost suppliers (the discount reads the first one's costs)
    // and the native clean-up of a job that was read for an EPD.
    public partial class Job
    {
        /// <summary>The cost suppliers kept with this job; none until they are added.</summary>
        public List<CostSupplier> CostSuppliers
        {
            get
            {
                if (this._costSuppliers == null)
                    this._costSuppliers = new List<CostSupplier>();
                return this._costSuppliers;
            }
        }

        private static unsafe void _getCleanEpd(H_Job* job)
        {
            Module1.Job_CleanEpd(job);
        }
    }
}
