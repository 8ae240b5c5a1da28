/*
 * Forwards the view's requests to the glass table model, and to the callback taken from the
 * initial data for pickers, prices and the complete description. Every callback use first checks
 * that the callback exists; with no callback, the request does nothing or returns false. The view
 * hears back through six events, and each is raised only if it has a handler. Most composition
 * changes recompute thickness, then weight, then the summary. The one piece of shared state is
 * which image was loaded last, inside or outside. Rotate, mirror and remove act on that side.
 */
using System;
using System.Linq;
using HDialogsDataModels;

namespace HDialogControllers
{
    /// <summary>
    /// The glass/panel table dialog's presenter: carries the view's requests to the glass table model
    /// and, for what only the program can do (pickers, prices, descriptions), to the glass table's
    /// callback that the initial data hands on.
    /// </summary>
    public class HN_GlassPanelTableController : BRANEREN_GlassPanelTableController
    {
        /// <summary>
        /// Set once in the constructor. Each request reads the model's Compositions, TechnicalPart
        /// or CommercialPart at the time of the call.
        /// </summary>
        private readonly BRANEREN_GlassTableModel _model;
        private readonly HN_GlassTableInitialData _initialData;
        /// <summary>
        /// True after an inside image is loaded and false after an outside one. It starts false, so
        /// rotate, mirror and remove act on the outside (front) image until an inside image is
        /// loaded.
        /// </summary>
        private bool _insideImageSelected;

        public HN_GlassPanelTableController(BRANEREN_GlassTableModel model, HN_GlassTableInitialData initialData)
        {
            _model = model;
            _initialData = initialData;
        }

        private BRANEREN_GlassTableCallback Callback
        {
            // Null when there is no initial data; every caller checks for that before use.
            get { return _initialData != null ? _initialData.GlassTableCallback : null; }
        }

        public event Action OpenView;
        public event Action SetCompositionsToModel;
        public event Dlg_WU_GlassPanelTable_SetWeightControlEnable SetWeightControlEnable;
        public event Dlg_WU_GlassPanelTable_SelectComponent SelectComponent;
        public event Dlg_WU_GlassPanelTable_EnableImageModificationIcons EnableImageModificationIcons;
        public event Dlg_WU_GlassPanelTable_SetTotalThicknessVisibility SetTotalThicknessVisibility;

        public bool RecalculateThicknessExpression(bool blockErrorMessages)
        {
            bool result = _model.Compositions.CalculateThicknessExpression(blockErrorMessages);
            // Weight is recalculated only when the thickness expression works out. A false result
            // leaves the weight as it was.
            if (result)
                _model.RecalculateWeightByCompositions();
            return result;
        }

        public void CompositionsCanBeCalculatedAutomatically(bool autoCalculatedMode)
        {
            SetWeightControlEnable?.Invoke(autoCalculatedMode);
        }

        public void ChangeOutsideImageFromFile(string fileName)
        {
            _model.Compositions.ChangeOutsideImageFromFile(fileName);
            // Loading an image also selects its side for the image commands that follow.
            _insideImageSelected = false;
            EnableImageModificationIcons?.Invoke(true);
        }

        public void ChangeInsideImageFromFile(string fileName)
        {
            _model.Compositions.ChangeInsideImageFromFile(fileName);
            _insideImageSelected = true;
            EnableImageModificationIcons?.Invoke(true);
        }

        public void RotateSelectedImage90Left()
        {
            // Inside maps to the rear image and outside to the front. The same mapping holds in
            // MirrorSelectedImage and RemoveSelectedImage.
            if (_insideImageSelected)
                _model.Compositions.RotateRearImage90Left();
            else
                _model.Compositions.RotateFrontImage90Left();
        }

        public void MirrorSelectedImage()
        {
            if (_insideImageSelected)
                _model.Compositions.MirrorRearImage();
            else
                _model.Compositions.MirrorFrontImage();
        }

        public void RemoveSelectedImage()
        {
            if (_insideImageSelected)
                _model.Compositions.RemoveInsideTexture();
            else
                _model.Compositions.RemoveOutsideTexture();
            // The flag keeps its value after removal; only the view's icons are turned off.
            EnableImageModificationIcons?.Invoke(false);
        }

