using System;
using System.Collections.Generic;
using System.Drawing;
using Framework3D;
using Framework3D.VirtualDatabase;
using Framework3D.VirtualDatabase.Dimensions;
using SolraVio.Forms.Dimensions;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using Presentation.Winforms.Translation;
using SolraVio.Properties;
using System.Linq;
using LockDimension = Kernel.dotnet.Wireframe.LockDimension;

namespace SolraVio.Tools
{
    public class DimensionEditTool : FeedbackTool
    {
        /// <summary>
        /// Host-supplied callbacks. RefreshScene, SelectElements and the deselect actions are
        /// invoked without null checks from the lock, click, edit and preview paths, so the owner
        /// must assign them before any dimension is clicked, locked or previewed.
        /// </summary>
        public Action RefreshScene;
        /// <summary>
        /// Called with the scene edges or scene supports behind a clicked dimension, always passing
        /// true as the flag.
        /// </summary>
        public Action<List<GraphElement>, bool> SelectElements;
        /// <summary>
        /// Not called directly here. It is handed to each GridDimensionForm as its SelectGreen
        /// action, just as DeselectGreenElements becomes its Deselect action.
        /// </summary>
        public Action<List<GraphElement>, bool> AddSelectElementsGreen;
        public Action DeselectAllElements;
        public Action DeselectGreenElements;
        /// <summary>
        /// Each inner list is one line of colinear edges, usually restricted to a covering face,
        /// and is built by UpdateSelectedElements. When it holds any list, it replaces
        /// DefaultSelectedElement as the set of lines the generator measures. For windows and
        /// doors, a non-empty list is also what switches grid dimensions on.
        /// </summary>
        public List<List<WireframeEdge>> SelectedElement { get; set; } = new();
        /// <summary>
        /// Edges that an edit must move directly instead of resizing through the lock tree.
        /// EditNodeDimBetweenEdges sets it, its first edge goes to the form, and MoveEdgesToMove
        /// consumes it. PopupParameterForm clears it on the way out. While it is non-empty, it also
        /// limits which edges the preview draws.
        /// </summary>
        private List<WireframeEdge> mEdgesToMove = new();
        /// <summary>
        /// Set once in the constructor from the building type. When true, every view rebuild
        /// regenerates the construction dimensions into the standard group.
        /// </summary>
        public bool ShowConstructionDimension
        {
            get;
            set;
        }
        /// <summary>
        /// Set in the constructor for curtain wall, floor and ceiling building types. When false,
        /// grid dimensions appear only for windows and doors that have an explicit selection.
        /// </summary>
        public bool ShowCoveringFaceDimension
        {
            get;
            set;
        }
        /// <summary>
        /// When true, displayed dimension endpoints include overlap offsets. Every place that
        /// rebuilds a lock-tree node therefore subtracts OverlapStart and OverlapEnd from Start and
        /// End first.
        /// </summary>
        public bool ShowOverlapDimensions
        {
            get;
            set;
        }
        /// <summary>
        /// Its runtime type chooses the branch taken in many places. A WireframeInfillGroup means
        /// sash dimensions and sash resizing, a WireframeConstructionGroup keeps global dimensions
        /// clickable, and any other group makes global dimensions fictive.
        /// </summary>
        public WireframeGroup OperationGroup
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the covering-face and sash dimensions together with their lock billboards. The
        /// navigation, support and node-edit methods search its children for Dimension elements, so
        /// they depend on the latest UpdateViews having run.
        /// </summary>
        public GraphElement GridDimensionGroup;
        /// <summary>
        /// Holds only the construction dimension chains built from the whole wireframe.
        /// </summary>
        private GraphElement StandardDimensionGroup;
        /// <summary>
        /// Fallback lines for the generator, filled by SetEdgeContour from two sides of the
        /// selected covering face. The SelectedCoveringFace setter clears and rebuilds it.
        /// </summary>
        public List<List<WireframeEdge>> DefaultSelectedElement = new();
        /// <summary>
        /// The last construction dimension info generated. It is replaced on every rebuild while
        /// construction dimensions are shown.
        /// </summary>
        private DimensionInfo constructionDimensions;
        private MainForm mMainform;

        /// <summary>
        /// Cleared by InvalidateViews and set at the end of UpdateViews, which returns at once
        /// while it is true. The scene groups are therefore rebuilt only after an explicit
        /// invalidation.
        /// </summary>
        private bool IsViewValid
        {
            get;
            set;
        }

        /// <summary>
        /// Decides whether UpdateViews asks the generator for new dimension info or redraws the
        /// info it already holds. InvalidateDimensions clears it; regeneration or
        /// ValidateDimensions sets it.
        /// </summary>
        private bool IsDimensionValid
        {
            get;
            set;
        }

        /// <summary>
        /// Copy of the elements from the last selection change, read by UpdateSelectedCoveringFace
        /// to choose the covering face.
        /// </summary>
        private List<WireframeElement> AllSelectedElements = new();

        /// <summary>
        /// selected covering face in the covering face mode
        /// </summary>
        public WireframeCoveringFace SelectedCoveringFace
        {
            get
            {
                return mSelectedCoveringFace;
            }
            // Every assignment clears DefaultSelectedElement and rebuilds it from the new face,
            // even when the value is the current one. Assigning null leaves it empty.
            // UpdateSelectedCoveringFace relies on this by reassigning the same face.
            set
            {
                DefaultSelectedElement.Clear();
                if (value != null)
                    SetEdgeContour(value);

                mSelectedCoveringFace = value;
            }
        }
        /// <summary>
        /// Textures for the locked and unlocked icons. They are built once from bitmap resources in
        /// the constructor and shared by every DimensionLock created later.
        /// </summary>
        private Texture lockTex;
        private Texture padLockTex;
        private WireframeCoveringFace mSelectedCoveringFace;
        /// <summary>
        /// The lock icon currently made visible. When the grid group is rebuilt,
        /// UpdateCoveringFaceDimensionViews and DisplayDimensionList carry it over to the new icon
        /// whose dimension has the same endpoints.
        /// </summary>
        private DimensionLock _currentDimensionLockDisplayed;

        public DimensionLock CurrentDimensionLockDisplayed
        {
            get { return _currentDimensionLockDisplayed; }
            set { _currentDimensionLockDisplayed = value; }
        }

        /// <summary>
        /// Its vertical, horizontal and locked dimension outputs feed the grid group. It keeps its
        /// output between rebuilds until IsDimensionValid is cleared.
        /// </summary>
        private CoveringFaceDimensionGenerator generator = new CoveringFaceDimensionGenerator();

        public CoveringFaceDimensionGenerator CoveringFaceDimension
        {
            get { return generator; }
        }

        /// <summary>
        /// Orange, fully opaque RGBA colour used for every preview line.
        /// </summary>
        private vec4 feedbackLineColor = new vec4(1f, 0.5f, 0f, 1f);

        /// <summary>
        /// Creates a FeedbackTool that displays and edits the dimensions.
        /// </summary>
        /// <param name="scene">Scene that should display the feedback.</param>
        public DimensionEditTool(FrameworkScene scene, MainForm mainForm, bool showOverlapDim)
            : base(scene)
        {
            mMainform = mainForm;
            ShowOverlapDimensions = showOverlapDim;
            // Construction dimensions are shown only for windows, doors and corridors; every other
            // building type gets none.
            switch (mMainform.Framework3D.BuildingType)
            {
                case BuildingTypeEnum.Window:
                case BuildingTypeEnum.Door:
                case BuildingTypeEnum.Corridor:
                    ShowConstructionDimension = true;
                    break;
                default:
                    ShowConstructionDimension = false;
                    break;
            }
            ShowCoveringFaceDimension = mMainform.Framework3D.BuildingType == BuildingTypeEnum.Curtainwall
                || mMainform.Framework3D.BuildingType == BuildingTypeEnum.Floor
                || mMainform.Framework3D.BuildingType == BuildingTypeEnum.Ceiling;
            GridDimensionGroup = new GraphElement();
            StandardDimensionGroup = new GraphElement();
            // getBitmapData copies the raw pixel rows of each resource, and each texture is built
            // from those bytes with the resource's own width and height.
            byte[] data_padlock = getBitmapData(Resources.lock_grey);
            byte[] data_padlock_free = getBitmapData(Resources.padlock_grey);
            lockTex = new Texture(data_padlock, 4, Resources.lock_grey.Width, Resources.lock_grey.Height);
            padLockTex = new Texture(data_padlock_free, 4, Resources.padlock_grey.Width, Resources.padlock_grey.Height);
            // The groups are attached to the scene root only when a scene with a root exists.
            // Otherwise they stay detached, although UpdateViews still fills them.
            if (scene != null && scene.Root != null)
            {
                scene.Root.Children.Add(GridDimensionGroup);
                scene.Root.Children.Add(StandardDimensionGroup);
                scene.Invalidate(GridDimensionGroup);
                scene.Invalidate(StandardDimensionGroup);
            }
            // Both selection lists are replaced with new empty lists and no lock is marked as
            // displayed, so the first rebuild starts from a clean state.
            SelectedElement = new();
            DefaultSelectedElement = new();
            _currentDimensionLockDisplayed = null;
        }

        public void InvalidateViews()
        {
            // Only clears the flag; nothing is redrawn until the next UpdateViews call.
            IsViewValid = false;
        }

        public void InvalidateDimensions()
        {
            IsDimensionValid = false;
        }

        public void ValidateDimensions()
        {
            // Lets a caller mark the generator's current output as valid, so the next UpdateViews
            // redraws it without regenerating.
            IsDimensionValid = true;
        }

        private byte[] getBitmapData(Bitmap bmp)
        {
            // Locks the whole bitmap in its own pixel format and copies Stride times Height bytes,
            // so row padding is copied too. Math.Abs covers bottom-up bitmaps, whose stride is
            // negative. For example, a 10 by 4 bitmap at 24 bits per pixel has 30 bytes of pixels
            // per row padded to a stride of 32, which gives 128 bytes.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr ptr = bmpData.Scan0;
            int bytes = Math.Abs(bmpData.Stride) * bmp.Height;
            byte[] values = new byte[bytes];
            System.Runtime.InteropServices.Marshal.Copy(ptr, values, 0, bytes);
            bmp.UnlockBits(bmpData);
            return values;
        }

