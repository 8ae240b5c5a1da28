/*
 * Declares a public parameterless delegate type that returns a string.
 */
using System.Windows.Forms;

namespace Presentation.Winforms.CustomControls
{
    public delegate string functionGetStringPtr();
}
