/*
 * A user control that lists four window block types for insertion and edits the parameters of one
 * parametric window object in the main form's 3D structure. The edited object is either assigned
 * through FullAccessWindowObject or taken by InitDialog from the first object of the structure.
 * Text boxes send values to UpdateParameters when Enter is released or focus leaves, and
 * UpdateParameters validates, writes the parameter and refreshes the main form. Parameter-change
 * events from the object come back through OnObjectChanged into UpdateDialog, which shows the
 * fields that fit a corner or a non-corner block and reloads their text from the object.
 * MainFormWindow must be set before InitDialog, UpdateParameters or a list click is used.
 */
using SolraVio.Properties;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SolraVio.Forms
{
    public partial class FullAccessWindowBlockPanel : UserControl
    {
        /// <summary>
        /// Re-entrance guard for UpdateParameters: while one update is running, any nested call,
        /// such as one raised by a refresh or a focus change, is dropped.
        /// </summary>
        private bool m_mutexModify = false;
        protected MainForm m_main;

        public MainForm MainFormWindow
        {
            get { return m_main; }
            set { m_main = value; }
        }

        /// <summary>
        /// Returns the Tag string of the first selected list item, or null when nothing is
        /// selected. The Infill Left and Infill Right items share a tag, so the tag alone does not
        /// tell them apart.
        /// </summary>
        public string Selected
        {
            get
            {
                if (lv_blocks.SelectedItems.Count > 0) return lv_blocks.SelectedItems[0].Tag.ToString();
                return null;
            }
        }

        public FullAccessWindowBlockPanel()
        {
            InitializeComponent();

            // Labels come from the "FRMW3D" translation section and replace the placeholder texts
            // set in the designer.
            H_Translate translation = new H_Translate("FRMW3D");
            Translate(translation);

            TranslationControlEvents.AddMouseTranslationEvent(this);
        }

        protected ParametricObject fullAccessWindowObject;
        public ParametricObject FullAccessWindowObject
        {
            get { return fullAccessWindowObject; }
            // Moves the ObjectParameterChanged subscription from the old object to the new one, so
            // only changes to the object now in the panel refresh the dialog. Assigning null just
            // detaches the old object.
            set
            {
                if (fullAccessWindowObject != null)
                {
                    fullAccessWindowObject.ObjectParameterChanged -= OnObjectChanged;
                }
                fullAccessWindowObject = value;
                if (fullAccessWindowObject != null)
                {
                    fullAccessWindowObject.ObjectParameterChanged += OnObjectChanged;
                }
            }
        }

        /// <summary>
        /// Each text is looked up by a numeric id. For the list items the same string is used for
        /// both the caption and the tooltip.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            cb_parameters.Text = aTranslation.Get(cb_parameters, 82);
            lb_parameters.Text = aTranslation.Get(lb_parameters, 569);
            lb_width_sash.Text = aTranslation.Get(lb_width_sash, 558);
            lb_formula.Text = aTranslation.Get(lb_formula, 560);
            lb_width_right_sash.Text = aTranslation.Get(lb_width_right_sash, 561);
            lb_width_left_sash.Text = aTranslation.Get(lb_width_left_sash, 562);

            lb_right_formula.Text = aTranslation.Get(lb_right_formula, 640);
            lb_left_formula.Text = aTranslation.Get(lb_left_formula, 641);
            lb_angle.Text = aTranslation.Get(lb_angle, 642);
            lv_blocks.Items[0].Text = aTranslation.Get(lv_blocks.Items[0], 565);
            lv_blocks.Items[0].ToolTipText = aTranslation.Get(lv_blocks.Items[0], 565);
            lv_blocks.Items[1].Text = aTranslation.Get(lv_blocks.Items[1], 564);
            lv_blocks.Items[1].ToolTipText = aTranslation.Get(lv_blocks.Items[1], 564);
            lv_blocks.Items[2].Text = aTranslation.Get(lv_blocks.Items[2], 566);
            lv_blocks.Items[2].ToolTipText = aTranslation.Get(lv_blocks.Items[2], 566);
            lv_blocks.Items[3].Text = aTranslation.Get(lv_blocks.Items[3], 567);
            lv_blocks.Items[3].ToolTipText = aTranslation.Get(lv_blocks.Items[3], 567);
        }

        /// <summary>
        /// Clears the main-form reference held by the panel.
        /// </summary>
        public void hack()
        {
            m_main = null;
        }

        /// <summary>
        /// Picks the edited object when none is assigned, wires Enter-key handlers for the text
        /// boxes, redraws the scene and fills the fields. When the structure is missing or empty
        /// and no object was assigned, it returns before any handler is attached.
        /// </summary>
        public void InitDialog()
        {
            if (FullAccessWindowObject == null)
            {
                if (m_main.Framework3D != null && m_main.Framework3D.structure != null)
                {
                    if (m_main.Framework3D.structure.Objects.Count > 0)
                    {
                        FullAccessWindowObject = m_main.Framework3D.structure.Objects[0];
                        FullAccessWindowObject.ObjectParameterChanged += OnObjectChanged;
                    }
                }
            }
            if (FullAccessWindowObject == null)
            {
                return;
            }
            // Each Enter handler parses the box text and passes it to UpdateParameters. Text that
            // does not parse as a double with the current culture is ignored, and the box keeps
            // its text.
            tb_width_sash.KeyUp +=
                 (object sender, KeyEventArgs e) =>
                 {
                     if (e.KeyValue == (char)Keys.Enter)
                     {
                         double val;
                         try
                         {
                             val = Convert.ToDouble(tb_width_sash.Text);
                         }
                         catch (Exception)
                         {
                             return;
                         }
                         UpdateParameters(ObjectParameter.W, val);
                     }
                 }
            ;

            // Formula boxes send their raw text. Whether it is accepted is decided by
            // validateFormula inside checkValidate.
            tb_formula.KeyUp +=
                 (object sender, KeyEventArgs e) =>
                 {
                     if (e.KeyValue == (char)Keys.Enter)
                     {
                         UpdateParameters(ObjectParameter.TOTAL_WIDTH, tb_formula.Text);
                     }
                 }
            ;

            // Handlers for the angle and the left/right fields are attached only when the object
            // is a corner block at the time InitDialog runs. These are the only fields
            // UpdateDialog shows for corners.
            if (FullAccessWindowObject is FullAccessWindowCorner)
            {
                tb_angle.KeyUp +=
                     (object sender, KeyEventArgs e) =>
                     {
                         if (e.KeyValue == (char)Keys.Enter)
                         {
                             // A trailing degree sign is removed before parsing. For example,
                             // "45°" becomes "45" and is sent as ALPHA 45.0.
                             String str = tb_angle.Text;
                             if (tb_angle.Text.EndsWith("°"))
                             {
                                 str = tb_angle.Text.Remove(tb_angle.Text.Length - 1);
                             }
                             double val;
                             try
                             {
                                 val = Convert.ToDouble(str);
                             }
                             catch (Exception)
                             {
                                 return;
                             }
                             UpdateParameters(ObjectParameter.ALPHA, val);
                         }
                     }
                ;

                tb_left_formula.KeyUp +=
                     (object sender, KeyEventArgs e) =>
                     {
                         if (e.KeyValue == (char)Keys.Enter)
                         {
                             UpdateParameters(ObjectParameter.LEFT_TOTAL_WIDTH, tb_left_formula.Text);
                         }
                     }
                ;

                tb_right_formula.KeyUp +=
                     (object sender, KeyEventArgs e) =>
                     {
                         if (e.KeyValue == (char)Keys.Enter)
                         {
                             UpdateParameters(ObjectParameter.RIGHT_TOTAL_WIDTH, tb_right_formula.Text);
                         }
                     }
                ;
                tb_width_left_sash.KeyUp +=
                     (object sender, KeyEventArgs e) =>
                     {
                         if (e.KeyValue == (char)Keys.Enter)
                         {
                             double val;
                             try
                             {
                                 val = Convert.ToDouble(tb_width_left_sash.Text);
                             }
                             catch (Exception)
                             {
                                 return;
                             }
                             UpdateParameters(ObjectParameter.LEFT_W, val);
                         }
                     }
                ;

                tb_width_right_sash.KeyUp +=
                     (object sender, KeyEventArgs e) =>
                     {
                         if (e.KeyValue == (char)Keys.Enter)
                         {
                             double val;
                             try
                             {
                                 val = Convert.ToDouble(tb_width_right_sash.Text);
                             }
                             catch (Exception)
                             {
                                 return;
                             }
                             UpdateParameters(ObjectParameter.RIGHT_W, val);
                         }
                     }
                ;
            }

            // The scene objects are invalidated before Update so the redraw rebuilds them from the
            // current parameters.
            m_main.Scene.SceneUpdater.InvalidateObjects();
            m_main.Scene.Update();

            UpdateDialog();
        }

        /// <summary>
        /// Returns true when the value may be written. Widths must lie within the object's own
        /// min/max for that parameter, and a width value that is not a double skips the range
        /// check. Angles must have an absolute value above 10: 10 and -8 are refused, 10.5 and -15
        /// pass. Formulas go to validateFormula. Any other parameter is refused.
        /// </summary>
        private bool checkValidate(ParametricObject obj, ObjectParameter parameter, object value)
        {
            switch (parameter)
            {
                case ObjectParameter.W:
                case ObjectParameter.LEFT_W:
                case ObjectParameter.RIGHT_W:
                    if (value is double)
                    {
                        double val = (double)value;
                        if (val < (double)obj.GetMinValue(parameter) || val > (double)obj.GetMaxValue(parameter))
                        {
                            H_Translate translation = new H_Translate("FRMW3D");
                            String txt = translation.Get(568, "__The value is too small or too big!");
                            String title = translation.Get(578, "__Dimensions modification");
                            MessageBox.Show(txt, title,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    break;

                case ObjectParameter.ALPHA:
                    // The cast assumes the value is a double, which holds for both angle paths in
                    // this class.
                    if (Math.Abs((double)value) <= 10)
                    {
                        H_Translate translation = new H_Translate("FRMW3D");
                        String txt = translation.Get(568, "__the formula syntax is not correct!");
                        String title = translation.Get(577, "__Angle modification");
                        MessageBox.Show(txt, title,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;

                case ObjectParameter.TOTAL_WIDTH:
                case ObjectParameter.LEFT_TOTAL_WIDTH:
                case ObjectParameter.RIGHT_TOTAL_WIDTH:
                    return validateFormula((String)value);

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Splits the formula on + - * / and checks each trimmed piece. A piece starting with a
        /// digit must parse as a float, and any other piece must be an identifier of a letter
        /// followed by letters, digits or underscores. For example, "W+2*LW" gives "W", "2", "LW"
        /// and passes, while "2W+1" fails because "2W" is not a number. An empty formula, or an
        /// empty piece as in "W+" or "-3", is refused without a message.
        /// </summary>
        private bool validateFormula(String text)
        {
            if (text == "") return false;
            H_Translate translation = new H_Translate("FRMW3D");
            String txt = translation.Get(576, "__the formula syntax is not correct!");
            String title = translation.Get(575, "__Formula modification");
            var values = text.Split('+', '-', '*', '/');

            foreach (string value1 in values)
            {
                var value = value1.Trim(' ');
                if (value == "") return false;
                if (Char.IsDigit(value[0]))
                {
                    float result = 0;
                    if (!float.TryParse(value, out result))
                    {
                        MessageBox.Show(txt, title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // On a syntax error the dialog is reloaded, so the box shows the object's
                        // current value again in place of the rejected text.
                        UpdateDialog();
                        return false;
                    }
                }
                else
                {
                    var pattern = @"^[A-Za-z][A-Za-z0-9_]*$";
                    var regex = new Regex(pattern, RegexOptions.IgnoreCase);

                    if (!regex.IsMatch(value))
                    {
                        MessageBox.Show(txt, title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateDialog();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Called by the edited object whenever one of its parameters changes.
        /// </summary>
        private void OnObjectChanged(ParametricObject block)
        {
            UpdateDialog();
        }

        /// <summary>
        /// Corner blocks show left/right widths, left/right total formulas and the angle. Every
        /// other block shows the single width and total-width formula. The fields on screen are
        /// then filled from the object's current parameters.
        /// </summary>
        public void UpdateDialog()
        {
            if (FullAccessWindowObject is FullAccessWindowCorner)
            {
                tb_width_sash.Hide();
                tb_formula.Hide();
                lb_width_sash.Hide();
                lb_formula.Hide();

                lb_width_left_sash.Show();
                lb_width_right_sash.Show();
                tb_width_left_sash.Show();
                tb_width_right_sash.Show();

                tb_width_left_sash.Text = FullAccessWindowObject.GetParameter(ObjectParameter.LEFT_W).ToString();
                tb_width_right_sash.Text = FullAccessWindowObject.GetParameter(ObjectParameter.RIGHT_W).ToString();

                lb_left_formula.Show();
                lb_right_formula.Show();
                tb_left_formula.Show();
                tb_right_formula.Show();
                tb_left_formula.Text = FullAccessWindowObject.GetParameter(ObjectParameter.LEFT_TOTAL_WIDTH).ToString();
                tb_right_formula.Text = FullAccessWindowObject.GetParameter(ObjectParameter.RIGHT_TOTAL_WIDTH).ToString();

                tb_angle.Show();
                lb_angle.Show();
                // The degree sign is appended here, so the TextChanged handler does not add a
                // second one.
                tb_angle.Text = FullAccessWindowObject.GetParameter(ObjectParameter.ALPHA).ToString() + "°";
            }
            else
            {
                lb_width_left_sash.Hide();
                lb_width_right_sash.Hide();
                tb_width_left_sash.Hide();
                tb_width_right_sash.Hide();

                lb_left_formula.Hide();
                lb_right_formula.Hide();
                tb_left_formula.Hide();
                tb_right_formula.Hide();

                tb_angle.Hide();
                lb_angle.Hide();

                tb_width_sash.Show();
                tb_formula.Show();
                lb_width_sash.Show();
                lb_formula.Show();

                tb_formula.Text = FullAccessWindowObject.GetParameter(ObjectParameter.TOTAL_WIDTH).ToString();
                tb_width_sash.Text = FullAccessWindowObject.GetParameter(ObjectParameter.W).ToString();
            }
            // Ends by resuming layout on the parameter panel and on the control.
            cb_parameters.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Applies the value only to the structure object that is the same reference as the edited
        /// object. If that object is not in the structure, nothing is written and nothing is
        /// refreshed. The main form is refreshed and the dialog reloaded only after a successful
        /// write.
        /// </summary>
        public void UpdateParameters(ObjectParameter parameter, object value)
        {
            if (!m_mutexModify)
            {
                // The flag is set before SetParameter because writing a parameter raises
                // ObjectParameterChanged, which reloads the text boxes while this update is still
                // in progress.
                m_mutexModify = true;
                bool b_updated = false;
                foreach (var obj in m_main.Framework3D.Structure.Objects)
                {
                    if (obj == FullAccessWindowObject)
                    {
                        if (checkValidate(obj, parameter, value))
                        {
                            obj.SetParameter(parameter, value);
                            b_updated = true;
                        }
                    }
                }

                if (b_updated)
                {
                    m_main.UpdateAllForFullAccess();
                    UpdateDialog();
                }

                m_mutexModify = false;
            }
        }

        /// <summary>
        /// Asks the main form to add the block named by the clicked item's tag. The flag is true
        /// only for the first item, Infill Left, which is what separates it from Infill Right,
        /// since both share the "FullAccessWindowMain" tag.
        /// </summary>
        private void lv_blocks_MouseClick(object sender, MouseEventArgs e)
        {
            m_main.AddFullAccessWindowd(Selected, lv_blocks.SelectedItems[0].Index == 0);
        }

        /// <summary>
        /// Leaving the box submits the same way as Enter, so a formula is also validated and
        /// applied when focus moves elsewhere.
        /// </summary>
        private void tb_formula_Leave(object sender, EventArgs e)
        {
            UpdateParameters(ObjectParameter.TOTAL_WIDTH, tb_formula.Text);
        }

        /// <summary>
        /// When one of the parameter boxes has focus, Ctrl+A/X/C/V are handled on that box.
        /// Returning true stops the key from reaching the host's own command handling. All other
        /// keys, and all keys when no parameter box has focus, go to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (tb_width_sash.Focused)
            {
                if (ProcessTextBox(tb_width_sash, keyData)) return true;
            }
            else if (tb_width_left_sash.Focused)
            {
                if (ProcessTextBox(tb_width_left_sash, keyData)) return true;
            }
            else if (tb_width_right_sash.Focused)
            {
                if (ProcessTextBox(tb_width_right_sash, keyData)) return true;
            }
            else if (tb_formula.Focused)
            {
                if (ProcessTextBox(tb_formula, keyData)) return true;
            }
            else if (tb_left_formula.Focused)
            {
                if (ProcessTextBox(tb_left_formula, keyData)) return true;
            }
            else if (tb_right_formula.Focused)
            {
                if (ProcessTextBox(tb_right_formula, keyData)) return true;
            }
            else if (tb_angle.Focused)
            {
                if (ProcessTextBox(tb_angle, keyData)) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns true only for Ctrl+A, Ctrl+X, Ctrl+C or Ctrl+V, and only while Control is
        /// actually held, checked through both ModifierKeys and the exact key combination.
        /// Ctrl+Shift+C, for example, does not match and is passed on.
        /// </summary>
        protected bool ProcessTextBox(TextBox textBox, Keys keyData)
        {
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                if (keyData == (Keys.A | Keys.Control))
                {
                    textBox.SelectAll();
                    return true;
                }
                if (keyData == (Keys.X | Keys.Control))
                {
                    textBox.Cut();
                    return true;
                }
                if (keyData == (Keys.C | Keys.Control))
                {
                    textBox.Copy();
                    return true;
                }
                if (keyData == (Keys.V | Keys.Control))
                {
                    textBox.Paste();
                    return true;
                }
            }

            return false;
        }

        private void tb_left_formula_Leave(object sender, EventArgs e)
        {
            UpdateParameters(ObjectParameter.LEFT_TOTAL_WIDTH, tb_left_formula.Text);
        }

        private void tb_right_formula_Leave(object sender, EventArgs e)
        {
            UpdateParameters(ObjectParameter.RIGHT_TOTAL_WIDTH, tb_right_formula.Text);
        }

        /// <summary>
        /// Parses the angle as the Enter handler does. If only "°" remains, the empty string fails
        /// to parse and nothing is sent.
        /// </summary>
        private void tb_angle_Leave(object sender, EventArgs e)
        {
            String str = tb_angle.Text;
            if (tb_angle.Text.EndsWith("°"))
            {
                str = tb_angle.Text.Remove(tb_angle.Text.Length - 1);
            }
            double val;
            try
            {
                val = Convert.ToDouble(str);
            }
            catch (Exception)
            {
                return;
            }
            UpdateParameters(ObjectParameter.ALPHA, val);
        }

        /// <summary>
        /// Keeps a trailing degree sign in the angle box. Setting Text here raises TextChanged
        /// again, but the new text already ends with "°", so the handler stops after one round.
        /// Clearing the box leaves just "°".
        /// </summary>
        private void tb_angle_TextChanged(object sender, EventArgs e)
        {
            if (!tb_angle.Text.EndsWith("°"))
            {
                tb_angle.Text += "°";
            }
        }

        /// <summary>
        /// Width fields submit on leave as well as on Enter. Text that fails to parse is ignored,
        /// and the box keeps what the user typed.
        /// </summary>
        private void tb_width_right_sash_Leave(object sender, EventArgs e)
        {
            double val;
            try
            {
                val = Convert.ToDouble(tb_width_right_sash.Text);
            }
            catch (Exception)
            {
                return;
            }
            UpdateParameters(ObjectParameter.RIGHT_W, val);
        }

        private void tb_width_left_sash_Leave(object sender, EventArgs e)
        {
            double val;
            try
            {
                val = Convert.ToDouble(tb_width_left_sash.Text);
            }
            catch (Exception)
            {
                return;
            }
            UpdateParameters(ObjectParameter.LEFT_W, val);
        }

        private void tb_width_sash_Leave(object sender, EventArgs e)
        {
            double val;
            try
            {
                val = Convert.ToDouble(tb_width_sash.Text);
            }
            catch (Exception)
            {
                return;
            }
            UpdateParameters(ObjectParameter.W, val);
        }
    }
}
