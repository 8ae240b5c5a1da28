using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// A price that notifies its changes.
    /// </summary>
    public interface BRANEREN_PriceModel : INotifyPropertyChanged
    {
    }
}
