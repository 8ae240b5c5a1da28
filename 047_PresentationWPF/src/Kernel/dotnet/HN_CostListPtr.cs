using System;
using System.Collections.Generic;

namespace Kernel.dotnet
{
    /// <summary>
    /// A job's cost list (H_CostList), as the price details dialog reads it: the costs it holds, in order.
    /// </summary>
    public class HN_CostListPtr : CostListHandle
    {
        public unsafe HN_CostListPtr(H_CostList* t) : base(t)
        {
        }

        /// <summary>A new wrapper for each native cost, read on every call.</summary>
        public unsafe List<HN_CostPtr> CostList
        {
            get
            {
                var costs = new List<HN_CostPtr>();
                for (ulong i = 0; i < Module1.Get_H_CostListCount((NativeListHandle*)pointer); i++)
                    costs.Add(new HN_CostPtr(Module1.Get_H_CostListItem((NativeListHandle*)pointer, i)));
                GC.KeepAlive(this);
                return costs;
            }
        }
    }
}
