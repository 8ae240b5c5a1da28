/*
 * Draws one measurement in the scene and manages an editable length textbox with OK and Cancel
 * picture buttons placed over a view control. The constructor builds all these controls hidden.
 * AttachTextboxToControl parents them, and AttachScene supplies the camera that Refresh needs to
 * place them on screen. Each Refresh throws away the previous graph child and builds a new one: in
 * edit mode a line with arrowhead billboards plus a textbox at the projected midpoint, otherwise a
 * plain Dimension object. Dispose detaches the controls and the event handlers.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using GlmSharp;
using HComp.Test;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Presentation.StaticConstruction.View3d.Tool;

namespace Presentation.StaticConstruction.View3d{
    /// <summary>
    /// Acts as a scene graph node itself, and each Refresh swaps its single child _measurement.
    /// </summary>
    public class StaticMeasurmentDimension : StaticGraphElement, IDisposable{
        public int ID{ get; private set; }

        public virtual TextBoxX TextBox{ get{ return _textbox; } }

        public virtual Control ButtonOK{ get{ return _btnOK; } }

        public virtual Control ButtonCancel{ get{ return _btnCancel; } }

        /// <summary>
        /// When false, Refresh removes the drawing and hides every control.
        /// </summary>
        public bool Show = true;

        /*Privat*/
        private Scene _scene;
        private StaticGraphElement _measurement;
        private TextBoxX _textbox;
        private Control _control;
        private PictureBox _btnOK;
        private PictureBox _btnCancel;
        private Panel _btnOKContainer;
        private Panel _btnCancelContainer;
        /// <summary>
        /// _duringRefresh blocks a re-entrant Refresh, _textChanged blocks the handler when it
        /// rewrites Text, and _beamDirReverse flips the begin arrowhead.
        /// </summary>
        private bool _duringRefresh, _textChanged, _beamDirReverse;

        public StaticMeasurmentDimension(int MeasurmentID, bool beamDirReverse = false){
            ID = MeasurmentID;
            _beamDirReverse = beamDirReverse;
            _textbox = new TextBoxX();
            _textbox.Border.BorderColor = System.Drawing.Color.Blue;
            _textbox.Border.Border = DevComponents.DotNetBar.eStyleBorderType.Solid;
            _textbox.BorderStyle = BorderStyle.Fixed3D;
            _textbox.Border.BorderWidth = 1;
            _textbox.Border.PaddingLeft = 1;
            _textbox.Border.PaddingTop = 1;
            _textbox.Width = 50;
            _textbox.Hide();
            _textbox.TextChanged += _textbox_TextChanged;
            _textbox.KeyPress += _textbox_KeyPress;
            _btnOK = new PictureBox();
            _btnOK.Image = StaticConstruction.Properties.Resources.icons8_Approval_16;
            _btnOK.BackColor = System.Drawing.Color.White;
            _btnOK.BackgroundImageLayout = ImageLayout.Zoom;
            _btnOK.Height = 16;
            // A 15x16 image at (1,1) inside a 17x18 gray panel leaves a thin gray frame around
            // each button.
            _btnOK.Width = 15;
            _btnOK.Location = new System.Drawing.Point(1, 1);
            _btnOK.Hide();
            _btnCancel = new PictureBox();
            _btnCancel.Image = StaticConstruction.Properties.Resources.icons8_Cancel_16;
            _btnCancel.BackColor = System.Drawing.Color.White;
            _btnCancel.BackgroundImageLayout = ImageLayout.Zoom;
            _btnCancel.Height = 16;
            _btnCancel.Width = 15;
            _btnCancel.Location = new System.Drawing.Point(1, 1);
            _btnCancel.Hide();
            _btnOKContainer = new Panel();
            _btnOKContainer.BackColor = System.Drawing.Color.Gray;
            _btnOKContainer.Size = new System.Drawing.Size(17, 18);
            _btnOKContainer.Controls.Add(_btnOK);
            _btnOKContainer.Hide();
            _btnCancelContainer = new Panel();
            _btnCancelContainer.BackColor = System.Drawing.Color.Gray;
            _btnCancelContainer.Size = new System.Drawing.Size(17, 18);
            _btnCancelContainer.Controls.Add(_btnCancel);
            _btnCancelContainer.Hide();
        }

        private void _textbox_TextChanged(object sender, EventArgs e){
            //Prevent infinite loop
            if (_textChanged) return;
            _textChanged = true;
            // Clearing the box writes "0", so the text is never empty. That assignment raises
            // TextChanged again, and the flag makes the nested call return.
            if(_textbox.Text.Length == 0) _textbox.Text = "0";
            _textChanged = false;
        }

        private void _textbox_KeyPress(object sender, KeyPressEventArgs e){
            // Process except Number
            if (!Char.IsDigit(e.KeyChar)){
                // Only digits, Backspace and character 127 get through. Every other typed key,
                // including decimal separators and minus, is marked Handled and dropped, so typing
                // yields whole non-negative numbers.
                switch (e.KeyChar){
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
        /// Moves the textbox and both button panels from any earlier parent onto control, which
        /// must not be null.
        /// </summary>
        public void AttachTextboxToControl(Control control){
            //Remove from old control if needed
            if (_control != null){
                _control.Controls.Remove(_textbox);
                _control.Controls.Remove(_btnOKContainer);
                _control.Controls.Remove(_btnCancelContainer);
            }
            _control = control;
            _control.Controls.Add(_textbox);
            _control.Controls.Add(_btnOKContainer);
            _control.Controls.Add(_btnCancelContainer);
        }

        public void AttachScene(Scene scene){
            _scene = scene;
        }

        /// <summary>
        /// Nulls the textbox and buttons after detaching them, so the check on _textbox turns a
        /// second call into a no-op.
        /// </summary>
        public void Dispose(){
            if (_textbox != null){
                if (_control != null){
                    _control.Controls.Remove(_textbox);
                    _control.Controls.Remove(_btnOKContainer);
                    _control.Controls.Remove(_btnCancelContainer);
                    _control = null;
                }
                _textbox.TextChanged -= _textbox_TextChanged;
                _textbox.KeyPress -= _textbox_KeyPress;
                _textbox = null;
                _btnOK = null;
                _btnCancel = null;
            }
        }

        public void Refresh(Vect3 begin, Vect3 end, bool textboxes = false, bool buttons = false){
            if (_duringRefresh) return;
            _duringRefresh = true;
            // The previous drawing is removed first, so the element never holds more than one
            // measurement child.
            if (_measurement != null) Remove(_measurement);
            if (!Show){
                _measurement = null;
                _textbox.Hide();
                _btnOK.Hide();
                _btnCancel.Hide();
                _btnOKContainer.Hide();
                _btnCancelContainer.Hide();
                _duringRefresh = false;
                return;
            }
            _measurement = new StaticGraphElement();
            vec3 vBegin = SConv.Vect(begin);
            vec3 vEnd = SConv.Vect(end);
            // Edit mode needs both the textbox and a scene, because the camera places the textbox.
            // Without either one, Refresh falls back to the Dimension branch.
            if (textboxes && _textbox != null && _scene != null){
                vec3 vDir = (vBegin - vEnd).Normalized;
                _measurement.Add(new Line(vBegin, vEnd));
                Billboard beginBoard;
                // The begin billboard faces along vBegin minus vEnd, negated when _beamDirReverse
                // is set. The end billboard always faces the opposite way.
                if (_beamDirReverse){
                    beginBoard = new Billboard(-vDir, vBegin);
                }
                else beginBoard = new Billboard(vDir, vBegin);
                beginBoard.AlwaysUpward = false;
                _measurement.Add(beginBoard);
                RelativeScale beginScale = new RelativeScale(0.00013f, 100f, 22000f);
                beginBoard.Children.Add(beginScale);
                // These four lines draw a triangle with its tip at the billboard origin, plus a
                // centre stroke. The end arrow repeats the shape with x mirrored.
                beginScale.Children.Add(new Line(new vec3(0, 0, 0), new vec3(200, 0, 100))); //40cm lines set to 20cm
                beginScale.Children.Add(new Line(new vec3(0, 0, 0), new vec3(200, 0, -100))); //40cm lines set to 20cm
                beginScale.Children.Add(new Line(new vec3(200, 0, -100), new vec3(200, 0, 100))); //40cm lines set to 20cm
                beginScale.Children.Add(new Line(new vec3(0, 0, 0), new vec3(200, 0, 0))); //40cm lines set to 20cm

                Billboard endBoard = new Billboard(-vDir, vEnd);
                endBoard.AlwaysUpward = false;
                _measurement.Add(endBoard);
                RelativeScale endScale = new RelativeScale(0.00013f, 100f, 22000f);
                endBoard.Children.Add(endScale);
                endScale.Children.Add(new Line(new vec3(0, 0, 0), new vec3(-200, 0, 100))); //40cm lines set to 20cm
                endScale.Children.Add(new Line(new vec3(0, 0, 0), new vec3(-200, 0, -100))); //40cm lines set to 20cm
                endScale.Children.Add(new Line(new vec3(-200, 0, -100), new vec3(-200, 0, 100))); //40cm lines set to 20cm
                endScale.Children.Add(new Line(new vec3(0, 0, 0), new vec3(-200, 0, 0))); //40cm lines set to 20cm

                double textPos = (begin - end).Length/2;
                Vect3 pointOnLine;
                // For a zero-length measurement, begin is used directly instead of asking
                // GetPointOnLine for a point on a degenerate line.
                if (textPos == 0){
                    pointOnLine = begin;
                }
                else{
                    pointOnLine = ViewTool.GetPointOnLine(begin, end, textPos);
                }
                Vect2 point = ViewTool.GetPositionOnScreen(pointOnLine, _control, _scene.Camera);
                // Centres the textbox on the projected midpoint: a point at (300,200) with a box
                // 50 wide and 20 high gives location (275,190).
                _textbox.Location = new System.Drawing.Point((int)(point.x - _textbox.Width / 2.0), (int)(point.y - _textbox.Height / 2.0));
                _textbox.Show();
                _textbox.BringToFront();
                if (buttons){
                    // OK sits 1 pixel right of the textbox. Cancel at +19 follows the
                    // 17-pixel-wide OK panel with a 1-pixel gap.
                    _btnOKContainer.Location = new System.Drawing.Point(_textbox.Location.X + _textbox.Width + 1, _textbox.Location.Y);
                    _btnCancelContainer.Location = new System.Drawing.Point(_textbox.Location.X + _textbox.Width + 19, _textbox.Location.Y);
                    _btnOKContainer.Show();
                    _btnOKContainer.BringToFront();
                    _btnOK.Show();
                    _btnOK.BringToFront();
                    _btnCancelContainer.Show();
                    _btnCancelContainer.BringToFront();
                    _btnCancel.Show();
                    _btnCancel.BringToFront();
                }
            }
            else{
                Dimension dim = new Dimension((dvec3)vBegin, (dvec3)vEnd);
                // data points the Dimension back to this object.
                dim.data = this;
                _measurement.Add(dim);
                _textbox.Hide();
                _btnOKContainer.Hide();
                _btnCancelContainer.Hide();
            }
            Add(_measurement);
            // Priority 2 is applied to the whole new subtree after it is added, and only that
            // element is invalidated, when a scene is attached.
            _measurement.RecursiveDisplayPriority(2);
            if (_scene != null) _scene.Invalidate(_measurement);
            _duringRefresh = false;
        }
    }
}
