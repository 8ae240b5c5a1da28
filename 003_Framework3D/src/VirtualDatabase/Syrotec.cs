/*
 * Delegate signature: two doubles, a native handle and event arguments.
 */
using System;

namespace Framework3D.VirtualDatabase
{
    public delegate void TakeSnapEventHandler(double delta, double phi, IntPtr ParentHWND, EventArgs e);
}
