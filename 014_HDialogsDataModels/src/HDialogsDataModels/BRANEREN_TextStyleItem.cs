/*
 * Declares a named text style with a font and an integer size, raising change notices.
 */
using System.ComponentModel;

namespace HDialogsDataModels
{
    public interface BRANEREN_TextStyleItem : INotifyPropertyChanged
    {
        string FontName { get; set; }
        int Size { get; set; }
        string StyleName { get; set; }
    }
}
