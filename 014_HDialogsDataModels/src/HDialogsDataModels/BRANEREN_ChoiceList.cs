using System.Collections.Generic;
using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// The entries of one choice list.
    /// </summary>
    public interface BRANEREN_ChoiceList : INotifyPropertyChanged
    {
        List<BRANEREN_ChoiceItem> Choices { get; set; }
    }
}
