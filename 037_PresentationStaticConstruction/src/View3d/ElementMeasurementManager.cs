/*
 * Manages a pair of text boxes laid over a 3D control that split a bar's length into two
 * measurements, so a value typed in one box sets the other to the remainder. Enabling adds the
 * boxes hidden, and the first UpdatePosition call shows them. Keys arrive either directly in a
 * focused box or through KeyPress from the hosting view, and Tab caught in the main form's key
 * preview swaps which box is selected. Edits are reported to the parent through
 * MeasurementTbEdited and MeasurementTbEditEnd, and each accepted value raises MeasurementChanged.
 * The _textUpdate flag brackets text the manager writes itself, so the change handlers skip it.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.StaticConstruction.Dialog.Control;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.View3d
{
    public abstract class ElementMeasurementManager : IDisposable
    {
        public delegate void ValuesChanged();

        StaticCalculation3DControl _control;
        /// <summary>
        /// Receives the edit-started and edit-ended notifications; MeasurementTbEditEnd gets true
        /// to keep the value and false to drop it.
        /// </summary>
        IElementMeasurementEditable _parent;
        protected DevComponents.DotNetBar.Controls.TextBoxX _tbMeasurment1;
        protected DevComponents.DotNetBar.Controls.TextBoxX _tbMeasurment2;
        /// <summary>
        /// Marks the box with the blue border, which is the one that KeyPress feeds; after the
        /// first UpdateSelection exactly one of the two flags is true.
        /// </summary>
        bool _tbSelected1;
        bool _tbSelected2;
        bool _textUpdate;
        /// <summary>
        /// Armed on enable and on Tab, it makes the next KeyPress clear the selected box, so new
        /// digits replace the old value instead of extending it.
        /// </summary>
        bool _resetValue;
        /// <summary>
        /// Keeps the boxes hidden from enabling until the first UpdatePosition has placed them on
        /// screen.
        /// </summary>
        bool _tbShow;

        public ElementMeasurementManager(IElementMeasurementEditable parent, StaticCalculation3DControl control)
        {
            _parent = parent;
            _control = control;
            _tbMeasurment1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            _tbMeasurment1.Border.BorderColor = Color.Gray;
            _tbMeasurment1.Border.Border = DevComponents.DotNetBar.eStyleBorderType.Solid;
            _tbMeasurment1.BorderStyle = BorderStyle.Fixed3D;
            _tbMeasurment1.Border.BorderWidth = 1;
            _tbMeasurment1.Border.PaddingLeft = 1;
            _tbMeasurment1.Border.PaddingTop = 1;
            _tbMeasurment1.Width = 50;
            _tbMeasurment2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            _tbMeasurment2.Border.BorderColor = Color.Gray;
            _tbMeasurment2.Border.Border = DevComponents.DotNetBar.eStyleBorderType.Solid;
            _tbMeasurment2.BorderStyle = BorderStyle.Fixed3D;
            _tbMeasurment2.Border.BorderWidth = 1;
            _tbMeasurment2.Border.PaddingLeft = 1;
            _tbMeasurment2.Border.PaddingTop = 1;
            _tbMeasurment2.Width = 50;
            _tbMeasurment1.TextChanged += _tbMeasurment1_TextChanged;
            _tbMeasurment2.TextChanged += _tbMeasurment2_TextChanged;
            _tbMeasurment1.KeyUp += _tbMeasurment_KeyUp;
            _tbMeasurment2.KeyUp += _tbMeasurment_KeyUp;
            _tbMeasurment1.KeyPress += _tbMeasurment_KeyPress;
            _tbMeasurment2.KeyPress += _tbMeasurment_KeyPress;
            _tbMeasurment1.Enter += _tbMeasurment1_Enter;
            _tbMeasurment2.Enter += _tbMeasurment2_Enter;
            _tbMeasurment1.LostFocus += Measurment_LostFocus;
            _tbMeasurment2.LostFocus += Measurment_LostFocus;
            _tbMeasurment2.Location = new Point(0, 50);
            // Tab is caught through the main form's key preview rather than through the boxes' own
            // key events; Dispose removes this handler again.
            control.MainForm.OnProcessKeyPreview += MainForm_OnProcessKeyPreview;
        }

        public event ValuesChanged MeasurementChanged;

        /// <summary>
        /// The total that both measurements must add up to; the change handlers clamp to it and
        /// derive the other box from it.
        /// </summary>
        protected abstract double GetBarLength();
        private bool _enabled;

        public virtual bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // Setting the current value again does nothing, so the boxes are never added to
                // the control twice.
                if (value == _enabled)
                {
                    return;
                }
                _enabled = value;

                if (_enabled)
                {
                    // The boxes are cleared under _textUpdate so that the change handlers don't
                    // treat the clearing as user input.
                    _textUpdate = true;
                    _tbMeasurment1.ResetText();
                    _tbMeasurment2.ResetText();
                    _textUpdate = false;

                    _tbShow = true; //Initial show, wait till tb are moved somewhere
                    _tbMeasurment1.Hide();
                    _tbMeasurment2.Hide();
                    _control.Controls.Add(_tbMeasurment1);
                    _control.Controls.Add(_tbMeasurment2);

                    // Box 1 starts out selected, and the armed reset lets the first typed digit
                    // replace its content.
                    UpdateSelection(true);
                    _tbMeasurment1.BringToFront();
                    _tbMeasurment2.BringToFront();
                    _resetValue = true;
                }
                else
                {
                    _control.Controls.Remove(_tbMeasurment1);
                    _control.Controls.Remove(_tbMeasurment2);
                    // Disabling leaves typing-only mode and reports the edit as ended with true,
                    // the same as pressing Return.
                    TbOnlyMode = false;
                    _parent.MeasurementTbEditEnd(true);
                }
                OnEnabledChanged(_enabled);
            }
        }

        protected virtual void OnEnabledChanged(bool enabled)
        {
        }

        /// <summary>
        /// Focus may pass from one box to the other without ending the edit. The edit ends, kept,
        /// only once neither box holds focus.
        /// </summary>
        private void Measurment_LostFocus(object sender, System.EventArgs e)
        {
            if (_tbMeasurment1.Focused || _tbMeasurment2.Focused)
            {
                return;
            }
            _parent.MeasurementTbEditEnd(true);
        }

        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// Unhooks every handler wired in the constructor, including the main form's key preview,
        /// so the form stops calling into this manager. Subclasses release their own resources in
        /// OnDispose.
        /// </summary>
        public void Dispose()
        {
            _tbMeasurment1.TextChanged -= _tbMeasurment1_TextChanged;
            _tbMeasurment2.TextChanged -= _tbMeasurment2_TextChanged;
            _tbMeasurment1.KeyUp -= _tbMeasurment_KeyUp;
            _tbMeasurment2.KeyUp -= _tbMeasurment_KeyUp;
            _tbMeasurment1.KeyPress -= _tbMeasurment_KeyPress;
            _tbMeasurment2.KeyPress -= _tbMeasurment_KeyPress;
            _tbMeasurment1.Enter -= _tbMeasurment1_Enter;
            _tbMeasurment2.Enter -= _tbMeasurment2_Enter;
            _tbMeasurment1.LostFocus -= Measurment_LostFocus;
            _tbMeasurment2.LostFocus -= Measurment_LostFocus;
            _control.MainForm.OnProcessKeyPreview -= MainForm_OnProcessKeyPreview;
            OnDispose();
        }

        /// <summary>
        /// Centres each box on its screen point; for example, a 50-pixel-wide box at x = 200 starts
        /// at x = 175. The first call after enabling also shows the boxes and selects box 1 when
        /// pos1.x &lt; pos2.x, otherwise box 2.
        /// </summary>
        public virtual void UpdatePosition(Vect2 pos1, Vect2 pos2, bool resetValue = true)
        {
            _tbMeasurment1.Location = new Point((int)(pos1.x - _tbMeasurment1.Width / 2.0), (int)(pos1.y - _tbMeasurment1.Height / 2.0));
            _tbMeasurment2.Location = new Point((int)(pos2.x - _tbMeasurment2.Width / 2.0), (int)(pos2.y - _tbMeasurment2.Height / 2.0));
            if (_tbShow)
            {
                _tbShow = false;
                _tbMeasurment1.Show();
                _tbMeasurment2.Show();
                UpdateSelection(pos1.x < pos2.x);
            }
        }

        /// <summary>
        /// Return ends the edit and keeps the value, and Escape ends it and drops it. KeyPress
        /// calls this with null event args, which skips those keys and instead clears the given box
        /// once after enabling or Tab, while not in typing-only mode.
        /// </summary>
        private void _tbMeasurment_KeyUp(object sender, KeyEventArgs e)
        {
            if (e != null && _parent != null)
            {
                if (e.KeyCode == Keys.Return)
                {
                    _parent.MeasurementTbEditEnd(true);
                    return;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    _parent.MeasurementTbEditEnd(false);
                    return;
                }
            }
            else if (_resetValue && !TbOnlyMode) //Only reset value
            {
                _resetValue = false;
                TextBox tb = sender as TextBox;
                _textUpdate = true;
                if (tb != null)
                {
                    tb.ResetText();
                }
                _textUpdate = false;
            }
        }

        /// <summary>
        /// Only digits, backspace and the one other listed code get through; every other character
        /// is swallowed, a decimal separator or minus sign included, so typed values are whole
        /// numbers.
        /// </summary>
        private void _tbMeasurment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) == false)
            {
                switch (e.KeyChar)
                {
                    case (char)Keys.Back:
                    case (char)127:
                        break;
                    default:
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Subclasses can return false to ignore every text change in both boxes.
        /// </summary>
        protected virtual bool TbMeasurmentCanBeChanged()
        {
            return true;
        }

        /// <summary>
        /// Always receives box 1's share after an accepted change, whichever box was edited.
        /// </summary>
        protected virtual void TbMeasurmentOnValueChanged(double val)
        {
        }

        /// <summary>
        /// Empty or unparsable text is ignored. With a bar length of 300, typing 120 sets box 2 to
        /// 180; typing 350 is clamped, box 1 is rewritten to 300 and box 2 is set to 0.
        /// </summary>
        private void _tbMeasurment1_TextChanged(object sender, EventArgs e)
        {
            if (!_enabled || _textUpdate)
            {
                return;
            }
            double val;
            if (TbMeasurmentCanBeChanged() == false || double.TryParse(_tbMeasurment1.Text, out val) == false)
            {
                return;
            }
            double full = GetBarLength();
            if (val > full)
            {
                val = full;
                SetMeasurment1(val);
            }
            SetMeasurment2(full - val);
            TbMeasurmentOnValueChanged(val);
            MeasurementChanged?.Invoke();
        }

        /// <summary>
        /// Mirrors the box 1 handler, but val is turned back into box 1's share before the
        /// callback. With a bar of 300 and 120 in box 2, box 1 becomes 180 and 180 is reported.
        /// </summary>
        private void _tbMeasurment2_TextChanged(object sender, EventArgs e)
        {
            if (!_enabled || _textUpdate)
            {
                return;
            }
            double val;
            if (TbMeasurmentCanBeChanged() == false || double.TryParse(_tbMeasurment2.Text, out val) == false)
            {
                return;
            }
            double full = GetBarLength();
            if (val > full)
            {
                val = full;
                SetMeasurment2(val);
            }
            val = full - val;
            SetMeasurment1(val);
            TbMeasurmentOnValueChanged(val);
            MeasurementChanged?.Invoke();
        }

        /// <summary>
        /// On a Tab key-up, while the boxes are enabled and not in typing-only mode, this swaps the
        /// selection and arms the reset so the next digit replaces the newly selected value.
        /// </summary>
        private void MainForm_OnProcessKeyPreview(ref Message m)
        {
            if (!_enabled)
            {
                return;
            }
            if (TbOnlyMode)
            {
                return;
            }
            const int WM_KEYUP = 0x101;

            if (m.Msg != WM_KEYUP)
            {
                return;
            }
            if ((int)m.WParam != (int)Keys.Tab)
            {
                return;
            }
            UpdateSelection(!_tbSelected1);
            _resetValue = true;
        }

        /// <summary>
        /// Set as soon as the user types into a box, directly or through KeyPress. While it is set,
        /// KeyPress and the Tab preview do nothing and keys go to the focused box itself; disabling
        /// clears it.
        /// </summary>
        public bool TbOnlyMode;

        public bool TextBoxesSelectionEnabled = true;
        /// <summary>
        /// Feeds a key typed elsewhere in the view into the selected box. The pending reset runs
        /// first; then backspace trims the last character, and a digit is appended and takes focus
        /// into the box; any other key changes nothing. Those text edits are not bracketed by
        /// _textUpdate, so the change handler recomputes the other box.
        /// </summary>
        public void KeyPress(char key)
        {
            if (!TextBoxesSelectionEnabled)
            {
                return;
            }
            if (TbOnlyMode)
            {
                return;
            }
            if (_tbSelected1)
            {
                _tbMeasurment_KeyUp(_tbMeasurment1, null);
                if (key == '\b')//Backspace
                {
                    TbOnlyMode = true;
                    if (_tbMeasurment1.Text.Length > 0)
                    {
                        _tbMeasurment1.Text = _tbMeasurment1.Text.Remove(_tbMeasurment1.Text.Length - 1);
                    }
                    return;
                }
                if (char.IsDigit(key))
                {
                    _parent.MeasurementTbEdited();
                    TbOnlyMode = true;
                    _tbMeasurment1.AppendText(key.ToString());
                    _tbMeasurment1.Focus();
                    // Puts the caret after the first character, which is the end of the text when
                    // the reset has just emptied the box.
                    _tbMeasurment1.SelectionStart = 1;
                    _tbMeasurment1.SelectionLength = 0;
                }
            }
            else if (_tbSelected2)
            {
                _tbMeasurment_KeyUp(_tbMeasurment2, null);
                if (key == '\b')//Backspace
                {
                    TbOnlyMode = true;
                    if (_tbMeasurment2.Text.Length > 0)
                    {
                        _tbMeasurment2.Text = _tbMeasurment2.Text.Remove(_tbMeasurment2.Text.Length - 1);
                    }
                    return;
                }
                if (char.IsDigit(key))
                {
                    _parent.MeasurementTbEdited();
                    TbOnlyMode = true;
                    _tbMeasurment2.AppendText(key.ToString());
                    _tbMeasurment2.Focus();
                    _tbMeasurment2.SelectionStart = 1;
                    _tbMeasurment2.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Writes the value rounded to two decimals under _textUpdate, so box 1's handler doesn't
        /// recompute box 2; for example, 100/3 is shown as 33.33.
        /// </summary>
        public void SetMeasurment1(double val)
        {
            _textUpdate = true;
            _tbMeasurment1.Text = Math.Round(val, 2).ToString();
            _textUpdate = false;
        }

        public void SetMeasurment2(double val)
        {
            _textUpdate = true;
            _tbMeasurment2.Text = Math.Round(val, 2).ToString();
            _textUpdate = false;
        }

        /// <summary>
        /// Entering box 1 starts typing-only mode, tells the parent an edit began, selects box 1
        /// and places box 2 next in tab order, so Tab moves within the pair.
        /// </summary>
        private void _tbMeasurment1_Enter(object sender, EventArgs e)
        {
            TbOnlyMode = true;
            _parent.MeasurementTbEdited();
            UpdateSelection(true);
            _tbMeasurment2.TabIndex = _tbMeasurment1.TabIndex + 1;
        }

        private void _tbMeasurment2_Enter(object sender, EventArgs e)
        {
            TbOnlyMode = true;
            _parent.MeasurementTbEdited();
            UpdateSelection(false);
            _tbMeasurment1.TabIndex = _tbMeasurment2.TabIndex + 1;
        }

        /// <summary>
        /// Returns early when the requested box is already selected; otherwise it marks that box
        /// blue and the other gray. Neither box is selected at first, so the first call always
        /// repaints.
        /// </summary>
        protected virtual void UpdateSelection(bool selectedTb1)
        {
            if (_tbSelected1 == selectedTb1 && _tbSelected2 == (selectedTb1 == false))
            {
                return;
            }
            _tbSelected1 = selectedTb1;
            _tbSelected2 = !_tbSelected1;
            if (_tbSelected1)
            {
                _tbMeasurment1.Border.BorderColor = Color.Blue;
                _tbMeasurment2.Border.BorderColor = Color.Gray;
            }
            else
            {
                _tbMeasurment1.Border.BorderColor = Color.Gray;
                _tbMeasurment2.Border.BorderColor = Color.Blue;
            }
        }
    }
}
