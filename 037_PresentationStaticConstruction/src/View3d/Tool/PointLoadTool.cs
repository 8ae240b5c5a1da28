/*
 * Lets the user place new point loads on beams of a 3D wireframe model and select existing ones,
 * with two on-screen measurement values: the load's distance from the beam start and from the beam
 * end. A hidden cursor load, created at tool start, follows the mouse over edges. The first click
 * attaches it to a beam, mouse moves then slide it along that beam, and Return, a second click or
 * a text-box edit end turns it into a real load. Created load IDs are collected until ApplyChanges
 * writes the group back to the framework or ReverseChanges removes them. Initialize must run
 * before OnToolStart, and the measurement manager exists only between OnToolStart and OnToolStop.
 */
using Presentation.Winforms.GraphicPanel.ElementsMeasurement;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.SceneGraph;
using GlmSharp;
using System.Drawing;

namespace Presentation.StaticConstruction.View3d.Tool
{
    /// <summary>
    /// Handles mouse, key and wheel callbacks for placing and selecting point loads, and reports
    /// text-box edits through IElementMeasurementEditable.
    /// </summary>
    public class PointLoadTool : MultiToolElement, IElementMeasurementEditable
    {
        /// <summary>
        /// Carries the load that has just been selected, or null when the selection is cleared.
        /// </summary>
        public delegate void GroupModified(PointsLoadView3d element);

        private PointsLoadView3dGroup _pointLoadGroup;
        public virtual PointsLoadView3dGroup PointLoads { get { return _pointLoadGroup; } }

        /// <summary>
        /// Preview load with ID -1; it lives in the group between OnToolStart and OnToolStop and is
        /// copied by CreatePointLoad rather than kept.
        /// </summary>
        private PointsLoadView3d _cursorPointLoad = null;
        public virtual PointsLoadView3d DefaultPointLoad { get { return _cursorPointLoad; } }

        private Static3DFramework _framework = null;

        private StaticMaterialContext _materials;

        /// <summary>
        /// IDs of loads created since the last ApplyChanges or ReverseChanges; ReverseChanges
        /// removes exactly these.
        /// </summary>
        private List<int> _changes = new List<int>();
        private PointsLoadView3d _selectedPointLoad = null;
        private PointsLoadView3d _highlightedPointLoad = null;
        

        private PointsLoadMeasurementManager _measurement = null;
        private Vect2F _lastMousePosition = new Vect2F();
        /// <summary>
        /// Last camera view-matrix determinant seen when a slide missed; used as a cheap test that
        /// the camera has moved and the text boxes need re-placing.
        /// </summary>
        private float _lastViewMatrixDet = 0;
        
        /// <summary>
        /// Set while EndMeasurementEdit runs so that a nested call made during it returns at once.
        /// </summary>
        private bool _endingPointLoadEdition = false;

        /// <summary>
        /// True while waiting for a click on a beam; false while the cursor load is attached to a
        /// beam and follows the mouse along it.
        /// </summary>
        private bool _firstClick = true;


        /// <summary>
        /// Assigning AddPointLoadMode here goes through its setter, which returns early because the
        /// backing field is already false.
        /// </summary>
        internal PointLoadTool(MultiTool multiTool) : base(MultiToolElementType.PointLoad, multiTool)
        {
            _cursorPointLoad = null;
            _framework = null;
            _pointLoadGroup = null;
            _changes = new List<int>();
            _selectedPointLoad = null;
            _highlightedPointLoad = null;
            AddPointLoadMode = false;
            SelectPointLoad = false;
            _measurement = null;
            _lastMousePosition = new Vect2F();
            _lastViewMatrixDet = 0f;
        }

        /// <summary>
        /// Must be called before OnToolStart, which uses the framework's scene group and adds the
        /// cursor load to this group.
        /// </summary>
        internal void Initialize(PointsLoadView3dGroup pointLoadGroup, Static3DFramework framework, StaticMaterialContext materials)
        {
            _pointLoadGroup = pointLoadGroup;
            _framework = framework;
            _materials = materials;
        }

        private bool _addPointLoad;
        public virtual bool AddPointLoadMode
        {
            get
            {
                return _addPointLoad;
            }
            set
            {
                // Setting the same value again does nothing; a different value is stored by
                // ChangeAddPointLoadMode.
                if (_addPointLoad == value)
                    return;

                ChangeAddPointLoadMode(value);
            }
        }

