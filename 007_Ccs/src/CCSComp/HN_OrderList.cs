/*
 * Holds orders in a list that empties itself on disposal and can reorder them by comparing the
 * database ids of each order and its parent. SortList passes a new H_ReverserClass_ListOrder_Dll
 * to the base Sort. That comparer's Compare casts every element to HN_Order, so the list may hold
 * only orders or nulls.
 */
using System;
using System.Collections.Generic;
namespace CCSComp
{
    public partial class HN_OrderList : HN_List
    {
        /// <summary>
        /// Tags the base list with the OrderList kind and binds it to the given manager.
        /// </summary>
        public HN_OrderList(HN_Manager aManager)
            : base(CCS_pt_type.OrderList,aManager)
        {
        }
        #region dispose
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Both paths run base.Dispose in a finally block, so the base is released even if this
            // class's own cleanup throws.
            if (disposing)
                try
                {
                    DoDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                try
                {
                    DoFinalise();
                }
                finally
                {
                    base.Dispose(false);
                }
        }
        #endregion
        #region do dispose
        private void DoDispose()
        {
            // Clears the list with flag true before the base dispose runs.
            Clear(true);
        }
        #endregion
        #region do finalise
        private void DoFinalise()
        {
        }
        #endregion
        public void SortList()
        {

            IComparer<HN_EditedObject> watComparer= new H_ReverserClass_ListOrder_Dll();
            base.Sort(watComparer);
        }
       
    }

    /// <summary>
    /// Ranks orders first by whether they have a usable id, then by parent and own ids through
    /// Module1.oxw. The raw oxw result is mapped so that 0 becomes -1, 2 becomes 1, and anything
    /// else becomes 0.
    /// </summary>
    public class H_ReverserClass_ListOrder_Dll  : Comparer<HN_EditedObject>
    {
        public override unsafe int Compare(HN_EditedObject x, HN_EditedObject y)
        {
            bool A1, A2, A3, A4;
            A1 = A2 = A3 = A4 = true;
            
            // An order counts as usable only if it is not null, has an id code, and that code's db
            // id pointer is non-zero.
            if (((HN_Order)x)==null ||
                ((HN_Order)x).IdCodeP() == null || 
                ((HN_Order)x).IdCodeP().GetDbId()==null || 
                new IntPtr(((HN_Order)x).IdCodeP().GetDbId()) == IntPtr.Zero)
                A1 = (false);
            if (((HN_Order)y)==null ||
                ((HN_Order)y).IdCodeP() == null || 
                ((HN_Order)y).IdCodeP().GetDbId() == null || 
                new IntPtr(((HN_Order)y).IdCodeP().GetDbId()) == IntPtr.Zero)
                A2 = (false);
            int F_Result = 0;
            // Unusable orders sort after usable ones. Two unusable orders give 0, an unusable x
            // gives 1, and an unusable y gives -1; only two usable orders go on to the checks
            // below.
            if (A1 == false)
            {
                if (A2 == false)
                {
                    return 0;
                }
                if (A2)
                {
                    return 1;
                }
            }
            else
            {
                if (A1)
                {
                    if (A2 == false)
                    {
                        return -1;
                    }
                }

            }
            // The parent checks need no null test on the order itself, because both orders were
            // found usable above.
            if (((HN_Order)x).ParentIdCodeP()==null ||
                ((HN_Order)x).ParentIdCodeP().GetDbId()==null ||
                new IntPtr(((HN_Order)x).ParentIdCodeP().GetDbId()) == IntPtr.Zero)
                A3 = (false);
            if (((HN_Order)y).ParentIdCodeP()==null ||
                ((HN_Order)y).ParentIdCodeP().GetDbId()==null ||
                new IntPtr(((HN_Order)y).ParentIdCodeP().GetDbId()) == IntPtr.Zero)
                A4 = (false);
            if (A3)
            {
                if (A4)
                {
                    // Siblings under an equal parent are ordered by their own ids; otherwise they
                    // are ordered by their parent ids alone.
                    if (Module1.oxw(((HN_Order)x).ParentIdCodeP().GetDbId(), ((HN_Order)y).ParentIdCodeP().GetDbId()) == cmp_type.eEqu)
                    {
                        F_Result = (int)Module1.oxw(((HN_Order)x).IdCodeP().GetDbId(), ((HN_Order)y).IdCodeP().GetDbId());
                    }
                    else
                    { 
                        F_Result = (int)Module1.oxw(((HN_Order)x).ParentIdCodeP().GetDbId(), ((HN_Order)y).ParentIdCodeP().GetDbId());
                    }
                }
                else
                {
                    // When only x has a parent, x's parent is compared to y's own id. An oxw
                    // result of 1 returns 1 at once instead of going through the mapping below.
                    F_Result = (int)Module1.oxw(((HN_Order)x).ParentIdCodeP().GetDbId(), ((HN_Order)y).IdCodeP().GetDbId());
                    if (F_Result == 1)
                        return 1;
                }
            }
            else
            {
                if (A4)
                {
                    // This is the mirror case: x's own id is compared against y's parent, and a
                    // result of 1 gives -1.
                    F_Result = (int)Module1.oxw(((HN_Order)x).IdCodeP().GetDbId(), ((HN_Order)y).ParentIdCodeP().GetDbId());
                    if (F_Result == 1)
                        return -1;
                }
                else
                {
                    F_Result = (int)Module1.oxw(((HN_Order)x).IdCodeP().GetDbId(), ((HN_Order)y).IdCodeP().GetDbId());
                }
            }
            // For example, an oxw result of 2 becomes 1, so x sorts after y.
            if (F_Result == 0)
                return -1;
            if (F_Result == 2)
                return 1;
            return 0;
        }
    }

}
