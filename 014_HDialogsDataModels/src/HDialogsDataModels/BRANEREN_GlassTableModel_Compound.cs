/*
 * Declares a named compound of glass table components that raises property change notices.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace HDialogsDataModels
{
    public interface BRANEREN_GlassTableModel_Compound : INotifyPropertyChanged
    {
        List<BRANEREN_GlassTableModel_Component> Components { get; }

        string Name { get; set; }
    }
}
