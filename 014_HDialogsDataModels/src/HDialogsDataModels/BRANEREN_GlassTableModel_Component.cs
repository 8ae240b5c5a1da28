using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace HDialogsDataModels
{
    /// <summary>
    /// One layer of a composition, with thickness, material, weight and colour.
    /// </summary>
    public interface BRANEREN_GlassTableModel_Component : INotifyPropertyChanged
    {
        /// <summary>
        /// Thickness can be given as an expression; the numeric Thickness holds the value that is
        /// used.
        /// </summary>
        string ThicknessExpression { get; set; }
        string Name { get; set; }
        double Thickness { get; set; }

        string Material { get; set; }

        BRANEREN_MaterialModel MaterialData { get; set; }

        /// <summary>
        /// In a composite, the glass or panel table this component stands for; Code is its code.
        /// </summary>
        HN_DbIDModel PanelId { get; set; }
        string Code { get; }

        /// <summary>
        /// While suspended, the component raises no change notice.
        /// </summary>
        void SuspendNotification(bool suspend);

        double Weight { get; set; }
        Color ExternalColor { get; set; }

        /// <summary>
        /// When true the component takes ExternalColor.
        /// </summary>
        bool UseExternalColor { get; set; }

        Color PickedColor { get; set; }

        HN_DbIDModel ColorDbId { get; set; }

        bool IsExtended { get; set; }
        COMPONENT_EXTENSION_TYPE SelectedExtensionType { get; set; }
        Dictionary<COMPONENT_EXTENSION_TYPE, string>
            ExtensionTypes { get; set; }
        /// <summary>
        /// Read only colour that results from the colour settings.
        /// </summary>
        Color Color { get; }
    }
}
