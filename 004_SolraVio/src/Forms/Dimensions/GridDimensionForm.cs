/*
 * Shows a small borderless dialog where the user types a new length for a grid dimension and picks
 * which side moves: left or right, up or down, or both. The caller builds the form, assigns the
 * callback delegates and calls Initialize before showing it. Initialize fills the Min/Max bounds
 * and sets which direction buttons are visible, using lock-dimension trees, infill sash data or
 * static-support data. UpdateLabels runs on every text change: it checks the typed number against
 * those bounds, enables or checks the buttons, and calls PreviewRequested with the length
 * difference. A key press or button click stores Orientation and sets DialogResult to OK. An
 * optional detailed mode pairs transom or mullion edges and shows two drawing panels with offset
 * radio buttons whose offsets are folded into the value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SolraVio.Forms.Tools;
using SolraVio.Properties;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using Framework3D.VirtualDatabase;
using Edge = Kernel.dotnet.Wireframe.WireframeEdge;
using Plane = Kernel.dotnet.MathUtils.Geometry.Plane3;
using Rectangle = System.Drawing.Rectangle;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;


namespace SolraVio.Forms.Dimensions {
    using Vector = GlmSharp.dvec3;

    /// <summary>
    /// Loaded handlers (Load, FormClosing, TextChanged, CheckedChanged, Paint, Render) read dim and
    /// SelectedCoveringFace, so Initialize must already have run when the form is shown.
    /// </summary>
    public class GridDimensionForm : AbstractDimensionForm
    {
        /// <summary>
        /// Invoked directly, with no null check, from UpdateLabels, btn_MouseEnter and
        /// PreviewDetailedDimension; the double is the typed value minus the current Start–End
        /// length, so 1200 typed on a 1000 dimension sends 200 and 900 sends -100.
        /// </summary>
        public Action<Dimension, double, EOrientation> PreviewRequested;
        /// <summary>
        /// Initialize sets this; almost every other method reads it, or the dim field behind it.
        /// </summary>
        public Dimension Dim
        {
            get {return dim;}
            set{dim=value;}
        }
        /// <summary>
        /// Bounds read by UpdateLabels, which enables a button only when the typed number lies
        /// strictly between its Min and Max; the Left pair also governs btn_down and the Right pair
        /// btn_up.
        /// </summary>
        public double MaxValueRight { get; set; }
        public double MinValueRight { get; set; }
        public double MaxValueLeft { get; set; }
        public double MinValueLeft { get; set; }
        public double MaxValueBoth { get; set; }
        public double MinValueBoth { get; set; }
        /// <summary>
        /// Set to 9.9e-3 in the constructor and used only there as the starting lower bound for all
        /// three Min values.
        /// </summary>
        public double MinThreshold { get; set; }

        /// <summary>
        /// Written only by ValidateButton; the caller reads it after the dialog returns OK to know
        /// which side to move.
        /// </summary>
        public EOrientation Orientation { get; private set; }
        
         /// <summary>
         /// Backing field of Dim; handlers read it directly.
         /// </summary>
         private Dimension dim;
        /// <summary>
        /// Start–End length rounded to two decimals at Load; UpdateLabels compares against it to
        /// flip the arrow images, and the detailed-mode preview adds offsets to it.
        /// </summary>
        private double DimSize;

        /// <summary>
        /// Covering face passed to Initialize; supplies the edges, vertices and directions used by
        /// the button and edge-pair logic.
        /// </summary>
        private WireframeCoveringFace SelectedCoveringFace;
        /// <summary>
        /// Scene callbacks used only by detailed mode: SelectGreen highlights the chosen edge pair,
        /// Deselect clears it before a new pair, RefreshScene redraws.
        /// </summary>
        public Action<List<GraphElement>, bool> SelectGreen;
        public Action Deselect;
        public Action RefreshScene;


        /// <summary>
        /// Maps the "right" role onto btn_up for a vertical dimension, so code written in terms of
        /// RightBtn/LeftBtn drives the up/down pair when dim.IsVertical.
        /// </summary>
        public RadioButton RightBtn
        {
            get
            {
                return !dim.IsVertical ? btn_right : btn_up;
            }
        }
        /// <summary>
        /// Counterpart of RightBtn: btn_left for horizontal, btn_down for vertical.
        /// </summary>
        public RadioButton LeftBtn
        {
            get
            {
                return !dim.IsVertical ? btn_left : btn_down;
            }
        }
        public RadioButton BothBtn
        {
            get
            {
                return btn_both;
            }
        }

        /// <summary>
        /// Enables or disables only the text box, not any radio button.
        /// </summary>
        public void setDimensionButtonEnabled(bool enable)
        {
            tb_dimension.Enabled = enable; 

        }

        /// <summary>
        /// Raised by ProcessCmdKey on Tab and Shift+Tab and never cleared in this class; the caller
        /// reads them after the dialog closes.
        /// </summary>
        public bool TabPressed { get; set; }
        public bool ShiftTabPressed { get; set; }

        /// <summary>
        /// Shows only the pair of arrow buttons that matches the dimension's axis, keeps Both
        /// visible, and checks up (vertical) or left (horizontal) by default.
        /// </summary>
        private void InitializeButtonsDefaultVisibility()
        {
            SuspendLayout();

            btn_down.Visible = dim.IsVertical;
            btn_up.Visible = dim.IsVertical;
            btn_left.Visible = !dim.IsVertical;
            btn_right.Visible = !dim.IsVertical;
            btn_both.Visible = true;

            // The Both image matches the axis; UpdateLabels later swaps it for the inside variant
            // when the value shrinks.
            if (dim.IsVertical){
                btn_both.Image = Resources.v_outside;
                btn_up.Checked = true;
            }
            else{
                btn_both.Image = Resources.h_outside;
                btn_left.Checked = true;
            }

            ResumeLayout();
        }

        /// <summary>
        /// The designer places both drawing panels side by side; for a vertical dimension this
        /// stacks them instead and moves the radio columns and the bar beside them.
        /// </summary>
        private void InitializeDetailedDimensionsPanel()
        {
            SuspendLayout();
            if (dim.IsVertical) {
                btn_combination.Image = Resources.icons8_fleche_droite_20;
                // Example with designer values: first panel at x=3, width 157; last at x=161, so
                // gap = 161 - 160 = 1, and the last panel moves to (3, 39 + 157 + 1 = 197).
                var gap = last_drawing_panel.Location.X - (first_drawing_panel.Location.X + first_drawing_panel.Width);
                last_drawing_panel.Location = new Point(first_drawing_panel.Location.X,
                    first_drawing_panel.Location.Y + first_drawing_panel.Height + gap);
                // The top radio column goes just right of the first panel (x=160); the bottom
                // column starts one gap below the moved last panel (y=198).
                flowLayoutPanelTop.Location = new Point(first_drawing_panel.Location.X + first_drawing_panel.Width, first_drawing_panel.Location.Y);
                flowLayoutPanelBottom.Location = new Point(first_drawing_panel.Location.X + first_drawing_panel.Width,
                    last_drawing_panel.Location.Y + gap);
                // The bar sits right of the radio columns (160 + 32 = 192) and is turned upright:
                // its width becomes its former height (23) and its height spans both panels plus
                // the gap (157 + 157 + 1 = 315).
                panel_dimension_bar.Location = new Point(flowLayoutPanelTop.Location.X + flowLayoutPanelTop.Width,first_drawing_panel.Location.Y);
                panel_dimension_bar.Size = new Size(panel_dimension_bar.Height, first_drawing_panel.Height + last_drawing_panel.Height + gap);
            }
            else {
                btn_combination.Image = Resources.icons8_fleche_haut_20;
            }

            // Both drawing panels stay hidden until the detailed-dimension check box is ticked.
            first_drawing_panel.Visible = false;
            last_drawing_panel.Visible = false;
            ResumeLayout();
        }

        /// <summary>
        /// MinThreshold must be set before it is copied into the Min values; the Max values start
        /// at float.MaxValue so a direction is unbounded until Initialize narrows it.
        /// </summary>
        public GridDimensionForm(Rectangle parentRect)
            : base(parentRect)
        {
            MinThreshold = 9.9e-3;

            InitializeComponent();
            MinValueRight = MinThreshold;
            MaxValueRight = float.MaxValue;
            MinValueLeft = MinThreshold;
            MaxValueLeft = float.MaxValue;
            MinValueBoth = MinThreshold;
            MaxValueBoth = float.MaxValue;
             // The drawing managers wrap the two panels created by InitializeComponent, so they
             // must be built after it.
             mEdgeDrawingManagementFirst = new SolraVio.Forms.Tools.EdgeDrawingManagement(first_drawing_panel);
             mEdgeDrawingManagementLast = new SolraVio.Forms.Tools.EdgeDrawingManagement(last_drawing_panel);

            // Tooltips are translated once here; the "FRMW3D" argument selects the translation
            // source.
            H_Translate translate = new H_Translate("FRMW3D");
            Translate(translate);
        }

        /// <summary>
        /// Resolves the dimension into one of three cases and sets button visibility and bounds.
        /// Infill-face dimensions use the infill grid's sashes. Dimensions whose data is
        /// TelterelStaticSupportDimInfo get fixed bounds. All others use a union tree of linked
        /// covering faces. When edgeToMove is given, the infill and fallback cases use
        /// ConfigureButtonForEdgesToMove instead of tree-based configuration.
        /// </summary>
        public void Initialize(Dimension dim, bool ShowOverlapDimensions,
            WireframeCoveringFace selectedCoveringFace, Framework framework3D, Camera camera,Edge edgeToMove)
        {
            this.Dim = dim;
            SelectedCoveringFace = selectedCoveringFace;

            // Default visibility is applied first; later branches only override what they need.
            InitializeButtonsDefaultVisibility();
            InitializeDetailedDimensionsPanel();

            // With overlap shown, the node is built between points pulled in by the overlap
            // vectors, so it matches the overlap-reduced dimension in the tree.
            Vector start = (ShowOverlapDimensions ? dim.Start - dim.OverlapStart : dim.Start);
            Vector end = (ShowOverlapDimensions ? dim.End - dim.OverlapEnd : dim.End);

            // The node is the lock-tree view of this dimension; its direction vector is end minus
            // start and it carries the vertical flag.
            var node = new LockDimensionNode(start,
                                            end,
                                            (end - start), dim.IsVertical);

            // A WireframeFace here means the dimension belongs to an infill grid; its sashes and
            // lock roots drive the bounds.
            var infillFace = dim.Face as WireframeFace;
            if (infillFace != null)
            {
                // Global infill dimensions never offer a single-side move: left/right are hidden;
                // vertical ones also hide Both and disable typing, and horizontal ones allow Both
                // only if the grid reports the dimension resizable.
                if (dim.IsGlobal)
                {
                    LeftBtn.Visible = false;
                    RightBtn.Visible = false;
                    if (dim.IsVertical)
                    {
                        BothBtn.Visible = false;
                        setDimensionButtonEnabled(false);
                    }
                    else {
                        bool isResizable = infillFace.InfillGrid.IsResizable(dim);
                        setDimensionButtonEnabled(isResizable);
                        BothBtn.Enabled = isResizable;
                        BothBtn.Visible = isResizable;
                        BothBtn.Checked =isResizable; // sets dimension button checked

                    }
                    // Both's range: minimum is the min size of this dimension's sash; maximum
                    // starts at that sash's root distance and adds, for each other sash whose lock
                    // root on this axis is unlocked, its distance minus its own min size.
                    if (BothBtn.Enabled)
                    {
                        List<WireframeSash> sashes = infillFace.InfillGrid.Sashes.ToList();
                        MinValueBoth = sashes[dim.SashIndex].GetMinSize(dim.IsVertical ? LockOrientation.Vertical : LockOrientation.Horizontal);
                        // Example: sash lengths 1000 (this one), 800 unlocked with min 300, 600
                        // locked → MaxValueBoth = 1000 + (800 - 300) = 1500.
                        MaxValueBoth = dim.IsVertical ?
                           sashes[dim.SashIndex].VerticalRoot.Distance : sashes[dim.SashIndex].HorizontalRoot.Distance;

                        for (int i = 0; i < sashes.Count; i++)
                        {
                            if (i != dim.SashIndex)
                            {
                                LockDimensionRoot lockRoot = sashes[i].LockRoot(dim.IsVertical ? LockOrientation.Vertical : LockOrientation.Horizontal);
                                if (!lockRoot.IsLocked())
                                {
                                    MaxValueBoth = (MaxValueBoth) + 
                                        (dim.IsVertical ? sashes[i].VerticalRoot.Distance : sashes[i].HorizontalRoot.Distance);
                                    var minLengthTree_2 = sashes[i].GetMinSize(dim.IsVertical ? LockOrientation.Vertical : LockOrientation.Horizontal);
                                    MaxValueBoth = MaxValueBoth-minLengthTree_2;
                                }
                            }
                        }
                       
                        // Returns here so nothing further overrides the Both bounds just computed.
                        return;
                    }
                }
                else
                {
                    // A non-global infill dimension with a specific edge to move shows a single
                    // direction button chosen from that edge's position.
                    if (edgeToMove != null)
                    {
                        ConfigureButtonForEdgesToMove(edgeToMove);
                        return;
                    }
                    // Every sash's horizontal and vertical lock flags are saved and then forced to
                    // locked while the tree is built and ConfigureButtons runs; the loop after it
                    // writes back any flag that differs from the saved one.
                    List<WireframeSash> sashes = infillFace.InfillGrid.Sashes.ToList();
                    var lockRootHBackUp = new List<bool>();
                    var lockRootVBackUp = new List<bool>();
                    foreach (var sash in sashes)
                    {
                        lockRootHBackUp.Add(sash.HorizontalRoot.Locked);
                        sash.HorizontalRoot.Locked = true;
                        lockRootVBackUp.Add(sash.VerticalRoot.Locked);
                        sash.VerticalRoot.Locked = true;

                    }
                    // The tree is rooted at this dimension's sash root on the dimension's axis, so
                    // only that sash's subdivisions are considered.
                    var dimensionsTree = dim.IsVertical ? new LockDimensionTree(sashes[dim.SashIndex].VerticalRoot) :
                        new LockDimensionTree(sashes[dim.SashIndex].HorizontalRoot);
                    WireframeSash sashContaingNode = sashes.ElementAt(dim.SashIndex);
                    // The tree is transformed by the matrix the sash derives from its normal
                    // before ConfigureButtons compares it with the node.
                    Matrix4x4 matrixCSNormal = sashContaingNode.GetMatrixCoordinateSystemFromNormal();
                    dimensionsTree.HomogenTransform(matrixCSNormal);
                    ConfigureButtons(node, dimensionsTree, framework3D, camera);
                    // Both backup lists were filled in the same sash order, so index i restores
                    // the same sash.
                    for (int i = 0; i < lockRootHBackUp.Count; i++)
                    {
                        if (sashes[i].HorizontalRoot.Locked != lockRootHBackUp[i])
                        {
                            sashes[i].HorizontalRoot.Locked = lockRootHBackUp[i];
                        }
                        if (sashes[i].VerticalRoot.Locked != lockRootVBackUp[i])
                        {
                            sashes[i].VerticalRoot.Locked = lockRootVBackUp[i];
                        }
                    }
                        return;

                }
            }
            else if (dim.data is TelterelStaticSupportDimInfo)
            {
                    // Static-support dimensions get the same range on every side: values strictly
                    // between -1 and MaxMovement + 1, e.g. MaxMovement 50 accepts anything from 0
                    // up to 50.9; visibility stays at the defaults.
                    MaxValueLeft = (dim.data as TelterelStaticSupportDimInfo).MaxMovement + 1;
                    MaxValueRight = (dim.data as TelterelStaticSupportDimInfo).MaxMovement + 1;
                    MaxValueBoth = (dim.data as TelterelStaticSupportDimInfo).MaxMovement + 1;


                    MinValueLeft = -1;
                    MinValueRight = -1;
                    MinValueBoth = -1;
                    return;

            }else
            {
                // The fallback case covers covering-face dimensions outside an infill grid.
                if (edgeToMove != null)
                {
                    ConfigureButtonForEdgesToMove(edgeToMove);
                    return;
                }

                // Covering faces linked along the node's axis are gathered from the whole
                // wireframe, and their trees are merged with the node into one union tree.
                var linkedCoveringFaces = SelectedCoveringFace.GetLinkedCoveringFaces(node.isVertical(), framework3D.Wireframe.CoveringFaces);
                var dimensionsTree = Kernel.dotnet.Wireframe.Utility.ComputeUnionTree(node,linkedCoveringFaces);
                ConfigureButtons(node, dimensionsTree, framework3D, camera);
            }
        }
        /// <summary>
        /// Requires Dim.data to be a list of at least two edges; any failed check returns early and
        /// leaves the default buttons. Otherwise the edges are reduced to those touching the
        /// reference contour edge's covering faces, sorted by distance from it, and the two nearest
        /// give the common face. Exactly one of LeftBtn/RightBtn is shown and checked, depending on
        /// which side of that face the moved edge lies, and Both is hidden.
        /// </summary>
        private void ConfigureButtonForEdgesToMove(Edge edgesToMove)
        {

              List<Edge> edges = Dim.data as List<Edge>;

            if (edges == null || edges.Count<2)
            {
                return;
            }
            // Vertical dimensions measure from the face's left contour edge, horizontal ones from
            // its bottom contour edge.
            if (Dim.IsVertical)
            {
                Edge leftEdge =
                    SelectedCoveringFace.ContourEdges.ToList().Find(edg => SelectedCoveringFace.EdgeIsOnLeftSide(edg));
                if (leftEdge == null)
                {
                    return;
                }

                // Keeps only edges sharing at least one covering face with the left edge, then
                // orders them nearest first by center distance.
                edges = edges.Where(edg => edg.CoveringFaces.Intersect(leftEdge.CoveringFaces).Count() > 0).ToList();
                edges = edges.OrderBy(edg => (edg.Center - leftEdge.Center).Length).ToList();
            }
            else
            {
                Edge bottomEdge =
                    SelectedCoveringFace.ContourEdges.ToList()
                        .Find(edg => SelectedCoveringFace.EdgeIsOnBottomSide(edg));
                if (bottomEdge == null)
                {
                    return;
                }

                edges = edges.Where(edg => edg.CoveringFaces.Intersect(bottomEdge.CoveringFaces).Count() > 0).ToList();
                edges = edges.OrderBy(edg => (edg.Center - bottomEdge.Center).Length).ToList();
            }
            // Filtering can leave fewer than two edges, in which case no common face can be found.
            if (edges.Count < 2)
            {
                return;
            }
            WireframeFace commonFace = edges[0].CommonFaceWith(edges[1]);

            // An edge on the bottom or right of the face enables the left/down role; on the top,
            // the right/up role; any other position falls to the right/up role.
            if (edgesToMove.IsOnBottomOfFace(commonFace)){
                LeftBtn.Visible = true;
                LeftBtn.Checked = true;
                RightBtn.Visible = false;
            }
            else if (edgesToMove.IsOnTopOfFace(commonFace))
            {
                RightBtn.Visible = true;
                RightBtn.Checked = true;
                LeftBtn.Visible = false;
            }
            else if (edgesToMove.IsOnRightOfFace(commonFace))
            {
                LeftBtn.Visible = true;
                LeftBtn.Checked = true;
                RightBtn.Visible = false;
            }
            else 
            {
                RightBtn.Visible = true;
                RightBtn.Checked = true;
                LeftBtn.Visible = false;
            }
            // A moved edge gives a one-sided change, so Both is never offered in this path.
            BothBtn.Visible = false;
        }

        /// <summary>
        /// Builds the (first, last) edge pairs that detailed mode cycles through: transoms for
        /// vertical dimensions, mullions for horizontal ones. Returns an empty list when the
        /// dimension is neither global nor carries an edge list, which makes detailed mode show
        /// nothing.
        /// </summary>
        private List<Tuple<Edge, Edge>> GetEdgeCombinationForDetailedDimension()
        {

            List<Tuple<Edge, Edge>> edgesCombination = new List<Tuple<Edge, Edge>>();
            // Non-global dimensions need Dim.data as a List<Edge>, since the pairs are found from
            // the edges being moved.
            if (!Dim.IsGlobal && !(Dim.data is List<Edge>))
            {
                return edgesCombination;
            }
            if (Dim.IsVertical)
            {
                List<Edge> listTransom = new List<Edge>();
                if (Dim.IsGlobal)
                {
                    // Global vertical case: the face's transom contour edges are taken in pairs
                    // after sorting by x in face 2D coordinates; 4 transoms give pairs (0,1) and
                    // (2,3), and an odd last one is left unpaired.
                    listTransom = SelectedCoveringFace.ContourEdges.Where(edg => edg.IsTransom).ToList();

                    //transoms have only 2 vertices, edges can be on the same height (vertically) it is therefore necessary to differant them with the X axis position
                    listTransom = listTransom.OrderBy(edg => Kernel.dotnet.Wireframe.Utility.HomogeneTransform(edg.Center, SelectedCoveringFace.Transform3Dto2D).x).ToList();
                    // Within a pair, the edge that has a bottom face inside this covering face
                    // goes first.
                    for(int i= 0;i + 1 < listTransom.Count;i+=2)
                    {
                        if(listTransom[i].HasABottomFaceContainedInto(SelectedCoveringFace.Faces)){
                            edgesCombination.Add((Tuple.Create(listTransom[i], listTransom[i+1])));
                        }
                        else
                        {
                            edgesCombination.Add((Tuple.Create(listTransom[i+1], listTransom[i])));
                        }
                    }
                }else{
                    // Gathers, without duplicates, every transom of the covering face that shares
                    // a vertex with one of the moved edges.
                    foreach (var edgeToMove in (Dim.data as List<Edge>))
                    {
                        foreach (var edgeFaceShared in SelectedCoveringFace.Edges)
                        {
                            if (edgeFaceShared.IsTransom && !listTransom.Contains(edgeFaceShared) && edgeFaceShared.HasCommonVertex(edgeToMove))
                            {
                                listTransom.Add(edgeFaceShared);
                            }
                        }
                    }
                    // When a moved edge lies on the face's left side, candidates are sorted by
                    // center distance to it so nearer transoms start pairs first.
                    var leftEdge =(Dim.data as List<Edge>).Find(edg => SelectedCoveringFace.EdgeIsOnLeftSide(edg));
                    if (leftEdge != null)
                    {
                        listTransom = listTransom.OrderBy(edg => (edg.Center - leftEdge.Center).Length).ToList();
                    }

                    // An edge already in any pair is skipped as a start, but one start adds a pair
                    // for every other candidate it shares a face with, with the edge on top of
                    // that face placed first.
                    foreach (var edge1 in listTransom)
                    {
                        if (!edgesCombination.Exists(tup => tup.Item1 == edge1 || tup.Item2 == edge1))
                        {
                            foreach (var edge2 in listTransom)
                            {
                                if (edge1 == edge2)
                                {
                                    continue;
                                }

                                // Candidates without a common face cannot bound a single opening
                                // and are not paired.
                                var commonFace = edge1.CommonFaceWith(edge2);
                                if (commonFace == null)
                                {
                                    continue;
                                }
                                if (edge1.IsOnTopOfFace(commonFace))
                                {
                                    edgesCombination.Add((Tuple.Create(edge1, edge2)));
                                }else
                                {
                                    edgesCombination.Add((Tuple.Create(edge2, edge1)));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Mirrors the vertical branch for mullions, sorting by the 2D y coordinate and
                // using right-face and left-of-face tests.
                List<Edge> listMullion = new List<Edge>();
                if (Dim.IsGlobal)
                {
                    listMullion = SelectedCoveringFace.ContourEdges.Where(edg => edg.IsMullion).ToList();

                    //mullion have only 2 vertices, edges can be at the same position (horizontally) it is therefore necessary to differant them with the Y axis position
                    listMullion = listMullion.OrderBy(edg =>Kernel.dotnet.Wireframe.Utility.HomogeneTransform(edg.Center, SelectedCoveringFace.Transform3Dto2D).y).ToList();
                    // The edge that has a right face inside this covering face goes first.
                    for(int i= 0;i + 1 < listMullion.Count;i+=2)
                    {
                        if(listMullion[i].HasARightFaceContainedInto(SelectedCoveringFace.Faces)){
                            edgesCombination.Add((Tuple.Create(listMullion[i], listMullion[i+1])));
                        }
                        else
                        {
                            edgesCombination.Add((Tuple.Create(listMullion[i+1], listMullion[i])));
                        }
                    }
                }else{
                    foreach (var edgeToMove in (Dim.data as List<Edge>))
                    {
                        foreach (var edgeFaceShared in SelectedCoveringFace.Edges)
                        {
                            if (edgeFaceShared.IsMullion && !listMullion.Contains(edgeFaceShared) && edgeFaceShared.HasCommonVertex(edgeToMove))
                            {
                                listMullion.Add(edgeFaceShared);
                            }
                        }
                    }

                    // The bottom-side moved edge is the distance reference here, in place of the
                    // left edge used for transoms.
                    var bottomEdge = (Dim.data as List<Edge>).Find( edg => SelectedCoveringFace.EdgeIsOnBottomSide(edg));
                    if (bottomEdge != null)
                    {
                        listMullion = listMullion.OrderBy(edg => (edg.Center - bottomEdge.Center).Length).ToList();
                    }
                    // Same pairing rule as for transoms: the edge on the left of the shared face
                    // is placed first.
                    foreach (var edge1 in listMullion)
                    {
                        if (!edgesCombination.Exists(tup => tup.Item1 == edge1 || tup.Item2 == edge1))
                        {

                            foreach (var edge2 in listMullion)
                            {
                                if (edge1 == edge2)
                                {
                                    continue;
                                }

                                var commonFace = edge1.CommonFaceWith(edge2);
                                if (commonFace == null)
                                {
                                    continue;
                                }
                                if (edge1.IsOnLeftOfFace(commonFace))
                                {
                                    edgesCombination.Add((Tuple.Create(edge1, edge2)));
                                }
                                else
                                {
                                    edgesCombination.Add((Tuple.Create(edge2, edge1)));
                                }

                            }
                        }
                    }
                }

            }

            return edgesCombination;
        }
        

        /// <summary>
        /// Finds the node's parent in the tree; only when it exists are the resizable nodes
        /// collected and the max bounds computed. Then evaluates the two directions of the
        /// dimension's axis, checks and shows buttons accordingly, and enables typing only if the
        /// tree calls the node resizable and at least one direction is available.
        /// </summary>
        private void ConfigureButtons(LockDimensionNode node, LockDimensionTree dimensionsTree,
                Framework framework3D, Camera camera)
        {
            // A null parent leaves the resizable list empty and passes false as
            // hasParentDimensionLocked, so the Max values keep their earlier values.
            LockDimensionNode parentNode = dimensionsTree.Root.getParentNode(node);
            var listNodesResizable = new List<LockDimensionNode>();

            if (parentNode != null)
            {
                HashSet<Edge> edges = new HashSet<Edge>();
                // Dimensions without a face draw their candidate edges from every covering face
                // linked along the node's axis; others use only the selected covering face's
                // edges.
                if (Dim.Face == null)
                {
                    HashSet<WireframeCoveringFace> linkedCoveringFaces = 
                        SelectedCoveringFace.GetLinkedCoveringFaces(node.isVertical(), framework3D.Wireframe.CoveringFaces);
                    linkedCoveringFaces.ToList().ForEach(covFace => edges.UnionWith(covFace.Edges));
                }else
                {
                    edges = SelectedCoveringFace.Edges;
                }
                dimensionsTree.Root.ComputeListNodesToResize(parentNode, out listNodesResizable, edges);
                // The node itself joins the resizable list only when the tree holds an equal node.
                if (dimensionsTree.getEqualNode(node) != null)
                {
                    listNodesResizable.Add(node);
                }
            }

            // Left/Down is computed before Right/Up; the second call sees the first call's Max
            // value when it computes MaxValueBoth.
            bool rightBtnEnabled = false;
            bool leftBtnEnabled = false;

            if (Dim.IsVertical) {
                leftBtnEnabled = computeRadioButtonsMinMaxValues(EOrientation.Down, node, dimensionsTree, parentNode != null, listNodesResizable, camera, framework3D);
                rightBtnEnabled = computeRadioButtonsMinMaxValues(EOrientation.Up, node, dimensionsTree, parentNode != null, listNodesResizable, camera, framework3D);

            } else {
                
                leftBtnEnabled = computeRadioButtonsMinMaxValues(EOrientation.Left, node, dimensionsTree, parentNode != null, listNodesResizable, camera, framework3D);
                rightBtnEnabled = computeRadioButtonsMinMaxValues(EOrientation.Right, node, dimensionsTree, parentNode != null, listNodesResizable, camera, framework3D);
            }

            //set default checked value for the dialog box according to listNodesResizable and node.direction
            LeftBtn.Checked = leftBtnEnabled;
            RightBtn.Checked = rightBtnEnabled;

            // Both needs room on both sides, so it is visible only when both directions are
            // available.
            BothBtn.Visible = (leftBtnEnabled && rightBtnEnabled);

            // The text box is enabled only when the tree calls the node resizable and at least one
            // direction is available.
            bool isResizable = dimensionsTree.IsResizable(node);
            setDimensionButtonEnabled(isResizable && (leftBtnEnabled || rightBtnEnabled));
        }

        /// <summary>
        /// Decides whether one direction is usable and, if so, sets its Min value and possibly its
        /// Max value. Returns false when the tree locks that direction, or, for Door and Window
        /// buildings, when no vertex in the node's plane has an edge running that way. Which button
        /// (LeftBtn or RightBtn) gets the resulting visibility depends on whether the
        /// camera-derived direction matches the face direction.
        /// </summary>
        private bool computeRadioButtonsMinMaxValues(EOrientation orientation, LockDimensionNode node, LockDimensionTree dimensionsTree, bool hasParentDimensionLocked,
                   List<LockDimensionNode> listNodesResizable, Camera camera, Framework framework3D)
        {
            Vect3 dimensionDirection;
            Vector expectedDir;
            Plane nodePlane;
            // The covering face's own horizontal and vertical axes are the reference for Right/Up;
            // Left/Down use their negatives.
            Vector horizontalDir = Kernel.dotnet.Wireframe.Utility.ToDVec3(SelectedCoveringFace.HorizontalDir);
            Vector verticalDir = Kernel.dotnet.Wireframe.Utility.ToDVec3(SelectedCoveringFace.VerticalDir);
            WireframeGroup group=SelectedCoveringFace.Faces.First().Group;
            // For an infill group the min-size lookup works on the sash holding this dimension;
            // otherwise the group itself is used.
            WireframeGroup GroupContainingNode= group is WireframeInfillGroup ?((WireframeInfillGroup)group).Sashes.ElementAt(Dim.SashIndex):group;
            // The camera-derived direction for this orientation is compared below with the
            // face-based expected direction.
            Kernel.dotnet.Wireframe.Utility.getDirectionMethodCamera(node, orientation, out dimensionDirection, camera);

            // Temporary storage for orientation pair. 
            RadioButton orientationPositive;
            // Positive and negative are the buttons to update when the camera direction differs
            // from, or matches, the expected direction.
            RadioButton orientationNegative;

            if (orientation == EOrientation.Right || orientation == EOrientation.Up) {

                expectedDir = orientation == EOrientation.Right ? horizontalDir : verticalDir;
                orientationPositive = LeftBtn;
                orientationNegative = RightBtn;

            }
            else {

                expectedDir = orientation == EOrientation.Left ? -horizontalDir : -verticalDir;
                orientationPositive = RightBtn;
                orientationNegative = LeftBtn;
            }
            // Normalized so the lock check and the one-unit step along the edges below use a unit
            // vector.
            expectedDir = expectedDir.Normalized;

            // A direction locked in the tree is never offered.
            bool visibleButton = (!dimensionsTree.IsLockedDirection(node, new Vect3(expectedDir.x,expectedDir.y,expectedDir.z)));
            if (visibleButton)
            {
                if (framework3D.BuildingType == BuildingTypeEnum.Door || framework3D.BuildingType == BuildingTypeEnum.Window)
                {
                    //checks if there are any vertices that belongs to the plane containing the current dimension. If nor, then the Button should not be visible

                    nodePlane = node.getPlaneDirection(dimensionDirection);
                    // Starts false; only a vertex in the node's plane whose edge contains the
                    // point one unit along expectedDir turns it back on.
                    visibleButton = false;
                    foreach (var vertex in SelectedCoveringFace.Vertices.Where(v => nodePlane.ContainsPoint(v.Coords)))
                    {
                        if (vertex.Edges.ToList().Exists(edg => edg.Segment.ContainsPoint(vertex.Coords + Kernel.dotnet.Wireframe.Utility.ToVect3(expectedDir))))
                        {
                            visibleButton = true;
                            break;
                        }
                    }

                }
            }
            //set (position dependant) button direction information
            if (!Vector.ApproxEqual(expectedDir, new Vector(dimensionDirection.x, dimensionDirection.y, dimensionDirection.z), 1e-3))
            {
                // When the view flips the axis, the opposite-named button is the one that moves
                // this side, e.g. Right with a reversed camera direction updates LeftBtn.
                orientationPositive.Visible = visibleButton;
            }
            else {
                orientationNegative.Visible = visibleButton;
            }

            //set min/max values
            if (visibleButton)
            {
                // Up/Down queries vertical minimum sizes, Left/Right horizontal ones.
                LockOrientation lockOrientation = (orientation == EOrientation.Down || orientation == EOrientation.Up) ? LockOrientation.Vertical : LockOrientation.Horizontal;
                double maxVal = -1;
                

                // A usable direction lowers its own Min and Both's Min to -1, so any value above
                // -1 passes the lower check.
                MinValueBoth = maxVal;

                if(orientation == EOrientation.Right || orientation == EOrientation.Up)
                {
                    MinValueRight = maxVal;
                }else
                {
                    MinValueLeft = maxVal;
                }

                if (hasParentDimensionLocked)
                {

                    // The maximum starts at the node's length and grows by the slack (distance
                    // minus minimum size) of each resizable node this side may shrink.
                    double totalDimensionPossible = node.Distance;
                    // Infill groups count nodes lying in the move direction or contained in the
                    // node; other groups count nodes in the direction that are neither contained
                    // in the node nor on the same planes.
                    if (group is WireframeInfillGroup)
                    { 
                        foreach (var nodeResizable in listNodesResizable)
                        {
                            if (!nodeResizable.EqualsPlanes(node))
                            {
                                if (nodeResizable.IsLocatedInTheDirectionOf(dimensionDirection,node) || node.contains(nodeResizable))
                                {
                                    totalDimensionPossible += nodeResizable.Distance;
                                    totalDimensionPossible -= Kernel.dotnet.Wireframe.Utility.GetDimensionMinSize(lockOrientation,nodeResizable, dimensionsTree.Root,GroupContainingNode, true); 
                                }
                            }
                        }
                    }else
                    {
                        // Outside infill grids the minimum sizes come from the covering face's own
                        // lock tree on the matching axis.
                        LockDimensionRoot dimRoot = lockOrientation == LockOrientation.Vertical ? SelectedCoveringFace.VerticalLockDimTree.Root : SelectedCoveringFace.HorizontalLockDimTree.Root;
                        foreach (var nodeResizable in listNodesResizable)
                        {
                            if (nodeResizable.IsLocatedInTheDirectionOf(dimensionDirection, node)&& !node.contains(nodeResizable) && !node.EqualsPlanes(nodeResizable))
                            {
                                totalDimensionPossible += nodeResizable.Distance;
                                totalDimensionPossible -= Kernel.dotnet.Wireframe.Utility.GetDimensionMinSize(lockOrientation,nodeResizable, dimRoot, GroupContainingNode, true);
                            }
                        }

                    }
                    if (orientation == EOrientation.Right || orientation == EOrientation.Up)
                    {
                        MaxValueRight = totalDimensionPossible;
                    }
                    else
                    {
                        MaxValueLeft = totalDimensionPossible;
                    }

                    // Growing both sides equally gives each side at most min(Right, Left) -
                    // distance extra, so the total is 2·min - distance; with distance 1000, left
                    // max 1300 and right max 1200 this is 1400.
                    MaxValueBoth = (Math.Min(MaxValueRight, MaxValueLeft) * 2 - node.Distance);

                }
            }
            // Returns the final visibility, which ConfigureButtons uses both to check the button
            // and to decide Both's visibility.
            return visibleButton;
        }

        /// <summary>
        /// Each Get call takes a translation key and the text used as fallback.
        /// </summary>
        private void Translate(H_Translate aTranslation)
        {
            toolTip1.SetToolTip(btn_up, aTranslation.Get(532, "__Shortcut: up arrow key"));
            toolTip1.SetToolTip(btn_left, aTranslation.Get(533, "__Shortcut: left arrow key"));
            toolTip1.SetToolTip(btn_down, aTranslation.Get(534, "__Shortcut: down arrow key"));
            toolTip1.SetToolTip(btn_right, aTranslation.Get(535, "__Shortcut: right arrow key"));
            toolTip1.SetToolTip(btn_both, aTranslation.Get(536, "__Shortcut: spacebar"));



            toolTip1.SetToolTip(checkBox_detailed_dim, aTranslation.Get(537, "__Detailed dimensions"));
            toolTip1.SetToolTip(btn_combination, aTranslation.Get(538, "__Next combination"));

            // Five position labels per group, ordered outside, inside, reference, inside, outside,
            // are shared by the four radio-button groups.
            string outsideTop = aTranslation.Get(539, "__Outside top");
            string outsideBottom = aTranslation.Get(540, "__Outside bottom");
            string insideTop = aTranslation.Get(541, "__Inside top");
            string insideBottom = aTranslation.Get(542, "__Inside bottom");
            string outsideLeft = aTranslation.Get(587, "__Outside left");
            string insideLeft = aTranslation.Get(588, "__Inside left");
            string outsideRight = aTranslation.Get(589, "__Outside right");
            string insideRight = aTranslation.Get(590, "__Inside right");
            string reference = aTranslation.Get(543, "__Wireframe");
            

            //Panel Gauche
            toolTip1.SetToolTip(radioButton1, outsideLeft);
            // Buttons 1–5 and 6–10 are the first and last rows for horizontal dimensions; 11–15
            // and 16–20 are the first and last columns for vertical ones.
            toolTip1.SetToolTip(radioButton2, insideLeft);
            toolTip1.SetToolTip(radioButton3, reference);
            toolTip1.SetToolTip(radioButton4, insideRight);
            toolTip1.SetToolTip(radioButton5, outsideRight);

            //Panel Droite
            toolTip1.SetToolTip(radioButton6, outsideLeft);
            toolTip1.SetToolTip(radioButton7, insideLeft);
            toolTip1.SetToolTip(radioButton8, reference);
            toolTip1.SetToolTip(radioButton9, insideRight);
            toolTip1.SetToolTip(radioButton10, outsideRight);

            //Panel Haut 
            toolTip1.SetToolTip(radioButton11, outsideTop);
            toolTip1.SetToolTip(radioButton12, insideTop);
            toolTip1.SetToolTip(radioButton13, reference);
            toolTip1.SetToolTip(radioButton14, insideBottom);
            toolTip1.SetToolTip(radioButton15, outsideBottom);

            //Panel Bas
            toolTip1.SetToolTip(radioButton16, outsideTop);
            toolTip1.SetToolTip(radioButton17, insideTop);
            toolTip1.SetToolTip(radioButton18, reference);
            toolTip1.SetToolTip(radioButton19, insideBottom);
            toolTip1.SetToolTip(radioButton20, outsideBottom);

        }

        /// <summary>
        /// Setting Text here fires TextChanged, so UpdateLabels runs once with the current length
        /// before the user types.
        /// </summary>
        private void ConstraintBlockDimensionForm_Load(object sender, EventArgs e)
        {
            DimSize = Math.Round((dim.Start - dim.End).Length, 2);
            string txt = DimSize.ToString();
            tb_dimension.Text = txt;
            // The whole text is selected so the first key press replaces it.
            tb_dimension.Select(0, txt.Length);

            labelUnit.Text = "mm";

        }

        /// <summary>
        /// Clamps Value to no less than 0.01, then clears both drawing managers' offset data.
        /// </summary>
        private void DetailedDimensionFormClosing(object sender, FormClosingEventArgs e)
        {
            if (Value < 0.01f)
            {
                Value = 0.01f;
            }
            mEdgeDrawingManagementFirst.ClearData();
            mEdgeDrawingManagementLast.ClearData();
        } 

        /// <summary>
        /// Runs on every text change: parses the number, compares it with DimSize to orient the
        /// arrow images, enables and checks each button whose bounds contain it, and previews the
        /// result. A parse failure, such as empty or non-numeric text under the current culture,
        /// resets Value to the current length and enables all five buttons.
        /// </summary>
        protected override void UpdateLabels()
        {
            try
            {
                float number = float.Parse(tb_dimension.Text);

                // In detailed mode the typed value includes the edge offsets, so they are removed
                // before the bound checks; with DimSize 1000, first offset 20 and last offset 5 on
                // a vertical dimension, text 1015 becomes 1015 - 20 + 5 = 1000.
                if (checkBox_detailed_dim.Checked)
                {
                    if (Dim.IsVertical)
                    {
                        number = (float)(number - mEdgeDrawingManagementFirst.Offset +
                                  mEdgeDrawingManagementLast.Offset);

                    }else
                    {
                        number = (float)(number -  mEdgeDrawingManagementLast.Offset+
                                         mEdgeDrawingManagementFirst.Offset);
                    }
                 }

                //compare the value in the dialog box with initial dimension size
                if (number >= DimSize)
                {

                    // Enlarging keeps the outward arrows; the else branch swaps them and uses the
                    // inside Both image when the value shrinks.
                    if (btn_right.Visible || btn_left.Visible)
                    {
                        btn_right.Image = Resources.right;
                        btn_left.Image = Resources.left;
                    }
                    else
                    {
                        btn_up.Image = Resources.up;
                        btn_down.Image = Resources.down;
                    }
                    if (dim.IsVertical)
                    {
                        btn_both.Image = Resources.v_outside;
                    }
                    else
                    {
                        btn_both.Image = Resources.h_outside;
                    }
                }
                else
                {
                    if (btn_right.Visible || btn_left.Visible)
                    {
                        btn_right.Image = Resources.left;
                        btn_left.Image = Resources.right;
                    }
                    else
                    {
                        btn_up.Image = Resources.down;
                        btn_down.Image = Resources.up;
                    }
                    if (dim.IsVertical)
                    {
                        btn_both.Image = Resources.v_inside;
                    }
                    else
                    {
                        btn_both.Image = Resources.h_inside;
                    }
                }

                // Enabled and Checked follow Visible, so a hidden button stays disabled even when
                // the value is in range.
                if ((number > MinValueLeft) && (number < MaxValueLeft))
                {
                    btn_left.Enabled = btn_left.Visible;
                    btn_left.Checked = btn_left.Visible ;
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

                // The Right bounds drive btn_up as well, matching the RightBtn mapping for
                // vertical dimensions.
                if ((number > MinValueRight) && (number < MaxValueRight))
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

                //select the new both button state according others states
                btn_both.Enabled = number < MaxValueBoth
                                   && number > MinValueBoth && btn_both.Visible;
                // Both is checked only when it is enabled and none of the four directional buttons
                // is.
                btn_both.Checked = btn_both.Enabled & !btn_left.Enabled & !btn_right.Enabled & !btn_down.Enabled & !btn_up.Enabled;

                // Value and the preview change only when at least one button accepts the number;
                // otherwise the previous Value stays.
                if (btn_both.Enabled || btn_left.Enabled
                    || btn_right.Enabled || btn_down.Enabled || btn_up.Enabled)
                {
                    Value = number;
                    if (btn_right.Checked)
                    {
                        PreviewRequested(Dim, Value - (dim.Start - dim.End).Length, EOrientation.Right);
                    }
                    else if (btn_left.Checked)
                    {
                        PreviewRequested(Dim, Value - (dim.Start - dim.End).Length, EOrientation.Left);
                    }
                    // This chain is separate from the right/left one, so up, down and Both are
                    // evaluated even after a right or left preview.
                    if (btn_up.Checked)
                    {
                        PreviewRequested(Dim, Value - (dim.Start - dim.End).Length, EOrientation.Up);
                    }
                    else if (btn_down.Checked)
                    {
                        PreviewRequested(Dim, Value - (dim.Start - dim.End).Length, EOrientation.Down);
                    }
                    else if (btn_both.Checked)
                    {
                        PreviewRequested(Dim, Value - (dim.Start - dim.End).Length, EOrientation.Both);
                    }
                }

            }
            catch (Exception)
            {
                // Falls back to the current Start–End length so the previewed and returned value
                // stays defined while the text is invalid.
                Value = (float)(dim.Start - dim.End).Length;
                EnableAllButtons();
            }
        }

        /// <summary>
        /// Called without an argument, it enables all five buttons.
        /// </summary>
        private void EnableAllButtons(bool enabled=true)
        {
            btn_down.Enabled = enabled;
            btn_up.Enabled = enabled;
            btn_left.Enabled = enabled;
            btn_right.Enabled = enabled;
            btn_both.Enabled = enabled;
        }
        private void tb_dimension_TextChanged(object sender, EventArgs e)
        {
            UpdateLabels();
        }

        /// <summary>
        /// Arrow keys and Space accept their own button only when it is enabled and visible.
        /// Return, Tab and Shift+Tab accept whichever radio button in the top strip is checked,
        /// using its Tag as the orientation. The base class still processes every key, and the
        /// result is true if either accepted it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool validate = false;
            switch (keyData)
            {
                case Keys.Up:
                    if (btn_up.Enabled && btn_up.Visible)
                    {
                        validate = ValidateButton(EOrientation.Up);
                        keyEnter = true;
                    }
                    break;
                case Keys.Left:
                    if (btn_left.Enabled && btn_left.Visible)
                    {
                        validate = ValidateButton(EOrientation.Left);
                        keyEnter = true;
                    }
                    break;
                case Keys.Down:
                    if (btn_down.Enabled && btn_down.Visible)
                    {
                        validate = ValidateButton(EOrientation.Down);
                        keyEnter = true;
                    }
                    break;
                case Keys.Right:
                    if (btn_right.Enabled && btn_right.Visible)
                    {
                        validate = ValidateButton(EOrientation.Right);
                        keyEnter = true;
                    }
                    break;
                case Keys.Space:
                    if (btn_both.Enabled && btn_both.Visible)
                    {
                        validate = ValidateButton(EOrientation.Both);
                        keyEnter = true;
                    }
                    break;
                case Keys.Return:
                    // Only RadioButtons in flowLayoutPanel1 are searched, so the checked direction
                    // button decides; every one of them carries an EOrientation Tag.
                    var rb = flowLayoutPanel1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                    if (rb != null)
                    {
                        validate = ValidateButton((EOrientation)rb.Tag);
                        keyEnter = true;
                    }
                    break;
                case Keys.Tab:
                    var rb2 = flowLayoutPanel1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                    if (rb2 != null)
                    {
                        validate = ValidateButton((EOrientation)rb2.Tag);
                        keyEnter = true;
                    }
                    // Set even when nothing was checked, so the caller sees the Tab even if the
                    // dialog was not accepted.
                    TabPressed = true;
                    break;

                case Keys.Shift | Keys.Tab: 
                    var rb3 = flowLayoutPanel1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                    if (rb3 != null)
                    {
                        validate = ValidateButton((EOrientation)rb3.Tag);
                        keyEnter = true;
                    }
                    ShiftTabPressed = true;
                    break;
            }

            bool baseHandlesCmdKey = base.ProcessCmdKey(ref msg, keyData);
            return validate || baseHandlesCmdKey;
        }

        /// <summary>
        /// Records the chosen direction and sets DialogResult to OK, which closes a form shown
        /// modally; always returns true, so ProcessCmdKey reports the key as handled.
        /// </summary>
        private bool ValidateButton(EOrientation direction)
        {

            Orientation = direction;
            DialogResult = DialogResult.OK;

            return (true);
        }

        /// <summary>
        /// Each direction button's Tag holds its EOrientation, so one handler serves all five.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ValidateButton((EOrientation)((RadioButton)sender).Tag);
        }

        /// <summary>
        /// Hovering a button previews the current Value moved in that button's direction, before
        /// any click.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            EOrientation direction = (EOrientation)((RadioButton)sender).Tag;
            PreviewRequested(Dim, Value - (dim.Start - dim.End).Length, direction);
            keyEnter = true;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            keyEnter = false;
        }

        /// <summary>
        /// Each panel's render event redraws through its own drawing manager.
        /// </summary>
        private void Last_Drawing_Panel_Render(object sender, RenderEventArgs e)
        {
            mEdgeDrawingManagementLast.Drawing_Panel_Render(false);
        }

        private void First_Drawing_Panel_Render(object sender, RenderEventArgs e)
        {
            mEdgeDrawingManagementFirst.Drawing_Panel_Render(false);
        }

        /// <summary>
        /// Ticking builds the edge pairs; if there are none, nothing is shown even though the box
        /// stays ticked. Otherwise it shows the panels and radio groups for the axis, seeds each
        /// manager with the current pair's edge unless it already has data, refreshes the drawings
        /// and highlights both edges in the scene. Unticking only hides the controls; offsets are
        /// kept but UpdateLabels ignores them while unticked.
        /// </summary>
        private void checkBox_detailed_dim_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_detailed_dim.Checked)
            {
                //Combination initialisation
                combiList=  GetEdgeCombinationForDetailedDimension();
                if (combiList.Count == 0)
                {
                    return;
                }

                first_drawing_panel.Visible = true;
                last_drawing_panel.Visible = true;

                // The next-combination button appears only with two or more pairs, so its modulo
                // never divides by zero.
                if (combiList.Count() > 1)
                {
                    btn_combination.Visible = true;
                }

                if (dim.IsVertical)
                {
                    flowLayoutPanelBottom.Visible = true;
                    flowLayoutPanelTop.Visible = true;

                    // Vertical dimensions use the top column for the first edge and the bottom
                    // column for the last edge.
                    mEdgeDrawingManagementFirst.TabRadioButtons = new[]{ radioButton11,radioButton12,radioButton13,radioButton14,radioButton15 };
                    mEdgeDrawingManagementLast.TabRadioButtons = new[]{ radioButton16,radioButton17,radioButton18,radioButton19,radioButton20 };
                }
                else
                {
                    flowLayoutPanelLeft.Visible = true;
                    flowLayoutPanelRight.Visible = true;
                    mEdgeDrawingManagementFirst.TabRadioButtons = new[] {radioButton1, radioButton2, radioButton3, radioButton4, radioButton5};
                    mEdgeDrawingManagementLast.TabRadioButtons = new[] {radioButton6, radioButton7, radioButton8, radioButton9, radioButton10};
                }

                panel_dimension_bar.Visible = true;
                panel_dimension_bar.Refresh();
                // indexCombination keeps its earlier value across untick and retick, so the same
                // pair is shown again; it starts at 0.
                var (firstEdge, lastEdge) = combiList.ElementAt(indexCombination);

                List<GraphElement> edgeToBeSelected = new List<GraphElement>();
                if (firstEdge != null)
                {
                    edgeToBeSelected.Add(firstEdge.SceneEdge);
                }
                if(lastEdge!=null)
                {
                    edgeToBeSelected.Add(lastEdge.SceneEdge);
                }

                // Seeding only when empty keeps the offsets chosen before the box was last
                // unticked.
                if (mEdgeDrawingManagementFirst.EdgesOffsetsData.Count == 0)
                {
                    mEdgeDrawingManagementFirst.EdgesOffsetsData.Add(new EdgeOffsetsData(firstEdge, SelectedCoveringFace, true));
                }
                if (mEdgeDrawingManagementLast.EdgesOffsetsData.Count == 0)
                {
                    mEdgeDrawingManagementLast.EdgesOffsetsData.Add(new EdgeOffsetsData(lastEdge, SelectedCoveringFace, true));
                }

                mEdgeDrawingManagementFirst.UpdateEnabledRadioButtons();
                mEdgeDrawingManagementLast.UpdateEnabledRadioButtons();
                mEdgeDrawingManagementFirst.UpdateAndRefreshDrawing();
                mEdgeDrawingManagementLast.UpdateAndRefreshDrawing();

                SelectGreen(edgeToBeSelected, true);
                RefreshScene();
            }
            else
            {
                first_drawing_panel.Visible = false;
                last_drawing_panel.Visible = false;
                btn_combination.Visible = false;
                flowLayoutPanelBottom.Visible = false;
                flowLayoutPanelTop.Visible = false;
                flowLayoutPanelLeft.Visible = false;
                flowLayoutPanelRight.Visible = false;
                panel_dimension_bar.Visible = false;
            }
        }

        private void UpdateFeedBackAndDrawings(SolraVio.Forms.Tools.EdgeDrawingManagement edgeDrawingManagement, RadioButton radioButton)
        {
            // CheckedChanged fires for the button losing the check too; only the newly checked one
            // updates the drawing and preview.
            if (radioButton.Checked)
            {
                panel_dimension_bar.Refresh();
                // Set during a pair switch so programmatic re-checking redraws the bar but does
                // not overwrite the value with a preview.
                if (!bBlockPanelDrawingRefresh)
                {
                    edgeDrawingManagement.UpdateIndexAndUpdateDrawing(radioButton);
                    PreviewDetailedDimension();
                }
            }
        }

        private void rbFirst_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFeedBackAndDrawings(mEdgeDrawingManagementFirst,(RadioButton)sender);
        }

        private void rbLast_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFeedBackAndDrawings(mEdgeDrawingManagementLast,(RadioButton)sender);
        }

        /// <summary>
        /// Computes Value from DimSize and both offsets, the inverse of the adjustment in
        /// UpdateLabels. Vertical: 1000 + 20 - 5 = 1015. Horizontal uses the offsets the other way
        /// round. Then it writes the text and previews with the difference from the current length.
        /// </summary>
        private void PreviewDetailedDimension()
        {
            if (Dim.IsVertical)
            {
                Value = (float)(DimSize + mEdgeDrawingManagementFirst.Offset-
                    mEdgeDrawingManagementLast.Offset);
            }else{
                Value = (float)(DimSize + mEdgeDrawingManagementLast.Offset-
                    mEdgeDrawingManagementFirst.Offset);
            }

            // The handler is detached so writing the text does not run UpdateLabels and
            // reinterpret the value.
            tb_dimension.TextChanged -=  tb_dimension_TextChanged;
            tb_dimension.Text = Value.ToString();
            tb_dimension.TextChanged += tb_dimension_TextChanged;

            var difference = Value - (dim.Start - dim.End).Length;

            if (btn_right.Checked)
            {
                PreviewRequested(Dim, difference, EOrientation.Right);
            }
            else if (btn_left.Checked)
            {
                PreviewRequested(Dim, difference, EOrientation.Left);
            }
            if (btn_up.Checked)
            {
                PreviewRequested(Dim, difference, EOrientation.Up);
            }
            else if (btn_down.Checked)
            {
                PreviewRequested(Dim, difference, EOrientation.Down);
            }
            else if (btn_both.Checked)
            {
                PreviewRequested(Dim, difference, EOrientation.Both);
            }
            
        }

        /// <summary>
        /// Moves to the next pair and wraps around, so with 3 pairs index 2 goes back to 0. Resets
        /// both managers to the new edges and the text to DimSize, re-checks radio buttons with
        /// previews blocked, then redraws and highlights the new pair.
        /// </summary>
        private void btn_next_combination_Click(object sender, EventArgs e)
        {
            indexCombination = (indexCombination+1)%combiList.Count();

            var (firstEdge, lastEdge) = combiList.ElementAt(indexCombination);

            mEdgeDrawingManagementFirst.ClearData();
            mEdgeDrawingManagementLast.ClearData();

            mEdgeDrawingManagementFirst.EdgesOffsetsData.Add(new EdgeOffsetsData(firstEdge, SelectedCoveringFace, true));
            mEdgeDrawingManagementLast.EdgesOffsetsData.Add(new EdgeOffsetsData(lastEdge, SelectedCoveringFace, true));

            mEdgeDrawingManagementFirst.UpdateEnabledRadioButtons();
            mEdgeDrawingManagementLast.UpdateEnabledRadioButtons();

            tb_dimension.TextChanged -= tb_dimension_TextChanged;
            tb_dimension.Text = DimSize.ToString();
            tb_dimension.TextChanged += tb_dimension_TextChanged;
            // The flag is raised only around CheckCurrentRadioButton, whose CheckedChanged events
            // would otherwise trigger a preview.
            bBlockPanelDrawingRefresh = true;
            mEdgeDrawingManagementFirst.CheckCurrentRadioButton();
            mEdgeDrawingManagementLast.CheckCurrentRadioButton();
            bBlockPanelDrawingRefresh = false;
            mEdgeDrawingManagementFirst.UpdateAndRefreshDrawing();
            mEdgeDrawingManagementLast.UpdateAndRefreshDrawing();

            Deselect();
            List<GraphElement> edgeToBeSelected = new List<GraphElement>();
            edgeToBeSelected.Add(firstEdge.SceneEdge);
            edgeToBeSelected.Add(lastEdge.SceneEdge);
            SelectGreen(edgeToBeSelected, true);
            RefreshScene();
        }

        /// <summary>
        /// Holds designer components such as the tooltip; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Top strip holding the direction buttons, the text box, the unit label and the
        /// detailed-mode controls.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox tb_dimension;
        private System.Windows.Forms.Label labelUnit;

        private System.Windows.Forms.RadioButton btn_down;
        private System.Windows.Forms.RadioButton btn_up;
        private System.Windows.Forms.RadioButton btn_left;
        private System.Windows.Forms.RadioButton btn_right;
        private System.Windows.Forms.RadioButton btn_both;
        private CheckBox checkBox_detailed_dim;
        private FlowLayoutPanel flowLayoutPanelLeft;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private FlowLayoutPanel flowLayoutPanelRight;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private FlowLayoutPanel flowLayoutPanelTop;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private RadioButton radioButton15;
        private FlowLayoutPanel flowLayoutPanelBottom;
        private RadioButton radioButton16;
        private RadioButton radioButton17;
        private RadioButton radioButton18;
        private RadioButton radioButton19;
        private RadioButton radioButton20;
        private Button btn_combination;
        private Panel panel_dimension_bar;
        private Panel_3D last_drawing_panel;
        private Panel_3D first_drawing_panel;
        private FlowLayoutPanel flowLayoutPanelGlobal;
        /// <summary>
        /// Index into combiList of the pair shown in detailed mode.
        /// </summary>
        private int indexCombination;
        /// <summary>
        /// Filled each time detailed mode is ticked; holds (first, last) edge pairs.
        /// </summary>
        private List<Tuple<Edge, Edge>> combiList;
        private ToolTip toolTip1;
        /// <summary>
        /// One drawing manager per panel; each keeps the offset data and radio buttons for its
        /// edge.
        /// </summary>
        private EdgeDrawingManagement mEdgeDrawingManagementFirst;
        private EdgeDrawingManagement mEdgeDrawingManagementLast;

        /// <summary>
        /// True only while btn_next_combination_Click re-checks radio buttons.
        /// </summary>
        private bool bBlockPanelDrawingRefresh;


        /// <summary>
        /// Draws a line between the checked radio button of the first group and that of the second,
        /// with a 12-pixel tick across each end. Positions are in bar coordinates: the second
        /// group's positions are shifted by the distance between the two groups. A group with
        /// nothing checked leaves its points at (0,0).
        /// </summary>
        private void panel_dimension_bar_Paint(object sender, PaintEventArgs e)
        {

            // Drawing goes to a Graphics created from the panel, not to the one passed in the
            // event.
            using (var gr = panel_dimension_bar.CreateGraphics())
            {
                var pen = new Pen(Color.FromArgb(0, 119, 192), 2);
                var indicatorsStart = new Point();
                var indicatorsEnd = new Point();
                var indicatorsArrow1 = new Point();
                var indicatorsArrow2 = new Point();
                var indicatorsFirstEdge = new Point();
                var indicatorsLastEdge = new Point();

                int arrowSize = 12;
                int panelOffset = 2;
                // Vertical: the line runs down the middle of the upright bar, from the top
                // column's checked button to the bottom column's.
                if (dim.IsVertical)
                {
                    foreach (var rb in flowLayoutPanelTop.Controls.OfType<RadioButton>())
                    {
                        if (rb.Checked)
                        {
                            // Example: radioButton13 at y=65 with height 25 gives 65 + 12 + 2 =
                            // 79.
                            indicatorsStart = new Point(panel_dimension_bar.Width / 2, rb.Location.Y + rb.Height / 2 + panelOffset);
                            indicatorsArrow1 = new Point(indicatorsStart.X - arrowSize / 2, indicatorsStart.Y - panelOffset);
                            indicatorsArrow2 = new Point(indicatorsStart.X + arrowSize / 2, indicatorsStart.Y - panelOffset);
                        }
                    }
                    foreach (var rb in flowLayoutPanelBottom.Controls.OfType<RadioButton>())
                    {
                        if (rb.Checked)
                        {
                            // Example after the vertical layout (top column at y=39, bottom at
                            // 198): radioButton18 at y=65 gives 65 + 12 + 159 - 2 = 234, inside
                            // the 315-pixel bar.
                            indicatorsEnd = new Point(panel_dimension_bar.Width / 2, rb.Location.Y + rb.Height / 2 + flowLayoutPanelBottom.Location.Y - flowLayoutPanelTop.Location.Y - panelOffset);
                            indicatorsFirstEdge = new Point(indicatorsEnd.X - arrowSize / 2, indicatorsEnd.Y + panelOffset);
                            indicatorsLastEdge = new Point(indicatorsEnd.X + arrowSize / 2, indicatorsEnd.Y + panelOffset);
                        }
                    }
                  
                }
                else
                {
                    foreach (var rb in flowLayoutPanelLeft.Controls.OfType<RadioButton>())
                    {
                        if (rb.Checked)
                        {
                            // Horizontal: radioButton3 at x=65 gives a start x of 65 + 12 + 2 =
                            // 79, at mid-height of the bar.
                            indicatorsStart = new Point(rb.Location.X + rb.Width / 2 + panelOffset, panel_dimension_bar.Height / 2);
                            indicatorsArrow1 = new Point(indicatorsStart.X - panelOffset, indicatorsStart.Y - arrowSize / 2);
                            indicatorsArrow2 = new Point(indicatorsStart.X - panelOffset, indicatorsStart.Y + arrowSize / 2);
                        }
                    }
                    foreach (var rb in flowLayoutPanelRight.Controls.OfType<RadioButton>())
                    {
                        if (rb.Checked)
                        {
                            // The right row sits 161 - 3 = 158 pixels right of the left row, so
                            // radioButton8 at x=65 ends at 65 + 12 + 158 - 2 = 233.
                            indicatorsEnd = new Point(rb.Location.X + rb.Width / 2 + flowLayoutPanelRight.Location.X - flowLayoutPanelLeft.Location.X - panelOffset, panel_dimension_bar.Height / 2);
                            indicatorsFirstEdge = new Point(indicatorsEnd.X + panelOffset, indicatorsEnd.Y - arrowSize / 2);
                            indicatorsLastEdge = new Point(indicatorsEnd.X + panelOffset, indicatorsEnd.Y + arrowSize / 2);
                        }
                    }

                }
                
                // Draw line to screen.
                gr.DrawLine(pen, indicatorsStart, indicatorsEnd);
                // The two short lines are the end ticks, perpendicular to the main line.
                gr.DrawLine(pen, indicatorsArrow1, indicatorsArrow2);
                gr.DrawLine(pen, indicatorsFirstEdge, indicatorsLastEdge);
            }
        }

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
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
            this.btn_both = new System.Windows.Forms.RadioButton();
            this.checkBox_detailed_dim = new System.Windows.Forms.CheckBox();
            this.btn_combination = new System.Windows.Forms.Button();
            this.flowLayoutPanelLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanelRight = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanelBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.panel_dimension_bar = new System.Windows.Forms.Panel();
            this.last_drawing_panel = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.first_drawing_panel = new Presentation.Winforms.GraphicPanel.Panel_3D();
            this.flowLayoutPanelGlobal = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelLeft.SuspendLayout();
            this.flowLayoutPanelRight.SuspendLayout();
            this.flowLayoutPanelTop.SuspendLayout();
            this.flowLayoutPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btn_up);
            this.flowLayoutPanel1.Controls.Add(this.btn_left);
            this.flowLayoutPanel1.Controls.Add(this.tb_dimension);
            this.flowLayoutPanel1.Controls.Add(this.labelUnit);
            this.flowLayoutPanel1.Controls.Add(this.btn_down);
            this.flowLayoutPanel1.Controls.Add(this.btn_right);
            this.flowLayoutPanel1.Controls.Add(this.btn_both);
            this.flowLayoutPanel1.Controls.Add(this.checkBox_detailed_dim);
            this.flowLayoutPanel1.Controls.Add(this.btn_combination);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(287, 34);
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
            this.btn_up.Size = new System.Drawing.Size(21, 28);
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
            this.btn_left.Location = new System.Drawing.Point(30, 3);
            this.btn_left.Name = "btn_left";
            this.btn_left.Size = new System.Drawing.Size(21, 28);
            this.btn_left.TabIndex = 3;
            this.btn_left.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.btn_left.UseVisualStyleBackColor = true;
            this.btn_left.Click += new System.EventHandler(this.btn_Click);
            this.btn_left.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_left.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // tb_dimension
            // 
            this.tb_dimension.Location = new System.Drawing.Point(57, 9);
            this.tb_dimension.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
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
            this.labelUnit.Location = new System.Drawing.Point(113, 0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(32, 34);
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
            this.btn_down.Location = new System.Drawing.Point(151, 3);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(21, 28);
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
            this.btn_right.Location = new System.Drawing.Point(178, 3);
            this.btn_right.Name = "btn_right";
            this.btn_right.Size = new System.Drawing.Size(22, 28);
            this.btn_right.TabIndex = 5;
            this.btn_right.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.btn_right.UseVisualStyleBackColor = true;
            this.btn_right.Click += new System.EventHandler(this.btn_Click);
            this.btn_right.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_right.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_both
            // 
            this.btn_both.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_both.CausesValidation = false;
            this.btn_both.FlatAppearance.BorderSize = 0;
            this.btn_both.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_both.Image = global::SolraVio.Properties.Resources.v_inside;
            this.btn_both.Location = new System.Drawing.Point(206, 3);
            this.btn_both.Name = "btn_both";
            this.btn_both.Size = new System.Drawing.Size(22, 28);
            this.btn_both.TabIndex = 6;
            this.btn_both.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Both;
            this.btn_both.UseVisualStyleBackColor = true;
            this.btn_both.Click += new System.EventHandler(this.btn_Click);
            this.btn_both.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_both.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // checkBox_detailed_dim
            // 
            this.checkBox_detailed_dim.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_detailed_dim.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_detailed_dim.FlatAppearance.BorderSize = 0;
            this.checkBox_detailed_dim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_detailed_dim.Image = global::SolraVio.Properties.Resources.icons8_regle_20;
            this.checkBox_detailed_dim.Location = new System.Drawing.Point(234, 3);
            this.checkBox_detailed_dim.Name = "checkBox_detailed_dim";
            this.checkBox_detailed_dim.Size = new System.Drawing.Size(22, 28);
            this.checkBox_detailed_dim.TabIndex = 12;
            this.checkBox_detailed_dim.UseVisualStyleBackColor = true;
            this.checkBox_detailed_dim.CheckedChanged += new System.EventHandler(this.checkBox_detailed_dim_CheckedChanged);
            // 
            // btn_combination
            // 
            this.btn_combination.BackColor = System.Drawing.SystemColors.Control;
            this.btn_combination.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_combination.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_combination.FlatAppearance.BorderSize = 0;
            this.btn_combination.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_combination.Image = global::SolraVio.Properties.Resources.icons8_fleche_haut_20;
            this.btn_combination.Location = new System.Drawing.Point(262, 3);
            this.btn_combination.Name = "btn_combination";
            this.btn_combination.Size = new System.Drawing.Size(22, 28);
            this.btn_combination.TabIndex = 34;
            this.btn_combination.UseVisualStyleBackColor = false;
            this.btn_combination.Visible = false;
            this.btn_combination.Click += new System.EventHandler(this.btn_next_combination_Click);
            // 
            // flowLayoutPanelLeft
            // 
            this.flowLayoutPanelLeft.AutoSize = true;
            this.flowLayoutPanelLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelLeft.Controls.Add(this.radioButton1);
            this.flowLayoutPanelLeft.Controls.Add(this.radioButton2);
            this.flowLayoutPanelLeft.Controls.Add(this.radioButton3);
            this.flowLayoutPanelLeft.Controls.Add(this.radioButton4);
            this.flowLayoutPanelLeft.Controls.Add(this.radioButton5);
            this.flowLayoutPanelLeft.Location = new System.Drawing.Point(3, 195);
            this.flowLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanelLeft.Name = "flowLayoutPanelLeft";
            this.flowLayoutPanelLeft.Size = new System.Drawing.Size(155, 31);
            this.flowLayoutPanelLeft.TabIndex = 13;
            this.flowLayoutPanelLeft.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.CausesValidation = false;
            this.radioButton1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton1.FlatAppearance.BorderSize = 0;
            this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton1.Location = new System.Drawing.Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(25, 25);
            this.radioButton1.TabIndex = 5;
            this.radioButton1.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.CausesValidation = false;
            this.radioButton2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton2.FlatAppearance.BorderSize = 0;
            this.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton2.Location = new System.Drawing.Point(34, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(25, 25);
            this.radioButton2.TabIndex = 6;
            this.radioButton2.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.CausesValidation = false;
            this.radioButton3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton3.Checked = true;
            this.radioButton3.FlatAppearance.BorderSize = 0;
            this.radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton3.Location = new System.Drawing.Point(65, 3);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(25, 25);
            this.radioButton3.TabIndex = 7;
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.CausesValidation = false;
            this.radioButton4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton4.FlatAppearance.BorderSize = 0;
            this.radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton4.Location = new System.Drawing.Point(96, 3);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(25, 25);
            this.radioButton4.TabIndex = 8;
            this.radioButton4.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.CausesValidation = false;
            this.radioButton5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton5.FlatAppearance.BorderSize = 0;
            this.radioButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton5.Location = new System.Drawing.Point(127, 3);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(25, 25);
            this.radioButton5.TabIndex = 9;
            this.radioButton5.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Right;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // flowLayoutPanelRight
            // 
            this.flowLayoutPanelRight.AutoSize = true;
            this.flowLayoutPanelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelRight.Controls.Add(this.radioButton6);
            this.flowLayoutPanelRight.Controls.Add(this.radioButton7);
            this.flowLayoutPanelRight.Controls.Add(this.radioButton8);
            this.flowLayoutPanelRight.Controls.Add(this.radioButton9);
            this.flowLayoutPanelRight.Controls.Add(this.radioButton10);
            this.flowLayoutPanelRight.Location = new System.Drawing.Point(161, 195);
            this.flowLayoutPanelRight.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanelRight.Name = "flowLayoutPanelRight";
            this.flowLayoutPanelRight.Size = new System.Drawing.Size(155, 31);
            this.flowLayoutPanelRight.TabIndex = 15;
            this.flowLayoutPanelRight.Visible = false;
            // 
            // radioButton6
            // 
            this.radioButton6.CausesValidation = false;
            this.radioButton6.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton6.FlatAppearance.BorderSize = 0;
            this.radioButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton6.Location = new System.Drawing.Point(3, 3);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(25, 25);
            this.radioButton6.TabIndex = 10;
            this.radioButton6.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.CausesValidation = false;
            this.radioButton7.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton7.FlatAppearance.BorderSize = 0;
            this.radioButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton7.Location = new System.Drawing.Point(34, 3);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(25, 25);
            this.radioButton7.TabIndex = 11;
            this.radioButton7.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.CausesValidation = false;
            this.radioButton8.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton8.Checked = true;
            this.radioButton8.FlatAppearance.BorderSize = 0;
            this.radioButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton8.Location = new System.Drawing.Point(65, 3);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(25, 25);
            this.radioButton8.TabIndex = 12;
            this.radioButton8.TabStop = true;
            this.radioButton8.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.CausesValidation = false;
            this.radioButton9.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton9.FlatAppearance.BorderSize = 0;
            this.radioButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton9.Location = new System.Drawing.Point(96, 3);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(25, 25);
            this.radioButton9.TabIndex = 13;
            this.radioButton9.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.CausesValidation = false;
            this.radioButton10.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton10.FlatAppearance.BorderSize = 0;
            this.radioButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton10.Location = new System.Drawing.Point(127, 3);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(25, 25);
            this.radioButton10.TabIndex = 14;
            this.radioButton10.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Left;
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // flowLayoutPanelTop
            // 
            this.flowLayoutPanelTop.Controls.Add(this.radioButton11);
            this.flowLayoutPanelTop.Controls.Add(this.radioButton12);
            this.flowLayoutPanelTop.Controls.Add(this.radioButton13);
            this.flowLayoutPanelTop.Controls.Add(this.radioButton14);
            this.flowLayoutPanelTop.Controls.Add(this.radioButton15);
            this.flowLayoutPanelTop.Location = new System.Drawing.Point(317, 39);
            this.flowLayoutPanelTop.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanelTop.Name = "flowLayoutPanelTop";
            this.flowLayoutPanelTop.Size = new System.Drawing.Size(32, 156);
            this.flowLayoutPanelTop.TabIndex = 32;
            this.flowLayoutPanelTop.Visible = false;
            // 
            // radioButton11
            // 
            this.radioButton11.CausesValidation = false;
            this.radioButton11.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton11.FlatAppearance.BorderSize = 0;
            this.radioButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton11.Location = new System.Drawing.Point(3, 3);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(25, 25);
            this.radioButton11.TabIndex = 5;
            this.radioButton11.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Down;
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.CausesValidation = false;
            this.radioButton12.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton12.FlatAppearance.BorderSize = 0;
            this.radioButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton12.Location = new System.Drawing.Point(3, 34);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(25, 25);
            this.radioButton12.TabIndex = 6;
            this.radioButton12.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Down;
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.CausesValidation = false;
            this.radioButton13.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton13.Checked = true;
            this.radioButton13.FlatAppearance.BorderSize = 0;
            this.radioButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton13.Location = new System.Drawing.Point(3, 65);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(25, 25);
            this.radioButton13.TabIndex = 7;
            this.radioButton13.TabStop = true;
            this.radioButton13.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Down;
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton14
            // 
            this.radioButton14.CausesValidation = false;
            this.radioButton14.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton14.FlatAppearance.BorderSize = 0;
            this.radioButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton14.Location = new System.Drawing.Point(3, 96);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(25, 25);
            this.radioButton14.TabIndex = 8;
            this.radioButton14.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Down;
            this.radioButton14.UseVisualStyleBackColor = true;
            this.radioButton14.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // radioButton15
            // 
            this.radioButton15.CausesValidation = false;
            this.radioButton15.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton15.FlatAppearance.BorderSize = 0;
            this.radioButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton15.Location = new System.Drawing.Point(3, 127);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(25, 25);
            this.radioButton15.TabIndex = 9;
            this.radioButton15.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Down;
            this.radioButton15.UseVisualStyleBackColor = true;
            this.radioButton15.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // flowLayoutPanelBottom
            // 
            this.flowLayoutPanelBottom.Controls.Add(this.radioButton16);
            this.flowLayoutPanelBottom.Controls.Add(this.radioButton17);
            this.flowLayoutPanelBottom.Controls.Add(this.radioButton18);
            this.flowLayoutPanelBottom.Controls.Add(this.radioButton19);
            this.flowLayoutPanelBottom.Controls.Add(this.radioButton20);
            this.flowLayoutPanelBottom.Location = new System.Drawing.Point(317, 195);
            this.flowLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanelBottom.Name = "flowLayoutPanelBottom";
            this.flowLayoutPanelBottom.Size = new System.Drawing.Size(32, 156);
            this.flowLayoutPanelBottom.TabIndex = 33;
            this.flowLayoutPanelBottom.Visible = false;
            // 
            // radioButton16
            // 
            this.radioButton16.CausesValidation = false;
            this.radioButton16.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton16.FlatAppearance.BorderSize = 0;
            this.radioButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton16.Location = new System.Drawing.Point(3, 3);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(25, 25);
            this.radioButton16.TabIndex = 9;
            this.radioButton16.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Up;
            this.radioButton16.UseVisualStyleBackColor = true;
            this.radioButton16.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton17
            // 
            this.radioButton17.CausesValidation = false;
            this.radioButton17.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton17.FlatAppearance.BorderSize = 0;
            this.radioButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton17.Location = new System.Drawing.Point(3, 34);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(25, 25);
            this.radioButton17.TabIndex = 10;
            this.radioButton17.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Up;
            this.radioButton17.UseVisualStyleBackColor = true;
            this.radioButton17.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton18
            // 
            this.radioButton18.CausesValidation = false;
            this.radioButton18.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton18.Checked = true;
            this.radioButton18.FlatAppearance.BorderSize = 0;
            this.radioButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton18.Location = new System.Drawing.Point(3, 65);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(25, 25);
            this.radioButton18.TabIndex = 11;
            this.radioButton18.TabStop = true;
            this.radioButton18.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Up;
            this.radioButton18.UseVisualStyleBackColor = true;
            this.radioButton18.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton19
            // 
            this.radioButton19.CausesValidation = false;
            this.radioButton19.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton19.FlatAppearance.BorderSize = 0;
            this.radioButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton19.Location = new System.Drawing.Point(3, 96);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(25, 25);
            this.radioButton19.TabIndex = 12;
            this.radioButton19.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Up;
            this.radioButton19.UseVisualStyleBackColor = true;
            this.radioButton19.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // radioButton20
            // 
            this.radioButton20.CausesValidation = false;
            this.radioButton20.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton20.FlatAppearance.BorderSize = 0;
            this.radioButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton20.Location = new System.Drawing.Point(3, 127);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(25, 25);
            this.radioButton20.TabIndex = 13;
            this.radioButton20.Tag = Kernel.dotnet.Wireframe.LockDimension.EOrientation.Up;
            this.radioButton20.UseVisualStyleBackColor = true;
            this.radioButton20.CheckedChanged += new System.EventHandler(this.rbLast_CheckedChanged);
            // 
            // panel_dimension_bar
            // 
            this.panel_dimension_bar.BackColor = System.Drawing.SystemColors.Control;
            this.panel_dimension_bar.Location = new System.Drawing.Point(3, 227);
            this.panel_dimension_bar.Margin = new System.Windows.Forms.Padding(1);
            this.panel_dimension_bar.Name = "panel_dimension_bar";
            this.panel_dimension_bar.Size = new System.Drawing.Size(314, 23);
            this.panel_dimension_bar.TabIndex = 34;
            this.panel_dimension_bar.Visible = false;
            this.panel_dimension_bar.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_dimension_bar_Paint);
            // 
            // last_drawing_panel
            // 
            this.last_drawing_panel.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.last_drawing_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.last_drawing_panel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.last_drawing_panel.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.XNA;
            this.last_drawing_panel.Location = new System.Drawing.Point(161, 39);
            this.last_drawing_panel.Margin = new System.Windows.Forms.Padding(2, 2, 3, 2);
            this.last_drawing_panel.Name = "last_drawing_panel";
            this.last_drawing_panel.Size = new System.Drawing.Size(157, 157);
            this.last_drawing_panel.TabIndex = 31;
            this.last_drawing_panel.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.Last_Drawing_Panel_Render);
            // 
            // first_drawing_panel
            // 
            this.first_drawing_panel.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.None;
            this.first_drawing_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.first_drawing_panel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.first_drawing_panel.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.XNA;
            this.first_drawing_panel.Location = new System.Drawing.Point(3, 39);
            this.first_drawing_panel.Margin = new System.Windows.Forms.Padding(2);
            this.first_drawing_panel.Name = "first_drawing_panel";
            this.first_drawing_panel.Size = new System.Drawing.Size(157, 157);
            this.first_drawing_panel.TabIndex = 30;
            this.first_drawing_panel.Render += new Presentation.Winforms.GraphicPanel.RenderEventHandler(this.First_Drawing_Panel_Render);
            // 
            // flowLayoutPanelGlobal
            // 
            this.flowLayoutPanelGlobal.AutoSize = true;
            this.flowLayoutPanelGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelGlobal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelGlobal.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelGlobal.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelGlobal.Name = "flowLayoutPanelGlobal";
            this.flowLayoutPanelGlobal.Size = new System.Drawing.Size(352, 358);
            this.flowLayoutPanelGlobal.TabIndex = 35;
            // 
            // GridDimensionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(352, 358);
            this.Controls.Add(this.panel_dimension_bar);
            this.Controls.Add(this.flowLayoutPanelTop);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.first_drawing_panel);
            this.Controls.Add(this.last_drawing_panel);
            this.Controls.Add(this.flowLayoutPanelLeft);
            this.Controls.Add(this.flowLayoutPanelBottom);
            this.Controls.Add(this.flowLayoutPanelRight);
            this.Controls.Add(this.flowLayoutPanelGlobal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GridDimensionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DetailedDimensionFormClosing);
            this.Load += new System.EventHandler(this.ConstraintBlockDimensionForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanelLeft.ResumeLayout(false);
            this.flowLayoutPanelRight.ResumeLayout(false);
            this.flowLayoutPanelTop.ResumeLayout(false);
            this.flowLayoutPanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
