/*
 * Keeps two draggable 3D indicators, a horizontal plane marked "H" and a vertical line marked "V",
 * and turns their positions into cross-section drawings through InterfClass.syrotecInterface.
 * CreateCrossSections is the entry point. It measures the wireframe's bounding box, rebuilds the
 * covering-face screen spans and the recalculation flags, builds any missing indicator and places
 * it on a covering face, then recomputes both drawings. The mouse handlers pick an indicator on a
 * left-button press and slide it along its SlidingPlane while the button is held. On release they
 * recompute only that indicator's section. Each section update writes a cut plane and Direction
 * into fields that CreateCrossSectionDrawing and IsEdgeCut read, then raises CrossSectionEnd; the
 * public position and covering-face values use FLT_MAX to mean "not set".
 */
using Framework3D.SyrotecInterface;
using Framework3D.VirtualDatabase;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Tools
{
    /// <summary>
    /// Class for cross-section tool, it's dependencies and calculations.
    /// </summary>
    public class CrossSectionTool : SceneTool
    {
        #region Public properties

        /// <summary>
        /// Maximum float value.
        /// </summary>
        private const float FLT_MAX = 3.4028235E+38F;

        /// <summary>
        /// Public method for cross section dimension type
        /// </summary>
        public CrossSectionDimensionsTypeEnum DimensionType { get; set; } = CrossSectionDimensionsTypeEnum.NONE;

        /// <summary>
        /// Public property for get/set vertical indicator's position.
        /// </summary>
        public vec3 verticalPosition { get; set; } = new vec3(FLT_MAX);

        /// <summary>
        /// Public property for get/set vertical indicator covering face normal vector.
        /// </summary>
        public vec3 coveringFacePlaneNormalVector { get; set; } = new vec3(FLT_MAX);

        /// <summary>
        /// Public property for get/set vertical indicator covering face plane distance.
        /// </summary>
        public float coveringFacePlaneDistance { get; set; } = FLT_MAX;

        #endregion //Public properties

        #region Private "global" variables

        /// <summary>
        /// Value for pointer to the cross section (instance of the cross section class).
        /// </summary>
        private IntPtr _crossSectionSelectionPtr = IntPtr.Zero;
        /// <summary>
        /// Value for cross section cut direction.
        /// </summary>
        private CrossSectionDirectionEnum Direction = CrossSectionDirectionEnum.NONE;

        /// <summary>
        /// Object for horizontal cross section indicator.
        /// </summary>
        private HorizontalIndicator horizontalIndicator = new HorizontalIndicator();
        /// <summary>
        /// Object for vertical cross section indicator.
        /// </summary>
        private VerticalIndicator verticalIndicator = new VerticalIndicator();

        /// <summary>
        /// Vector for normal vector of the horizontal cross section cutting plane.
        /// </summary>
        private Vect3 horizontalPlaneNormalVector = new Vect3(0, 0, 0);
        /// <summary>
        /// Vector for normal vector of the vertical cross section cutting plane.
        /// </summary>
        private Vect3 verticalPlaneNormalVector = new Vect3(0, 0, 0);

        /// <summary>
        /// Active material for indicators.
        /// </summary>
        private Material activeMaterial = new Material { DiffuseColor = new vec3(1, 0.5f, 0), Alpha = 1 };
        /// <summary>
        /// Inactive material for indicators.
        /// </summary>
        private Material inactiveMaterial = new Material { DiffuseColor = new vec3(0.5f, 0.5f, 0.5f), Alpha = 1 };
        /// <summary>
        /// Black material for indicators letters.
        /// </summary>
        private vec3 colorBlack = new vec3(0, 0, 0);

        /// <summary>
        /// Flag value for neccessity of vertical positon loading
        /// </summary>
        private bool loadVerticalPosition = true;

        #endregion //Private "global" variables

        #region Private "local" variables

        /// <summary>
        /// Length of horizontal cross section line. Needed for assembly.
        /// </summary>
        private float horizontalLineLength;
        /// <summary>
        /// Radius of the indicators (cylinders).
        /// </summary>
        private float radius;
        /// <summary>
        /// Maximum value between widht and height of assembly. Needed for the "normalization" (always the same sizes of indicators even when they are bigger or smaller).
        /// </summary>
        private float maxOfWidthAndHeight;
        /// <summary>
        /// Basic offset for indicators.
        /// </summary>
        private float offset;
        /// <summary>
        /// Radius of the end cylinder on the indicator.
        /// </summary>
        private float cylinderRadius;
        /// <summary>
        /// Distance of a plane in which the intersection will happen.
        /// </summary>
        private float horizontalPlaneDistance;
        /// <summary>
        /// Distance of a plane in which the intersection will happen.
        /// </summary>
        private float verticalPlaneDistance;

        /// <summary>
        /// Vect3 object for horizontal indicator's start point.
        /// </summary>
        private vec3 horizontalSectionStart, horizontalSectionEnd;
        /// <summary>
        /// Vect3 object for vertical indicator's start point.
        /// </summary>
        private vec3 verticalSectionStart, verticalSectionEnd;
        /// <summary>
        /// Vect3 object for horizontal indicator's orientation.
        /// </summary>
        private vec3 csHorizontalPlaneNormalVector;
        /// <summary>
        /// Vect3 object for vertical indicator's orientation.
        /// </summary>
        private vec3 csVerticalPlaneNormalVector;
        /// <summary>
        /// Vect3 object for horizontal indicator's position.
        /// </summary>
        private vec3 horizontalIndicatorPosition;
        /// <summary>
        /// Vect3 object for vertical indicator's position.
        /// </summary>
        private vec3 verticalIndicatorPosition;
        /// <summary>
        /// Vect3 object for horizontal indicator's letter orientation.
        /// </summary>
        private vec3 horizontalIndicatorVector;
        /// <summary>
        /// Vect3 object for vertical indicator's letter orientation.
        /// </summary>
        private vec3 verticalIndicatorVector;

        /// <summary>
        /// Flag value if vertical line is selected or not.
        /// </summary>
        private bool crossSectionHorizontalLineSelected;
        /// <summary>
        /// Flag value if horizontal line is selected or not.
        /// </summary>
        private bool crossSectionVerticalLineSelected;

        /// <summary>
        /// Vect3 min value for construction.
        /// </summary>
        private Vect3 constructionMin;
        /// <summary>
        /// Vect3 max value for construction.
        /// </summary>
        private Vect3 constructionMax;

        /// <summary>
        /// Flag value if horizontal position will be recalculated
        /// </summary>
        private bool recalculateHorizontalPosition;
        /// <summary>
        /// Flag value if vertical position will be recalculated
        /// </summary>
        private bool recalculateVerticalPosition;

        /// <summary>
        /// Tuple for current covering face with start and end
        /// </summary>
        private Tuple<WireframeCoveringFace, vec2, vec2> currentCoveringFaceStartEnd;

        /// <summary>
        /// Old list of unique vertices from wireframe covering faces.
        /// </summary>
        private List<vec3> verticesFromFilteredCoveringFaces;

        /// <summary>
        /// List of covering faces with start and end for the vertical indicator. One of the covering faces is activated.
        /// </summary>
        private List<Tuple<WireframeCoveringFace, vec2, vec2>> coveringFacesStartEnd;
        /// <summary>
        /// List of covering faces with neighbours on one side.
        /// </summary>
        private List<Tuple<WireframeCoveringFace, List<WireframeEdge>>> filteredCoveringFacesWithEdgesFromNeighbours;

        #endregion //Private "local" variables

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="s"></param>
        public CrossSectionTool(FrameworkScene s)
            : base(s)
        {
            // Placeholder drawings are made for both directions with an empty selection pointer,
            // zero fractions and zero vectors, so csDrawingHorizontal and csDrawingVertical hold
            // handles before the first CreateCrossSections call. ReleaseCrossSectionDrawings
            // releases them there before real drawings replace them.
            csDrawingHorizontal = InterfClass.syrotecInterface.getDrawingFromLengthEdges(IntPtr.Zero, false, CrossSectionDimensionsTypeEnum.NONE, CrossSectionDirectionEnum.Horizontal, 0, new Vect3(0, 0, 0), 0, new Vect3(0, 0, 0));
            csDrawingVertical = InterfClass.syrotecInterface.getDrawingFromLengthEdges(IntPtr.Zero, false, CrossSectionDimensionsTypeEnum.NONE, CrossSectionDirectionEnum.Vertical, 0, new Vect3(0, 0, 0), 0, new Vect3(0, 0, 0));
        }

        /// <summary>
        /// Public property for framework compositive element.
        /// </summary>
        public Framework Framework { private get; set; }

        /// <summary>
        /// Public property for the root element of the scene structure.
        /// </summary>
        public GraphElement Root { get; set; }

        /// <summary>
        /// Public property shrink.
        /// </summary>
        public bool Shrink { get; set; }

        /// <summary>
        /// Public property for horizontal cross section drawing.
        /// </summary>
        public H_CrossSection3DInfoPtr csDrawingHorizontal { get; set; }
        /// <summary>
        /// Public property for vertical cross section drawing.
        /// </summary>
        public H_CrossSection3DInfoPtr csDrawingVertical { get; set; }

        /// <summary>
        /// Current value of the horizontal indicator's position in decimal.
        /// </summary>
        public double decimalHorizontalPosition { get; set; }
        /// <summary>
        /// Current value of the vertical indicator's position in decimal.
        /// </summary>
        public double decimalVerticalPosition { get; set; }

        /// <summary>
        /// Flag value if hte construction changed.
        /// </summary>
        public bool ConstructionChanged { get; set; }

        /// <summary>
        /// Delegate for invokance for cross section tool click.
        /// </summary>
        public delegate bool CrossSectionClickDelegate();
        /// <summary>
        /// Event for cross section tool click.
        /// </summary>
        public event CrossSectionClickDelegate CrossSectionEnd;

        /// <summary>
        /// Method for showing or hiding indicators.
        /// </summary>
        /// <param name="show">Flag value.</param>
        public void ShowHideCrossSectionIndicators(bool show)
        {
            // Both indicators must exist; if only one has been built, neither one's visibility is
            // changed.
            if (!horizontalIndicator.IsNull() && !verticalIndicator.IsNull())
            {
                horizontalIndicator.ShowIndicator(show);
                verticalIndicator.ShowIndicator(show);
            }
        }

        /// <summary>
        /// Method for activate/deactivate horizontal indicator.
        /// </summary>
        /// <param name="isActive">Flag value.</param>
        private void ActivateDeactivateHorizontalCrossSection(bool isActive)
        {
            // The flag is passed on together with a matching material, so a picked indicator takes
            // the orange active material and a dropped one takes the grey inactive material.
            if (isActive)
            {
                horizontalIndicator.ActivateDeactivate(isActive, activeMaterial);
            }
            else
            {
                horizontalIndicator.ActivateDeactivate(isActive, inactiveMaterial);
            }
        }

        /// <summary>
        /// Method for activate/deactivate vertical indicator.
        /// </summary>
        /// <param name="isActive">Flag value.</param>
        private void ActivateDeactivateVerticalCrossSection(bool isActive)
        {
            // Same pairing as the horizontal version: true goes with activeMaterial, false with
            // inactiveMaterial.
            if (isActive)
            {
                verticalIndicator.ActivateDeactivate(isActive, activeMaterial);
            }
            else
            {
                verticalIndicator.ActivateDeactivate(isActive, inactiveMaterial);
            }
        }

        /// <summary>
        /// Method for creating cross section lines and drawing on the scene.
        /// </summary>
        /// <param name="dir">Direction of a cross section (horizontal/vertical).</param>
        /// <param name="radius">Value for normalising cross section based on assembly size.</param>
        private void CreateCrossSectionLines(CrossSectionDirectionEnum dir, float radius)
        {
            // All indicator sizes scale with the model. For maxOfWidthAndHeight 5000: offset = 20
            // + 20 = 40, the radius from CreateCrossSections is 7.5, cylinderRadius 37.5,
            // rectangleDimension 15 and pyramidHeight 75. The radius parameter hides the field of
            // the same name, but CreateCrossSections passes the field's value.
            offset = 20 + (maxOfWidthAndHeight / 250);
            cylinderRadius = 5 * radius;
            float rectangleDimension = 2 * radius;
            float pyramidHeight = 2 * cylinderRadius;

            if (dir == CrossSectionDirectionEnum.Horizontal) //horizontal
            {
                // The line spans the x extent plus one offset margin on each side. With x from 0
                // to 4000 and offset 40 it is 4080, and horizontalSectionEnd below is placed that
                // far from the start along x.
                horizontalLineLength = (float)Math.Abs(constructionMax.x - constructionMin.x) + (2 * offset);

                // The plane covers the model's x/y footprint with the same margins. Its depth of
                // two radii makes it a thin slab rather than a surface.
                float horizontalPlaneWidth = horizontalLineLength;
                float horizontalPlaneHeight = (float)(Math.Abs(constructionMax.y - constructionMin.y) + (2 * offset));
                float horizontalPlaneDepth = 2 * radius;
                horizontalIndicator.CreatePlane(horizontalPlaneWidth, horizontalPlaneHeight, horizontalPlaneDepth);

                // The segment count is the truncated cylinder radius, so larger models get
                // smoother end cylinders.
                horizontalIndicator.CreateCylinder(cylinderRadius, rectangleDimension, (int)(cylinderRadius));
                horizontalIndicator.CreatePyramid(CreateRectangle(2 * cylinderRadius, rectangleDimension), pyramidHeight);
                horizontalIndicator.CreateLetterFront("H");
                horizontalIndicator.CreateLetterBack("H");
                horizontalIndicator.LetterFrontColor(colorBlack);
                horizontalIndicator.LetterBackColor(colorBlack);
                horizontalIndicator.FitLetterFrontToCylinder(cylinderRadius);
                horizontalIndicator.FitLetterBackToCylinder(cylinderRadius);
                horizontalIndicator.SetPlaneMaterial(activeMaterial);
                horizontalIndicator.SetCylinderAndPyramidMaterial(inactiveMaterial);
                horizontalIndicator.Pickable(true);

                // The slab's corner sits one offset outside the bounding box in x and y. Half the
                // depth is subtracted so the slab is centred on the indicator's current height. On
                // the first build horizontalIndicatorPosition still holds its default value, and
                // SetStartPlaceOfHorizontalIndicator then sets the real height.
                vec3 planePosition = new vec3((float)constructionMin.x - offset, (float)constructionMin.y - offset,
                                        horizontalIndicatorPosition.z - (horizontalPlaneDepth / 2f));

                // These are provisional ends only. UpdateHorizontalCrossSection overwrites both
                // from the indicator position before any drawing uses them.
                horizontalSectionStart = planePosition;
                horizontalSectionEnd = new vec3(planePosition.x + horizontalLineLength, planePosition.y, planePosition.z);

                horizontalIndicator.SetPlanePosition(planePosition);

                //Set start points for indicator.
                SetStartPlaceOfHorizontalIndicator();

                //Adding indicator on scene.
                horizontalIndicator.AddToSceneChildren(Scene);
                horizontalIndicator.InvalidateOnScene(Scene);
            }
            else if (dir == CrossSectionDirectionEnum.Vertical) //vertical
            {
                // The vertical line spans the z extent plus two offsets. With z from 0 to 3000 and
                // offset 40 it is 3080 long.
                float verticalLineLength = Math.Abs((float)(constructionMax.z - constructionMin.z)) + (2 * offset);

                // The line is one base radius thick. It uses the truncated cylinder radius as its
                // segment count, as the end cylinder does, so larger models get rounder geometry.
                verticalIndicator.CreateLine(radius, verticalLineLength, (int)(cylinderRadius));
                verticalIndicator.CreateCylinder(cylinderRadius, rectangleDimension, (int)(cylinderRadius));
                verticalIndicator.CreatePyramid(CreateRectangle(2 * cylinderRadius, rectangleDimension), pyramidHeight);
                verticalIndicator.CreateLetterFront("V");
                verticalIndicator.CreateLetterBack("V");
                verticalIndicator.LetterFrontColor(colorBlack);
                verticalIndicator.LetterBackColor(colorBlack);
                verticalIndicator.FitLetterFrontToCylinder(cylinderRadius);
                verticalIndicator.FitLetterBackToCylinder(cylinderRadius);
                verticalIndicator.SetLineMaterial(activeMaterial);
                verticalIndicator.SetCylinderAndPyramidMaterial(inactiveMaterial);
                verticalIndicator.Pickable(true);

                //Set start points for indicator.
                SetStartPlaceOfVerticalIndicator();

                //Adding indicator on scene.
                verticalIndicator.AddToSceneChildren(Scene);
                verticalIndicator.InvalidateOnScene(Scene);
            }
        }

        /// <summary>
        /// Method to clear/delete cross section lines.
        /// </summary>
        private void ClearCrossSectionLines()
        {
            // Both indicators are cleared together, whichever one the change affects.
            horizontalIndicator.Clear(Scene);
            verticalIndicator.Clear(Scene);
        }

        /// <summary>
        /// Method to update cross section lines.
        /// </summary>
        /// <param name="e">Mouse event args.</param>
        private void UpdateCrossSectionLines(MouseEventArgs e)
        {
            //Sets movement axises for indicators.
            Ray ray = Scene.Camera.Cast(e.Location);
            // The camera ray is converted from GlmSharp types into the kernel's Vect3/Ray3,
            // because the local Intersect port works on those types.
            Vect3 rayStart = Utility.ToVect3(ray.Origin);
            Vect3 rayDirection = Utility.ToVect3(ray.Direction);
            Ray3 ray3 = new Ray3(rayStart, rayDirection);

            // Intersect writes to this point only when the ray is not parallel to the plane.
            // Otherwise the point keeps the value it was constructed with.
            Vect3 intersection = new Vect3();
            Plane3 planeForInteraction = null;
            if (crossSectionHorizontalLineSelected)
            {
                planeForInteraction = horizontalIndicator.SlidingPlane;
            }
            else if (crossSectionVerticalLineSelected)
            {
                planeForInteraction = verticalIndicator.SlidingPlane;
            }
            // The fallback plane keeps Intersect from dereferencing null when neither selection
            // flag is set or the chosen indicator has no SlidingPlane yet.
            if (planeForInteraction == null)
            {
                planeForInteraction = new Plane3();
            }

            // The returned Intersection kind is ignored and only the ref point is used. Intersect
            // writes that point for any non-parallel ray, even when the hit lies behind the ray
            // start (negative t).
            Intersect(planeForInteraction, ray3, ref intersection);
            vec3 currentPosition = Utility.ToVec3(intersection);

            if (crossSectionHorizontalLineSelected)
            {
                // Only the z of the hit is applied, so the horizontal indicator slides up and down
                // while its footprint stays where it is.
                horizontalIndicator.SetPositionZ((float)intersection.z);

                SetHorizontalPosition(horizontalIndicatorPosition);

                // Height is stored as a fraction of the z extent. With z from 0 to 3000, a hit at
                // z 750 gives 0.25. Dragging past the box gives values below 0 or above 1, because
                // nothing clamps the result.
                decimalHorizontalPosition = (currentPosition.z - constructionMin.z) / Math.Abs(constructionMax.z - constructionMin.z);
            }
            else if (crossSectionVerticalLineSelected)
            {
                // Face switching is decided from the indicator's screen x before this move is
                // applied. That x is compared with the projected bottom edges held in
                // coveringFacesStartEnd.
                vec2 vertIndicatorViewport = Scene.Camera.ProjectToViewport(verticalIndicator.Position());
                // A search runs when there is no current face or the screen x has left [Item2.x,
                // Item3.x]. With spans [100,300] and [300,500], an x of 320 selects the second
                // face. At exactly 300 the first listed face wins, because the loop stops at the
                // first match.
                if (currentCoveringFaceStartEnd == null || vertIndicatorViewport.x < currentCoveringFaceStartEnd.Item2.x || vertIndicatorViewport.x > currentCoveringFaceStartEnd.Item3.x) //indicator out of bounds
                {
                    for (int i = 0; i < coveringFacesStartEnd.Count; i++)
                    {
                        if (vertIndicatorViewport.x >= coveringFacesStartEnd[i].Item2.x && vertIndicatorViewport.x <= coveringFacesStartEnd[i].Item3.x)
                        {
                            currentCoveringFaceStartEnd = coveringFacesStartEnd[i];
                            // The public face normal and distance follow the switch, so they
                            // always describe the face the vertical indicator is sliding on.
                            coveringFacePlaneNormalVector = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.Plane.Normal);
                            coveringFacePlaneDistance = (float)currentCoveringFaceStartEnd.Item1.Plane.D;
                            // This rebuilds the sliding plane and orientation for the new face.
                            // The same mouse ray is then intersected again with the new plane, so
                            // the position lands on the new face and not on the previous face's
                            // plane.
                            CreateVerticalCrossSectionLineOnCoveringFace(currentCoveringFaceStartEnd.Item1);

                            Intersect(verticalIndicator.SlidingPlane, ray3, ref intersection);

                            // The horizontal indicator is re-anchored to the new face's start
                            // point, so both indicators refer to the same covering face.
                            SetHorizontalPositionOnNewCoveringFace(currentCoveringFaceStartEnd.Item1);

                            break;
                        }
                    }
                }

                // If no span contains the screen x, the current face is kept and the first
                // intersection is applied unchanged.
                SetVerticalPosition(Utility.ToVec3(intersection));

                // The fraction runs along x when the model has an x extent, and along y otherwise.
                // With x from 0 to 4000, a hit at x 1000 gives 0.25. When both extents are below
                // 1e-10, decimalVerticalPosition keeps its previous value.
                if (Math.Abs(constructionMax.x - constructionMin.x) > 0.0000000001)
                {
                    decimalVerticalPosition = (intersection.x - constructionMin.x) / Math.Abs(constructionMax.x - constructionMin.x);
                }
                else if (Math.Abs(constructionMax.y - constructionMin.y) > 0.0000000001)
                {
                    decimalVerticalPosition = (intersection.y - constructionMin.y) / Math.Abs(constructionMax.y - constructionMin.y);
                }
            }
        }

        /// <summary>
        /// Method for setting horizontal indicator position to specified globar position.
        /// </summary>
        /// <param name="position">vec3 object of wanted position.</param>
        private void SetHorizontalPosition(vec3 position)
        {
            // The sliding plane's normal tells SetPositionOnPlane how the indicator is oriented. A
            // zero vector is passed when no plane has been set yet.
            if (horizontalIndicator.SlidingPlane != null)
            {
                horizontalIndicator.SetPositionOnPlane(position, Utility.ToVec3(horizontalIndicator.SlidingPlane.Normal));
            }
            else
            {
                horizontalIndicator.SetPositionOnPlane(position, new vec3(0, 0, 0));
            }

            // The requested position is stored as given. SetVerticalPosition instead reads the
            // position back from the indicator.
            horizontalIndicatorPosition = position;
        }

        /// <summary>
        /// Method for setting vertical indicator position to specified globar position.
        /// </summary>
        /// <param name="position">vec3 object of wanted position.</param>
        private void SetVerticalPosition(vec3 position)
        {
            // Mirrors SetHorizontalPosition, using the vertical indicator's sliding plane normal,
            // or zero when no plane is set.
            if (verticalIndicator.SlidingPlane != null)
            {
                verticalIndicator.SetPositionOnPlane(position, Utility.ToVec3(verticalIndicator.SlidingPlane.Normal));
            }
            else
            {
                verticalIndicator.SetPositionOnPlane(position, new vec3(0, 0, 0));
            }

            // The position actually taken by the indicator is read back and copied into the public
            // verticalPosition. SetStartPlaceOfVerticalIndicator restores from that value while
            // loadVerticalPosition is still set.
            verticalIndicatorPosition = verticalIndicator.Position();
            verticalPosition = verticalIndicator.Position();
        }

        /// <summary>
        /// Method for setting horizontal indicator position to new covering face position on the starting point, where is indicator when activated.
        /// </summary>
        /// <param name="covFace"></param>
        private void SetHorizontalPositionOnNewCoveringFace(WireframeCoveringFace covFace)
        {
            vec3 covFacePlaneNormalVec;
            vec3 horPos;
            // The start point in face-local coordinates: cylinderRadius + offset along the face,
            // offset away from it, and the current height as z.
            vec3 horPosInElemCoords = new vec3(cylinderRadius + offset, offset, horizontalIndicatorPosition.z);
            if (covFace != null)
            {
                covFacePlaneNormalVec = Utility.ToVec3(covFace.Plane.Normal);

                // With w = 0 the matrix only rotates. The frame whose Y axis is the face normal
                // carries the local offsets into world x and y, and these are added to the face's
                // BottomLeft. The height is then taken from the local z unchanged.
                vec4 horPosInGlobalCoords = RotateIntoAxisY(covFacePlaneNormalVec) * new vec4(horPosInElemCoords, 0);
                horPos.x = (float)covFace.BottomLeft.x + horPosInGlobalCoords.x;
                horPos.y = (float)covFace.BottomLeft.y + horPosInGlobalCoords.y;
                horPos.z = horPosInElemCoords.z;
            }
            else
            {
                covFacePlaneNormalVec = new vec3(0, 0, 0);
                horPos.x = horizontalIndicatorPosition.x;
                horPos.y = horizontalIndicatorPosition.y;
                horPos.z = horizontalIndicatorPosition.z;
            }
            // d is the negated dot product of the normal with the new position, the form used for
            // every sliding plane here. For normal (0,-1,0) and horPos.y = -40 it gives -40. With
            // no face the normal is zero, so d is 0.
            float horPlaneDistanceCoef = -(covFacePlaneNormalVec.x * horPos.x + covFacePlaneNormalVec.y * horPos.y + covFacePlaneNormalVec.z * horPos.z);

            horizontalIndicator.SlidingPlane = new Plane3(Utility.ToVect3(covFacePlaneNormalVec), horPlaneDistanceCoef);
            horizontalIndicatorVector = covFacePlaneNormalVec;
            horizontalIndicator.CylinderTransform(RotateIntoAxisZ(horizontalIndicatorVector));
            horizontalIndicator.PyramidTransform(RotateIntoAxisYAndAroundAxisY(horizontalIndicatorVector));
            // The front and back letters are turned toward opposite sides of the normal, so the
            // letter faces both ways from the end cylinder.
            horizontalIndicator.LetterFrontTransform(RotateIntoAxisY(-horizontalIndicatorVector));
            horizontalIndicator.LetterBackTransform(RotateIntoAxisY(horizontalIndicatorVector));
            horizontalIndicator.FitLetterFrontToCylinder(cylinderRadius);
            horizontalIndicator.FitLetterBackToCylinder(cylinderRadius);

            SetHorizontalPosition(horPos);
        }

        /// <summary>
        /// C#-Port for the H version of the Intersect method.
        /// </summary>
        /// <param name="plane">Plane3 object as a plane object.</param>
        /// <param name="pRay">Ray3 object.</param>
        /// <param name="intersectionPoint">Intersection point "returned" in Vect3 object.</param>
        private static Intersection Intersect(Plane3 plane, Ray3 pRay, ref Vect3 intersectionPoint)
        {
            // Convenience overload that supplies ApproximateComparer.Default for the zero and sign
            // tests.
            var apx = ApproximateComparer.Default;
            return Intersect(plane, pRay, ref intersectionPoint, ref apx);
        }

        /// <summary>
        /// C#-Port for the H version of the Intersect method.
        /// </summary>
        /// <param name="plane">Plane3 object as a plane object.</param>
        /// <param name="pRay">Ray3 object.</param>
        /// <param name="intersectionPoint">Intersection point "returned" in Vect3 object.</param>
        /// <param name="apx">ApproximateComparer object.</param>
        private static Intersection Intersect(Plane3 plane, Ray3 pRay, ref Vect3 intersectionPoint, ref ApproximateComparer apx)
        {
            // Solves the ray parameter t = -n·(start - P0) / (n·dir), where P0 is the plane's
            // point nearest the origin. For a ray from (0,0,10) along (0,0,-1) and a plane through
            // the origin with normal (0,0,1): numerator -10, denominator -1, so t = 10 and the hit
            // is (0,0,0).
            Vect3 dir = pRay.Direction;
            Vect3 opMakesNumbers = pRay.Start - plane.NearestPointToOrigo;
            double denominator = plane.Normal * dir;
            double numerator = -plane.Normal * opMakesNumbers;
            // A near-zero denominator means the ray runs parallel to the plane. If the start lies
            // exactly in the plane (exact zero, not approximate) the whole ray is the
            // intersection; otherwise there is none. In both cases intersectionPoint is left
            // untouched.
            if (apx.IsZero(denominator))
            {
                if (numerator == 0)
                {
                    return Intersection.Ray(pRay);
                }
                return Intersection.None;
            }
            double t = numerator / denominator;
            // The point is written before the sign test, so callers that read only the ref point
            // also get hits that lie behind the ray start.
            intersectionPoint = pRay.Start + t * dir;
            // Only a non-negative t, judged by the comparer, counts as a real hit in front of the
            // ray start.
            if (!apx.IsNegative(t))
            {
                return Intersection.Point(pRay.Start + t * dir);
            }
            return Intersection.None;
        }

        /// <summary>
        /// Method for getting construction min/max.
        /// </summary>
        /// <param name="min">Vect3 object as a reference to be passed in method.</param>
        /// <param name="max">Vect3 object as a reference to be passed in method.</param>
        private void getConstructionMinMax(ref Vect3 min, ref Vect3 max)
        {
            // The min and max passed in act as seeds. Each edge contributes its start vertex, and
            // the box grows component by component.
            IEnumerable<WireframeEdge> edges = Scene.Structure.Wireframe.Edges;
            foreach (WireframeEdge edge in edges)
            {
                min = Utility.ToVect3(vec3.Min(Utility.ToVec3(min), Utility.ToVec3(edge.StartVertex.Coords)));
                max = Utility.ToVect3(vec3.Max(Utility.ToVec3(max), Utility.ToVec3(edge.StartVertex.Coords)));
            }

            // With no edges the seeds would stay at their extreme values, so both corners are
            // reset to the origin. The extents are then zero and the indicator sizes fall back to
            // their base values: offset 20 and radius 5.
            if (Scene.Structure.Wireframe.Edges.Count() == 0)
            {
                min = new Vect3(0, 0, 0);
                max = new Vect3(0, 0, 0);
            }
        }

        /// <summary>
        /// Method for "picking" edge that belongs to a specified (as parameters) plane.
        /// </summary>
        /// <param name="edge">WireframeEdge object.</param>
        /// <param name="planeDistance">Plane's distance.</param>
        /// <param name="planeNormalVector">Plane's normal vector.</param>
        private bool IsEdgeCut(WireframeEdge edge, float planeDistance, Vect3 planeNormalVector)
        {
            // The normalized copy is used only for the side test. The point on the plane below is
            // found with the unnormalized normal.
            double planeNormalSize = Math.Sqrt((planeNormalVector.x * planeNormalVector.x) + (planeNormalVector.y * planeNormalVector.y) + (planeNormalVector.z * planeNormalVector.z));
            double planeNormalX = planeNormalVector.x / planeNormalSize;
            double planeNormalY = planeNormalVector.y / planeNormalSize;
            double planeNormalZ = planeNormalVector.z / planeNormalSize;

            double nearestPointFromOrigoX = 0;
            double nearestPointFromOrigoY = 0;
            double nearestPointFromOrigoZ = 0;

            // A point satisfying n·p = planeDistance is placed on the first non-zero axis, checked
            // in z, y, x order. For normal (0,0,2) and distance 10 it is (0,0,5). An all-zero
            // normal makes the normalized components NaN, the side product below is then not
            // negative, and no edge counts as cut.
            if (planeNormalVector.z != 0)
            {
                nearestPointFromOrigoZ = planeDistance / planeNormalVector.z;
            }
            else if (planeNormalVector.y != 0)
            {
                nearestPointFromOrigoY = planeDistance / planeNormalVector.y;
            }
            else if (planeNormalVector.x != 0)
            {
                nearestPointFromOrigoX = planeDistance / planeNormalVector.x;
            }

            // Both endpoints are taken relative to the point on the plane, so their dot products
            // with the unit normal are signed distances.
            double aSPointPlusPNX = edge.StartVertex.Coords.x - nearestPointFromOrigoX;
            double aSPointPlusPNY = edge.StartVertex.Coords.y - nearestPointFromOrigoY;
            double aSPointPlusPNZ = edge.StartVertex.Coords.z - nearestPointFromOrigoZ;

            double aEPointPlusPNX = edge.EndVertex.Coords.x - nearestPointFromOrigoX;
            double aEPointPlusPNY = edge.EndVertex.Coords.y - nearestPointFromOrigoY;
            double aEPointPlusPNZ = edge.EndVertex.Coords.z - nearestPointFromOrigoZ;

            // The signed distances must have strictly opposite signs. Continuing the example, an
            // edge from z 0 to z 8 gives -5 and 3, whose product is -15, so it is cut. An endpoint
            // lying exactly on the plane gives 0 and that edge is not counted.
            if ((aSPointPlusPNX * planeNormalX + aSPointPlusPNY * planeNormalY + aSPointPlusPNZ * planeNormalZ) * (aEPointPlusPNX * planeNormalX + aEPointPlusPNY * planeNormalY + aEPointPlusPNZ * planeNormalZ) < 0)
            {
                // The edge direction must also not be perpendicular to the plane normal once the
                // dot product is rounded to five decimals. With Direction NONE the condition fails
                // and the edge is not reported, so Direction must be set before cutting.
                if ((Direction == CrossSectionDirectionEnum.Horizontal && Math.Round(Vect3.Dot(edge.Direction, planeNormalVector), 5) != 0)
                    || (Direction == CrossSectionDirectionEnum.Vertical && Math.Round(Vect3.Dot(edge.Direction, planeNormalVector), 5) != 0))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Public methode for "cutting" Edges.
        /// </summary>
        /// <param name="planeDistance">Plane distance to set cut point.</param>
        /// <param name="planeNormalVector">Plane normal vector to set orientation of cut plane.</param>
        /// <returns></returns>
        public List<CutEdge> CutEdges(float planeDistance, Vect3 planeNormalVector)
        {
            // Edges come from Framework.Wireframe, so Framework must be assigned before any
            // section is computed. The bounding box is read from Scene.Structure.Wireframe
            // instead.
            List<CutEdge> cutEdges = new List<CutEdge>();
            foreach (WireframeEdge edge in Framework.Wireframe.Edges)
            {
                if (IsEdgeCut(edge, planeDistance, planeNormalVector))
                {
                    CutEdge? cutEdge = null;

                    // An edge that passes the cut test but belongs to no face produces no CutEdge.
                    if (edge.Faces.Count() > 0)
                    {
                        for (int i = 0; i < edge.Faces.Count(); ++i)
                        {
                            WireframeFace face = edge.Faces.ElementAt(i);

                            // A face without an InfillGrid contributes group id 0.
                            int faceGroupId = face.InfillGrid == null ? 0 : face.InfillGrid.IntID;
                            if (!cutEdge.HasValue)
                            {
                                // Depth counts the ParentFace links above the first face: a face
                                // whose parent has a parent gives 2. Only the first face decides
                                // the depth and the transform.
                                int depth = 0;
                                WireframeFace parent = face.ParentFace;
                                while (parent != null)
                                {
                                    parent = parent.ParentFace;
                                    depth++;
                                }

                                cutEdge = new CutEdge(edge, getEdgeTransformMatrix(edge), depth, faceGroupId);
                            }
                            else if (cutEdge.HasValue)
                            {
                                // Each later face only appends its group id. Repeated ids are not
                                // filtered out.
                                cutEdge.Value.groupIDs.Add(faceGroupId);
                            }
                        }

                        // Exactly one CutEdge is added per cut edge that has at least one face.
                        cutEdges.Add(cutEdge.Value);
                    }
                }
            }

            return cutEdges;
        }

        /// <summary>
        /// Method for getting edge transform matrix.
        /// </summary>
        /// <param name="edge">Wireframe edge for the edge transformation matrix.</param>
        /// <returns>Returns transformation matrix.</returns>
        private mat4 getEdgeTransformMatrix(WireframeEdge edge)
        {
            // Builds the edge's local frame: x along the inner orientation, z along the oriented
            // edge direction, y from their cross product, with the origin at the oriented start
            // vertex.
            mat4 tmpMatrix;
            double linkage = 0.0;
            Vect3 edgeDirection = edge.OrientedEndVertex.Coords - edge.OrientedStartVertex.Coords;
            vec3 direction = new vec3((float)edgeDirection.x, (float)edgeDirection.y, (float)edgeDirection.z);
            direction = direction.Normalized;
            // A zero-length edge normalizes to NaN. In that case the result is only the
            // translation to the start vertex.
            if (float.IsNaN(direction.x) || float.IsNaN(direction.y) || float.IsNaN(direction.z))
            {
                return mat4.Translate((float)edge.OrientedStartVertex.Coords.x, (float)edge.OrientedStartVertex.Coords.y, (float)edge.OrientedStartVertex.Coords.z);
            }

            Vect3 planeNormal = edge.GetInnerOrientation();
            vec3 caDirection = new vec3((float)planeNormal.x, (float)planeNormal.y, (float)planeNormal.z);
            caDirection = caDirection.Normalized;

            // The cross product of the edge direction with the inner orientation is normalized and
            // used as the frame's y axis.
            vec3 normal = (vec3.Cross(direction, caDirection)).Normalized;

            // GlmSharp takes these values column by column. The columns are caDirection, normal
            // and direction, plus the start vertex with w = 1 as the translation column.
            tmpMatrix = new mat4(
                                    caDirection.x, caDirection.y, caDirection.z, 0.0f,
                                    normal.x, normal.y, normal.z, 0.0f,
                                    direction.x, direction.y, direction.z, 0.0f,
                                    (float)edge.OrientedStartVertex.Coords.x, (float)edge.OrientedStartVertex.Coords.y, (float)edge.OrientedStartVertex.Coords.z, 1.0f
                                    );

            if (edge.ComplexContour != null)
            {
                linkage = edge.ComplexContour.Rotation;
            }

            // Multiplying on the right turns the frame about its own z axis, the edge direction,
            // by the ComplexContour rotation. An edge without a contour keeps an angle of 0.
            mat4 finalMatrix = tmpMatrix * mat4.RotateZ((float)linkage);

            return finalMatrix;
        }

        /// <summary>
        /// Method for getting flag if indicator is picked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Mouse event args.</param>
        /// <returns>Returns true if indicator is picked.</returns>
        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            return IsIndicatorPicked(e);
        }

        /// <summary>
        /// Method for getting flag if indicator is picked.
        /// </summary>
        /// <param name="e">Mouse event args.</param>
        /// <returns>Returns true if indicator is picked.</returns>
        public bool IsIndicatorPicked(MouseEventArgs e)
        {
            // Only a left-button press can pick. Other buttons return false and leave the
            // selection flags unchanged.
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point mouseLocation = e.Location;
                // Elements are tested in the order Scene.Pick returns them. For each element the
                // horizontal indicator is checked before the vertical one, and the loop stops at
                // the first element that belongs to either.
                List<GraphElement> pickedElements = Scene.Pick(Scene.Camera.Cast(mouseLocation));
                foreach (GraphElement el in pickedElements)
                {
                    if (horizontalIndicator.IsIndicatorPicked(el))
                    {
                        ActivateDeactivateHorizontalCrossSection(true);
                        crossSectionHorizontalLineSelected = true;
                        break;
                    }
                    else if (verticalIndicator.IsIndicatorPicked(el))
                    {
                        ActivateDeactivateVerticalCrossSection(true);

                        // The covering faces' screen spans are reprojected with the current
                        // camera, since it may have moved since they were built. Dragging compares
                        // the indicator's screen x against these spans.
                        UpdateCoveringFacesStartEnd();

                        crossSectionVerticalLineSelected = true;
                        break;
                    }
                }
                // True is returned whenever a flag is set. The flags are cleared only in
                // IsLineMoving, when the indicator is dropped.
                if (crossSectionHorizontalLineSelected || crossSectionVerticalLineSelected)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method for telling if line is moving.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Mouse event args.</param>
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            return IsLineMoving(e);
        }

        /// <summary>
        /// Method for telling if line is moving.
        /// </summary>
        /// <param name="e">Mouse event args.</param>
        /// <returns>Returns true if line is moving, false if not.</returns>
        public bool IsLineMoving(MouseEventArgs e)
        {
            // While an indicator is selected, every mouse move is consumed by this tool.
            if (crossSectionHorizontalLineSelected || crossSectionVerticalLineSelected)
            {
                // The indicator is dropped on the first move that arrives without the left button
                // held. Only then is its cross section recomputed, not during dragging. If both
                // flags were set, the horizontal one takes precedence.
                if (e.Button != MouseButtons.Left) //drop the line
                {
                    if (crossSectionHorizontalLineSelected)
                    {
                        ActivateDeactivateHorizontalCrossSection(false);
                        UpdateHorizontalCrossSection();
                    }
                    else
                    {
                        ActivateDeactivateVerticalCrossSection(false);
                        UpdateVerticalCrossSection();
                    }
                    crossSectionHorizontalLineSelected = false;
                    crossSectionVerticalLineSelected = false;

                    return true;
                }
                // Still held: the indicator follows the mouse along its sliding plane.
                UpdateCrossSectionLines(e);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method for creating cross section drawing.
        /// </summary>
        /// <param name="shrink">Flag value to be set.</param>
        /// <returns>Returns H_CrossSection3DInfoPtr object.</returns>
        private H_CrossSection3DInfoPtr CreateCrossSectionDrawing(bool shrink, CrossSectionDimensionsTypeEnum dimensionsType)
        {
            // Starts from a placeholder drawing made with empty inputs. It is released below
            // before the real drawing is made.
            H_CrossSection3DInfoPtr csDrawing = InterfClass.syrotecInterface.getDrawingFromLengthEdges(IntPtr.Zero, false, CrossSectionDimensionsTypeEnum.NONE, CrossSectionDirectionEnum.NONE, 0, new Vect3(0, 0, 0), 0, new Vect3(0, 0, 0));
            float planeDistance = 0;
            Vect3 planeNormalVector;
            vec3 sectionStart, sectionEnd, sectionDirection;
            // Direction chooses the plane, the section endpoints and a reference direction.
            // Horizontal uses the fixed direction (0,1,0); vertical uses the current covering
            // face's normal, or zero when there is none.
            if (Direction == CrossSectionDirectionEnum.Horizontal)
            {
                planeDistance = horizontalPlaneDistance;
                planeNormalVector = horizontalPlaneNormalVector;

                sectionStart = horizontalSectionStart;
                sectionEnd = horizontalSectionEnd;
                sectionDirection = new vec3(0, 1, 0);
            }
            else if (Direction == CrossSectionDirectionEnum.Vertical)
            {
                planeDistance = verticalPlaneDistance;
                planeNormalVector = verticalPlaneNormalVector;

                sectionStart = verticalSectionStart;
                sectionEnd = verticalSectionEnd;
                if (currentCoveringFaceStartEnd != null)
                {
                    sectionDirection = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.Plane.Normal);
                }
                else
                {
                    sectionDirection = new vec3(0, 0, 0);
                }
            }
            else
            {
                planeNormalVector = new Vect3(0, 0, 0);
                sectionStart = new vec3(0, 0, 0);
                sectionEnd = new vec3(0, 0, 0);
                sectionDirection = new vec3(0, 0, 0);
            }

            //delete old drawing
            csDrawing.Release();

            //if Root is NULL we are in the editor, not in the survey
            if (Root == null)
            {
                // Editor path: a matrix is built from the section start, end and direction. The
                // cut edges are computed here with IsEdgeCut, which reads the Direction set by the
                // caller.
                Matrix3x3 matrix = new Matrix3x3(Utility.ToVect3(sectionStart), Utility.ToVect3(sectionEnd), Utility.ToVect3(sectionDirection));
                List<CutEdge> cutEdges = CutEdges(planeDistance, planeNormalVector);
                
                if (Direction == CrossSectionDirectionEnum.Horizontal)
                {
                    csDrawing = InterfClass.syrotecInterface.displayCrossSectionBeforeExecution(_crossSectionSelectionPtr, cutEdges, matrix, shrink, dimensionsType, Direction, decimalHorizontalPosition, Utility.ToVect3(horizontalIndicator.Position()), planeDistance, planeNormalVector);
                }
                else if (Direction == CrossSectionDirectionEnum.Vertical)
                {
                    csDrawing = InterfClass.syrotecInterface.displayCrossSectionBeforeExecution(_crossSectionSelectionPtr, cutEdges, matrix, shrink, dimensionsType, Direction, decimalVerticalPosition, Utility.ToVect3(verticalIndicator.Position()), planeDistance, planeNormalVector);
                }
            }
            else //if Root is not NULL we are in the SurveyResult Panel
            {
                // Survey path: the interface selects the length edges on _crossSectionSelectionPtr
                // from the plane, and the drawing is then built from that selection.
                InterfClass.syrotecInterface.selectLengthEdgesForCrossSection(_crossSectionSelectionPtr, planeDistance, planeNormalVector, Direction);

                if (Direction == CrossSectionDirectionEnum.Horizontal)
                {
                    csDrawing = InterfClass.syrotecInterface.getDrawingFromLengthEdges(_crossSectionSelectionPtr, shrink, dimensionsType, Direction, decimalHorizontalPosition, Utility.ToVect3(horizontalIndicator.Position()), planeDistance, planeNormalVector);
                }
                else if (Direction == CrossSectionDirectionEnum.Vertical)
                {
                    csDrawing = InterfClass.syrotecInterface.getDrawingFromLengthEdges(_crossSectionSelectionPtr, shrink, dimensionsType, Direction, decimalVerticalPosition, Utility.ToVect3(verticalIndicator.Position()), planeDistance, planeNormalVector);
                }
                else
                {
                    // With Direction NONE the selection pointer is deleted and a message is shown.
                    // The drawing returned is the placeholder released above.
                    InterfClass.syrotecInterface.deleteCrossSectionPtr(_crossSectionSelectionPtr);
                    System.Windows.Forms.MessageBox.Show("__Error while adding cutting plane to Edges ");
                }
            }

            return csDrawing;
        }

        /// <summary>
        /// Create cross section method for SetPlane, so that it doesn't need parameters and can be used (called) by scene.
        /// </summary>
        public void CreateCrossSections()
        {
            //clearing cross section lines in case of construction was changed
            if (ConstructionChanged)
            {
                // Both indicators are cleared and the flag is reset, so one construction change
                // causes one clear.
                ClearCrossSectionLines();

                ConstructionChanged = false;
            }

            //creating cross section lines / indicators
            if (horizontalIndicator.IsNull() || verticalIndicator.IsNull())
            {
                // The seeds start at the largest and smallest values, so the first edge replaces
                // them.
                Vect3 min_tmp = new Vect3(Vect2.MaxValues, 10000000000);
                Vect3 max_tmp = new Vect3(Vect2.MinValues, -10000000000);
                getConstructionMinMax(ref min_tmp, ref max_tmp);
                constructionMin = min_tmp;
                constructionMax = max_tmp;

                // This takes the larger of the x and z extents. It sizes the indicators: radius =
                // 5 + size/2000, e.g. 4000 gives 7; an empty model gives the base radius 5 (the
                // cylinders need segments).
                maxOfWidthAndHeight = Math.Abs(max_tmp.x - min_tmp.x) > Math.Abs(max_tmp.z - min_tmp.z) ? (float)Math.Abs(max_tmp.x - min_tmp.x) : (float)Math.Abs(max_tmp.z - min_tmp.z);

                radius = 5f + maxOfWidthAndHeight / 2000f;
            }

            // This must run before the indicators are created. It rebuilds coveringFacesStartEnd
            // with the current camera and sets the recalculation flags that both SetStartPlace
            // methods read. On the first call both flags become true.
            CheckIfRecalaculationOfPositionsIsNeeded();

            // The horizontal indicator is built first, so FindCurrentCoveringFace still sees
            // loadVerticalPosition as true. SetStartPlaceOfVerticalIndicator clears that flag when
            // it recalculates. Indicators that already exist are not rebuilt, and only their
            // sections are refreshed.
            if (horizontalIndicator.IsNull())
            {
                CreateCrossSectionLines(CrossSectionDirectionEnum.Horizontal, radius);
            }

            if (verticalIndicator.IsNull())
            {
                CreateCrossSectionLines(CrossSectionDirectionEnum.Vertical, radius);
            }

            //releasing cross section drawings
            ReleaseCrossSectionDrawings();

            //update cross sections
            UpdateHorizontalCrossSection();
            // Both sections are recomputed in turn, so CrossSectionEnd is raised twice per call.
            UpdateVerticalCrossSection();
        }

        /// <summary>
        /// Method for release cross section drawing.
        /// </summary>
        private void ReleaseCrossSectionDrawings()
        {
            // Old handles are released. UpdateHorizontalCrossSection and
            // UpdateVerticalCrossSection assign new drawings right after this.
            if (csDrawingHorizontal != null)
            {
                csDrawingHorizontal.Release();
            }

            if (csDrawingVertical != null)
            {
                csDrawingVertical.Release();
            }
        }

        /// <summary>
        /// Method for updating horizontal cross section.
        /// </summary>
        private void UpdateHorizontalCrossSection()
        {
            // A fresh selection pointer is created for this update, and CreateCrossSectionDrawing
            // reads it from the field. It is set back to IntPtr.Zero at the end of the method.
            _crossSectionSelectionPtr = InterfClass.syrotecInterface.initCrossSection(Framework);

            horizontalSectionStart = horizontalIndicator.Position();
            // The section end lies directly above the indicator along z, by the plane width plus
            // two radii.
            horizontalSectionEnd = new vec3(horizontalIndicator.Position().x, horizontalIndicator.Position().y, horizontalIndicator.Position().z + horizontalIndicator.PlaneWidth + (2 * radius));

            float tmpX = horizontalIndicator.Position().x;
            float tmpY = horizontalIndicator.Position().y;
            float tmpZ = horizontalIndicator.Position().z;
            float tmpLFNX = csHorizontalPlaneNormalVector.x;
            float tmpLFNY = csHorizontalPlaneNormalVector.y;
            float tmpLFNZ = csHorizontalPlaneNormalVector.z;
            // The plane passes through the indicator: tmpLFD is n·p. With normal (0,0,-1) and the
            // indicator at z 1500 it is -1500. Both values are negated below, giving distance 1500
            // with normal (0,0,1), which IsEdgeCut reads as the plane z = 1500.
            float tmpLFD = (tmpLFNX * tmpX) + (tmpLFNY * tmpY) + (tmpLFNZ * tmpZ);
            horizontalPlaneDistance = -tmpLFD;
            horizontalPlaneNormalVector = -Utility.ToVect3(csHorizontalPlaneNormalVector);
            // Direction must be set before the drawing is made, because CreateCrossSectionDrawing
            // and IsEdgeCut branch on it. It keeps the direction of the last updated section.
            Direction = CrossSectionDirectionEnum.Horizontal;
            csDrawingHorizontal = CreateCrossSectionDrawing(Shrink, DimensionType);

            // The event is invoked directly and its bool result is ignored, so a handler must be
            // attached before any section update runs.
            CrossSectionEnd();

            _crossSectionSelectionPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Method for updating vertical cross section.
        /// </summary>
        private void UpdateVerticalCrossSection()
        {
            _crossSectionSelectionPtr = InterfClass.syrotecInterface.initCrossSection(Framework);

            verticalSectionStart = verticalIndicator.Position();
            // As for the horizontal section, the end lies above the indicator along z, here by the
            // line length plus two radii.
            verticalSectionEnd = new vec3(verticalIndicator.Position().x, verticalIndicator.Position().y, verticalIndicator.Position().z + verticalIndicator.LineLength + (2 * radius));

            float tmpX = verticalIndicator.Position().x;
            float tmpY = verticalIndicator.Position().y;
            float tmpZ = verticalIndicator.Position().z;
            float tmpLFNX = csVerticalPlaneNormalVector.x;
            float tmpLFNY = csVerticalPlaneNormalVector.y;
            float tmpLFNZ = csVerticalPlaneNormalVector.z;
            float tmpLFD = (tmpLFNX * tmpX) + (tmpLFNY * tmpY) + (tmpLFNZ * tmpZ);
            // Unlike the horizontal case, the sign is kept. With normal (1,0,0) and the indicator
            // at x 1000 the distance is 1000, which is the plane x = 1000 in IsEdgeCut.
            verticalPlaneDistance = tmpLFD;
            verticalPlaneNormalVector = Utility.ToVect3(csVerticalPlaneNormalVector);
            Direction = CrossSectionDirectionEnum.Vertical;
            csDrawingVertical = CreateCrossSectionDrawing(Shrink, DimensionType);

            CrossSectionEnd();

            _crossSectionSelectionPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Method for creating rectangle (points in Vec2 object).
        /// </summary>
        /// <param name="width">Value of rectangle width.</param>
        /// <param name="height">Value of rectangle height.</param>
        /// <returns></returns>
        private List<vec2> CreateRectangle(float width, float height)
        {
            // Corners go counterclockwise from the top right, centred on the origin. Width 10 and
            // height 4 give (5,2), (-5,2), (-5,-2), (5,-2).
            List<vec2> points = new List<vec2>();
            float w2 = width / 2;
            float h2 = height / 2;

            points.Add(new vec2(w2, h2));
            points.Add(new vec2(-w2, h2));
            points.Add(new vec2(-w2, -h2));
            points.Add(new vec2(w2, -h2));

            return points;
        }

        /// <summary>
        /// A covering face qualifies if it contains at least one top-level face, meaning one
        /// without a ParentFace. Qualifying faces are appended to the caller's list in the order
        /// the wireframe lists them.
        /// </summary>
        private void FilterCoveringFaces(ref List<WireframeCoveringFace> coveringFaces)
        {
            List<WireframeFace> wireframeFaces = new List<WireframeFace>();
            foreach (WireframeFace face in Framework.Wireframe.Faces)
            {
                if (face.ParentFace == null)
                {
                    wireframeFaces.Add(face);
                }
            }

            foreach (WireframeCoveringFace coverFace in Framework.Wireframe.CoveringFaces)
            {
                foreach (WireframeFace face in wireframeFaces)
                {
                    if (coverFace.Faces.Contains(face))
                    {
                        coveringFaces.Add(coverFace);
                        break;
                    }
                }
            }

            // With a single candidate it is kept whatever its orientation.
            if (coveringFaces.Count > 1)
            {
                List<WireframeCoveringFace> facesToRemove = new List<WireframeCoveringFace>();
                foreach (WireframeCoveringFace cFace in coveringFaces)
                {
                    // Exact vector comparison: any covering face whose VerticalDir is not exactly
                    // +Z or -Z is dropped, including slightly tilted ones.
                    if (cFace.VerticalDir != new Vect3(0, 0, 1) && cFace.VerticalDir != new Vect3(0, 0, -1))
                    {
                        facesToRemove.Add(cFace);
                    }
                }

                int index;
                // Removals are collected first and applied afterwards, so the list is not changed
                // while it is being enumerated.
                foreach (WireframeCoveringFace cFace in facesToRemove)
                {
                    index = coveringFaces.FindIndex(cf => cf == cFace);
                    if (index > -1)
                    {
                        coveringFaces.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Method for check if recalculation of horizontal/horizontal position is needed.
        /// </summary>
        private void CheckIfRecalaculationOfPositionsIsNeeded()
        {
            List<WireframeCoveringFace> coveringFaces = new List<WireframeCoveringFace>();
            FilterCoveringFaces(ref coveringFaces);

            // The start/end spans are rebuilt on every call from the current camera projection,
            // even when positions need no recalculation.
            coveringFacesStartEnd = new List<Tuple<WireframeCoveringFace, vec2, vec2>>();
            CoveringFacesStartEnd(ref coveringFacesStartEnd, coveringFaces);

            // On the first call the vertex baseline is stored and both positions are always
            // recalculated.
            if (verticesFromFilteredCoveringFaces == null)
            {
                verticesFromFilteredCoveringFaces = new List<vec3>();
                CreateListOfVerticesFromCoveringFaces(coveringFaces, ref verticesFromFilteredCoveringFaces);

                recalculateHorizontalPosition = true;
                recalculateVerticalPosition = true;
            }
            else
            {
                List<vec3> verticesFromCurrentCoveringFaces = new List<vec3>();
                CreateListOfVerticesFromCoveringFaces(coveringFaces, ref verticesFromCurrentCoveringFaces);
                // The vertex sets are compared, not the face objects. Unchanged geometry keeps the
                // current indicator positions; any change becomes the new baseline and forces both
                // recalculations.
                if (!AreListsOfVerticesSame(verticesFromFilteredCoveringFaces, verticesFromCurrentCoveringFaces))
                {
                    verticesFromFilteredCoveringFaces = verticesFromCurrentCoveringFaces;

                    recalculateHorizontalPosition = true;
                    recalculateVerticalPosition = true;
                }
                else
                {
                    recalculateHorizontalPosition = false;
                    recalculateVerticalPosition = false;
                }
            }
        }

        /// <summary>
        /// Picks the covering face that the horizontal indicator is placed on. It returns a stored
        /// face while loading, a screen-space match during recalculation, and otherwise leaves the
        /// reference null.
        /// </summary>
        private void FindCurrentCoveringFace(ref WireframeCoveringFace coveringFace)
        {
            // Restoring from the file requires every component of the stored normal to be set. The
            // stored distance is compared only in the match below.
            if (loadVerticalPosition && coveringFacePlaneNormalVector.x != FLT_MAX && coveringFacePlaneNormalVector.y != FLT_MAX && coveringFacePlaneNormalVector.z != FLT_MAX) //on loading of the file
            {
                for (int i = 0; i < coveringFacesStartEnd.Count; i++)
                {
                    // The match uses exact float equality on both the normal and the distance D.
                    if (Utility.ToVec3(coveringFacesStartEnd[i].Item1.Plane.Normal) == coveringFacePlaneNormalVector && (float)coveringFacesStartEnd[i].Item1.Plane.D == coveringFacePlaneDistance)
                    {
                        coveringFace = coveringFacesStartEnd[i].Item1;
                        break;
                    }
                }
            }
            else if (recalculateVerticalPosition) //when recalculation is needed, not when the position is the same
            {
                // An estimated vertical-indicator point is built from decimalVerticalPosition
                // along the x extent, or along y when there is no x extent. Its height is placed
                // offset + cylinderRadius below the box's minimum z.
                float xForFindingCoveringFace = (float)constructionMin.x;
                float yForFindingCoveringFace = (float)constructionMin.y;
                float zForFindingCoveringFace = (float)constructionMin.z - offset - cylinderRadius;
                if (Math.Abs(constructionMin.x - constructionMax.x) > 0.0000000001)
                {
                    xForFindingCoveringFace = (float)constructionMin.x + (float)Math.Abs(constructionMax.x - constructionMin.x) * (float)decimalVerticalPosition;
                }
                else if (Math.Abs(constructionMin.y - constructionMax.y) > 0.0000000001)
                {
                    yForFindingCoveringFace = (float)constructionMin.y + (float)Math.Abs(constructionMax.y - constructionMin.y) * (float)decimalVerticalPosition;
                }
                vec3 vertInd = new vec3(xForFindingCoveringFace, yForFindingCoveringFace, zForFindingCoveringFace);
                // The estimated point is projected to the screen, and the first face whose
                // bottom-edge span contains its x is chosen.
                vec2 vertIndicatorViewport = Scene.Camera.ProjectToViewport(vertInd);

                if (coveringFacesStartEnd.Count > 0)
                {
                    if (coveringFacesStartEnd.Count > 1)
                    {
                        for (int i = 0; i < coveringFacesStartEnd.Count; i++)
                        {
                            if (vertIndicatorViewport.x >= coveringFacesStartEnd[i].Item2.x && vertIndicatorViewport.x <= coveringFacesStartEnd[i].Item3.x)
                            {
                                coveringFace = coveringFacesStartEnd[i].Item1;
                                break;
                            }
                        }
                    }

                    // With no screen match, or only one face, the first face is used. With no
                    // faces at all the reference stays null.
                    if (coveringFace == null || coveringFacesStartEnd.Count == 1)
                    {
                        coveringFace = coveringFacesStartEnd[0].Item1;
                    }
                }
            }
        }

        /// <summary>
        /// Points the vertical indicator's parts along HorizontalDir × Z and sets the vertical cut
        /// normal. It then puts the sliding plane on the face's plane, shifted by offset through
        /// its D term.
        /// </summary>
        private void CreateVerticalCrossSectionLineOnCoveringFace(WireframeCoveringFace coveringFace)
        {
            vec3 HDirSide0 = Utility.ToVec3(coveringFace.HorizontalDir);
            vec3 VDirSide0 = Utility.ToVec3(coveringFace.VerticalDir);
            vec3 normalSide0 = Utility.ToVec3(coveringFace.Plane.Normal);

            vec3 axesIndicatorZ = new vec3(0, 0, 1);
            // For HorizontalDir (1,0,0) this gives (1,0,0) × (0,0,1) = (0,-1,0).
            vec3 axesIndicatorDirZ = vec3.Cross(HDirSide0, axesIndicatorZ);

            // For a vertical direction (0,0,1) and a face normal (0,-1,0) the cut normal is
            // (1,0,0), which gives cut planes of constant x. Without perpendicularity the cut
            // normal becomes zero.
            if (Math.Abs(vec3.Dot(VDirSide0, normalSide0)) < 0.001) //is dot product around 0? (exactly 0 is not possible since we are using floats)
            {
                csVerticalPlaneNormalVector = vec3.Cross(VDirSide0, normalSide0);
            }
            else
            {
                csVerticalPlaneNormalVector = new vec3();
            }

            verticalIndicator.CylinderTransform(RotateIntoAxisZ(axesIndicatorDirZ));
            verticalIndicator.PyramidTransform(RotateIntoAxisY(axesIndicatorDirZ));
            verticalIndicator.LetterFrontTransform(RotateIntoAxisY(-axesIndicatorDirZ));
            verticalIndicator.LetterBackTransform(RotateIntoAxisY(axesIndicatorDirZ));
            verticalIndicator.FitLetterFrontToCylinder(cylinderRadius);
            verticalIndicator.FitLetterBackToCylinder(cylinderRadius);

            // Same shifted plane, D - offset, that SetStartPlaceOfVerticalIndicator solves against
            // when it places the start point.
            verticalIndicator.SlidingPlane = new Plane3(coveringFace.Plane.Normal, coveringFace.Plane.D - offset);
            verticalIndicatorVector = axesIndicatorDirZ;
        }

        /// <summary>
        /// Places the vertical indicator. It restores a stored position while loading, otherwise
        /// derives one from decimalVerticalPosition on a covering face, and falls back to a plane
        /// in front of the box when there are no faces.
        /// </summary>
        private void SetStartPlaceOfVerticalIndicator()
        {
            vec3 horCS;
            vec3 verCS;
            vec3 posVertIndRealLoc = new vec3(0, 0, 0);
            vec3 crossSectionPlaneNVec = new vec3(0, 0, 0);

            if (recalculateVerticalPosition)
            {
                // Reset so the lookup below starts with no face.
                currentCoveringFaceStartEnd = null;
                // Restoring needs the load flag and every stored value set. A single FLT_MAX
                // component means the placement is derived from the fraction instead.
                if (loadVerticalPosition && coveringFacePlaneDistance != FLT_MAX && verticalPosition.x != FLT_MAX && verticalPosition.y != FLT_MAX && verticalPosition.z != FLT_MAX && coveringFacePlaneNormalVector.x != FLT_MAX && coveringFacePlaneNormalVector.y != FLT_MAX && coveringFacePlaneNormalVector.z != FLT_MAX) //on loading of the file
                {
                    posVertIndRealLoc = verticalPosition;

                    for (int i = 0; i < coveringFacesStartEnd.Count; i++)
                    {
                        if (Utility.ToVec3(coveringFacesStartEnd[i].Item1.Plane.Normal) == coveringFacePlaneNormalVector && (float)coveringFacesStartEnd[i].Item1.Plane.D == coveringFacePlaneDistance)
                        {
                            currentCoveringFaceStartEnd = coveringFacesStartEnd[i];
                            break;
                        }
                    }

                    if (currentCoveringFaceStartEnd != null)
                    {
                        
                        horCS = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.HorizontalDir);
                        verCS = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.VerticalDir);

                        // The vertical direction is snapped to ±Z by the sign of its z. (0, 0.1,
                        // 0.99) becomes +Z, and a z of exactly 0 also gives +Z.
                        if (verCS != new vec3(0, 0, 1) && verCS != new vec3(0, 0, -1))
                        {
                            if (verCS.z < 0)
                            {
                                verCS = new vec3(0, 0, -1);
                            }
                            else
                            {
                                verCS = new vec3(0, 0, 1);
                            }
                        }

                        // The plane normal is horizontal × snapped vertical. For (1,0,0) and
                        // (0,0,1) it is (0,-1,0).
                        crossSectionPlaneNVec = vec3.Cross(horCS, verCS);

                        if (Math.Abs(vec3.Dot(verCS, crossSectionPlaneNVec)) < 0.001) //is dot product around 0? (exactly 0 is not possible since we are using floats)
                        {
                            csVerticalPlaneNormalVector = vec3.Cross(verCS, crossSectionPlaneNVec);
                        }
                        else
                        {
                            csVerticalPlaneNormalVector = new vec3();
                        }

                        // The sliding plane is placed through the stored position, using the same
                        // d = -(n·p) form.
                        float d1 = -(crossSectionPlaneNVec.x * posVertIndRealLoc.x + crossSectionPlaneNVec.y * posVertIndRealLoc.y + crossSectionPlaneNVec.z * posVertIndRealLoc.z);
                        verticalIndicator.SlidingPlane = new Plane3(Utility.ToVect3(crossSectionPlaneNVec), d1);
                    }
                }

                // The stored position is used at most once. Later recalculations derive the
                // placement from the fraction.
                loadVerticalPosition = false;

                // Reached when nothing was stored or no face matched the stored normal and
                // distance.
                if (currentCoveringFaceStartEnd == null)
                {
                    float xForFindingCoveringFace = (float)constructionMin.x;
                    float yForFindingCoveringFace = (float)constructionMin.y;
                    float zForFindingCoveringFace = (float)constructionMin.z - offset - cylinderRadius;
                    if (Math.Abs(constructionMin.x - constructionMax.x) > 0.0000000001)
                    {
                        xForFindingCoveringFace = (float)constructionMin.x + (float)Math.Abs(constructionMax.x - constructionMin.x) * (float)decimalVerticalPosition;
                    }
                    else if (Math.Abs(constructionMin.y - constructionMax.y) > 0.0000000001)
                    {
                        yForFindingCoveringFace = (float)constructionMin.y + (float)Math.Abs(constructionMax.y - constructionMin.y) * (float)decimalVerticalPosition;
                    }
                    posVertIndRealLoc = new vec3(xForFindingCoveringFace, yForFindingCoveringFace, zForFindingCoveringFace);

                    // The estimated point's screen x selects the face whose projected bottom edge
                    // contains it.
                    vec2 vertIndicatorViewport = Scene.Camera.ProjectToViewport(posVertIndRealLoc);
                    if (coveringFacesStartEnd.Count > 0)
                    {
                        if (coveringFacesStartEnd.Count > 1)
                        {
                            for (int i = 0; i < coveringFacesStartEnd.Count; i++)
                            {
                                if (vertIndicatorViewport.x >= coveringFacesStartEnd[i].Item2.x && vertIndicatorViewport.x <= coveringFacesStartEnd[i].Item3.x)
                                {
                                    currentCoveringFaceStartEnd = coveringFacesStartEnd[i];
                                    break;
                                }
                            }
                        }

                        // With no match, or a single face, the first face is used and its span is
                        // projected again. The point is moved along that face's bottom edge by the
                        // fraction: BottomLeft.x 0, BottomRight.x 2000 and fraction 0.25 give x
                        // 500. Math.Abs makes the step positive whichever way the edge runs.
                        if (currentCoveringFaceStartEnd == null || coveringFacesStartEnd.Count == 1)
                        {
                            vec2 tmpBottomLeft = Scene.Camera.ProjectToViewport(Utility.ToVec3(coveringFacesStartEnd[0].Item1.BottomLeft));
                            vec2 tmpBottomRight = Scene.Camera.ProjectToViewport(Utility.ToVec3(coveringFacesStartEnd[0].Item1.BottomRight));
                            currentCoveringFaceStartEnd = new Tuple<WireframeCoveringFace, vec2, vec2>(coveringFacesStartEnd[0].Item1, tmpBottomLeft, tmpBottomRight);

                            if (Math.Abs(currentCoveringFaceStartEnd.Item1.BottomLeft.x - currentCoveringFaceStartEnd.Item1.BottomRight.x) > 0.0000000001)
                            {
                                posVertIndRealLoc.x = (float)(currentCoveringFaceStartEnd.Item1.BottomLeft.x + Math.Abs(currentCoveringFaceStartEnd.Item1.BottomRight.x - currentCoveringFaceStartEnd.Item1.BottomLeft.x) * decimalVerticalPosition);
                            }
                            else
                            {
                                posVertIndRealLoc.y = (float)(currentCoveringFaceStartEnd.Item1.BottomLeft.y + Math.Abs(currentCoveringFaceStartEnd.Item1.BottomRight.y - currentCoveringFaceStartEnd.Item1.BottomLeft.y) * decimalVerticalPosition);
                            }
                        }

                        // The public face normal and distance are updated so they name the face
                        // the indicator starts on.
                        coveringFacePlaneNormalVector = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.Plane.Normal);
                        coveringFacePlaneDistance = (float)currentCoveringFaceStartEnd.Item1.Plane.D;

                        horCS = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.HorizontalDir);
                        verCS = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.VerticalDir);

                        if (verCS != new vec3(0, 0, 1) && verCS != new vec3(0, 0, -1))
                        {
                            if (verCS.z < 0)
                            {
                                verCS = new vec3(0, 0, -1);
                            }
                            else
                            {
                                verCS = new vec3(0, 0, 1);
                            }
                        }

                        crossSectionPlaneNVec = vec3.Cross(horCS, verCS);

                        if (Math.Abs(vec3.Dot(verCS, crossSectionPlaneNVec)) < 0.001) //is dot product around 0? (exactly 0 is not possible since we are using floats)
                        {
                            csVerticalPlaneNormalVector = vec3.Cross(verCS, crossSectionPlaneNVec);
                        }
                        else
                        {
                            csVerticalPlaneNormalVector = new vec3();
                        }

                        // The point is solved onto the face plane shifted by offset, n·x + D -
                        // offset = 0, using y when the normal has a y part and x otherwise. With
                        // normal (0,-1,0), D 0 and offset 40 the result is y = -40.
                        if (Math.Abs(crossSectionPlaneNVec.y) > 0.0000000001)
                        {
                            posVertIndRealLoc.y = ((float)currentCoveringFaceStartEnd.Item1.Plane.D - offset + crossSectionPlaneNVec.x * posVertIndRealLoc.x + crossSectionPlaneNVec.z * posVertIndRealLoc.z) / (-crossSectionPlaneNVec.y);
                        }
                        else if (Math.Abs(crossSectionPlaneNVec.x) > 0.0000000001)
                        {
                            posVertIndRealLoc.x = ((float)currentCoveringFaceStartEnd.Item1.Plane.D - offset + crossSectionPlaneNVec.y * posVertIndRealLoc.y + crossSectionPlaneNVec.z * posVertIndRealLoc.z) / (-crossSectionPlaneNVec.x);
                        }

                        float d1 = -(crossSectionPlaneNVec.x * posVertIndRealLoc.x + crossSectionPlaneNVec.y * posVertIndRealLoc.y + crossSectionPlaneNVec.z * posVertIndRealLoc.z);
                        verticalIndicator.SlidingPlane = new Plane3(Utility.ToVect3(crossSectionPlaneNVec), d1);
                    }
                    else //no covering faces around, use construction face or xy plane
                    {
                        // With no covering faces, a plane facing -y at constructionMin.y - offset
                        // is used, and the position keeps the estimate derived from the fraction.
                        crossSectionPlaneNVec = new vec3(0, -1, 0);
                        verticalIndicator.SlidingPlane = new Plane3(Utility.ToVect3(crossSectionPlaneNVec), constructionMin.y - offset);
                    }
                }

                // Position and orientation are stored only when recalculating. Otherwise the
                // values from the previous placement are reused below.
                verticalIndicatorPosition = posVertIndRealLoc;
                verticalIndicatorVector = crossSectionPlaneNVec;
            }

            // The transforms and letter fitting run on every call, so freshly rebuilt geometry is
            // oriented even when the position is unchanged.
            verticalIndicator.CylinderTransform(RotateIntoAxisZ(verticalIndicatorVector));
            verticalIndicator.PyramidTransform(RotateIntoAxisY(verticalIndicatorVector));
            verticalIndicator.LetterFrontTransform(RotateIntoAxisY(-verticalIndicatorVector));
            verticalIndicator.LetterBackTransform(RotateIntoAxisY(verticalIndicatorVector));
            verticalIndicator.FitLetterFrontToCylinder(cylinderRadius);
            verticalIndicator.FitLetterBackToCylinder(cylinderRadius);
            // The height is forced only on recalculation, so an unchanged layout keeps the
            // indicator's current height.
            if (recalculateVerticalPosition)
            {
                verticalIndicator.SetPositionZ(verticalIndicatorPosition.z);
            }
            SetVerticalPosition(verticalIndicatorPosition);
        }

        /// <summary>
        /// Places the horizontal indicator beside the covering face found by
        /// FindCurrentCoveringFace, or in front of the box when no face is found. Its height is
        /// always taken from decimalHorizontalPosition when recalculating.
        /// </summary>
        private void SetStartPlaceOfHorizontalIndicator()
        {
            if (recalculateHorizontalPosition)
            {
                WireframeCoveringFace coveringFace = null;
                FindCurrentCoveringFace(ref coveringFace);

                vec3 horPosInElemCoords = new vec3(cylinderRadius + offset, offset, 0);

                // Default footprint: left of the box by cylinderRadius + offset, and offset in
                // front of its minimum y.
                float x = (float)constructionMin.x - cylinderRadius - offset;
                float y = (float)constructionMin.y - offset;
                // Height from the fraction: z from 0 to 3000 with fraction 0.5 gives z 1500.
                float z = (float)constructionMin.z + (Math.Abs((float)constructionMax.z - (float)constructionMin.z)) * (float)decimalHorizontalPosition;
                vec3 posHorIndRealLoc = new vec3(x, y, z);

                vec3 horCS;
                vec3 verCS;
                vec3 crossSectionPlaneNVec;
                float d1;
                if (coveringFace != null)
                {
                    horCS = Utility.ToVec3(coveringFace.HorizontalDir);
                    verCS = Utility.ToVec3(coveringFace.VerticalDir);

                    if (verCS != new vec3(0, 0, 1) && verCS != new vec3(0, 0, -1))
                    {
                        if (verCS.z < 0)
                        {
                            verCS = new vec3(0, 0, -1);
                        }
                        else
                        {
                            verCS = new vec3(0, 0, 1);
                        }
                    }

                    // For HorizontalDir (1,0,0) and a snapped vertical direction (0,0,1) the
                    // normal is (0,-1,0). The horizontal cut normal below is then (1,0,0) ×
                    // (0,-1,0) = (0,0,-1). UpdateHorizontalCrossSection negates that into the
                    // plane z = height.
                    crossSectionPlaneNVec = vec3.Cross(horCS, verCS);

                    if (Math.Abs(vec3.Dot(horCS, crossSectionPlaneNVec)) < 0.001) //is dot product around 0? (exactly 0 is not possible since we are using floats)
                    {
                        csHorizontalPlaneNormalVector = vec3.Cross(horCS, crossSectionPlaneNVec);
                    }
                    else
                    {
                        csHorizontalPlaneNormalVector = new vec3();
                    }

                    // The rotation frame has the plane normal as Y. For normal (0,-1,0) it maps
                    // local (a, b, c) to (-a, -b, c). With cylinderRadius 37.5 and offset 40 this
                    // puts the indicator at BottomLeft + (-77.5, -40).
                    vec4 horPosInGlobalCoords = RotateIntoAxisY(crossSectionPlaneNVec) * new vec4(horPosInElemCoords, 0);
                    posHorIndRealLoc.x = (float)coveringFace.BottomLeft.x + horPosInGlobalCoords.x;
                    posHorIndRealLoc.y = (float)coveringFace.BottomLeft.y + horPosInGlobalCoords.y;
                    // The sliding plane passes through the computed position, using the same d =
                    // -(n·p) form as the other sliding planes.
                    d1 = -(crossSectionPlaneNVec.x * posHorIndRealLoc.x + crossSectionPlaneNVec.y * posHorIndRealLoc.y + crossSectionPlaneNVec.z * posHorIndRealLoc.z);
                }
                else
                {
                    // With no face, the plane faces -y. d1 is the default y, minY - offset, and
                    // the default position is kept.
                    crossSectionPlaneNVec = new vec3(0, -1, 0);
                    d1 = y;
                }

                horizontalIndicator.SlidingPlane = new Plane3(Utility.ToVect3(crossSectionPlaneNVec), d1);
                horizontalIndicatorPosition = posHorIndRealLoc;
                horizontalIndicatorVector = crossSectionPlaneNVec;
                horizontalIndicator.SetPositionZ(horizontalIndicatorPosition.z);
            }
            horizontalIndicator.CylinderTransform(RotateIntoAxisZ(horizontalIndicatorVector));
            // Unlike the vertical indicator, the pyramid gets an extra quarter turn about the
            // normal via RotateIntoAxisYAndAroundAxisY.
            horizontalIndicator.PyramidTransform(RotateIntoAxisYAndAroundAxisY(horizontalIndicatorVector));
            horizontalIndicator.LetterFrontTransform(RotateIntoAxisY(-horizontalIndicatorVector));
            horizontalIndicator.LetterBackTransform(RotateIntoAxisY(horizontalIndicatorVector));
            horizontalIndicator.FitLetterFrontToCylinder(cylinderRadius);
            horizontalIndicator.FitLetterBackToCylinder(cylinderRadius);
            SetHorizontalPosition(horizontalIndicatorPosition);
        }

        /// <summary>
        /// Appends one tuple per face: the face, its projected BottomLeft and its projected
        /// BottomRight. A null list or null faces leave the list unchanged.
        /// </summary>
        private void CoveringFacesStartEnd(ref List<Tuple<WireframeCoveringFace, vec2, vec2>> covFacesStartEnd, List<WireframeCoveringFace> covFaces)
        {
            if (covFacesStartEnd != null)
            {
                if (covFaces != null)
                {
                    for (int i = 0; i < covFaces.Count; i++)
                    {
                        // Later span tests treat Item2.x as the lower screen bound and Item3.x as
                        // the upper one.
                        vec2 covFaceBL = Scene.Camera.ProjectToViewport(Utility.ToVec3(covFaces[i].BottomLeft));
                        vec2 covFaceBR = Scene.Camera.ProjectToViewport(Utility.ToVec3(covFaces[i].BottomRight));

                        covFacesStartEnd.Add(new Tuple<WireframeCoveringFace, vec2, vec2>(covFaces[i], covFaceBL, covFaceBR));
                    }
                }
            }
        }

        /// <summary>
        /// Reprojects every face's bottom edge with the current camera and keeps the list order, so
        /// index i refers to the same face in the old and new lists.
        /// </summary>
        private void UpdateCoveringFacesStartEnd()
        {
            if (coveringFacesStartEnd != null)
            {
                List<Tuple<WireframeCoveringFace, vec2, vec2>> newCoveringFacesStartEnd = new List<Tuple<WireframeCoveringFace, vec2, vec2>>();
                for (int i = 0; i < coveringFacesStartEnd.Count; i++)
                {
                    WireframeCoveringFace cFace = coveringFacesStartEnd[i].Item1;

                    vec2 covFaceBL = Scene.Camera.ProjectToViewport(Utility.ToVec3(cFace.BottomLeft));
                    vec2 covFaceBR = Scene.Camera.ProjectToViewport(Utility.ToVec3(cFace.BottomRight));

                    newCoveringFacesStartEnd.Add(new Tuple<WireframeCoveringFace, vec2, vec2>(cFace, covFaceBL, covFaceBR));

                    // The current face is matched by reference and swapped for its refreshed
                    // tuple, and the public normal and distance are refreshed with it. This reads
                    // currentCoveringFaceStartEnd.Item1, so a current face must already be set.
                    if (coveringFacesStartEnd[i].Item1 == currentCoveringFaceStartEnd.Item1)
                    {
                        currentCoveringFaceStartEnd = newCoveringFacesStartEnd[i];

                        coveringFacePlaneNormalVector = Utility.ToVec3(currentCoveringFaceStartEnd.Item1.Plane.Normal);
                        coveringFacePlaneDistance = (float)currentCoveringFaceStartEnd.Item1.Plane.D;
                    }
                }

                coveringFacesStartEnd = newCoveringFacesStartEnd;
            }
        }

        /// <summary>
        /// Collects the distinct vertex coordinates of the given covering faces into the caller's
        /// list. Null faces or a null list leave it unchanged.
        /// </summary>
        private void CreateListOfVerticesFromCoveringFaces(List<WireframeCoveringFace> covFaces, ref List<vec3> vertices)
        {
            if (covFaces != null)
            {
                if (vertices != null)
                {
                    vec3 tmpVertex;
                    foreach (WireframeCoveringFace covFace in covFaces)
                    {
                        foreach (WireframeVertex vert in covFace.Vertices)
                        {
                            tmpVertex = new vec3(Utility.ToVec3(vert.Coords));

                            // Duplicates are detected by exact vec3 equality, so coordinates that
                            // differ by any float amount are both kept.
                            if (!vertices.Contains(tmpVertex))
                            {
                                vertices.Add(tmpVertex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An order-independent comparison: equal counts, and every vertex of the first list found
        /// in the second. This equals set comparison because both lists are built without
        /// duplicates.
        /// </summary>
        private bool AreListsOfVerticesSame(List<vec3> vertices1, List<vec3> vertices2)
        {
            if (vertices1 != null && vertices2 != null)
            {
                if (vertices1.Count != vertices2.Count)
                {
                    return false;
                }

                foreach (vec3 ver in vertices1)
                {
                    if (vertices2.FindIndex(vert => vert == ver) == -1)
                    {
                        return false;
                    }
                }

                    return true;
            }
            else if (vertices1 == null && vertices2 == null)
            {
                // Two null lists compare as the same. A single null list compares as different.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Groups every wireframe face under its root ancestor's covering face. Each group lists
        /// the distinct covering faces of all faces beneath that root, the root's own included.
        /// </summary>
        private void CoveringFacesWithChildren(ref List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>> parentCoveringFaces)
        {
            WireframeFace tmpFace;
            foreach (WireframeFace face in Framework.Wireframe.Faces)
            {
                tmpFace = face;
                // Walks up the ParentFace chain to the top-level face.
                while (tmpFace.ParentFace != null)
                {
                    tmpFace = tmpFace.ParentFace;
                }

                // Groups are keyed by the root's covering face. The first face seen for a root
                // creates the group, and later faces add their covering face only if it is not
                // already listed.
                int index = parentCoveringFaces.FindIndex(pcf => pcf.Item1 == tmpFace.CoveringFace);
                if (index == -1)
                {
                    parentCoveringFaces.Add(new Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>(tmpFace.CoveringFace, new List<WireframeCoveringFace> { face.CoveringFace }));
                }
                else
                {
                    if (!parentCoveringFaces[index].Item2.Contains(face.CoveringFace))
                    {
                        parentCoveringFaces[index].Item2.Add(face.CoveringFace);
                    }
                }
            }
        }

        /// <summary>
        /// For each candidate covering face, collects as neighbours the groups rooted at that face
        /// itself and the groups whose root covering face has the same HorizontalDir.
        /// </summary>
        private void FindNeighboursOfVerticalDirection(List<WireframeCoveringFace> coveringFacesForVericalCut, ref List<Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>>> coveringFacesForVerticalCutWithNeighbours, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>> parentCoveringFaces)
        {
            float hDir_X_1st, hDir_Y_1st, hDir_Z_1st, hDir_X_2nd, hDir_Y_2nd, hDir_Z_2nd;
            int index = -1;
            foreach (WireframeCoveringFace face in coveringFacesForVericalCut)
            {
                coveringFacesForVerticalCutWithNeighbours.Add(new Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>>(face, new List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>()));

                // index points at the tuple just added for this face, so the neighbours below go
                // into its list.
                index++;
                hDir_X_1st = (float)face.HorizontalDir.x;
                hDir_Y_1st = (float)face.HorizontalDir.y;
                hDir_Z_1st = (float)face.HorizontalDir.z;

                //find neighbours
                foreach (Tuple<WireframeCoveringFace, List<WireframeCoveringFace>> elem in parentCoveringFaces)
                {
                    if (elem.Item1 == face) //if it's a coveringFace where this wireframeFace belongs to, add it.
                    {
                        coveringFacesForVerticalCutWithNeighbours[index].Item2.Add(elem);
                    }
                    else //if it's not a coveringFace where this wireframeFace belongs to check if the coveringFaces have the same normals (pararel ones) check, if the hDir vectors are the same. If yes add it, if not break.
                    {
                        #region pararelFace check
                        hDir_X_2nd = (float)elem.Item1.HorizontalDir.x;
                        hDir_Y_2nd = (float)elem.Item1.HorizontalDir.y;
                        hDir_Z_2nd = (float)elem.Item1.HorizontalDir.z;

                        // Horizontal directions match when each component difference rounds to
                        // zero at five decimals. Groups that do not match are skipped and the scan
                        // continues.
                        if (Math.Round(hDir_X_1st - hDir_X_2nd, 5) == 0 && Math.Round(hDir_Y_1st - hDir_Y_2nd, 5) == 0 && Math.Round(hDir_Z_1st - hDir_Z_2nd, 5) == 0) //if pararel face
                        {
                            coveringFacesForVerticalCutWithNeighbours[index].Item2.Add(elem);
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// For each candidate, removes neighbour groups rooted at a covering face whose VerticalDir
        /// has no z component, when that group touches exactly one other group in the candidate's
        /// list.
        /// </summary>
        private void RemoveHorizontalCoveringFacesWithOneNeighbour(List<Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>>> coveringFacesForVerticalCutWithNeighbours)
        {
            int neighboursCount;
            foreach (Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>> cFace in coveringFacesForVerticalCutWithNeighbours)
            {
                // The scan runs backwards so RemoveAt does not shift items still to be visited.
                for (int i = cFace.Item2.Count - 1; i >= 0; i--)
                {
                    // Only groups whose root's VerticalDir.z rounds to zero at five decimals are
                    // considered for removal.
                    if (Math.Round(cFace.Item2[i].Item1.VerticalDir.z, 5) == 0)
                    {
                        neighboursCount = 0;
                        foreach (Tuple<WireframeCoveringFace, List<WireframeCoveringFace>> elem in cFace.Item2)
                        {
                            if (elem != cFace.Item2[i])
                            {
                                foreach (WireframeEdge edge in elem.Item1.ContourEdges)
                                {
                                    if (cFace.Item2[i].Item1.ContourEdges.Contains(edge))
                                    {
                                        neighboursCount++;
                                        break;
                                    }
                                }
                            }
                        }
                        // Touching means sharing at least one contour edge. A count of exactly one
                        // removes the group, while zero or two or more keep it. A group removed
                        // earlier in the backward scan no longer counts for the groups checked
                        // after it.
                        if (neighboursCount == 1)
                        {
                            cFace.Item2.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each candidate face, gathers the distinct edges of every face of every covering face
        /// in its remaining neighbour groups, plus the faces of each group's root covering face.
        /// The result replaces filteredCoveringFacesWithEdgesFromNeighbours.
        /// </summary>
        private void FillListOfCoveringFacesWithEdgesFromNeighbourhood(List<Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>>> coveringFacesForVerticalCutWithNeighbours)
        {
            filteredCoveringFacesWithEdgesFromNeighbours = new List<Tuple<WireframeCoveringFace, List<WireframeEdge>>>();

            List<WireframeEdge> allEdges;
            foreach (Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>> cFace in coveringFacesForVerticalCutWithNeighbours)
            {
                allEdges = new List<WireframeEdge>();
                foreach (Tuple<WireframeCoveringFace, List<WireframeCoveringFace>> neighbours in cFace.Item2)
                {
                    foreach (WireframeCoveringFace tmpCFace in neighbours.Item2)
                    {
                        foreach (WireframeFace tmpFace in tmpCFace.Faces)
                        {
                            foreach (WireframeEdge edge in tmpFace.Edges)
                            {
                                if (!allEdges.Contains(edge))
                                {
                                    allEdges.Add(edge);
                                }
                            }
                        }
                    }

                    // The root covering face's own faces contribute their edges too.
                    foreach (WireframeFace face in neighbours.Item1.Faces)
                    {
                        foreach (WireframeEdge edge in face.Edges)
                        {
                            if (!allEdges.Contains(edge))
                            {
                                allEdges.Add(edge);
                            }
                        }
                    }
                }

                filteredCoveringFacesWithEdgesFromNeighbours.Add(new Tuple<WireframeCoveringFace, List<WireframeEdge>>(cFace.Item1, allEdges));
            }
        }

        /// <summary>
        /// Keeps only the cut edges that lie in the current covering face's neighbourhood edge
        /// list, removing the others in place.
        /// </summary>
        private void FilterCutEdgesToVerticalCrossSection(ref List<CutEdge> cutEdges)
        {
            // If the current face has no entry, the list is left unchanged.
            // currentCoveringFaceStartEnd must be set before this runs.
            int index = filteredCoveringFacesWithEdgesFromNeighbours.FindIndex(fcfwefm => fcfwefm.Item1 == currentCoveringFaceStartEnd.Item1);

            List<WireframeEdge> allEdges = null;
            if (index > -1)
            {
                allEdges = filteredCoveringFacesWithEdgesFromNeighbours[index].Item2;
            }

            if (allEdges != null)
            {
                // Removal runs backwards so indices below the one removed stay valid.
                for (int i = cutEdges.Count - 1; i >= 0; i--)
                {
                    if (!allEdges.Contains(cutEdges[i].edge))
                    {
                        cutEdges.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the neighbourhood steps in order: group faces by root, filter the candidate
        /// covering faces, attach neighbours, drop horizontal groups with a single neighbour, and
        /// collect the edges per candidate.
        /// </summary>
        private void CoveringFacesWithNeighbours()
        {
            List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>> parentCoveringFaces = new List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>();
            CoveringFacesWithChildren(ref parentCoveringFaces);

            List<WireframeCoveringFace> coveringFacesForVerticalCut = new List<WireframeCoveringFace>();
            FilterCoveringFaces(ref coveringFacesForVerticalCut);

            List<Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>>> coveringFacesForVerticalCutWithNeighbours = new List<Tuple<WireframeCoveringFace, List<Tuple<WireframeCoveringFace, List<WireframeCoveringFace>>>>>();
            FindNeighboursOfVerticalDirection(coveringFacesForVerticalCut, ref coveringFacesForVerticalCutWithNeighbours, parentCoveringFaces);

            RemoveHorizontalCoveringFacesWithOneNeighbour(coveringFacesForVerticalCutWithNeighbours);

            FillListOfCoveringFacesWithEdgesFromNeighbourhood(coveringFacesForVerticalCutWithNeighbours);
        }

        #region Matrices methods
        /// <summary>
        /// Method to transform matrix for new Z axis (mat4 transformation matrix).
        /// </summary>
        /// <param name="newZAxis">Vec3 object for new Z axis.</param>
        /// <returns>Returns mat4 object of transformation matrix.</returns>
        private mat4 RotateIntoAxisZ(vec3 newZAxis)
        {
            // The helper axis is the world axis along which the new Z has the smaller component,
            // so the cross product does not approach zero. For newZ (0,0,1) the helper is X, y =
            // (0,0,1) × (1,0,0) = (0,1,0), then x = (1,0,0), which gives the identity frame.
            if (Math.Round(Math.Abs(newZAxis.x), 10) <= Math.Round(Math.Abs(newZAxis.y), 10)) //if z axis.x <= y axis.y)
            {
                vec3 xAxis = new vec3(1, 0, 0);
                vec3 yAxis = vec3.Cross(newZAxis, xAxis);
                xAxis = vec3.Cross(yAxis, newZAxis);

                // The columns are the normalized x and y axes plus newZAxis as given. newZAxis is
                // not normalized here, so callers need a unit vector to get a pure rotation.
                return new mat4(xAxis.Normalized, yAxis.Normalized, newZAxis);
            }
            else
            {
                vec3 yAxis = new vec3(0, 1, 0);
                vec3 xAxis = vec3.Cross(yAxis, newZAxis);
                yAxis = vec3.Cross(newZAxis, xAxis);

                return new mat4(xAxis.Normalized, yAxis.Normalized, newZAxis);
            }
        }

        /// <summary>
        /// Method to transform matrix for new Y axis (mat4 transformation matrix).
        /// </summary>
        /// <param name="newYAxis">Vec3 object for new Y axis.</param>
        /// <returns>Returns mat4 object of transformation matrix.</returns>
        private mat4 RotateIntoAxisY(vec3 newYAxis)
        {
            // Like RotateIntoAxisZ: X is the helper when the new Y leans more toward z than x, and
            // Z otherwise. For newY (0,-1,0) the helper is Z, which gives x = (-1,0,0) and z =
            // (0,0,1).
            if (Math.Round(Math.Abs(newYAxis.z), 10) > Math.Round(Math.Abs(newYAxis.x), 10))
            {
                vec3 xAxis = new vec3(1, 0, 0);
                vec3 zAxis = vec3.Cross(xAxis, newYAxis);
                xAxis = vec3.Cross(newYAxis, zAxis);

                return new mat4(xAxis.Normalized, newYAxis, zAxis.Normalized);
            }
            else
            {
                vec3 zAxis = new vec3(0, 0, 1);
                vec3 xAxis = vec3.Cross(newYAxis, zAxis);
                zAxis = vec3.Cross(xAxis, newYAxis);

                return new mat4(xAxis.Normalized, newYAxis, zAxis.Normalized);
            }
        }

        /// <summary>
        /// Builds the frame with newYAxis as its Y, then turns the result a further quarter turn
        /// (-π/2) about that axis.
        /// </summary>
        private mat4 RotateIntoAxisYAndAroundAxisY(vec3 newYAxis)
        {
            return mat4.Rotate((float)(-Math.PI / 2), newYAxis) * RotateIntoAxisY(newYAxis);
        }

        /// <summary>
        /// Method for creating circle (list<vec2>).
        /// </summary>
        /// <param name="segments">Number of segments of circle.</param>
        /// <param name="radius">Circle radius.</param>
        /// <returns>Returns vector of vec2 object (points of the circle (2D)).</returns>
        private List<vec2> CreateCircle(int segments, float radius) //circle with radius properties
        {
            // Returns segments + 1 points, so the last point repeats the first at angle 2π. Four
            // segments of radius 2 give about (2,0), (0,2), (-2,0), (0,-2), (2,0).
            List<vec2> points = new List<vec2>();

            float theta = 2 * (float)Math.PI;
            float angle = 0;
            float stepSize = theta / segments;
            for (int i = 0; i <= segments; i = i + 1)
            {
                var x = (float)(radius * (Math.Cos(angle))); //cos pocita v radianoch a vrati desatinne cislo v rozmedzi -1 .. 1
                var y = (float)(radius * (Math.Sin(angle))); //sin pocita v radianoch a vrati desatinne cislo v rozmedzi -1 .. 1
                points.Add(new vec2(x, y));
                angle = angle + stepSize;
            }

            return points;
        }
        #endregion //Matrices methods
    }
}
