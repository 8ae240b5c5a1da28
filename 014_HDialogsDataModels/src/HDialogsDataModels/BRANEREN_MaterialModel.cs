using System.ComponentModel;
using System.Drawing;

namespace HDialogsDataModels
{
    /// <summary>
    /// Material of a component; ParentType is the byte matched by GetMaterialListByParentType.
    /// </summary>
    public interface BRANEREN_MaterialModel : INotifyPropertyChanged
    {
        byte ParentType { get; set; }
        string Name { get; }
        string MaterialId { get; }
        double Weight { get; set; }
        
        Bitmap GetBitmap();

        /// <summary>
        /// A gas filling (a glass gap), whose concentration can be given.
        /// </summary>
        bool IsGaz();
    }
}