        public bool SelectPointLoad { get; set; }

        private void ChangeAddPointLoadMode( bool value)
        {
            _addPointLoad = value;
        }

        /// <summary>
        /// Raised when a load is picked, or with null when a selection ends; handlers receive the
        /// load itself.
        /// </summary>
        public event GroupModified SelectingElement;

        public void ApplyChanges()
        {
            // Clearing the change list first means a later ReverseChanges no longer removes the
            // loads being committed.
            _changes.Clear();
            _framework.PointLoads = _pointLoadGroup.ToStaticList();

            // An unfinished placement is dropped: the next click starts again with a fresh pick of
            // a beam.
            if (!_firstClick)
            {
                _firstClick = true;
                _measurement.Enabled = false;
            }

       
            // The cursor is null after OnToolStop, which removes it before calling this method.
            if (_cursorPointLoad != null)
            {
                _cursorPointLoad.IsVisible = false;
                _cursorPointLoad.Measurement.Visible = false;
                CommitChanges();
            }
        }

        /// <summary>
        /// Removes only loads this tool created since the last apply; edits to existing loads are
        /// not rolled back here.
        /// </summary>
        public void ReverseChanges()
        {
            foreach (var c in _changes)
                _pointLoadGroup.RemoveLoad(c, true);
            _changes.Clear();

            // Cancels an unfinished placement and hides the cursor load together with its
            // measurement.
            if (!_firstClick)
            { 
                _firstClick = true;
                _measurement.Enabled = false;

                if (_cursorPointLoad != null)
                {
                    _cursorPointLoad.IsVisible = false;
                    _cursorPointLoad.Measurement.Visible = false;
                }
            }
           

            CommitChanges();
        }

        public void PointLoadRemove(int id)
        {
            // If the removed load is the one bound to the measurement boxes, its visuals are
            // cleared and editing stops before it leaves the group.
            if (_measurement.Enabled && _measurement.SelectedPointLoad != null && _measurement.SelectedPointLoad.ID == id)
            {
                _measurement.SelectedPointLoad.Selected = false;
                _measurement.SelectedPointLoad.Measurement.Visible = false;
                _measurement.Enabled = false;
            }

            _pointLoadGroup.RemoveLoad(id, true);
            CommitChanges();
        }

        /// <summary>
        /// Selects a load by ID from outside the tool. Any ID of zero or less, such as -1 from
        /// MeasurementTbEditEnd, only clears the selection. The event is raised with the selected
        /// load, or null, when withEvent is set.
        /// </summary>
        public void PointLoadSelect(int id, bool withEvent=false)
        {
            if (_selectedPointLoad != null)
            {
                _selectedPointLoad.Selected = false;
                _selectedPointLoad.Measurement.Visible = false;
                _selectedPointLoad = null;
                if (_measurement != null)
                    _measurement.Enabled = false;
            }   

            // The positive-ID test also skips the cursor load, whose ID is -1.
            if (id > 0 && _pointLoadGroup.TryGetPointLoad(id, out _selectedPointLoad))
            {
                _selectedPointLoad.Selected = true;
                _selectedPointLoad.Measurement.Visible = true;

                // Loads without an edge are linked again by looking up their beam, whose edge id
                // has the form "edge" + BeamId, e.g. BeamId 12 gives "edge12".
                if (_selectedPointLoad.Edge == null)
                {
                    WireframeEdge edge = GetEdgeById("edge" + _selectedPointLoad.BeamId);
                    if (edge != null)
                        _selectedPointLoad.UpdateEdge(edge, _selectedPointLoad.Distance);
                }

                if (_measurement != null)
                {
                    _measurement.SetPointLoad(_selectedPointLoad);
                    _measurement.Enabled = true;
                }

                // With setNewLoadPosition false the mouse position is never read, so Vect2F.Zero
                // only re-places the text boxes and writes both distances.
                PointLoadPositionPreview(Vect2F.Zero, _selectedPointLoad, false, true);
                
            }
            else {
                // Nothing found: the deselection above still needs a redraw.
                CommitChanges();
            }

            if (withEvent)
                SelectingElement?.Invoke(_selectedPointLoad);
        }

