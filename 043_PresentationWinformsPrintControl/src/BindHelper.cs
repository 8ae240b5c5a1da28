using System.Windows.Forms;

namespace Presentation.Winforms.PrintControl
{
    /// <summary>
    /// Binds a control's property to a property of a data source, both ways, updating the source
    /// as the control's value changes.
    /// </summary>
    internal static class BindHelper
    {
        public static void Bind(Control control, string propertyName, object dataSource, string dataMember)
        {
            control.DataBindings.Add(propertyName, dataSource, dataMember, false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
