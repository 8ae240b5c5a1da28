/*
 * Contract for supplying a WinForms UserControl through a single GetControl method.
 */
using System.Windows.Forms;

namespace Presentation.Winforms.Interface
{
    public interface IContentControlProvider
    {
        UserControl GetControl();
    }
}
