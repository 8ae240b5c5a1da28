/*
 * Declares Win32 user32 functions through P/Invoke and provides RemoveWindowBorder, which reads a
 * window's style value, clears its caption and sizing-border bits, and writes the result back.
 */
using System;
using System.Runtime.InteropServices;

namespace Presentation.Winforms.ReportGenerator
{
    internal class ProcessUtilities
    {
        private const int MF_BYPOSITION = 0x400;
        private const int MF_REMOVE = 0x1000;
        /// <summary>
        /// Index that makes GetWindowLong and SetWindowLong read or write the window style value.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WM_COMMAND = 0x111;
        private const int WS_THICKFRAME = 0x40000;
        /// <summary>
        /// WS_CAPTION covers both the title bar and border bits, while WS_THICKFRAME is the sizing
        /// border.
        /// </summary>
        private const int WS_CAPTION = 0xC00000;

        [DllImport("user32.dll")]
        public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent); 

        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint); 

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        [DllImport("user32")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        [DllImport("user32.dll")]
        static extern bool DeleteMenu(IntPtr hMenu, uint uPosition, uint uFlags);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hwnd, int index, int value);

        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        static extern int GetMenuItemCount(IntPtr hMenu);

        [DllImport("user32.dll")]
        static extern bool DrawMenuBar(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);

        public static void RemoveWindowBorder(IntPtr handle)
        {
            // The int result is widened to long, masked so all other style bits are kept, and cast
            // back to int. Example: 0x00CF0000 becomes 0x000B0000.
            long styleForWindow = GetWindowLong(handle, GWL_STYLE);
            // Clearing bits that are already clear leaves the value unchanged, so a second call
            // writes the same style.
            SetWindowLong(handle, GWL_STYLE, (int)(styleForWindow & ~WS_CAPTION & ~WS_THICKFRAME));
        }
    }
}
