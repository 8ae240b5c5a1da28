/*
 * Wraps an integer window handle so it can be passed wherever an IWin32Window is expected.
 */
using System;
using System.Windows.Forms;

internal class HN_WindowWrapper : IWin32Window
{
	private IntPtr _hwnd;

	public HN_WindowWrapper(int handle)
	{
		IntPtr hwnd = new IntPtr(handle);
		_hwnd = hwnd;
		GC.KeepAlive(this);
	}

	public virtual IntPtr Handle => _hwnd;
}
