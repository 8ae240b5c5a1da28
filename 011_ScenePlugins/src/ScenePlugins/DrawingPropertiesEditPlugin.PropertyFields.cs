/*
 * Places a set of editable numeric fields over the scene control and keeps them in sync with the
 * native plugin. Each field is a text box, a label and a units control, keyed by a byte id and
 * anchored to a point in the scene. Whether fields are shown is worked out in UpdateShowNow from
 * three things: the Show/Hide request, this plugin's active state and the parent plugin's active
 * state. Layout centres each field on its scene point, then CheckAndMoveArea pushes it clear of
 * rectangles already reserved and, optionally, away from the cursor. Input mode
 * (_duringValueInput) is switched only through ChangeInputState; while it is on, typed values go
 * to native code, incoming values are ignored and the viewer's FocusOnMouseMove is turned off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HGraphicsViewer;
using Kernel.dotnet;

namespace ScenePlugins
{
    //!  Plugin for editing drawing properties by showing an additional window beside the mouse pointer (bridge between C++ and Managed C++ for the plugins)
    // ReSharper disable once RedundantExtendsListEntry
    public partial class DrawingPropertiesEditPlugin : ScenePlugin, IDisposable
    {
        /// <summary>
        /// Native counterpart; it is returned by GetNativePlugin, passed to
        /// Module1.OnPropertyValueChanged and released on dispose or finalization.
        /// </summary>
        private unsafe DrawingPropertiesEditPluginNative* _nativePlugin;
        /// <summary>
        /// Owning plugin; its IsActive result is one of the three conditions UpdateShowNow
        /// combines.
        /// </summary>
        private ScenePlugin _parent;
        private bool _showWhenActive;
        /// <summary>
        /// Cached result of UpdateShowNow, read by RefreshControls, GetPropertyShow and TextInput.
        /// </summary>
        private bool _showNow;
        /// <summary>
        /// True while the user is typing; it blocks UpdateValue, cursor avoidance and selection
        /// removal, and enables forwarding edits to native code.
        /// </summary>
        private bool _duringValueInput;
        private bool _duringPositionsUpdate;
        /// <summary>
        /// Viewer's FocusOnMouseMove captured when the plugin becomes active, restored by
        /// ChangeInputState when input ends.
        /// </summary>
        private bool _focusOnMoveOriginalState;
        private bool _moveFieldAwayFromMouse;
        private DrawingPropertyField _lastFocusedField;
        /// <summary>
        /// Fields by id; the public UpdateProperty overloads index it directly, so an unknown id
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<byte, DrawingPropertyField> _properties;

        //!  void
        //!  DestroyPlugin
        private void DestroyPlugin()
        {
            ReleaseNativePlugin();
        }

        //!  IntPtr
        //!  GetNativePlugin
        public override unsafe IntPtr GetNativePlugin()
        {
            return new IntPtr(_nativePlugin);
        }

        //!  void
        //!  UpdateProperty
        private unsafe void UpdateProperty(DrawingPropertyField drawingProperty, ref List<Rectangle> screenReserved)
        {
            var position = GetPositionOnControl(drawingProperty.PointOnScene);
            // The area starts as the text box size at the origin; left and top labels later give
            // it negative X or Y.
            var area = new Rectangle(0, 0, drawingProperty.TextBox.Width, drawingProperty.TextBox.Height);
            if (!String.IsNullOrEmpty(drawingProperty.Units.Text))
            {
                area.Width = drawingProperty.Units.Width + area.Width;
                area.Height = Math.Max(area.Height, drawingProperty.Units.Height);
            }
            if (!String.IsNullOrEmpty(drawingProperty.Label.Text))
            {
                switch (drawingProperty.LabelPosition)
                {
                    case LABEL_POSITION.LEFT:
                        area.Height = Math.Max(area.Height, drawingProperty.Label.Height);
                        area.Width = drawingProperty.Label.Width + area.Width + 2;
                        area.X -= drawingProperty.Label.Width + 2;
                        break;
                    case LABEL_POSITION.RIGHT:
                        area.Height = Math.Max(area.Height, drawingProperty.Label.Height);
                        area.Width = drawingProperty.Label.Width + area.Width + 2;
                        break;
                    case LABEL_POSITION.TOP:
                        area.Height = drawingProperty.Label.Height + area.Height + 2;
                        area.Width = Math.Max(area.Width, drawingProperty.Label.Width);
                        // Shifts the area origin by the label height plus the 2 pixel gap for a
                        // top label.
                        area.Y -= drawingProperty.Label.Height + 2;
                        break;
                    case LABEL_POSITION.BOTTOM:
                        area.Height = drawingProperty.Label.Height + area.Height + 2;
                        area.Width = Math.Max(area.Width, drawingProperty.Label.Width);
                        break;
                }
            }

            // Centres the whole group on the projected point; the casts truncate halves toward
            // zero.
            position.X -= (int)(area.Width * 0.5);
            position.Y -= (int)(area.Height * 0.5);
            area.X += position.X;
            area.Y += position.Y;

            // Also appends the final area to screenReserved, so fields laid out later in the same
            // pass avoid this one.
            var offset = CheckAndMoveArea(area, ref screenReserved);
            // Point.Empty means the area was kept in place.
            if (!offset.IsEmpty)
            {
                position = new Point(offset.X + position.X, offset.Y + position.Y);
            }

            drawingProperty.TextBox.Location = position;
            // Units sit 2 px right of the text box, top-aligned with it.
            drawingProperty.Units.Location = new Point(drawingProperty.TextBox.Width + drawingProperty.TextBox.Location.X + 2, drawingProperty.TextBox.Location.Y);

            switch (drawingProperty.LabelPosition)
            {
                case LABEL_POSITION.LEFT:
                    drawingProperty.Label.Location = new Point(position.X - drawingProperty.Label.Width - 2, position.Y);
                    break;
                case LABEL_POSITION.RIGHT:
                    // Two 2 px gaps, one after the text box and one after the units.
                    drawingProperty.Label.Location = new Point(position.X + drawingProperty.Units.Width + drawingProperty.TextBox.Width + 4, position.Y);
                    break;
                case LABEL_POSITION.TOP:
                    drawingProperty.Label.Location = new Point(position.X, position.Y - drawingProperty.TextBox.Height - 2);
                    break;
                case LABEL_POSITION.BOTTOM:
                    drawingProperty.Label.Location = new Point(position.X, drawingProperty.TextBox.Height + position.Y + 2);
                    break;
            }

            // Visibility and z-order are applied later, through the text box's message queue,
            // rather than inline.
            drawingProperty.TextBox.BeginInvoke(new Action<DrawingPropertyField>(RefreshControls), drawingProperty);
            // Outside input mode, focus is moved off the text box so no caret or selection stays
            // in it.
            if (!_duringValueInput)
            {
                RemoveSelection(drawingProperty);
            }
        }

        //!  void
        //!  UpdateProperty
        public void UpdateProperty(byte id, bool show)
        {
            // Only sets the flag; positions and visibility are not refreshed here.
            _properties[id].Show = show;
        }

        //!  void
        //!  UpdateProperty
        public void UpdateProperty(byte id, LABEL_POSITION labelPosition)
        {
            _properties[id].LabelPosition = labelPosition;
        }

        //!  void
        //!  UpdateProperty
        public unsafe void UpdateProperty(byte id, JALDENOR_Point3D* pointOnScene)
        {
            var drawingProperty = _properties[id];
            // The field owns its scene point: the old one is freed before the new pointer is
            // stored, and the new one will be freed when it is replaced in turn.
            Module1.delete(drawingProperty.PointOnScene, 24);
            drawingProperty.PointOnScene = pointOnScene;
            // Moving one point re-runs the layout of every field, because reserved areas depend on
            // each other.
            UpdatePropertiesPositions();
        }

        //!  void
        //!  UpdateProperty
        public void UpdateProperty(byte id, float value)
        {
            // float and int values are widened to double and share UpdateValue's rounding.
            UpdateValue(_properties[id], value);
        }

        //!  void
        //!  UpdateProperty
        public void UpdateProperty(byte id, double value)
        {
            UpdateValue(_properties[id], value);
        }

        //!  void
        //!  UpdateProperty
        public void UpdateProperty(byte id, int value)
        {
            UpdateValue(_properties[id], value);
        }

        //!  bool
        //!  GetPropertyShow
        public bool GetPropertyShow(byte id)
        {
            // A field counts as shown only if the whole set is shown now and the field itself is
            // enabled.
            return _showNow && _properties[id].Show;
        }



        //!  void
        //!  UpdatePropertiesPositions
        public void UpdatePropertiesPositions()
        {
            UpdatePropertiesPositions(false);
        }

        //!  void
        //!  Show
        public void Show()
        {
            var show = true;
            if (_showWhenActive != show)
            {
                _showWhenActive = true;
                UpdateShowNow();
            }
        }

        //!  void
        //!  Hide
        public void Hide()
        {
            if (_showWhenActive)
            {
                _showWhenActive = false;
                UpdateShowNow();
            }
        }

        //!  void
        //!  EnterTextBox
        public void EnterTextBox()
        {
            // Only the first shown field in dictionary order gets focus. Input mode is set before
            // Focus so OnGotFocus sees it and calls FocusChange with the field.
            foreach (var property in _properties.Values)
            {
                if (!property.Show)
                {
                    continue;
                }

                ChangeInputState(true);
                property.TextBox.Focus();
                break;
            }
        }

        //!  bool
        //!  IsDuringValueInput
        public bool IsDuringValueInput()
        {
            return _duringValueInput;
        }

        //!  void
        //!  SetMoveFieldAwayFromMouse
        public void SetMoveFieldAwayFromMouse(bool move)
        {
            _moveFieldAwayFromMouse = move;
        }



        //!  void
        //!  OnActiveChanged
        internal void OnActiveChanged(bool active)
        {
            if (active)
            {
                // When activating without an HGraphicsViewerControl parent, the method returns
                // before UpdateShowNow runs.
                if (!(_manager.GetParentControl() is HGraphicsViewerControl parent))
                {
                    return;
                }
                _focusOnMoveOriginalState = parent.FocusOnMouseMove;
            }
            // On deactivation, no state is captured and visibility is simply recomputed.
            UpdateShowNow();
        }

        //!  void
        //!  OnActiveStateChanged
        private void OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            // Mirrors the sender's active state onto this plugin.
            base.SetActive(active);
        }

        //!  void
        //!  UpdateShowNow
        private void UpdateShowNow()
        {
            // Example: requested shown and this plugin active, but parent inactive, gives false.
            var showNow = _showWhenActive && IsActive() && _parent.IsActive();
            if (_showNow == showNow)
            {
                return;
            }
            if (!showNow)
            {
                // Ends input mode before hiding, so FocusOnMouseMove is restored while the fields
                // disappear.
                ChangeInputState(false);
            }
            _showNow = showNow;
            UpdatePropertiesPositions(true);
        }

        //!  void
        //!  UpdateValue
        private void UpdateValue(DrawingPropertyField drawingProperty, double newValue)
        {
            // While typing, incoming values are dropped so they do not overwrite the user's text.
            // Otherwise, with Round=2, 3.14159 shows as "3.14".
            if (!_duringValueInput)
            {
                newValue = Math.Round(newValue, drawingProperty.Round);
                drawingProperty.TextBox.Text = newValue.ToString();
            }
        }
        //!  Point
        //!  CheckAndMoveArea
        // ReSharper disable once RedundantNameQualifier
        private Point CheckAndMoveArea(Rectangle rect, ref List<Rectangle> screenReserved)
        {
            // On a collision, the rect is tried again shifted right by the blocking area's width +
            // 1, and the shifts add up through the recursion. Example: rect X=100 hits an area 40
            // wide; the retry at X=141 is free, so this returns (41,0).
            foreach (var area in screenReserved)
            {
                if (rect.IntersectsWith(area))
                {
                    var moveAway = new Rectangle(area.Width + rect.X + 1, rect.Y, rect.Width, rect.Height);
                    var recursiveAreaResult = CheckAndMoveArea(moveAway, ref screenReserved);
                    return new Point(recursiveAreaResult.X + area.Width + 1, recursiveAreaResult.Y);
                }
            }
            // When enabled and not typing, a cursor within 30 px of the rect pushes it down by its
            // height + 1, checked again recursively.
            if ((_moveFieldAwayFromMouse) && (!_duringValueInput))
            {
                var position = Cursor.Position;
                var p = _manager.GetParentControl().PointToClient(position);
                var r = new Rectangle(rect.X - 30, rect.Y - 30, rect.Width + 60, rect.Height + 60);
                if (r.Contains(p.X, p.Y))
                {
                    var moveAway = new Rectangle(rect.X, rect.Y + rect.Height + 1, rect.Width, rect.Height);
                    var recursiveAreaResult = CheckAndMoveArea(moveAway, ref screenReserved);
                    return new Point(recursiveAreaResult.X, recursiveAreaResult.Y + rect.Height + 1);
                }
            }
            // Only the final, unblocked position is reserved.
            screenReserved.Add(rect);
            return Point.Empty;
        }

        //!  void
        //!  OnTextChanged
        private unsafe void OnTextChanged(object sender, EventArgs e)
        {
            // Each control's Tag holds its field. Unparsable text keeps the previous Value, which
            // is still forwarded in input mode.
            var drawingProperty = (DrawingPropertyField)((Control)sender).Tag;
            if (Double.TryParse(drawingProperty.TextBox.Text, out var newValue))
            {
                drawingProperty.Value = newValue;
            }
            if (_duringValueInput)
            {
                Module1.OnPropertyValueChanged(_nativePlugin, drawingProperty.ID, drawingProperty.Value);
            }
        }

        //!  void
        //!  OnGotFocus
        private void OnGotFocus(object sender, EventArgs e)
        {
            var f = (DrawingPropertyField)((Control)sender).Tag;
            // Recorded for every focus change, whether or not input is active.
            _lastFocusedField = f;
            if (_duringValueInput)
            {
                FocusChange(f);
            }
            else
            {
                // Outside input mode, focus is pushed off the text box and FocusChange gets null.
                RemoveSelection(f);
                FocusChange(null);
            }
        }

        //!  void
        //!  RefreshControls
        private void RefreshControls(DrawingPropertyField drawingProperty)
        {
            // The label and units are shown only when the field is visible and they have text.
            var propertyVisible = _showNow && drawingProperty.Show;
            var textVisible = propertyVisible && !String.IsNullOrEmpty(drawingProperty.Label.Text);
            var unitsVisible = propertyVisible && !String.IsNullOrEmpty(drawingProperty.Units.Text);

            // Visible is written only when it changes; BringToFront keeps newly shown controls
            // above sibling controls.
            if (drawingProperty.TextBox.Visible != propertyVisible)
            {
                drawingProperty.TextBox.Visible = propertyVisible;
                if (propertyVisible)
                {
                    drawingProperty.TextBox.BringToFront();
                }
            }
            if (drawingProperty.Label.Visible != textVisible)
            {
                drawingProperty.Label.Visible = textVisible;
                if (textVisible)
                {
                    drawingProperty.Label.BringToFront();
                }
            }
            if (drawingProperty.Units.Visible != unitsVisible)
            {
                drawingProperty.Units.Visible = unitsVisible;
                if (unitsVisible)
                {
                    drawingProperty.Units.BringToFront();
                }
            }

            // Forces an immediate repaint instead of waiting for the next paint cycle.
            drawingProperty.TextBox.Update();
            drawingProperty.Label.Update();
            drawingProperty.Units.Update();
        }

        //!  void
        //!  RemoveSelection
        private void RemoveSelection(DrawingPropertyField field)
        {
            if ((field != null) && (field.TextBox.Focused))
            {
                // Parks focus on the units control and hooks a one-shot key handler, so the next
                // letter or digit starts input.
                field.Units.Focus();
                field.Units.KeyPress += OnControlKeyPress;
            }
        }

        //!  void
        //!  OnControlKeyPress
        private void OnControlKeyPress(object sender, KeyPressEventArgs e)
        {
            ((Control)sender).KeyPress -= OnControlKeyPress;
            // The handler has already detached itself, so only the first key after RemoveSelection
            // is handled, and only letters or digits start input.
            if (!_duringValueInput)
            {
                if (!Char.IsLetterOrDigit(e.KeyChar))
                {
                    return;
                }

                DrawingPropertyField drawingProperty = null;
                // Takes the first shown field in dictionary order, like TextInput and EnterTextBox.
                foreach (var property in _properties.Values)
                {
                    if (!property.Show)
                    {
                        continue;
                    }
                    drawingProperty = property;
                    break;
                }
                if (drawingProperty != null)
                {
                    ChangeInputState(true);
                    // Replaces the field's text with the typed character and puts the caret after
                    // it.
                    drawingProperty.TextBox.Text = "" + e.KeyChar;
                    drawingProperty.TextBox.Select();
                    drawingProperty.TextBox.SelectionStart = 1;
                    drawingProperty.TextBox.SelectionLength = 0;
                }
            }
        }

        //!  void
        //!  TextInput
        private void TextInput(int keyCode, bool append)
        {
            // Code 9 selects all text instead of inserting. Codes 96–105 become digits (96 gives
            // "0", 105 gives "9"); other codes pass through KeysConverter and count only if they
            // yield one letter or digit.
            var isAllSelection = keyCode == 9;
            string input = null;
            if (!isAllSelection)
            {
                if (keyCode >= 96 && keyCode <= 105)
                {
                    input = "" + (keyCode - 96);
                }
                else
                {
                    input = new KeysConverter().ConvertToString(keyCode);
                    if (!(input.Length == 1 && Char.IsLetterOrDigit(input[0])))
                    {
                        return;
                    }
                }
            }

            DrawingPropertyField drawingProperty = null;
            foreach (var property in _properties.Values)
            {
                if (!property.Show)
                {
                    continue;
                }
                drawingProperty = property;
                break;
            }

            // Unlike OnControlKeyPress, this also requires the fields to be shown now.
            if (drawingProperty != null && _showNow)
            {
                ChangeInputState(true);
                if (isAllSelection)
                {
                    drawingProperty.TextBox.SelectAll();
                }
                else
                {
                    if (append)
                    {
                        drawingProperty.TextBox.Text += input;
                    }
                    else
                    {
                        drawingProperty.TextBox.Text = input;
                    }
                    drawingProperty.TextBox.Select();
                    // The caret goes to the end so further typing appends.
                    drawingProperty.TextBox.SelectionStart = drawingProperty.TextBox.Text.Length;
                    drawingProperty.TextBox.SelectionLength = 0;
                }
            }
        }

        //!  void
        //!  ChangeInputState
        private void ChangeInputState(bool input)
        {
            // Repeated calls with the same state do nothing, so the captured FocusOnMouseMove
            // value is not overwritten.
            if (input == _duringValueInput)
            {
                return;
            }

            _duringValueInput = input;
            // Without an HGraphicsViewerControl parent, only the flag changes.
            if (_manager.GetParentControl() is HGraphicsViewerControl parent)
            {
                if (input)
                {
                    parent.FocusOnMouseMove = false;
                }
                else
                {
                    parent.FocusOnMouseMove = _focusOnMoveOriginalState;
                }
            }
        }

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            // Both paths end in ReleaseNativePlugin; disposing only adds the DestroyPlugin step in
            // between.
            if (disposing)
            {
                DestroyPlugin();
            }
            else
            {
                ReleaseNativePlugin();
            }
        }

        //!  void
        //!  Dispose
        public sealed override void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is skipped, so the native plugin is not
            // released a second time by this class.
            GC.SuppressFinalize(this);
        }

        ~DrawingPropertiesEditPlugin()
        {
            Dispose(false);
        }
    }
}