        /// <summary>
        /// The outer layers take the surface finish's colour when the technical data uses one,
        /// else the technical colour.
        /// </summary>
        public void UpdateSidesColorsUsingTechnicalData()
        {
            BRANEREN_GlassTableModel_TechnicalPart technical = _model.TechnicalPart;
            // Both the flag and a finish are needed. A flag set with no finish falls back to the
            // technical colour.
            if (technical.UseSurfaceFinish && technical.SurfaceFinish != null)
                _model.Compositions.UpdateSidesColorsUsingSurfaceFinish(technical.SurfaceFinish);
            else
                _model.Compositions.UpdateSidesColorsUsingTechnicalColor(technical.Color);
        }

        /// <summary>
        /// With a surface finish the absorption (alpha) is the finish's and can't be typed; a variable
        /// finish leaves it undefined.
        /// </summary>
        public void UpdateSolarFactorValueFromSurfaceFinish()
        {
            BRANEREN_GlassTableModel_TechnicalPart technical = _model.TechnicalPart;
            BRANEREN_SolarFactorUwModel solarFactor = technical.SolarFactorUw;
            // With no solar factor model, nothing changes.
            if (solarFactor == null)
                return;
            bool fromSurfaceFinish = technical.UseSurfaceFinish && technical.SurfaceFinish != null;
            solarFactor.AlphaFieldsAreReadOnly = fromSurfaceFinish;
            // Example: with a surface finish whose UseExpression is false, alpha is read-only and
            // undefined. If UseExpression is true, alpha is read-only but not undefined.
            solarFactor.AlphaUndefinedBecauseSurfaceFinishIsVariable = fromSurfaceFinish && !technical.SurfaceFinish.UseExpression;
        }

        public void UpdateThermalDataAlphaFromSurfaceFinish()
        {
            UpdateSolarFactorValueFromSurfaceFinish();
        }

        public void EditBaseInformation()
        {
            Callback?.EditBaseInformation();
        }

        public void EditCompleteDescription()
        {
            // The description returned by the callback replaces the model's description.
            if (Callback != null)
                _model.CompleteDescription = Callback.EditCompleteDescription(_model.CompleteDescription);
        }

        public void ValidateExtendFieldByComponent(BRANEREN_GlassTableModel_Component changedComponent)
        {
            // Checks all layers again, not only the changed one.
            ValidateExtendFieldInComposition();
        }

        /// <summary>
        /// The inside, insulation and outside totals are shown only for the zones that some layer
        /// extends into.
        /// </summary>
        public void ValidateExtendFieldInComposition()
        {
            var components = _model.Compositions.GetFlatComponentsList();
            bool inside = components.Any(c => c.SelectedExtensionType == COMPONENT_EXTENSION_TYPE.InsideOnly);
            bool insulation = components.Any(c => c.SelectedExtensionType == COMPONENT_EXTENSION_TYPE.InsulationOnly);
            bool outside = components.Any(c => c.SelectedExtensionType == COMPONENT_EXTENSION_TYPE.OutsideOnly);
            // Example: a single InsideOnly layer gives (true, false, false). The fourth argument
            // is true only when thicknesses are not expressions.
            SetTotalThicknessVisibility?.Invoke(inside, insulation, outside, !_model.Compositions.ThicknessAreExpressions);
        }

        public void CompositionsChanged()
        {
            // Thickness comes before weight and summary, and the view is told last.
            _model.Compositions.CalculateThickness();
            _model.RecalculateWeightByCompositions();
            _model.RecalculateSummaryByCompositions();
            SetCompositionsToModel?.Invoke();
        }

        public bool CompositionsSelectionsWasChangedTo(BRANEREN_GlassTableModel_Component currentSelectedComposition)
        {
            SelectComponent?.Invoke(currentSelectedComposition);
            // The view is told about the selection even when it is null; the return value only
            // reports whether a component is selected.
            return currentSelectedComposition != null;
        }

        public void CompositionsSelectionsWasChangedToCompound(BRANEREN_GlassTableModel_Compound currentSelectedCmpound)
        {
            // Selecting a compound clears the component selection in the view.
            SelectComponent?.Invoke(null);
        }

        public void ValidateCompositionSelectionOnScene()
        {
            ValidateExtendFieldInComposition();
        }

        public void SwitchTypeTo(byte type)
        {
            // The byte is stored as given.
            _model.Compositions.FixedGlazingArticle = type;
        }

