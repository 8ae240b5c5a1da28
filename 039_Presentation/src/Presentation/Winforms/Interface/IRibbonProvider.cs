/*
 * Contract for supplying a DotNetBar RibbonTabItem through a single method.
 */
using DevComponents.DotNetBar;

namespace Presentation.Winforms.Interface
{
    public interface IRibbonProvider
    {
        RibbonTabItem GetRibbonTabItem();
    }
}
