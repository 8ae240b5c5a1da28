using System.Collections.Generic;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Framework3D.VirtualDatabase;

namespace Framework3D.VirtualDatabase
{
    /// <summary>
    /// Indicator for main plane of Structure2.0. Always horizontal to ground.
    /// </summary>
    class HorizontalIndicator : Indicator
    {
        private Mesh Plane = null;
        private vec3 PlanePosition = new vec3(0, 0, 0);

        public float PlaneWidth { get; private set; } = 0;
        public float PlaneHeight { get; private set; } = 0;
        public float PlaneThickness { get; private set; } = 0;

        /// <summary>
        /// These members are declared with new, not override. A call through an Indicator reference
        /// runs the base method and skips the plane.
        /// </summary>
        new public bool IsNull()
        {
            if (Plane == null || base.IsNull())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Plane is always hidden; Cylinder, Pyramid and labels are shown or hidden.
        /// </summary>
        /// <param name="show"></param>
        new public void ShowIndicator(bool show)
        {
            // The plane is hidden on every call; only ActivateDeactivate shows it. Throws if the
            // plane has not been created.
            Plane.Visible = false;
            base.ShowIndicator(show);
        }

        /// <summary>
        /// Activate or Deactivate the indicator by its plane and materal.
        /// Activate: plane visible
        /// Deactivate: plane not visible
        /// </summary>
        /// <param name="isActive">active=true</param>
        /// <param name="material"></param>
        public void ActivateDeactivate(bool isActive, Material material)
        {
            if (Plane != null)
            {
                Plane.Visible = isActive;
            }
            // Applies to the cylinder and pyramid only; the plane keeps the material from
            // SetPlaneMaterial.
            SetMaterial(material); 
        }

        /// <summary>
        /// Plane, Cylinder, Pyramid and labels are added to Scene
        /// </summary>
        /// <param name="Scene"></param>
        new public void AddToSceneChildren(FrameworkScene Scene)
        {
            // The plane is checked on its own, so it is added even when the base adds nothing
            // because a part is missing.
            if (Scene != null && Plane != null)
            {
                Scene.Root.Children.Add(Plane);
            }
            base.AddToSceneChildren(Scene);
        }

        /// <summary>
        /// Invalidate on scene (Plane)
        /// </summary>
        /// <param name="Scene"></param>
        new public void InvalidateOnScene(FrameworkScene Scene)
        {
            if (Scene != null && Plane != null)
            {
                Scene.Invalidate(Plane);
            }
            base.InvalidateOnScene(Scene);
        }

        /// <summary>
        /// Plane is set to material given as argument
        /// </summary>
        /// <param name="matterial"></param>
        public void SetPlaneMaterial(Material matterial)
        {
            if (Plane != null)
            {
                Plane.SetMaterial(matterial);
            }
        }

        new public void Clear(FrameworkScene Scene)
        {
            if (Scene != null && Plane != null)
            {
                Plane.Postrender();
                Scene.Root.Children.Remove(Plane);
                Plane = null;
            }
            base.Clear(Scene);
        }

        /// <summary>
        /// Create plane of indicator
        /// </summary>
        /// <param name="planeWidth"></param>
        /// <param name="planeHeight"></param>
        /// <param name="planeThickness"></param>
        public void CreatePlane(float planeWidth, float planeHeight, float planeThickness)
        {
            PlaneWidth = planeWidth;
            PlaneHeight = planeHeight;
            PlaneThickness = planeThickness;
            // The base rectangle spans (0,0) to (width, height), and PlaneThickness is passed as
            // the prism depth.
            Plane = PrismGenerator.Prism(CreateRectangleForPlane(PlaneWidth, PlaneHeight), PlaneThickness);
        }

        /// <summary>
        /// Initial position of the plane, its position can change according to camera distance and shape (width and height).
        /// </summary>
        /// <param name="z"></param>
        new public void SetPositionZ(float z)
        {
            // Shifted down by half the thickness: z = 10 with thickness 0.2 gives 9.9. Only z
            // changes; x and y come from SetPlanePosition.
            PlanePosition.z = z-PlaneThickness/2;
            base.SetPositionZ(z);
        }

        /// <summary>
        /// Sets position of plane
        /// </summary>
        /// <param name="position"></param>
        public void SetPlanePosition(vec3 position)
        {
            PlanePosition = position;
            Plane.SetPosition(PlanePosition);

        }

        /// <summary>
        /// Sets position of Plane and other deriving graph elements (Cylinder, Pyramid, letterFront and letterBack) to given Position
        /// </summary>
        /// <param name="position"></param>
        /// <param name="planeNormalVector"></param>
        public void SetPositionOnPlane(vec3 position, vec3 planeNormalVector)
        {
            // Only the normal's x and y are used. With CylinderLength 4 and normal (1,0,0), the
            // pyramid goes to x + 2, the front letter to x + 4.5 and the back letter to x - 0.5.
            float cylinderXPositionOffset = CylinderLength / 2 * planeNormalVector.x;
            float cylinderYPositionOffset = CylinderLength / 2 * planeNormalVector.y;

            float pyramidXPositionOffset = (CylinderLength + 0.5f) * planeNormalVector.x;
            float pyramidYPositionOffset = (CylinderLength + 0.5f) * planeNormalVector.y;

            // Lowers the letter by half its displayed height: bounding height 20 at scale 0.13
            // gives 2.6, so the offset is 1.3.
            float letterFrontZPositionOffset = LetterFront.BoundingRect.y * CalculateScaleOfLetter(LetterFront, CylinderRadius) / 2f;

            float letterBackXPositionOffset = 0.5f * planeNormalVector.x;
            float letterBackYPositionOffset = 0.5f * planeNormalVector.y;

            float letterBackZPositionOffset = LetterBack.BoundingRect.y * CalculateScaleOfLetter(LetterBack, CylinderRadius) / 2f;

            CylinderPosition.x = position.x;
            CylinderPosition.y = position.y;

            PyramidPosition.x = position.x + cylinderXPositionOffset;
            PyramidPosition.y = position.y + cylinderYPositionOffset;

            LetterFrontPosition.x = position.x + pyramidXPositionOffset;
            LetterFrontPosition.y = position.y + pyramidYPositionOffset;
            // Reads CylinderPosition.z, so SetPositionZ must have run before.
            LetterFrontPosition.z = CylinderPosition.z - letterFrontZPositionOffset;

            LetterBackPosition.x = position.x - letterBackXPositionOffset;
            LetterBackPosition.y = position.y - letterBackYPositionOffset;
            LetterBackPosition.z = CylinderPosition.z - letterBackZPositionOffset;

            // The plane does not follow the given position; its stored PlanePosition is applied
            // again. All parts must exist.
            Plane.SetPosition(PlanePosition);
            Cylinder.SetPosition(CylinderPosition);
            Pyramid.SetPosition(PyramidPosition);
            LetterFront.SetPosition(LetterFrontPosition);
            LetterBack.SetPosition(LetterBackPosition);
        }

        /// <summary>
        /// Creates a rectangle with letf upper corner as its base's first vertex
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private List<vec2> CreateRectangleForPlane(float width, float height)
        {
            // Counter-clockwise with x to the right and y up, starting at (width, height).
            return new List<vec2>() { new vec2(width, height), new vec2(0, height), new vec2(0, 0), new vec2(width, 0) };
        }

    }
}