        public void OpenAsUserControl()
        {
            OpenView?.Invoke();
        }

        public int EvaluateGlassSummary()
        {
            _model.RecalculateSummaryByCompositions();
            // The pane count is read after the summary has been recalculated.
            return _model.Compositions.AmountPanes;
        }

        public bool UpdatePriceTable(nint parentHandle)
        {
            return Callback != null && Callback.UpdatePricesInModelByInclusivePrice(_model, parentHandle);
        }

        /// <summary>
        /// An inclusive (comprehensive) price asks for the price table to be recalculated from it.
        /// </summary>
        public bool ChangeInclusivePrice()
        {
            // Only reports whether a recalculation is due: true only when a comprehensive price is
            // chosen and a price table exists. It changes nothing in the model.
            return _model.CommercialPart.ComprehensivePriceChoosen && _model.CommercialPart.PriceTable != null;
        }

        public void UpdatePrices()
        {
            _model.RecalculateSummaryByCompositions();
        }

        public bool ApplyPrices(nint parentHandle)
        {
            return Callback != null && Callback.UpdatePricesInModel(_model, parentHandle);
        }

        /// <summary>
        /// Without a palette or a default surface finish there is nothing to find.
        /// </summary>
        public bool ValidateDefaultSurfacefinish()
        {
            BRANEREN_PalettePriceModel palettes = _model.CommercialPart.PalettePrice;
            HN_DbIdExpressionModel surfaceFinish = _model.TechnicalPart.SurfaceFinish;
            // Nothing to check counts as valid.
            if (palettes == null || surfaceFinish == null || string.IsNullOrEmpty(surfaceFinish.Code))
                return true;
            var list = palettes.GetPaletteList();
            // The finish's code is accepted as either a key or a value of the palette list.
            return list.ContainsKey(surfaceFinish.Code) || list.ContainsValue(surfaceFinish.Code);
        }

        public void UpdatePanelDbId(BRANEREN_GlassTableModel_Component component, nint parentHandle)
        {
            // The existing id goes to the picker, or a new one if there is none. Example: with no
            // id and no callback, the component is given a new, empty id.
            HN_DbIDModel panelId = component.PanelId ?? new HN_DbIDModel();
            Callback?.OpenPanelPicker(panelId, parentHandle);
            component.PanelId = panelId;
        }

        public void UpdateCompisiteDetails()
        {
            _model.Compositions.CalculateThickness();
            _model.RecalculateWeightByCompositions();
        }

        public BRANEREN_GlassTableModel_Component CreateNewCompositeComponent(HN_DbIDModel panelId, nint parentHandle)
        {
            HN_DbIDModel picked = panelId ?? new HN_DbIDModel();
            Callback?.OpenPanelPicker(picked, parentHandle);
            // If the picker left no code, no component is made.
            if (string.IsNullOrEmpty(picked.Code))
                return null;
            // The new layer starts with thickness expression "0", thickness 0.0 and no material,
            // and its name comes from the picked description.
            return new HN_GlassTableModel_Component("0", 0.0, null) { PanelId = picked, Name = picked.Description };
        }

        /// <summary>
        /// A layer like the previous one; the first layer's material has no id yet (no default
        /// material), which the dialog refuses on closing until a material is chosen.
        /// </summary>
        public BRANEREN_GlassTableModel_Component CreateNewComponent(BRANEREN_GlassTableModel_Component previous)
        {
            // The first layer starts as "4" and 4.0.
            if (previous == null)
                return new HN_GlassTableModel_Component("4", 4.0, new HN_MaterialModel(""));
            // Later layers take the previous layer's expression, thickness and MaterialData.
            return new HN_GlassTableModel_Component(previous.ThicknessExpression, previous.Thickness, previous.MaterialData);
        }

        /// <summary>
        /// A negative total is refused; otherwise the automatic layers take up the difference.
        /// </summary>
        public bool SetTotalThickness(double totalThickness)
        {
            // Example: -1 returns false and the model is untouched. 24 is stored, then
            // recalculated with error messages blocked, and the result of that recalculation is
            // returned.
            if (totalThickness < 0.0)
                return false;
            _model.Compositions.TotalThickness = totalThickness;
            return RecalculateThicknessExpression(true);
        }
    }
}
