/*
 * Text control that intercepts the Windows copy, cut and paste messages to carry structured
 * content through the clipboard. On copy or cut it flushes Structure, serializes it into a new
 * TextStructure snapshot, runs the default copy and records the clipboard text. On paste, if a
 * snapshot exists and the clipboard still holds that text, it merges the snapshot into Structure
 * instead of pasting plain text. Initialize must run before any copy or cut, because both read
 * Structure.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    public class MyTextControl : TXTextControl.TextControl
    {
        /// <summary>
        /// Snapshot taken at the last copy or cut. While it is set and the clipboard still holds the
        /// text copied with it, paste merges it instead of doing the default paste.
        /// </summary>
        TextStructure _copy;
        string _copyText;
        public TextStructure Structure { get; private set; }

        public bool DisableEvents { get; set; }
        public bool DisabeCopyPasteProcess { get; set; }

        public void Initialize(byte[] global, byte[] report, M_Error error)
        {
            Structure = new TextStructure(this, global, report, error);
        }

        protected override void WndProc(ref Message message)
        {
            // With the flag set, every message goes straight to the default handling and no
            // snapshot is taken.
            if (DisabeCopyPasteProcess)
            {
                base.WndProc(ref message);
                return;
            }
            
            var copy = 0x301;//Copy
            var cut = 0x300;//Cut
            var paste = 0x302;//paste

            if(message.Msg == copy || message.Msg == cut)
            {
                // The previous snapshot's control and errors are released before it is replaced,
                // so only one snapshot exists at a time.
                if(_copy != null)
                {
                    _copy.TextControl.Dispose();
                    _copy.Errors.Release();
                    _copy = null;
                }

                // This runs before WriteGlobal and WriteReport, which produce the bytes the
                // snapshot is built from.
                Structure.DataToBuffer();

                _copy = new TextStructure((byte[])null, Structure.WriteGlobal(), Structure.WriteReport(), new M_Error());

                _copy.InitializeEntryPoint(Structure.CurrentStartingLocation.Name);

                Structure.BeginCopy(_copy);

                // The default copy runs after BeginCopy, and the clipboard is read only
                // afterwards, so _copyText is the text this copy placed there.
                base.WndProc(ref message);

                _copyText = Clipboard.GetText();
            }
            else if (message.Msg == paste)
            {
                // DisableEvents stays true for the whole paste, whether it merges or pastes plain
                // text, and is reset afterwards.
                DisableEvents = true;

                if(_copy != null && Clipboard.GetText() == _copyText)
                {
                    Structure.Merge(_copy);
                }
                else
                {
                    base.WndProc(ref message);
                }

                DisableEvents = false;
            }
            else
            {
                base.WndProc(ref message);
            }
            
        }

    }
}
