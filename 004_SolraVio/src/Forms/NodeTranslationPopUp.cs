/*
 * Shows a small dialog for moving the selected wireframe nodes by typed X and Y offsets, and
 * writes each change straight into the owning NodeTranslationForm. InitializePopUp disables that
 * form, saves its Is2D and IsCoordinates flags and forces 2D, non-coordinate mode;
 * ApplyTranslation and Closure restore the saved flags. Apply and ClosureSimulation are callbacks
 * the owner sets to act on confirm and on close. Every close request is cancelled and routed to
 * Closure, which hides the pop-up so the same instance can be shown again. Tab, Shift+Tab and
 * Enter are handled by hand in key-up handlers to give a fixed focus cycle.
 */
using Kernel.dotnet;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Framework.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Forms
{
    public class NodeTranslationPopUp : Form
    {
        /// <summary>
        /// Run by ApplyTranslation just before it closes the pop-up; if unset, nothing runs.
        /// </summary>
        public Action Apply;
        /// <summary>
        /// Run at the end of Closure, after the flags are restored, the inputs are zeroed and the
        /// pop-up is hidden.
        /// </summary>
        public Action ClosureSimulation;
        private NodeTranslationForm NodeTranslationMainForm;
        /// <summary>
        /// Holds the owner's Is2D from before InitializePopUp forced it to true, so both exit paths
        /// can put it back.
        /// </summary>
        private bool previousDimensionWas2D;
        private bool previousCoordinateSystemWasGlobal;
        /// <summary>
        /// Together with ClickedTwiceInARow, decides whether a click re-selects the whole input
        /// text or leaves the caret where it lands.
        /// </summary>
        private NumericUpDown LastInputEntered;
        private bool ClickedTwiceInARow;

        public NodeTranslationPopUp(NodeTranslationForm nodeTranslation_MainForm)
        {
            InitializeComponent();
            this.NodeTranslationMainForm = nodeTranslation_MainForm;
        }

        public void Translate (Presentation.Winforms.Translation.H_Translate aTranslation)
        {
            button_Ok.Text = aTranslation.Get(button_Ok, 253);
            button_Cancel.Text = aTranslation.Get(button_Cancel, 254);
            Text = aTranslation.Get(this, 437);
            ToolTip.SetToolTip(button_SwitchCoveringFace, aTranslation.Get(438, "_Focus on the next face of the currently selected node(s)"));
        }

        public void InitializePopUp(HashSet<WireframeVertex> vertices)
        {
            // The owner stays disabled while the pop-up is in use, so its own controls cannot
            // change the selection under it.
            NodeTranslationMainForm.Enabled = false;

            this.previousDimensionWas2D = NodeTranslationMainForm.Is2D;
            this.previousCoordinateSystemWasGlobal = NodeTranslationMainForm.IsCoordinates;

            // Flags are saved first and only then overwritten; reversing the order would lose the
            // owner's original mode.
            NodeTranslationMainForm.Is2D = true;
            NodeTranslationMainForm.IsCoordinates = false;

            this.UpdateSelectedVertices(vertices);

            this.button_SwitchCoveringFace.Enabled = NodeTranslationMainForm.AreSelectedNodesBetweenTheSameCoveringFaces();

            label_X.TabStop = false;
            label_Y.TabStop = false;

            HighlightInputOnEnter(Input_X);
            // Set after HighlightInputOnEnter cleared it, so the first click into X after opening
            // keeps the selection already made instead of re-selecting.
            this.ClickedTwiceInARow = true;
        }

        public void UpdateSelectedVertices(HashSet<WireframeVertex> vertices)
        {
            // Both extra arguments are passed as null.
            NodeTranslationMainForm.UpdateSelectedVertices(vertices, null, null);

            // Text is reset along with Value, because typed text that has not been committed can
            // differ from Value.
            Input_X.Text = "0";
            Input_Y.Text = "0";
            Input_X.Value = 0;
            Input_Y.Value = 0;
        }

        public void UpdateChildrenEnabled()
        {
            var areNodesSelected = (NodeTranslationMainForm.NumberOfNodes() > 0);

            this.Input_X.Enabled = areNodesSelected;
            this.Input_Y.Enabled = areNodesSelected;

            // The face switch is offered only when nodes are selected and the owner reports they
            // share covering faces.
            this.button_SwitchCoveringFace.Enabled = areNodesSelected && NodeTranslationMainForm.AreSelectedNodesBetweenTheSameCoveringFaces();
            this.button_Ok.Enabled = areNodesSelected;
        }

        // When the mouse clicked on the close [X] button
        private void NodeTranslationSimplifiedForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form alive; Closure hides it instead, which also applies to
            // Close calls from ApplyTranslation and Escape.
            e.Cancel = true;
            Closure();
        }

        // X value is changed
        private void Input_X_ValueChanged(object sender, EventArgs e)
        {
            // The decimal input is cast to double, and the owner receives it on every value
            // change, not only on confirm.
            NodeTranslationMainForm.X = (Double)Input_X.Value;
        }

        private void Input_X_Enter(object sender, EventArgs e)
        {
            HighlightInputOnEnter(Input_X);
        }

        private void Input_X_Click(object sender, EventArgs e)
        {
            HighlightInputOnClick(Input_X);
        }

        private void Input_X_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void Input_X_KeyUp(object sender, KeyEventArgs e)
        {
            // Digit or Backspace key-ups push the current Value at once; Enter confirms the
            // translation.
            if (IsKeyUpANumber(e) || (e.KeyData == Keys.Back))
                NodeTranslationMainForm.X = (Double)Input_X.Value;

            else if (e.KeyData == Keys.Return)
                ApplyTranslation();

            // Shift+Tab from X goes back to the switch button, or skips it to Cancel when it is
            // disabled.
            if (button_SwitchCoveringFace.Enabled)
                ManageTabNavigation(button_SwitchCoveringFace, Input_Y, e);

            else
                ManageTabNavigation(button_Cancel, Input_Y, e);
        }

        // Y value is changed
        private void Input_Y_ValueChanged(object sender, EventArgs e)
        {
            NodeTranslationMainForm.Y = (Double)Input_Y.Value;
        }

        private void Input_Y_Enter(object sender, EventArgs e)
        {
            HighlightInputOnEnter(Input_Y);
        }

        private void Input_Y_Click(object sender, EventArgs e)
        {
            HighlightInputOnClick(Input_Y);
        }

        private void Input_Y_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void Input_Y_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsKeyUpANumber(e) || e.KeyData == Keys.Back)
                NodeTranslationMainForm.Y = (Double)Input_Y.Value;

            else if (e.KeyData == Keys.Return)
                ApplyTranslation();

            // Completes the cycle X, Y, OK, Cancel, switch button (when enabled), then X again.
            ManageTabNavigation(Input_X, button_Ok, e);
        }

        // Click on Apply button
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ApplyTranslation();
        }

        private void button_Ok_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void button_Ok_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                ApplyTranslation();

            ManageTabNavigation(Input_Y, button_Cancel, e);
        }

        // Click on cancel button
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Closure();
        }

        private void button_Cancel_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void button_Cancel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                Closure();

            if (button_SwitchCoveringFace.Enabled)
                ManageTabNavigation(button_Ok, button_SwitchCoveringFace, e);

            else
                ManageTabNavigation(button_Ok, Input_X, e);
        }

        // Click on switch between covering faces button
        private void button_SwitchCoveringFace_Click(object sender, EventArgs e)
        {
            SwitchCoveringFace();
        }

        private void button_SwitchCoveringFace_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void button_SwitchCoveringFace_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter already clicks the focused button on key down, so key up only consumes it.
            if (e.KeyData == Keys.Return)
                e.Handled = true;

            ManageTabNavigation(button_Cancel, Input_X, e);
        }

        private void ApplyTranslation()
        {
            // Flags are restored before Apply runs, so the callback sees the owner in its original
            // mode.
            this.NodeTranslationMainForm.Is2D = previousDimensionWas2D;
            this.NodeTranslationMainForm.IsCoordinates = previousCoordinateSystemWasGlobal;

            Apply?.Invoke();
            // Close raises FormClosing, which cancels it and calls Closure; that zeroes the
            // inputs, and the resulting ValueChanged events write 0 to the owner's X and Y after
            // Apply has run.
            this.Close();
        }

        public void Closure()
        {
            this.NodeTranslationMainForm.Is2D = previousDimensionWas2D;
            this.NodeTranslationMainForm.IsCoordinates = previousCoordinateSystemWasGlobal;
            // If either value is non-zero, zeroing it fires ValueChanged, which also resets the
            // owner's X or Y.
            this.Input_X.Value = 0;
            this.Input_Y.Value = 0;

            this.Hide();
            ClosureSimulation?.Invoke();
        }

        private void SwitchCoveringFace()
        {
            // Offsets go back to 0 before the owner changes the face, so an old offset is not
            // carried onto the new face.
            this.Input_X.Value = 0;
            this.Input_Y.Value = 0;

            NodeTranslationMainForm.SwitchCoveringFace();
        }

        private void HighlightInputOnEnter(NumericUpDown input)
        {
            this.LastInputEntered = input;
            ClickedTwiceInARow = false;

            // Focus comes first, then the whole text is selected; for example, entering X showing
            // "12" selects both characters.
            input.Select();
            input.Select(0, input.Text.Length);
        }

        private void HighlightInputOnClick(NumericUpDown input)
        {
            // After Enter, the first click selects all and sets the flag; later clicks in the same
            // input do nothing, so the caret can be placed.
            if (this.LastInputEntered != input || !ClickedTwiceInARow)
            {
                input.Select(0, input.Text.Length);
                ClickedTwiceInARow = true;
            }
        }

        private bool IsKeyUpANumber(KeyEventArgs e)
        {
            Keys keyNumber;

            // With Caps Lock on, plain top-row and numpad digits count; with it off, numpad digits
            // and Shift plus a top-row digit count.
            if (Control.IsKeyLocked(Keys.CapsLock) || Control.IsKeyLocked(Keys.Capital))
            {
                keyNumber = e.KeyData;

                if ((keyNumber >= Keys.D0 && keyNumber <= Keys.D9) || (keyNumber >= Keys.NumPad0 && keyNumber <= Keys.NumPad9))
                    return true;
            }

            else
            {
                keyNumber = e.KeyData;

                if ((keyNumber >= Keys.NumPad0 && keyNumber <= Keys.NumPad9)||(keyNumber >= (Keys.Shift | Keys.D0) && keyNumber <= (Keys.Shift | Keys.D9)))
                    return true;
            }

            return false;
        }

        private bool ShouldSuppressKeyPress(KeyEventArgs e)
        {
            // These keys are kept from the control, so only the key-up handlers act on them.
            return e.KeyData == Keys.Tab || e.KeyData == Keys.Return || e.KeyData == (Keys.Shift | Keys.Tab);
        }

        private void ManageTabNavigation(Control previous, Control next, KeyEventArgs e)
        {
            // KeyData must match exactly, so Tab with Ctrl or Alt held moves focus nowhere.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                previous.Focus();
                e.Handled = true;
            }

            else if (e.KeyData == Keys.Tab && e.Modifiers == 0)
            {
                next.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control; Close then goes through
        /// FormClosing into Closure.
        /// </summary>
        private void NodeTranslationKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip, so disposing it releases the tooltip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialization method
        /// <summary>
        /// Lays out the controls and wires every handler. Both inputs step by 10 on their arrows.
        /// OK is the AcceptButton, and the two dialog buttons carry OK and Cancel results.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Ok = new System.Windows.Forms.Button();
            this.label_X = new System.Windows.Forms.Label();
            this.label_Y = new System.Windows.Forms.Label();
            this.pictureBoxX = new System.Windows.Forms.PictureBox();
            this.Input_X = new System.Windows.Forms.NumericUpDown();
            this.pictureBox_Y = new System.Windows.Forms.PictureBox();
            this.Input_Y = new System.Windows.Forms.NumericUpDown();
            this.button_SwitchCoveringFace = new System.Windows.Forms.Button();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_Y)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Ok
            // 
            this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Ok.Location = new System.Drawing.Point(82, 61);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(60, 23);
            this.button_Ok.TabIndex = 2;
            this.button_Ok.Text = "_OK";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.buttonOK_Click);
            this.button_Ok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Ok_KeyDown);
            this.button_Ok.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button_Ok_KeyUp);
            // 
            // label_X
            // 
            this.label_X.Location = new System.Drawing.Point(12, 9);
            this.label_X.Name = "label_X";
            this.label_X.Size = new System.Drawing.Size(20, 20);
            this.label_X.TabIndex = 5;
            this.label_X.Text = "X";
            this.label_X.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Y
            // 
            this.label_Y.Location = new System.Drawing.Point(12, 35);
            this.label_Y.Name = "label_Y";
            this.label_Y.Size = new System.Drawing.Size(20, 20);
            this.label_Y.TabIndex = 6;
            this.label_Y.Text = "Y";
            this.label_Y.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxX
            // 
            this.pictureBoxX.BackColor = System.Drawing.Color.Red;
            this.pictureBoxX.Location = new System.Drawing.Point(39, 9);
            this.pictureBoxX.Name = "pictureBoxX";
            this.pictureBoxX.Size = new System.Drawing.Size(5, 20);
            this.pictureBoxX.TabIndex = 6;
            this.pictureBoxX.TabStop = false;
            // 
            // Input_X
            // 
            this.Input_X.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Input_X.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Input_X.Location = new System.Drawing.Point(44, 9);
            this.Input_X.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.Input_X.Minimum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            -2147483648});
            this.Input_X.Name = "Input_X";
            this.Input_X.Size = new System.Drawing.Size(120, 20);
            this.Input_X.TabIndex = 0;
            this.Input_X.ValueChanged += new System.EventHandler(this.Input_X_ValueChanged);
            this.Input_X.Click += new System.EventHandler(this.Input_X_Click);
            this.Input_X.Enter += new System.EventHandler(this.Input_X_Enter);
            this.Input_X.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_X_KeyDown);
            this.Input_X.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_X_KeyUp);
            // 
            // pictureBox_Y
            // 
            this.pictureBox_Y.BackColor = System.Drawing.Color.Lime;
            this.pictureBox_Y.Location = new System.Drawing.Point(39, 35);
            this.pictureBox_Y.Name = "pictureBox_Y";
            this.pictureBox_Y.Size = new System.Drawing.Size(5, 20);
            this.pictureBox_Y.TabIndex = 5;
            this.pictureBox_Y.TabStop = false;
            // 
            // Input_Y
            // 
            this.Input_Y.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Input_Y.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Input_Y.Location = new System.Drawing.Point(44, 35);
            this.Input_Y.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.Input_Y.Minimum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            -2147483648});
            this.Input_Y.Name = "Input_Y";
            this.Input_Y.Size = new System.Drawing.Size(120, 20);
            this.Input_Y.TabIndex = 1;
            this.Input_Y.ValueChanged += new System.EventHandler(this.Input_Y_ValueChanged);
            this.Input_Y.Click += new System.EventHandler(this.Input_Y_Click);
            this.Input_Y.Enter += new System.EventHandler(this.Input_Y_Enter);
            this.Input_Y.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Input_Y_KeyDown);
            this.Input_Y.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_Y_KeyUp);
            // 
            // button_SwitchCoveringFace
            // 
            this.button_SwitchCoveringFace.Image = global::SolraVio.Properties.Resources.switch_covface_node_32;
            this.button_SwitchCoveringFace.Location = new System.Drawing.Point(174, 10);
            this.button_SwitchCoveringFace.Name = "button_SwitchCoveringFace";
            this.button_SwitchCoveringFace.Size = new System.Drawing.Size(33, 36);
            this.button_SwitchCoveringFace.TabIndex = 4;
            this.button_SwitchCoveringFace.UseVisualStyleBackColor = true;
            this.button_SwitchCoveringFace.Click += new System.EventHandler(this.button_SwitchCoveringFace_Click);
            this.button_SwitchCoveringFace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_SwitchCoveringFace_KeyDown);
            this.button_SwitchCoveringFace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button_SwitchCoveringFace_KeyUp);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(148, 61);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(60, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            this.button_Cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Cancel_KeyDown);
            this.button_Cancel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button_Cancel_KeyUp);
            // 
            // NodeTranslationPopUp
            // 
            this.AcceptButton = this.button_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(213, 89);
            this.Controls.Add(this.Input_Y);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_X);
            this.Controls.Add(this.pictureBoxX);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.pictureBox_Y);
            this.Controls.Add(this.label_Y);
            this.Controls.Add(this.Input_X);
            this.Controls.Add(this.button_SwitchCoveringFace);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodeTranslationPopUp";
            this.Text = "_Node Translation";
            this.KeyPreview = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NodeTranslationSimplifiedForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NodeTranslationKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Input_Y)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container created in InitializeComponent for the ToolTip and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Label label_X;
        private System.Windows.Forms.Label label_Y;
        private System.Windows.Forms.PictureBox pictureBoxX;
        private System.Windows.Forms.NumericUpDown Input_X;
        private System.Windows.Forms.PictureBox pictureBox_Y;
        private System.Windows.Forms.NumericUpDown Input_Y;
        private System.Windows.Forms.Button button_SwitchCoveringFace;
        /// <summary>
        /// Set by Translate for the face-switch button.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.Button button_Cancel;
    }
}
