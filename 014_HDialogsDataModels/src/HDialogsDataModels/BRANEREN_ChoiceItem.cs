using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// One entry of a choice list: its index, value and description.
    /// </summary>
    public interface BRANEREN_ChoiceItem : INotifyPropertyChanged
    {
        int ChoiceIndex { get; set; }

        object Value { get; set; }

        string Description { get; set; }
    }
}
