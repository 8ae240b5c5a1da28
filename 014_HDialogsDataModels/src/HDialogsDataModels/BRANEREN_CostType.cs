using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// A cost type of the glass table: a three-character text and one edit character.
    /// </summary>
    public interface BRANEREN_CostType : INotifyPropertyChanged
    {
        string Text { get; set; }

        string Edit { set; }
    }
}