        #region MultiTool CallBacks

        protected override void OnEnabledChanged(bool enabled)
        {
           
        }

        /// <summary>
        /// Creates the measurement manager and a fresh hidden cursor load; an earlier cursor still
        /// in the group is removed first so only one ID -1 load exists.
        /// </summary>
        public override void OnToolStart()
        {
            _measurement = new PointsLoadMeasurementManager(this, Control);
            
            if (_cursorPointLoad != null)
                _pointLoadGroup.RemoveLoad(_cursorPointLoad.ID, true);

            _cursorPointLoad = new PointsLoadView3d(_materials, -1);
            _cursorPointLoad.SetFrameworkEdgeGroup(_framework.WireframeModelSceneGroup);
            _cursorPointLoad.IsVisible = false;
            _cursorPointLoad.Measurement.Visible = false;

            _pointLoadGroup.AddNewLoad(_cursorPointLoad, true);

            // Any value change in the measurement boxes triggers a redraw through CommitChanges.
            _measurement.MeasurementChanged += new ElementMeasurementManager.ValuesChanged(_measurement_MeasurementChanged);
        }

        /// <summary>
        /// Tears down in a fixed order: the cursor is removed before ApplyChanges so it is no
        /// longer in the group when the group is written to the framework; the manager is detached
        /// and disposed last because the earlier steps still use it.
        /// </summary>
        public override void OnToolStop()
        {
            if (_cursorPointLoad != null)
            {
                _cursorPointLoad.IsVisible = false;
                _cursorPointLoad.Measurement.Visible = false;
                _pointLoadGroup.RemoveLoad(_cursorPointLoad.ID, true);
                _cursorPointLoad = null;
                
            }

            ApplyChanges();

            if (_highlightedPointLoad != null)
            {
                _highlightedPointLoad.Highlighted = false;
                _highlightedPointLoad = null;
            }

            if(_selectedPointLoad != null)
            {
                _selectedPointLoad.Selected = false;
                _selectedPointLoad.Measurement.Visible = false;
                _selectedPointLoad = null;
            }

            _measurement.Enabled = false;
            _firstClick = true;
            // A new delegate built on the same method and target compares equal to the subscribed
            // one, so this removal succeeds.
            _measurement.MeasurementChanged -= new ElementMeasurementManager.ValuesChanged(_measurement_MeasurementChanged);
            _measurement.Dispose();
            _measurement = null;

            CommitChanges();
        }

        /// <summary>
        /// The position is stored before the null checks so OnMouseWheel can replay it.
        /// </summary>
        public override void OnMouseMove(Vect2F mousepos, MouseButtons buttons)
        {
            _lastMousePosition = mousepos;

            if (_framework == null || _pointLoadGroup == null)
                return;

            // Before the first click the cursor follows any edge under the mouse; afterwards it
            // slides along the chosen beam and the distance values update.
            if (AddPointLoadMode)
            {
                if (_firstClick)
                    PointLoadPreview(mousepos);
                else
                    PointLoadPositionPreview(mousepos, _cursorPointLoad, true, true);

            }

            // In select mode the selected load's text boxes are re-placed on every move without
            // moving the load.
            if(SelectPointLoad)
            {
                PointLoadHighlight(mousepos);
                PointLoadPositionPreview(mousepos, _selectedPointLoad, false, false);
            }
        }

