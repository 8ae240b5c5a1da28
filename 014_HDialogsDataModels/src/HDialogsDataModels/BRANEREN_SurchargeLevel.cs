/*
 * Pairs a surcharge level with its value and raises change notices.
 */
using System.ComponentModel;

namespace HDialogsDataModels
{
    public interface BRANEREN_SurchargeLevel : INotifyPropertyChanged
    {
        double Level { get; set; }
        double Value { get; set; }
    }
}
