namespace Ccs
{
    // The viewer as the kernel opens it on a help text (Module1.ShowRtfViewerWF): the help's
    // title and its text (RTF or plain), to read, print or save.
    public partial class Dlg_WF_RtfViewer
    {
        public unsafe Dlg_WF_RtfViewer(H_Help* help)
        {
            InitializeComponent();
            SetTitle(Module1.Help_GetTitle(help) ?? "");
            SetText(Module1.Help_GetText(help) ?? "");
            SetButtons(true, false, true, true);
        }
    }
}
