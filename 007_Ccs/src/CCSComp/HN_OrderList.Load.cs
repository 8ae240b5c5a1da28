using System;

namespace CCSComp
{
    // The list of the orders whose database ids are given (the order list window rebuilt from a
    // search): one order a line, in the order of the ids.
    public partial class HN_OrderList
    {
        public unsafe void InitList(H_DbIdList* a_OrderDbIdList)
        {
            if (a_OrderDbIdList == null)
                return;
            int count = Module1.H_DbIdList_Count(a_OrderDbIdList);
            for (int i = 0; i < count; i++)
            {
                H_DbId* id = Module1.H_DbIdList_At(a_OrderDbIdList, i);
                if (id == null)
                    continue;
                DateTime none = default(DateTime);
                Add(new HN_Order(new string(id->GetCode()), "", "", none, none, none, none, "", "", m_pManager, "", i));
            }
        }
    }
}
