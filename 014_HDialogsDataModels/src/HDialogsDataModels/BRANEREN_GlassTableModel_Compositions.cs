using System.Collections.Generic;
using System.ComponentModel;
using Kernel.dotnet;

namespace HDialogsDataModels
{
    /// <summary>
    /// All layers of a glass or panel with their compounds, total thicknesses, weight and textures.
    /// </summary>
    public interface BRANEREN_GlassTableModel_Compositions : INotifyPropertyChanged
    {
        /// <summary>
        /// Gives a separate instance so edits can be made without changing this one.
        /// </summary>
        BRANEREN_GlassTableModel_Compositions Clone();
        bool CalculateThicknessExpression(bool blockErrorMessages);

        /*!Evaluates the composition thickness, the composition thickness is stored on TotalThickness*/
        bool CalculateThickness();

        /*! Updates the compositions weight. This method should be ONLY ( but not all times ) used when
		importing a project*/
        void CalculateWeight();

        /*!Changes the outside texture using a file*/
        void ChangeOutsideImageFromFile(string fileName);

        /*!Changes the inside texture using a file*/
        void ChangeInsideImageFromFile(string fileName);

        void RemoveOutsideTexture();
        void RemoveInsideTexture();

        void RotateFrontImage90Left();
        void RotateRearImage90Left();

        void MirrorFrontImage();
        void MirrorRearImage();

        void UpdateSidesColorsUsingTechnicalColor(System.Drawing.Color color);

        void UpdateSidesColorsUsingSurfaceFinish(
            HN_DbIdExpressionModel surfaceFinishId);

        /// <summary>
        /// Adds the thickness of the given components into thicknessSum; autoValue reports through
        /// the ref whether the value is automatic.
        /// </summary>
        void GetThicknessExpressionSum(
            List<BRANEREN_GlassTableModel_Component> components,
            ref double thicknessSum, ref bool autoValue);
        /// <summary>
        /// These lists flatten compounds into single components; the inside, insulation and outside
        /// variants give only that zone.
        /// </summary>
        List<BRANEREN_GlassTableModel_Component> GetFlatComponentsList();
        List<BRANEREN_GlassTableModel_Component> GetFlatComponentsListInside();
        List<BRANEREN_GlassTableModel_Component> GetFlatComponentsListInsulation();
        List<BRANEREN_GlassTableModel_Component> GetFlatComponentsListOutside();

        int GetComponentsCount();

        HN_Scene PresentationScene { get; set; }

        /// <summary>
        /// The compound whose components the dialog lists and edits.
        /// </summary>
        BRANEREN_GlassTableModel_Compound Compound { get; }

        bool ThicknessIsExpressions { get; }

        void ReleaseScene();

        bool ThicknessAreExpressions { get; }

        byte FixedGlazingArticle { get; set; }

        double Weight { get; set; }

        int AmountPanes { get; set; }

        List<BRANEREN_GlassTableModel_Compound> Compounds { get; }

        string CompositionsList { get; set; }

        /// <summary>
        /// Each zone has a numeric total and an expression form; both must be kept in step when the
        /// layers change.
        /// </summary>
        double TotalThickness { get; set; }

        string TotalThicknessForExpression { get; set; }

        double TotalThicknessInside { get; set; }

        string TotalThicknessForExpressionInside { get; set; }

        double TotalThicknessInsulation { get; set; }

        string TotalThicknessForExpressionInsulation { get; set; }

        double TotalThicknessOutside { get; set; }

        string TotalThicknessForExpressionOutside { get; set; }
    }
}