        /// <summary>
        /// Updates the graph elements in the scene that represent the dimensions.
        /// </summary>
        public bool UpdateViews(bool updateSelectedCoveringFace = true)
        {
            // Returns false without touching the scene while the views are still valid, so callers
            // invalidate first when they need a rebuild.
            if (IsViewValid)
                return false;
            // The standard group is emptied on every rebuild, after Postrender is called on it, so
            // stale construction chains never remain.
            StandardDimensionGroup.Postrender();
            StandardDimensionGroup.Children.Clear();
            if (ShowConstructionDimension)
            {
                // Construction dimensions are regenerated on each rebuild, whatever the value of
                // IsDimensionValid.
                constructionDimensions = ConstructionDimensionInfoGenerator.generate(mMainform.Framework3D.Wireframe);
                UpdateConstructionDimensionViews(constructionDimensions);
            }
            // Must run before generation. It may change SelectedCoveringFace, whose setter
            // rebuilds the DefaultSelectedElement used just below.
            if (updateSelectedCoveringFace)
                UpdateSelectedCoveringFace();
            // Windows and doors get grid dimensions only while something is selected. Curtain
            // walls, floors and ceilings get them whenever a covering face is set.
            bool infillCase = mMainform.Framework3D.BuildingType == BuildingTypeEnum.Window || mMainform.Framework3D.BuildingType == BuildingTypeEnum.Door;
            if (ShowCoveringFaceDimension || (infillCase && SelectedElement.Count > 0))
            {
                // Generation is skipped while IsDimensionValid is true, and the previously
                // generated info is drawn again.
                if (!IsDimensionValid)
                {
                    generator.ClearDimensions();
                    WireframeInfillGroup infillGroup = OperationGroup as WireframeInfillGroup;
                    // An explicit selection wins; otherwise the contour lines of the covering face
                    // are measured.
                    List<List<WireframeEdge>> selected = SelectedElement.Count > 0 ? SelectedElement : DefaultSelectedElement;
                    // Without an infill group, dimensions are generated only when both a covering
                    // face and an operation group exist; otherwise the grid group is emptied. With
                    // an infill group, sash dimensions are generated instead. IsDimensionValid is
                    // set afterwards in every case.
                    if (infillGroup == null)
                    {
                        if (SelectedCoveringFace != null && OperationGroup != null)
                        {
                            List<WireframeEdge> coveringFaceEdges = SelectedCoveringFace.Edges.ToList();
                            // Both lock-tree roots of the covering face are passed together with
                            // all its edges. Dimensions are therefore measured against the same
                            // trees that the lock methods edit.
                            generator.generateDimensions(SelectedCoveringFace, selected, SelectedCoveringFace.HorizontalLockDimTree.Root, SelectedCoveringFace.VerticalLockDimTree.Root, coveringFaceEdges, ShowOverlapDimensions);
                        }
                        else
                        {
                            GridDimensionGroup.Postrender();
                            GridDimensionGroup.Children.Clear();
                            Scene.Invalidate(GridDimensionGroup);
                        }
                    }
                    else
                        generator.generateSashsDimensions(SelectedCoveringFace, selected, ShowOverlapDimensions);
                    IsDimensionValid = true;
                }

                // Drawing needs the covering face bounds, so nothing is drawn while
                // SelectedCoveringFace is null, even if sash dimensions were generated.
                if (SelectedCoveringFace != null)
                    UpdateCoveringFaceDimensionViews(generator.VerticalDimensionInfo, generator.HorizontalDimensionInfo);
            }
            else
            {
                // When neither the covering-face case nor the selected window/door case applies,
                // the grid group is emptied.
                GridDimensionGroup.Postrender();
                GridDimensionGroup.Children.Clear();
                Scene.Invalidate(GridDimensionGroup);
            }

            // The views count as valid even when the grid group was only cleared.
            IsViewValid = true;
            return true;
        }

        private void UpdateConstructionDimensionViews(DimensionInfo dimensionInfo)
        {
            // Each entry becomes one DimensionList chain through its points, with the point order
            // reversed.
            foreach (DimensionInfoList constDim in dimensionInfo.dimensions)
            {
                // start stays at the origin, so length below is the distance from the origin to
                // the entry's last point. An entry whose last point lies within 0.01 of the origin
                // is skipped.
                dvec3 start = new dvec3();
                dvec3 end = new dvec3();
                double offset = 1500 + constDim.OffsetLevel * 1500;
                dvec3 direction = new dvec3(constDim.direction.x, constDim.direction.y, constDim.direction.z);
                end.x = constDim.points[constDim.points.Count - 1].x;
                end.y = constDim.points[constDim.points.Count - 1].y;
                end.z = constDim.points[constDim.points.Count - 1].z;
                double length = (start - end).Length;
                if (!Kernel.dotnet.Wireframe.Utility.NearEqual(length, 0, 0.01))
                {
                    List<dvec3> pts = new List<dvec3>();
                    foreach (Vect3 point in constDim.points)
                    {
                        pts.Add(new dvec3(point.x, point.y, point.z));
                    }
                    pts.Reverse();
                    DimensionList dim = new DimensionList(direction, (uint)constDim.OffsetLevel, pts);
                    // Window and door chains are capped at MaxSize 2.5.
                    if (mMainform.BuildingType == BuildingTypeEnum.Window || mMainform.BuildingType == BuildingTypeEnum.Door)
                        dim.MaxSize = 2.5;
                    StandardDimensionGroup.Children.Add(dim);
                }
            }
            // The group is invalidated once, after all chains are added.
            Scene.Invalidate(StandardDimensionGroup);
        }
        /// <summary>
        /// Updates the Covering faces dimensions
        /// </summary>
        private void UpdateCoveringFaceDimensionViews(List<DimensionInfo> _verticalDimensionInfo, List<DimensionInfo> _horizontalDimensionInfo)
        {
            // The visible lock's target endpoints are copied before the grid group is cleared,
            // because clearing discards the old icon. DisplayDimensionList matches the copy
            // against the rebuilt dimensions to show the same lock again. If reading the old
            // target throws, no lock is carried over and the displayed lock is forgotten.
            DimensionLock _copyCurrentDimensionLockDisplayed = null;
            if (_currentDimensionLockDisplayed != null)
            {
                try
                {
                    _copyCurrentDimensionLockDisplayed = new DimensionLock(lockTex);
                    _copyCurrentDimensionLockDisplayed.TargetDim = new Dimension(_currentDimensionLockDisplayed.TargetDim.Start, _currentDimensionLockDisplayed.TargetDim.End);
                }
                catch (Exception)
                {
                    _copyCurrentDimensionLockDisplayed = null;
                    _currentDimensionLockDisplayed = null;
                }
            }
            GridDimensionGroup.Postrender();
            GridDimensionGroup.Children.Clear();
            AABB2 coveringFaceBounds = new AABB2(SelectedCoveringFace.Min2D, SelectedCoveringFace.Max2D);
            double height = 0, width = 0;
            // Row spacing scales with the parent face for sashes and with the covering face's 2D
            // box otherwise.
            if (OperationGroup is WireframeInfillGroup)
            {
                AABB2 parentFaceBounds = ((WireframeInfillGroup)OperationGroup).ParentFace.BoundingBox2;
                height = (float)parentFaceBounds.Height;
                width = (float)parentFaceBounds.Width;
            }
            else
            {
                height = (float)(coveringFaceBounds.Max.y - coveringFaceBounds.Min.y);
                width = (float)(coveringFaceBounds.Max.x - coveringFaceBounds.Min.x);
            }

            // Row spacing grows with the larger side. A 3000 by 6000 face gives 150 + 6000/50 =
            // 270 units between rows.
            double offset = 150 + Math.Max(height, width) / 50;

            // Vertical rows are drawn before horizontal ones. The locked-dimension maps follow, on
            // the opposite side, using the same spacing.
            DisplayDimensionList(ref _verticalDimensionInfo, offset, false, _copyCurrentDimensionLockDisplayed);
            DisplayDimensionList(ref _horizontalDimensionInfo, offset, true, _copyCurrentDimensionLockDisplayed);

            DisplayLockedDimensions(generator.VerticalVisualLockedDimensionMap, offset, false, OperationGroup is WireframeInfillGroup);
            DisplayLockedDimensions(generator.HorizontalVisualLockedDimensionMap, offset, true, OperationGroup is WireframeInfillGroup);
        }

        /// <summary>
        /// Displays the Dimension list.
        /// This is a function to simplify the mess of dimension generation
        /// </summary>
        private void DisplayDimensionList(ref List<DimensionInfo> dimensionInfo, double offset, bool isHorizontal, DimensionLock copyCurrentDimensionLockDisplayed)
        {
            // currentOffset grows by one spacing at each list whose first item is local, so local
            // rows sit 1, 2, 3 spacings out, while global items share globalDimensionOffset. With
            // spacing 270 and five lists, local rows sit at 270, 540 and so on, and global rows at
            // 1350.
            double currentOffset = 0;
            double globalDimensionOffset = offset * dimensionInfo.Count;
            // For horizontal sash dimensions, the global row is placed just past the local rows.
            // With five lists and three sashes, it sits at 5 - 3 + 1 = 3 spacings.
            if (OperationGroup is WireframeInfillGroup && isHorizontal)
                globalDimensionOffset = offset * ((dimensionInfo.Count - ((WireframeInfillGroup)OperationGroup).SashesCount + 1));
            //Offset
            foreach (DimensionInfo _dimList in dimensionInfo)
            {
                // Only the first item decides whether the list moves outward, and every item is
                // cast to DimensionItemInfoList.
                if (_dimList.dimensions.Count > 0 && !((DimensionItemInfoList)_dimList.dimensions[0]).isGlobal)
                    currentOffset += offset;
                foreach (DimensionItemInfoList _dim in _dimList.dimensions)
                {
                    dvec3 direction = new dvec3(_dim.direction.x, _dim.direction.y, _dim.direction.z);
                    dvec3 Start = new dvec3(_dim.points[0].x, _dim.points[0].y, _dim.points[0].z);
                    dvec3 End = new dvec3(_dim.points[_dim.points.Count - 1].x, _dim.points[_dim.points.Count - 1].y, _dim.points[_dim.points.Count - 1].z);
                    // Both ends get the same shift along the item's own direction, so the measured
                    // length is unchanged.
                    dvec3 translation = direction * currentOffset;

                    if (_dim.isGlobal)
                        translation = direction * globalDimensionOffset;

                    Start = Start + translation;
                    End = End + translation;

                    Dimension _dimensionElement = CreateDimensionFromDimensionItemInfoList(_dim, Start, End);
                    // The size cap grows with the spacing; a spacing of 270 gives 1.3 + 270/160,
                    // about 2.99.
                    _dimensionElement.MaxSize = 1.3f + offset / 160;
                    VerticalBillboard vb = new VerticalBillboard((vec3)Start);
                    RelativeScale rs = new RelativeScale(0.017f, 100.0f, 10000.0f);

                    // On a face with an infill grid, global dimensions become fictive when they
                    // are vertical, or horizontal with a single sash. Only horizontal global
                    // dimensions spanning several sashes stay editable there.
                    bool hasInfillGrid = _dimensionElement.Face != null && !(_dimensionElement.Face as WireframeFace).InfillGrid.IsEmpty;
                    if (hasInfillGrid && _dimensionElement.IsGlobal)
                    {
                        _dimensionElement.IsFictive = ((!_dimensionElement.IsVertical && (_dimensionElement.Face as WireframeFace).InfillGrid.SashesCount == 1) || _dimensionElement.IsVertical);
                    }
                    // For operation groups that are neither construction nor infill groups, every
                    // global dimension becomes fictive, overriding the previous rule.
                    if (_dimensionElement.IsGlobal && !(OperationGroup is WireframeConstructionGroup) && !(OperationGroup is WireframeInfillGroup))
                        _dimensionElement.IsFictive = true;

                    // Fictive dimensions get no lock icon, because OnDimensionClicked ignores
                    // them. Editable ones get a hidden icon that shows their lock state, on a
                    // billboard placed at the shifted Start.
                    if (!_dimensionElement.IsFictive)
                    {
                        DimensionLock dimLock = _dimensionElement.IsLocked ? new DimensionLock(lockTex) : new DimensionLock(padLockTex);
                        dimLock.TargetDim = _dimensionElement;
                        dimLock.Visible = false;
                        // Identity rotation and scale, with a fixed translation in the last column
                        // that offsets the icon from the billboard origin.
                        dimLock.Transform = new mat4(1, 0, 0, 0,
                                                       0, 1, 0, 0,
                                                       0, 0, 1, 0,
                                                       1, 0, -1, 1);


                        // save the original DimensionLock when we rebuild the DimensionLockList
                        if (copyCurrentDimensionLockDisplayed != null && _dimensionElement.Start == copyCurrentDimensionLockDisplayed.TargetDim.Start &&
                            _dimensionElement.End == copyCurrentDimensionLockDisplayed.TargetDim.End)
                        {
                            // Matching uses exact equality of both endpoints. The lock is shown
                            // again only when the rebuilt dimension kept its old position.
                            _currentDimensionLockDisplayed = dimLock;
                            dimLock.Visible = true;
                        }
                        rs.Children.Add(dimLock);
                        vb.Children.Add(rs);
                        GridDimensionGroup.Children.Add(vb);
                        Scene.Invalidate(vb);
                    }
                    // Locked items are red and others grey. The dimension is added to the group
                    // after its lock billboard.
                    vec4 col_temp = _dim.locked ? new vec4(1f, 0f, 0f, 1f) : new vec4(0.4f, 0.4f, 0.4f, 1f);
                    _dimensionElement.RecursiveColor(col_temp);
                    GridDimensionGroup.Children.Add(_dimensionElement);
                    Scene.Invalidate(_dimensionElement);
                }
            }
            Scene.Invalidate(GridDimensionGroup);

        }
        /// <summary>
        ///  Displays the locked Dimensions
        /// </summary>
        private void DisplayLockedDimensions(Dictionary<int, DimensionInfo> dimensionInfoMap, double offset, bool isHorizontal, bool intoInfillGrid = false)
        {
            // An empty map draws nothing.
            if (dimensionInfoMap.Values.Count == 0)
                return;

            AABB2 coveringFaceBounds = new AABB2(SelectedCoveringFace.Min2D, SelectedCoveringFace.Max2D);

            double height = coveringFaceBounds.Max.y - coveringFaceBounds.Min.y,
                width = coveringFaceBounds.Max.x - coveringFaceBounds.Min.x;

            // Locked rows start beyond the face: horizontal rows past its height and vertical rows
            // past its width. Their translation uses -direction, which places them opposite the
            // rows drawn by DisplayDimensionList.
            double currentOffset = isHorizontal ? height : width;

            // For vertical locked rows inside an infill grid, the start offset is the sum of the
            // horizontal root distances of the sash holding the covering face's first face and
            // every sash after it in OrderedSashes. Sashes of 600, 800 and 700 with the second one
            // selected give 1500.
            if (intoInfillGrid && !isHorizontal)
            {
                var sash = SelectedCoveringFace.Faces.FirstOrDefault()?.Group as WireframeSash;
                var sashes = ((sash.ParentGroup) as WireframeInfillGroup)?.OrderedSashes.ToList();
                int sashIndex = sashes.IndexOf(sash);
                currentOffset = 0;
                for (int i = sashIndex; i < sashes.Count; i++)
                {
                    currentOffset += (float)sashes[i].HorizontalRoot.Distance;
                }
            }
            // Global locked rows sit past all local ones, at the spacing times the number of
            // entries plus the starting offset.
            double globalDimensionOffset = offset * dimensionInfoMap.Values.Count + currentOffset;

            // Entries are walked in reverse enumeration order, and each list that starts with a
            // local item moves one spacing further out.
            foreach (var _dimList in dimensionInfoMap.Reverse())
            {
                if (_dimList.Value.dimensions.Count > 0 && !((DimensionItemInfoList)_dimList.Value.dimensions[0]).isGlobal)
                    currentOffset += offset;
                foreach (DimensionItemInfoList _dim in _dimList.Value.dimensions)
                {
                    dvec3 direction = new dvec3(_dim.direction.x, _dim.direction.y, _dim.direction.z);
                    dvec3 Start = new dvec3(_dim.points[0].x, _dim.points[0].y, _dim.points[0].z);
                    dvec3 End = new dvec3(_dim.points[_dim.points.Count - 1].x, _dim.points[_dim.points.Count - 1].y, _dim.points[_dim.points.Count - 1].z);
                    dvec3 translation = -direction * currentOffset;

                    if (_dim.isGlobal)
                        translation = -direction * globalDimensionOffset;

                    Start = Start + translation;
                    End = End + translation;
                    Dimension _dimensionElement = CreateDimensionFromDimensionItemInfoList(_dim, Start, End);
                    _dimensionElement.MaxSize = 1.3f + offset / 160;
                    // Locked dimensions are always red and always carry a visible locked icon.
                    _dimensionElement.RecursiveColor(new vec3(1f, 0f, 0f));
                    GridDimensionGroup.Children.Add(_dimensionElement);
                   

                    Scene.Invalidate(_dimensionElement);

                    VerticalBillboard vb = new VerticalBillboard((vec3)Start);
                    RelativeScale rs = new RelativeScale(0.017f, 100.0f, 10000.0f);
                    DimensionLock dimLock = new DimensionLock(lockTex);
                    dimLock.TargetDim = _dimensionElement;
                    dimLock.Visible = true;
                    dimLock.Transform = new mat4(1, 0, 0, 0,
                                                    0, 1, 0, 0,
                                                    0, 0, 1, 0,
                                                    1, 0, -1, 1);

                    rs.Children.Add(dimLock);
                    vb.Children.Add(rs);
                    GridDimensionGroup.Children.Add(vb);
                    Scene.Invalidate(vb);
                }
            }
        }

