/*
 * A wizard step that owns one geometry user control per shape type and tracks which shape is
 * active. InitializeWizardStep builds the controls and picks the active shape from the model,
 * falling back to Windows when there is no shape model. SetGeometryForm then adds all controls to
 * the geometry form and leaves only the chosen one visible. ChangeShape toggles visibility,
 * switches the active form and the calculation controller's form, and can reset the later wizard
 * steps and redraw. Model transfer, validation, reset and wind load queries are passed to the
 * active geometry form. InitializeWizardStep must run before any method that walks _forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Loader;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Dialog.Geometry;
using Presentation.StaticConstruction.Utilities;
using Presentation.StaticConstruction.View3d.Tool;

namespace Presentation.StaticConstruction.Controller
{
    public class StaticConstructionGeometryController : IWizardStepForm
    {
        StaticCalculationGeometryForm _geometryForm;
        Dictionary<ShapeType, UserControl> _forms;
        ShapeType _activeShape;
        bool _initialized;
        IGeometryForm _activeForm;
        StaticConstructionCalculationController _calculationController;

        public StaticConstructionMainController MainController { get; private set; }

        public StaticConstructionGeometryController(StaticConstructionMainController mainController, StaticConstructionCalculationController calculationController)
        {
            MainController = mainController;
            _calculationController = calculationController;
        }

        public void InitializeWizardStep()
        {
            _forms = new Dictionary<ShapeType, UserControl>()
            {
                { ShapeType.Windows, new GeometryWindowsForm(this) },
                { ShapeType.CompositeConstruction, new GeometryCompositeConstructionsForm(this) },            
                { ShapeType.OnePane, new GeometrySlopedPaneFacadeForm(this) },
                { ShapeType.TwoPanesRoof, new Geometry2PanelsRoofForm(this) },
                { ShapeType.Facade, new GeometryFacadeForm(this) },
                { ShapeType.SlopedFacade, new GeometrySlopedFacadeForm(this) },
                { ShapeType.Veranda, new GeometryVerandaForm(this) },
                { ShapeType.Beam, new GeometryBeamForm(this) }
            };

            // Without a shape model yet, Windows is the default shape.
            if (MainController.Model.ShapeModel == null)
                _activeShape = ShapeType.Windows;
            else
                _activeShape = MainController.Model.ShapeModel.ShapeType;
            _activeForm = _forms[_activeShape] as IGeometryForm;

            _initialized = true;
        }

        public bool HasBeenInitialized() 
		{
			return _initialized;
		}

        public void SetVisible(bool visible)
        {
        }        

        public void SetGeometryForm(StaticCalculationGeometryForm geometryForm, ShapeType shape)
        {            
            _geometryForm = geometryForm;
            // Each control is added once, hidden and filling the form, so a later shape change
            // only has to toggle Visible.
            foreach (KeyValuePair<ShapeType, UserControl> kvp in _forms) {
                kvp.Value.Visible = false;
                kvp.Value.Dock    = DockStyle.Fill;
                _geometryForm.Controls.Add(kvp.Value);
            }

            _forms[shape].Visible = true;
            _activeForm           = _forms[shape] as IGeometryForm;
        }

        public void ChangeShape(ShapeType shape, bool resetStep = true, bool forceRedraw = false)
        {
            // forceRedraw reruns the switch and the redraw for the same shape; without it, a
            // repeat shape returns before anything is reset or redrawn.
            if (!forceRedraw && _activeShape == shape) {
                return;
            }

           _activeShape = shape;
            foreach (KeyValuePair<ShapeType, UserControl> kvp in _forms) {
                kvp.Value.Visible = kvp.Key == shape;
            }

            // Single throws when no key matches, just as the indexer would.
            _activeForm = _forms.Single(x => x.Key == shape).Value as IGeometryForm;

            // Keeps the calculation form matched to the geometry shape. ChangeForm does nothing
            // until the calculation controller has been initialized.
            _calculationController.ChangeForm(shape);

            if (resetStep) {
                // Reset and redraw happen only when resetStep is true. UpdateFromModel passes
                // false, so loading a model neither resets the later steps nor redraws.
                MainController.ResetAvailableStep(StaticConstructionWizardStep.Shape);
                UpdateDrawing();
            }
        }

        public ShapeType GetActiveShape() {
            return _activeShape;
        }

        public IGeometryForm GetActiveForm() {
            return _activeForm;
        }

        public WindLoadGeometryManager GetWindLoadManager()
        {
            return _activeForm.GetWindLoadManager();
        }

        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // When the model's shape differs, the visible control and the calculation form switch
            // without any reset. For example, a model holding Beam while Facade is active shows
            // the Beam control, and the lines below then fill it.
            ChangeShape(model.ShapeModel.ShapeType, resetStep: false, forceRedraw: false);
            _activeForm.SetModel(model.ShapeModel);
            _activeForm.SetPanels(model.Framework.Panels);
            _activeForm.ResumeGeometry();
        }

        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Only a valid form writes its shape model back. An invalid one is reloaded from the
            // model, so its entries are replaced by the stored values.
            if (_activeForm.ModelIsValid()) {
                model.ShapeModel = _activeForm.GetModel();
            } else {
                _activeForm.SetModel(model.ShapeModel);
                _activeForm.SetPanels(model.Framework.Panels);
            }
        }

        public bool ModelIsValid()
        {
            return _activeForm.ModelIsValid();
        }

        public void ResetValues()
        {
            _activeForm.ResetValues();
        }

        public void UpdateDrawing()
        {
            // The active view tool is remembered and disabled during the rebuild, then re-enabled.
            // The steps in between run in order: form values into the model, then the geometry
            // rebuild, then the view refresh from the rebuilt geometry.
            ViewToolType activeTool = MainController.ViewToolsManager.GetActiveToolType();
            MainController.ViewToolsManager.DisableTool();

            MainController.UpdateToModel();
            MainController.UpdateGeometryModel();
            MainController.UpdateViewFromNative(true);

            MainController.ViewToolsManager.EnableTool(activeTool);
        }

        public void UpdateModelDistances() {
            // Distances are recomputed on the main model, and the updated shape model is then
            // passed back into the active form.
            ShapeGeometryHelper.UpdateModelDistances(MainController.Model);
            _activeForm.SetModel(MainController.Model.ShapeModel);
            _activeForm.ModelIsValid();
        }
    }
}
