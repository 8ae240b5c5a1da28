namespace HDialogsDataModels
{
    /*!BRANEREN_GlassPanelTableController - interface for communicating with GlassTable dialog*/
    public interface BRANEREN_GlassPanelTableController
    {
        /// <summary>
        /// With blockErrorMessages true, thickness errors are not shown to the user; the result
        /// tells whether the recalculation succeeded.
        /// </summary>
        bool RecalculateThicknessExpression(bool blockErrorMessages);

        /*!Raises events SetWeightControlEnable passing the autoCalculatedMode as param,
		with this event the automatic calculation is set on the gui*/
        void CompositionsCanBeCalculatedAutomatically(bool autoCalculatedMode);

        /// <summary>
        /// Outside and inside images are set separately; the rotate, mirror and remove actions
        /// below act on whichever image is selected.
        /// </summary>
        void ChangeOutsideImageFromFile(string fileName);
        void ChangeInsideImageFromFile(string fileName);
        void RotateSelectedImage90Left();
        void MirrorSelectedImage();
        void RemoveSelectedImage();

        void UpdateSidesColorsUsingTechnicalData();
        void UpdateSolarFactorValueFromSurfaceFinish();

        /*!Calls the model EditBaseInformation*/
        void EditBaseInformation();

        /*!Calls the model EditCompleteDescription*/
        void EditCompleteDescription();

        void ValidateExtendFieldByComponent(BRANEREN_GlassTableModel_Component changedComponent);
        void ValidateExtendFieldInComposition();

        void CompositionsChanged();

        /// <summary>
        /// Returns a bool, so the implementation can report whether the new selection was accepted.
        /// </summary>
        bool CompositionsSelectionsWasChangedTo(
            BRANEREN_GlassTableModel_Component
                currentSelectedComposition);

        void CompositionsSelectionsWasChangedToCompound(
            BRANEREN_GlassTableModel_Compound
                currentSelectedCmpound);

        void ValidateCompositionSelectionOnScene();

        /// <summary>
        /// The type is a byte code whose values are defined by the implementation.
        /// </summary>
        void SwitchTypeTo(byte type);

        /*!Opens the View as an user control*/
        void OpenAsUserControl();


        /// <summary>
        /// Recalculates the summary; returns the number of glazing layers (panes).
        /// </summary>
        int EvaluateGlassSummary();

        /// <summary>
        /// False when the default surface finish of a sheet is in none of the palettes.
        /// </summary>
        bool ValidateDefaultSurfacefinish();

        /// <summary>
        /// A composite's panel: the user picks the glass or panel table the component stands for.
        /// </summary>
        void UpdatePanelDbId(BRANEREN_GlassTableModel_Component component, nint parentHandle);

        /// <summary>
        /// Recalculates a composite's thickness and weight from its panels.
        /// </summary>
        void UpdateCompisiteDetails();

        /// <summary>
        /// A new panel of a composite, picked by the user; null when nothing was picked.
        /// </summary>
        BRANEREN_GlassTableModel_Component CreateNewCompositeComponent(HN_DbIDModel panelId, nint parentHandle);

        /// <summary>
        /// A new layer following the given one (its material and thickness), or a default one.
        /// </summary>
        BRANEREN_GlassTableModel_Component CreateNewComponent(BRANEREN_GlassTableModel_Component previous);

        /// <summary>
        /// The total thickness typed by the user; false when it is not accepted.
        /// </summary>
        bool SetTotalThickness(double totalThickness);

        void UpdateThermalDataAlphaFromSurfaceFinish();

        /// <summary>
        /// The parent handle is the native window handle the price dialog is owned by.
        /// </summary>
        bool UpdatePriceTable(nint parentHandle);

        bool ChangeInclusivePrice();

        void UpdatePrices();

        /// <summary>
        /// Returns false when the prices were not applied.
        /// </summary>
        bool ApplyPrices(nint parentHandle);

        /*!Raised when the view is to be opened*/
        event System.Action OpenView;

        /*!Calls the GlassTable in the model*/
        event System.Action SetCompositionsToModel;

        /*!Sets the Weight Control Setting*/
        event Dlg_WU_GlassPanelTable_SetWeightControlEnable
            SetWeightControlEnable;

        /*Fires the on Selecte component event*/
        event Dlg_WU_GlassPanelTable_SelectComponent
            SelectComponent;


        event Dlg_WU_GlassPanelTable_EnableImageModificationIcons
            EnableImageModificationIcons;

        event
            Dlg_WU_GlassPanelTable_SetTotalThicknessVisibility
            SetTotalThicknessVisibility;
    }
}