        private Dimension CreateDimensionFromDimensionItemInfoList(DimensionItemInfoList infos, dvec3 start, dvec3 end)
        {
            // IsItem makes the dimension open the edit form and lets EditNodeDimBetweenEdges find
            // it. The two overlap entries, which infos must hold, are stored so callers can
            // recover lock-tree endpoints when ShowOverlapDimensions is on.
            Dimension _dimensionElement = new Dimension(start, end);
            _dimensionElement.IsItem = true;
            _dimensionElement.IsGlobal = infos.isGlobal;
            _dimensionElement.IsVertical = infos.IsVertical;
            _dimensionElement.IsFictive = infos.isFictive;
            _dimensionElement.SashIndex = infos.sashIndex;
            _dimensionElement.Face = infos.face;
            _dimensionElement.data = infos.Data;
            _dimensionElement.IsLocked = infos.locked;
            _dimensionElement.OverlapStart = new dvec3(infos.overlap[0].x, infos.overlap[0].y, infos.overlap[0].z);
            _dimensionElement.OverlapEnd = new dvec3(infos.overlap[1].x, infos.overlap[1].y, infos.overlap[1].z);
            return _dimensionElement;
        }

        internal void setGlobalDimensionLock(bool vertical, bool islocked, WireframeFace face, int sashIndex)
        {
            // Without a face, the whole vertical or horizontal tree root of the selected covering
            // face is locked or unlocked and spread to neighbours through a fresh visited set.
            // Nothing happens when no covering face is selected.
            if (face == null)
            {
                if (SelectedCoveringFace != null)
                {
                    HashSet<WireframeCoveringFace> treatedCF = new HashSet<WireframeCoveringFace>();
                    if (vertical)
                        SelectedCoveringFace.LockCurtainWallDimension(SelectedCoveringFace.VerticalLockDimTree.Root, islocked, ref treatedCF, true);
                    else
                        SelectedCoveringFace.LockCurtainWallDimension(SelectedCoveringFace.HorizontalLockDimTree.Root, islocked, ref treatedCF, false);
                }
            }
            else
            {
                // For an infill grid, locking first turns ForceEqualSash off; unlocking leaves
                // that setting unchanged.
                if (islocked)
                    face.ForceEqualSash = false;
                face.InfillGrid.LockGlobalDimension(islocked, sashIndex);
            }
        }

        private void LockCurtainWallDimension(LockDimensionNode node, bool isLocked, WireframeCoveringFace currentCovFace, ref HashSet<WireframeCoveringFace> covFaceTreated, bool vertical)
        {
            // The current face is marked as treated before any early return, so the walk through
            // neighbours never revisits it, even when the node lies outside its tree.
            LockDimensionTree tree = vertical ? currentCovFace.VerticalLockDimTree : currentCovFace.HorizontalLockDimTree;
            covFaceTreated.Add(currentCovFace);

            // A face whose tree root does not contain the node stops the walk here, and its
            // neighbours are not visited from it.
            if (!tree.Root.contains(node))
                return;

            // The node is locked when it touches this face's vertices or when the tree already has
            // an equal node.
            if (node.isLinkedWith(currentCovFace.Vertices) || tree.getEqualNode(node) != null)
                tree.LockDimension(node, isLocked);

            // Each untreated neighbour receives a new node built from this one, through that
            // face's own LockCurtainWallDimension, and the visited set is shared by reference.
            HashSet<WireframeCoveringFace> covFaces = currentCovFace.GetNeighbors(mMainform.Framework3D.Wireframe.CoveringFaces);

            foreach (WireframeCoveringFace covFace in covFaces)
            {
                if (!covFaceTreated.Contains(covFace))
                {
                    covFace.LockCurtainWallDimension(new LockDimensionNode(node), isLocked, ref covFaceTreated, vertical);
                }

            }
        }

        private void setLocalDimensionLock(WireframeCoveringFace selectedCoveringFace, LockDimensionNode node, bool vertical, bool isLocked, WireframeFace face, int sashIndex)
        {
            // Without a face, the node is locked across linked covering faces, starting from the
            // given one.
            if (face == null)
            {
                HashSet<WireframeCoveringFace> coveringFacesTreated = new HashSet<WireframeCoveringFace>();
                selectedCoveringFace.LockCurtainWallDimension(node, isLocked, ref coveringFacesTreated, vertical);
                return;
            }

            // Sash lock roots are held in sash-local coordinates, while the node comes from
            // world-space dimension endpoints. A new root built from the sash's root is moved to
            // world space, locked there, moved back, and then used to build the sash's replacement
            // root.
            WireframeSash selectedSash = face.InfillGrid.Sashes.ElementAt(sashIndex);
            LockDimensionRoot childRootDim = new LockDimensionRoot(selectedSash.LockRoot(vertical ? LockOrientation.VERTICAL : LockOrientation.HORIZONTAL));

            Matrix4x4 sashMatrix = selectedSash.GetMatrixCoordinateSystemFromNormal();
            Matrix4x4 inverseSashMatrix = sashMatrix.Inverse;

            childRootDim.HomogenTransform(sashMatrix);
            childRootDim.LockDimension(node, isLocked);
            childRootDim.HomogenTransform(inverseSashMatrix);

            if (vertical)
                selectedSash.VerticalRoot = new LockDimensionRoot(childRootDim);
            else
                selectedSash.HorizontalRoot = new LockDimensionRoot(childRootDim);
        }

        public void setDimensionLock(Dimension dimensionItem)
        {
            // The flag is toggled first, so every lock call below receives the new state.
            dimensionItem.IsLocked = !dimensionItem.IsLocked;
            // Global dimensions lock a whole tree or an infill grid. Local ones lock a node built
            // from the lock-tree endpoints, with start - end as its vector.
            if (dimensionItem.IsGlobal)
                setGlobalDimensionLock(dimensionItem.IsVertical, dimensionItem.IsLocked, dimensionItem.Face as WireframeFace, dimensionItem.SashIndex);
            else
            {
                dvec3 start = ShowOverlapDimensions ? dimensionItem.Start - dimensionItem.OverlapStart : dimensionItem.Start;
                dvec3 end = ShowOverlapDimensions ? dimensionItem.End - dimensionItem.OverlapEnd : dimensionItem.End;
                LockDimensionNode node = new LockDimensionNode(start, end, start - end, dimensionItem.IsVertical);
                setLocalDimensionLock(SelectedCoveringFace, node, dimensionItem.IsVertical, dimensionItem.IsLocked, dimensionItem.Face as WireframeFace, dimensionItem.SashIndex);
            }
            // The lock change is recorded as an undo step and the undo buttons are refreshed. Both
            // flags are then cleared and the views rebuilt, so the icon and colour follow the new
            // state.
            mMainform.Framework3D.Wireframe.UndoRedo.StackCurrentDiff();
            mMainform.UpdateUndoRedoButtons();
            InvalidateDimensions();
            InvalidateViews();
            UpdateViews(true);
            RefreshScene();
        }

