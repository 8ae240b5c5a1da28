/*
 * A background worker that holds a new currency id and a list of type numbers as inputs, plus an
 * integer result that GetResult returns. The constructor stores the inputs, sets the result to 0,
 * turns on progress reporting and runs Init. Cleanup goes through the Dispose override and ends in
 * the base worker.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.BackWorker
{
    public class HN_ChangeCurrencyBKWorker : HN_BackgroundWorker
    {
        private H_DbIdPtr _newCurrency;
        private List<int> _listOfTypes;
        private int _result;

        public HN_ChangeCurrencyBKWorker(H_DbIdPtr newCurrency, List<int> listOfTypes)
        {
            _newCurrency = newCurrency;
            _listOfTypes = listOfTypes;
            _result = 0;
            // If enabling progress or Init throws, the base worker is disposed before the
            // exception is rethrown, so a half-built worker does not keep its base resources.
            try
            {
                WorkerReportsProgress = true;
                Init();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeManaged()
        {
        }

        public int GetResult()
        {
            return _result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // This call sits in finally so the base is disposed even when managed cleanup
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
