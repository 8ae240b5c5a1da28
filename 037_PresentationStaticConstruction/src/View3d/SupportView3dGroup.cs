/*
 * Builds and owns the support views for a model's support list. FromList maps each support's
 * display type to one of three private subclasses, stores each one by ID and adds it as a child
 * node. HighlightSupportsById highlights only the supports whose row id matches and turns off all
 * others, and Cleanup detaches and forgets them all. Each subclass builds its meshes at fixed
 * local offsets, then calls SetSupportPosition to rotate and place the whole support.
 */
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using System;
using System.Collections.Generic;
using vec3 = GlmSharp.vec3;

namespace Presentation.StaticConstruction.View3d
{
    public class SupportView3dGroup : StaticGraphElement
    {
        public virtual Dictionary<int, SupportView3d> Supports { get { return _supports; } }
        private Dictionary<int, SupportView3d> _supports = new Dictionary<int, SupportView3d>();

        public SupportView3dGroup() { }
        public void FromList(List<StaticSupport> supportList, StaticMaterialContext materials)
        {
            foreach (StaticSupport support in supportList)
            {
                // -1 marks supports that are not fixations; because highlighting requires RowId >
                // 0, these are never highlighted.
                int rowId = -1;
                if (support is StaticViewSupportFixation)
                {
                    rowId = (support as StaticViewSupportFixation).FixationRowId;
                }
                // Swaps y and z from the model node, so node (1, 2, 3) becomes view position (1,
                // 3, 2).
                vec3 position = new vec3((float)support.Node.x, (float)support.Node.z, (float)support.Node.y);
                SupportView3d sv3d;
                switch (support.Type)
                {
                    case StaticSupportDisplayType.PINNED:
                        sv3d = new SupportPinned(support.ID, position, SConv.Vect(support.Rotation), rowId, materials);
                        break;
                    case StaticSupportDisplayType.MOVABLE:
                        sv3d = new SupportMovable(support.ID, position, SConv.Vect(support.Rotation), rowId, materials);
                        break;
                    case StaticSupportDisplayType.FIXED:
                        sv3d = new SupportFixed(support.ID, position, SConv.Vect(support.Rotation), rowId, materials);
                        break;
                    default:
                        // Throws in the middle of the loop, so supports built earlier in this call
                        // stay in the dictionary and the graph.
                        throw new Exception("Support " + support.Type.ToString() + " not implemented");
                }
                // Dictionary.Add throws on a duplicate ID before the graph Add, so the duplicate
                // view is built but never attached.
                _supports.Add(sv3d.ID, sv3d);
                Add(sv3d);
            }
        }
        internal void Cleanup()
        {
            // Remove does not touch _supports, so iterating while removing is valid; the
            // dictionary is cleared only after the loop.
            foreach (KeyValuePair<int, SupportView3d> kvp in _supports)
            {
                Remove(kvp.Value);
            }
            _supports.Clear();
        }
        public void HighlightSupportsById(int id)
        {
            foreach (KeyValuePair<int, SupportView3d> kvp in _supports)
            {
                SupportView3d support = kvp.Value;
                // An id of 0 or less matches nothing, so such a call only switches every
                // highlighted support off.
                if (support.RowId > 0 && support.RowId == id)
                {
                    // The flag checks skip material swaps for supports that are already in the
                    // wanted state.
                    if (!support.Highlighted)
                    {
                        support.HighlightOn();
                    }
                }
                else if (support.Highlighted)
                {
                    support.HighlightOff();
                }
            }
        }

        private class SupportPinned : SupportView3d
        {
            private Mesh _body;
            public SupportPinned(int id, vec3 position, vec3 rotation, int rowId, StaticMaterialContext materials) : base(id, rowId, rotation, materials)
            {
                // The pyramid uses the shared circular profile and a height of 120, placed at
                // local z -140. The position and rotation are applied afterwards to this parent
                // node.
                SupportPyramid pyramid = new SupportPyramid(BaseCircuit, 120);
                pyramid.SetMaterial(_materials.SupportPinned);
                pyramid.SetPosition(new vec3(0, 0, -140));
                pyramid.SetWireframeRef(this);
                _body = pyramid;
                Add(_body);

                SetSupportPosition(position);
            }
            /// <summary>
            /// Swaps to the selected material and back to the type's own material, and leaves the
            /// flag to the base class.
            /// </summary>
            public override void HighlightOn()
            {
                _body.SetMaterial(_materials.SupportSelected);
                base.HighlightOn();
            }
            public override void HighlightOff()
            {
                _body.SetMaterial(_materials.SupportPinned);
                base.HighlightOff();
            }
        }

        private class SupportMovable : SupportView3d
        {
            private Mesh _top;
            private Mesh _center;
            private Mesh _bottom;
            public SupportMovable(int id, vec3 position, vec3 rotation, int rowId, StaticMaterialContext materials) : base(id, rowId, rotation, materials)
            {
                SupportPyramid top = new SupportPyramid(BaseCircuit, 90);
                top.SetMaterial(_materials.SupportMove);
                top.SetPosition(new vec3(0, 0, -110));
                top.SetWireframeRef(this);
                _top = top;
                Add(_top);

                // This thin ring keeps SupportEmpty at all times, because the highlight overrides
                // recolor only the top and bottom meshes.
                SupportCylinder center = new SupportCylinder(60, 10, 16);
                center.SetMaterial(_materials.SupportEmpty);
                center.SetPosition(new vec3(0, 0, -120));
                center.SetWireframeRef(this);

                _center = center;
                Add(_center);

                SupportCylinder bottom = new SupportCylinder(60, 20, 16);
                bottom.SetMaterial(_materials.SupportMove);
                bottom.SetPosition(new vec3(0, 0, -140));
                bottom.SetWireframeRef(this);
                _bottom = bottom;
                Add(_bottom);

                SetSupportPosition(position);
            }
            public override void HighlightOn()
            {
                _top.SetMaterial(_materials.SupportSelected);
                _bottom.SetMaterial(_materials.SupportSelected);
                base.HighlightOn();
            }
            public override void HighlightOff()
            {
                _top.SetMaterial(_materials.SupportMove);
                _bottom.SetMaterial(_materials.SupportMove);
                base.HighlightOff();
            }
        }

        private class SupportFixed : SupportView3d
        {
            private Mesh _body;
            public SupportFixed(int id, vec3 position, vec3 rotation, int rowId, StaticMaterialContext materials) : base(id, rowId, rotation, materials)
            {

                // A resolution of 4 gives a four-sided prism with radius 180 and length 100.
                SupportCylinder body = new SupportCylinder(180, 100, 4);
                body.SetPosition(new vec3(-50, 0, 0));
                // Multiplies the rotation onto the right of the existing transform, so it acts on
                // the cylinder's own vertices first: Z by a quarter of π, then Y by half of π.
                body.Transform *= GlmSharp.mat4.RotateY((float)Math.PI / 2.0F) * GlmSharp.mat4.RotateZ((float)Math.PI / 4.0F);
                body.SetMaterial(_materials.SupportFixed);
                body.SetWireframeRef(this);
                _body = body;
                Add(_body);

                SetSupportPosition(position);
            }
            public override void HighlightOn()
            {
                _body.SetMaterial(_materials.SupportSelected);
                base.HighlightOn();
            }
            public override void HighlightOff()
            {
                _body.SetMaterial(_materials.SupportFixed);
                base.HighlightOff();
            }
        }

    }
}
