/*
 * Provides the 3D-view tool for selecting, moving and deleting structural supports. A left click
 * picks the first support hit under the cursor and highlights it. When measurements are shown, a
 * SupportMeasurementManager displays editable distance text boxes for the selected support, and
 * keyboard input edits them. Enter or a new click applies the edited position to the framework;
 * Escape reverts it. The Delete key removes the selected support; if the support belonged to a
 * fixation row, that row is cleaned up in the shape model. Initialize must be called before the
 * handlers do any work, and ShowMeasurements must be set before OnToolStart for the measurement
 * manager to be created.
 */
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Dialog.Geometry;

namespace Presentation.StaticConstruction.View3d.Tool
{
	public class SupportEditTool : MultiToolElement, IElementMeasurementEditable
    {
	    /// <summary>
	    /// Pairs a framework support with the 3D view object that was clicked, so edits can reach
	    /// both the model node and its on-screen representation.
	    /// </summary>
	    private class SelectableSupport 
        {
	        public StaticSupport StaticSupport;
	        public SupportView3d SupportView3d;
	    };

	    /// <summary>
	    /// Taken from the main form at construction; used for shape model access, view updates and
	    /// calculation resets.
	    /// </summary>
	    private StaticConstructionMainController _mainController;
        private SupportView3dGroup _supportsGroup;
        private Static3DFramework _framework;
        private volatile SelectableSupport _selectedSupport;
        /// <summary>
        /// Tracks whether a supports row is currently highlighted, so that a click or OnToolStop
        /// knows to clear it.
        /// </summary>
        private bool _rowHighlighted;
        private bool _supportsRemoveEnabled;
        private bool _showMeasurements;
        /// <summary>
        /// Exists only between OnToolStart (when ShowMeasurements is true) and OnToolStop; every
        /// handler checks it for null.
        /// </summary>
        private SupportMeasurementManager _measurement;

        /// <summary>
        /// Reports whether a support has been picked and not yet deselected, applied or removed.
        /// </summary>
        public virtual bool SupportIsSelected => _selectedSupport != null;
        public virtual bool MeasurementTextBoxesSelectionEnabled
        {
            get => _measurement.TextBoxesSelectionEnabled;
            set => _measurement.TextBoxesSelectionEnabled = value;
        }
	    public virtual bool ShowMeasurements {
		    set => _showMeasurements = value;
	        get => _showMeasurements;
	    }

	    public virtual bool SupportsRemoveEnabled {
		    set => _supportsRemoveEnabled = value;
            get => _supportsRemoveEnabled;
        }
        /// <summary>
        /// Starts with no group or framework; until Initialize supplies them, the click and removal
        /// paths return early. Removal is enabled by default.
        /// </summary>
        public SupportEditTool(MultiTool multitool) : base(MultiToolElementType.SupportsEdit, multitool)
        {
            _mainController = Control.MainForm._mainController;
            _supportsGroup = null;
            _framework = null;
            _selectedSupport = null;
            _rowHighlighted = false;
            _measurement = null;
            _showMeasurements = false;
            _supportsRemoveEnabled = true;
        }

        /// <summary>
        /// Must run before the tool is used; both values are stored as given and checked for null
        /// in the handlers.
        /// </summary>
        public void Initialize(SupportView3dGroup group, Static3DFramework framework)
        {
            _supportsGroup = group;
            _framework = framework;
        }

        /// <summary>
        /// Subscribes to the main form's key preview so Delete works while the tool is active.
        /// OnToolStop removes the same handler.
        /// </summary>
        public override void OnToolStart()
        {
            Control.MainForm.OnProcessKeyPreview += MainForm_OnProcessKeyPreview;
            // Reads the flag only here, so changing ShowMeasurements while the tool runs has no
            // effect until the next start.
            if (_showMeasurements)
            {
	            _measurement = new SupportMeasurementManager(this, Control, _supportsGroup);
	            _measurement.MeasurementChanged += _measurement_MeasurementChanged;
            }
        }

        public override void OnToolStop()
        {
            Control.MainForm.OnProcessKeyPreview -= MainForm_OnProcessKeyPreview;
            // Disables and unsubscribes the manager before disposing it, so no MeasurementChanged
            // event arrives during teardown.
            if (_measurement != null)
            {
	            _measurement.Enabled = false;
	            _measurement.MeasurementChanged -= _measurement_MeasurementChanged;
	            _measurement.Dispose();
	            _measurement = null;
            }
            if (_supportsGroup == null)
            {
                return;
            }
            if (_rowHighlighted)
            {
                // HighlightSupportsRow(-1) clears the row highlight and resets _rowHighlighted.
                HighlightSupportsRow(-1);
            }
        }

