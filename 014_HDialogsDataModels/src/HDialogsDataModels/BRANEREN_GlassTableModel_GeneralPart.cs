using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// Size and deflection limits of a glass table entry.
    /// </summary>
    public interface BRANEREN_GlassTableModel_GeneralPart : INotifyPropertyChanged
    {
        /*!Gets or sets Maximum height allowed*/
        double? MaximumHeight { get; set; }

        /*!Gets or sets maximum width allowed*/
        double? MaximumWidth { get; set; }

        /*!Gets or sets minimum surface*/
        double? MinimumSurface { get; set; }

        /*!Gets or sets maximum surface*/
        double? MaximumSurface { get; set; }

        /*!Gets or sets maximum lateral ratio*/
        double MaxLateralRatio { get; set; }

        /*!Gets or sets the step*/
        int Step { get; set; }

        double? DeflectionAbsolute { get; set; }

        /*!The article's sub type: the code of the chosen HN_ArtSubTypeElement*/
        int ArtSubType { get; set; }

        double? DeflectionRelative { get; set; }

        bool? SawpingDimention { get; set; }
    }
}