        /// <summary>
        /// What to do when user click on a dimension.
        /// Namely: Resizing the element attached to the dimension
        /// </summary>
        public bool OnDimensionClicked(Dimension dim, Point mousePos, System.Drawing.Rectangle parentRect)
        {
            bool success = true;
            // Fictive dimensions open nothing and count as a success.
            if (dim.IsFictive)
                return success;
            mMainform.DisplayEditObjects();
            // The current selection is saved here and restored after a successful edit, because
            // the edit paths deselect.
            List<GraphElement> selectionList = mMainform.selectTool.Selected;
            GridDimensionForm dialog = null;
            // Only item dimensions open the form; for other dimensions the method returns true and
            // changes nothing.
            if (dim.IsItem)
            {
                // data can be an edge list or support info. Each kind that is present highlights
                // its scene elements before the form opens: edges are added to the current
                // selection, while supports are selected after clearing it.
                var edges = dim.data as List<WireframeEdge>;
                var supportData = dim.data as TelterelStaticSupportDimInfo;
                if (edges != null)
                {
                    var supports = new List<GraphElement>();
                    foreach (var e in edges)
                        supports.Add(e.SceneEdge);
                    SelectElements(supports, true);
                    RefreshScene();
                }
                if (supportData != null)
                {
                    var supports = new List<GraphElement>();
                    foreach (var sup in supportData.Supports)
                    {
                        // A scene support is matched by Properties equality; supports without a
                        // scene counterpart are left out.
                        var scSup = sup.Vertex.SceneSupports.FirstOrDefault(x => x.Properties.Equals(sup));
                        if (scSup != null)
                            supports.Add(scSup);
                    }
                    DeselectAllElements();
                    SelectElements(supports, true);
                    RefreshScene();
                }
                dialog = new GridDimensionForm(parentRect);

                // The form receives the first edge to move, or null, along with the preview
                // callback through which PreviewTransformation draws the expected result while the
                // user types.
                dialog.Initialize(dim, ShowOverlapDimensions, SelectedCoveringFace, mMainform.Framework3D,
                    mMainform.Camera, mEdgesToMove.FirstOrDefault());
                dialog.SelectGreen = AddSelectElementsGreen;
                dialog.Deselect = DeselectGreenElements;
                dialog.RefreshScene = RefreshScene;
                dialog.PreviewRequested = (Dimension dimension, double value, LockDimension.EOrientation orient) => PreviewTransformation(dimension, value, orient);
            }

            if (dialog != null)
            {
                // Shifts the point left so that a dialog starting there stays within the right
                // side of the panel. A mouse X of 1800, a width of 300 and a panel right edge at
                // 1920 give 180, which moves X to 1620.
                int borderOffset = (mousePos.X + dialog.Size.Width) - (parentRect.X + parentRect.Width);
                if (borderOffset > 0)
                    mousePos.X -= borderOffset;
                success = PopupParameterForm(mousePos, dialog);
                ClearFeedback();
                // On failure, the current diff is stacked and then undone with the redo history
                // cleared, rolling back any partial move before false is returned.
                if (!success)
                {
                    mMainform.Framework3D.Wireframe.UndoRedo.StackCurrentDiff();
                    mMainform.UndoAndClearRedo();
                    dialog.Dispose();
                    return false;
                }
                // After success, dimensions and views are rebuilt, the main form is told the
                // wireframe changed, and the saved selection is reselected.
                InvalidateDimensions();
                InvalidateViews();
                UpdateViews(true);
                mMainform.OnWireframeChanged();
                mMainform.selectTool.Select(selectionList);
                // Tab or Shift+Tab on a global dimension jumps to the global dimension of the
                // other axis. On a local dimension, Tab goes to the next one and Shift+Tab to the
                // previous one. Each jump reopens the form through OnDimensionClicked before this
                // dialog is disposed.
                if (dim.IsGlobal)
                {
                    if (dialog.TabPressed || dialog.ShiftTabPressed)
                    {
                        dialog.TabPressed = false;
                        dialog.ShiftTabPressed = false;
                        GoToOtherGlobalDim(dim);
                    }
                }
                else
                {
                    if (dialog.TabPressed)
                    {
                        dialog.TabPressed = false;
                        GoToNextDim(dim);
                    }
                    if (dialog.ShiftTabPressed)
                    {
                        dialog.ShiftTabPressed = false;
                        GoToPreviousDim(dim);
                    }
                }
                dialog.Dispose();
            }
            return success;
        }

        private void GoToOtherGlobalDim(Dimension selectedDim)
        {
            // Nothing happens when no global dimension exists on the other axis, because the same
            // dimension comes back.
            Dimension otherDim = GetOtherGlobalDimension(selectedDim);
            if (otherDim != selectedDim)
            {
                LockDimensionTree tree = otherDim.IsVertical ? SelectedCoveringFace.VerticalLockDimTree : SelectedCoveringFace.HorizontalLockDimTree;
                dvec3 start = ShowOverlapDimensions ? otherDim.Start - otherDim.OverlapStart : otherDim.Start;
                dvec3 end = ShowOverlapDimensions ? otherDim.End - otherDim.OverlapEnd : otherDim.End;
                LockDimensionNode node = new LockDimensionNode(start, end, end - start, otherDim.IsVertical);
                // Dimensions that the lock tree reports as not resizable are skipped rather than
                // opened.
                if (!tree.IsResizable(node))
                    return;
                // The form is anchored 2 pixels past the dimension's projected midpoint, converted
                // from panel coordinates to screen coordinates.
                System.Drawing.Rectangle parentRect = mMainform.panel_3D1.RectangleToScreen(mMainform.panel_3D1.ClientRectangle);
                dvec3 location = (otherDim.Start + otherDim.End) / 2;
                vec2 screen = Scene.Camera.ProjectToViewport((vec3)location);
                OnDimensionClicked(otherDim, new Point(2 + parentRect.X + (int)screen.x, 2 + parentRect.Y + (int)screen.y), parentRect);
            }
        }

        private void GoToNextDim(Dimension selectedDim)
        {
            Dimension nextDim = GetNextDimension(selectedDim);
            // At the end of a line of edges, navigation moves to the first dimension on the other
            // axis. If none starts at the face's bottom-left coordinate, navigation stops.
            if (nextDim == selectedDim)
            {
                nextDim = GetOtherAxisFirstDimension(nextDim);
                if (nextDim == null) return;
            }

            LockDimensionTree tree = nextDim.IsVertical ? SelectedCoveringFace.VerticalLockDimTree : SelectedCoveringFace.HorizontalLockDimTree;
            dvec3 start = ShowOverlapDimensions ? nextDim.Start - nextDim.OverlapStart : nextDim.Start;
            dvec3 end = ShowOverlapDimensions ? nextDim.End - nextDim.OverlapEnd : nextDim.End;
            LockDimensionNode node = new LockDimensionNode(start, end, end - start, nextDim.IsVertical);
            bool isResizable = tree.IsResizable(node);
            // A non-resizable dimension is passed over by recursing from it to the one after it.
            if (!isResizable)
            {
                GoToNextDim(nextDim);
                return;
            }
            System.Drawing.Rectangle parentRect = mMainform.panel_3D1.RectangleToScreen(mMainform.panel_3D1.ClientRectangle);
            dvec3 location = (nextDim.Start + nextDim.End) / 2;
            vec2 screen = Scene.Camera.ProjectToViewport((vec3)location);
            OnDimensionClicked(nextDim, new Point(2 + parentRect.X + (int)screen.x, 2 + parentRect.Y + (int)screen.y), parentRect);
        }

        private void GoToPreviousDim(Dimension selectedDim)
        {
            // At the start of a line, the last dimension on the other axis is used instead, or the
            // same dimension when none ends at the face's far side.
            Dimension prevDim = GetPreviousDimension(selectedDim);
            if (prevDim == selectedDim)
                prevDim = GetOtherAxisLastDimension(selectedDim);

            LockDimensionTree tree = prevDim.IsVertical ? SelectedCoveringFace.VerticalLockDimTree : SelectedCoveringFace.HorizontalLockDimTree;
            dvec3 start = ShowOverlapDimensions ? prevDim.Start - prevDim.OverlapStart : prevDim.Start;
            dvec3 end = ShowOverlapDimensions ? prevDim.End - prevDim.OverlapEnd : prevDim.End;
            LockDimensionNode node = new LockDimensionNode(start, end, end - start, prevDim.IsVertical);
            // Mirrors GoToNextDim: non-resizable dimensions are passed over by recursion.
            if (!tree.IsResizable(node))
            {
                GoToPreviousDim(prevDim);
                return;
            }
            System.Drawing.Rectangle parentRect = mMainform.panel_3D1.RectangleToScreen(mMainform.panel_3D1.ClientRectangle);
            dvec3 location = (prevDim.Start + prevDim.End) / 2;
            vec2 screen = Scene.Camera.ProjectToViewport((vec3)location);
            OnDimensionClicked(prevDim, new Point(2 + parentRect.X + (int)screen.x, 2 + parentRect.Y + (int)screen.y), parentRect);
        }

        /// <summary>
        /// Return the global dimensions on the other axis of covering face
        /// </summary>
        private Dimension GetOtherGlobalDimension(Dimension selectedDim)
        {
            // Returns the first global dimension of the other axis in group order, or the given
            // dimension when there is none.
            Dimension otherAxisDim = selectedDim;


            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                if (elt is Dimension)
                {
                    Dimension dim = (Dimension)elt;
                    if (dim.IsGlobal && dim.IsVertical != selectedDim.IsVertical)
                    {
                        otherAxisDim = dim;
                        break;
                    }
                }
            }

            return otherAxisDim;
        }