        /// <summary>
        /// Updates a load's two measurement text boxes and, when setNewLoadPosition is true, its
        /// distance along its beam from the mouse. Nothing happens without a load, an edge or a
        /// manager, or while the manager is in text-box-only mode.
        /// </summary>
        private void PointLoadPositionPreview(Vect2F mousepos, PointsLoadView3d targetPointLoad, bool setNewLoadPosition, bool updateMeasurmentValues)
        {            
            if (targetPointLoad == null || targetPointLoad.Edge ==null || _measurement == null || _measurement.TbOnlyMode )
                return;

            targetPointLoad.Measurement.Visible = true;

            Vect3 calculatedPosition = Vect3.Zero;
            
            // Short-circuit: with setNewLoadPosition false MovePointLoad is not called and the
            // else branch runs. When a slide misses, only a camera change causes the text boxes to
            // be re-placed.
            if (setNewLoadPosition && !MovePointLoad(mousepos, targetPointLoad, out calculatedPosition))
            {
                if (_lastViewMatrixDet == Scene.Camera.ViewMatrix.Determinant)
                    return;

                _lastViewMatrixDet = Scene.Camera.ViewMatrix.Determinant;
            }
            else
            {
                var w = targetPointLoad.Edge.StartVertex.Coords - targetPointLoad.Edge.EndVertex.Coords;
                double beamLength = w.Length;

                // Distance from the beam start to the picked point, capped at the beam length;
                // e.g. a 5 m beam and a hit 5.2 m from the start give 5.
                if(setNewLoadPosition)
                {
                    double distToCalculatedPosition = (calculatedPosition - targetPointLoad.Edge.StartVertex.Coords).Length;
                    if (distToCalculatedPosition > beamLength)
                        distToCalculatedPosition = beamLength;

                    targetPointLoad.UpdateEdge(targetPointLoad.Edge, distToCalculatedPosition);
                }

                targetPointLoad.Measurement.UpdateValues();

                // The two boxes show distance from the start and what remains to the end; e.g. a 5
                // m beam with the load at 2 m shows 2 and 3.
                if (updateMeasurmentValues)
                {
                    _measurement.SetMeasurment1(targetPointLoad.Distance);
                    _measurement.SetMeasurment2(beamLength - targetPointLoad.Distance);
                }
            }

            // Text anchors are world positions projected to screen coordinates for the text boxes.
            var text1Position = targetPointLoad.Measurement.GetText1Position();
            var text2Position = targetPointLoad.Measurement.GetText2Position();
            var posOnScreen1 = GetPositionOnScreen(text1Position);
            var psOnScreen2 = GetPositionOnScreen(text2Position);
            _measurement.UpdatePosition(posOnScreen1, psOnScreen2, true);
            CommitChanges();
        }

