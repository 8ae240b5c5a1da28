/*
 * Fixes four kinds to explicit integers, Real at -1 and the rest at 0 to 2, so casts keep these
 * numbers.
 */
using Kernel.dotnet.Misc;
using System.Windows.Forms;

namespace Presentation.Winforms.Forms
{
    enum DoubleVariableType
    {
        Real = -1,
        Distance = 0,
        Angle = 1,
        Variable = 2
    }
}
