using System;

/// <summary>
/// Class represents list of deliveries as a part of EPD document data
/// </summary>
public class HN_EPDTransportList : HN_List
{
	#region --Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="manager">Manager containing list</param>
    public HN_EPDTransportList(HN_Manager manager)
        : base(CCS_pt_type.pt_product_trader_list, manager)
	{
	}

	#endregion --Constructors
	#region --Member functions

    /// <summary>
    /// IDispose implementation
    /// </summary>
    /// <param name="release"></param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose(System.Boolean release)
    {
        // On explicit disposal the list is cleared with Clear(true) before the base releases its
        // own resources. In the finalizer path the list contents are not touched, only the base
        // Dispose(false) runs.
        if (release)
        {
            try
            {
                Clear(true);
            }
            finally
            {
                // Called in finally so the base is still disposed if Clear throws.
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

	#endregion --Member functions
}
