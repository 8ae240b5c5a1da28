using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// A named dimension style and the text style it writes with.
    /// </summary>
    public interface BRANEREN_DimensionStyleItem : INotifyPropertyChanged
    {
        string StyleName { get; set; }

        HN_TextStyleItem TextStyle { get; set; }
    }
}
