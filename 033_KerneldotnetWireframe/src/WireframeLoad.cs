/*
 * Provides the shared base for loads attached to wireframe edges: the load kind, a display size
 * factor, a safety factor, serialization of those common fields, and scene-graph primitives
 * (cylinder, pyramid, sphere) that point back to their owning load so a picked primitive can
 * toggle that load's highlight. Create reads a version byte and a type byte, builds the matching
 * concrete load, fills the shared factors, lets the subclass read its own fields, and attaches the
 * edge last. Write emits the same header that Create consumes, so a subclass's Write has to call
 * the base first. Changing SizeFactor rebuilds the drawn geometry through the abstract
 * UpdateForce.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using System;
using System.Collections.Generic;
using GlmSharp;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
    public abstract class WireframeLoad
    {
        // types of load
        public enum LoadType
        {
            /// <summary>
            /// None has the value 0 and is also the default of an unset Type; Create throws for it.
            /// </summary>
            None,
            PointLoad,
            LineLoad,
            // The names that the other files of the framework editor and its Static3D calculation use.
            Point = PointLoad,
            Line = LineLoad
        }
        /// <summary>
        /// Starts at 1 so forces are drawn unscaled until a factor is assigned.
        /// </summary>
        private double _sizeFactor = 1;

        public LoadType Type { get; protected set; }

        public GraphElement SceneLoad { get; protected set; }
        public GraphElement SceneLoadHighlight { get; protected set; }

        public double SizeFactor
        {
            get { return _sizeFactor; }
            set
            {
                // Changes smaller than 1e-5 are ignored so that near-identical values do not
                // trigger a geometry rebuild.
                if (Math.Abs(_sizeFactor - value) < 1e-5)
                    return;

                _sizeFactor = value;
                UpdateForce();
            }
        }
        public double SafetyFactor { get; set; }
        public static readonly double MaxForceLength = 300;

        protected class WireframeLoadCylinder : Cylinder, IWireframeLoadSceneElement, ITelterelSelectable
        {
            private WireframeLoad _load;

            public WireframeLoadCylinder(float radius, float length, int resolution)
                : base(radius, length, (uint)resolution)
            { }

            /// <summary>
            /// Stores the referenced object in the inherited mWireframeRef and remembers the owning
            /// load, which SetSelected and GetLoadRef then rely on.
            /// </summary>
            public void SetWireframeRef(Object obj, WireframeLoad load)
            {
                mWireframeRef = obj;
                _load = load;
            }
            public WireframeLoad GetLoadRef()
            {
                return _load;
            }

            /// <summary>
            /// Forwards selection to the owning load; it does nothing until SetWireframeRef has
            /// supplied that load.
            /// </summary>
            public void SetSelected(bool selected)
            {
                _load?.SetSelected(selected);
            }
        }

        protected class WireframeLoadPyramid : Pyramid, IWireframeLoadSceneElement, ITelterelSelectable
        {
            private WireframeLoad _load;

            public WireframeLoadPyramid(List<vec2> profileBase, float height)
                : base(profileBase, height)
            { }

            public void SetWireframeRef(Object obj, WireframeLoad load)
            {
                mWireframeRef = obj;
                _load = load;
            }
            public WireframeLoad GetLoadRef()
            {
                return _load;
            }

            public void SetSelected(bool selected)
            {
                _load?.SetSelected(selected);
            }
        }

        protected class WireframeLoadSphere : Sphere, IWireframeLoadSceneElement, ITelterelSelectable
        {
            private WireframeLoad _load;

            public WireframeLoadSphere(float radius)
                : base(radius, 1)
            { }

            public void SetWireframeRef(Object obj, WireframeLoad load)
            {
                mWireframeRef = obj;
                _load = load;
            }
            public WireframeLoad GetLoadRef()
            {
                return _load;
            }

            public void SetSelected(bool selected)
            {
                _load?.SetSelected(selected);
            }
        }
        /// <summary>
        /// SafetyFactor starts at 1 here, and the size factor starts at 1 through its field
        /// initializer.
        /// </summary>
        protected WireframeLoad(LoadType type)
        {
            Type = type;
            SafetyFactor = 1;
        }

        /// <summary>
        /// SizeFactor is assigned through its setter, so a differing value calls UpdateForce, which
        /// a point load skips while it has no scene element.
        /// </summary>
        protected void CopyFrom(WireframeLoad src)
        {
            SizeFactor = src.SizeFactor;
            SafetyFactor = src.SafetyFactor;
        }
        public static WireframeLoad Create(BRANEREN_MemoryReader buffer, WireframeEdge edge)
        {
            // The version byte is read only to advance the buffer; its value is not checked.
            buffer.readByte("Version");

            WireframeLoad load;

            var type = buffer.readByte("Type");
            switch ((LoadType)type)
            {
                case LoadType.PointLoad:
                    load = new WireframePointLoad();
                    break;
                case LoadType.LineLoad:
                    load = new WireframeLineLoad();
                    break;
                default:
                    // None and any unknown type byte end the read with NotImplementedException.
                    throw new NotImplementedException();
            }

            // Assigns the field directly rather than the property, so no UpdateForce runs before
            // the subclass's own data is read.
            load._sizeFactor = buffer.readDouble("SizeFactor");
            load.SafetyFactor = buffer.readDouble("SafetyFactor");

            load.Read(buffer);

            // The edge is attached only after Read, so the Edge setter's registration and Update
            // see the loaded distance and forces.
            switch ((LoadType)type)
            {
                case LoadType.PointLoad:
                    (load as WireframePointLoad).Edge = edge;
                    break;
                case LoadType.LineLoad:
                    (load as WireframeLineLoad).Edge = edge;
                    break;
            }
            return load;
        }

        /// <summary>
        /// Shows or hides the highlight group; before any geometry has been built there is nothing
        /// to toggle.
        /// </summary>
        public void SetSelected(Boolean selected)
        {
            if (SceneLoadHighlight != null)
            {
                SceneLoadHighlight.Visible = selected;
            }
        }

        public virtual void Write(BRANEREN_MemoryWriter buffer)
        {
            // Version 1 header, followed by the type byte and both factors in the order Create
            // reads them.
            buffer.writeByte(1, "Version");
            buffer.writeByte((byte)Type, "Type");
            buffer.writeDouble(SizeFactor, "SizeFactor");
            buffer.writeDouble(SafetyFactor, "SafetyFactor");
        }
        public abstract GraphElement CreateSceneLoad();
        public abstract void Update();
        public abstract void UpdateForce();
        public abstract void Delete();

        public abstract double GetMaxForceValue();

        public abstract void Read(BRANEREN_MemoryReader buffer);

        /// <summary>
        /// Returns segments + 1 points on a circle around the origin; the last point is at angle
        /// 2π, so it closes the loop onto the first (up to float error). Example: segments 4,
        /// radius 1 gives about (1,0), (0,1), (-1,0), (0,-1), (1,0).
        /// </summary>
        protected static List<vec2> CreateCirclePrismBase(int segments, float radius)
        {
            List<vec2> pShape = new List<vec2>();

            var angle = (float)(2 * Math.PI);
            float currAngle = 0;
            var step = angle / (segments);

            for (int i = 0; i <= segments; i++)
            {
                var x = (float)(radius * Math.Cos(currAngle));
                var y = (float)(radius * Math.Sin(currAngle));

                pShape.Add(new vec2(x, y));

                currAngle += step;
            }

            return pShape;
        }
    }
}
