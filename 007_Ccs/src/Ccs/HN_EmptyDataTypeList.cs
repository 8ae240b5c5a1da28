/*
 * A list wrapper that differs from HN_List only by its type: the constructor passes
 * CCS_pt_type.eEmptyDataType and the manager to the base, and Dispose runs an empty hook before
 * handing off to the base cleanup.
 */
using Kernel;

namespace Ccs
{
  public class HN_EmptyDataTypeList : HN_List
  {
    /// <summary>
    /// Create a new EmptyData list in dedicated work unit.
    /// </summary>
    /// <param name="aManager"></param>
    public HN_EmptyDataTypeList(HN_Manager aManager) :
      base(CCS_pt_type.eEmptyDataType, aManager)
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
                    // This call sits in a finally so the base list is released even if the hook
                    // throws; true marks an explicit Dispose call, not finalization.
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
                    base.Dispose(false);
                }
            }
        }
    }
}
