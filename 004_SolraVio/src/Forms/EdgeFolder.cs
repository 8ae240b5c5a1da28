/*
 * Previews folding a wireframe along the selected edges by an angle in a chosen direction, and
 * hands back the folding entries through ListFoldingInformation. Construction runs Init, which
 * builds at most one folding entry per selected edge, then fills the angle box from the first
 * entry. Each change of angle or direction rebuilds the rotations into a feedback group under the
 * scene root and refreshes the scene. Closing removes that group, unless OK is pressed with an
 * angle of 0 or 360, which keeps the dialog open. The key handlers share pressedDot, previousKeys
 * and keysPressed to move the caret in the angle box after typing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;

namespace SolraVio.Forms
{
    public partial class EdgeFolder : Form
    {
        /// <summary>
        /// May be null; Init then skips attaching the feedback group.
        /// </summary>
        private Kernel.dotnet.SceneGraph.Scene _vscene;
        private Action refreshScene;
        /// <summary>
        /// Holds the preview geometry; a new one is created in Init and taken off the scene root
        /// when the form closes.
        /// </summary>
        private GraphElement _feedbackGroup;
        /// <summary>
        /// Sorted in place by UpdateRotations whenever more than one edge is selected.
        /// </summary>
        public List<Framework3D.Virtual_Database.EdgeFold.FoldingInformation> ListFoldingInformation { get; private set; }
        private List<WireframeEdge> listEdgeSelected { get; set; }
        /// <summary>
        /// Taken from the first selected edge only; it picks the icon pair and the tooltips.
        /// </summary>
        private bool isHorizontal;
        private bool pressedDot;
        private Keys previousKeys;
        /// <summary>
        /// Number of distinct keys currently held in the angle box; KeyDown raises it and KeyUp
        /// lowers it, never below zero.
        /// </summary>
        private uint keysPressed;

        public EdgeFolder(Kernel.dotnet.SceneGraph.Scene scn, List<WireframeEdge> lstEdges, Action refresh)
        {
            InitializeComponent();
            // Init must run before the next line, because First() needs at least one folding
            // entry. At this point radioButtonRight is already checked, so the entries are built
            // with the left flag false.
            Init(scn, lstEdges, refresh);
            numericUpDown_Angle.Value = (decimal)Utility.Rad2Deg(ListFoldingInformation.First().AngleInitial);
            EndInitComponents();
            var htr = new H_Translate("FRMW3D");
            Text = htr.Get(248, "__Edge fold");
            bt_OK.Text = htr.Get(253, "__OK");
            bt_Cancel.Text = htr.Get(254, "__Cancel");

            // Horizontal edges swap both buttons to the horizontal flip icons; left becomes
            // "bottom" and right becomes "top".
            if (isHorizontal)
            {
                radioButtonRight.Image = Properties.Resources.icons8_flip_horizontal_40;
                radioButtonLeft.Image = Properties.Resources.icons8_flip_horizontal_rotated40;
                tt_edgeFold.SetToolTip(radioButtonLeft, htr.Get(251, "__Fold to the bottom"));
                tt_edgeFold.SetToolTip(radioButtonRight, htr.Get(252, "__Fold to the top"));
            }
            else
            {
                tt_edgeFold.SetToolTip(radioButtonLeft, htr.Get(249, "__Fold to the left"));
                tt_edgeFold.SetToolTip(radioButtonRight, htr.Get(250, "__Fold to the right"));
            }
        }

        public void Init(Kernel.dotnet.SceneGraph.Scene scn, List<WireframeEdge> lstEdges, Action refresh)
        {
            listEdgeSelected = lstEdges;
            _vscene = scn;
            refreshScene = refresh;
            _feedbackGroup = new GraphElement();
            if (_vscene != null)
            {
                _vscene.Root.Children.Add(_feedbackGroup);
            }

            // Indexing [0] requires a non-empty edge list.
            isHorizontal = listEdgeSelected[0].IsHorizontal;
            ListFoldingInformation = new List<Framework3D.Virtual_Database.EdgeFold.FoldingInformation>();
            double angle = 0;
            foreach (var item in listEdgeSelected)
            {
                // For each selected edge, the first colinear edge that yields a counter-clockwise
                // enclosing angle supplies the entry, and the loop stops there. An edge where no
                // colinear edge yields an angle adds nothing.
                var lst = Utility.GetColinearEdges(item);
                foreach (var w in lst)
                {
                    if (w.EnclosingAngleCounterClockWise(out angle))
                    {
                        Framework3D.Virtual_Database.EdgeFold.FoldingInformation folding = new Framework3D.Virtual_Database.EdgeFold.FoldingInformation(w, angle, radioButtonLeft.Checked);
                        ListFoldingInformation.Add(folding);
                        break;
                    }
                }
            }
        }

        private void EdgeFolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // The range is 0 to 360, so this blocks exactly 0 and 360.00; 359.99 passes.
                // Cancelling returns before the cleanup, so the preview stays in the scene.
                if (numericUpDown_Angle.Value == 0 || numericUpDown_Angle.Value % 360 == 0)
                {
                    var htr = new H_Translate("FRMW3D");
                    MessageBox.Show(htr.Get(411, "__The angle cannot be 0 or a multiple of 360 degrees."), "Information", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return; 
                }
            }

            if (_feedbackGroup != null)
            {
                // Postrender runs before the group is detached. The refresh below runs on every
                // completed close, OK or Cancel, so the preview disappears.
                _feedbackGroup.Postrender();
                if (_vscene != null)
                {
                    _vscene.Root.Children.Remove(_feedbackGroup);
                }
            }
            refreshScene();
        }

        private void UpdateRotations()
        {
            // The box holds degrees, while the folding entries take radians.
            double angle = Utility.Deg2Rad((double)numericUpDown_Angle.Value);
            // Iterates over the folding entries, which may be fewer than the selected edges.
            if (listEdgeSelected.Count > 1)
            {
                // Each entry gets the new angle and computes its rotation without the feedback
                // group. The list is then sorted, and a copy of its first entry applies the
                // combined rotation of the whole list into the feedback group.
                for (int i = 0; i < ListFoldingInformation.Count; i++)
                {
                    ListFoldingInformation[i].UpdateAngleToApply(radioButtonLeft.Checked, angle);
                    ListFoldingInformation[i].MakeRotation(null, null);
                }
                ListFoldingInformation.Sort();
                Framework3D.Virtual_Database.EdgeFold.FoldingInformation clone = new Framework3D.Virtual_Database.EdgeFold.FoldingInformation(ListFoldingInformation.ElementAt(0));
                clone.MakeRotation(ListFoldingInformation, _feedbackGroup);
            }
            else
            {
                // ElementAt(0) throws if Init produced no entries.
                ListFoldingInformation.ElementAt(0).UpdateAngleToApply(radioButtonLeft.Checked, angle);
                ListFoldingInformation.ElementAt(0).MakeRotation(null, _feedbackGroup);
            }

            _vscene.Invalidate(_feedbackGroup);
            refreshScene();
        }

        private void numericUpDown_Angle_changed(object sender, EventArgs e)
        {
            // Runs on every text change, so the preview follows typing.
            UpdateRotations();
        }

        private void radioButtonLeft_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the selection moves. This guard lets only
            // the newly checked button update the planes and rotations, so they are recomputed
            // once per switch.
            if (radioButtonLeft.Checked)
            {
                for (int i = 0; i < ListFoldingInformation.Count; i++)
                {
                    ListFoldingInformation[i].UpdatePlane(true);
                }
                UpdateRotations();
            }
        }

        private void radioButtonRight_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRight.Checked)
            {
                for (int i = 0; i < ListFoldingInformation.Count; i++)
                {
                    ListFoldingInformation[i].UpdatePlane(false);
                }
                UpdateRotations();
            }
        }

        /// <summary>
        /// Selecting the whole text on show lets the first keystroke replace the value.
        /// </summary>
        private void EdgeFolder_Shown(object sender, EventArgs e) => numericUpDown_Angle.Select(0, numericUpDown_Angle.Text.Length);

        private void update_numericUpDown_Caret_Position()
        {
            var textBox = numericUpDown_Angle.Controls.OfType<TextBox>().FirstOrDefault();

            // Acts only when the caret is at the start with nothing selected.
            if (textBox != null 
                && textBox.SelectionStart == 0 
                && textBox.SelectedText.ToCharArray().Count() == 0)
            {
                // Only '.' is searched for. With "12.50", the index is 2: after a dot key, index 3
                // (the first decimal) is selected; otherwise the caret goes just before the dot.
                // Text without '.' puts the caret after its first character, or at 0 when empty.
                int decimalIndex = numericUpDown_Angle.Text.IndexOf('.');

                if (decimalIndex > 0)
                {
                    if (pressedDot)
                    {
                        numericUpDown_Angle.Select(decimalIndex + 1, 1);
                    }
                    else
                    {
                        numericUpDown_Angle.Select(decimalIndex, 0);
                    }
                }
                else
                {
                    numericUpDown_Angle.Select(Math.Min(numericUpDown_Angle.Text.Length, 1), 0);
                }
            }

            pressedDot = false;
        }

        private void numericUpDown_Angle_KeyUp(object sender, KeyEventArgs e)
        {
            // Clearing previousKeys lets the next press of the same key count again.
            if (keysPressed > 0)
                keysPressed--;
            previousKeys = Keys.None;
            if (keysPressed < 1)
            {
                update_numericUpDown_Caret_Position();
            }
        }

        private void numericUpDown_Angle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A comma is treated as a decimal point as well.
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                pressedDot = true;
            }
        }

        private void numericUpDown_Angle_KeyDown(object sender, KeyEventArgs e)
        {
            // 2 for 2nd time (and for 3rd and 4th & so on) key down event is called even if the key instance 
            // only one key is pressed (this is a windows system message behavior) , 
            // so we care only first instance of key pressed !
            if (previousKeys != e.KeyData)
            {
                keysPressed++;
                previousKeys = e.KeyData;
            }

            // With two or more distinct keys held, the caret is also moved on key down instead of
            // waiting for every key to be released.
            if (keysPressed >= 2)
            {
                update_numericUpDown_Caret_Position();
            }
        }
    }
}