        protected override void OnEnabledChanged(bool enabled)
        {
        }

        /// <summary>
        /// Passing -1 clears any row highlight and leaves _rowHighlighted false; any other id marks
        /// a row as highlighted. The scene is committed so the change shows at once.
        /// </summary>
        public void HighlightSupportsRow(int rowId)
        {
            if (_supportsGroup == null)
            {
                return;
            }
            _supportsGroup.HighlightSupportsById(rowId);
            _rowHighlighted = rowId != -1;
            CommitChanges();
        }

        /// <summary>
        /// Keeps the measurement manager in step with _selectedSupport: it is disabled when nothing
        /// is selected. Otherwise it is bound to the new support, and its two text anchors are
        /// projected to screen coordinates. The true passed to UpdatePosition is used only on
        /// selection; mouse moves pass false.
        /// </summary>
        private void SelectedSupportChanged()
        {
	        if (!_showMeasurements)
		        return;
	        if (_measurement == null)
		        return;
	        if (_selectedSupport == null)
	        {
		        _measurement.Enabled = false;
		        return;
	        }
	        _measurement.SetSupport(_selectedSupport.StaticSupport, _selectedSupport.SupportView3d);
	        _measurement.Enabled = true;
	        Vect3 text1Pos = _measurement.GetText1Position();
            Vect3 text2Pos = _measurement.GetText2Position();
            Vect2 p1 = GetPositionOnScreen(text1Pos);
            Vect2 p2 = GetPositionOnScreen(text2Pos);
	        _measurement.UpdatePosition(p1, p2, true);
	        _measurement.UpdateValues();
        }

        /// <summary>
        /// Any pending measurement edit is applied first, and the previous selection and row
        /// highlight are cleared. Only then is a new support searched for, so a click on empty
        /// space simply deselects.
        /// </summary>
        public override void OnLeftButtonUp(Vect2F pMousepos)
        {
            if (_framework == null)
            {
                return;
            }
            EndMeasurementEdit(true);
            if (_selectedSupport != null)
            {
                _selectedSupport.SupportView3d.HighlightOff();
                CommitChanges();
                _selectedSupport = null;
                SelectedSupportChanged();
            }
	        if (_rowHighlighted)
	        {
		        HighlightSupportsRow(-1);
		        _rowHighlighted = false;
	        }
            if (_supportsGroup == null)
            {
                return;
            }
            // Hits are checked in the order Hit.FromScreen returns them. The first one whose
            // wireframe is a SupportView3d with a matching framework support ID becomes the
            // selection, and the method returns.
            foreach (Hit hit in Hit.FromScreen(Scene, pMousepos))
            {
                if (hit.Element == null)
                {
                    continue;
                }
                SupportView3d supportView3d = hit.Element.WireframeRef as SupportView3d;
                if (supportView3d == null)
                {
                    continue;
                }
                StaticSupport supportById = _framework.Supports.FirstOrDefault(x => x.ID == supportView3d.ID);
                if (supportById != null)
                {
                    supportView3d.HighlightOn();
                    _selectedSupport = new SelectableSupport();
					_selectedSupport.StaticSupport = supportById;
                    _selectedSupport.SupportView3d = supportView3d;  
                    SelectedSupportChanged();
                    CommitChanges();
                    return;
                }
            }
        }

        /// <summary>
        /// Screen positions of 3D points change as the view moves, so the text boxes are
        /// re-projected on each mouse move while a support is selected.
        /// </summary>
        public override void OnMouseMove(Vect2F mousepos, MouseButtons buttons)
        {
	        if (!_showMeasurements)
		        return;
	        if (_measurement == null)
		        return;
	        if (_selectedSupport == null)
		        return;
	        Vect3 text1Pos = _measurement.GetText1Position();
            Vect3 text2Pos = _measurement.GetText2Position();
            Vect2 p1 = GetPositionOnScreen(text1Pos);
            Vect2 p2 = GetPositionOnScreen(text2Pos);
	        _measurement.UpdatePosition(p1, p2, false);
            CommitChanges();
        }

        public override void OnKeyPress(KeyPressEventArgs e)
        {
	        if (!_showMeasurements)
		        return;
	        if (_measurement == null)
		        return;
	        if (_selectedSupport == null)
		        return;
	        // Enter (0x0D) applies the edited measurement and Escape (0x1B) cancels it; every
	        // other character is forwarded to the manager's text editing.
	        if (e.KeyChar == 0x0D)
	        {
		        EndMeasurementEdit(true);
	        }
	        else if (e.KeyChar == 0x1B)
	        {
		        EndMeasurementEdit(false);
	        }
	        else
	        {
		        _measurement.KeyPress(e.KeyChar);
	        }
        }

