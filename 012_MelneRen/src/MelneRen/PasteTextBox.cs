/*
 * A TextBox that passes paste operations to subscribers. ClipboardEventArgs carries the clipboard
 * text, and PasteTextBox raises Pasted with that text in place of its own paste.
 */
using System;
using System.ComponentModel;

namespace MelneRen
{
    public class ClipboardEventArgs : EventArgs
    {
        public string ClipboardText;

        public ClipboardEventArgs(string clipboardText)
        {
            ClipboardText = clipboardText;
        }
    }

    public class PasteTextBox : System.Windows.Forms.TextBox
    {
        private const int WM_PASTE = 0x0302;
        private IContainer components;

        public event EventHandler<ClipboardEventArgs> Pasted;

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // With no subscriber, the message goes to the base TextBox and pastes normally. With
            // one, the early return keeps the text out of the box, so the handler must insert the
            // text itself if it wants it.
            if (m.Msg == WM_PASTE && Pasted != null)
            {
                Pasted(this, new ClipboardEventArgs(System.Windows.Forms.Clipboard.GetText()));
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
