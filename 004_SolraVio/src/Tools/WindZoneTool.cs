/*
 * Lets the user assign wind-load zone names to the wireframe faces of one covering face, in either
 * of two modes. In manual mode, faces are picked by click or rubber band, and the form applies a
 * chosen zone name to them; each named face then gets a label showing the name and its force. In
 * visualized mode, a block of colored zone strips is built from the wind results and laid against
 * the covering face, and the user can drag it in that face's plane. Leaving visualized mode writes
 * zone names back onto the faces wherever they overlap the strips in 2D. Mode changes must go
 * through SelectedMode, which tears down the old mode and sets up the new one; mouse handlers
 * dispatch on the current mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Framework3D.Static3D;
using SolraVio.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;
using Framework3D.VirtualDatabase;

namespace SolraVio.Tools
{
    /// <summary>
    /// Scene tool whose state is split between manual picking, the visualized building block and an
    /// in-progress drag.
    /// </summary>
    public class WindZoneTool : SceneTool
    {
        /// <summary>
        /// Refresh has no setup of its own: setting it only tears down the current mode, so setting
        /// Manual right after rebuilds manual mode from scratch.
        /// </summary>
        public enum Mode
        {
            None,
            Manual,
            Visualized,
            Refresh,
        }

        /// <summary>
        /// Per-zone data built by GetBuildingBlock and used by SelectZone and
        /// UpdateBuildingOrientation to show, hide and place one zone.
        /// </summary>
        private class ZoneContext
        {
            /// <summary>
            /// Strip meshes of every building side this zone appears on; their IsBackground flag is
            /// toggled on selection.
            /// </summary>
            public List<Mesh> ZonesToHighlight;
            public List<GraphElement> Dimensions;
            /// <summary>
            /// Child of the building root for the wind entry that produced this zone; it is shown
            /// only while the zone is active.
            /// </summary>
            public GraphElement Block;
            /// <summary>
            /// One entry per panel where the zone occurs; index 0 supplies the reference direction
            /// in UpdateZonesByVisualization.
            /// </summary>
            public List<Tuple<Static3DWindZoneResult, List<vec3>>> ZonesCorners;
            /// <summary>
            /// List shared by all zones of one wind entry; used when a zone rectangle is shorter
            /// than the covering face.
            /// </summary>
            public List<Static3DWindZoneResult> EndZones;
            public List<int> BuildingSides;
            /// <summary>
            /// Equal to WindSideContext.Side of the entry that first produced the zone, and used to
            /// match sides and sibling zones.
            /// </summary>
            public int WindDirection;
            public vec3 Color;
            public List<Tuple<GraphElement, vec3, vec3, vec3, float>> TextLabels;
        }

        /// <summary>
        /// Groups the zones of one wind direction on one building side, so that their strips can be
        /// drawn as one color transition.
        /// </summary>
        private class WindSideContext
        {
            public int Side;
            public GraphElement Block;
            public List<Tuple<Static3DWindZoneResult, List<vec3>>> ZonesAndCorners;
            /// <summary>
            /// Filled by CreateColorRectangleTransition and copied into each matching
            /// ZoneContext.ZonesToHighlight.
            /// </summary>
            public List<Mesh> ZonesOnScene;
            /// <summary>
            /// Colors per zone, computed from normalized force by CreateColorRectangleTransition.
            /// </summary>
            public Dictionary<Static3DWindZoneResult, vec3> Colors;
            /// <summary>
            /// Same list object as ZoneContext.TextLabels for zones of the same wind entry.
            /// </summary>
            public List<Tuple<GraphElement, vec3, vec3, vec3, float>> TextLabels;
        }

        private Static3DModel _model;
        private WireframeModel _wireframe;
        private MainForm _mainForm;
        private Presentation.Winforms.GraphicPanel.Tool _defaultTool;
        private Static3DWindZoneForm _form;
        /// <summary>
        /// Faces currently highlighted; manual picking keeps them all on one covering face.
        /// </summary>
        private List<WireframeFace> _selectedFaces;
        /// <summary>
        /// One label group per face, each added to Scene.RootModel; entries must be removed from
        /// the scene before being dropped here.
        /// </summary>
        private Dictionary<WireframeFace, GraphElement> _faceTexts;
        // building visualization
        private GraphElement _buildingBlocksRoot;
        /// <summary>
        /// Rebuilt on every entry to visualized mode; keyed by zone result object, so lookups need
        /// the same instances.
        /// </summary>
        private Dictionary<Static3DWindZoneResult, ZoneContext> _buildingBlockZones;
        /// <summary>
        /// Distance the block is pushed off the covering face along its negative normal, in the
        /// same units as _blockSize.
        /// </summary>
        private static readonly float _blockOffsetLength = 150f;
        private static readonly vec3 _visualizationTextScale = new vec3(80f, 80f, 80f);
        private static readonly vec3 _windArrowColor = new vec3(0, 0, 1);

        /// <summary>
        /// Null when no zone is shown; UpdateZonesByVisualization does nothing while it is null.
        /// </summary>
        private ZoneContext _zoneActive;

        private bool _mousePressed;
        /// <summary>
        /// Point on _dragMousePlane where the drag started.
        /// </summary>
        private vec3 _dragMousePosition;
        /// <summary>
        /// Translation of the building root at drag start.
        /// </summary>
        private vec3 _dragMouseOffset;
        /// <summary>
        /// All-zero means no plane yet; dragging is refused until UpdateBuildingOrientation sets it
        /// from the covering face.
        /// </summary>
        private vec4 _dragMousePlane;
        /// <summary>
        /// Building length, width and height scaled by 1000, on x, y and z respectively.
        /// </summary>
        private vec3 _blockSize;
        /// <summary>
        /// Set in GetBuildingBlock and used as the root position and as the anchor shift in
        /// UpdateBuildingOrientation.
        /// </summary>
        private vec3 _blockOffset;
        private Controler.RubberBand _rubberBand;

        /// <summary>
        /// Covering face the tool works on; when null, manual and visualized setup take it from the
        /// grid dimension tool.
        /// </summary>
        private WireframeCoveringFace _selectedCoveringFace;

        public Mode SelectedMode
        {
            get { return _selectedMode; }
            // The first switch undoes the old mode and the second prepares the new one; setting
            // the same value does nothing.
            set
            {
                if (value == _selectedMode) return;
                switch (_selectedMode)
                {
                    case Mode.Manual:
                        // Every label group leaves the scene before the dictionary is cleared, so
                        // no orphan labels stay visible.
                        foreach (var item in _faceTexts)
                        {
                            item.Value.Postrender();
                            Scene.RootModel.Children.Remove(item.Value);
                        }

                        _faceTexts.Clear();
                        _form.Manual.SelectedItemApply -= Manual_SelectedItemApply;
                        _form.Manual.OnShowLinked -= Manual_OnShowLinked;
                        // Only materials are restored here; the list itself is cleared by manual
                        // setup.
                        foreach (var item in _selectedFaces)
                        {
                            Scene.UpdateMaterial(item, false);
                        }
                        break;
                    case Mode.Visualized:
                        // Must run before _zoneActive and _buildingBlocksRoot are cleared below,
                        // because it reads both to map the dragged strips onto faces.
                        UpdateZonesByVisualization();
                        _form.Visualization.SelectedItemChanged -= SelectZone;
                        // Passing false avoids a redraw while the scene is still being changed.
                        SelectZone(null, false);
                        _buildingBlocksRoot.Postrender();
                        Scene.RootModel.Children.Remove(_buildingBlocksRoot);
                        // The bounding box is recomputed after the block leaves the scene, so the
                        // bounds no longer include it.
                        Scene.updateBB();
                        _buildingBlocksRoot = null;
                        break;
                }

                _selectedMode = value;
                switch (_selectedMode)
                {
                    case Mode.None:
                        // Restores the tool that was active when this tool was constructed.
                        _mainForm.UserTool = _defaultTool;
                        _selectedCoveringFace = null;
                        Scene.Invalidate(Scene.RootModel);
                        break;
                    case Mode.Manual:
                        // The covering face is kept across modes and replaced only when it is
                        // null.
                        _selectedFaces.Clear();
                        if (_selectedCoveringFace == null)
                            _selectedCoveringFace = _mainForm.GridDimensionTool.SelectedCoveringFace;
                        // Rebuilds or removes the label of every face against the current covering
                        // face.
                        foreach (var face in _wireframe.Faces)
                        {
                            UpdateFaceManualValue(face);
                        }

                        _form.Manual.SelectedZone = null;
                        _form.Manual.SelectedItemApply += Manual_SelectedItemApply;
                        _form.Manual.OnShowLinked += Manual_OnShowLinked;
                        _form.Manual.UpdateZoneItemsLinks();
                        Scene.Invalidate(Scene.RootModel);
                        _mainForm.Invalidate(true);
                        break;
                    case Mode.Visualized:
                        if (_selectedCoveringFace == null)
                            _selectedCoveringFace = _mainForm.GridDimensionTool.SelectedCoveringFace;
                        // The block is rebuilt on each entry, so zone contexts never outlive one
                        // visualized session.
                        _buildingBlocksRoot = GetBuildingBlock();
                        _form.Visualization.SelectedItemChanged += SelectZone;
                        Scene.RootModel.Children.Add(_buildingBlocksRoot);
                        // Shows the zone already chosen in the form; this also places the block
                        // and sets the drag plane.
                        SelectZone(_form.Visualization.SelectedZone);
                        break;
                }


            }
        }
        private Mode _selectedMode;



        public WindZoneTool(Static3DModel model, WireframeModel wireframe, MainForm mainForm, Static3DWindZoneForm form, FrameworkScene scene) : base(scene)
        {
            _model = model;
            _wireframe = wireframe;
            _mainForm = mainForm;
            _form = form;
            // Captured once here; later changes to mainForm.UserTool are not seen by Mode.None.
            _defaultTool = mainForm.UserTool;
            _selectedFaces = new List<WireframeFace>();
            _faceTexts = new Dictionary<WireframeFace, GraphElement>();
            // building visualization
            _buildingBlocksRoot = null;
            _buildingBlockZones = new Dictionary<Static3DWindZoneResult, ZoneContext>();
            _zoneActive = null;
            // Zero disables dragging until a zone is oriented.
            _dragMousePlane = vec4.Zero;
            _rubberBand = new SolraVio.Controler.RubberBand(scene);
        }

        /// <summary>
        /// Dispatches on mode but always returns the base class result.
        /// </summary>
        public override bool OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            switch (_selectedMode)
            {
                case Mode.Manual:
                    OnMouseDownManual(sender, e);
                    break;
                case Mode.Visualized:
                    OnMouseDownVisualized(sender, e);
                    break;
            }

            return base.OnMouseDown(sender, e);
        }

        /// <summary>
        /// Only starts the rubber band; the selection happens on mouse up.
        /// </summary>
        private void OnMouseDownManual(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _rubberBand.InitRubberband(e.Location);
            }
        }

        /// <summary>
        /// Handles a click or rubber-band release in manual mode.
        /// </summary>
        private void OnMouseUpManual(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            // Without Ctrl or Shift the previous selection is dropped; with either key held the
            // new picks are added to it.
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) != System.Windows.Forms.Keys.Control &&
                (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != System.Windows.Forms.Keys.Shift)
            {
                foreach (var item in _selectedFaces)
                {
                    Scene.UpdateMaterial(item, false);
                }
                _selectedFaces.Clear();
            }
            List<GraphElement> faces2;
            // A rubber band in use yields every element it covers; otherwise a single ray from the
            // cursor is used.
            if (_rubberBand.isInuse())
            {
                faces2 = _rubberBand.GetIntersectedElements(false);
            }
            else
            {
                Ray ray = Scene.Camera.Cast(e.Location);
                faces2 = Scene.Pick(ray);
            }
            _rubberBand.ClearRubberband();
            if (faces2.Count > 0)
            {
                // Selection is locked to one covering face: that of the first face already
                // selected, or else that of the first picked face.
                WireframeCoveringFace covering = null;
                if (_selectedFaces.Count > 0)
                    covering = _selectedFaces.First().CoveringFace;
                foreach (var item in faces2)
                {
                    var face = item.WireframeRef as WireframeFace;
                    if (face != null)
                    {
                        if (covering == null)
                            covering = face.CoveringFace;
                        // Faces of another covering face and faces already selected are skipped.
                        if (face.CoveringFace != covering || _selectedFaces.Contains(face))
                            continue;
                        _selectedFaces.Add(face);
                        Scene.UpdateMaterial(face, true);
                    }
                }
                // The Refresh and Manual round trip rebuilds the labels for the new covering face;
                // its teardown also unhighlights the faces and the setup empties _selectedFaces.
                if (_selectedCoveringFace != covering)
                {
                    _selectedCoveringFace = covering;
                    SelectedMode = Mode.Refresh;
                    SelectedMode = Mode.Manual;
                    _form.UpdateCoveringFace(covering);
                }
            }

            Scene.Invalidate(Scene.RootModel);
            _mainForm.Invalidate(true);
            _mainForm.Update();
        }

        /// <summary>
        /// Writes the zone FullName onto each selected face, then rebuilds that face's label.
        /// </summary>
        private void Manual_SelectedItemApply(Static3DWindZoneResult obj)
        {
            foreach (var item in _selectedFaces)
            {
                item.WindZone = obj.FullName;
                UpdateFaceManualValue(item);
                Scene.UpdateMaterial(item, false);
            }
            // The selection is emptied after applying, so each apply needs a fresh pick.
            _selectedFaces.Clear();
            Scene.Invalidate(Scene.RootModel);
            _mainForm.Invalidate(true);
            _mainForm.Update();
            _form.Manual.UpdateZoneItemsLinks();
        }

        /// <summary>
        /// Replaces the selection with every face of the whole wireframe whose WindZone equals the
        /// zone FullName.
        /// </summary>
        private void Manual_OnShowLinked(Static3DWindZoneResult obj)
        {
            foreach (var item in _selectedFaces)
            {
                Scene.UpdateMaterial(item, false);
            }
            _selectedFaces.Clear();
            foreach (var item in _wireframe.Faces)
            {
                if (item.WindZone != obj.FullName)
                    continue;
                Scene.UpdateMaterial(item, true);
                _selectedFaces.Add(item);
            }
            Scene.Invalidate(Scene.RootModel);
            _mainForm.Invalidate(true);
            _mainForm.Update();
            _form.Manual.UpdateZoneItemsLinks();
        }

        /// <summary>
        /// outPoint starts at zero and is passed by ref to IntersectPlane; the bool returned here
        /// is constant.
        /// </summary>
        private bool GetPositionOnModel(System.Drawing.Point pointOnControl, vec4 plane, out vec3 outPoint)
        {
            outPoint = vec3.Zero;
            Ray ray = Scene.Camera.Cast(pointOnControl);
            ray.IntersectPlane(plane, ref outPoint);
            return true; // always intersects this plane, because the direction of normal can be arbitrary
        }

        /// <summary>
        /// A drag needs the left button, a covering face and a drag plane that is already set.
        /// </summary>
        private void OnMouseDownVisualized(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || _selectedCoveringFace == null)
                return;
            if (_dragMousePlane.Equals(vec4.Zero))
                return;

            if (!GetPositionOnModel(e.Location, _dragMousePlane, out _dragMousePosition))
                return;

            // Reads the root translation from row 3 of Transform, which is where AffineTransform
            // also finds translation.
            _dragMouseOffset = new vec3(_buildingBlocksRoot.Transform[3, 0], _buildingBlocksRoot.Transform[3, 1],
                _buildingBlocksRoot.Transform[3, 2]);

            _mousePressed = true;
        }

        /// <summary>
        /// Ends any drag first, then runs manual picking on every mouse up in manual mode.
        /// </summary>
        public override bool OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_mousePressed && e.Button == System.Windows.Forms.MouseButtons.Left)
                _mousePressed = false;
            if (_selectedMode == Mode.Manual)
                OnMouseUpManual(sender, e);
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Keeps the rubber band following the cursor, and moves the block while a drag is active.
        /// </summary>
        public override bool OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_rubberBand.LassoInUse)
                _rubberBand.UpdateRubberband(e.Location);

            if (!_mousePressed)
                return _rubberBand.LassoInUse;

            // Checking the live button state ends a drag whose release arrived outside this
            // handler.
            if (System.Windows.Forms.Control.MouseButtons != System.Windows.Forms.MouseButtons.Left)
            {
                _mousePressed = false;
                return _rubberBand.LassoInUse;
            }

            if (!GetPositionOnModel(e.Location, _dragMousePlane, out vec3 curPosition))
                return _rubberBand.LassoInUse;
            if (_selectedCoveringFace == null) // neexistuje zatim zadna platna prochazejici bodem
                return _rubberBand.LassoInUse;

            // Root position = start translation + (current point − start point); for example start
            // (0,0,0), pressed at (10,0,0) and now at (25,5,0) puts the root at (15,5,0).
            _buildingBlocksRoot.SetPosition(_dragMouseOffset + curPosition - _dragMousePosition);
            return true;
        }

        public void SelectZone(Static3DWindZoneResult zone)
        {
            SelectZone(zone, true);
        }

        /// <summary>
        /// Hides the previous zone's block, dimensions and highlights, then shows the new one; null
        /// or unknown zones leave nothing active.
        /// </summary>
        public void SelectZone(Static3DWindZoneResult zone, bool sceneUpdate)
        {
            if (_zoneActive != null)
            {
                _zoneActive.ZonesToHighlight.ForEach(x => x.IsBackground = true);
                _zoneActive.Dimensions.ForEach(x => x.Visible = false);
                _zoneActive.Block.Visible = false;
                _zoneActive = null;
            }
            if (zone == null || !_buildingBlockZones.ContainsKey(zone))
            {
                if (sceneUpdate)
                {
                    Scene.Invalidate(Scene.RootModel);
                    _mainForm.Invalidate(true);
                    _mainForm.Update();
                }
                return;
            }
            _zoneActive = _buildingBlockZones[zone];
            _zoneActive.ZonesToHighlight.ForEach(x => x.IsBackground = false);
            _zoneActive.Dimensions.ForEach(x => x.Visible = true);
            _zoneActive.Block.Visible = true;
            // Positions the block so the selected zone lies against the covering face.
            UpdateBuildingOrientation(zone);
            if (sceneUpdate)
            {
                Scene.Invalidate(Scene.RootModel);
                _mainForm.Invalidate(true);
                _mainForm.Update();
            }
        }

        /// <summary>
        /// Places the active block so the given zone's rectangle lands on the covering face. A base
        /// rotation and translation are chosen from the first characters of FullName and Name. An
        /// extra turn about Z aligns the zone's normal with the covering face's horizontal normal.
        /// A size mismatch between the zone edges and the covering edges then gives a centering
        /// shift, and a final translation maps the covering anchor point into the block frame.
        /// </summary>
        private void UpdateBuildingOrientation(Static3DWindZoneResult zone)
        {
            var zoneIndex = _zoneActive.ZonesCorners.FindIndex(x => x.Item1 == zone);
            if (zoneIndex == -1)
                return;
            var covering = _selectedCoveringFace;
            if (covering == null)
                return;

            float rotation;

            var translation = vec3.Zero;
            var offset = vec3.Zero;
            // Side '1' turns the block by ±90° about Z: +90° with a shift along x for D zones,
            // −90° with a shift along y for the others.
            if (zone.FullName[0] == '1')
            {
                if (zone.Name[0] == 'D')
                {
                    // z A na C nebo z B na D
                    translation = new vec3(_blockSize.x, 0f, 0f);
                    offset = new vec3(0f, _blockSize.x, 0f);
                    rotation = ((float)Math.PI * 0.5f);
                }
                else
                {
                    // z C na A nebo z D na B
                    translation = new vec3(0f, _blockSize.y, 0f);
                    offset = new vec3(_blockSize.y, 0f, 0f);
                    rotation = (-(float)Math.PI * 0.5f);
                }
            }
            else // zone.FullName[0] == '2'
            {
                // z A na B nebo z D na C
                if (zone.Name[0] == 'E')
                {
                    // E zona se nachazi vedle sebe
                    translation = new vec3(_blockSize.y, _blockSize.x, 0f);
                    rotation = -(float)Math.PI;
                }
                // A, B, C, D  zona se nachazi pod sebou
                else
                {
                    // z B na A nebo z C na D
                    translation = new vec3(0f, 0f, 0f);
                    rotation = 0f;
                }
            }
            // Transform starts as translate then rotate; later factors are appended on the right.
            _zoneActive.Block.Transform = mat4.Translate(translation);
            _zoneActive.Block.Transform *= mat4.RotateZ(rotation);

            // otoceni podle cca orientace panelu 3D modelu
            var corners = _zoneActive.ZonesCorners[zoneIndex].Item2;
            // Edges from corner 0 to corners 3 and 1; their cross product is the normal of the
            // zone rectangle.
            Vect3 AB = (corners[0] - corners[3]).ToVect3();
            Vect3 AD = (corners[0] - corners[1]).ToVect3();
            Vect3 normal = AD.Cross(AB).Normalized;
            var vertical = zone.Name[0] == 'D';
            // Anchor point: the covering face's bottom-left corner pushed off the face by the
            // block offset.
            vec3 point = covering.BottomLeft.ToVec3() + _blockOffset;
            AD = covering.BottomLeft - covering.BottomRight;
            // Horizontal normal of the covering face, taken from its bottom edge crossed with +Z.
            Vect3 planeNormal = (AD.Cross(new Vect3(0, 0, 1))).Normalized;
            // Signed turn about +Z from the zone normal to the covering normal, negated.
            var windCoveringOrientation = -AngleBetweenVectors(normal, planeNormal, new Vect3(0, 0, 1));
            if (vertical)
            {
                // pod tou stejnou strankou panelu je to vzdy opacna orientace
                windCoveringOrientation *= -1;
            }
            else
            {
                // nedulezite jestli to je C nebo D, protoze predchazi
                if (zone.FullName[0] == '2')
                {
                    // jenom zona E na vodorovnem modelu vypada blbe
                    if (zone.Name[0] == 'E')
                        windCoveringOrientation -= (float)Math.PI;
                    else
                        windCoveringOrientation += (float)Math.PI;
                }
            }

            // Removes the base rotation already in Transform, so that it is not applied twice.
            windCoveringOrientation -= rotation;

            if (!vertical)
                windCoveringOrientation *= -1;


            // For side '1' the distance below is measured to the rotated offset instead of the
            // translation.
            if (zone.FullName[0] == '1')
                translation = offset;

            // x and y hold half of any excess of a zone edge over the matching covering edge; for
            // example 12000 against 10000 gives 1000. A shorter edge gives 0, except that for an
            // end zone x takes the full negative difference, for example −2000.
            vec2 horVerPosError = new vec2(0f);
            vec3 position;
            if (vertical)
            {
                // For a vertical zone, edge 0–1 is compared with the covering height and edge 0–3
                // with its width.
                var value = (corners[0] - corners[1]).Length;
                var chyba = value - (float)(covering.BottomLeft - covering.TopLeft).Length;
                if (chyba >= -0.00001f)
                    horVerPosError.x = chyba / 2f;
                else if (_zoneActive.EndZones.Contains(zone))
                    horVerPosError.x = chyba;
                value = (corners[0] - corners[3]).Length;
                chyba = value - (float)(covering.BottomLeft - covering.BottomRight).Length;
                if (chyba >= -0.00001f)
                    horVerPosError.y = chyba / 2f;
                if (zone.FullName[0] == '1')
                    horVerPosError.y *= -1;
            }
            else
            {
                // For a horizontal zone the pairing is swapped: edge 0–1 against the width and
                // edge 0–3 against the height.
                var value = (corners[0] - corners[1]).Length;
                var chyba = value - (float)(covering.BottomLeft - covering.BottomRight).Length;
                if (chyba >= -0.00001f)
                    horVerPosError.x = chyba / 2f;
                else if (_zoneActive.EndZones.Contains(zone))
                    horVerPosError.x = chyba;
                value = (corners[0] - corners[3]).Length;
                chyba = value - (float)(covering.BottomLeft - covering.TopLeft).Length;
                if (chyba >= -0.00001f)
                    horVerPosError.y = chyba / 2f;
                if (zone.FullName[0] == '2' && zone.Name[0] == 'E')
                    horVerPosError.x *= -1f;
            }

            // Offset along the zone's length (distance from corner 0 to the translation point plus
            // the x error), with the y error taken as height.
            position = new vec3(vec3.Distance(corners[0], translation) + horVerPosError.x, 0f, horVerPosError.y);

            // Moves the offset components onto the axes that match the zone's side and
            // orientation.
            if (vertical)
            {
                if (zone.FullName[0] == '1')
                    position = new vec3(0f, position.z, position.x);
                else
                    position = new vec3(position.z, 0f, position.x);
            }
            else if (zone.FullName[0] == '1')
            {
                position.y = position.x;
                position.x = 0f;
            }

            // The translation is computed after the final rotation, so the inverse transform
            // brings the anchor into the block's own frame before the offsets are taken off.
            _zoneActive.Block.Transform *= mat4.RotateZ(windCoveringOrientation);
            _zoneActive.Block.Transform *= mat4.Translate(AffineTransform(_zoneActive.Block.Transform.Inverse, point) - translation - position);
            // The covering plane becomes the drag plane, which enables dragging.
            _dragMousePlane = new vec4(covering.Plane.Normal.ToVec3(), (float)covering.Plane.D);
            // Puts the root back at the base offset, so any earlier drag is discarded.
            _buildingBlocksRoot.SetPosition(_blockOffset);
        }

        /// <summary>
        /// Multiplies a point by a GlmSharp matrix, where mCR is column C and row R, taking w as 1
        /// with no perspective divide; a translation with m30 = 5 maps (1,2,3) to (6,2,3).
        /// </summary>
        private vec3 AffineTransform(mat4 m, vec3 p)
        {
            float px = (m.m00 * p.x) + (m.m10 * p.y) + (m.m20 * p.z) + m.m30;
            float py = (m.m01 * p.x) + (m.m11 * p.y) + (m.m21 * p.z) + m.m31;
            float pz = (m.m02 * p.x) + (m.m12 * p.y) + (m.m22 * p.z) + m.m32;
            return new vec3(px, py, pz);
        }

        /// <summary>
        /// Atan2 of the cross product length and the dot product gives an unsigned angle from 0 to
        /// π; the sign is taken from the cross product's side of up. With v1 = X, v2 = Y and up = Z
        /// the result is +π/2, and swapping the vectors gives −π/2.
        /// </summary>
        public static float AngleBetweenVectors(Vect3 v1, Vect3 v2, Vect3 up)
        {
            var cross = v1.Cross(v2);
            var dot = Vect3.Dot(v1, v2);
            var angle = (float)Math.Atan2(cross.Length, dot);
            if (Vect3.Dot(up, cross) < 0)
                return -angle;
            return angle;
        }

        /// <summary>
        /// Maps the dragged block back onto the faces: each face of the covering face takes the
        /// FullName of the overlapping zone with the largest |Force|, or "" if none overlaps.
        /// </summary>
        private void UpdateZonesByVisualization()
        {
            var face2D = _selectedCoveringFace;
            if (face2D == null || _zoneActive == null)
                return;
            vec3 directionNew;
            // Edge 0→1 of the active context's first zone is the reference direction for finding
            // sibling zones.
            vec3 directionActive = (_zoneActive.ZonesCorners[0].Item2[1] - _zoneActive.ZonesCorners[0].Item2[0]).Normalized;
            var blockTransform = _zoneActive.Block.Transform;
            var offset = new vec3(_buildingBlocksRoot.Transform[3, 0], _buildingBlocksRoot.Transform[3, 1], _buildingBlocksRoot.Transform[3, 2]);
            List<vec3> corners = null;
            List<Tuple<Static3DWindZoneResult, List<vec2>>> zones = new List<Tuple<Static3DWindZoneResult, List<vec2>>>();
            // Candidate zones share the active wind direction and the first FullName character,
            // and their edge 0→1 direction lies within 0.1 of the reference.
            foreach (var item in _buildingBlockZones)
            {
                if (item.Value.WindDirection != _zoneActive.WindDirection)
                    continue;
                foreach (var item2 in item.Value.ZonesCorners)
                {
                    if (item2.Item1.FullName[0] != _zoneActive.ZonesCorners[0].Item1.FullName[0])
                        continue;
                    directionNew = (item2.Item2[1] - item2.Item2[0]).Normalized;
                    if ((directionActive - directionNew).Length > 0.1f)
                        continue;
                    // Corners go into scene space through the block transform plus the root
                    // translation only.
                    corners = item2.Item2.Select(x => AffineTransform(blockTransform, x) + offset).ToList();
                    // The corners are projected into the covering face's 2D frame so that the
                    // overlap test can be axis-aligned.
                    zones.Add(new Tuple<Static3DWindZoneResult, List<vec2>>(item2.Item1, new List<vec2>()
                    {
                        new vec2(face2D.Transform3Dto2D.AffineTransform(corners[0].ToVect3()).ToVec3()),
                        new vec2(face2D.Transform3Dto2D.AffineTransform(corners[1].ToVect3()).ToVec3()),
                        new vec2(face2D.Transform3Dto2D.AffineTransform(corners[2].ToVect3()).ToVec3()),
                        new vec2(face2D.Transform3Dto2D.AffineTransform(corners[3].ToVect3()).ToVec3()),
                    }));
                }
            }
            var overlap2DFace = new List<vec2>();
            var overlapZones = new List<Static3DWindZoneResult>();
            // Each face's vertices are projected the same way before being tested against every
            // candidate zone.
            foreach (var face3D in face2D.Faces)
            {
                overlap2DFace.Clear();
                overlapZones.Clear();
                foreach (var corner in face3D.VertexPositions)
                {
                    overlap2DFace.Add(new vec2(face2D.Transform3Dto2D.AffineTransform(corner).ToVec3()));
                }
                foreach (var item in zones)
                {
                    if (FaceRectOverlap(overlap2DFace, item.Item2))
                        overlapZones.Add(item.Item1);
                }

                if (overlapZones.Count == 0)
                    face3D.WindZone = "";
                else
                    face3D.WindZone = overlapZones.OrderByDescending(x => Math.Abs(x.Force)).First().FullName;
            }
        }

        /// <summary>
        /// Axis-aligned overlap test in which rect[0] is read as the minimum and rect[2] as the
        /// maximum. A four-vertex face uses vertices 0 and 2 the same way; any other face uses its
        /// computed bounds. Inequalities are strict, so x ranges 0..10 and 10..20 do not overlap.
        /// </summary>
        private bool FaceRectOverlap(List<vec2> face, List<vec2> rect)
        {
            vec2 min;
            vec2 max;
            if (face.Count == 4)
            {
                min = face[0];
                max = face[2];
            }
            else
            {
                min = new vec2(float.MaxValue);
                max = new vec2(float.MinValue);
                foreach (var item in face)
                {
                    min.x = Math.Min(min.x, item.x);
                    min.y = Math.Min(min.y, item.y);
                    max.x = Math.Max(max.x, item.x);
                    max.y = Math.Max(max.y, item.y);
                }
            }
            return (min.x < rect[2].x && max.x > rect[0].x && min.y < rect[2].y && max.y > rect[0].y);
        }


        /// <summary>
        /// Rebuilds the label of one face from the WindLoadZones entry that matches the face's zone
        /// name on the selected covering face, or removes the label when there is no match.
        /// </summary>
        private void UpdateFaceManualValue(WireframeFace face)
        {
            string text = "";
            var windLoadPanel = _model.WindLoadZones.FirstOrDefault(x => x.Faces.Contains(_selectedCoveringFace) && x.FullName == face.WindZone);
            if (windLoadPanel != null)
            {
                // The "#.##" format drops trailing zeros, so 1234.5 reads "1234.5"; a force of
                // zero prints no digits before the unit.
                text = windLoadPanel.Force.ToString("#.##") + " [N/m2]";
            }
            else
            {
                if (_faceTexts.ContainsKey(face))
                {
                    _faceTexts[face].Postrender();
                    Scene.RootModel.Children.Remove(_faceTexts[face]);
                    _faceTexts.Remove(face);
                }
                return;
            }

            var size = face.BoundingBox2.Size;
            // Text scale is the smaller bounding box side divided by 400; a 2000 × 1200 face gives
            // 3.
            float scale = (float)(Math.Min(Math.Abs(size.x), Math.Abs(size.y)) / 400.0);
            var up = face.CoveringFace.VerticalDir.ToVec3();
            var group = new GraphElement();
            // The group sits at the face center, moved down by a quarter of the face height along
            // the covering's vertical direction.
            group.SetPosition(face.Center.ToVec3() - up * (float)(size.y / 4.0));

            var part = new GraphElement();
            group.Children.Add(part);
            var label = new Label(face.WindZone);
            label.RecursiveColor(new vec3(0, 0, 0));
            // Takes the infill orientation, then clears its translation so the label is placed
            // only through its parents.
            label.Transform = face.SceneInfill.Transform;
            label.SetPosition(vec3.Zero);
            label.Transform *= mat4.RotateX(-(float)Math.PI / 2) * mat4.Scale((scale));
            part.Children.Add(label);

            label = new Label(face.WindZone);
            label.RecursiveColor(new vec3(0, 0, 0));
            label.Transform = face.SceneInfill.Transform;
            label.SetPosition(vec3.Zero);
            // A second copy turned π about Z keeps the text readable from the back of the face.
            label.Transform *= mat4.RotateX(-(float)Math.PI / 2) * mat4.RotateZ((float)Math.PI) * mat4.Scale((scale));
            part.Children.Add(label);
            // The name row moves up by one scaled label height; the force row below moves down by
            // the same amount.
            part.SetPosition(up * (label.Height * scale));

            part = new GraphElement();
            group.Children.Add(part);
            label = new Label(text);
            label.RecursiveColor(new vec3(0, 0, 0));
            label.Transform = face.SceneInfill.Transform;
            label.SetPosition(vec3.Zero);
            label.Transform *= mat4.RotateX(-(float)Math.PI / 2f) * mat4.Scale((scale));
            part.Children.Add(label);

            label = new Label(text);
            label.RecursiveColor(new vec3(0, 0, 0));
            label.Transform = face.SceneInfill.Transform;
            label.SetPosition(vec3.Zero);
            label.Transform *= mat4.RotateX(-(float)Math.PI / 2f) * mat4.RotateZ((float)Math.PI) * mat4.Scale((scale));
            part.Children.Add(label);
            part.SetPosition(up * (-label.Height * scale));


            // An existing group leaves the scene before it is replaced, so each face shows at most
            // one group.
            if (_faceTexts.ContainsKey(face))
            {
                _faceTexts[face].Postrender();
                Scene.RootModel.Children.Remove(_faceTexts[face]);
                _faceTexts[face] = group;
            }
            else
                _faceTexts.Add(face, group);
            Scene.RootModel.Children.Add(group);
        }

        private static vec3 ToVec3(WindLoad.BuildingZonesWindVisualization.Coord c)
        {
            return new vec3((float)c.X, (float)c.Y, (float)c.Z);
        }

        /// <summary>
        /// Builds the visualization root with one hidden child per wind entry, each holding an
        /// arrow, colored zone strips, outlines, labels and dimensions. It also fills
        /// _buildingBlockZones and links each zone to its strips and color. Zones are limited to
        /// generated zones on the selected covering face. When the wind results are not initialized
        /// an empty root is returned, and _buildingBlockZones keeps its earlier content.
        /// </summary>
        private GraphElement GetBuildingBlock()
        {
            var root = new GraphElement();
            var wind = new WindLoad.H_WindLoadResultSerializerWrapper(_model.WindSnowResults);

            if (!wind.IsInitialized())
            {
                return root;
            }

            ZoneContext mainZoneContext;

            if (this._selectedCoveringFace != null)
            {
                // Normal from the bottom edge crossed with the left edge; with a normal of (0,1,0)
                // the offset is (0,−150,0).
                var d1 = _selectedCoveringFace.BottomLeft - _selectedCoveringFace.TopLeft;
                var d2 = _selectedCoveringFace.BottomLeft - _selectedCoveringFace.BottomRight;
                var cross = d2.Cross(d1);
                var normal = cross.Normalized;

                _blockOffset = -normal.ToVec3() * _blockOffsetLength;
            }


            double buildingWidth = 0d, buildingLength = 0d, buildingHeight = 0d;
            wind.GetBuildingDimensions(ref buildingWidth, ref buildingLength, ref buildingHeight);
            // Must be set before CreateWindDirectionArrow, which centers the arrow on these sizes.
            _blockSize = new vec3((float)(buildingLength * 1000), (float)(buildingWidth * 1000), (float)(buildingHeight * 1000));

            _buildingBlockZones.Clear();
            var sides = new Dictionary<int, List<WindSideContext>>();
            var dimensions = new Dictionary<int, List<GraphElement>>();
            List<GraphElement> dims;
            List<WindSideContext> windSides;
            WindSideContext windSide;
            var windList = wind.GetBuildingZonesVisualization();
            foreach (var wp in windList)
            {
                var wind2 = wp;
                var wpRoot = new GraphElement();
                // Each wind entry stays hidden until SelectZone makes one of its zones active.
                wpRoot.Visible = false;
                root.Children.Add(wpRoot);
                var endZones = new List<Static3DWindZoneResult>();
                var wzToSort = new List<Tuple<Static3DWindZoneResult, int>>();
                var otherZones = new List<Static3DWindZoneResult>();
                var labelTexts = new List<Tuple<GraphElement, vec3, vec3, vec3, float>>();
                GraphElement arrow = CreateWindDirectionArrow(wind2.WindDirection);

                wpRoot.Children.Add(arrow);
                foreach (var panel in wp.ZonePanels)
                {
                    // Panels without a matching generated zone on the covering face are dropped
                    // entirely.
                    var zone = _model.WindLoadZonesGenerated.FirstOrDefault(x => x.Faces.Contains(_selectedCoveringFace) && x.FullName.Equals(panel.Name));
                    if (zone == null)
                        continue;
                    var corners = panel.Corners.Select(x => ToVec3(x)).ToList();
                    if (!sides.TryGetValue(panel.BuildingSide, out windSides))
                    {
                        windSides = new List<WindSideContext>();
                        sides.Add(panel.BuildingSide, windSides);
                    }
                    // Within a building side there is one context per wind direction, created by
                    // the first entry that reaches it.
                    windSide = windSides.FirstOrDefault(x => x.Side == wind2.WindDirection);
                    if (windSide == null)
                    {
                        windSide = new WindSideContext()
                        {
                            Side = wind2.WindDirection,
                            Block = wpRoot,
                            ZonesAndCorners = new List<Tuple<Static3DWindZoneResult, List<vec3>>>(),
                            ZonesOnScene = new List<Mesh>(),
                            TextLabels = labelTexts
                        };
                        windSides.Add(windSide);
                    }
                    windSide.ZonesAndCorners.Add(new Tuple<Static3DWindZoneResult, List<vec3>>(zone, corners));
                    // A zone seen again gains another side and another corner set; a new zone
                    // shares this entry's endZones and labelTexts lists.
                    if (_buildingBlockZones.TryGetValue(zone, out mainZoneContext))
                    {
                        mainZoneContext.BuildingSides.Add(panel.BuildingSide);
                        mainZoneContext.ZonesCorners.Add(new Tuple<Static3DWindZoneResult, List<vec3>>(zone, corners));
                    }
                    else
                    {
                        _buildingBlockZones.Add(zone, new ZoneContext()
                        {
                            WindDirection = wind2.WindDirection,
                            BuildingSides = new List<int>() { panel.BuildingSide },
                            Block = wpRoot,
                            ZonesCorners = new List<Tuple<Static3DWindZoneResult, List<vec3>>>() { new Tuple<Static3DWindZoneResult, List<vec3>>(zone, corners) },
                            EndZones = endZones,
                            TextLabels = labelTexts
                        });
                    }

                    // D zones are ranked by numeric suffix, where "D" counts as 0 and "D3" as 3; a
                    // non-numeric suffix makes int.Parse throw.
                    if (zone.Name[0] == 'D')
                    {
                        if (zone.Name.Count() == 1)
                            wzToSort.Add(new Tuple<Static3DWindZoneResult, int>(zone, 0));
                        else
                            wzToSort.Add(new Tuple<Static3DWindZoneResult, int>(zone, int.Parse(zone.Name.Substring(1))));
                    }
                    else if (zone.Name[0] == 'B' || zone.Name[0] == 'C')
                        otherZones.Add(zone);
                }
                foreach (var dimension in wp.Dimensions)
                {
                    var dim = new Dimension((dvec3)ToVec3(dimension.Begin), (dvec3)ToVec3(dimension.End));
                    dim.IsFictive = true;
                    dim.MaxSize = 1000;
                    // A dimension joins a per-side list only when one already exists for that
                    // side; it is always added under the entry root.
                    if (dimensions.TryGetValue(dimension.BuildingSide, out dims))
                    {
                        dims.Add(dim);
                    }
                    wpRoot.Children.Add(dim);
                }
                // End zones are the first C zone (or else the first B zone) plus the
                // highest-numbered D zone when its number is above 0.
                if (otherZones.Count > 0)
                {
                    var c = otherZones.FirstOrDefault(x => x.Name[0] == 'C');
                    if (c == null)
                        c = otherZones[0];
                    endZones.Add(c);
                }
                if (wzToSort.Count > 0)
                {
                    var d = wzToSort.OrderByDescending(x => x.Item2).First();
                    if (d.Item2 > 0)
                        endZones.Add(d.Item1);
                }
            }

            // Largest |Force| on the covering face, used to scale every strip color to the 0–1
            // range.
            var maxForceZone = 0d;
            foreach (var zone in _model.WindLoadZonesGenerated.Where(x => x.Faces.Contains(_selectedCoveringFace)))
            {
                maxForceZone = Math.Max(Math.Abs(zone.Force), maxForceZone);
            }
            foreach (var f in sides)
            {
                foreach (var windSideContent in f.Value)
                {
                    CreateColorRectangleTransition(windSideContent, maxForceZone);
                }
            }

            // Links each zone to the strips and color of every side it appears on, for the active
            // wind direction.
            foreach (var zc in _buildingBlockZones)
            {
                zc.Value.ZonesToHighlight = new List<Mesh>();
                zc.Value.Dimensions = new List<GraphElement>();
                foreach (var side in zc.Value.BuildingSides)
                {
                    if (sides.TryGetValue(side, out windSides))
                    {
                        windSide = windSides.FirstOrDefault(x => x.Side == zc.Value.WindDirection);
                        if (windSide != null)
                        {
                            zc.Value.ZonesToHighlight.AddRange(windSide.ZonesOnScene);
                            zc.Value.Color = windSide.Colors[zc.Key];
                        }
                    }
                    if (dimensions.TryGetValue(side, out dims))
                    {
                        zc.Value.Dimensions.AddRange(dims);
                    }
                }
            }


            return root;
        }

        /// <summary>
        /// Builds an arrow from three triangles: a head with its tip at the origin and a
        /// two-triangle shaft 10000 long. Each triangle is added with both windings so it shows
        /// from either side.
        /// </summary>
        private GraphElement CreateWindDirectionArrow(int windDirection)
        {
            var triangles = new List<ColorTriangle>();
            vec3[] points1;
            vec3[] points2;
            vec3[] points3;
            vec3 offset;
            // Direction 1 points along +x and sits 10000 before the block, centered on
            // _blockSize.x; any other value points along +y, centered on _blockSize.y.
            if (windDirection == 1)
            {
                points1 = new[] { new vec3(-5000f, -5000f, 0), new vec3(-5000f, 5000f, 0), new vec3(0f, 0f, 0) };
                points2 = new[] { new vec3(-5000f, -2000f, 0), new vec3(-5000f, 2000f, 0), new vec3(-15000f, -2000f, 0) };
                points3 = new[] { new vec3(-15000f, -2000f, 0), new vec3(-15000f, 2000f, 0), new vec3(-5000f, 2000f, 0) };
                offset = new vec3(-10000, _blockSize.x / 2f, 0);
            }
            else
            {
                points1 = new[] { new vec3(-5000f, -5000f, 0), new vec3(5000f, -5000f, 0), new vec3(0f, 0f, 0) };
                points2 = new[] { new vec3(-2000f, -5000f, 0), new vec3(2000f, -5000f, 0), new vec3(-2000f, -15000f, 0) };
                points3 = new[] { new vec3(-2000f, -15000f, 0), new vec3(2000f, -15000f, 0), new vec3(2000f, -5000f, 0) };
                offset = new vec3(_blockSize.y / 2f, -10000f, 0);
            }
            ColorTriangle t;

            t = new ColorTriangle(points1[0], points1[1], points1[2], _windArrowColor, _windArrowColor, _windArrowColor);
            triangles.Add(t);
            t = new ColorTriangle(points1[2], points1[1], points1[0], _windArrowColor, _windArrowColor, _windArrowColor);
            triangles.Add(t);
            t = new ColorTriangle(points2[0], points2[1], points2[2], _windArrowColor, _windArrowColor, _windArrowColor);
            triangles.Add(t);
            t = new ColorTriangle(points2[2], points2[1], points2[0], _windArrowColor, _windArrowColor, _windArrowColor);
            triangles.Add(t);
            t = new ColorTriangle(points3[0], points3[1], points3[2], _windArrowColor, _windArrowColor, _windArrowColor);
            triangles.Add(t);
            t = new ColorTriangle(points3[2], points3[1], points3[0], _windArrowColor, _windArrowColor, _windArrowColor);
            triangles.Add(t);

            var mesh = new ColorMesh(triangles);
            mesh.SetPosition(offset);
            return mesh;
        }

        /// <summary>
        /// Draws one side's zones as a color ramp. The first zone gets a solid half strip, and each
        /// boundary between zones gets a strip blending from the previous zone's color to the next.
        /// The last zone gets a solid half strip up to its far edge. Every zone also gets an
        /// outline and a name label. The first zone's name decides the strip vertex order for the
        /// whole side.
        /// </summary>
        private static void CreateColorRectangleTransition(WindSideContext context, double maxForce)
        {
            var wza = context.ZonesAndCorners[0];
            // spodni zakryti
            var coords = wza.Item2;
            vec3 gc, crA, crB, textNormal, textOffset;
            bool verticalForce;
            Mesh plane;


            // Color scale is |Force| / maxForce; for example 400 against a maximum of 800 asks
            // GetColorByForce for 0.5.
            var color = Static3DUtilities.GetColorByForce((float)Math.Abs(wza.Item1.Force / maxForce));
            var start = color;
            // A single zone, or a first zone not named D, gives strips running from edge 0–3 to
            // the midline; otherwise the vertex order is rotated.
            if (context.ZonesAndCorners.Count == 1 || wza.Item1.Name[0] != 'D')
            {
                // gc and crA are the midpoints of edges 2–3 and 0–1; strips are cut along the line
                // between them.
                gc = (coords[2] + coords[3]) / 2f;
                crA = (coords[0] + coords[1]) / 2f;
                verticalForce = true;
                plane = Static3DUtilities.CreateColorRectangle(new List<vec3>() { coords[0], crA, gc, coords[3] }, new List<vec3>() { color, color, color, color });
            }
            else
            {
                gc = (coords[2] + coords[3]) / 2f;
                crA = (coords[1] + coords[0]) / 2f;
                verticalForce = false;
                plane = Static3DUtilities.CreateColorRectangle(new List<vec3>() { coords[3], coords[0], crA, gc }, new List<vec3>() { color, color, color, color });
            }
            plane.IsBackground = true;
            context.Block.Children.Add(plane);
            // The list is replaced, so a context must be passed here only once.
            context.ZonesOnScene = new List<Mesh>() { plane };



            context.Colors = new Dictionary<Static3DWindZoneResult, vec3>() { { wza.Item1, color } };
            context.Block.Children.Add(new Line(coords[0], coords[1], new vec4(0f, 0f, 0f, 1f)));
            context.Block.Children.Add(new Line(coords[1], coords[2], new vec4(0f, 0f, 0f, 1f)));
            context.Block.Children.Add(new Line(coords[2], coords[3], new vec4(0f, 0f, 0f, 1f)));
            context.Block.Children.Add(new Line(coords[3], coords[0], new vec4(0f, 0f, 0f, 1f)));

            //---------- below is text purposes only

            textNormal = (coords[1] - coords[0]).Normalized;
            // Rotation is in units of π for CreateTextLabel; it is chosen from edge 0→1 and shifts
            // the text 2 units off the center line.
            float rotation;
            if (textNormal.x > 0.1f)
            {
                rotation = 0f;
                textOffset = new vec3(0, -2f, 0);
            }
            else if (textNormal.x < -0.1f)
            {
                rotation = -1f;
                textOffset = new vec3(0, 2f, 0);
            }
            else if (textNormal.y > 0.1f)
            {
                rotation = 0.5f;
                textOffset = new vec3(2f, 0f, 0);
            }
            else if (wza.Item1.FullName[0] == '2' && wza.Item1.Name[0] == 'D')
            {
                rotation = 0f;
                textOffset = new vec3(0, -2f, 0);
            }
            else
            {
                rotation = -0.5f;
                textOffset = new vec3(-2f, 0, 0);
            }

            // Midpoint of the two edge midpoints, which is the zone center.
            vec3 middle = (gc + crA) / 2f;

            var label = CreateTextLabel(wza.Item1.Name, middle + textOffset, rotation);
            context.TextLabels.Add(new Tuple<GraphElement, vec3, vec3, vec3, float>(label, textNormal, middle, textOffset, rotation));
            context.Block.Children.Add(label);
            //vrchni

            var cl = gc;
            var cc = crA;
            // cl and cc carry the previous zone's midline, so each new strip spans from the
            // previous center to the current one.
            for (int i = 1; i < context.ZonesAndCorners.Count; i++)
            {
                wza = context.ZonesAndCorners[i];
                coords = wza.Item2;
                color = Static3DUtilities.GetColorByForce((float)Math.Abs(wza.Item1.Force / maxForce));
                if (verticalForce)
                {
                    gc = (coords[2] + coords[3]) / 2f;
                    crA = (coords[0] + coords[1]) / 2f;
                    // The previous side of the strip takes the previous color and the current side
                    // the current color, which gives the blend.
                    plane = Static3DUtilities.CreateColorRectangle(new List<vec3>() { cc, crA, gc, cl }, new List<vec3>() { start, color, color, start });
                }
                else
                {
                    gc = (coords[2] + coords[3]) / 2f;
                    crA = (coords[1] + coords[0]) / 2f;
                    plane = Static3DUtilities.CreateColorRectangle(new List<vec3>() { cl, cc, crA, gc }, new List<vec3>() { start, start, color, color });
                }
                plane.IsBackground = true;
                context.Block.Children.Add(plane);
                context.ZonesOnScene.Add(plane);
                context.Colors.Add(wza.Item1, color);
                context.Block.Children.Add(new Line(coords[0], coords[1], new vec4(0f, 0f, 0f, 1f)));
                context.Block.Children.Add(new Line(coords[1], coords[2], new vec4(0f, 0f, 0f, 1f)));
                context.Block.Children.Add(new Line(coords[2], coords[3], new vec4(0f, 0f, 0f, 1f)));
                context.Block.Children.Add(new Line(coords[3], coords[0], new vec4(0f, 0f, 0f, 1f)));

                label = CreateTextLabel(wza.Item1.Name, (gc + crA) / 2f + textOffset, rotation);
                context.TextLabels.Add(new Tuple<GraphElement, vec3, vec3, vec3, float>(label, textNormal, (gc + crA) / 2f, textOffset, rotation));
                context.Block.Children.Add(label);
                cl = gc;
                cc = crA;
                // The current color becomes the start color of the next blend.
                start = color;
            }

            // Closes the ramp with a solid strip from the last midline to the far edge of the last
            // zone.
            wza = context.ZonesAndCorners[context.ZonesAndCorners.Count - 1];
            coords = wza.Item2;
            if (verticalForce)
            {
                plane = Static3DUtilities.CreateColorRectangle(new List<vec3>() { cc, coords[1], coords[2], cl }, new List<vec3>() { start, start, start, start });
            }
            else
            {
                plane = Static3DUtilities.CreateColorRectangle(new List<vec3>() { cl, cc, coords[1], coords[2] }, new List<vec3>() { start, start, start, start });
            }
            plane.IsBackground = true;
            context.Block.Children.Add(plane);
            context.ZonesOnScene.Add(plane);
        }

        /// <summary>
        /// Places black text at pos, then scales and turns it by rot × π about Z in its own frame.
        /// </summary>
        private static GraphElement CreateTextLabel(string text, vec3 pos, float rot)
        {
            var label = new Label(text);
            label.RecursiveColor(vec3.Zero);
            label.SetPosition(pos);
            // Right multiplication applies scale and rotation before the translation, so they do
            // not move the label away from pos.
            label.Transform *= mat4.Scale(_visualizationTextScale) * mat4.RotateZ((float)Math.PI * rot);
            return label;
        }
    }
}