        private void MainForm_OnProcessKeyPreview(ref Message m)
        {
            // Acts only on a key-up message (0x0101) for the Delete key, so a held key removes the
            // support once, on release.
            if (m.Msg != 0x0101)
	            return;
            if ((int) m.WParam != 46) // VK_DELETE
                return;
            RemoveSelectedSupport();
        }

        /// <summary>
        /// Does nothing without a selection or framework, or when removal is disabled. A support
        /// whose view has a row id other than -1 is part of a fixation row. The shape model's
        /// fixation data is edited first, and the view is rebuilt from the native model. Any other
        /// support is simply detached and the framework committed.
        /// </summary>
        public void RemoveSelectedSupport()
        {
            if (_selectedSupport == null || _framework == null || !_supportsRemoveEnabled)
            {
                return;
            }

            bool wasFixed = _selectedSupport.SupportView3d.RowId != -1;
            if (wasFixed)
            {
                StaticSupportsFixations fixations = null;
                // Shape types not listed leave fixations null, which sends control to the else
                // branch. There the support is treated as not fixed.
                switch (_mainController.Model.ShapeModel.ShapeType)
                {
                    case ShapeType.OnePane:
                        fixations = (_mainController.Model.ShapeModel as OnePaneModel).SupportFixation;
                        break;
                    case ShapeType.TwoPanes:
                        fixations = (_mainController.Model.ShapeModel as TwoPanesModel).SupportFixation;
                        break;
                    case ShapeType.Facade:
                        fixations = (_mainController.Model.ShapeModel as FacadeModel).SupportFixation;
                        break;
                    case ShapeType.SloppedFacade:
                        fixations = (_mainController.Model.ShapeModel as SloppedFacadeModel).SupportFixation;
                        break;
                    case ShapeType.Veranda:
                        fixations = (_mainController.Model.ShapeModel as VerandaModel).SupportFixation;
                        break;
                }

                var p1Supports = fixations?.Panel1InternalSupports;
                var p2Supports = fixations?.Panel2InternalSupports;

                if (fixations != null && p1Supports != null )
                {
                    // The query is materialized into a list, so the loop below can remove peers
                    // from SupportFixations while it iterates over the copy.
                    var peerSupports = _framework.SupportFixations.Where(x =>  x.FixationRowId == _selectedSupport.SupportView3d.RowId).ToList();
                    // Row id -100 stands for the top supports and -200 for the bottom supports.
                    // For these rows only the corresponding support type is set to None; the
                    // internal support lists are left untouched.
                    if (_selectedSupport.SupportView3d.RowId == -0x64)
                    {
                        fixations.TopSupportsType = BeamLoadSupportType.None;
                    }
                    else if (_selectedSupport.SupportView3d.RowId == -200)
                    {
                        fixations.BottomSupportsType = BeamLoadSupportType.None;
                    }
                    else
                    {
	                    bool found = false;
	                    // An internal row is looked up in panel 1 first and then, if not found, in
	                    // panel 2. At most one entry is removed, the first with a matching RowId.
	                    for (int i = 0; i < p1Supports.Count; ++i)
	                    {
		                    if (p1Supports[i].RowId == _selectedSupport.SupportView3d.RowId)
		                    {
			                    p1Supports.RemoveAt(i);
			                    found = true;
			                    break;
		                    }
	                    }
	                    if        (!found
		                       &&(p2Supports != null)
	                           )
	                    {
		                    for (int i = 0; i < p2Supports.Count; ++i)
		                    {
			                    if (p2Supports[i].RowId == _selectedSupport.SupportView3d.RowId)
			                    {
				                    p2Supports.RemoveAt(i);
				                    break;
			                    }
		                    }
	                    }

	                    fixations.Panel1InternalSupports = p1Supports;
	                    fixations.Panel2InternalSupports = p2Supports;
                    }

                    // Every support in the deleted row is released from the fixation and has its
                    // row id reset to -1. All peers except the selected one are re-attached so
                    // they survive as ordinary supports.
                    foreach (StaticViewSupportFixation peer in peerSupports)
                    {
                        _framework.SupportFixations.Remove(peer);
                        peer.FixationRowId = -1;
                        if (peer.ID != _selectedSupport.StaticSupport.ID)
                        {
                            // Attaches the peer to the first beam connected to its node, when
                            // there is one.
                            if (peer.Node.ConnectedBeams.Count > 0)
                            {
                                peer.Node.ConnectedBeams[0].Supports.Add(peer);
                            }
                            else
                            {
                                //The support is no longer in fixation,
                                //we need to add to a beam
	                            bool attached = false;
                                // Without connected beams, the first framework beam whose segment
                                // contains the node receives the support.
                                foreach (StaticBeam beam in _framework.Beams)
                                {
                                    if (ViewTool.IsPointOnLine(peer.Node.GetPosition(), beam.BeginNode.GetPosition(),
                                        beam.EndNode.GetPosition()))
                                    {
	                                    // attach when we find line
	                                    beam.Supports.Add(peer);
	                                    peer.ConnectedToBeam = beam;
	                                    attached = true;
                                        break;
                                    }
                                }
	                            // If no beam lies under the node, the peer is taken out of the
	                            // framework entirely.
	                            if (!attached)
	                            {
		                            _framework.SupportFixations.Remove(peer);
		                            _framework.Supports.Remove(peer);
		                            if (peer.ConnectedToBeam != null)
		                            {
			                            if (peer.ConnectedToBeam.Supports.Contains(peer))
			                            {
				                            peer.ConnectedToBeam.Supports.Remove(peer);
			                            }
		                            }
	                            }
                            }
                        }
                    }
                }
                else
                {
                    wasFixed = false;
                }
            }
            // Detaching happens only after the row cleanup above, which still reads the selection.
            // Clearing the selection afterwards also disables the measurement manager.
            _selectedSupport.StaticSupport.DetachFromModel(_framework);
            _selectedSupport = null;
            SelectedSupportChanged();
            if (wasFixed)
            {
                RefreshFixationForm();
                _mainController.Static3DFrameworkToNative();
                _mainController.UpdateViewFromNative(false);
            }
            else
            {
                _framework.CommitChanges();
                _mainController.UpdateView();
            }
            CommitChanges();
            // Any support removal invalidates results, so calculations are reset back to the
            // Parameters step.
            _mainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, true);
        }

