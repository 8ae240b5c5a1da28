/*
 * Draws a point load that sits on a beam edge as up to three arrows, one for each non-zero force
 * component. Each arrow is a cylinder shaft with a pyramid tip, and its signed length is the force
 * times a size factor. When all three forces are zero, a single sphere is drawn instead. Every
 * force change goes through CalculateArrows, which rebuilds all child meshes from scratch and
 * reapplies the cached position and, if selected, the selected look. UpdateEdge places the load at
 * a distance along an edge and remembers that edge, while SetFrameworkEdgeGroup supplies the group
 * in which that edge's mesh is found and made transparent during selection or highlight.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Kernel.dotnet.SceneGraph;
using GlmSharp;
using Kernel.dotnet.Wireframe;

namespace Presentation.StaticConstruction.View3d
{
    public class PointsLoadView3d : StaticGraphElement, IStaticLoadSynchronizableSize
    {
        public delegate void ValueEdited(PointsLoadView3d p);
        /// <summary>
        /// Raised by the FX, FY and FZ setters after the new value is stored in StaticPointLoad but
        /// before the arrows are rebuilt, so handlers read the new force while the old meshes are
        /// still attached.
        /// </summary>
        public event ValueEdited ForceEdited;

        /// <summary>
        /// Starting length of each arrow after Initialize; it only matters until a non-zero force
        /// sets the lengths, because arrows for zero forces are never attached.
        /// </summary>
        private static readonly double _defaultArrowSize = 200;
        /// <summary>
        /// Scene units of arrow length per unit of force until SetSizeFactor replaces it; with this
        /// default, FX = 5 gives an X arrow 100 long.
        /// </summary>
        private static readonly double _defaultSizeFactor = 20;

        /// <summary>
        /// Absolute distance from the edge's start vertex along the edge, set by UpdateEdge and
        /// copied into StaticPointLoad.Distance.
        /// </summary>
        public double Distance { get; private set; }
        /// <summary>
        /// Integer parsed out of the edge's CustomId by UpdateEdge and also written to
        /// StaticPointLoad.EdgeId.
        /// </summary>
        public int BeamId { get; private set; }

        public StaticPointLoad StaticPointLoad { get; private set; }
        public PointsLoadView3dMeasurement Measurement { get; private set; }

        private StaticMaterialContext _materialContext;

        /// <summary>
        /// Holds the X shaft and tip, and also the sphere when FX, FY and FZ are all zero.
        /// </summary>
        private StaticGraphElement _arrowX;
        /// <summary>
        /// Arrow lengths are signed: the sign picks which way the tip points, and the shaft meshes
        /// use the absolute value.
        /// </summary>
        private double _lengthArrowX;

        private StaticGraphElement _arrowY;
        private double _lengthArrowY;

        private StaticGraphElement _arrowZ;
        private double _lengthArrowZ;

        /// <summary>
        /// Wider copies of the attached arrows in the selected transparent materials, kept hidden
        /// unless the load is selected.
        /// </summary>
        private StaticGraphElement _transparentGroup = null;

        /// <summary>
        /// Sphere created again on every rebuild, attached only when all three forces are zero.
        /// </summary>
        private Mesh _emptyPointLoad;

        private double _sizeFactor;

        /// <summary>
        /// Group searched by SetEdgeTransparent for the mesh of _edge; while it is null, selection
        /// and highlight leave edges unchanged.
        /// </summary>
        private GraphElement _allEdgesGroup;

        /// <summary>
        /// Wraps an existing load; the view's ID is taken from it.
        /// </summary>
        public PointsLoadView3d(StaticMaterialContext materialContext, StaticPointLoad staticPointLoad)
        {
            _materialContext = materialContext;
            Initialize(staticPointLoad);
        }

        /// <summary>
        /// Creates a fresh load with the given id, 0 by default.
        /// </summary>
        public PointsLoadView3d(StaticMaterialContext materialContext, int id = 0)
        {
            _materialContext = materialContext;
            Initialize(new StaticPointLoad(id));
        }

        /// <summary>
        /// Both constructors and ResetValues come here; it resets arrows, lengths and selection,
        /// then replaces the Measurement child.
        /// </summary>
        private void Initialize(StaticPointLoad staticPointLoad)
        {
            StaticPointLoad = staticPointLoad;
            // Goes through the ID setter, which writes the same value back into the load.
            ID = StaticPointLoad.ID;

            // The load sits at the origin until UpdateEdge places it.
            _position = vec3.Zero;
            // A reset also drops any factor given earlier through SetSizeFactor.
            _sizeFactor = _defaultSizeFactor;

            // Old groups are detached and nulled here; CreateNewArrows, reached through
            // CalculateArrows below, builds fresh ones.
            if (_arrowX != null)
                Remove(_arrowX);
            if (_arrowY != null)
                Remove(_arrowY);
            if (_arrowZ != null)
                Remove(_arrowZ);
            if (_transparentGroup != null)
                Remove(_transparentGroup);
            _arrowX = null;
            _arrowY = null;
            _arrowZ = null;
            _transparentGroup = null;

            _lengthArrowX = _defaultArrowSize;
            _lengthArrowY = _defaultArrowSize;
            _lengthArrowZ = _defaultArrowSize;
            // Reads FX, FY and FZ from the load just assigned, so StaticPointLoad must be set
            // before this call.
            // Cleared before the arrows are built, so a reset never redraws them as selected.
            if (_selected) SetEdgeTransparent(false);
            _selected = false;
            CalculateArrows(FX, FY, FZ);

            // The measurement keeps a reference to this view, so it is replaced rather than
            // reused; the new one starts with an empty drawing.
            if (Measurement != null)
                Remove(Measurement);
            Measurement = new PointsLoadView3dMeasurement(this);
            Add(Measurement);
        }

		/// <summary>
		/// Swaps in a new load with ID -1, so forces, moments and the load's edge data start over;
		/// _edge, BeamId and Distance on this view keep their values.
		/// </summary>
		public void ResetValues()
		{
            Initialize(new StaticPointLoad(-1));
        }

        /// <summary>
        /// Must be called before selection or highlight can switch the load's edge to the
        /// transparent material.
        /// </summary>
        public void SetFrameworkEdgeGroup(GraphElement group)
        {
            _allEdgesGroup = group;
        }

        /// <summary>
        /// Each axis gets a normal shaft of radius 10 with a tip of height 60, plus a selected copy
        /// of radius 20 with a tip of height 80; a negative length turns the tip around and offsets
        /// the shaft by that length.
        /// </summary>
        private void CreateNewArrows()
        {
            // Profiles for the normal and the larger selected tip, shared by all three axes.
            List<vec2> smallCirclePrismBase = StructureHelper.CreateCirclePrismBase(12, 20);
            List<vec2> bigCirclePrismBase = StructureHelper.CreateCirclePrismBase(12, 40);
            float smallPyramidHeight = 60;
            float bigPyramidHeight = 80;

            // Detaching the previous groups keeps repeated rebuilds from stacking meshes in the
            // scene.
            if (_arrowX != null)
                Remove(_arrowX);
            if (_arrowY != null)
                Remove(_arrowY);
            if (_arrowZ != null)
                Remove(_arrowZ);
            if (_transparentGroup != null)
                Remove(_transparentGroup);

            _arrowX = new StaticGraphElement();
            _arrowY = new StaticGraphElement();
            _arrowZ = new StaticGraphElement();
            _transparentGroup = new StaticGraphElement();
            // Hidden until SetSelected(true), which the check near the end of this method applies
            // again after every rebuild.
            _transparentGroup.Visible = false;

            /// Arrow X
            PointsLoadCylinder cylinderX = new PointsLoadCylinder(10, (float)Math.Abs(_lengthArrowX), 10);
            cylinderX.SetMaterial(_materialContext.PointLoadX);
            cylinderX.SetWireframeRef(this);
            // RotateY(π/2) turns the shaft's local z axis, the axis its later translation uses,
            // onto scene x, where the tip is placed.
            cylinderX.Transform *= mat4.RotateY((float)Math.PI / 2.0f);

            PointsLoadCylinder cylinderSelectedX = new PointsLoadCylinder(20, (float)Math.Abs(_lengthArrowX), 10);
            cylinderSelectedX.SetMaterial(_materialContext.PointLoadSelectedTranspX);
            // mat4 is a struct, so this copies the transform before the sign-dependent offset,
            // which is then applied to both shafts so they stay aligned.
            cylinderSelectedX.Transform = cylinderX.Transform;

            PointsLoadPyramid pyrX = new PointsLoadPyramid(smallCirclePrismBase, smallPyramidHeight);
            pyrX.SetMaterial(_materialContext.PointLoadX);
            pyrX.SetWireframeRef(this);
            pyrX.SetPosition(new vec3((float)_lengthArrowX, 0, 0));

            PointsLoadPyramid pyrSelectedX = new PointsLoadPyramid(bigCirclePrismBase, bigPyramidHeight);
            pyrSelectedX.SetMaterial(_materialContext.PointLoadSelectedTranspX);
            pyrSelectedX.SetPosition(new vec3((float)(_lengthArrowX - 0.1), 0, 0));
            
            // Example: FX = -5 with factor 20 gives -100, so the tip at x = -100 is turned to face
            // -x and both shafts are moved by -100 along their local z, which now runs along scene
            // x.
            if (_lengthArrowX > 0)
            {
                pyrX.Transform *= mat4.RotateY((float)Math.PI / 2.0f);
                pyrSelectedX.Transform *= mat4.RotateY((float)Math.PI / 2.0f);
            }
            else
            {
                pyrX.Transform *= mat4.RotateY(-(float)Math.PI / 2.0f);
                pyrSelectedX.Transform *= mat4.RotateY(-(float)Math.PI / 2.0f);
                cylinderX.Transform *= mat4.Translate(0, 0, (float)_lengthArrowX);
                cylinderSelectedX.Transform *= mat4.Translate(0, 0, (float)_lengthArrowX);
            }

            // Meshes are built for every axis, but only components with a non-zero force are
            // attached; the groups of zero components are still added to the scene, empty.
            if (FX != 0)
            {
                _arrowX.Add(cylinderX);
                _arrowX.Add(pyrX);

                _transparentGroup.Add(cylinderSelectedX);
                _transparentGroup.Add(pyrSelectedX);
            }

            /// Arrow Y
            PointsLoadCylinder cylinderY = new PointsLoadCylinder(10, (float)Math.Abs(_lengthArrowY), 10);
            cylinderY.SetMaterial(_materialContext.PointLoadY);
            cylinderY.SetWireframeRef(this);

            PointsLoadCylinder cylinderSelectedY = new PointsLoadCylinder(20, (float)Math.Abs(_lengthArrowY), 10);
            cylinderSelectedY.SetMaterial(_materialContext.PointLoadSelectedTranspY);
            cylinderSelectedY.Transform = cylinderY.Transform;

            PointsLoadPyramid pyrY = new PointsLoadPyramid(smallCirclePrismBase, smallPyramidHeight);
            pyrY.SetMaterial(_materialContext.PointLoadY);
            pyrY.SetWireframeRef(this);
            pyrY.SetPosition(new vec3(0, 0, (float)_lengthArrowY));

            PointsLoadPyramid pyrSelectedY = new PointsLoadPyramid(bigCirclePrismBase, bigPyramidHeight);
            pyrSelectedY.SetMaterial(_materialContext.PointLoadSelectedTranspY);
            pyrSelectedY.SetPosition(new vec3(0, 0, (float)(_lengthArrowY - 0.1)));

            // A negative Y length flips the tip by π about x and moves both shafts by the negative
            // length along z.
            if (_lengthArrowY < 0)
            {
                pyrY.Transform *= mat4.RotateX((float)Math.PI);
                pyrSelectedY.Transform *= mat4.RotateX((float)Math.PI);

                cylinderY.Transform *= mat4.Translate(0, 0, (float)_lengthArrowY);
                cylinderSelectedY.Transform *= mat4.Translate(0, 0, (float)_lengthArrowY);
            }

            if (FY != 0)
            {
                _arrowY.Add(cylinderY);
                _arrowY.Add(pyrY);

                _transparentGroup.Add(cylinderSelectedY);
                _transparentGroup.Add(pyrSelectedY);
            }

            /// Arrow Z
            PointsLoadCylinder cylinderZ = new PointsLoadCylinder(10, (float)Math.Abs(_lengthArrowZ), 10);
            cylinderZ.SetMaterial(_materialContext.PointLoadZ);
            // The Z force is drawn along the scene y axis, with its tip at (0, length, 0).
            cylinderZ.Transform *= mat4.RotateX((float)Math.PI / 2.0f);
            cylinderZ.SetWireframeRef(this);

            PointsLoadCylinder cylinderSelectedZ = new PointsLoadCylinder(20, (float)Math.Abs(_lengthArrowZ), 10);
            cylinderSelectedZ.SetMaterial(_materialContext.PointLoadSelectedTranspZ);
            cylinderSelectedZ.Transform = cylinderZ.Transform;

            PointsLoadPyramid pyrZ = new PointsLoadPyramid(smallCirclePrismBase, smallPyramidHeight);
            pyrZ.SetMaterial(_materialContext.PointLoadZ);
            pyrZ.SetWireframeRef(this);
            pyrZ.SetPosition(new vec3(0, (float)_lengthArrowZ, 0));

            PointsLoadPyramid pyrSelectedZ = new PointsLoadPyramid(bigCirclePrismBase, bigPyramidHeight);
            pyrSelectedZ.SetMaterial(_materialContext.PointLoadSelectedTranspZ);
            pyrSelectedZ.SetPosition(new vec3(0, (float)(_lengthArrowZ - 0.1), 0));
            // Unlike X and Y, the shaft offset belongs to the positive case: RotateX(π/2) maps the
            // shaft's local z onto scene -y, so translating by -length along local z moves it up
            // by length.
            if (_lengthArrowZ > 0)
            {
                pyrZ.Transform *= mat4.RotateX(-(float)Math.PI / 2.0f);
                pyrSelectedZ.Transform *= mat4.RotateX(-(float)Math.PI / 2.0f);

                cylinderZ.Transform *= mat4.Translate(0, 0, (float)-_lengthArrowZ);
                cylinderSelectedZ.Transform *= mat4.Translate(0, 0, (float)-_lengthArrowZ);
            }
            else
            {
                pyrZ.Transform *= mat4.RotateX((float)Math.PI / 2.0f);
                pyrSelectedZ.Transform *= mat4.RotateX((float)Math.PI / 2.0f);
            }

            if (FZ != 0)
            {
                _arrowZ.Add(cylinderZ);
                _arrowZ.Add(pyrZ);

                _transparentGroup.Add(cylinderSelectedZ);
                _transparentGroup.Add(pyrSelectedZ);
            }

            /// Empty Point Load
            PointsLoadSphere sphere = new PointsLoadSphere(50);
            sphere.SetMaterial(_materialContext.PointLoadEmpty);
            sphere.SetWireframeRef(this);
            _emptyPointLoad = sphere;
            // With every force zero, no arrow meshes were attached, and the sphere alone marks the
            // load.
            if (FX == 0 && FY == 0 && FZ == 0)
            {
                _arrowX.Add(_emptyPointLoad);
            }

            // Rebuilt meshes start with normal materials and a hidden transparent group, so the
            // selected look must be applied again; only selection is reapplied here.
            if (_selected)
            {
                SetSelected(true);
            }
            Add(_arrowX);
            Add(_arrowY);
            Add(_arrowZ);
            Add(_transparentGroup);
        }

        /// <summary>
        /// When all three forces are zero the previous lengths are kept, which has no visible
        /// effect because only the sphere is attached then.
        /// </summary>
        private void CalculateArrows(double Fx, double Fy, double Fz)
        {
            if (Fx != 0 || Fy != 0 || Fz != 0)
            {
                _lengthArrowX = Fx * _sizeFactor;
                _lengthArrowY = Fy * _sizeFactor;
                _lengthArrowZ = Fz * _sizeFactor;
            }
            CreateNewArrows();
            // Reapplies the cached position to this element after its children were rebuilt.
            SetPosition(_position);
        }

        #region Graph elements subclasses
        /// <summary>
        /// These mesh subclasses exist to set the protected mWireframeRef; every normal arrow mesh
        /// and the sphere point back at this view, while the selected copies get no reference.
        /// </summary>
        protected class PointsLoadCylinder : Cylinder
        {
            public PointsLoadCylinder(float radius, float length, int resolution)
                : base(radius, length, resolution)
            {
            }

            public void SetWireframeRef(Object obj)
            {
                mWireframeRef = obj;
            }
        }

        protected class PointsLoadPyramid : Pyramid
        {
            public PointsLoadPyramid(List<vec2> profileBase, float height)
                : base(profileBase, height)
            {

            }

            public void SetWireframeRef(Object obj)
            {
                mWireframeRef = obj;
            }
        }

        protected class PointsLoadSphere : Sphere
        {
            public PointsLoadSphere(float radius)
                : base(radius)
            {

            }

            public void SetWireframeRef(Object obj)
            {
                mWireframeRef = obj;
            }
        }
        #endregion

        /// <summary>
        /// Writes the forces straight into the load without raising ForceEdited or rebuilding, so
        /// Refresh must follow for the arrows to match.
        /// </summary>
        internal void SetForces(double fx, double fy, double fz)
        {
            StaticPointLoad.FX = fx;
            StaticPointLoad.FY = fy;
            StaticPointLoad.FZ = fz;
        }

		#region Raw settings
		/// <summary>
		/// Caches the position so CalculateArrows and the measurement can read it back.
		/// </summary>
		public override void SetPosition(vec3 newPosition)
        {
            _position = newPosition;
            base.SetPosition(newPosition);
        }
        #endregion
        #region public members
        private vec3 _position;
        public virtual vec3 Position { get { return _position; } }

        /// <summary>
        /// Edge ids are read as "edge" followed by an integer, for example "edge12" gives BeamId
        /// 12; anything else throws before any state changes.
        /// </summary>
        public void UpdateEdge(WireframeEdge edge, double distance)
        {
            int id;
            if (!int.TryParse(edge.CustomId.Id.Replace("edge", ""), out id))
                throw new Exception("PointsLoadView3d.UpdateEdge : Incorrect Edge");
            BeamId = id;
            StaticPointLoad.EdgeId = id;
            Distance = distance;
            StaticPointLoad.Distance = Distance;

            // distance is an absolute length from the start vertex, not a fraction of the edge.
            SetPosition(SConv.Vect(GetPointOnLine(edge.StartVertex.Coords, edge.EndVertex.Coords, distance)));
            // SetEdgeTransparent finds its mesh through _edge, so transparency is removed from the
            // old edge before _edge changes and put on the new edge afterwards.
            bool transp = _selected || _highlighted;
            if (transp) SetEdgeTransparent(false);
            _edge = edge;
            if (transp) SetEdgeTransparent(true);
        }

        /// <summary>
        /// Example: start (0,0,0), end (1000,0,0) and distance 250 give (250,0,0); the direction is
        /// normalised, so the result does not scale with edge length.
        /// </summary>
        private Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 GetPointOnLine(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 start, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 end, double distance)
        {
            var normal = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Normalize(end - start);
            return start + normal * distance;
        }

        private WireframeEdge _edge;
        public virtual WireframeEdge Edge { get { return _edge; } }

        private int _id;
        /// <summary>
        /// Assigning through this property keeps the view's ID and the load's ID equal.
        /// </summary>
        public virtual int ID { get { return _id; } set { _id = value; StaticPointLoad.ID = value; } }

        /// <summary>
        /// Each force setter stores the value, raises ForceEdited and rebuilds every arrow, so
        /// setting three components in a row rebuilds three times, whereas SetForces followed by
        /// Refresh rebuilds once.
        /// </summary>
        public virtual double FX
        {
            get { return StaticPointLoad.FX; }
            set
            {
                StaticPointLoad.FX = value;
                ForceEdited?.Invoke(this);
                CalculateArrows(FX, FY, FZ);
            }
        }
        public virtual double FY
        {
            get { return StaticPointLoad.FY; }
            set
            {
                StaticPointLoad.FY = value;
                ForceEdited?.Invoke(this);
                CalculateArrows(FX, FY, FZ);
            }
        }
        public virtual double FZ
        {
            get { return StaticPointLoad.FZ; }
            set
            {
                StaticPointLoad.FZ = value;
                ForceEdited?.Invoke(this);
                CalculateArrows(FX, FY, FZ);
            }
        }
        /// <summary>
        /// Moments are only stored on the load; nothing is drawn or rebuilt for them.
        /// </summary>
        public virtual double MX
        {
            get { return StaticPointLoad.MX; }
            set
            {
                StaticPointLoad.MX = value;
            }
        }
        public virtual double MY
        {
            get { return StaticPointLoad.MY; }
            set
            {
                StaticPointLoad.MY = value;
            }
        }
        public virtual double MZ
        {
            get { return StaticPointLoad.MZ; }
            set
            {
                StaticPointLoad.MZ = value;
            }
        }

        private bool _selected;
        /// <summary>
        /// Selecting first clears any highlight, so Selected and Highlighted are never both true;
        /// assigning the current value does nothing.
        /// </summary>
        public virtual bool Selected
        {
            get { return _selected; }
            set
            {
                if (value == _selected) return;
                if (value && _highlighted) Highlighted = false;
                _selected = value;
                SetSelected(_selected);
            }
        }

        private bool _highlighted;
        public virtual bool Highlighted
        {
            get { return _highlighted; }
            set
            {
                if (value == _highlighted) return;
                // A highlight request is ignored while selected, but clearing a highlight is still
                // allowed.
                if (value && _selected) return;
                _highlighted = value;
                SetHighlighted(_highlighted);
            }
        }

        /// <summary>
        /// Swaps the three arrow groups between highlight and normal materials; the transparent
        /// copies stay as they are.
        /// </summary>
        private void SetHighlighted(bool state)
        {
            if (state)
            {
                /// Color change to highlighted Mat
                _arrowX.SetMaterial(_materialContext.PointLoadHighlightX);
                _arrowY.SetMaterial(_materialContext.PointLoadHighlightY);
                _arrowZ.SetMaterial(_materialContext.PointLoadHighlightZ);
            }
            else
            {
                /// Color change to normal Mat
                _arrowX.SetMaterial(_materialContext.PointLoadX);
                _arrowY.SetMaterial(_materialContext.PointLoadY);
                _arrowZ.SetMaterial(_materialContext.PointLoadZ);
            }

            SetEdgeTransparent(state);
        }

        /// <summary>
        /// The selected state also shows the wider transparent copies, and both branches finish by
        /// switching the edge's material.
        /// </summary>
        private void SetSelected(bool state)
        {
            if (state)
            {
                /// Color change to selected Mat
                _arrowX.SetMaterial(_materialContext.PointLoadSelectedX);
                _arrowY.SetMaterial(_materialContext.PointLoadSelectedY);
                _arrowZ.SetMaterial(_materialContext.PointLoadSelectedZ);
                /// Transparent group
                _transparentGroup.Visible = true;
            }
            else
            {
                /// Color change to normal Mat
                _arrowX.SetMaterial(_materialContext.PointLoadX);
                _arrowY.SetMaterial(_materialContext.PointLoadY);
                _arrowZ.SetMaterial(_materialContext.PointLoadZ);
                /// Transparent group
                _transparentGroup.Visible = false;
            }

            SetEdgeTransparent(state);
        }

        /// <summary>
        /// Takes the first Edge child of _allEdgesGroup whose WireframeRef equals _edge and gives
        /// it the transparent or normal edge material; it returns without change when the group,
        /// the edge or a match is missing.
        /// </summary>
        private void SetEdgeTransparent(bool transp)
        {
            if (_allEdgesGroup == null || _edge == null) return;
            Edge edge = _allEdgesGroup.Children.FirstOrDefault(x => x.WireframeRef == _edge) as Edge;
            if (edge == null) return;

            if (transp)
                edge.SetMaterial(_materialContext.EdgeTransp);
            else
                edge.SetMaterial(_materialContext.Edge);
        }

        #endregion

        public int GetID()
        {
			return ID;
        }

        /// <summary>
        /// Largest absolute force component, for example (3, -8, 5) gives 8; moments are not
        /// considered.
        /// </summary>
        public double GetGreatestForce()
        {
            return Math.Max(Math.Max(Math.Abs(StaticPointLoad.FX), Math.Abs(StaticPointLoad.FY)), Math.Abs(StaticPointLoad.FZ));
        }

        /// <summary>
        /// Only stores the factor; Refresh must be called afterwards to redraw the arrows at the
        /// new scale.
        /// </summary>
        public void SetSizeFactor(double factor)
        {
            _sizeFactor = factor;
        }

        /// <summary>
        /// Rebuilds the arrows from the current forces, as needed after SetForces or SetSizeFactor.
        /// </summary>
        public void Refresh()
        {
            CalculateArrows(FX, FY, FZ);
        }
    }
}
