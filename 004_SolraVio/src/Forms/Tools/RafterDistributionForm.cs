/*
 * Runs a modeless rafter-layout dialog: it cuts each selected wireframe face with a family of
 * planes, draws the cuts as a preview and keeps the world-space segments for the caller. The
 * constructor hangs previewRoot under the preview scene and listens for selection changes, and
 * FormClosing undoes both, so the two must stay paired. Selection changes, input changes and the
 * Shown event all lead to UpdatePreview. UpdatePreview reads rafterDirection, rafterMode and the
 * three input properties, then rebuilds both previewRoot's children and resultingFaceSegments. On
 * OK the ApplyRafterDistribution callback runs first, reading ResultingFaceSegments, and only then
 * does the form close.
 */
using SolraVio.Tools;
using SolraVio.Tools.Modeler;
using GlmSharp;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Forms.Tools
{
    public partial class RafterDistributionForm : Form
    {
        /// <summary>
        /// Callbacks set by the owner; every call site uses ?.Invoke, so any of them may be left
        /// null. RefreshDisplay runs after each preview rebuild and after closing,
        /// ApplyRafterDistribution only on OK, RafterDistributionClosing from FormClosing.
        /// </summary>
        public Action RefreshDisplay;
        public Action ApplyRafterDistribution;
        public Action RafterDistributionClosing;

        /// <summary>
        /// Message shown by the error provider beside an unparsable text box; Translate replaces it
        /// with the localized text.
        /// </summary>
        private string valueErrorText = "Invalid value";

        private SelectTool selectTool;

        /// <summary>
        /// One entry per processed face, pairing the face with the world-space segments its cutting
        /// planes produced; faces skipped by the radial branch get no entry.
        /// </summary>
        public List<Tuple<WireframeFace, List<LineSegment3>>> ResultingFaceSegments { get { return resultingFaceSegments; } }
        private List<Tuple<WireframeFace, List<LineSegment3>>> resultingFaceSegments = new List<Tuple<WireframeFace, List<LineSegment3>>>();

        private Scene previewScene;
        private GraphElement previewRoot = new GraphElement();

        /// <summary>
        /// Defaults match the buttons the designer checks initially, vertical and by distance.
        /// </summary>
        private Direction rafterDirection = Direction.Vertical;
        private Mode rafterMode = Mode.Distance;

        /// <summary>
        /// Empty or unparsable text reads as 0, which UpdatePreview treats like any distance under
        /// 100 and draws nothing.
        /// </summary>
        public int RafterDistance
        {
            get
            {
                try
                {
                    return int.Parse(textBoxDistance.Text);
                }
                catch (Exception)
                {
                    return 0;
                }
            }

            set
            {
                textBoxDistance.Text = value.ToString();
            }
        }

        /// <summary>
        /// The designer limits the control to 1..30, so the getter stays in that range; the setter
        /// hands the value to NumericUpDown, which throws for values outside Minimum and Maximum.
        /// </summary>
        public int RafterAmount
        {
            get
            {
                return decimal.ToInt32(numericUpDownAmount.Value);
            }

            set
            {
                numericUpDownAmount.Value = value;
            }
        }

        /// <summary>
        /// Same fallback as RafterDistance: text such as "-" or "" reads as 0, meaning no shift.
        /// </summary>
        public int PositionOffset
        {
            get
            {
                try
                {
                    return int.Parse(textBoxPositionOffset.Text);
                }
                catch (Exception)
                {
                    return 0;
                }
            }

            set
            {
                textBoxPositionOffset.Text = value.ToString();
            }
        }

        /// <summary>
        /// Chooses which faces are cut: at Boardway depth the inner depth faces of each selected
        /// face, otherwise the selected faces themselves.
        /// </summary>
        private ModelerSegmentDepth mDepthLevel { get; set; }

        /// <summary>
        /// Stores the collaborators, builds and localizes the controls, then attaches the preview
        /// root and subscribes; nothing is drawn until Shown.
        /// </summary>
        public RafterDistributionForm(SelectTool selectTool, Scene previewScene, ModelerSegmentDepth depthLevel)
        {
            this.selectTool = selectTool;
            this.previewScene = previewScene;
            mDepthLevel = depthLevel;

            InitializeComponent();
            Translate();

            previewScene.Root.Children.Add(previewRoot);
            selectTool.SelectionChanged += OnSelectionChanged;
        }

        private void Translate()
        {
            // Each Get call takes a numeric key within the RAFTER_TOOL section plus a fallback
            // text.
            var translate = new H_Translate("RAFTER_TOOL");
            this.Text = translate.Get(1, "_Rafter Distribution");
            toolTipRafterForm.SetToolTip(this.rbtVerticalRafter, translate.Get(2, "_Vertical rafters"));
            toolTipRafterForm.SetToolTip(this.rbtHorizontalRafter, translate.Get(3, "_Horizontal rafters"));
            toolTipRafterForm.SetToolTip(this.rbtRafterDistance, translate.Get(4, "_By Distance"));
            toolTipRafterForm.SetToolTip(this.rbtRafterAmount, translate.Get(5, "_By Amount"));
            toolTipRafterForm.SetToolTip(this.rbtRadialDistribution, translate.Get(12, "_Radial Distribution"));
            labelDistance.Text = translate.Get(6, "_Distance (mm) :");
            labelAmount.Text = translate.Get(7, "_Number of rafters :");
            btOK.Text = translate.Get(8, "_OK");
            btCancel.Text = translate.Get(9, "_Cancel");
            labelPositionOffset.Text = translate.Get(10, "_Position offset (mm) :");
            valueErrorText = translate.Get(11, "Invalid value");
        }

        /// <summary>
        /// Cov_Verti and Cov_Horiz are aliases sharing the values 0 and 1, so None follows
        /// Cov_Horiz and gets 2.
        /// </summary>
        public enum Direction
        {
            Vertical,
            Horizontal,
            // The names that the other files of the framework editor and its Static3D calculation use.
            Cov_Verti = Vertical,
            Cov_Horiz = Horizontal,
            None
        }

        /// <summary>
        /// Amount spaces parallel planes evenly; AmountRadial fans the same count of planes through
        /// the meeting point of two side edges.
        /// </summary>
        public enum Mode
        {
            Distance,
            Amount,
            AmountRadial
        }

        private void OnSelectionChanged(List<WireframeElement> elements)
        {
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            if (this.Disposing)
                return;

            // Postrender is called on the root before its children are dropped, the same order
            // FormClosing uses before detaching it.
            previewRoot.Postrender();
            previewRoot.Children.Clear();

            var distance = RafterDistance;
            var offset = PositionOffset;

            // A new list is assigned rather than cleared, so a list obtained earlier through
            // ResultingFaceSegments keeps its old contents.
            resultingFaceSegments = new List<Tuple<WireframeFace, List<LineSegment3>>>();

            var faces = new List<WireframeFace>();

            if (mDepthLevel == ModelerSegmentDepth.Boardway)
            {
                selectTool.SelectedFaces.ForEach(f => faces.AddRange(f.InnerDepthFaces));
            }
            else
            {
                faces = selectTool.SelectedFaces;
            }

            foreach (var f in faces)
            {
                // distance is the same for every face, so break skips all faces: a distance under
                // 100, including the 0 read from bad text, leaves both preview and result empty.
                // The guard also keeps startPos at 50 or more below, so the modulo never divides
                // by zero.
                if (rafterMode == Mode.Distance && distance < 100)
                    break;

                // m maps face-local coordinates to world space and m_1 maps back; planes are built
                // in local space relative to the 2D bounding box and mapped by m before cutting.
                var m = f.Transform;
                var m_1 = f.InverseTransform;
                var bb = f.BoundingBox2;
                double width = bb.Width;
                double height = bb.Height;
                // A normal along local x gives cuts parallel to local y spread over the width; a
                // normal along y gives horizontal cuts spread over the height.
                Vect3 rafterdir = rafterDirection == Direction.Horizontal ? new Vect3(0, 1, 0) : new Vect3(1, 0, 0);
                double extent = rafterDirection == Direction.Horizontal ? height : width;

                var rafterplanes = new List<Plane3>();

                //generate planes for rafters, with plane normals in rafter direction
                switch (rafterMode)
                {
                    case Mode.Distance:
                        // Example: extent 2500, distance 1000 gives rest = 2500 - 2*1000 = 500, so
                        // startPos = (1000 + 500) / 2 = 750 and rafters fall at 750 and 1750,
                        // leaving 750 at each end. With extent 3000, rest is 0 and rafters fall at
                        // 1000 and 2000.
                        double startPos = distance;                                             //first rafter position
                        double rest = extent - Math.Truncate(extent / distance) * distance;     //leftover space because last rafter is not placed on edge
                        if (rest > 0.5)                                                         //if there is leftover space...
                            startPos = (distance + rest) / 2;                                   //..."re-balance" the space between rafters and use a smaller distance for placement of rafters
                        // The modulo keeps the shift smaller in size than startPos (C# keeps the
                        // sign of offset), and the subtraction below folds the result into (0,
                        // distance]. Example: startPos 750, offset 1200 gives 750 + 450 = 1200,
                        // minus 1000 = 200, so rafters at 200, 1200, 2200; offset -100 gives 650.
                        startPos += offset % (int)startPos;
                        if (startPos > distance)
                            startPos -= distance;

                        // The loop stops strictly before extent, so no rafter lands on the far
                        // edge.
                        for (double d = startPos; d < extent; d += distance)
                        {
                            var p = new Plane3(d * rafterdir + new Vect3(bb.Min), rafterdir);
                            rafterplanes.Add(p);
                        }
                        break;
                    case Mode.Amount:
                        int amount = RafterAmount;
                        // amount planes split the extent into amount + 1 equal gaps; extent 2000
                        // with 3 rafters gives 500, 1000, 1500, all then moved by the offset.
                        double subdiv = extent / (amount + 1);
                        var r = subdiv * rafterdir;
                        var rOffset = offset * rafterdir;
                        for (int i = 1; i <= amount; i++)
                        {
                            var p = new Plane3(r * i + rOffset + new Vect3(bb.Min), rafterdir);
                            rafterplanes.Add(p);
                        }
                        break;

                    // The position offset is not used here, which is why modeChanged hides its
                    // input in this mode.
                    case Mode.AmountRadial:
                        amount = RafterAmount;
                        // Both continues skip the face, so it gets no result entry. The parallel
                        // test guarantees the two lines meet, so the intersection cast below has a
                        // point to read.
                        GetSideEdges(f, rafterDirection == Direction.Horizontal, out var le, out var re);
                        if (le == re) continue;
                        if (le.Direction.IsParallelTo(re.Direction, ref ApproximateComparer.LargeTolerance)) continue;
                        // The four edge endpoints are brought into face-local 2D so the fan is
                        // computed in the plane of the face.
                        var a = m_1.AffineTransform(le.StartVertex.Coords).XY;
                        var b = m_1.AffineTransform(le.EndVertex.Coords).XY;
                        var c = m_1.AffineTransform(re.StartVertex.Coords).XY;
                        var d2 = m_1.AffineTransform(re.EndVertex.Coords).XY;
                        var ab = (b - a).Normalized;
                        var cd = (d2 - c).Normalized;
                        var l1 = new Line2(a, ab);
                        var l2 = new Line2(c, cd);
                        var icpt = IntersectionUtil.Intersect(l1, l2);
                        Vect2 cpt = (Vect2)icpt.IntersectionData;
                        // Each side vector runs from the apex to the farther endpoint of its edge,
                        // so both point away from the apex even when an edge touches it.
                        ab = a - cpt;
                        cd = c - cpt;
                        if (ab.LengthSquared < (b - cpt).LengthSquared)
                            ab = b - cpt;
                        if (cd.LengthSquared < (d2 - cpt).LengthSquared)
                            cd = d2 - cpt;
                        ab.Normalize(); cd.Normalize();
                        // The side directions are turned a quarter turn clockwise to get normals
                        // of planes containing each side. Atan2(x, y) measures angle from +y
                        // toward +x, matching the (sin, cos) normal built in the loop below.
                        var tn1 = new Vect2(ab.y, -ab.x);
                        var tn2 = new Vect2(cd.y, -cd.x);
                        var sa1 = Math.Atan2(tn1.x, tn1.y);
                        var sa2 = Math.Atan2(tn2.x, tn2.y);
                        // Sort the angles, then, since a normal and its negation give the same
                        // plane, turn a span wider than pi into 2pi minus span by moving both
                        // normals half a turn, so the fan covers the narrower angle between the
                        // sides.
                        if (sa2 < sa1)
                        {
                            double t = sa1; sa1 = sa2; sa2 = t;
                        }
                        if (sa2 - sa1 > Math.PI)
                        {
                            double t = sa1 + Math.PI;
                            sa1 = sa2 - Math.PI;
                            sa2 = t;
                        }
                        // Example: side normals at 0 and 0.6 rad with 2 rafters give a step of 0.2
                        // and planes at 0.2 and 0.4 rad, all through the apex.
                        double angStep = (sa2 - sa1) / (amount + 1);

                        for (int i = 1; i <= amount; i++)
                        {
                            var angle = sa1 + angStep * i;
                            var nvec = new Vect3(Math.Sin(angle), Math.Cos(angle), 0);
                            var p = new Plane3(new Vect3(cpt, 0), nvec);
                            rafterplanes.Add(p);
                        }
                        break;
                    default:
                        break;
                }

                var lineSegs = new List<LineSegment3>();

                foreach (var p in rafterplanes)
                {
                    // Planes are mapped from face-local to world space so SplitByPlane receives
                    // them in the face's own space.
                    var transPlane = p.Transformed(ref m);

                    //split face in world coords
                    lineSegs.AddRange(f.SplitByPlane(transPlane, true));
                }

                var normal = new vec3((float)f.Normal.x, (float)f.Normal.y, (float)f.Normal.z) * 10;
                foreach (var l in lineSegs)
                {
                    var s = new vec3((float)l.Start.x, (float)l.Start.y, (float)l.Start.z);
                    var e = new vec3((float)l.End.x, (float)l.End.y, (float)l.End.z);
                    var off = vec3.Cross(e - s, normal).Normalized * 50;

                    var seg = new Line(s + normal + off, e + normal + off, new vec4(0f, 1f, 1f, 1f));
                    var seg2 = new Line(s + normal - off, e + normal - off, new vec4(0f, 1f, 1f, 1f));
                    var sseg = new StippledLine(s + normal, e + normal, new vec4(0f, 1f, 1f, 1f));
                    previewRoot.Children.Add(seg);
                    previewRoot.Children.Add(seg2);
                    previewRoot.Children.Add(sseg);
                }

                resultingFaceSegments.Add(new Tuple<WireframeFace, List<LineSegment3>>(f, lineSegs));
            }
            // These run even when no face was processed, so an empty selection still clears old
            // preview lines from the view.
            previewScene.Invalidate(previewRoot);
            RefreshDisplay?.Invoke();
        }

        /// <summary>
        /// Finds the edges on the left side and right side according to the face transform and face orientation
        /// </summary>
        public void GetSideEdges(WireframeFace face, bool horizontal, out WireframeEdge leftEdge, out WireframeEdge rightEdge)
        {
            // Comparisons use face-local space, rotated a quarter turn about z for horizontal
            // rafters so one |y| test serves both directions.
            var m_1 = face.InverseTransform;
            if (horizontal)
                m_1 *= Matrix4x4.CreateRotationZ(Math.PI / 2);
            // The first MoveNext result is unchecked, so the face must have at least one edge;
            // with a single edge both outputs stay equal, which UpdatePreview rejects.
            var edgeEnumerator = face.Edges.GetEnumerator();
            edgeEnumerator.MoveNext();
            leftEdge = edgeEnumerator.Current;
            rightEdge = edgeEnumerator.Current;
            Vect3 coords, l2;
            var ldir = m_1.AffineTransformWithoutTranslation(leftEdge.Direction);
            coords = ldir.Normalized;
            // The first edge not collinear with the first becomes the right candidate; if all are
            // collinear, rightEdge ends on the last one and the radial branch's parallel test
            // rejects the pair.
            while (edgeEnumerator.MoveNext())
            {
                rightEdge = edgeEnumerator.Current;
                if (!leftEdge.IsCollinear(rightEdge))
                    break;
            }
            var rdir = m_1.AffineTransformWithoutTranslation(rightEdge.Direction);
            l2 = rdir.Normalized;
            // A larger |y| in the normalized direction means an edge closer to the frame's y axis;
            // the steeper candidate becomes leftEdge.
            if (Math.Abs(l2.y) > Math.Abs(coords.y))
            {
                rightEdge = leftEdge;
                leftEdge = edgeEnumerator.Current;
                var tvect = coords;
                coords = l2;
                l2 = tvect;
            }
            // Scan the remaining edges keeping the two steepest: a new steepest pushes the old
            // left into right, and an edge steeper than the current right replaces it only if not
            // collinear with left.
            while (edgeEnumerator.MoveNext())
            {
                var e = edgeEnumerator.Current;
                var edir = m_1.AffineTransformWithoutTranslation(e.Direction);
                var ev = edir.Normalized;
                if (Math.Abs(ev.y) > Math.Abs(coords.y))
                {
                    rightEdge = leftEdge;
                    l2 = coords;
                    leftEdge = e;
                    coords = ev;
                }
                else if (Math.Abs(ev.y) > Math.Abs(l2.y))
                {
                    if (!leftEdge.IsCollinear(e))
                    {
                        rightEdge = e;
                        l2 = ev;
                    }
                }
            }
            // Order the pair by the x of their transformed centres, so leftEdge has the smaller x
            // in the comparison frame.
            var ll = m_1.AffineTransform(leftEdge.Center);
            var rr = m_1.AffineTransform(rightEdge.Center);
            if (ll.x > rr.x)
            {
                WireframeEdge t = rightEdge;
                rightEdge = leftEdge;
                leftEdge = t;
            }
        }

        private void directionChanged()
        {
            UpdatePreview();
        }

        private void modeChanged()
        {
            // Distance shows only in Distance mode, the count in both amount modes, the offset in
            // all but radial. Focus is cleared so no control about to be hidden keeps it, and the
            // visibility changes share one layout pass.
            bool isDistance = (rafterMode == Mode.Distance);
            bool isAmountRadial = (rafterMode == Mode.AmountRadial);
            bool isAmount = isAmountRadial || (rafterMode == Mode.Amount);
            ActiveControl = null;
            flowLayoutPanelInputs.SuspendLayout();
            labelDistance.Visible = isDistance;
            textBoxDistance.Visible = isDistance;
            labelAmount.Visible = isAmount;
            numericUpDownAmount.Visible = isAmount;
            labelPositionOffset.Visible = !isAmountRadial;
            textBoxPositionOffset.Visible = !isAmountRadial;
            flowLayoutPanelInputs.ResumeLayout();
            UpdatePreview();
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked; acting only when checked runs
        /// each switch once. Direction and mode buttons sit in separate panels, so they form
        /// separate exclusive groups.
        /// </summary>
        private void rbtVerticalRafter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtVerticalRafter.Checked)
            {
                rafterDirection = Direction.Vertical;
                directionChanged();
            }
        }

        private void rbtHorizontalRafter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtHorizontalRafter.Checked)
            {
                rafterDirection = Direction.Horizontal;
                directionChanged();
            }
        }

        private void rbtRafterAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtRafterAmount.Checked)
            {
                rafterMode = Mode.Amount;
                modeChanged();
            }
        }

        private void rbtRafterDistance_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtRafterDistance.Checked)
            {
                rafterMode = Mode.Distance;
                modeChanged();
            }
        }

        private void rbtRadialDistribution_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtRadialDistribution.Checked)
            {
                rafterMode = Mode.AmountRadial;
                modeChanged();
            }
        }

        /// <summary>
        /// The callback runs before Close so the owner reads ResultingFaceSegments while the
        /// preview is still attached; Close then triggers FormClosing, which tears the preview
        /// down.
        /// </summary>
        private void ApplyAndExitTool()
        {
            ApplyRafterDistribution?.Invoke();
            ExitTool();
        }

        public void ExitTool()
        {
            Close();
        }

        /// <summary>
        /// Pasted text bypasses the KeyPress filter, so the text is parsed here; an empty error
        /// string clears the marker. The preview is rebuilt even on bad text, which then reads as
        /// 0.
        /// </summary>
        private void textBoxDistance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int.Parse((sender as TextBox).Text);
                errorProviderRafterForm.SetError(textBoxDistance, "");
            }
            catch (Exception)
            {
                errorProviderRafterForm.SetError(textBoxDistance, valueErrorText);
            }
            UpdatePreview();
        }

        private void numericUpDownAmount_ValueChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void textBoxPositionOffset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _ = int.Parse((sender as TextBox).Text);
                errorProviderRafterForm.SetError(textBoxPositionOffset, "");
            }
            catch (Exception)
            {
                errorProviderRafterForm.SetError(textBoxPositionOffset, valueErrorText);
            }
            UpdatePreview();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            ApplyAndExitTool();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            ExitTool();
        }

        /// <summary>
        /// Only digits and control keys such as Backspace pass, so a negative distance cannot be
        /// typed.
        /// </summary>
        private void textBoxDistance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void numericUpDownAmount_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void textBoxPositionOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A '-' passes at any position; the parse in TextChanged is what flags text where it
            // is misplaced.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The first preview is drawn once the form is on screen, using the current selection.
        /// </summary>
        private void RafterDistributionForm_Shown(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// Undoes the constructor: unsubscribing stops selection changes from rebuilding the
        /// preview, and removing previewRoot takes the lines out of the scene before the owner is
        /// notified and the display refreshed.
        /// </summary>
        private void RafterDistributionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            errorProviderRafterForm.Clear();
            selectTool.SelectionChanged -= OnSelectionChanged;
            previewRoot.Postrender();
            previewScene.Root.Children.Remove(previewRoot);
            RafterDistributionClosing?.Invoke();
            RefreshDisplay?.Invoke();
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control; it closes without
        /// applying, like Cancel.
        /// </summary>
        private void RafterDistributionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ExitTool();
            }
        }
    }
}