        /// <summary>
        /// Returns true with a world point under the mouse when the mouse, projected onto the
        /// beam's screen line, lies between the beam's two screen ends and the pick ray hits a
        /// model element.
        /// </summary>
        private bool MovePointLoad(Vect2F mousepos, PointsLoadView3d targetPointLoad, out Vect3 newPosition)
        {
            newPosition = Vect3.Zero;

            Vect3 start = targetPointLoad.Edge.StartVertex.Coords;
            Vect3 end = targetPointLoad.Edge.EndVertex.Coords;

            Vect2 startOnScreen = GetPositionOnScreen(start);
            Vect2 endOnScreen = GetPositionOnScreen(end);

            // Screen direction from end to start, normalised; with the start point it defines the
            // line the mouse is projected onto.
            Vect2 beamDirection = startOnScreen - endOnScreen;
            beamDirection.NormalizeInplace();

            Vect2F beamDirectionF = new Vect2F(beamDirection);
            Vect2F startOnScreenF = new Vect2F(startOnScreen);
            Vect2F endOnScreenF = new Vect2F(endOnScreen);

            // The projected point, not the raw mouse position, is what the range test below
            // measures.
            Vect2F projectedMousePosition = GetIntersectionPointOfLineAndPoint(startOnScreenF, beamDirectionF, mousepos);

            // return false is mouseposition is off the beam
            double beamLength = (startOnScreenF - endOnScreenF).Length;
            double distMouseToStart = (startOnScreenF - projectedMousePosition).Length;
            double distMouseToEnd = (endOnScreenF - projectedMousePosition).Length;
            // Off-beam test on screen: the projected mouse point lies on the segment only when
            // neither end is farther from it than the beam length. For example, ends 100 px apart and
            // a projection 30 px from the start give 30 and 70, which is accepted; a
            // projection 10 px beyond the end gives 110 from the start, which is rejected.
            if (distMouseToStart > beamLength || distMouseToEnd > beamLength)
                return false;
            
            // Pixel coordinates are truncated to whole pixels for the camera ray.
            Ray rayTest = Scene.Camera.Cast(new System.Drawing.Point((int)mousepos.x, (int)mousepos.y));
            foreach (var hit in Hit.FromList(Scene.DistPick(rayTest)))
            {
                // Hits on load glyphs, including the cursor load itself, are skipped; the first
                // other hit with a wireframe reference gives the world point at its distance along
                // the ray.
                if (hit.Element != null && hit.Element.WireframeRef != null && (hit.Element.WireframeRef is PointsLoadView3d) == false)
                {
                    newPosition = SConv.Vect(Scene.Camera.Position + rayTest.Direction * hit.Distance);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Before the first click, puts the cursor load at the world point where the mouse ray
        /// meets an edge, or hides it when no edge is under the mouse.
        /// </summary>
        private void PointLoadPreview(Vect2F mousepos)
        {
            // transform mouse position to screen ray
            Ray ray = Scene.Camera.Cast(new System.Drawing.Point((int)mousepos.x, (int)mousepos.y));
            List<Hit> hits = Hit.FromList(Scene.DistPick(ray));

            // Hiding only when visible avoids a redraw on every move over empty space.
            if (hits.Count == 0)
            {
                if (_cursorPointLoad.IsVisible == true && _firstClick)
                {
                    _cursorPointLoad.IsVisible = false;
                    CommitChanges();
                }
                return;
            }

            // The first hit that is a scene-graph Edge wins; other element types are skipped.
            foreach (Hit hit in hits)
            {
                if (hit.Element is Edge)
                {
                    vec3 pos = Scene.Camera.Position + ray.Direction * hit.Distance;
                    _cursorPointLoad.SetPosition(pos);
                    _cursorPointLoad.Measurement.Visible = false;
                    _cursorPointLoad.IsVisible = true;
                    

                    CommitChanges();
                    return;
                }
            }

            if (_cursorPointLoad.IsVisible == true && _firstClick)
            {
                _cursorPointLoad.IsVisible = false;
                CommitChanges();
            }
        }

        /// <summary>
        /// Highlights the first load under the mouse and clears the previous highlight; with no
        /// load under the mouse the highlight is cleared and one redraw is made.
        /// </summary>
        private void PointLoadHighlight(Vect2F mousepos)
        {
            List<Hit> hits = Hit.FromScreen(Scene, mousepos);

            if (hits.Count > 0)
            {
                foreach (Hit hit in hits)
                {
                    // Only scene elements backed by a wireframe load count; the same load is
                    // unhighlighted and highlighted again with a redraw.
                    if (hit.Element != null && hit.Element.WireframeRef != null)
                    {
                        if (hit.Element.WireframeRef is PointsLoadView3d p)
                        {
                            if (_highlightedPointLoad != null)
                            {
                                _highlightedPointLoad.Highlighted = false;
                            }

                            _highlightedPointLoad = p;
                            _highlightedPointLoad.Highlighted = true;

                            CommitChanges();
                            return;
                        }
                    }
                }
            }

            // Commits only when a highlight was really removed.
            if (_highlightedPointLoad != null)
            {
                _highlightedPointLoad.Highlighted = false;
                _highlightedPointLoad = null;
                CommitChanges();
            }
        }

        /// <summary>
        /// The two mode flags are tested separately, so with both set a click can place and select
        /// in one call.
        /// </summary>
        public override void OnLeftButtonUp(Vect2F pMousepos)
        {
            if (_framework != null && _pointLoadGroup != null)
            {
                _cursorPointLoad.Measurement.Visible = false;

                // A second click ends the placement through EndMeasurementEdit, then runs the
                // preview; a first click tries to attach the cursor to a beam.
                if (AddPointLoadMode)
                {
                    if (!_firstClick)
                    {
                        EndMeasurementEdit(true);
                        PointLoadPositionPreview(pMousepos, _cursorPointLoad, true, true);
                    }
                    else
                        PointLoadAdd(pMousepos);
                }

                // Selection picks from the click position through the highlight logic.
                if(SelectPointLoad)
                    PointLoadSelect(pMousepos);

               
            }
        }

        /// <summary>
        /// On an edge hit the cursor is attached at distance 0, then the preview moves it to the
        /// clicked point on the beam; without an edge hit the tool stays waiting for the first
        /// click.
        /// </summary>
        private void PointLoadAdd(Vect2F pMousepos)
        {
            List<Hit> hits = Hit.FromScreen(Scene, pMousepos);
            foreach (Hit hit in hits)
            {
                if (hit.Element != null && hit.Element.WireframeRef != null)
                {                  
                    if (hit.Element.WireframeRef is WireframeEdge edge)
                    {
                        _cursorPointLoad.UpdateEdge(edge, 0);
                        _cursorPointLoad.Measurement.Visible = true;
                        _firstClick = false;

                        _measurement.SetPointLoad(_cursorPointLoad);
                        _measurement.Enabled = true;
                        PointLoadPositionPreview(pMousepos, _cursorPointLoad, true, true);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the cursor load into a new load with a framework-issued ID, keeping its beam,
        /// distance, three forces and three moments, then records the ID for ReverseChanges.
        /// </summary>
        private void CreatePointLoad()
        {
            if (_cursorPointLoad == null || _cursorPointLoad.Edge == null)
                return;

            _cursorPointLoad.IsVisible = false;

            // The ID passed here is replaced two lines below by the framework's next load ID.
            PointsLoadView3d createdPointLoad = new PointsLoadView3d(_materials, 0);
            createdPointLoad.SetFrameworkEdgeGroup(_framework.WireframeModelSceneGroup);
            createdPointLoad.ID = _framework.GetNextLoadId();
            createdPointLoad.UpdateEdge(_cursorPointLoad.Edge, _cursorPointLoad.Distance);
            createdPointLoad.FX = _cursorPointLoad.FX;
            createdPointLoad.FY = _cursorPointLoad.FY;
            createdPointLoad.FZ = _cursorPointLoad.FZ;
            createdPointLoad.MX = _cursorPointLoad.MX;
            createdPointLoad.MY = _cursorPointLoad.MY;
            createdPointLoad.MZ = _cursorPointLoad.MZ;
            _pointLoadGroup.AddNewLoad(createdPointLoad, true);
            createdPointLoad.Refresh();

            // Recorded so ReverseChanges can remove the load until ApplyChanges commits it.
            _changes.Add(createdPointLoad.ID);

            CommitChanges();
        }

        /// <summary>
        /// The event is raised with the highlighted load, or null, before the selection and
        /// measurement binding are updated.
        /// </summary>
        private void PointLoadSelect(Vect2F pMousepos)
        {
            if(_selectedPointLoad !=null)
            {
                _selectedPointLoad.Selected = false;
                _selectedPointLoad.Measurement.Visible = false;
                _selectedPointLoad = null;
            }

            PointLoadHighlight(pMousepos);

            SelectingElement?.Invoke(_highlightedPointLoad);

            if(_highlightedPointLoad!=null)
            {
                _highlightedPointLoad.Selected = true ;
                _selectedPointLoad = _highlightedPointLoad;

                // Same edge lookup as the ID-based selection.
                if (_selectedPointLoad.Edge == null)
                {
                    WireframeEdge edge = GetEdgeById("edge" + _selectedPointLoad.BeamId);
                    if (edge != null)
                        _selectedPointLoad.UpdateEdge(edge, _selectedPointLoad.Distance);
                }

                _measurement.SetPointLoad(_selectedPointLoad);
                _measurement.Enabled = true;
                _selectedPointLoad.Measurement.Visible = true;

                PointLoadPositionPreview(pMousepos, _selectedPointLoad, false, true);
            }
            else 
            {
                _measurement.Enabled = false;
            }

            CommitChanges();
        }

        /// <summary>
        /// Returns the first wireframe edge in the framework's model group whose custom id equals
        /// id, or null when none matches or the scene has no root children.
        /// </summary>
        private WireframeEdge GetEdgeById(string id)
        {
            if (Scene == null || Scene.Root.Children == null)
                return null;

            foreach (GraphElement child in _framework.WireframeModelSceneGroup.Children)
            {
                if (child is Edge edge)
                {
                    if (edge.WireframeRef != null)
                    {
                        if (child.WireframeRef is WireframeEdge wireframeEdge)
                        {
                            if (wireframeEdge.CustomId.Id == id)
                                return wireframeEdge;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Keys act only while a load is being placed or one is selected: Return applies, Escape
        /// cancels, and digits are forwarded to the measurement boxes.
        /// </summary>
        public override void OnKeyDown(KeyEventArgs e)
        {
            if (!_firstClick || _selectedPointLoad != null)
            {
                if (e.KeyData == Keys.Return)
                {
                    EndMeasurementEdit(true);
                    return;
                }
                if (e.KeyData == Keys.Escape)
                {
                    EndMeasurementEdit(false);
                    return;
                }

                int keyCode = (int)e.KeyData;
                // Keypad and top-row digit codes map to 0-9, e.g. keypad 7 (103) gives 7 and
                // top-row 3 (51) gives 3. KeyData includes modifier flags, so a digit pressed with
                // Shift falls outside both ranges and is ignored.
                if ((int)e.KeyData >= 96 && (int)e.KeyData <= 105)
                    keyCode -= 96;
                else if ((int)e.KeyData >= 48 && (int)e.KeyData <= 57)
                    keyCode -= 48;
                else
                    return;

                // The single digit becomes its character, e.g. 7 gives '7'.
                _measurement.KeyPress(keyCode.ToString()[0]);
            }
        }

        /// <summary>
        /// Replays the last mouse move so previews and text boxes follow the camera after a zoom;
        /// OnMouseMove stores the position again.
        /// </summary>
        public override void OnMouseWheel(int delta)
        {
            var pos = _lastMousePosition;
            _lastMousePosition = Vect2F.Zero;
            OnMouseMove(pos, MouseButtons.None);
        }

        #endregion

        /// <summary>
        /// Ends a placement or selection edit: applying creates a load from the cursor when nothing
        /// is selected, otherwise it ends the selection; cancelling hides the cursor or ends the
        /// selection. Either way the tool returns to waiting for a first click.
        /// </summary>
        private void EndMeasurementEdit(bool apply)
        {
            // Runs only in add mode; in select-only mode Return and Escape leave the selection as
            // it is.
            if (_endingPointLoadEdition || !_addPointLoad)
                return;
            _endingPointLoadEdition = true;
            if(apply)
            {
                if(_selectedPointLoad == null)
                {
                    CreatePointLoad();
                }
                else
                {
                    _selectedPointLoad.Selected = false;
                    _selectedPointLoad.Measurement.Visible = false;
                    _selectedPointLoad = null;
                    SelectingElement?.Invoke(null);
                }
            }
            else
            {
                // Cancelling an unfinished placement creates nothing; the cursor is only hidden.
                if (_selectedPointLoad == null)
                {
                    if (_cursorPointLoad != null)
                        _cursorPointLoad.IsVisible = false;
                }
                else
                {
                    _selectedPointLoad.Selected = false;
                    _selectedPointLoad.Measurement.Visible = false;
                    _selectedPointLoad = null;
                    SelectingElement?.Invoke(null);
                }
            }

            // Measurement editing ends in every branch, so the next click starts a fresh
            // placement.
            _firstClick = true;
            _measurement.Enabled = false;

            _endingPointLoadEdition = false;

            CommitChanges();
        }



        /// <summary>
        /// Re-places the text boxes of the given load after a value change, but only in select mode
        /// with a load selected.
        /// </summary>
        internal void OnMeasurementValueChanged(PointsLoadView3d targetPointLoad)
        {
            if( SelectPointLoad && _selectedPointLoad!= null )
            {
                Vect3 text1Position = targetPointLoad.Measurement.GetText1Position();
                Vect3 text2Position = targetPointLoad.Measurement.GetText2Position();
                var posOnScreen1 = GetPositionOnScreen(text1Position);
                var psOnScreen2 = GetPositionOnScreen(text2Position);
                _measurement.UpdatePosition(posOnScreen1, psOnScreen2, false);
                CommitChanges();
            }
        }

        private void _measurement_MeasurementChanged()
        {
            CommitChanges();
        }

        #region IElementMeasurementEditable

        /// <summary>
        /// Forwards to the measurement manager, which exists only between OnToolStart and
        /// OnToolStop.
        /// </summary>
        public virtual bool MeasurementTextBoxesSelectionEnabled
        {
            get { return _measurement.TextBoxesSelectionEnabled; }
            set { _measurement.TextBoxesSelectionEnabled = value; }
        }

        public void MeasurementTbEdited()
        { }

        /// <summary>
        /// After the edit ends, selecting ID -1 clears any selection and raises the event with
        /// null.
        /// </summary>
        public void MeasurementTbEditEnd(bool apply)
        {

            EndMeasurementEdit(apply);
            PointLoadSelect(-1, true);
        }

        #endregion
    }
}
