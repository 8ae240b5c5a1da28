using System.ComponentModel;
using System.Drawing;

namespace HDialogsDataModels
{
    /// <summary>
    /// Thermal, solar and surface data of a glass table entry.
    /// </summary>
    public interface BRANEREN_GlassTableModel_TechnicalPart : INotifyPropertyChanged
    {
        BRANEREN_SolarFactorUwModel SolarFactorUw { get; set; }

        bool IsLowEmmision { get; set; }

        bool IsBreathingGlass { get; set; }

        int ArmourClass { get; set; }

        int SpacerType { get; set; }

        double Groove { get; set; }

        /*! Gets or sets surface finish*/
        HN_DbIdExpressionModel SurfaceFinish { get; set; }

        /*!A glass's noise reduction, fire resistance and safety class*/
        HN_GlassExtraInfoModel GlassExtraInfo { get; set; }
        /*! Gets or sets color Id*/
        HN_DbIDModel ColorId { get; set; }

        /*!color selected*/
        Color Color { get; set; }

        /*! Gets or sets if the color Id is used*/
        bool UseColorId { get; set; }

        /*! Gets or sets if the surface finish is used*/
        bool UseSurfaceFinish { get; set; }
    }
}
