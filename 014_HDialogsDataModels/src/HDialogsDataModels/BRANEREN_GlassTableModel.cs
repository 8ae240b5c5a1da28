using System.ComponentModel;
using Presentation.Winforms.Translation;

namespace HDialogsDataModels
{
    /*!BRANEREN_GlassTableModel - interface for accessing the Glass Table Components and for Evaluating Glass Table
	Values, and executing user triggered actions.*/
    public interface BRANEREN_GlassTableModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Weight and summary are derived from Compositions and must be recalculated after the
        /// compositions change.
        /// </summary>
        void RecalculateWeightByCompositions();

        void RecalculateSummaryByCompositions();

        /// <summary>
        /// Read only; the model decides it from the fabricator and the view cannot set it.
        /// </summary>
        bool DBFabricatorIsK { get; }

        bool StrictModeWithFixedType { get; set; }
        FIXED_GLAZING_ARTICLE_TYPE FixedGlazingArticleType { get; set; }

        LanguageItemListWrapper Description { get; set; }


        BRANEREN_GlassTableModel_GeneralPart GeneralPart { get; set; }
        BRANEREN_GlassTableModel_CommercialPart CommercialPart { get; set; }
        BRANEREN_GlassTableModel_TechnicalPart TechnicalPart { get; set; }

        /*!The supplier Id role*/
        HN_DbIDModel SupplierId { get; set; }

        /*!The Irregular Shaped table id*/
        HN_DbIDModel IrregularShapedGlassTableId { get; set; }

        /*The compositions, the glass definition*/
        BRANEREN_GlassTableModel_Compositions Compositions { get; set; }

        /// <summary>
        /// Read only text built from the compositions.
        /// </summary>
        string TotalGlassCompositions { get; }

        string CompleteDescription { get; set; }

        HN_GlassTableSummaryViewModel Summary { get; set; }
    }
}
