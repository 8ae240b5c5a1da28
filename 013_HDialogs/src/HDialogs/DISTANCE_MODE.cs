/*
 * Lists six distance modes as an internal enum in HDialogs: horizontal, vertical, normal, angle,
 * radius and diameter. Values run 0 to 5 in order, so default is DM_HORIZONTAL.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet.Translation;
using System.Windows.Forms;
using HComp.Parameter;
using HComp.PlugIn.Parameters;
using HGraphicsViewer;
using Parameters;
using Presentation.Winforms.Translation;
using Controls;

using HDialogsDataModels;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace HDialogs
{
    enum DISTANCE_MODE
    {
        DM_HORIZONTAL,
        DM_VERTICAL,
        DM_NORMAL,
        DM_ANGLE,
        DM_RADIUS,
        DM_DIAMETER
    }
}
