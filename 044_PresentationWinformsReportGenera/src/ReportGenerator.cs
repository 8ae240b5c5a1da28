/*
 * Declares the shared enums for display modes, export formats and translation display.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.ContextTree;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using TXTextControl;
using Brush = System.Windows.Media.Brush;
using Color = System.Drawing.Color;
using ReportParameters = Kernel.dotnet.ReportGenerator.Parameter;
using Panel = System.Windows.Forms.Panel;
using FastColoredTextBoxNS;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Viewer or Editor is passed to parameter elements and toolbar rows, for example through
    /// SetViewerModeAndLanguage and UpdateMinitoolBar.
    /// </summary>
    public enum eDisplayMode
    {
        None,
        Viewer,
        Editor
    }

    public enum eExportType
    {
        /// <summary>
        /// Explicit values keep each format's integer fixed regardless of member order.
        /// </summary>
        PDF = 0,
        RTF = 1,
        TXTEXTCONTROL_INTERNAL = 2,
        WORD = 3
    }

    public enum eTranslationDisplayMode { EDIT_EXISTING, VIEW_EXISTING, VIEW_NOT_EXISTING};
}
