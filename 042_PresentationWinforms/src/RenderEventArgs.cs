/*
 * Event data that hands the active Context to render handlers; it does not derive from EventArgs.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {

        [ComVisible(true)]
        public class RenderEventArgs
        {
            public static readonly EventArgs Empty;

            public Context Context { get; private set; }
            public RenderEventArgs(Context context) { this.Context = context; }
        }
    }
}
