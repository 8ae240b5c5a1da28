/*
 * A borderless popup where the user types a length and picks a direction, either with arrow-shaped
 * radio buttons or with the arrow keys. The constructor shows either the left/right pair or the
 * up/down pair, depending on the direction it is given. Each edit of the text box re-parses the
 * length and swaps the arrow images when the length is below dimSize. It also enables each pair
 * only when the length lies inside that pair's range, and sends PreviewRequested for the checked
 * buttons. Hovering a button also previews. Clicking, or pressing an arrow key or Return, stores
 * Orientation and sets DialogResult to OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;

namespace SolraVio.Forms.Tools
{
    public class EdgeMovementForm : SolraVio.Forms.Dimensions.AbstractDimensionForm
    {
        /// <summary>
        /// Called with the typed value and an orientation, both from UpdateLabels and on hover, so
        /// it must be assigned before the length is edited to an in-range value or a button is
        /// hovered.
        /// </summary>
        public Action<double, LockDimension.EOrientation> PreviewRequested;

        /// <summary>
        /// Both ranges are exclusive: the right and up buttons are enabled only when MinValueRight
        /// &lt; length &lt; MaxValueRight, and the left and down buttons use the left pair the same
        /// way.
        /// </summary>
        public double MaxValueRight { get; set; }

        public double MinValueRight { get; set; }

        public double MaxValueLeft { get; set; }

        public double MinValueLeft { get; set; }

        /// <summary>
        /// Min threshold for the vertex movement
        /// </summary>
        public double MinThreshold { get; set; }

        /// <summary>
        /// Set only by ValidateButton, so it is meaningful once DialogResult is OK.
        /// </summary>
        public LockDimension.EOrientation Orientation { get; private set; }

        public EdgeMovementForm(SolraVio.Tools.Direction dir)
        {
            // Read once below to seed both minimum values, so changing MinThreshold after
            // construction does not change MinValueRight or MinValueLeft.
            MinThreshold = 0.4;

            InitializeComponent();
            this.SuspendLayout();

            // Only one pair is shown: Horizontal shows left/right with left checked, and any other
            // direction shows up/down with up checked.
            if (dir == SolraVio.Tools.Direction.Horizontal)
            {
                btn_down.Visible = false;
                btn_up.Visible = false;
                btn_left.Visible = true;
                btn_right.Visible = true;
                btn_left.Checked = true;
            }
            else
            {
                btn_down.Visible = true;
                btn_up.Visible = true;
                btn_left.Visible = false;
                btn_right.Visible = false;
                btn_up.Checked = true;
            }

            MinValueRight = MinThreshold;
            // float.MaxValue widened to double acts as an open upper bound, so by default only the
            // 0.4 minimum limits the length.
            MaxValueRight = float.MaxValue;
            MinValueLeft = MinThreshold;
            MaxValueLeft = float.MaxValue;
            this.ResumeLayout();

            H_Translate translate = new H_Translate("FRMW3D");
            Translate(translate);
        }

        private void Translate(H_Translate aTranslation)
        {
            toolTip1.SetToolTip(btn_up, aTranslation.Get(532, "__Shortcut: up arrow key"));
            toolTip1.SetToolTip(btn_left, aTranslation.Get(533, "__Shortcut: left arrow key"));
            toolTip1.SetToolTip(btn_down, aTranslation.Get(534, "__Shortcut: down arrow key"));
            toolTip1.SetToolTip(btn_right, aTranslation.Get(535, "__Shortcut: right arrow key"));
        }

        /// <summary>
        /// Resets dimSize to 0 and writes "0" into the box, selected so the first keystroke
        /// replaces it. Setting Text raises TextChanged, so UpdateLabels runs here. With the
        /// default minimum of 0.4, 0 falls outside both ranges, so every button is disabled and no
        /// preview is sent.
        /// </summary>
        private void ConstraintBlockDimensionForm_Load(object sender, System.EventArgs e)
        {
            dimSize = 0;

            string v = dimSize.ToString();
            tb_dimension.Text = v;
            tb_dimension.Select(0, v.Length);

            labelUnit.Text = "mm";
        }

        protected override void UpdateLabels()
        {
            try
            {
                // Text that does not parse, including an empty box, throws, and the catch then
                // disables all four buttons.
                float length = float.Parse(tb_dimension.Text);

                // Below dimSize each visible pair shows swapped images. For example, with dimSize
                // 0, typing -5 shows the right arrow on btn_left; since -5 is below 0.4, that
                // button is also disabled.
                if (length >= dimSize)
                {
                    if (btn_right.Visible || btn_left.Visible)
                    {
                        btn_right.Image = Properties.Resources.right;
                        btn_left.Image = Properties.Resources.left;
                    }
                    else
                    {
                        btn_up.Image = Properties.Resources.up;
                        btn_down.Image = Properties.Resources.down;
                    }
                }
                else
                {
                    if (btn_right.Visible || btn_left.Visible)
                    {
                        btn_right.Image = Properties.Resources.left;
                        btn_left.Image = Properties.Resources.right;
                    }
                    else
                    {
                        btn_up.Image = Properties.Resources.down;
                        btn_down.Image = Properties.Resources.up;
                    }
                }

                // The left range governs btn_left and btn_down, and the right range governs
                // btn_right and btn_up. Assigning Visible to Enabled and Checked keeps the hidden
                // pair disabled and unchecked.
                if (length > MinValueLeft && length < MaxValueLeft)
                {
                    btn_left.Enabled = btn_left.Visible;
                    btn_left.Checked = btn_left.Visible;
                    btn_down.Enabled = btn_down.Visible;
                    btn_down.Checked = btn_down.Visible;
                }
                else
                {
                    btn_left.Enabled = false;
                    btn_left.Checked = false;
                    btn_down.Enabled = false;
                    btn_down.Checked = false;
                }

                if (length > MinValueRight && length < MaxValueRight)
                {
                    btn_right.Enabled = btn_right.Visible;
                    btn_right.Checked = btn_right.Visible;
                    btn_up.Enabled = btn_up.Visible;
                    btn_up.Checked = btn_up.Visible;
                }
                else
                {
                    btn_right.Enabled = false;
                    btn_right.Checked = false;
                    btn_up.Enabled = false;
                    btn_up.Checked = false;
                }

                // A preview is sent only if some button is enabled. Right is tested before left
                // and up before down, so when both of a pair are checked, the right or up
                // direction is previewed.
                if (btn_left.Enabled || btn_right.Enabled || btn_down.Enabled || btn_up.Enabled)
                {
                    // Recalculates Ideal_Length
                    Value = length;

                    // Applies length only on checked button
                    if (btn_right.Checked)
                        PreviewRequested((double) Value, LockDimension.EOrientation.Right);
                    else if (btn_left.Checked)
                        PreviewRequested((double) Value, LockDimension.EOrientation.Left);

                    // A separate if from the left/right test, so a vertical preview can follow a
                    // horizontal one in the same call.
                    if (btn_up.Checked)
                        PreviewRequested((double) Value, LockDimension.EOrientation.Up);
                    else if (btn_down.Checked)
                        PreviewRequested((double) Value, LockDimension.EOrientation.Down);
                }
            }
            catch (Exception)
            {
                EnableAllButtons(false);
            }
        }

        /// <summary>
        /// Defaults to enabling, but the only call here passes false.
        /// </summary>
        private void EnableAllButtons(bool enabled = true)
        {
            btn_down.Enabled = enabled;
            btn_up.Enabled = enabled;
            btn_left.Enabled = enabled;
            btn_right.Enabled = enabled;
        }

        private void tb_dimension_TextChanged(object sender, System.EventArgs e)
        {
            UpdateLabels();
        }

        /// <summary>
        /// An arrow key validates only when its button is both enabled and visible, and it also
        /// sets keyEnter. The base handler still runs in every case. The key counts as handled if
        /// either the base handler handled it or a button was validated.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool validate = false;

            switch (keyData)
            {
                case Keys.Up:

                    if (btn_up.Enabled && btn_up.Visible)
                    {
                        validate = ValidateButton(LockDimension.EOrientation.Up);
                        keyEnter = true;
                    }

                    break;

                case Keys.Left:

                    if (btn_left.Enabled && btn_left.Visible)
                    {
                        validate = ValidateButton(LockDimension.EOrientation.Left);
                        keyEnter = true;
                    }

                    break;

                case Keys.Down:

                    if (btn_down.Enabled && btn_down.Visible)
                    {
                        validate = ValidateButton(LockDimension.EOrientation.Down);
                        keyEnter = true;
                    }

                    break;

                case Keys.Right:

                    if (btn_right.Enabled && btn_right.Visible)
                    {
                        validate = ValidateButton(LockDimension.EOrientation.Right);
                        keyEnter = true;
                    }

                    break;

                case Keys.Return:
                    // Return validates with the checked button, if enabled; its Tag holds the
                    // orientation.
                    RadioButton selectedRadioButton = flowLayoutPanel1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked && r.Enabled);
                    {
                        if (selectedRadioButton != null)
                        {
                            validate = ValidateButton((LockDimension.EOrientation)selectedRadioButton.Tag);
                            keyEnter = true;
                        }
                    }
                    break;
            }

            bool ret = base.ProcessCmdKey(ref msg, keyData);
            
            return validate || ret;
        }

        /// <summary>
        /// Always returns true, so ProcessCmdKey reports a validated key as handled.
        /// </summary>
        private bool ValidateButton(LockDimension.EOrientation direction)
        {
            Orientation = direction;
            DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// The Tag of each radio button holds its orientation, as assigned in InitializeComponent.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            ValidateButton((LockDimension.EOrientation) ((RadioButton) sender).Tag);
        }

        /// <summary>
        /// Previews the current Value in the hovered button's direction and sets keyEnter.
        /// MouseLeave clears keyEnter again.
        /// </summary>
        private void btn_MouseEnter(object sender, System.EventArgs e)
        {
            var orientation = (LockDimension.EOrientation) ((RadioButton) sender).Tag;
            PreviewRequested((double) Value, orientation);
            keyEnter = true;
        }

        private void btn_MouseLeave(object sender, System.EventArgs e)
        {
            keyEnter = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each radio button is a flat button whose Tag is its orientation, and all four share the
        /// Click, MouseEnter and MouseLeave handlers. The text box's TextChanged drives
        /// UpdateLabels, and Load runs ConstraintBlockDimensionForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_up = new System.Windows.Forms.RadioButton();
            this.btn_left = new System.Windows.Forms.RadioButton();
            this.tb_dimension = new System.Windows.Forms.TextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.btn_down = new System.Windows.Forms.RadioButton();
            this.btn_right = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.btn_up);
            this.flowLayoutPanel1.Controls.Add(this.btn_left);
            this.flowLayoutPanel1.Controls.Add(this.tb_dimension);
            this.flowLayoutPanel1.Controls.Add(this.labelUnit);
            this.flowLayoutPanel1.Controls.Add(this.btn_down);
            this.flowLayoutPanel1.Controls.Add(this.btn_right);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(223, 34);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btn_up
            // 
            this.btn_up.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_up.CausesValidation = false;
            this.btn_up.FlatAppearance.BorderSize = 0;
            this.btn_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_up.Image = global::SolraVio.Properties.Resources.up;
            this.btn_up.Location = new System.Drawing.Point(3, 3);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(25, 25);
            this.btn_up.TabIndex = 2;
            this.btn_up.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Up;
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_Click);
            this.btn_up.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_up.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_left
            // 
            this.btn_left.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_left.CausesValidation = false;
            this.btn_left.FlatAppearance.BorderSize = 0;
            this.btn_left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_left.Image = global::SolraVio.Properties.Resources.left;
            this.btn_left.Location = new System.Drawing.Point(34, 3);
            this.btn_left.Name = "btn_left";
            this.btn_left.Size = new System.Drawing.Size(25, 25);
            this.btn_left.TabIndex = 3;
            this.btn_left.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.btn_left.UseVisualStyleBackColor = true;
            this.btn_left.Click += new System.EventHandler(this.btn_Click);
            this.btn_left.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_left.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // tb_dimension
            // 
            this.tb_dimension.Location = new System.Drawing.Point(65, 4);
            this.tb_dimension.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.tb_dimension.Name = "tb_dimension";
            this.tb_dimension.Size = new System.Drawing.Size(50, 20);
            this.tb_dimension.TabIndex = 1;
            this.tb_dimension.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_dimension.TextChanged += new System.EventHandler(this.tb_dimension_TextChanged);
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUnit.Location = new System.Drawing.Point(121, 0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(32, 31);
            this.labelUnit.TabIndex = 11;
            this.labelUnit.Text = "_Unit";
            this.labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_down
            // 
            this.btn_down.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_down.CausesValidation = false;
            this.btn_down.FlatAppearance.BorderSize = 0;
            this.btn_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_down.Image = global::SolraVio.Properties.Resources.down;
            this.btn_down.Location = new System.Drawing.Point(159, 3);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(25, 25);
            this.btn_down.TabIndex = 4;
            this.btn_down.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Down;
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_Click);
            this.btn_down.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_down.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_right
            // 
            this.btn_right.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_right.CausesValidation = false;
            this.btn_right.FlatAppearance.BorderSize = 0;
            this.btn_right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_right.Image = global::SolraVio.Properties.Resources.right;
            this.btn_right.Location = new System.Drawing.Point(190, 3);
            this.btn_right.Name = "btn_right";
            this.btn_right.Size = new System.Drawing.Size(25, 25);
            this.btn_right.TabIndex = 5;
            this.btn_right.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.btn_right.UseVisualStyleBackColor = true;
            this.btn_right.Click += new System.EventHandler(this.btn_Click);
            this.btn_right.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_right.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // EdgeMovementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(223, 34);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EdgeMovementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EdgeMovementForm";
            this.Load += new System.EventHandler(this.ConstraintBlockDimensionForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region freef

        /// <summary>
        /// The reference length that decides whether the arrow images are swapped. The code here
        /// only ever sets it, in Load, to 0.
        /// </summary>
        private double dimSize;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox tb_dimension;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.RadioButton btn_down;
        private System.Windows.Forms.RadioButton btn_up;
        private System.Windows.Forms.RadioButton btn_left;
        private System.Windows.Forms.RadioButton btn_right;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion
    }
}