        private Dimension GetNextDimension(Dimension selectedDim)
        {
            // Dimensions whose data is not a list of edges, such as support dimensions, have no
            // next dimension.
            List<WireframeEdge> selectedEdges = selectedDim.data as List<WireframeEdge>;
            // Returns the given dimension when no next one exists.
            Dimension nextDim = selectedDim;
            if (selectedEdges == null || selectedEdges.Count == 0)
                return nextDim;
            // The next dimension is one whose line is colinear with the first selected edge and
            // that has an edge starting where this edge ends. Start and end are ordered from the
            // covering face's bottom-left corner, and the first match in group order wins.
            WireframeVertex endVertex = GetEndVertexInCoveringFaceCoordinates(selectedEdges[0]);
            List<WireframeEdge> edges;
            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                if (elt is Dimension)
                {
                    Dimension dim = (Dimension)elt;
                    // A Dimension whose data is some other type, such as support info, is
                    // skipped.
                    edges = dim.data as List<WireframeEdge>;
                    if (edges != null && Framework3D.Utility.isColinear(edges, selectedEdges[0]))
                    {
                        foreach (WireframeEdge edge in edges)
                        {
                            WireframeVertex startVertex = GetStartVertexInCoveringFaceCoordinates(edge);
                            if (endVertex == startVertex)
                                return dim;
                        }
                    }
                }
            }
            return nextDim;
        }

        private Dimension GetPreviousDimension(Dimension selectedDim)
        {
            List<WireframeEdge> selectedEdges = selectedDim.data as List<WireframeEdge>;
            Dimension prevDim = selectedDim;
            if (selectedEdges == null || selectedEdges.Count == 0)
                return prevDim;
            // Mirrors GetNextDimension: it looks for a colinear dimension with an edge ending
            // where the first selected edge starts.
            WireframeVertex startVertex = GetStartVertexInCoveringFaceCoordinates(selectedEdges[0]);
            List<WireframeEdge> edges;
            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                if (elt is Dimension)
                {
                    Dimension dim = (Dimension)elt;
                    edges = dim.data as List<WireframeEdge>;
                    if (edges != null && Framework3D.Utility.isColinear(edges, selectedEdges[0]))
                    {
                        foreach (WireframeEdge edge in edges)
                        {
                            WireframeVertex endVertex = GetEndVertexInCoveringFaceCoordinates(edge);
                            if (endVertex == startVertex)
                                return dim;
                        }
                    }
                }
            }
            return prevDim;
        }



        private Dimension GetOtherAxisFirstDimension(Dimension selectedDim)
        {
            // Stays null when no dimension matches, and the caller checks for that.
            Dimension result = null;
            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                if (elt is Dimension)
                {
                    Dimension dim = (Dimension)elt;
                    if (dim.IsVertical != selectedDim.IsVertical)
                    {
                        List<WireframeEdge> edges = dim.data as List<WireframeEdge>;
                        if (edges != null)
                        {
                            // Takes the first dimension on the other axis whose first edge starts
                            // exactly at the face's bottom-left z for vertical dimensions, or x
                            // for horizontal ones. The comparison is exact, so a start vertex that
                            // differs by any rounding does not match.
                            WireframeVertex vertex = GetStartVertexInCoveringFaceCoordinates(edges[0]);
                            Vect3 start = SelectedCoveringFace.BottomLeft;
                            double distance = dim.IsVertical ? start.z - vertex.Coords.z : start.x - vertex.Coords.x;
                            if (distance == 0)
                            {
                                result = dim;
                                break;
                            }
                        }

                    }
                }
            }
            return result;
        }

        private Dimension GetOtherAxisLastDimension(Dimension selectedDim)
        {
            // Defaults to the given dimension when nothing matches.
            Dimension result = selectedDim;
            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                if (elt is Dimension)
                {
                    Dimension dim = (Dimension)elt;
                    if (dim.IsVertical != selectedDim.IsVertical)
                    {
                        List<WireframeEdge> edges = dim.data as List<WireframeEdge>;
                        if (edges != null)
                        {
                            WireframeVertex vertex = GetEndVertexInCoveringFaceCoordinates(edges[0]);
                            // Vertical dimensions must end exactly at the top-left z, and
                            // horizontal ones exactly at the bottom-right x, of the covering face.
                            double distance = dim.IsVertical ? SelectedCoveringFace.TopLeft.z - vertex.Coords.z : SelectedCoveringFace.BottomRight.x - vertex.Coords.x;
                            if (distance == 0)
                            {
                                result = dim;
                                break;
                            }
                        }

                    }
                }
            }
            return result;
        }

        private WireframeVertex GetStartVertexInCoveringFaceCoordinates(WireframeEdge edge)
        {
            // The endpoint nearer the covering face's bottom-left corner counts as the start;
            // dotProd holds the difference of the two distances, and a tie gives StartVertex. With
            // the corner at the origin and an edge from (1000,0,0) to (0,0,0), dotProd is -1000,
            // so EndVertex is the start.
            Vect3 start = SelectedCoveringFace.BottomLeft;
            double startLength = Vect3.Distance(start, edge.StartVertex.Coords);
            double endLength = Vect3.Distance(start, edge.EndVertex.Coords);
            double dotProd = (endLength - startLength);
            return dotProd >= 0 ? edge.StartVertex : edge.EndVertex;
        }

        private WireframeVertex GetEndVertexInCoveringFaceCoordinates(WireframeEdge edge)
        {
            // Complements the start method: for every edge it returns the other endpoint, so the
            // two methods never return the same vertex for one edge.
            Vect3 start = SelectedCoveringFace.BottomLeft;
            double startLength = Vect3.Distance(start, edge.StartVertex.Coords);
            double endLength = Vect3.Distance(start, edge.EndVertex.Coords);
            double dotProd = (endLength - startLength);
            return dotProd >= 0 ? edge.EndVertex : edge.StartVertex;
        }

        public void OnSelectionChanged(IEnumerable<WireframeElement> elements)
        {
            // Order matters. The selection lists are rebuilt first, then both flags are cleared,
            // so UpdateViews reselects the covering face and regenerates the dimensions.
            UpdateSelectedElements(elements);
            InvalidateViews();
            InvalidateDimensions();
            UpdateViews(true);
        }

        private void UpdateSelectedElements(IEnumerable<WireframeElement> elements)
        {
            // The lists are rebuilt from scratch, and the same line can be added more than once
            // when several selected elements reach it. Null elements are skipped.
            SelectedElement.Clear();
            AllSelectedElements = new List<WireframeElement>(elements);
            WireframeInfillGroup infillGrid = OperationGroup as WireframeInfillGroup;
            foreach (WireframeElement elt in elements)
            {
                if (elt != null)
                {
                    if (elt is WireframeEdge)
                    {
                        List<WireframeEdge> edges = new List<WireframeEdge>();

                        WireframeEdge edge = (WireframeEdge)elt;
                        // Get the different covering faces of the faces of the selected edge
                        HashSet<WireframeCoveringFace> edgeCoveringFaces = new HashSet<WireframeCoveringFace>();

                        // A covering face whose first face is vertical is preferred; otherwise any
                        // covering face of the edge's faces is used.
                        foreach (WireframeFace face in edge.Faces)
                            edgeCoveringFaces.Add(face.CoveringFace);

                        WireframeCoveringFace coveringFace = null;
                        // First, try with covering faces which are vertical, to find the head and the accoster
                        // If this doesn't work, try with any covering face
                        coveringFace = edgeCoveringFaces.FirstOrDefault(cov => cov.Faces.First().IsVertical);
                        if (coveringFace == null)
                            coveringFace = edgeCoveringFaces.FirstOrDefault();

                        if (coveringFace != null)
                        {
                            HashSet<WireframeEdge> targetedTreeEdges = coveringFace.Edges;
                            edges.Add(edge);
                            // Collects the edge plus, at each end, the neighbouring edges of that
                            // covering face that are not colinear with edges already collected.
                            // When an infill group is operating, any neighbour qualifies.
                            foreach (WireframeEdge neighbooringEdge in edge.StartVertex.Edges)
                            {
                                if (!edges.Contains(neighbooringEdge))
                                    if (targetedTreeEdges.Contains(neighbooringEdge) || infillGrid != null)
                                        if (!Framework3D.Utility.isColinear(edges, neighbooringEdge))
                                            edges.Add(neighbooringEdge);
                            }

                            foreach (WireframeEdge neighbooringEdge in edge.EndVertex.Edges)
                            {
                                if (!edges.Contains(neighbooringEdge))
                                    if (targetedTreeEdges.Contains(neighbooringEdge) || infillGrid != null)
                                        if (!Framework3D.Utility.isColinear(edges, neighbooringEdge))
                                            edges.Add(neighbooringEdge);
                            }

                            // Each collected edge grows into its whole colinear line. The line is
                            // filtered to the edges of the covering face of the edge's first face
                            // or, for an edge without faces, of the first colinear edge that has
                            // one. A line for which no covering face is found is dropped.
                            foreach (WireframeEdge edg in edges)
                            {
                                List<WireframeEdge> colinearEdges = edg.GetColinearEdges();
                                WireframeCoveringFace cf = null;
                                if (edg.FacesCount != 0)
                                    cf = edg.Faces.First().CoveringFace;
                                else
                                {
                                    foreach (WireframeEdge tmpEdge in colinearEdges)
                                    {
                                        if (tmpEdge.FacesCount != 0)
                                        {
                                            cf = tmpEdge.Faces.First().CoveringFace;
                                            break;
                                        }
                                    }
                                }
                                if (cf != null)
                                {
                                    HashSet<WireframeEdge> coveringFaceEdges = cf.Edges;
                                    colinearEdges.RemoveAll(tmpEdge => !coveringFaceEdges.Contains(tmpEdge));
                                    SelectedElement.Add(colinearEdges);
                                }
                            }
                        }
                    }
                    else if (elt is WireframeFace)
                    {
                        // For a face, the boundary edges that are not colinear with ones already
                        // taken each grow into a colinear line, filtered to the face's covering
                        // face.
                        List<WireframeEdge> edges = new List<WireframeEdge>();
                        if ((elt as WireframeFace).CoveringFace != null)
                        {
                            HashSet<WireframeEdge> targetedTreeEdges = (elt as WireframeFace).CoveringFace.Edges;
                            foreach (WireframeEdge neighbooringEdge in (elt as WireframeFace).Edges)
                            {
                                if (!edges.Contains(neighbooringEdge) && !Framework3D.Utility.isColinear(edges, neighbooringEdge))
                                    edges.Add(neighbooringEdge);
                            }
                            foreach (WireframeEdge edg in edges)
                            {
                                List<WireframeEdge> colinearEdges = edg.GetColinearEdges();
                                colinearEdges.RemoveAll(edge => !targetedTreeEdges.Contains(edge));
                                SelectedElement.Add(colinearEdges);
                            }
                        }
                    }
                    else if (elt is WireframeVertex)
                    {
                        // For a vertex, the selected covering face is preferred when it touches
                        // the vertex. The colinear lines here are not filtered to covering face
                        // edges.
                        List<WireframeEdge> edges = new List<WireframeEdge>();
                        WireframeCoveringFace coveringFace = null;
                        HashSet<WireframeCoveringFace> edgeCoveringFaces = new HashSet<WireframeCoveringFace>();
                        foreach (WireframeFace face in (elt as WireframeVertex).Faces)
                            edgeCoveringFaces.Add(face.CoveringFace);
                        if (edgeCoveringFaces.Contains(SelectedCoveringFace))
                            coveringFace = SelectedCoveringFace;
                        else
                            coveringFace = edgeCoveringFaces.FirstOrDefault();
                        if (coveringFace != null)
                        {
                            HashSet<WireframeEdge> targetedTreeEdges = coveringFace.Edges;
                            foreach (WireframeEdge neighbooringEdge in (elt as WireframeVertex).Edges)
                            {
                                if (!edges.Contains(neighbooringEdge) && !Framework3D.Utility.isColinear(edges, neighbooringEdge) && ((targetedTreeEdges.Contains(neighbooringEdge)) || infillGrid != null))
                                {
                                    edges.Add(neighbooringEdge);
                                }
                            }
                            foreach (WireframeEdge edg in edges)
                            {
                                List<WireframeEdge> colinearEdges = edg.GetColinearEdges();
                                SelectedElement.Add(colinearEdges);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Set the dimension to use in the default case
        /// </summary>
        public void SetEdgeContour(WireframeCoveringFace coveringFace)
        {
            // A null face leaves DefaultSelectedElement untouched.
            if (coveringFace == null) return;
            DefaultSelectedElement.Clear();
            // Two 3D lines run from corner 0 of the covering face's 2D box toward corners 3 and 1,
            // mapped through Transform2Dto3D. An edge lying wholly on one of them is taken as that
            // side's edge, the first line is tested first, and the scan stops once both are found.
            AABB2 originalBox2D = new AABB2(coveringFace.Min2D, coveringFace.Max2D);
            Vect2[] corners = originalBox2D.Corners;
            Vect3 corner0_3D = (new Vect3(corners[0], 0)).Transformed(coveringFace.Transform2Dto3D);
            Vect3 corner1_3D = (new Vect3(corners[1], 0)).Transformed(coveringFace.Transform2Dto3D);
            Vect3 corner3_3D = (new Vect3(corners[3], 0)).Transformed(coveringFace.Transform2Dto3D);
            Line3 embrasureHoriz = new Line3(corner0_3D, corner3_3D - corner0_3D);
            Line3 embrasureVerti = new Line3(corner0_3D, corner1_3D - corner0_3D);
            bool _embrasureVerti = false;
            bool _embrasureHoriz = false;
            WireframeEdge _edgeEmbrasureVerti = null; WireframeEdge _edgeEmbrasureHoriz = null;
            foreach (WireframeEdge edge in coveringFace.Edges)
            {
                if (embrasureHoriz.ContainsPoint(edge.StartVertex.Coords) && embrasureHoriz.ContainsPoint(edge.EndVertex.Coords))
                {
                    _embrasureHoriz = true;
                    _edgeEmbrasureHoriz = edge;
                }
                else if (embrasureVerti.ContainsPoint(edge.StartVertex.Coords) && embrasureVerti.ContainsPoint(edge.EndVertex.Coords))
                {
                    _embrasureVerti = true;
                    _edgeEmbrasureVerti = edge;
                }
                if (_embrasureVerti && _embrasureHoriz) break;
            }

            // Each side edge found grows into its colinear line restricted to the covering face,
            // so the result holds zero, one or two lines.
            if (_edgeEmbrasureVerti != null)
            {
                HashSet<WireframeEdge> targetedTreeEdges = coveringFace.Edges;
                List<WireframeEdge> edgeAlingnedWithTreeEdge = _edgeEmbrasureVerti.GetColinearEdges();
                edgeAlingnedWithTreeEdge.RemoveAll(edge => !targetedTreeEdges.Contains(edge));
                DefaultSelectedElement.Add(edgeAlingnedWithTreeEdge);
            }
            if (_edgeEmbrasureHoriz != null)
            {
                HashSet<WireframeEdge> targetedTreeEdges = coveringFace.Edges;
                List<WireframeEdge> edgeAlingnedWithTreeEdge = _edgeEmbrasureHoriz.GetColinearEdges();
                edgeAlingnedWithTreeEdge.RemoveAll(edge => !targetedTreeEdges.Contains(edge));
                DefaultSelectedElement.Add(edgeAlingnedWithTreeEdge);
            }
        }

        private void UpdateSelectedCoveringFace()
        {
            //Find the covering face from the selected element....

            foreach (WireframeElement elt in AllSelectedElements)
            {
                // The first selected element that decides wins. A face gives its covering face. An
                // edge with more than one face whose first face lies on the ground uses the second
                // face's covering face. An edge already touching the current covering face keeps
                // it. Other edges and vertices use their first face. Elements without faces are
                // passed over.
                if (elt != null)
                {
                    if (elt is WireframeFace)
                    {
                        WireframeFace face = elt as WireframeFace;
                        SelectedCoveringFace = face.CoveringFace;
                        break;
                    }
                    else if (elt is WireframeEdge)
                    {
                        WireframeEdge edge = elt as WireframeEdge;
                        if (edge.Faces.Count() > 0)
                        {
                            if (edge.Faces.First().LiesOnGround && edge.Faces.Count() > 1)
                            {
                                SelectedCoveringFace = edge.Faces.ElementAt(1).CoveringFace;
                                break;
                            }
                            else if (edge.CoveringFaces.Contains(SelectedCoveringFace))
                                break;
                            else
                            {
                                SelectedCoveringFace = edge.Faces.First().CoveringFace;
                                break;
                            }
                        }
                    }
                    else if (elt is WireframeVertex)
                    {
                        WireframeVertex vertex = elt as WireframeVertex;
                        if (vertex.Faces.Count() > 0)
                        {
                            SelectedCoveringFace = vertex.Faces.First().CoveringFace;
                            break;
                        }
                    }
                }
            }

            // If the selection doesn't contains any covering face, but a face is created, set the selected covering face to be the
            // covering face that contains this face
            if (SelectedCoveringFace == null || SelectedCoveringFace.Faces.Count == 0)
            {
                // Fallback: the covering face holding the first face of the first infill sash that
                // has faces, else that of the first face in the selection group, else null. found
                // is set even when no covering face holds that sash face, leaving null. When the
                // current face is kept, it is reassigned so the setter rebuilds the default lines.
                bool found = false;
                WireframeInfillGroup infillGrid = OperationGroup as WireframeInfillGroup;

                if (infillGrid != null && infillGrid.Sashes.Count() > 0)
                    for (int i = 0; i < infillGrid.Sashes.Count(); i++)
                    {
                        if (infillGrid.Sashes.ElementAt(i).Faces.Count() > 0)
                        {
                            SelectedCoveringFace = mMainform.Framework3D.Wireframe.CoveringFaces.FirstOrDefault(covFace => covFace.Faces.Contains(infillGrid.Sashes.ElementAt(i).Faces.First()));
                            found = true;
                            break;
                        }
                    }

                if (!found)
                {
                    WireframeFace face = mMainform.selectTool.SelectionGroup.Faces.FirstOrDefault();
                    if (face != null)
                    {
                        SelectedCoveringFace = face.CoveringFace;
                    }
                    else
                        SelectedCoveringFace = null;
                }
            }
            else
                SelectedCoveringFace = SelectedCoveringFace;
        }

        public void SetEdgesDimensionToDisplay(List<WireframeEdge> edges)
        {
            // Only stored in the generator. It takes effect at the next regeneration, which
            // requires InvalidateDimensions.
            generator.EdgesDimensionToDisplay = edges;
        }


        public void EditNodeDimBetweenEdgesFromJointNodeTool(WireframeVertex node, WireframeEdge edge1, WireframeEdge edge2)
        {
            // A mostly horizontal first edge selects the horizontal tree; otherwise the vertical
            // tree is used.
            Direction direction = edge1.IsMostlyHorizontal ? Direction.Cov_Horiz : Direction.Cov_Verti;
            LockDimensionTree tree = direction == Direction.Cov_Horiz ? SelectedCoveringFace.HorizontalLockDimTree : SelectedCoveringFace.VerticalLockDimTree;
            WireframeVertex opposit1 = edge1.OppositeVertex(node);
            WireframeVertex opposit2 = edge2.OppositeVertex(node);

            // The root is locked while the edit runs and its previous state is restored
            // afterwards.
            bool oldLock = tree.Root.Locked;
            tree.Root.Locked = true;

            // check that the extremity isn't already linked to the anchor by LockDimensions... 
            List<LockDimensionNode> newDims = new();
            // For each opposite vertex whose squared distance from its root plane is above 1, a
            // temporary node joins the vertex to its projection on that plane, so a dimension for
            // it exists when the views are rebuilt.
            if (tree.Root.Plane1.SquaredDistance(opposit1.Coords) > 1)
            {
                Vect3 projected = tree.Root.Plane1.Project(opposit1.Coords);
                LockDimensionNode newNode = new LockDimensionNode(projected, opposit1.Coords, opposit1.Coords - projected, tree.Root.Orientation);
                tree.Root.Children.Add(newNode);
                newDims.Add(newNode);
            }
            if (tree.Root.Plane2.SquaredDistance(opposit2.Coords) > 1)
            {
                Vect3 projected = tree.Root.Plane2.Project(opposit2.Coords);
                LockDimensionNode newNode = new LockDimensionNode(opposit2.Coords, projected, projected - opposit2.Coords, tree.Root.Orientation);
                tree.Root.Children.Add(newNode);
                newDims.Add(newNode);
            }

            // Views are rebuilt with the temporary nodes in place before the edit runs.
            // Afterwards, the lock state and the child list are restored without another rebuild
            // here.
            InvalidateViews();
            InvalidateDimensions();
            UpdateViews(true);
            EditNodeDimBetweenEdges(node, edge1, edge2, direction);
            tree.Root.Locked = oldLock;
            foreach (LockDimensionNode newNode in newDims)
                tree.Root.Children.Remove(newNode);
        }

        /// <summary>
        /// Called by the tool joinNodeTool
        /// Seek the dimension between the both edges
        /// </summary>
        /// <param name="node">the anchor</param>
        /// <param name="edge1">the first edge</param>
        /// <param name="edge2">the second edge</param>
        /// <param name="direction">vertical or horizontal</param>

        public bool EditNodeDimBetweenEdges(WireframeVertex node, WireframeEdge edge1, WireframeEdge edge2, Direction direction, List<WireframeEdge> edgesToMove = null)
        {
            bool success = true;
            // A null list becomes an empty one, so later code can test Count without a null check.
            mEdgesToMove = edgesToMove == null ? new List<WireframeEdge>() : edgesToMove;
            LockDimensionTree tree = direction == Direction.Cov_Horiz ? SelectedCoveringFace.HorizontalLockDimTree : SelectedCoveringFace.VerticalLockDimTree;
            WireframeEdge edge = edge1;
            WireframeVertex opposit1 = edge1.OppositeVertex(node);
            WireframeVertex opposit2 = edge2.OppositeVertex(node);
            // The edge whose opposite vertex lies closer to the root's first plane is chosen, with
            // edge1 taken on a tie.
            if (tree.Root.Plane1.SquaredDistance(opposit1.Coords) > tree.Root.Plane1.SquaredDistance(opposit2.Coords))
                edge = edge2;
            Dimension previousDim = null;
            // Finds the first editable item dimension whose edge list contains that edge.
            // previousDim is reset for every dimension that does not match.
            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                if (elt is Dimension)
                {
                    previousDim = elt as Dimension;
                    if (!previousDim.IsFictive && previousDim.IsItem)
                    {
                        List<WireframeEdge> edges = (List<WireframeEdge>)previousDim.data;
                        if (edges != null && edges.Contains(edge)) break;
                    }
                    previousDim = null;
                }
            }
            // The camera is focused on the scene root before the midpoint is projected. With no
            // match, the method still rebuilds the views and returns true.
            if (previousDim != null)
            {
                Scene.Camera.Focus(Scene, Scene.Root);
                System.Drawing.Rectangle parentRect = mMainform.panel_3D1.RectangleToScreen(mMainform.panel_3D1.ClientRectangle);
                dvec3 location = (previousDim.Start + previousDim.End) / 2;
                vec2 screen = Scene.Camera.ProjectToViewport((vec3)location);
                success = OnDimensionClicked(previousDim, new Point(2 + parentRect.X + (int)screen.x, 2 + parentRect.Y + (int)screen.y), parentRect);
            }
            InvalidateViews();
            InvalidateDimensions();
            UpdateViews(true);
            return success;
        }

        private bool PopupParameterForm(Point mousePos, GridDimensionForm dialog)
        {
            bool success = true;
            // The dialog's right edge is placed at the given point.
            dialog.Location = new Point(mousePos.X - dialog.Size.Width, mousePos.Y);

            Dimension clickedDimensionElement = dialog.Dim;
            // start and end are lock-tree endpoints, which exclude the overlap when overlaps are
            // shown.
            dvec3 start = ShowOverlapDimensions ? clickedDimensionElement.Start - clickedDimensionElement.OverlapStart : clickedDimensionElement.Start;
            dvec3 end = ShowOverlapDimensions ? clickedDimensionElement.End - clickedDimensionElement.OverlapEnd : clickedDimensionElement.End;
            if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
            {
                // The entered value refers to the displayed length, so it is converted to a
                // lock-tree length. A displayed length of 1040, a tree length of 1000 and an input
                // of 1200 give newValue 1160 and diff 160.
                double currentValue = (end - start).Length;
                double newValue = dialog.Value - (clickedDimensionElement.End - clickedDimensionElement.Start).Length + currentValue;
                double diff = newValue - currentValue;
                // Changes smaller than 9.9e-3 are ignored, leaving the geometry unchanged and
                // success true.
                if (!Kernel.dotnet.Wireframe.Utility.NearEqual(diff, 0, 9.9e-3))
                {
                    // A non-negative SashIndex marks a sash dimension.
                    bool infillCase = clickedDimensionElement.SashIndex >= 0;
                    M_Error error = new M_Error();
                    if (mMainform.UserTool is JointNodeTool)
                    {
                        JointNodeTool joinTool = mMainform.UserTool as JointNodeTool;
                        WireframeEdge orientationEdge = joinTool.AppliedEdgePair.Item1;
                        // With the joint node tool, the applied nodes move by diff along the
                        // covering face's vertical direction for a mullion, and along its
                        // horizontal direction otherwise.
                        Vect3 normFacingFace = orientationEdge.IsMullion ? orientationEdge.CoveringFaces.First().VerticalDir : orientationEdge.CoveringFaces.First().HorizontalDir;

                        Vect3 translation = normFacingFace * diff;
                        var appliedNodes = new HashSet<WireframeVertex>(joinTool.AppliedNodes);
                        WireframeVertex mandatory = appliedNodes.First();
                        Vect3 prevPos = mandatory.Coords;
                        // After the move, an edge at the first applied node must have the
                        // requested length. If none does, false is returned at once and
                        // OnDimensionClicked performs the rollback.
                        mMainform.Framework3D.Wireframe.MoveNodes(appliedNodes, translation, OperationGroup);
                        // Check if the edge length is matches with the required dimension
                        WireframeEdge targetedEdge = mandatory.Edges.FirstOrDefault(edg => Kernel.dotnet.Wireframe.Utility.NearEqual(edg.Segment.Length, newValue));
                        // if impossible to move the node
                        if (targetedEdge == null)
                            return false;
                        // The model is updated, the new length is locked on that edge, and support
                        // rotations are refreshed for every applied node.
                        mMainform.UpdateWireframeModelObjectWithErrorHandler(error);
                        setLocalDimensionLock(SelectedCoveringFace, new LockDimensionNode(targetedEdge), clickedDimensionElement.IsVertical, true, clickedDimensionElement.Face as WireframeFace, clickedDimensionElement.SashIndex);
                        foreach (WireframeVertex node in appliedNodes)
                        {
                            TelterelStaticSupportProperties.UpdateRotation(node);
                        }
                    }
                    else if (!infillCase)
                    {
                        //if the element is  a grid
                        DeselectAllElements();
                        // Grid case: support info moves supports, and a set of edges to move moves
                        // those edges. Otherwise the dimension is locked across linked covering
                        // faces and then resized through the wireframe.
                        DeselectGreenElements();
                        mMainform.ResetStaticResults(false);
                        if (clickedDimensionElement.data is TelterelStaticSupportDimInfo)
                        {
                            MoveSupports(clickedDimensionElement.data as TelterelStaticSupportDimInfo, start, end, newValue);
                        }
                        else if (mEdgesToMove.Count > 0)
                        {
                            success = MoveEdgesToMove(dialog.Orientation, diff);
                        }
                        else
                        {
                            LockDimensionNode node = new LockDimensionNode(start, end, end - start, clickedDimensionElement.IsVertical);
                            HashSet<WireframeCoveringFace> coveringFacesTreated = new HashSet<WireframeCoveringFace>();
                            SelectedCoveringFace.LockCurtainWallDimension(node, true, ref coveringFacesTreated, clickedDimensionElement.IsVertical);
                            mMainform.Framework3D.Wireframe.ResizeDimension(SelectedCoveringFace, node, diff, dialog.Orientation, clickedDimensionElement.IsVertical,
                                                                            mMainform.Camera);
                            mMainform.Framework3D.UpdateWireframeModelObject(new M_Error());
                        }
                    }
                    else
                    {
                        //if the element is a window
                        WireframeFace parentFace = (OperationGroup as WireframeInfillGroup).ParentFace;
                        DeselectAllElements();
                        DeselectGreenElements();

                        // Local or global dimensions
                        if (clickedDimensionElement.IsGlobal)
                        {
                            // Global sash dimension: the sash dimension is set and its global
                            // dimension locked, then the model is updated and the parent face
                            // redrawn.
                            LockDimension.LockOrientation orient = clickedDimensionElement.IsVertical ? LockDimension.LockOrientation.VERTICAL : LockDimension.LockOrientation.HORIZONTAL;

                            (OperationGroup as WireframeInfillGroup).SetSashDimension(clickedDimensionElement.SashIndex, newValue, orient);
                            (OperationGroup as WireframeInfillGroup).LockGlobalDimension(true, clickedDimensionElement.SashIndex);
                            mMainform.Framework3D.UpdateWireframeModelObject(error);

                            parentFace.InvalidateGraphElement();
                        }
                        else
                        {
                            // Local sash dimension: edges to move take precedence. Otherwise the
                            // selected sash is resized and the new dimension is kept locked.
                            if (mEdgesToMove.Count > 0)
                            {
                                success = MoveEdgesToMove(dialog.Orientation, diff);
                            }
                            else
                            {
                                WireframeSash selectedSash = parentFace.InfillGrid.Sashes.ElementAt(clickedDimensionElement.SashIndex);
                                LockDimension.LockOrientation orient = clickedDimensionElement.IsVertical ? LockDimension.LockOrientation.VERTICAL : LockDimension.LockOrientation.HORIZONTAL;
                                // A failed resize only shows a warning; success stays true.
                                if (!ResizeLocalSashDimension(dialog.Orientation, selectedSash, orient, start, end, newValue, true))
                                {
                                    H_Translate translator = new H_Translate("FRMW3D");
                                    string msgText = translator.Get(331, "__Check that a locked dimension does not constrain resizing.");
                                    string msgTitle = translator.Get(332, "__Resizing");
                                    System.Windows.Forms.MessageBox.Show(msgText, msgTitle,
                                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                }

                                // A vertical resize is also applied to every other sash that holds
                                // the same dimension in its local coordinates and reports that it
                                // can resize by diff.
                                if (orient == LockDimension.LockOrientation.VERTICAL)
                                {
                                    Matrix4x4 inverseSashMatrix = selectedSash.GetMatrixCoordinateSystemFromNormal().Inverse;
                                    Vect3 startLocal = inverseSashMatrix.AffineTransform(Kernel.dotnet.Wireframe.Utility.ToVect3(start));
                                    Vect3 endLocal = inverseSashMatrix.AffineTransform(Kernel.dotnet.Wireframe.Utility.ToVect3(end));
                                    LockDimensionNode node = new LockDimensionNode(startLocal, endLocal, endLocal - startLocal, orient);

                                    foreach (WireframeSash sash in parentFace.InfillGrid.Sashes)
                                    {
                                        if (sash != selectedSash && sash.HasEdgeDimensionAndCanResize(node, diff))
                                            ResizeLocalSashDimension(dialog.Orientation, sash, orient, start, end, newValue, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (dialog.GetType() == typeof(GridDimensionForm))
            {
                // On cancel, the highlights added when the form opened are removed.
                DeselectAllElements();
                DeselectGreenElements();
            }

            // Feedback, the scene and the edges to move are reset on every path except the early
            // joint-node return.
            ClearFeedback();
            RefreshScene();
            mEdgesToMove.Clear();
            return success;
        }

        private bool MoveEdgesToMove(LockDimension.EOrientation orientation, double offset)
        {
            // An empty list counts as success and changes nothing.
            if (mEdgesToMove.Count == 0)
            {
                return true;
            }

            bool success = true;
            // One translation, computed from the first edge, is applied to every edge.
            Vect3 trans = Kernel.dotnet.Wireframe.Utility.GetTransformationVect(mEdgesToMove.First(), offset, orientation);
            // When all edges share a group, a single operation wraps every move and stops at the
            // first failure, and resources are applied only if all moves succeed. Otherwise each
            // edge gets its own operation and resources, and the loop stops after the first
            // failure.
            if (mEdgesToMove.TrueForAll(edg => edg.Group.Equals(mEdgesToMove[0].Group)))
            {
                HashSet<WireframeEdge> listModifiedEdge = new HashSet<WireframeEdge>();
                HashSet<WireframeVertex> listModifiedVertex = new HashSet<WireframeVertex>();
                var modifiedGroup = mEdgesToMove.First().Group;
                mMainform.Framework3D.Wireframe.PushOperationGroup(modifiedGroup);
                mMainform.Framework3D.Wireframe.BeginOperation(modifiedGroup);
                modifiedGroup.QueryExecutor.Invalidate();
                foreach (var edge in mEdgesToMove)
                {
                    HashSet<WireframeEdge> tmpListModifiedEdge = new HashSet<WireframeEdge>();
                    HashSet<WireframeVertex> tmpListModifiedVertex = new HashSet<WireframeVertex>();
                    success = MoveEdgeAndLockDimension(trans, modifiedGroup, edge, ref tmpListModifiedEdge, ref tmpListModifiedVertex);
                    if (!success) break;

                    listModifiedEdge.UnionWith(tmpListModifiedEdge);
                    listModifiedVertex.UnionWith(tmpListModifiedVertex);
                    // Elements that a move removed from the wireframe are dropped from the
                    // modified sets.
                    listModifiedEdge.RemoveWhere(e => !mMainform.Framework3D.Wireframe.Edges.Contains(e));
                    listModifiedVertex.RemoveWhere(v => !mMainform.Framework3D.Wireframe.Verts.Contains(v));
                }
                // The operation is ended even after a failure.
                mMainform.Framework3D.Wireframe.EndOperation(EndOperationTasks.VALIDATE | EndOperationTasks.SPLITFACE_UPDATE | EndOperationTasks.APPLYODE);
                mMainform.Framework3D.Wireframe.PopOperationGroup();
                
                if (success)
                    mMainform.Framework3D.ApplyEdgesAndVertexClassAndApplyRessources(listModifiedVertex, listModifiedEdge, modifiedGroup);
            }
            else
            {
                foreach (WireframeEdge edge in mEdgesToMove)
                {
                    HashSet<WireframeEdge> listModifiedEdge = new HashSet<WireframeEdge>();
                    HashSet<WireframeVertex> listModifiedVertex = new HashSet<WireframeVertex>();

                    WireframeGroup modifiedGroup = edge.Group;
                    mMainform.Framework3D.Wireframe.PushOperationGroup(modifiedGroup);
                    mMainform.Framework3D.Wireframe.BeginOperation(modifiedGroup);
                    modifiedGroup.QueryExecutor.Invalidate();
                    success = MoveEdgeAndLockDimension(trans, modifiedGroup, edge, ref listModifiedEdge, ref listModifiedVertex);
                    listModifiedEdge.RemoveWhere(e => !mMainform.Framework3D.Wireframe.Edges.Contains(e));
                    listModifiedVertex.RemoveWhere(v => !mMainform.Framework3D.Wireframe.Verts.Contains(v));

                    mMainform.Framework3D.Wireframe.EndOperation(EndOperationTasks.VALIDATE | EndOperationTasks.SPLITFACE_UPDATE | EndOperationTasks.APPLYODE);
                    mMainform.Framework3D.Wireframe.PopOperationGroup();

                    if (!success) break;

                    mMainform.Framework3D.ApplyEdgesAndVertexClassAndApplyRessources(listModifiedVertex, listModifiedEdge, modifiedGroup);
                }
            }
            bool isCoherent;
            // A failed move or an inconsistent wireframe shows a message; otherwise the model
            // object is updated.
            if (!(isCoherent = mMainform.Framework3D.Wireframe.CheckConsistency()) || !success)
            {
                H_Translate translator = new H_Translate("FRMW3D");
                System.Windows.Forms.MessageBox.Show(translator.Get(604, "__This dimension is not valid."), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                mMainform.Framework3D.UpdateWireframeModelObject(new M_Error());
            }
            // The result is true only when every move succeeded and the model is consistent.
            return isCoherent && success;
        }



        private bool MoveEdgeAndLockDimension(Vect3 trans, WireframeGroup modifiedGroup, WireframeEdge edge,
            ref HashSet<WireframeEdge> listModifiedEdge, ref HashSet<WireframeVertex> listModifiedVertex)
        {


            // A failed move returns false before any lock is changed.
            if (!mMainform.Framework3D.Wireframe.MoveEdge(edge, trans, ref listModifiedEdge, ref listModifiedVertex))
                return false;
            // we get the new created edge.
            WireframeEdge createdEdge = modifiedGroup.Edges.ToList().Find(edg => edg.Segment.ContainsPointInside(edge.StartVertex.Coords, ref ApproximateComparer.LargestTolerance));
            // The group edge whose segment contains the moved edge's start vertex position gets
            // locked. In a sash, the lock goes into the vertical root for a mullion and the
            // horizontal root otherwise, after transforming the node into sash-local coordinates.
            // Elsewhere, it is locked across linked covering faces.
            if (createdEdge != null)
            {
                LockDimensionNode newNode = new LockDimensionNode(createdEdge);
                // Update the dimension
                if (modifiedGroup is WireframeSash)
                {
                    WireframeSash sash = modifiedGroup as WireframeSash;
                    LockDimensionRoot tree = createdEdge.IsMullion ? sash.VerticalRoot : sash.HorizontalRoot;
                    Matrix4x4 inverseSashMatrix = sash.GetMatrixCoordinateSystemFromNormal().Inverse;
                    LockDimensionNode node = newNode.HomogenTransformed(inverseSashMatrix);
                    tree.LockDimension(node);
                }
                else
                {
                    // The covering face is found by stepping one unit back along the move
                    // direction from both ends. When no such face exists, nothing is locked.
                    WireframeCoveringFace cov = modifiedGroup.Faces.FirstOrDefault(f => f.ContainsPoint(edge.StartVertex.Coords - trans.Normalized, ref ApproximateComparer.LargerTolerance)
                                                                                && f.ContainsPoint(edge.EndVertex.Coords - trans.Normalized, ref ApproximateComparer.LargerTolerance))?.
                                                                                CoveringFace;
                    // Lock all Covering faces linked with the cov
                    HashSet<WireframeCoveringFace> coveringFacesTreated = new HashSet<WireframeCoveringFace>();
                    // The lock direction follows IsMullion of the found edge. The method returns
                    // true even when no edge is found.
                    if (cov != null)
                        cov.LockCurtainWallDimension(newNode, true, ref coveringFacesTreated, createdEdge.IsMullion);
                }


            }
            return true;
        }

        private void MoveSupports(TelterelStaticSupportDimInfo supports, dvec3 startLockTree, dvec3 endLockTree, double newValue)
        {
            // The end moves along start-to-end so that the length becomes newValue, and every
            // support shifts by that delta. Start (0,0,0), end (1000,0,0) and a value of 1200 give
            // a delta of (200,0,0).
            var direction = (endLockTree - startLockTree).Normalized;
            var newLoc = startLockTree + direction * newValue;
            var delta = newLoc - endLockTree;
            Vect3 vectDelta = new Vect3(delta.x, delta.y, delta.z);
            foreach (var prop in supports.Supports)
            {
                prop.Translate += vectDelta;
                var supPos = prop.Vertex.Coords + prop.Translate;
                // Each support is reattached to the nearest vertex of the selection group, keeping
                // its world position through a recomputed translation. Another support on that
                // vertex within 0.1 of it is removed.
                var closestVertex = mMainform.selectTool.SelectionGroup.Vertices.Select(x => new Tuple<WireframeVertex, double>(x, (x.Coords - supPos).Length)).
                    OrderBy(x => x.Item2).First().Item1;
                if (closestVertex != prop.Vertex)
                {
                    prop.Vertex = closestVertex;
                    prop.Translate = supPos - prop.Vertex.Coords;
                }
                var sameProp = prop.Vertex.SupportProperties.FirstOrDefault(x => x != prop && (x.Translate - prop.Translate).Length < 0.1);
                if (sameProp != null)
                    prop.Vertex.SupportProperties.Remove(sameProp);
            }
        }

        /// <summary>
        /// Returns whether the root accepted the new value; vertex positions change only in that
        /// case.
        /// </summary>
        public bool ResizeLocalSashDimension(LockDimension.EOrientation orientation, WireframeSash sash, LockDimension.LockOrientation lockOrientation,
                                             dvec3 startLockTree, dvec3 endLockTree, double newValue, bool setResizedDimesionLocked = false)
        {
            LockDimensionRoot root = sash.LockRoot(lockOrientation);

            // The sash vertices are sorted before the stretch matrix reads their categories.
            sash.SortVertices();
            Matrix4x4 sashMatrix = sash.GetMatrixCoordinateSystemFromNormal();
            Matrix4x4 inverseSashMatrix = sashMatrix.Inverse;
            // The endpoints move into sash-local coordinates, where the lock root lives, and
            // addNode supplies the node to resize.
            Vect3 startLocal = inverseSashMatrix.AffineTransform(Kernel.dotnet.Wireframe.Utility.ToVect3(startLockTree));
            Vect3 endLocal = inverseSashMatrix.AffineTransform(Kernel.dotnet.Wireframe.Utility.ToVect3(endLockTree));
            LockDimensionNode node = new LockDimensionNode(startLocal, endLocal, endLocal - startLocal, lockOrientation);
            LockDimensionNode match = root.addNode(node);

            // convert from 3D to 2D for StretchAreaMatrix class
            List<Vect2> ptsBox = Kernel.dotnet.Wireframe.Utility.ToVect2(sash.Polygon, inverseSashMatrix);
            // The sash polygon and its corner, side and internal vertices are flattened to 2D for
            // the stretch matrix.
            StretchAreaMatrix stretchAreaMatrix = new StretchAreaMatrix(ptsBox,
                                                             Kernel.dotnet.Wireframe.Utility.Get2DVertices(sash.CornerVertices, inverseSashMatrix),
                                                             Kernel.dotnet.Wireframe.Utility.Get2DVertices(sash.LeftVertices, inverseSashMatrix),
                                                             Kernel.dotnet.Wireframe.Utility.Get2DVertices(sash.RightVertices, inverseSashMatrix),
                                                             Kernel.dotnet.Wireframe.Utility.Get2DVertices(sash.TopVertices, inverseSashMatrix),
                                                             Kernel.dotnet.Wireframe.Utility.Get2DVertices(sash.BottomVertices, inverseSashMatrix),
                                                             Kernel.dotnet.Wireframe.Utility.Get2DVertices(sash.InternalVertices, inverseSashMatrix)
                                                            );

            // The current subdivision is applied before SetDimension changes the tree, so the
            // stretch maps the old subdivision onto the new one.
            List<double> tmpSubdivision = root.GetDeepSubdivision(lockOrientation);
            stretchAreaMatrix.SubDivide(tmpSubdivision, lockOrientation);

            bool hasResized = root.SetDimension(match, newValue, orientation);
            if (hasResized)
            {
                // Stretched 2D positions go back to world space at local z 0 through the sash
                // matrix, and then the sash geometry and the model are updated.
                stretchAreaMatrix.StretchSubdivision(root.GetDeepSubdivision(lockOrientation), lockOrientation);

                foreach (WireframeVertex2D vtx2d in stretchAreaMatrix.Vertices)
                    vtx2d.Vertex.Coords = sashMatrix.AffineTransform(new Vect3(vtx2d.Coordinate, 0));

                sash.InvalidateGeometry(true);
                mMainform.Framework3D.UpdateWireframeModelObject(new M_Error());
            }
            if (match == node && !setResizedDimesionLocked)                 // the node resized and inserted does not already exist
                root.removeNode(match);                 // delete the inserted node because the status must always reflect operations and not internal resizing
            return hasResized;
        }

        public void PreviewTransformation(Dimension dim, double offset, LockDimension.EOrientation orientation)
        {
            // No preview is drawn for sashes, the joint node tool, windows or doors.
            if (OperationGroup is WireframeInfillGroup || mMainform.UserTool is JointNodeTool)
                return;
            if (mMainform.Framework3D.BuildingType == BuildingTypeEnum.Window || mMainform.Framework3D.BuildingType == BuildingTypeEnum.Door)
                return;
            ClearFeedback();

            // A near-zero offset clears the preview and refreshes the scene.
            if (Kernel.dotnet.Wireframe.Utility.NearEqual(offset, 0, 0.01))
            {
                RefreshScene();
                return;
            }
            // In supports display mode, the support preview is drawn instead.
            if (generator.DisplayType == DimensionDisplayType.SUPPORTS)
            {
                PreviewSupportMove(dim, offset);
                return;
            }
            dvec3 start = ShowOverlapDimensions ? dim.Start - dim.OverlapStart : dim.Start;
            dvec3 end = ShowOverlapDimensions ? dim.End - dim.OverlapEnd : dim.End;
            LockDimensionNode node = new LockDimensionNode(start, end, end - start, dim.IsVertical);
            // The linked covering faces along the node's axis, and their union tree, decide which
            // vertices move and by how much.
            HashSet<WireframeCoveringFace> linkedMembers = SelectedCoveringFace.GetLinkedCoveringFaces(node.isVertical(), mMainform.Framework3D.Wireframe.CoveringFaces);
            LockDimensionTree unionTree = Kernel.dotnet.Wireframe.Utility.ComputeUnionTree(node, linkedMembers);
            List<WireframeVertex> vertexToMove;
            List<Vect3> directions;

            mMainform.Framework3D.Wireframe.ComputeVertexToMoveAndDirections(SelectedCoveringFace, offset, node,
                                                                             out vertexToMove, out directions, unionTree, linkedMembers, orientation, mMainform.Camera);


            // vertexToMove and directions are parallel lists. Each vertex is mapped to its moved
            // position before the directions are normalised, so the map keeps the full
            // displacements.
            Dictionary<WireframeVertex, Vect3> previewMaping = new Dictionary<WireframeVertex, Vect3>();
            int i = 0;
            foreach (WireframeVertex vtx in vertexToMove)
            {
                previewMaping.Add(vtx, vtx.Coords + directions[i++]);
            }

            i = 0;
            foreach (var vtx in vertexToMove)
            {
                // normalize direction for feedback display
                directions[i++].Normalize();
                // Each edge touching a moved vertex is drawn with its mapped ends moved, so an
                // edge between two moved vertices is drawn once per vertex. When edges to move are
                // set, only those edges are drawn.
                foreach (var edge in vtx.Edges)
                {
                    if (mEdgesToMove.Count > 0 && !mEdgesToMove.Contains(edge))
                        continue;
                    Vect3 start2;
                    Vect3 end2;
                    Vect3 newStart = previewMaping.TryGetValue(edge.StartVertex, out start2) ? start2 : edge.StartVertex.Coords;
                    Vect3 newEnd = previewMaping.TryGetValue(edge.EndVertex, out end2) ? end2 : edge.EndVertex.Coords;
                    vec3 vstart = new vec3((float)newStart.x,
                                          (float)newStart.y,
                                          (float)newStart.z);
                    vec3 vend = new vec3((float)newEnd.x,
                                        (float)newEnd.y,
                                        (float)newEnd.z);
                    Line line = new Line(vstart, vend, feedbackLineColor);
                    AddFeedback(line);
                }
            }
            RefreshScene();
        }

        private void PreviewSupportMove(Dimension dim, double newValue)
        {
            var suDim = dim.data as TelterelStaticSupportDimInfo;
            if (suDim == null)
                return;
            // The value is capped at MaxMovement from above only.
            if (newValue > suDim.MaxMovement)
                newValue = suDim.MaxMovement;
            var start = ShowOverlapDimensions ? dim.Start - dim.OverlapStart : dim.Start;
            var end = ShowOverlapDimensions ? dim.End - dim.OverlapEnd : dim.End;
            var direction = (end - start).Normalized;
            // A line is drawn from the moved end to the support farthest from it, shifted by the
            // same amount. End (1000,0,0), direction +x and a value of 200 give a moved end at
            // (1200,0,0).
            var newLoc = end + direction * newValue;
            var maxDist = new List<Tuple<dvec3, double>>();
            foreach (var sup in suDim.Supports)
            {
                var supPos = sup.Vertex.Coords + sup.Translate;
                var supPos3 = new dvec3(supPos.x, supPos.y, supPos.z);
                maxDist.Add(new Tuple<dvec3, double>(supPos3, (newLoc - supPos3).Length));
            }
            var farthest = maxDist.OrderByDescending(x => x.Item2).First().Item1;
            farthest += direction * newValue;
            var line = new Line(new vec3((float)newLoc.x, (float)newLoc.y, (float)newLoc.z), new vec3((float)farthest.x, (float)farthest.y, (float)farthest.z), feedbackLineColor);
            AddFeedback(line);
            RefreshScene();
        }

        public void EditSupport(TelterelStaticSupportProperties support)
        {
            Dimension dim = null;
            TelterelStaticSupportDimInfo data = null;
            Vect3 pos = support.Vertex.Coords + support.Translate;
            // Opens the first dimension whose support info holds a support within 0.1 of this
            // support's position; when there is none, nothing happens.
            foreach (GraphElement elt in GridDimensionGroup.Children)
            {
                dim = elt as Dimension;
                if (dim != null)
                {
                    data = dim.data as TelterelStaticSupportDimInfo;
                    if (data != null)
                        if (data.Supports.FirstOrDefault(x => (x.Vertex.Coords + x.Translate - pos).Length < 0.1) != null)
                            break;
                    dim = null;
                }
            }
            if (dim == null)
                return;
            // The camera is focused on the scene root before the midpoint is projected.
            Scene.Camera.Focus(Scene, Scene.Root);
            System.Drawing.Rectangle parentRect = mMainform.panel_3D1.RectangleToScreen(mMainform.panel_3D1.ClientRectangle);
            dvec3 location = (dim.Start + dim.End) / 2;
            vec2 screen = Scene.Camera.ProjectToViewport((vec3)location);
            OnDimensionClicked(dim, new Point(2 + parentRect.X + (int)screen.x, 2 + parentRect.Y + (int)screen.y), parentRect);
        }
    }
}
