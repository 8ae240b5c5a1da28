/*
 * Extends the base indicator with one extra cylinder, the line, which is created, added to and
 * removed from the scene, invalidated and positioned alongside the base cylinder, pyramid and two
 * labels. Each hiding method handles the line and then calls the base version. Because these
 * members use new rather than override, a call made through an Indicator reference runs only the
 * base version and leaves the line untouched. Positioning takes two steps: SetPositionZ sets the
 * heights, then SetPositionOnPlane sets x and y and derives the label heights from the stored
 * cylinder height.
 */
using System.Collections.Generic;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Framework3D.VirtualDatabase;

namespace Framework3D.VirtualDatabase
{
    /// <summary>
    /// Vertical Indicator of point and beam
    /// </summary>
    class VerticalIndicator : Indicator
    {
        private Cylinder Line = null;
        private vec3 LinePosition = new vec3(0, 0, 0);

        public float LineLength { get; private set; } = 0;
        public float LineRadius { get; private set; } = 0;


        /// <summary>
        /// True when the line or any of the four base parts has not been created or has been
        /// cleared.
        /// </summary>
        new public bool IsNull()
        {
            if (Line == null || base.IsNull())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Line is always hidden; Cylinder, Pyramid and labels are shown or hidden.
        /// </summary>
        /// <param name="show"></param>
        new public void ShowIndicator(bool show)
        {
            // Requires CreateLine to have run; the line is hidden whatever show is, while the base
            // parts follow show.
            Line.Visible = false;
            base.ShowIndicator(show);
        }

        /// <summary>
        /// Activate or Deactivate the indicator by its line and materal.
        /// Activate: line visible
        /// Deactivate: line not visible
        /// </summary>
        /// <param name="isActive">active=true</param>
        /// <param name="material"></param>
        public void ActivateDeactivate(bool isActive, Material material)
        {
            if (Line != null)
            {
                Line.Visible = isActive;
            }
            // The material reaches the cylinder and pyramid only, and only when both exist;
            // SetLineMaterial is the way to change the line.
            SetMaterial(material);
        }

        /// <summary>
        /// Line, Cylinder, Pyramid and labels are added to Scene
        /// </summary>
        /// <param name="Scene"></param>
        new public void AddToSceneChildren(FrameworkScene Scene)
        {
            if (Scene != null)
            {
                if (Line != null)
                {
                    Scene.Root.Children.Add(Line);
                }
                // The base adds its four parts only when all of them exist, so the line can end up
                // in the scene on its own.
                base.AddToSceneChildren(Scene);
            }
        }

        /// <summary>
        /// Invalidate on scene (Line)
        /// </summary>
        /// <param name="Scene"></param>
        new public void InvalidateOnScene(FrameworkScene Scene)
        {
            if (Scene != null)
            {
                if (Line != null)
                {
                    Scene.Invalidate(Line);
                }
                base.InvalidateOnScene(Scene);
            }
        }

        /// <summary>
        /// Line is set to material given as argument
        /// </summary>
        /// <param name="matterial"></param>
        public void SetLineMaterial(Material matterial)
        {
            if (Line != null)
            {
                Line.SetMaterial(matterial);
            }
        }

        new public void Clear(FrameworkScene Scene)
        {
            // The line is postrendered before it is detached, and nothing is removed when Scene is
            // null.
            if (Scene != null && Line != null)
            {
                Line.Postrender();
                Scene.Root.Children.Remove(Line);
                Line = null;
            }
            base.Clear(Scene);
        }

        public void CreateLine(float radius, float length, int resolution)
        {
            LineRadius = radius;
            LineLength = length;
            Line = new Cylinder(LineRadius, LineLength, resolution);
        }

        /// <summary>
        /// Needs every part created. The line and the pyramid get the same offset, half the
        /// cylinder length along the normal's x and y. The front label sits 0.5 beyond the full
        /// cylinder length and the back label sits 0.5 behind the position. For example,
        /// CylinderLength 2, normal (1,0,0) and position x 5 give line and pyramid x 6, front label
        /// x 7.5 and back label x 4.5. The line's z is not changed here.
        /// </summary>
        public void SetPositionOnPlane(vec3 position, vec3 planeNormalVector)
        {
            float linePositionXOffset = CylinderLength/2 * planeNormalVector.x;
            float linePositionYOffset = CylinderLength/2 * planeNormalVector.y;

            float cylinderXPositionOffset = CylinderLength / 2 * planeNormalVector.x;
            float cylinderYPositionOffset = CylinderLength / 2 * planeNormalVector.y;

            float pyramidXPositionOffset = (CylinderLength + 0.5f) * planeNormalVector.x;
            float pyramidYPositionOffset = (CylinderLength + 0.5f) * planeNormalVector.y;

            // Half the label's scaled height, where the scale is 1.3 times the radius divided by
            // the larger bounding side; the label is lowered by this amount from the cylinder
            // height.
            float letterFrontZPositionOffset = LetterFront.BoundingRect.y * CalculateScaleOfLetter(LetterFront, CylinderRadius) / 2f;

            float letterBackXPositionOffset = 0.5f * planeNormalVector.x;
            float letterBackYPositionOffset = 0.5f * planeNormalVector.y;

            float letterBackZPositionOffset = LetterBack.BoundingRect.y * CalculateScaleOfLetter(LetterBack, CylinderRadius) / 2f;

            LinePosition.x = position.x + linePositionXOffset;
            LinePosition.y = position.y + linePositionYOffset;

            CylinderPosition.x = position.x;
            CylinderPosition.y = position.y;

            PyramidPosition.x = position.x + cylinderXPositionOffset;
            PyramidPosition.y = position.y + cylinderYPositionOffset;

            LetterFrontPosition.x = position.x + pyramidXPositionOffset;
            LetterFrontPosition.y = position.y + pyramidYPositionOffset;
            LetterFrontPosition.z = CylinderPosition.z - letterFrontZPositionOffset;

            LetterBackPosition.x = position.x - letterBackXPositionOffset;
            LetterBackPosition.y = position.y - letterBackYPositionOffset;
            LetterBackPosition.z = CylinderPosition.z - letterBackZPositionOffset;

            Line.SetPosition(LinePosition);
            Cylinder.SetPosition(CylinderPosition);
            Pyramid.SetPosition(PyramidPosition);
            LetterFront.SetPosition(LetterFrontPosition);
            LetterBack.SetPosition(LetterBackPosition);
        }

        /// <summary>
        /// Initial Z position of the line, placed above the cylinder by its radius.
        /// </summary>
        /// <param name="z"></param>
        new public void SetPositionZ(float z)
        {
            // Reads CylinderRadius, so call this after CreateCylinder; for example, z 10 with
            // radius 0.5 puts the line at 10.5. Call it before SetPositionOnPlane, which reads the
            // cylinder height to place the labels.
            LinePosition.z = z + CylinderRadius;
            base.SetPositionZ(z);
        }
    }
}
