using GlmSharp;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.SceneGraph;
using System.Collections.Generic;

namespace Framework3D.VirtualDatabase
{
    /// <summary>
    /// The concept of the indicator:
    /// A cylinder is the transform focus handle and a pyramid is the scale focus handle.
    /// letterFront and letterBack are placed next to the cylinder.
    /// </summary>
    class Indicator
    {
        protected Cylinder Cylinder = null;
        protected Pyramid Pyramid = null;
        protected Label LetterFront = null;
        protected Label LetterBack = null;

        protected vec3 CylinderPosition = new vec3(0, 0, 0);
        protected vec3 PyramidPosition = new vec3(0, 0, 0);
        protected vec3 LetterFrontPosition = new vec3(0, 0, 0);
        protected vec3 LetterBackPosition = new vec3(0, 0, 0);
        protected float CylinderRadius = 0;
        protected float PyramidHeight = 0;

        /// <summary>
        /// Set only by CreateCylinder. The subclasses' SetPositionOnPlane derive the pyramid and
        /// letter offsets from it, so create the cylinder before positioning.
        /// </summary>
        protected float CylinderLength { get; private set; } = 0;

        public Plane3 SlidingPlane { get; set; }

        /// <summary>
        /// True while any of the four parts is missing, either because it was never created or
        /// because Clear removed it.
        /// </summary>
        public bool IsNull()
        {
            if (Cylinder == null || Pyramid == null || LetterFront == null || LetterBack == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Show or Hide Cylinder and Pyramid of indicator
        /// </summary>
        /// <param name="show"></param>
        public void ShowIndicator(bool show)
        {
            // There is no null check here: every part must exist, or a NullReferenceException is
            // thrown.
            Cylinder.Visible = show;
            Pyramid.Visible = show;
            LetterFront.Visible = show;
            LetterBack.Visible = show;
        }

        /// <summary>
        /// Set material of Cylinder and Pyramid
        /// </summary>
        /// <param name="material"></param>
        public void SetMaterial(Material material)
        {
            // Labels are not affected, and nothing changes unless both the cylinder and the
            // pyramid exist.
            if (Cylinder != null && Pyramid != null)
            {
                Cylinder.SetMaterial(material);
                Pyramid.SetMaterial(material);
            }
        }

        /// <summary>
        /// Add Cylinder, Pyramid and Labels to Scene.
        /// </summary>
        /// <param name="Scene"></param>
        public void AddToSceneChildren(FrameworkScene Scene)
        {
            // All or nothing: a partly built indicator adds none of its parts.
            if (Scene != null && !IsNull())
            {
                Scene.Root.Children.Add(Cylinder);
                Scene.Root.Children.Add(Pyramid);
                Scene.Root.Children.Add(LetterFront);
                Scene.Root.Children.Add(LetterBack);
            }
        }

        /// <summary>
        /// Invalidate on Scene 
        /// </summary>
        /// <param name="Scene"></param>
        public void InvalidateOnScene(FrameworkScene Scene)
        {
            if (Scene != null && !IsNull())
            {
                Scene.Invalidate(Cylinder);
                Scene.Invalidate(Pyramid);
                Scene.Invalidate(LetterFront);
                Scene.Invalidate(LetterBack);
            }
        }

        /// <summary>
        /// Set material of Cylinder and Pyramid.
        /// </summary>
        /// <param name="material"></param>
        public void SetCylinderAndPyramidMaterial(Material material)
        {
            // Labels keep the color given through LetterFrontColor and LetterBackColor.
            if (Cylinder != null && Pyramid != null)
            {
                Cylinder.SetMaterial(material);
                Pyramid.SetMaterial(material);
            }
        }

        /// <summary>
        /// Activate : Cylinder and Pyramid will be picked. Deactivate: Cylinder and Pyramid will not be picked
        /// </summary>
        /// <param name="isPickable"></param>
        public void Pickable(bool isPickable)
        {
            // Labels are left as they are, and IsIndicatorPicked also considers only these two
            // parts.
            if (Cylinder != null && Pyramid != null)
            {
                Cylinder.Pickable = isPickable;
                Pyramid.Pickable = isPickable;
            }
        }

        /// <summary>
        /// Remove Cylinder, Pyramid and Labels from Scene.
        /// </summary>
        public void Clear(FrameworkScene Scene)
        {
            // Each part is handled on its own, so a partly built indicator is cleared too. The
            // fields end up null, so a second call does nothing. With a null Scene nothing is
            // removed and all references are kept.
            if (Scene != null)
            {
                if (Cylinder != null)
                {
                    Cylinder.Postrender();
                    Scene.Root.Children.Remove(Cylinder);
                    Cylinder = null;
                }
                if (Pyramid != null)
                {
                    Pyramid.Postrender();
                    Scene.Root.Children.Remove(Pyramid);
                    Pyramid = null;
                }
                if (LetterFront != null)
                {
                    LetterFront.Postrender(); 
                    Scene.Root.Children.Remove(LetterFront);
                    LetterFront = null;
                }
                if (LetterBack != null)
                {
                    LetterBack.Postrender();
                    Scene.Root.Children.Remove(LetterBack);
                    LetterBack = null;
                }
            }
        }

        /// <summary>
        /// Indicator is considered picked if either its Cylinder or Pyramid is picked
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public bool IsIndicatorPicked(GraphElement element)
        {
            // Compares references. Once the parts are null, a null element also returns true.
            if (element == Cylinder || element == Pyramid)
            {
                return true;
            }
            return false;
        }

        public void CreateCylinder(float cylinderRadius, float cylinderLength, int resolution)
        {
            // Kept for letter scaling in SetPositionOnPlane and for the line height in
            // VerticalIndicator.SetPositionZ.
            CylinderRadius = cylinderRadius;
            CylinderLength = cylinderLength;
            Cylinder = new Cylinder(CylinderRadius, CylinderLength, resolution);
        }

        public void CreatePyramid(List<vec2> profileBase, float height)
        {
            PyramidHeight = height;
            Pyramid = new Pyramid(profileBase, PyramidHeight);
        }

        public void CreateLetterFront(string letter)
        {
            LetterFront = new Label(letter);
        }
        
        public void CreateLetterBack(string letter)
        {
            LetterBack = new Label(letter);
        }
        
        public void FitLetterFrontToCylinder(float cylinderRadius)
        {
            if (LetterFront != null)
            {
                // Composes onto the current transform, so each call scales again. A later
                // LetterFrontTransform replaces the transform and drops this scale.
                LetterFront.Transform *= mat4.Scale(CalculateScaleOfLetter(LetterFront, cylinderRadius));
            }
        }

        public void FitLetterBackToCylinder(float cylinderRadius)
        {
            if (LetterBack != null)
            {
                LetterBack.Transform *= mat4.Scale(CalculateScaleOfLetter(LetterBack, cylinderRadius));
            }
        }

        /// <summary>
        /// Set Color of the letter which is on Cylinder so it could be seen by user.
        /// </summary>
        public void LetterFrontColor(vec3 color)
        {
            // Throws if the label has not been created.
            LetterFront.RecursiveColor(color);
        }

        /// <summary>
        /// Set Color of the letter which is on Pyramid so it could be seen by user.
        /// </summary>
        public void LetterBackColor(vec3 color)
        {
            LetterBack.RecursiveColor(color);
        }

        /// <summary>
        /// Apply transformation(translation, scaling, rotation) to the cylinder.
        /// </summary>
        /// <param name="transform"></param>
        public void CylinderTransform(mat4 transform)
        {
            // Replaces the transform rather than composing with it.
            Cylinder.Transform = transform;
        }

        /// <summary>
        /// Apply transformation(translation, scaling, rotation) to the pyramid.
        /// </summary>
        /// <param name="transform"></param>
        public void PyramidTransform(mat4 transform)
        {
            Pyramid.Transform = transform;
        }

        /// <summary>
        /// Apply transformation(translation, scaling, rotation) to the letterFront.
        /// </summary>
        /// <param name="transform"></param>
        public void LetterFrontTransform(mat4 transform)
        {
            LetterFront.Transform = transform;
        }

        /// <summary>
        /// Apply transformation(translation, scaling, rotation) to the letterBack.
        /// </summary>
        /// <param name="transform"></param>
        public void LetterBackTransform(mat4 transform)
        {
            LetterBack.Transform = transform;
        }

        /// <summary>
        /// Get the actual position of indicator
        /// </summary>
        /// <returns>Actual Position of indicator(Cylinder)</returns>
        public vec3 Position()
        {
            // x and y come from SetPositionOnPlane, and z comes from SetPositionZ.
            return CylinderPosition;
        }

        /// <summary>
        /// Set Z position of Indicator. If you set this position, the position of pyramid will automatically change.
        /// </summary>
        /// <param name="z"></param>
        public void SetPositionZ(float z)
        {
            // Only z is set here. Letter heights are derived from CylinderPosition.z inside
            // SetPositionOnPlane, so call this first.
            CylinderPosition.z = z;
            PyramidPosition.z = z;
        }

        /// <summary>
        /// As font file make the letters as big as they can be in its height, the biggest height among x and y is found.
        /// </summary>
        /// <param name="letter"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        protected float CalculateScaleOfLetter(Label letter, float radius)
        {
            //fontSizeRatio is the ratio between typed text size and displayed text size
            float fontSizeRatio = 1.3f * radius;

            // The scale makes the larger side of the letter's bounding rectangle 1.3 times the
            // radius. Example: radius 2 gives 2.6, and a 10 by 20 rectangle gives 2.6 / 20 = 0.13.
            float tempSize;
            if (letter.BoundingRect.x > letter.BoundingRect.y)
            {
                tempSize = letter.BoundingRect.x;
            }
            else
            {
                tempSize = letter.BoundingRect.y;
            }
            // A zero-sized bounding rectangle yields an infinite or NaN scale, because float
            // division does not throw.
            return fontSizeRatio / tempSize;
        }
    }
}
