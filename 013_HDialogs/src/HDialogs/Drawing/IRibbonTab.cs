/*
 * Contract for a class that supplies a DotNetBar ribbon tab item.
 */
using DevComponents.DotNetBar;

namespace HDialogs.Drawing
{
    public interface IRibbonTab
    {
        RibbonTabItem GetRibbonTabItem();
    }
}
