using System.ComponentModel;
using Kernel.dotnet;
using Presentation.Winforms.Translation;

namespace HDialogsDataModels
{
    /// <summary>
    /// Data the hatch editor binds to: scene, thumbnail scene, identity and description.
    /// </summary>
    public interface BRANEREN_HatchModel : INotifyPropertyChanged
    {
        HN_Scene GetScene();
        HN_Scene GetThumbnailScene();

        /*!Gets or sets the fabricator*/
        string Fabricator { get; set; }

        /*!Gets or sets the code*/
        string Code { get; set; }

        /*!Gets or sets the thumbnail pattern scale of the hatch*/
        double ThumbnailPatternScale { get; set; }
        bool DBFabricatorIsK { get; }

        LanguageItemListWrapper Description { get; set; }
    }
}