        /// <summary>
        /// Remove all supports in panels which are not on any fixation line
        /// </summary>
        public void RemoveAllSupportsNotOnCircuit()
        {
	        if (_framework == null)
	        {
		        return;
	        }
	        // Each panel is treated as a closed polygon: the closing edge from the last corner to
	        // the first is added, then each consecutive pair. A panel with 4 corners yields 4
	        // lines.
	        var fixationLines = new System.Collections.Generic.List<System.Tuple<Vect3, Vect3>>();
	        foreach (var panel in _framework.Panels)
	        {
		        fixationLines.Add(new System.Tuple<Vect3, Vect3>(panel.Corners[panel.Corners.Count - 1].GetPosition(),
			        panel.Corners[0].GetPosition()));
		        for (int i = 1; i < panel.Corners.Count; ++i)
		        {
			        fixationLines.Add(new System.Tuple<Vect3, Vect3>(panel.Corners[i - 1].GetPosition(),
				        panel.Corners[i].GetPosition()));
		        }
	        }
	        // Keeps only edges whose endpoints share y and z within 0.00001. Example:
	        // (0,0,0)→(4,0,0) gives zFixLine (0,0,0), difference 0, kept. (0,0,0)→(0,3,0) gives
	        // zFixLine (0,3,0), difference 3, removed. The index is stepped back after each
	        // removal so the next edge is not skipped.
	        for (int i = 0; i < fixationLines.Count; ++i)
	        {
		        System.Tuple<Vect3, Vect3> line = fixationLines[i];
		        var zFixLine = new Vect3(line.Item1.x, line.Item2.y, line.Item2.z);
		        if ((line.Item1 - zFixLine).Length > 0.00001)
		        {
			        fixationLines.RemoveAt(i);
			        --i;
		        }
	        }
	        for (int i = 0; i < _framework.Supports.Count; ++i)
	        {
		        StaticSupport support = _framework.Supports[i];
		        // Fixation supports are never removed here, whatever their position.
		        if (support is StaticViewSupportFixation)
		        {
			        continue;
		        }
		        bool found = false;
		        foreach (System.Tuple<Vect3, Vect3> line in fixationLines)
		        {
			        if (ViewTool.IsPointOnLine(support.Node.GetPosition(), line.Item1, line.Item2))
			        {
				        found = true;
				        break;
			        }
		        }
		        if (found)
		        {
			        continue;
		        }
		        // The framework is committed and the view updated after each single removal.
		        // Stepping i back makes the loop re-read this index after the detach.
		        support.DetachFromModel(_framework);
		        _framework.CommitChanges();
		        _mainController.UpdateView();
		        --i;
	        }

        }
        /// <summary>
        /// The fixation form lives on whichever geometry form is active for the current shape type.
        /// It is reloaded from the shape model, and then the framework's fixation definition is
        /// rebuilt from the same model. Unknown shape types return without changes.
        /// </summary>
        private void RefreshFixationForm()
        {
            if (_mainController == null || _framework == null)
            {
                return;
            }
            SupportsFixationForm fixationForm = null;
            switch (_mainController.Model.ShapeModel.ShapeType)
            {
                case ShapeType.OnePane:
                    fixationForm =
                        (_mainController.StaticConstructionGeometryController.GetActiveForm() as
                            GeometrySlopedPaneFacadeForm)._supportsFixationForm;
                    break;
                case ShapeType.TwoPanes:
                    fixationForm =
                        (_mainController.StaticConstructionGeometryController.GetActiveForm() as
                            Geometry2PanelsRoofForm)._supportsFixationForm;
                    break;

                case ShapeType.Facade:
                    fixationForm =
                        (_mainController.StaticConstructionGeometryController.GetActiveForm() as GeometryFacadeForm)
                        ._supportsFixationForm;
                    break;

                case ShapeType.SloppedFacade:
                    fixationForm =
                        (_mainController.StaticConstructionGeometryController.GetActiveForm() as
                            GeometrySlopedFacadeForm)._supportsFixationForm;
                    break;
                case ShapeType.Veranda:
                    fixationForm =
                        (_mainController.StaticConstructionGeometryController.GetActiveForm() as GeometryVerandaForm)
                        ._supportsFixationForm;
                    break;

                default:
                    return;
            }

            fixationForm.FromModel(_mainController.Model.ShapeModel);
            _framework.GetFixationDef(_mainController.Model.ShapeModel);
        }

