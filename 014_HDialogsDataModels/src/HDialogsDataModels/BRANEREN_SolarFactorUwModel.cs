using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// Psi, Ug and Alpha each have a value, a selected index and the choice list code it came from.
    /// </summary>
    public interface BRANEREN_SolarFactorUwModel : INotifyPropertyChanged
    {
        /*! Gets or sets the Psi*/
        double Psi { get; set; }
        int PsiSelIndex { get; set; }
        string PsiTableChoiceCode { get; set; }

        /*! Gets or sets the UG */
        double Ug { get; set; }
        int UgSelIndex { get; set; }
        string UgTableChoiceCode { get; set; }

        /*! Gets or sets the Ti */
        double TI { get; set; }
        /*! Gets or sets the G */
        double G { get; set; }

        /*!Gets or sets the Alpha */
        double Alpha { get; set; }
        int AlphaSelIndex { get; set; }
        string AlphaTableChoiceCode { get; set; }

        /// <summary>
        /// When true the Alpha fields cannot be edited in the view.
        /// </summary>
        bool AlphaFieldsAreReadOnly { get; set; }

        bool AlphaUndefinedBecauseSurfaceFinishIsVariable { get; set; }

        byte FixedGlazingType { get; set; }
    }
}
