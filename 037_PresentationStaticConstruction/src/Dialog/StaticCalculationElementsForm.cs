/*
 * A wizard-step control for editing roof and facade dead loads and the point loads of a static
 * construction, keeping a list box, a property grid and the 3D point load tool in step with each
 * other. UpdateFromModel fills the text boxes and rebuilds the list from the model, and
 * UpdateToModel writes the dead loads back to the panels. The tool's AddingElement,
 * RemovingElement and SelectingElement events update the bound list and its selection, and
 * choosing a list item selects that load in the tool and shows it in the grid. The boolean flags
 * break the loops these two-way updates would otherwise cause. InitializeWizardStep must run
 * before any other member, because the constructor creates no controls.
 */
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.View3d.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;
using Presentation.StaticConstruction.View3d;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog
{
    public partial class StaticCalculationElementsForm : UserControl, IWizardStepForm
    {
        /// <summary>
        /// Created in InitializeWizardStep; ModelIsValid clears it and then marks each dead-load
        /// box that fails validation.
        /// </summary>
        private ErrorProvider errorProvider;

        private StaticConstructionMainController _mainController;

        /// <summary>
        /// Data source of the point load list box, kept in step with the tool's add and remove
        /// events; each item wraps one static point load.
        /// </summary>
        private BindingList<PointLoadListBoxItem> _pointLoadsList;

        private GlobalizedDescriptorTranslations _descriptorTranslations;

        /// <summary>
        /// Set while the list is rebuilt or a load is removed, so the selection changes this causes
        /// are ignored by lbPointLoads_SelectedIndexChanged; RemoveSelectedElement also returns
        /// while it is set.
        /// </summary>
        private bool _editingElement;

        /// <summary>
        /// Armed by UpdateFromModel and consumed by ResetCalculations, so the controller reset runs
        /// at most once after each load from the model.
        /// </summary>
        private bool _resetCalculations;

        /// <summary>
        /// True from PointLoadAddBegin until PointLoadEnd, while the tool is in add mode and the
        /// add button is disabled.
        /// </summary>
        private bool _addingLoad;

        /// <summary>
        /// Set while the list box pushes its selection into the tool, so the tool's
        /// SelectingElement callback does not write the selection back.
        /// </summary>
        private bool _selectingElement;

        private bool _initialized;

        /// <summary>
        /// True while the property grid holds focus; during that time the list selection is held at
        /// _lastSelectedPointLoad.
        /// </summary>
        private bool _pGridDuringUsing;

        /// <summary>
        /// The item last chosen in the list outside grid editing, restored if the selection moves
        /// while the grid is in use.
        /// </summary>
        private PointLoadListBoxItem _lastSelectedPointLoad;

        /// <summary>
        /// Only stores the controller; every control is created later by InitializeWizardStep.
        /// </summary>
        public StaticCalculationElementsForm(StaticConstructionMainController controller)
        {
            _mainController = controller;
        }

        public void InitializeWizardStep()
        {
            InitializeComponent();

            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;

            _pointLoadsList = new BindingList<PointLoadListBoxItem>();

            // The data source is set before DisplayMember, so items show their Name, which updates
            // when an item raises PropertyChanged for Name.
            lbPointLoads.DataSource = _pointLoadsList;
            lbPointLoads.DisplayMember = "Name";


            Translate();
            // Starts hidden; showing it later raises VisibleChanged, which subscribes the
            // Delete-key handling.
            Visible = false;
            
            _initialized = true;
        }


        public bool HasBeenInitialized()
        {
            return _initialized;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        /// <summary>
        /// If no point load tool is found, no tool events are hooked and the list will not follow
        /// changes made in the 3D view. Otherwise the tool starts in select mode rather than add
        /// mode.
        /// </summary>
        private void StaticCalculationElementsForm_Load(object sender, EventArgs e)
        {
            //Hook up event handlers for the point load tool
            PointLoadTool pointLoadTool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);


            if (pointLoadTool != null)
            {
                pointLoadTool.AddPointLoadMode = false;
                pointLoadTool.SelectPointLoad = true;
                pointLoadTool.PointLoads.AddingElement += PointLoads_AddingElement;
                pointLoadTool.PointLoads.RemovingElement += PointLoads_RemovingElement;
                pointLoadTool.SelectingElement += PointLoadTool_SelectingElement;
            }
        }

        /// <summary>
        /// The key-preview handler is attached only while visible, so Delete pressed on other
        /// wizard steps does not remove point loads here.
        /// </summary>
        private void StaticCalculationElementsForm_VisibleChanged(object sender, EventArgs e)
        {
            //Get/Lose process key focus
            if (Visible)
            {
                _mainController.OnProcessKeyPreview += _mainController_OnProcessKeyPreview;
            }
            else
            {
                _mainController.OnProcessKeyPreview -= _mainController_OnProcessKeyPreview;
            }
        }

        private void _mainController_OnProcessKeyPreview(ref Message m)
        {
            // Only message 0x101 carrying the Delete key is handled; every other message passes
            // through untouched.
            if (m.Msg != 0x101 || (int)m.WParam != (int)Keys.Delete)
            {
                return;
            }

            // Delete typed into a dead-load box or the property grid edits that text only.
            if (tbDeadRoof.Focused || tbDeadFacade.Focused || pgPointLoad.ContainsFocus)
            {
                return;
            }

            // Delete anywhere else on the step removes the load selected in the list.
            RemoveSelectedElement();
        }

        private void Translate()
        {
            H_Translate translate = new H_Translate("STT_CSR");

            translate.Translate(lDesc, 43);
            translate.Translate(gbDeadLoad, 98);
            translate.Translate(lDeadRoof, 53);
            translate.Translate(lDeadFacade, 52);
            translate.Translate(gbPointLoads, 99);

            //Load descriptor translations for the property grid
            _descriptorTranslations = new GlobalizedDescriptorTranslations(translate);
        }

        /// <summary>
        /// The first switch picks which dead-load rows are visible; Flat hides all three load
        /// sections, and shapes not listed keep their current visibility.
        /// </summary>
        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            switch (model.ShapeModel.ShapeType)
            {
                case (ShapeType.Rectangular):
                case (ShapeType.Gable):
                case (ShapeType.Bevel):
                {
                    tbDeadRoof.Hide();
                    lDeadRoof.Hide();
                    lDeadRoofUnits.Hide();
                    tbDeadFacade.Show();
                    lDeadFacade.Show();
                    lDeadFacadeUnits.Show();
                    gbDeadLoad.Show();
                    gbPointLoads.Show();
                    pgPointLoad.Show();

                    break;
                }
                case (ShapeType.Hip):
                case (ShapeType.Cornice):
                {
                    tbDeadRoof.Show();
                    lDeadRoof.Show();
                    lDeadRoofUnits.Show();
                    tbDeadFacade.Hide();
                    lDeadFacade.Hide();
                    lDeadFacadeUnits.Hide();
                    gbDeadLoad.Show();
                    gbPointLoads.Show();
                    pgPointLoad.Show();

                    break;
                }
                case (ShapeType.ClosedGable):
                case (ShapeType.ClosedBevel):
                {
                    tbDeadRoof.Show();
                    lDeadRoof.Show();
                    lDeadRoofUnits.Show();
                    tbDeadFacade.Show();
                    lDeadFacade.Show();
                    lDeadFacadeUnits.Show();
                    gbDeadLoad.Show();
                    gbPointLoads.Show();
                    pgPointLoad.Show();

                    break;
                }
                case (ShapeType.Flat):
                {
                    gbDeadLoad.Hide();
                    gbPointLoads.Hide();
                    pgPointLoad.Hide();

                    break;
                }
            }

            // Values stay 0 when the shape is not listed or the framework has too few panels;
            // ClosedGable and ClosedBevel need two panels before either value is read.
            double roofDeadLoad = 0.0, facadeDeadLoad = 0.0;
            switch (model.ShapeModel.ShapeType)
            {
                case (ShapeType.Rectangular):
                case (ShapeType.Gable):
                case (ShapeType.Bevel):
                {
                    if (model.Framework.Panels.Count > 0)
                    {
                        facadeDeadLoad = model.Framework.Panels[0].DeadLoad;
                    }
                    
                    break;
                }
                case (ShapeType.Hip):
                case (ShapeType.Cornice):
                {
                    if (model.Framework.Panels.Count > 0)
                    {
                        roofDeadLoad = model.Framework.Panels[0].DeadLoad;
                    }

                    break;
                }
                case (ShapeType.ClosedGable):
                case (ShapeType.ClosedBevel):
                {
                    if (model.Framework.Panels.Count > 1)
                    {
                        roofDeadLoad = model.Framework.Panels[0].DeadLoad;
                        facadeDeadLoad = model.Framework.Panels[1].DeadLoad;
                    }

                    break;
                }
            }

            // Model values are shown at a tenth and rounded to three places: a panel DeadLoad of
            // 200 shows as "20", and 123.4567 shows as "12.346".
            tbDeadRoof.Text = (Math.Round(roofDeadLoad * 0.1, 3)).ToString();
            tbDeadFacade.Text = (Math.Round(facadeDeadLoad * 0.1, 3)).ToString();

            // The list is rebuilt under _editingElement so the selection events raised by Clear
            // and Add do not select anything in the tool; items are sorted by ID.
            _editingElement = true;
            _pointLoadsList.Clear();
            foreach (var pointLoad in model.Framework.PointLoads.OrderBy(x => x.ID))
            {
                _pointLoadsList.Add(new PointLoadListBoxItem(pointLoad));
            }
            _editingElement = false;

            // Drops any pending add state, clears the selection and empties the grid before arming
            // the next calculation reset.
            _addingLoad = false;
            btnRemove.Enabled = false;
            lbPointLoads.SelectedItem = null;
            PointLoadPropertiesSelect();

            _resetCalculations = true;
        }

        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // A load still being placed is committed before the dead loads are written.
            if (_addingLoad)
            {
                PointLoadEnd(true);
            }


            // The inverse of UpdateFromModel's scaling, so "20.0" becomes 200. Both boxes are
            // parsed for every shape, including boxes that are hidden, and double.Parse throws on
            // text it cannot read.
            double roofDeadLoad = double.Parse(tbDeadRoof.Text) * 10;
            double facadeDeadLoad = double.Parse(tbDeadFacade.Text) * 10;

            switch (model.ShapeModel.ShapeType)
            {
                case (ShapeType.Rectangular):
                case (ShapeType.Gable):
                case (ShapeType.Bevel):
                {
                    if (model.Framework.Panels.Count > 0)
                    {
                        model.Framework.Panels[0].DeadLoad = facadeDeadLoad;
                    }

                    break;
                }
                case (ShapeType.Cornice):
                {
                    if (model.Framework.Panels.Count > 0)
                    {
                        model.Framework.Panels[0].DeadLoad = roofDeadLoad;
                    }

                    break;
                }
                // Hip writes the roof value to the first two panels, while UpdateFromModel reads
                // only panel 0 for Hip; Cornice needs just one panel.
                case (ShapeType.Hip):
                {
                    if (model.Framework.Panels.Count > 1)
                    {
                        model.Framework.Panels[0].DeadLoad = roofDeadLoad;
                        model.Framework.Panels[1].DeadLoad = roofDeadLoad;
                    }

                    break;
                }
                case (ShapeType.ClosedGable):
                case (ShapeType.ClosedBevel):
                {
                    if (model.Framework.Panels.Count > 1)
                    {
                        model.Framework.Panels[0].DeadLoad = roofDeadLoad;
                        model.Framework.Panels[1].DeadLoad = facadeDeadLoad;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Clears earlier error marks, then checks both boxes over the full double range, so either
        /// box alone can make the step invalid.
        /// </summary>
        public bool ModelIsValid()
        {
            errorProvider.Clear();
            bool isValid = true;
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbDeadRoof, double.MinValue, double.MaxValue, false))
            {
                isValid = false;
            }
            if (!FormValidationHelper.IsNumberTextBoxValid(errorProvider, tbDeadFacade, double.MinValue, double.MaxValue, false))
            {
                isValid = false;
            }
            return isValid;
        }

        public void ResetValues()
        {
            tbDeadRoof.ResetText();
            tbDeadFacade.ResetText();
        }

        /// <summary>
        /// Reset of the Calculation step through the controller, run only while the flag armed by
        /// UpdateFromModel is still set.
        /// </summary>
        private void ResetCalculations()
        {
            if (!_resetCalculations)
            {
                return;
            }
            _resetCalculations = false;

            _mainController.ResetCalculations(StaticConstructionWizardStep.Calculation, true, true);
        }

        /// <summary>
        /// Keys that FormValidationHelper rejects are swallowed through Handled; an accepted key
        /// may trigger the one-time calculation reset.
        /// </summary>
        private void tbDeadLoad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!FormValidationHelper.IsNumeric(e))
            {
                e.Handled = true;
                return;
            }

            ResetCalculations();
        }

        private void btnPLAdd_Click(object sender, EventArgs e)
        {
            // If an add is in progress the click commits it; otherwise it starts a new one.
            if (_addingLoad)
            {
                PointLoadEnd(true);
                return;
            }

            PointLoadAddBegin();
        }

        /// <summary>
        /// Clears the tool selection, switches the tool from select mode to add mode and resets its
        /// default load to FY -5 with every other force and moment at 0. That default is shown in
        /// the grid so it can be edited before the load is placed.
        /// </summary>
        private void PointLoadAddBegin()
        {
            _addingLoad = true;

            btnPLAdd.Enabled = false;

            PointLoadTool tool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);

            tool.PointLoadSelect(-1, false);
            tool.AddPointLoadMode = true;
            tool.SelectPointLoad = false;

            tool.DefaultPointLoad.FX = 0;
            tool.DefaultPointLoad.FY = -5;
            tool.DefaultPointLoad.FZ = 0;
            tool.DefaultPointLoad.MX = 0;
            tool.DefaultPointLoad.MY = 0;
            tool.DefaultPointLoad.MZ = 0;

            PointLoadPropertiesSelect(new PointsLoadView3dProperties(tool.DefaultPointLoad, tool, _descriptorTranslations));

            ResetCalculations();
        }

        private void PointLoadSelectBegin()
        {
            PointLoadTool tool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);

            tool.AddPointLoadMode = false;
            tool.SelectPointLoad = true;
        }

        /// <summary>
        /// The grid is emptied first, which detaches its ValueChanged handler. apply commits the
        /// tool's changes and resets calculations, otherwise the changes are reversed; in both
        /// cases the tool returns to select mode.
        /// </summary>
        private void PointLoadEnd(bool apply)
        {
            btnPLAdd.Enabled = true;

            PointLoadPropertiesSelect();

            PointLoadTool tool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);
            if (apply)
            {
                tool.ApplyChanges();

                ResetCalculations();
            }
            else
            {
                tool.ReverseChanges();
            }

            _addingLoad = false;

            PointLoadSelectBegin();
        }

        private void PointLoads_AddingElement(PointsLoadView3d element)
        {
            // Elements with a negative ID get no list entry.
            if (element.ID < 0)
            {
                return;
            }

            PointLoadListBoxItem item = new PointLoadListBoxItem(element);
            _pointLoadsList.Add(item);
            // A new entry leaves nothing selected, so the remove button is disabled.
            lbPointLoads.SelectedIndex = -1;
            btnRemove.Enabled = false;
        }

        private void PointLoads_RemovingElement(PointsLoadView3d element)
        {
            if (element.ID < 0)
            {
                return;
            }

            // The entry is found by ID; if none matches, the list is left unchanged, and the
            // remove button follows whether anything is still selected.
            var itemToRemove = _pointLoadsList.FirstOrDefault(x => x.ID == element.ID);
            if (itemToRemove != null)
            {
                _pointLoadsList.Remove(itemToRemove);
            }
            btnRemove.Enabled = lbPointLoads.SelectedIndex != -1;
        }

        /// <summary>
        /// Mirrors the tool's selection into the list, where a null element clears it. When called
        /// off the UI thread, the assignment is marshalled through Invoke.
        /// </summary>
        private void PointLoadTool_SelectingElement(PointsLoadView3d element)
        {
            if (_selectingElement)
            {
                return;
            }

            var item = element != null ? _pointLoadsList.FirstOrDefault(x => x.ID == element.ID) : null;

            if (lbPointLoads.InvokeRequired)
            {
                lbPointLoads.Invoke(new MethodInvoker(delegate
                {
                    lbPointLoads.SelectedItem = item;
                }));
            }
            else
            {
                lbPointLoads.SelectedItem = item;
            }
        }

        private void btnPLCancel_Click(object sender, EventArgs e)
        {
            PointLoadEnd(false);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedElement();
        }

        /// <summary>
        /// The tool removes the load by ID, and its RemovingElement event takes the entry out of
        /// the list. The neighbour above is then selected: removing index 3 selects index 2, and
        /// removing index 0 selects the new first item or -1 if the list is now empty.
        /// </summary>
        private void RemoveSelectedElement()
        {
            if (lbPointLoads.SelectedItem == null || _editingElement)
            {
                return;
            }

            int prevSelectedIndex = lbPointLoads.SelectedIndex;

            _editingElement = true;
            int selectedID = ((PointLoadListBoxItem)lbPointLoads.SelectedItem).ID;
            MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager).PointLoadRemove(selectedID);
            _editingElement = false;

            if (prevSelectedIndex <= 0 && lbPointLoads.Items.Count > 0)
            {
                lbPointLoads.SelectedIndex = 0;
            }
            else
            {
                lbPointLoads.SelectedIndex = prevSelectedIndex - 1;
            }

            // Called directly so the tool selection, the grid and the remove button are refreshed
            // even if the new index raised no change event.
            lbPointLoads_SelectedIndexChanged(null, null);

            ResetCalculations();
        }

        private void lbPointLoads_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_editingElement)
            {
                return;
            }

            //Unselect point if it is using property grid
            if (_pGridDuringUsing)
            {
                // A selection change made while the grid is being edited is undone: the previous
                // item is restored under _editingElement, the grid is emptied, and focus moves to
                // the list.
                if ((lbPointLoads.SelectedItem as PointLoadListBoxItem) != _lastSelectedPointLoad)
                {
                    _editingElement = true;
                    lbPointLoads.SelectedItem = _lastSelectedPointLoad;
                    _editingElement = false;
                    PointLoadPropertiesSelect();
                    lbPointLoads.Select();
                }

                return;
            }

            //Point select
            if (_mainController.Model.ShapeModel.ShapeType == ShapeType.Flat)
            {
                return;
            }

            PointLoadListBoxItem userItem = lbPointLoads.SelectedItem as PointLoadListBoxItem;
            _lastSelectedPointLoad = userItem;


            if (userItem == null)
            {
                // With nothing selected the grid is cleared, except during an add, where it still
                // shows the default load being placed.
                if (!_addingLoad)
                {
                    PointLoadPropertiesSelect();
                }

                return;
            }


            PointLoadTool pointLoadTool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);

            _selectingElement = true;

            //Select element
            if (pointLoadTool.PointLoads.TryGetPointLoad(userItem.ID, out PointsLoadView3d pointLoad))
            {
                // Choosing an existing load while adding commits the pending add before the
                // selection moves.
                if (_addingLoad)
                {
                    PointLoadEnd(true);
                }

                pointLoadTool.PointLoadSelect(userItem.ID, false);
                PointLoadPropertiesSelect(new PointsLoadView3dProperties(pointLoad, pointLoadTool, _descriptorTranslations));

                btnRemove.Enabled = true;
            }
            else
            {
                // The ID is no longer known to the tool, so the grid is emptied and removal is
                // disabled.
                PointLoadPropertiesSelect();

                btnRemove.Enabled = false;
            }

            _selectingElement = false;
        }

        /// <summary>
        /// Moves the ValueChanged subscription from the object shown before to the new one, so only
        /// edits to the shown load reach PointLoad_ValueChanged; passing null empties the grid.
        /// </summary>
        private void PointLoadPropertiesSelect(PointsLoadView3dProperties pointLoad = null)
        {
            if (pgPointLoad.SelectedObject != null)
            {
                ((PointsLoadView3dProperties)pgPointLoad.SelectedObject).ValueChanged -= PointLoad_ValueChanged;
            }

            if (pointLoad != null)
            {
                pointLoad.ValueChanged += PointLoad_ValueChanged;
            }

            pgPointLoad.SelectedObject = pointLoad;
        }

        /// <summary>
        /// Runs through Invoke on the list box's thread. It refreshes the selected entry's label
        /// and resets calculations, except during an add, where PointLoadEnd resets them once the
        /// load is applied.
        /// </summary>
        private void PointLoad_ValueChanged()
        {
            lbPointLoads.Invoke(new MethodInvoker(() =>
                {
                    if (lbPointLoads.SelectedItem != null && lbPointLoads.SelectedItem is PointLoadListBoxItem)
                    {
                        ((PointLoadListBoxItem)lbPointLoads.SelectedItem).RefreshValues();
                    }

                    if (!_addingLoad)
                    {
                        ResetCalculations();
                    }
                }));
        }

        /// <summary>
        /// While the grid has focus, the tool's measurement text boxes cannot be selected; Leave
        /// turns them back on.
        /// </summary>
        private void pgPointLoad_Enter(object sender, EventArgs e)
        {
            _pGridDuringUsing = true;

            PointLoadTool tool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);
            tool.MeasurementTextBoxesSelectionEnabled = false;
        }

        private void pgPointLoad_Leave(object sender, EventArgs e)
        {
            _pGridDuringUsing = false;

            PointLoadTool tool = MultiToolHelper.GetPointLoadTool(_mainController.ViewToolsManager);
            tool.MeasurementTextBoxesSelectionEnabled = true;
        }

        /// <summary>
        /// A list entry holding a static point load and snapshots of its ID and label, updated by
        /// RefreshValues. Raising PropertyChanged for Name lets the BindingList redraw the entry.
        /// </summary>
        private class PointLoadListBoxItem : INotifyPropertyChanged
        {
            public string Name { get; private set; }

            public int ID { get; private set; }

            private StaticPointLoad _pointLoad;

            public event PropertyChangedEventHandler PropertyChanged;

            public PointLoadListBoxItem(PointsLoadView3d pointLoad)
            {
                _pointLoad = pointLoad.StaticPointLoad;
                RefreshValues();
            }

            public PointLoadListBoxItem(StaticPointLoad pointLoad)
            {
                _pointLoad = pointLoad;
                RefreshValues();
            }

            public void RefreshValues()
            {
                // With ID 3 and forces 0, -5 and 0 this gives "ID: 3 Fx: 0.00 Fy: -5.00 Fz: 0.00",
                // formatted in the current culture.
                Name = $@"ID: {_pointLoad.ID} Fx: {_pointLoad.FX:N2} Fy: {_pointLoad.FY:N2} Fz: {_pointLoad.FZ:N2}";
                ID = _pointLoad.ID;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
            }
        }
    }
}