        /// <summary>
        /// Called when a measurement text box finishes editing. Unlike EndMeasurementEdit alone, it
        /// also drops the selection if EndMeasurementEdit left one.
        /// </summary>
        public void MeasurementTbEditEnd(bool apply)
        {
            EndMeasurementEdit(apply);
            if (_selectedSupport != null && _framework != null)
            {
                _selectedSupport.SupportView3d.HighlightOff();
                CommitChanges();
                _selectedSupport = null;
                SelectedSupportChanged();
            }
        }

        public void MeasurementTbEdited()
        {
        }

        /// <summary>
        /// Raised by the measurement manager; the text boxes are re-projected while measurements
        /// are shown, and the scene is committed in every case.
        /// </summary>
        private void _measurement_MeasurementChanged()
        {
	        if (_showMeasurements && _measurement != null)
	        {
		        Vect3 text1Pos = _measurement.GetText1Position();
		        Vect3 text2Pos = _measurement.GetText2Position();
		        Vect2 p1 = GetPositionOnScreen(text1Pos);
		        Vect2 p2 = GetPositionOnScreen(text2Pos);
		        _measurement.UpdatePosition(p1, p2, false);
	        }
            CommitChanges();
        }

        /// <summary>
        /// End supports measurement edit
        /// </summary>
        /// <param name="apply">Apply changes</param>
        private void EndMeasurementEdit(bool apply)
        {
            // With no selection or no manager there is nothing to apply or revert.
            if (_selectedSupport == null || _measurement == null)
            {
                return;
            }
            // Applying moves the model node to the edited position and updates the view. An open
            // parameters form is refreshed, and calculations are reset from the step after the
            // current one.
            if (apply && _framework != null)
            {
                _selectedSupport.StaticSupport.Node.SetPosition(_measurement.CurrentSupportPosition);
                _framework.CommitChanges();
                Control.MainForm._mainController.UpdateView();
                var paramForm = Control.MainForm._mainController.GetActiveWizardStepForm() as StaticCalculationParametersForm;
                if (paramForm != null)
                {
                    paramForm.UpdateToFramework();
                }
                Control.MainForm._mainController.ResetCalculations(StaticConstructionWizardStepHelper.Next(Control.MainForm._mainController._currentStep), true, false);
            }
            else
            {
	            // Cancelling, or applying without a framework, moves the 3D view back to the
	            // node's unchanged model position.
	            _selectedSupport.SupportView3d.SetSupportPosition(_selectedSupport.StaticSupport.Node.GetPosition());
            }
            // In both cases the edit ends with the support deselected, which disables the
            // measurement manager.
            _selectedSupport.SupportView3d.HighlightOff();
            _selectedSupport = null;
            SelectedSupportChanged();
            CommitChanges();
        }
    }
}
