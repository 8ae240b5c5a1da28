/*
 * A list of solar protections that takes all its behaviour from HN_List: the constructor gives the
 * base CCS_pt_type.eSolProtListType and the manager, and Dispose only runs empty hooks before
 * passing on to the base.
 */
using Kernel;

namespace Ccs
{
  /// <summary>
  /// 
  /// </summary>
  public class HN_SolarProtectionList : HN_List
  {
    /// <summary>
    /// Create a new SolarProtection collection in dedicated work unit
    /// </summary>
    /// <param name="aManager"></param>
    public HN_SolarProtectionList(HN_Manager aManager) : base(CCS_pt_type.eSolProtListType, aManager)
    {
      return;
    }
        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.OnFinalize();
                }
                finally
                {
                    // The false flag marks the finalizer path; the finally makes the base release
                    // run even if OnFinalize throws.
                    base.Dispose(false);
                }
            }
        }
    }

}
