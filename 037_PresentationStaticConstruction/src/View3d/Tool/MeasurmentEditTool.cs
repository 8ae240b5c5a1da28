/*
 * Lets the user edit a dimension in the 3D view. A double-click on a dimension selects its
 * measurement, shows an inline text box and buttons, and focuses the box holding the current size.
 * Typing, Enter, Escape, leaving the box or pressing a button then either applies the new size to
 * the model or closes the box without applying it, and each of these ends in Deselect, which
 * unhooks the text box handlers and restores focus capture on the control. Applying a size resizes
 * or stretches the model, commits the framework and asks the main controller to refresh the view,
 * the distances and the calculations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Presentation.StaticConstruction.Controller;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.View3d.Tool
{
    public class MeasurmentEditTool : MultiToolElement
    {
        private Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Static3DFramework _framework;
        private EdgeMeasurmentGroup _edgeMeasurmentGroup;
        private EdgeMeasurementTool _edgeMeasurementTool;
        private EdgeSelectTool _edgeSelectTool;
        /// <summary>
        /// The measurement whose editor is open; null when no text box is shown, and most handlers
        /// return early in that case.
        /// </summary>
        private StaticMeasurment _selectedMeasurment;
        private List<StaticSelectableEdge> _showedEdgeMeasurments;
        private Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F _lastMousePosition;
        /// <summary>
        /// Size read when the measurement was selected; beam-type edits stretch by the difference
        /// from this value.
        /// </summary>
        private double _selectedMeasurmentOrginalSize;
        /// <summary>
        /// Set when a double-click opens an editor, so the next left-button-up is ignored instead
        /// of applying and closing the editor that was just opened.
        /// </summary>
        private bool _dbClickLBUSkip = false;
        /// <summary>
        /// True right after selection, so the first typed character replaces the pre-filled size
        /// instead of being appended to it.
        /// </summary>
        private bool _resetTextBoxText = false;
        /// <summary>
        /// Set only by a text box key-up other than Enter or Escape. While it is false ApplyChanges
        /// does nothing, so an unchanged value never touches the model.
        /// </summary>
        private bool _measurmentEdited = false;

        /// <summary>
        /// When false, double-clicks do not open an editor.
        /// </summary>
        public bool EditAllowed = true;

        public MeasurmentEditTool(MultiTool multitool) : base(MultiToolElementType.MeasurmentEdit, multitool)
        {
            _showedEdgeMeasurments = new List<StaticSelectableEdge>();
            _lastMousePosition = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F.Zero;
            _selectedMeasurmentOrginalSize = 0.0;
        }

        public void Initialize(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Static3DFramework framework, EdgeMeasurmentGroup group, EdgeMeasurementTool edgeMeasurementTool, EdgeSelectTool edgeSelectTool)
        {
            _framework = framework;
            _edgeMeasurmentGroup = group;
            _edgeMeasurementTool = edgeMeasurementTool;
            _edgeSelectTool = edgeSelectTool;
        }

        protected override void OnEnabledChanged(bool enabled)
        {
            
        }

        public override void OnToolStart()
        {
            
        }

        public override void OnToolStop()
        {
            // Closes any open editor without applying it, then hides each measurement recorded in
            // the shown list.
            Deselect();
            for(int i = 0; i < _showedEdgeMeasurments.Count; i++)
            {
                if(_edgeMeasurmentGroup.TryGetEdgeMeasurment(_showedEdgeMeasurments[i].StaticEdge.ID, out var measurment))
                {
                    measurment.Show = false;
                    measurment.Refresh();
                }
            }
            _showedEdgeMeasurments.Clear();
            CommitChanges();
        }

        public override void OnMouseMove(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos, MouseButtons buttons)
        {
            // Repeated move events at the same position are dropped before any refresh.
            if (_lastMousePosition == mousepos) return;
            _lastMousePosition = mousepos;

            if (_selectedMeasurment == null) return;
            //Update measurment position
            _selectedMeasurment.Refresh();
        }

        public override void OnMouseWheel(int delta)
        {
            if (_selectedMeasurment == null) return;
            _selectedMeasurment.Refresh();
        }

        public override void OnLeftButtonUp(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F pMousepos)
        {
            // Consumes the flag set by OnDoubleClick exactly once.
            if (_dbClickLBUSkip)
            {
                _dbClickLBUSkip = false;
                return;
            }

            ShowMeasurments(pMousepos);
            
            ApplyChanges(); //if edited measurment is present
            Deselect(); //if edited measurment is present
            CommitChanges();
        }

        public override void OnDoubleClick(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos)
        {
            if (_edgeMeasurmentGroup == null || !EditAllowed) return;

            // A pending edit is applied before another dimension is looked for.
            ApplyChanges();
            var collisions = Hit.FromScreen(Scene, mousepos);
            foreach (var collide in collisions)
            {
                // Only the first dimension among the hits is used. If its measurement is not in
                // the group, the method returns without committing.
                if (collide.Element is Kernel.dotnet.SceneGraph.Dimension dimension)
                {
                    var measurment = dimension.data as StaticMeasurmentDimension;
                    if (!_edgeMeasurmentGroup.Measurments.TryGetValue(measurment.ID, out var edgeMeasurment)) return;

                    Select(edgeMeasurment);
                    _dbClickLBUSkip = true;
                    break;
                }
            }

            CommitChanges();
        }

        private void ChangeMeasurmentSelection(StaticSelectableEdge edge, bool selected)
        {
            if (_edgeMeasurmentGroup == null || edge == null) return;

            if (_edgeMeasurmentGroup.TryGetEdgeMeasurment(edge.StaticEdge.ID, out var measurment))
            {
                measurment.Show = selected;
                measurment.Refresh();
            }
        }

        private void ShowMeasurments(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos)
        {
        }

        public void Deselect()
        {
            if (_selectedMeasurment == null) return;

            _selectedMeasurment.TextBox.KeyUp -= TextBox_KeyUp;
            _selectedMeasurment.TextBox.Leave -= TextBox_Leave;
            _selectedMeasurment.MeasurmentButtonClick -= _selectedMeasurment_MeasurmentButtonClick;
          
            _selectedMeasurment.ShowTextbox = false;
            _selectedMeasurment.ShowButtons = false;
            _selectedMeasurment.Refresh();
            _selectedMeasurment = null;
            Control.CatchFocus = true;
        }

        /// <summary>
        /// Any open editor is closed first, even when the new measurement turns out not to be
        /// selectable.
        /// </summary>
        public void Select(StaticMeasurment measurment)
        {
            if (_selectedMeasurment != null)
            {
                Deselect();
            }

           
            if (!measurment.IsSelectable) return;

            _resetTextBoxText = true;
            _measurmentEdited = false;
            _selectedMeasurment = measurment;
            _selectedMeasurmentOrginalSize = _selectedMeasurment.GetSize();
            // Focus capture stays off while the text box is open, and Deselect turns it back on.
            Control.CatchFocus = false;

            _selectedMeasurment.ShowTextbox = true;
            _selectedMeasurment.ShowButtons = true;
            _selectedMeasurment.AttachScene(Scene);
            _selectedMeasurment.AttachTextboxToControl(Control);

            // Pre-fills the size rounded to two decimals, so 2.3456 shows as 2.35, then selects
            // all of it.
            _selectedMeasurment.TextBox.Text = Math.Round(_selectedMeasurmentOrginalSize, 2).ToString();
            _selectedMeasurment.TextBox.SelectAll();
            _selectedMeasurment.Refresh();

            _selectedMeasurment.TextBox.Select();
            // Handlers are attached last and removed in Deselect, so each open editor holds one
            // subscription of each.
            _selectedMeasurment.TextBox.KeyUp += TextBox_KeyUp;
            _selectedMeasurment.TextBox.Leave += TextBox_Leave;
            _selectedMeasurment.MeasurmentButtonClick += _selectedMeasurment_MeasurmentButtonClick;
        }

        /// <summary>
        /// Needs an open editor, a text that parses as a number and a recorded edit. If any check
        /// fails it returns without deselecting.
        /// </summary>
        public void ApplyChanges()
        {
            if (_selectedMeasurment == null) return;

            if (!double.TryParse(_selectedMeasurment.TextBox.Text, out double size)) return;
            if (!_measurmentEdited) return;

            // A value below the minimum is raised to it, so typing 0.5 with a minimum of 1.0
            // applies 1.0.
            if (size < _selectedMeasurment.GetMinimumSize()) size = _selectedMeasurment.GetMinimumSize();

            // Edge measurements get the absolute size. Beam and connected-beam measurements are
            // stretched by the difference, so an original of 4.00 typed as 5.5 stretches by 1.5.
            // Other types change nothing but still run the refresh below.
            if (_selectedMeasurment.Type == StaticMeasurmentType.Edge)
            {
                (_selectedMeasurment as EdgeMeasurement).ResizeTo(size);
            }
            else if (_selectedMeasurment.Type == StaticMeasurmentType.Beam)
            {
                (_selectedMeasurment as BeamMeasurment).StretchBy(size - _selectedMeasurmentOrginalSize);
            }
            else if (_selectedMeasurment.Type == StaticMeasurmentType.ConnectedBeams)
            {
                (_selectedMeasurment as ConnectedBeamsMeasurment).StretchBy(size - _selectedMeasurmentOrginalSize);
            }

            // The editor is closed before the model is committed and the dimensions are rebuilt.
            Deselect();
            _framework.CommitChanges();
            Control.MainForm._mainController.UpdateView();

            Control.MainForm._mainController.StaticConstructionGeometryController.UpdateModelDistances();
            Control.MainForm._mainController.UpdateFromModel();
            _edgeMeasurementTool.RefreshDimensions(true);
            Control.MainForm._mainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true);
        }

        public override void OnKeyUp(KeyEventArgs e)
        {
            if (_selectedMeasurment == null) return;

            // Enter pressed while the control has focus applies the edit just as Enter inside the
            // text box does.
            if (e.KeyCode == Keys.Enter)
            {
                ApplyChanges();
                Deselect();
                CommitChanges();
            }
        }

        /// <summary>
        /// Digit key presses are appended to the text box. The first key after selection first
        /// resets the text to "0", so it replaces the pre-filled value.
        /// </summary>
        public override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_selectedMeasurment == null) return;

            if (_resetTextBoxText)
            {
                _resetTextBoxText = false;
                _selectedMeasurment.TextBox.Text = "0";
            }

            if (char.IsDigit(e.KeyChar))
            {
                // A lone "0" is replaced rather than extended, so typing 7 gives "7" and not "07".
                if (_selectedMeasurment.TextBox.Text.Length == 1 && _selectedMeasurment.TextBox.Text == "0")
                {
                    _selectedMeasurment.TextBox.Text = e.KeyChar.ToString();
                    return;
                }
                _selectedMeasurment.TextBox.Text += e.KeyChar;
            }
        }

        /// <summary>
        /// Any key other than Enter or Escape, arrows included, marks the value as edited.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ApplyChanges();
                Deselect();
                CommitChanges();
                return;
            }

            // Escape closes the editor without applying the typed text.
            if (e.KeyCode == Keys.Escape)
            {
                Deselect();
                CommitChanges();
                return;
            }

            _measurmentEdited = true;
        }

        /// <summary>
        /// Leaving the box applies the edit, so clicking elsewhere behaves like Enter.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            ApplyChanges();
            Deselect();
            CommitChanges();
            // Also reset when a textbox is opened, so an edit confirmed with Enter or Escape
            // does not carry over to the next measurement.
            _measurmentEdited = false;
        }

        /// <summary>
        /// OK applies and then closes, while the other button only closes. The Deselect after an
        /// applied edit returns at once, because ApplyChanges has already cleared the selection.
        /// </summary>
        private void _selectedMeasurment_MeasurmentButtonClick(bool btnOK)
        {
            if (btnOK)
            {
                ApplyChanges();
            }

            Deselect();
            CommitChanges();
        }
    }
}
