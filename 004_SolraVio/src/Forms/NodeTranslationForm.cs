/*
 * A user control that edits the position of a selection of wireframe vertices through three
 * numeric inputs and shows each change in a preview before the host applies it. The host calls
 * UpdateSelectedVertices with the selection. That call builds the preview tool and guizmo on first
 * use, records the first vertex's position, and refreshes the face, inputs, switch button and
 * guizmo through UpdateInterface. Input changes reach ApplyTranslationToPreview, which uses the
 * Translation property to turn the inputs into a step from the first vertex's current preview
 * position. The inputs hold either absolute coordinates or an offset from the starting position,
 * read in world space or in the 2D frame of the current covering face. Code that writes the inputs
 * raises PreventUpdatingPreview so those writes do not move the preview, while Enter, Tab and
 * Shift+Tab are consumed early and handled in the KeyUp handlers.
 */
using Framework3D.VirtualDatabase;
using SolraVio.Tools;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Forms
{
    public partial class NodeTranslationForm : UserControl
    {
        /// <summary>
        /// _3D reads the inputs in world space; _2D reads them in the 2D frame of
        /// CurrentCoveringFace and disables Z.
        /// </summary>
        private enum Dimension { _2D, _3D };
        /// <summary>
        /// Coordinates means the inputs hold an absolute position of the first vertex; Translation
        /// means they hold an offset from where that vertex stood when the selection was set.
        /// </summary>
        private enum Mod { Coordinates, Translation };
        /// <summary>
        /// Created on the first UpdateSelectedVertices call with that call's scene; scenes passed
        /// later are not used for it.
        /// </summary>
        private NodeTranslationPreviewTool PreviewTool { get; set;}
        /// <summary>
        /// Face whose frame is used in 2D mode; InitializeFrameworkObjects fills it only while it
        /// is still null.
        /// </summary>
        public WireframeCoveringFace CurrentCoveringFace {get; set;}
        /// <summary>
        /// Position of the first vertex in the preview as of the latest update; Translation
        /// subtracts it so each step is relative to where the preview is now.
        /// </summary>
        private Vect3 GlobalOrigin;
        /// <summary>
        /// Base point for Translation mode, reset to FirstNodeCoordinates in UpdateNumericalInputs
        /// and before a face switch.
        /// </summary>
        private Vect3 TranslationOrigin;
        /// <summary>
        /// Position of the first vertex when the selection was set; ApplyTranslationToPreview
        /// clears the preview when the vertex comes back to it.
        /// </summary>
        private Vect3 FirstNodeCoordinates;
        private Guizmo Guizmo;
        private HashSet<WireframeVertex> Vertices;
        private string labelCoordinates;
        private string labelTranslation;
        private string TextToolTip2D;
        private string TextToolTip3D;
        private string TextToolTipCoordinates;
        private string TextToolTipTranslation;
        /// <summary>
        /// Raised while code writes X, Y or Z so the ValueChanged handlers skip the preview update.
        /// </summary>
        private bool PreventUpdatingPreview;
        /// <summary>
        /// With LastInputEntered, decides whether a click reselects all of an input's text.
        /// </summary>
        private bool ClickedTwiceInARow;
        private NumericUpDown LastInputEntered;
        private NodeTranslationForm.Dimension CurrentDimension;
        private NodeTranslationForm.Mod CurrentMod;

        /// <summary>
        /// The setter converts to decimal, so NaN or infinite values throw, and NumericUpDown
        /// rejects a value outside its Minimum and Maximum; a changed value raises ValueChanged and
        /// moves the preview unless PreventUpdatingPreview is set.
        /// </summary>
        public double X
        {
            get
            {
                return (double)Input_X.Value;
            }
            set
            {
                Input_X.Value = (decimal) value;
            }
        }
        public double Y
        {
            get
            {
                return (double)Input_Y.Value;
            }
            set
            {      
                Input_Y.Value = (decimal) value;
            }
        }
        public double Z
        {
            get
            {
                return (double)Input_Z.Value;
            }
            set
            {      
                Input_Z.Value = (decimal) value;
            }
        }
        /// <summary>
        /// Only switches the mode; the button text, tooltip and inputs are refreshed by
        /// UpdateButton2D3D or UpdateInterface.
        /// </summary>
        public bool Is2D { 
            get
            {
                return CurrentDimension == NodeTranslationForm.Dimension._2D;
            }
            set
            {
                if (value)
                {
                    CurrentDimension = NodeTranslationForm.Dimension._2D;
                    return;
                }
                CurrentDimension = NodeTranslationForm.Dimension._3D;
            }
        }
        public bool IsCoordinates {
            get
            {
                return CurrentMod == NodeTranslationForm.Mod.Coordinates;
            }
            set
            {
                if (value)
                {
                    CurrentMod = NodeTranslationForm.Mod.Coordinates;
                    return;
                }
                CurrentMod = NodeTranslationForm.Mod.Translation;
            }
        }
        /// <summary>
        /// Step to add to the preview so the first vertex ends where the inputs say. In 3D
        /// Translation mode, with the start at (1,0,0), the preview at (3,0,0) and X=4, the step is
        /// (4,0,0)+(1,0,0)-(3,0,0)=(2,0,0), landing at (5,0,0), which is the start plus the input.
        /// In 3D Coordinates mode, with X=5 and the preview at (2,0,0), the step is (3,0,0).
        /// </summary>
        private Vect3 Translation
        {
            get 
            {
                Vect3 Trans = new Vect3(X,Y,Z);
                Vect3 Origin = new Vect3(0);
                if (CurrentMod == Mod.Translation) {Origin = TranslationOrigin;}
                if (CurrentDimension == NodeTranslationForm.Dimension._2D)
                {
                    if (CurrentMod == NodeTranslationForm.Mod.Coordinates)
                    {
                        // In 2D Coordinates mode the inputs count from the face's Min2D, so Min2D
                        // (with Z as 0) is added before the full affine map to 3D.
                        Trans += new Vect3(CurrentCoveringFace.Min2D, 0);
                        Trans = CurrentCoveringFace.Transform2Dto3D.AffineTransform(Trans);
                    }
                    else
                    {
                        // An offset is a direction, so only the linear part of the face transform
                        // is used; the origin is added afterwards in world space.
                        Trans = CurrentCoveringFace.Transform2Dto3D.AffineTransformWithoutTranslation(Trans);
                    }
                }
                return Trans + Origin - GlobalOrigin;
            }
        }

        /// <summary>
        /// RefreshPanel follows changes to the preview or guizmo; Apply follows the Apply button or
        /// Enter in an input; UpdateCamera follows a change of the current covering face.
        /// </summary>
        public event Action RefreshPanel;
        public event Action Apply;
        public event Action UpdateCamera;

        public NodeTranslationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any tooltip text is shown, because the tooltip strings stay null until
        /// here. It also loads the saved mode settings and sets the tab title, button image and
        /// tooltips to match. TextToolTip2D is the text shown while in 2D.
        /// </summary>
        public void Translate(H_Translate aTranslation)
        {
            buttonApply.Text = aTranslation.Get(buttonApply, 362);

            labelTranslation = aTranslation.Get(tp_position, 437);
            labelCoordinates = aTranslation.Get(tp_position, 436);
            
            TextToolTip2D = aTranslation.Get(439, "_Goes to 3D mode");
            TextToolTip3D = aTranslation.Get(440, "_Goes to 2D mode");
            TextToolTipCoordinates = aTranslation.Get(441, "_Goes to Translation mode");
            TextToolTipTranslation = aTranslation.Get(442, "_Goes to Coordinates mode");
            ToolTip.SetToolTip(buttonSwitchCoveringFace, aTranslation.Get(438, "_Focus on the next face of the currently selected node(s)"));

            IsCoordinates = Properties.Settings.Default.NodeIsCoordinates;
            Is2D = Properties.Settings.Default.NodeIs2D;
            button2D3D.Text = Is2D ? "2D" : "3D";
            if(IsCoordinates)
            {
                tp_position.Text = labelCoordinates;
                buttonCoordinatesTranslation.Image = Properties.Resources.node_coordinates_32;
                ToolTip.SetToolTip(buttonCoordinatesTranslation, TextToolTipCoordinates);
            }
            else
            {
                tp_position.Text = labelTranslation;
                buttonCoordinatesTranslation.Image = Properties.Resources.node_translation_32;
                ToolTip.SetToolTip(buttonCoordinatesTranslation, TextToolTipTranslation);
            }
            if(Is2D)
            {
                ToolTip.SetToolTip(button2D3D, TextToolTip2D);
                return;
            }
            ToolTip.SetToolTip(button2D3D, TextToolTip3D);
        }

        /// <summary>
        /// Tests this.Enabled, so the axis markers follow the whole control: bright colours when
        /// enabled, dark ones when disabled, for example after ResetInputs.
        /// </summary>
        private void tc_position_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                pictureBoxX.BackColor = Color.Red;
                pictureBoxY.BackColor = Color.Lime;
                pictureBoxZ.BackColor = Color.Blue;
            }
            else
            {
                pictureBoxX.BackColor = Color.DarkRed;
                pictureBoxY.BackColor = Color.DarkGreen;
                pictureBoxZ.BackColor = Color.DarkBlue;
            }
        }
        private void buttonApply_Click(object sender, EventArgs e)
        {
            Apply?.Invoke();
        }
        private void buttonApply_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }
        private void buttonApply_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Apply?.Invoke();
            }
            // Z is disabled in 2D, so Shift+Tab then goes back to Y.
            if (Input_Z.Enabled)
            {
                ManageTabNavigation(Input_Z, buttonCoordinatesTranslation, e);
                return;
            }
            ManageTabNavigation(Input_Y, buttonCoordinatesTranslation, e);
        }

        private void buttonCoordinatesTranslation_MouseClick(object sender, MouseEventArgs e)
        {
            UpdateButtonCoordinateTranslation();
        }

        private void buttonCoordinatesTranslation_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void buttonCoordinatesTranslation_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                UpdateButtonCoordinateTranslation();
            }
            ManageTabNavigation(buttonApply, button2D3D,e);
        }

        private void button2D3D_MouseClick(object sender, MouseEventArgs e)
        {
            UpdateButton2D3D();
        }

        private void button2D3D_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void button2D3D_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                UpdateButton2D3D();
            }
            // The switch-face button is enabled only in 2D with shared faces; otherwise Tab wraps
            // straight to X.
            if (buttonSwitchCoveringFace.Enabled)
            {
                ManageTabNavigation(buttonCoordinatesTranslation, buttonSwitchCoveringFace,e);
            }
            else 
            {
                ManageTabNavigation(buttonCoordinatesTranslation, Input_X, e);
            }
        }

        private void buttonSwitchCoveringFace_MouseUp(object sender, MouseEventArgs e)
        {
            SwitchCoveringFace();
        }

        private void buttonSwitchCoveringFace_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void buttonSwitchCoveringFace_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SwitchCoveringFace();
            }
            ManageTabNavigation(button2D3D, Input_X, e);
        }

        /// <summary>
        /// Reached by arrow steps or committed text; code that writes the value sets
        /// PreventUpdatingPreview first.
        /// </summary>
        private void Input_X_ValueChanged(object sender, EventArgs e)
        {
            if (PreventUpdatingPreview) {return;}
            ApplyTranslationToPreview();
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
            // Handles digits, Backspace and Enter before any focus move.
            UpdateTranslationFromKeyBoard(e);
            if (buttonSwitchCoveringFace.Enabled)
            {
                ManageTabNavigation(buttonSwitchCoveringFace, Input_Y, e);
                return;
            }
            ManageTabNavigation(button2D3D, Input_Y, e);
        }

        private void Input_Y_ValueChanged(object sender, EventArgs e)
        {
            if (PreventUpdatingPreview) {return;}
            ApplyTranslationToPreview();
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
            UpdateTranslationFromKeyBoard(e);
            if(Input_Z.Enabled)
            {
                ManageTabNavigation(Input_X, Input_Z,e);
                return;
            }
            ManageTabNavigation(Input_X, buttonApply,e);
        }

        private void Input_Z_ValueChanged(object sender, EventArgs e)
        {
            if (PreventUpdatingPreview) {return;}
            ApplyTranslationToPreview();
        }

        private void Input_Z_Enter(object sender, EventArgs e)
        {
            HighlightInputOnEnter(Input_Z);
        }

        private void Input_Z_Click(object sender, EventArgs e)
        {
            HighlightInputOnClick(Input_Z);
        }

        private void Input_Z_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = ShouldSuppressKeyPress(e);
        }

        private void Input_Z_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateTranslationFromKeyBoard(e);
            ManageTabNavigation(Input_Y, buttonApply,e);
        }

        /// <summary>
        /// GlobalOrigin is read again first so that Translation yields only the step still missing
        /// from the current preview.
        /// </summary>
        private void ApplyTranslationToPreview()
        {
            if (PreviewTool.NumberOfNodes() >= 1)
            {
                GlobalOrigin = PreviewTool.FirstNodeCurrentCoordinates();
                // A zero step is ignored. Typing a value that matches the current preview
                // therefore moves nothing and raises no refresh.
                if (Translation.Length == 0) {return;}
                PreviewTool.ApplyTranslation(Translation);
                // When the first vertex lands back where the selection started, the preview is
                // cleared instead of holding a zero move.
                if (PreviewTool.FirstNodeCurrentCoordinates() == FirstNodeCoordinates)
                {
                    PreviewTool.Clear();
                }
                RefreshPanel?.Invoke();
            }
        }
        /// <summary>
        /// Entry point for a new selection. The preview and guizmo are cleared, then either loaded
        /// with the new vertices or, for an empty set, the inputs are zeroed and the control
        /// disabled.
        /// </summary>
        public void UpdateSelectedVertices(HashSet<WireframeVertex> vertices, FrameworkScene scene = null, WireframeCoveringFace currentCoveringFace = null)
        {
            InitializeFrameworkObjects(scene, currentCoveringFace);
            // Forces 3D when no covering face has ever been supplied, since 2D needs a face frame.
            HandleNotUsableCoveringFace(CurrentCoveringFace == null && currentCoveringFace == null);
            ResetScene();
            if (vertices.Count > 0)
            {
                // The set is kept by reference, and ResetInputs calls Clear on it.
                Vertices = vertices;
                PreviewTool.UpdateSelectedVertices(vertices);
                // Read after the preview tool has taken the selection, so it is the starting
                // position for both modes.
                FirstNodeCoordinates = PreviewTool.FirstNodeCurrentCoordinates();
                UpdateInterface();
            }
            else
            {
                ResetInputs();
            }
            RefreshPanel?.Invoke();
        }
        /// <summary>
        /// Builds the preview tool and guizmo only once; the covering face is adopted only if none
        /// is set yet.
        /// </summary>
        private void InitializeFrameworkObjects(FrameworkScene scene, WireframeCoveringFace currentCoveringFace)
        {
            if (PreviewTool == null)
            {
                PreviewTool = new NodeTranslationPreviewTool(scene);
            }
            if (Guizmo == null)
            {
                Guizmo = new Guizmo(scene, 0f, 0f, 0f);
            }
            if (currentCoveringFace != null && CurrentCoveringFace == null)
            {
                CurrentCoveringFace = currentCoveringFace;
            }
        }
        private void UpdateButtonSwitchCoveringFaceEnabled()
        {
            buttonSwitchCoveringFace.Enabled = Is2D && AreSelectedNodesBetweenTheSameCoveringFaces();
        }
        /// <summary>
        /// Needs at least one vertex, since First() runs before the count check. Returns true only
        /// when the first vertex touches more than one face and every vertex touches exactly the
        /// same faces. For example, {f1,f2} on both vertices gives true, while {f1,f2} and {f1}
        /// give false.
        /// </summary>
        public bool AreSelectedNodesBetweenTheSameCoveringFaces()
        {
            WireframeVertex Vertex = Vertices.First();
            bool Changement = Vertex.CoveringFaces.Count > 1 && !(Vertices.Count < 1);
            if (!Changement) {return Changement;}
            foreach (WireframeVertex OtherVertex in Vertices)
            {
                // The count comparison is a quick reject before SetEquals; the first vertex
                // compared with itself passes.
                Changement = Vertex.CoveringFaces.Count() == OtherVertex.CoveringFaces.Count() &&
                                (OtherVertex==Vertex||Vertex.CoveringFaces.SetEquals(OtherVertex.CoveringFaces));
                if (!Changement) { return Changement;}
            }
            return Changement;
        }
        /// <summary>
        /// The face is settled first because the 2D inputs, the switch button and the guizmo all
        /// read it.
        /// </summary>
        private void UpdateInterface()
        {
            UpdateCoveringFace();
            UpdateNumericalInputs();
            UpdateButtonSwitchCoveringFaceEnabled();
            UpdateGuizmo();
        }
        private void UpdateCoveringFace()
        {
            if (CurrentDimension == Dimension._2D)
            {
                WireframeVertex Vertex = Vertices.First();
                // Only the first vertex's faces are checked; if the current face is not among
                // them, its first face is taken and the camera is asked to follow.
                if (Vertex.CoveringFaces.Count() > 0 && !Vertex.CoveringFaces.Contains(CurrentCoveringFace))
                {
                    CurrentCoveringFace = Vertex.CoveringFaces.First();
                    HandleNotUsableCoveringFace(false);
                    UpdateCamera?.Invoke();
                }
            }
        }
        private void UpdateNumericalInputs()
        {
            // GlobalOrigin becomes the current preview position, and TranslationOrigin goes back
            // to the start, so in Translation mode the zeroed inputs stand for the start.
            GlobalOrigin = PreviewTool.FirstNodeCurrentCoordinates();
            TranslationOrigin = FirstNodeCoordinates;
            if (CurrentMod == NodeTranslationForm.Mod.Coordinates)
            {
                UpdateXYZ_Coordinates();
            }
            else
            {
                UpdateXYZ_Translation();
            }
            if (CurrentDimension == NodeTranslationForm.Dimension._3D)
            {
                Input_Z.Enabled = true;
                pictureBoxZ.BackColor = Color.Blue;
            }
            else
            {
                Input_Z.Enabled = false;
                pictureBoxZ.BackColor = Color.DarkBlue;
            }
        }
        private void UpdateXYZ_Coordinates()
        {
            PreventUpdatingPreview = true;
            if (CurrentDimension == NodeTranslationForm.Dimension._2D)
            {
                // Both the vertex and the face's BottomLeft are mapped into the face's 2D frame,
                // and their difference shows the position relative to that corner.
                Vect3 res = CurrentCoveringFace.Transform3Dto2D.AffineTransform(GlobalOrigin)-CurrentCoveringFace.Transform3Dto2D.AffineTransform(CurrentCoveringFace.BottomLeft);
                X = res.x;
                Y = res.y;
                Z = res.z;
            }
            else
            {
                X = GlobalOrigin.x;
                Y = GlobalOrigin.y;
                Z = GlobalOrigin.z;
            }
            PreventUpdatingPreview = false;
        }
        private void UpdateXYZ_Translation()
        {
            PreventUpdatingPreview = true;
            X = 0; Y = 0; Z = 0; 
            PreventUpdatingPreview = false;
        }
        private void UpdateGuizmo()
        {
            if (Guizmo != null)
            {
                if (Is2D)
                {
                    Guizmo.Mod = Guizmo.Dimension._2D;
                    Guizmo.Coords = CurrentCoveringFace.BottomLeft.ToVec3();
                    MatchGuizmoToCurrentCoveringFace();
                }
                else
                {
                    // In 3D, the guizmo is shifted by minus 10% of the face's 2D diagonal in X and
                    // Y, or by 0 with no face. With Min2D (0,0) and Max2D (30,40), the length is
                    // 50 and the shift is -5.
                    float OffsetLength = CurrentCoveringFace == null ? 0f : (float)((CurrentCoveringFace.Max2D - CurrentCoveringFace.Min2D).Length * -0.1);
                    Guizmo.Mod = Guizmo.Dimension._3D;
                    Guizmo.Coords = new vec3(0, 0, 0);
                    Guizmo.Transform = mat4.Translate(new vec3(OffsetLength,OffsetLength,0));
                }
                // Reduces to this: always visible in 3D, and visible in 2D only while vertices are
                // selected.
                Guizmo.Visible = !Is2D || (Is2D && NumberOfNodes() > 0);
                RefreshPanel?.Invoke();
            }
        }
        private void MatchGuizmoToCurrentCoveringFace()
        {
            // 10% of the face's 2D diagonal, for example 5 for a 30 by 40 face, used to lift the
            // guizmo off the face along the face's own Z.
            float OffsetLength = (float)((CurrentCoveringFace.Max2D - CurrentCoveringFace.Min2D).Length * 0.1);
            Guizmo.Transform = CurrentCoveringFace.Transform2Dto3D.ToMat4();
            // The face transform comes first in the product and the translations are multiplied
            // onto it. So they are expressed in the face's frame: Coords (BottomLeft) mapped into
            // that frame, then the lift.
            Guizmo.Transform *= Matrix4x4.CreateTranslation(CurrentCoveringFace.Transform3Dto2D.AffineTransform(Guizmo.Coords.ToVect3())).ToMat4();
            Guizmo.Transform *= mat4.Translate(new vec3(0, 0, OffsetLength));
        }
        /// <summary>
        /// Moves to the next face in the first vertex's CoveringFaces order, wrapping from the last
        /// face to the first: with [f1,f2,f3], f1 gives f2 and f3 gives f1. If the current face is
        /// not in the list, it stays. The pending preview move is undone first, then
        /// UpdateInterface rebuilds the inputs in the new frame.
        /// </summary>
        public void SwitchCoveringFace()
        {
            ClearBeforeSwitchingCoveringFace();
            WireframeVertex FirstVertexInList = Vertices.First();
            bool ReturnNextCoveringFaceInList = false;
            foreach (WireframeCoveringFace coveringFace in FirstVertexInList.CoveringFaces)
            {
                if (ReturnNextCoveringFaceInList)
                {
                    CurrentCoveringFace = coveringFace;
                    break;
                }
                if (coveringFace == CurrentCoveringFace)
                {
                    if(coveringFace == FirstVertexInList.CoveringFaces.Last())
                    {
                        CurrentCoveringFace = FirstVertexInList.CoveringFaces.First();
                        break;
                    }
                    ReturnNextCoveringFaceInList = true;
                }
            }
            UpdateInterface();
            UpdateCamera?.Invoke();
        }
        /// <summary>
        /// Both origins are set to the start before Translation is read, so the reversed step is
        /// computed from the start; the preview is then cleared.
        /// </summary>
        private void ClearBeforeSwitchingCoveringFace()
        {
            TranslationOrigin = FirstNodeCoordinates;
            GlobalOrigin = FirstNodeCoordinates;
            PreviewTool.ApplyTranslation(-Translation);
            PreviewTool.Clear();
        }
        /// <summary>
        /// Only when NotUsable is true in 2D does anything change: the control drops to 3D and
        /// disables the 2D/3D button so 2D cannot be picked without a face.
        /// </summary>
        private void HandleNotUsableCoveringFace(bool NotUsable)
        {
            if (Is2D & NotUsable)
            {
                Is2D = !Is2D;
                button2D3D.Text = "3D";
                ToolTip.SetToolTip(button2D3D, TextToolTip3D);
                button2D3D.Enabled = false;
            }
        }
        /// <summary>
        /// The flag keeps the zeroing of X, Y and Z away from the preview, which may not exist yet.
        /// </summary>
        private void ResetInputs()
        {
            PreventUpdatingPreview = true;
            Vertices?.Clear();
            GlobalOrigin = new Vect3();
            TranslationOrigin = new Vect3();
            FirstNodeCoordinates = new Vect3();
            X = 0; Y = 0; Z = 0;
            // Disabling the control also darkens the axis markers through
            // tc_position_EnabledChanged.
            this.Enabled = false;
            PreventUpdatingPreview = false;
        }
        public Vect3 FirstNodeCurrentCoordinates()
        {
            return PreviewTool.FirstNodeCurrentCoordinates();
        }
        public int NumberOfNodes()
        {
            return Vertices.Count();
        }
        private void ResetScene()
        {
            PreviewTool?.Clear();
            if (Guizmo != null)
            {
                Guizmo.Visible = false;
            }
            RefreshPanel?.Invoke();
        }
        public void Reset()
        {
            ResetInputs();
            ResetScene();
        }
        /// <summary>
        /// Changing mode leaves the preview as it is and only rewrites the inputs through
        /// UpdateInterface: zeros in Translation mode, the current position in Coordinates mode.
        /// </summary>
        public void UpdateButtonCoordinateTranslation()
        {
            IsCoordinates = !IsCoordinates;
            if (IsCoordinates)
            {
                tp_position.Text = labelCoordinates;
                buttonCoordinatesTranslation.Image = Properties.Resources.node_coordinates_32;
                ToolTip.SetToolTip(buttonCoordinatesTranslation, TextToolTipCoordinates);
            }
            else
            {
                tp_position.Text = labelTranslation;
                buttonCoordinatesTranslation.Image = Properties.Resources.node_translation_32;
                ToolTip.SetToolTip(buttonCoordinatesTranslation, TextToolTipTranslation);
            }
            UpdateInterface();
        }
        public void UpdateButton2D3D()
        {
            Is2D = !Is2D;
            if (Is2D)
            {
                button2D3D.Text = "2D";
                ToolTip.SetToolTip(button2D3D, TextToolTip2D);
                
            }
            else
            {
                button2D3D.Text = "3D";
                ToolTip.SetToolTip(button2D3D, TextToolTip3D);
            }
            UpdateInterface();
        }
        /// <summary>
        /// Entering an input selects all of its text, so typing replaces the value, and resets the
        /// click tracking.
        /// </summary>
        private void HighlightInputOnEnter(NumericUpDown input)
        {
            LastInputEntered = input;
            ClickedTwiceInARow = false;
            input.Select();
            input.Select(0, input.Text.Length);
        }
        /// <summary>
        /// Only the first click after entering an input reselects all of its text; later clicks in
        /// the same input are left to the control.
        /// </summary>
        private void HighlightInputOnClick(NumericUpDown input)
        {
            if (LastInputEntered != input || !ClickedTwiceInARow)
            {
                input.Select(0, input.Text.Length);
                ClickedTwiceInARow = true;
            }
        }
        /// <summary>
        /// On a digit or Backspace key-up the preview follows the typed text at once, and Enter
        /// also raises Apply. The flag keeps any ValueChanged raised while the inputs are read from
        /// starting a second, nested preview update.
        /// </summary>
        private void UpdateTranslationFromKeyBoard(KeyEventArgs e)
        {
            if (IsKeyUpANumber(e) || e.KeyData == Keys.Back) 
            {
                PreventUpdatingPreview = true;
                ApplyTranslationToPreview();
                PreventUpdatingPreview = false; return;
            }             
            if (e.KeyData == Keys.Return)
            {
                PreventUpdatingPreview = true;
                ApplyTranslationToPreview();
                Apply?.Invoke();
                PreventUpdatingPreview = false;
            }
        }
        /// <summary>
        /// Suppressing KeyPress for Tab, Enter and Shift+Tab keeps the inputs and buttons from
        /// acting on those keys; the KeyUp handlers deal with them instead.
        /// </summary>
        private bool ShouldSuppressKeyPress(KeyEventArgs e)
        {
            return (e.KeyData == Keys.Tab || e.KeyData == Keys.Return || 
                                            e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift));
        }
        /// <summary>
        /// LButton|Back|Shift has the same value as Shift+Tab, because Tab equals LButton|Back. The
        /// handlers build the cycle X, Y, Z, Apply, coordinates/translation button, 2D/3D button,
        /// switch-face button and back to X, skipping disabled members; Shift+Tab walks it
        /// backwards.
        /// </summary>
        private void ManageTabNavigation(Control previous, Control next, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                previous.Focus();
                e.Handled = true;
                return;
            }
            if (e.KeyData == Keys.Tab && e.Modifiers == 0)
            {
                next.Focus();
                e.Handled = true;
            }
        }
        /// <summary>
        /// With Caps Lock on, unshifted top-row digits and numpad digits count; with it off, numpad
        /// digits and Shift plus a top-row digit count. KeyData includes modifiers, so Ctrl+1 never
        /// counts, and neither does Shift+1 while Caps Lock is on.
        /// </summary>
        private bool IsKeyUpANumber(KeyEventArgs e)
        {
            if (Control.IsKeyLocked(Keys.Capital) || Control.IsKeyLocked(Keys.Capital))
            {
                switch(e.KeyData)
                {
                    case Keys.D0:
                    case Keys.D1:
                    case Keys.D2:
                    case Keys.D3:
                    case Keys.D4:
                    case Keys.D5:
                    case Keys.D6:
                    case Keys.D7:
                    case Keys.D8:
                    case Keys.D9:
                    case Keys.NumPad0:
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                    case Keys.NumPad6:
                    case Keys.NumPad7:
                    case Keys.NumPad8:
                    case Keys.NumPad9:
                    return true;
                    default:
                    return false;
                }
            }
            switch (e.KeyData)
            {
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Shift | Keys.D0:
                case Keys.Shift | Keys.D1:
                case Keys.Shift | Keys.D2:
                case Keys.Shift | Keys.D3:
                case Keys.Shift | Keys.D4:
                case Keys.Shift | Keys.D5:
                case Keys.Shift | Keys.D6:
                case Keys.Shift | Keys.D7:
                case Keys.Shift | Keys.D8:
                case Keys.Shift | Keys.D9: 
                return true;
                default:
                return false;
            }
        }
        /// <summary>
        /// Returning true marks key-down messages for Tab, Enter and Shift+Tab as handled, so the
        /// form's own focus moves and default buttons do not act. The key-up messages still arrive
        /// and drive the KeyUp handlers.
        /// </summary>
        protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
        {
            switch(keyData)
            {
                case Keys.Tab:
                case Keys.Return:
                case (Keys.LButton | Keys.Back | Keys.Shift):
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
