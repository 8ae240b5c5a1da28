/*
 * Edits one dimension value in a borderless popup and, for a building block, can hold it to a grid
 * of blade positions. On load, a horizontal dimension on a block is matched to an upward-facing
 * roof face of the block, the connected coplanar faces along the dimension's axis are gathered,
 * and an infill type whose blade orientation shares that axis supplies the grid step and offset.
 * UpdateLabels keeps the previous/next snap buttons and the OK state in step with the typed text.
 * FormClosing stores the accepted number in Value, or refuses to close while it is off the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Framework;
using Kernel.dotnet;

namespace SolraVio {
    public partial class ConstraintBlockDimensionForm : Form {
        /// <summary>
        /// Source dimension: its Object decides whether a grid applies, Start and End give the
        /// axis, and its Value seeds the text box and is the fallback for unparseable input.
        /// </summary>
        public ParametricObjectDimension Dim { get; set; }
        public Framework3D.VirtualDatabase.Framework Framework { get; set; }
        /// <summary>
        /// Result read after the dialog closes; set by FormClosing from the text box, or reset to
        /// Dim.Value when the text cannot be parsed.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Grid spacing: accepted values are bladeRest + k * bladeStep for whole k. When both are
        /// zero there is no grid and any number is accepted.
        /// </summary>
        private double bladeStep { get; set; }
        private double bladeRest { get; set; }
        /// <summary>
        /// Set by Escape so that FormClosing neither validates nor touches Value.
        /// </summary>
        private bool escaping = false;

        public ConstraintBlockDimensionForm() {
            InitializeComponent();
        }

        private void bt_ok_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// True when vertex lies within 0.0001 of any vertex of blockFace, so geometry from two
        /// models matches despite float rounding.
        /// </summary>
        private bool isIn(WireframeVertex vertex, WireframeFace blockFace) {
            foreach (WireframeVertex v in blockFace.Verts) {
                if (Vect3F.Distance(vertex.Coords, v.Coords) < 0.0001f) return true;
            }
            return false;
        }

        /// <summary>
        /// True when every vertex of face lies on a vertex of blockFace; a face with no vertices
        /// counts as inside.
        /// </summary>
        private bool isIn(WireframeFace face, WireframeFace blockFace) {
            foreach (WireframeVertex v in face.Verts) {
                if (!isIn(v, blockFace)) return false;
            }
            return true;
        }

        /// <summary>
        /// Scans only block faces whose normal is within 0.9999 of +Z and returns the first face
        /// from faces lying wholly on one of them, or null when none matches.
        /// </summary>
        private WireframeFace GetCorrespondingWireframeFace(IEnumerable<WireframeFace> blockFaces, IEnumerable<WireframeFace> faces) {
            foreach (WireframeFace blockFace in blockFaces) {
                if (Vect3F.Dot(blockFace.Normal, new Vect3F(0, 0, 1)) > 0.9999) {
                    foreach (WireframeFace face in faces) {
                        if (isIn(face, blockFace)) return face;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns rootFace plus every face the flood fill reaches from it; a null root gives an
        /// empty list.
        /// </summary>
        private List<WireframeFace> GetSiblingWireframeFaces(WireframeFace rootFace, BladeOrientationEnum orientation) {
            List<WireframeFace> result = new List<WireframeFace>();
            if (rootFace != null) {
                result.Add(rootFace);
                GetSiblingWireframeFaces(result, rootFace, orientation);
            }
            return result;
        }

        /// <summary>
        /// Walks the edges of rootFace that run along the orientation axis and adds each
        /// neighbouring face with the same normal (within 0.0001) not yet listed, then recurses
        /// from it. The Contains check stops faces being visited twice. Orientations other than X,
        /// _X, Y and _Y add nothing.
        /// </summary>
        private void GetSiblingWireframeFaces(List<WireframeFace> faces, WireframeFace rootFace, BladeOrientationEnum orientation) {
            Vect3F normal;
            switch (orientation) {
                case BladeOrientationEnum.X:
                case BladeOrientationEnum._X:
                    normal = new Vect3F(1, 0, 0);
                    break;
                case BladeOrientationEnum.Y:
                case BladeOrientationEnum._Y:
                    normal = new Vect3F(0, 1, 0);
                    break;
                default:
                    return;
            }
            foreach (WireframeEdge edge in rootFace.Edges) {
                Vect3F dir = edge.Direction;
                dir.Normalize();
                // The absolute value lets edges pointing along the negative axis count too.
                if (Math.Abs(Vect3F.Dot(dir, normal)) > 0.9999) {
                    if (edge.FirstFace != null && edge.FirstFace != rootFace && !faces.Contains(edge.FirstFace)) {
                        if ((rootFace.Normal - edge.FirstFace.Normal).Length < 0.0001) {
                            faces.Add(edge.FirstFace);
                            GetSiblingWireframeFaces(faces, edge.FirstFace, orientation);
                        }
                    }
                    if (edge.SecondFace != null && edge.SecondFace != rootFace && !faces.Contains(edge.SecondFace)) {
                        if ((rootFace.Normal - edge.SecondFace.Normal).Length < 0.0001) {
                            faces.Add(edge.SecondFace);
                            GetSiblingWireframeFaces(faces, edge.SecondFace, orientation);
                        }
                    }
                }
            }
        }

        private void ConstraintBlockDimensionForm_Load(object sender, EventArgs e) {
            InfillTypeReferencePtr infillTypeRef = null;
            if (Dim.Object as Kernel.dotnet.ParametricBlocks.BuildingBlock is Kernel.dotnet.ParametricBlocks.BuildingBlock block) {
                // Only dimensions with no vertical part (|z| < 0.0001) look for a grid; others
                // leave infillTypeRef null and take the no-grid branch below.
                Vect3F d = (Vect3F)(Dim.End - Dim.Start);
                if (Math.Abs(d.z) < 0.0001) {
                    d = d.Normalized;
                    // Any horizontal direction not within 0.9999 of the X axis, such as a
                    // diagonal, is treated as Y.
                    BladeOrientationEnum orientation = BladeOrientationEnum.Y;
                    if (Math.Abs(Vect3F.Dot(d, new Vect3F(1, 0, 0))) > 0.9999) {
                        orientation = BladeOrientationEnum.X;
                    }
                    // The block's roof faces are matched against the framework's own wireframe,
                    // whose faces carry the infill types.
                    WireframeFace correspondingFace = GetCorrespondingWireframeFace((block.Model as Kernel.dotnet.ParametricBlocks.BuildingBlockWireframeModel).RoofFaces, Framework.Wireframe.Faces);
                    List<WireframeFace> siblingFaces = GetSiblingWireframeFaces(correspondingFace, orientation);
                    // Each matching face overwrites infillTypeRef, so the last suitable face in
                    // the list wins.
                    foreach (WireframeFace face in siblingFaces) {
                        if (face.InfillType != null) {
                            if ((orientation == BladeOrientationEnum.Y || orientation == BladeOrientationEnum._Y) && (face.InfillType.BladeOrientation == BladeOrientationEnum.Y || face.InfillType.BladeOrientation == BladeOrientationEnum._Y)) {
                                infillTypeRef = face.InfillType;
                            } else if ((orientation == BladeOrientationEnum.X || orientation == BladeOrientationEnum._X) && (face.InfillType.BladeOrientation == BladeOrientationEnum.X || face.InfillType.BladeOrientation == BladeOrientationEnum._X)) {
                                infillTypeRef = face.InfillType;
                            }
                        }
                    }
                }
            } else {
                // Objects that are not building blocks get free numeric entry with the snap
                // buttons hidden.
                bladeStep = 0;
                bladeRest = 0;
                bt_next.Visible = false;
                bt_previous.Visible = false;
                tb_dimension.Text = Dim.Value.ToString();
                return;
            }
            if (infillTypeRef != null) {
                bladeStep = infillTypeRef.BladeStep;
                bladeRest = infillTypeRef.BladeRest;
                bt_next.Visible = true;
                bt_previous.Visible = true;
                tb_dimension.Text = Dim.Value.ToString();
                this.UpdateLabels();
            } else {
                bladeStep = 0;
                bladeRest = 0;
                bt_next.Visible = false;
                bt_previous.Visible = false;
                tb_dimension.Text = Dim.Value.ToString();
                this.UpdateLabels();
            }
        }

        private void UpdateLabels() {
            try {
                // double.Parse uses the current culture; empty or malformed text ends in the catch
                // below.
                double v = double.Parse(tb_dimension.Text);
                if (bladeStep == 0 && bladeRest == 0) {
                    bt_next.Text = "";
                    bt_previous.Text = "";
                    bt_next.Visible = false;
                    bt_previous.Visible = false;
                    bt_ok.Enabled = true;
                } else {
                    // Grid points on either side of v. Example step 100, rest 20, v 250:
                    // (250-20)/100 = 2.3, floor 2 gives 220, ceiling 3 gives 320.
                    double prevLevel = bladeStep * System.Math.Floor((v - bladeRest) / bladeStep) + bladeRest;
                    double nextLevel = bladeStep * System.Math.Ceiling((v - bladeRest) / bladeStep) + bladeRest;
                    // When v is already on the grid a bound equals v, so it is searched one unit
                    // further out. Example v 220: floor((219-20)/100 = 1.99) = 1 gives 120,
                    // ceiling((221-20)/100 = 2.01) = 3 gives 320.
                    if (prevLevel == v)
                        prevLevel = bladeStep * System.Math.Floor((v - 1 - bladeRest) / bladeStep) + bladeRest;
                    if (nextLevel == v)
                        nextLevel = bladeStep * System.Math.Ceiling((v + 1 - bladeRest) / bladeStep) + bladeRest;

                    bt_previous.Text = prevLevel.ToString();
                    bt_next.Text = nextLevel.ToString();
                    bt_next.Visible = true;
                    bt_previous.Visible = true;
                    // OK is enabled only when (v - rest)/step is within 0.0001 of a whole number:
                    // 250 gives 2.3 and disables it, 220 gives 2 and enables it.
                    bt_ok.Enabled = Math.Abs((v - bladeRest) / bladeStep - Math.Round((v - bladeRest) / bladeStep)) < 0.0001;
                }
            } catch (Exception) {
                // Unparseable text leaves Value at the source value and offers neither OK nor
                // snapping.
                this.Value = Dim.Value;
                bt_ok.Enabled = false;
                bt_next.Visible = false;
                bt_previous.Visible = false;
            }
        }

        /// <summary>
        /// Runs for every close except Escape, including those started by the snap buttons.
        /// Off-grid text cancels the close and keeps the form open; unparseable text closes with
        /// Value = Dim.Value.
        /// </summary>
        private void ConstraintBlockDimensionForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (!escaping) {
                try {
                    double v = double.Parse(tb_dimension.Text);
                    if (bladeStep == 0 && bladeRest == 0) {
                        this.Value = v;
                    } else if (System.Math.Abs((v - bladeRest) / bladeStep - Math.Round((v - bladeRest) / bladeStep)) > 0.0001) {
                        e.Cancel = true;
                    } else {
                        this.Value = v;
                    }
                } catch (Exception) {
                    this.Value = Dim.Value;
                }
            }
        }

        private void tb_dimension_TextChanged(object sender, EventArgs e) {
            this.UpdateLabels();
        }

        /// <summary>
        /// Copying the label into the text box raises TextChanged; setting DialogResult then closes
        /// the modal form, so FormClosing validates and stores this grid value.
        /// </summary>
        private void bt_previous_Click(object sender, EventArgs e) {
            tb_dimension.Text = bt_previous.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void bt_next_Click(object sender, EventArgs e) {
            tb_dimension.Text = bt_next.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Escape is caught here before any control sees it; returning true marks the key as
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Escape) {
                escaping = true;
                this.DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Selecting the whole text lets the first keystroke replace the value.
        /// </summary>
        private void ConstraintBlockDimensionForm_Shown(object sender, EventArgs e) {
            tb_dimension.Focus();
            tb_dimension.SelectAll();
        }
    }
}
