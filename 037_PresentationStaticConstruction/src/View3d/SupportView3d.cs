/*
 * Builds the scene node for one structural support. The node keeps its id, row id, highlight flag,
 * shared materials and a fixed rotation, and places itself by rebuilding its transform from a
 * position and that rotation. Nested cylinder and pyramid types let subclasses point each mesh's
 * mWireframeRef back at the support that owns it. Every instance shares one lazily built circular
 * profile.
 */
using Kernel.dotnet.SceneGraph;
using GlmSharp;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.View3d
{
    public class SupportView3d : StaticGraphElement
    {
        /// <summary>
        /// Shared cache for BaseCircuit, null until the first read and then reused by every
        /// support.
        /// </summary>
        private static List<vec2> _baseCircuit = null;
        private vec3 _rotation;

        protected class SupportCylinder : Cylinder
        {
            public SupportCylinder(float radius, float length, int resolution) : base(radius, length, resolution) { }

            /// <summary>
            /// Writes the inherited mWireframeRef so the mesh refers back to its owning support
            /// object.
            /// </summary>
            public void SetWireframeRef(object obj)
            {
                mWireframeRef = obj;
            }
        }

        protected class SupportPyramid : Pyramid
        {
            public SupportPyramid(List<vec2> profileBase, float height) : base(profileBase, height) { }

            public void SetWireframeRef(object obj)
            {
                mWireframeRef = obj;
            }
        }

        protected StaticMaterialContext _materials { get; private set; }
        protected static List<vec2> BaseCircuit
        {
            get
            {
                if (_baseCircuit == null)
                {
                    // Built on first access only and then shared, so every pyramid built from it
                    // gets the same base outline.
                    _baseCircuit = StructureHelper.CreateCirclePrismBase(18, 60);
                }
                return _baseCircuit;
            }
        }
        public int ID { get; private set; }
        public int RowId { get; private set; }
        public bool Highlighted { get; private set; }
        /// <summary>
        /// Highlighted starts false, which HighlightSupportsById relies on to avoid redundant
        /// material swaps.
        /// </summary>
        public SupportView3d(int id, int rowId, vec3 rotation, StaticMaterialContext materials)
        {
            ID = id;
            RowId = rowId;
            _rotation = rotation;
            _materials = materials;
            Highlighted = false;
        }
        public virtual void HighlightOn()
        {
            Highlighted = true;
        }
        public virtual void HighlightOff()
        {
            Highlighted = false;
        }
        public void SetSupportPosition(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 position)
        {
            SetSupportPosition(SConv.Vect(position));
        }
        public void SetSupportPosition(vec3 position)
        {
            // Replaces the whole transform instead of composing onto it. With GlmSharp's
            // column-vector order, vertices are rotated about Z, then Y, then X, and translated
            // last, so the rotation happens around the support's own origin.
            this.Transform = mat4.Translate(position) * mat4.RotateX(_rotation.x) * mat4.RotateY(_rotation.y) * mat4.RotateZ(_rotation.z);
        }
    }
}
