/*
 * One entry in ErrorViewer: its message, its type, an optional separator panel and an optional
 * show-more callback.
 */
using System;
using System.Windows.Forms;

namespace Presentation.Winforms.ErrorViewer
{
    public class ErrorContent
    {
        public string Message { get; set; }
        public eErrorContentType Type { get; set; }
        public Panel Separator { get; set; }
        public delegate void OnShowMore();
        public OnShowMore ShowMore;
    }
}
