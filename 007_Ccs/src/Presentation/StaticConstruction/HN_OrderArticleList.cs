/*
 * Keeps one order's article entries as a list and keeps the native order in step with it. Deleting
 * an entry removes it from this list, then from the native sub-list chosen by its object type, and
 * then disposes it. The order is stored before InitList runs, and disposal clears the entries
 * before the base class releases itself.
 */
using System;
using Kernel.StaticConstruction.FrameworkHelper;
using Ccs;

namespace Presentation.StaticConstruction
{
    public partial class HN_OrderArticleList : HN_List
    {
        HN_Order m_pCurrentOrder;
        public HN_OrderArticleList(HN_Manager aManager, HN_Order aOrder)
            : base(aManager)
        {
            // If building the list throws, the base is disposed before the exception is rethrown,
            // so the partly built object is released first.
            try
            {
                this.m_pCurrentOrder = aOrder;
                this.InitList();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        void ReleaseLists()
        {
            Clear(true);
        }

        public virtual unsafe void Delete(HN_EditedObject aItem)
        {
            // The entry leaves this list first, and its native counterpart is deleted afterwards.
            // Types not matched below only leave this list.
            Remove(aItem);
            switch (aItem.TypeObject)
            {
                // These four article kinds share the order's article list. Transports, metal
                // sheets, services and ports each use their own native list.
                case CCS_pt_type.ptOrderArticle:
                case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE:
                case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE:
                case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE:
                    Module1.H_List_Delete(Module1.H_OrderNew_GetArticles(m_pCurrentOrder.GetOrder()), ((HN_OrderArticle)aItem).Item);
                    break;
                case CCS_pt_type.ptTransport:
                    Module1.H_List_Delete(Module1.H_OrderNew_GetTransports(m_pCurrentOrder.GetOrder()), ((HN_OrderArticle)aItem).Item);
                    break;
                case CCS_pt_type.ptOrderMetalSheet:
                    // ptOrderMetalSheet covers two classes. An HN_OrderMetalSheet goes to the
                    // Cd23_arts list, and any other item of this type goes to the services list.
                    if (aItem is HN_OrderMetalSheet)
                    {
                        Module1.H_List_Delete(Module1.H_OrderNew_GetCd23_arts(m_pCurrentOrder.GetOrder()), (aItem as HN_OrderMetalSheet).Item);
                    }
                    else
                    {
                        Module1.H_List_Delete(Module1.H_OrderNew_GetServices(m_pCurrentOrder.GetOrder()), ((HN_OrderArticle)aItem).Item);
                    }
                    break;
                case CCS_pt_type.ptOrderPort:
                    Module1.H_List_Delete(Module1.H_OrderNew_GetOrderPorts(m_pCurrentOrder.GetOrder()), ((HN_OrderArticle)aItem).Item);
                    break;
            }
            if (aItem != null)
            {
                aItem.Dispose();
            }
            // Keeps this object reachable until the native calls above have finished.
            GC.KeepAlive(this);
        }
        public unsafe H_OrderNew* GetCurrOrderNewP()
        {
            HN_Order tempVar = m_pCurrentOrder;
            // Returns null when no order is set.
            H_OrderNew* tempReturn = ((tempVar != null) ? tempVar.GetOrder() : null);
            GC.KeepAlive(this);
            return tempReturn;
        }
        public unsafe bool ContainsSurfaceFinish()
        {
            foreach (HN_OrderArticle p in this)
            {
                // Entries with no native item are skipped, and the first surface-finish entry ends
                // the search.
                if (p.Item != null && Module1.H_OrderArticle_GetSurfaceType(p.Item) == H_ResultType.olpSurfaceFinish)
                {
                    return true;
                }
            }

            GC.KeepAlive(this);
            return false;
        }
        public HN_Order CurrentOrder { get { return m_pCurrentOrder; } }
        protected override void Dispose(bool disposing)
        {
            // Entries are cleared only on explicit disposal. The finally block makes sure the base
            // is still disposed if clearing throws.
            if (disposing)
            {
                try
                {
                    ReleaseLists();
                }
                finally
                {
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
