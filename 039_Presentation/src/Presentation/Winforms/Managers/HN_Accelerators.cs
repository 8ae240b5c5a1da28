/*
 * Enumerates the Copy, Paste and Cut accelerators; Unspecified, being first, is the enum's default
 * zero value.
 */
using DevComponents.DotNetBar;
using Presentation.Winforms.Interface;
using Presentation.Winforms.Translation.English;

namespace Presentation.Winforms.Managers
{
    public enum HN_Accelerators
    {
        Unspecified,
        Copy,
        Paste,
        Cut
    }
}
