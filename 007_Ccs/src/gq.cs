// gq: the kernel's list of orders (a vector of managed order handles) that the main window fills
// with push_back and hands to HN_Manager.DeleteOrders, and that HN_Order reads by size() and index.
// Kept beside its users, since it holds HN_Order.
using System;
using System.Collections.Generic;

public class gq : List<HN_Order>, IDisposable
{
    public void push_back(HN_Order order) { Add(order); }
    public int size() { return Count; }
    public void Dispose() { Clear(); }
}
