/*
 * Models a concentrated load on one wireframe edge, placed at a distance from the edge's start
 * vertex, with a force vector drawn as coloured arrows and a moment that is only stored and
 * serialized. The distance is kept as a fraction of the edge length, so Distance converts through
 * the current edge length and the load keeps its relative position if the edge is resized.
 * Attaching an edge registers the load in the edge's Loads list and invalidates the edge's graph
 * element. CreateSceneLoad has to run before UpdateForce can build anything, since UpdateForce
 * returns early while SceneLoad is null. Setting a force component or SizeFactor rebuilds the
 * arrows, while the moment setters trigger nothing.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    public class WireframePointLoad : WireframeLoad
    {
        /// <summary>
        /// Changed through the Edge property so the edges' Loads lists stay in step with it.
        /// </summary>
        WireframeEdge _edge;
        /// <summary>
        /// Fraction of the edge length, not an absolute length: 250 on a 1000-long edge is stored
        /// as 0.25.
        /// </summary>
        double _distance;
        Vect3 _force;
        Vect3 _moment;

        public WireframeEdge Edge
        {
            get { return _edge; }
            set
            {
                // Re-assigning the same edge returns early, which also prevents adding this load
                // to Loads twice.
                if (_edge == value)
                    return;

                // Detaches from the previous edge and invalidates its graph element so that edge
                // no longer draws this load.
                if (_edge != null)
                {
                    _edge.Loads.Remove(this);
                    _edge.InvalidateGraphElement();
                }

                _edge = value;

                // A null value, as Delete uses, only detaches; a new edge gets this load in its
                // Loads and is invalidated through Update.
                if (_edge != null)
                {
                    _edge.Loads.Add(this);
                    Update();
                }
            }
        }

        double EdgeLength
        {
            get
            {
                // Without an edge the length is taken as 1, so Distance then reads and writes the
                // raw fraction.
                if (Edge == null)
                    return 1;
                return (Edge.StartVertex.Coords - Edge.EndVertex.Coords).Length;
            }
        }
        /// <summary>
        /// Example: for an edge from (0,0,0) to (0,0,2000), setting 500 stores 0.25, and reading
        /// gives 0.25 * 2000 = 500 again.
        /// </summary>
        public double Distance
        {
            get { return _distance * EdgeLength; }
            set
            {
                double d = value / EdgeLength;

                // The comparison is on the fraction; a change below 1e-6 of the edge length is
                // dropped without calling Update.
                if (Math.Abs(_distance - d) < 1e-6)
                    return;

                _distance = d;
                Update();
            }
        }
        /// <summary>
        /// Each force setter ignores changes below 1e-6 and otherwise rebuilds the arrows through
        /// UpdateForce.
        /// </summary>
        public double ForceX
        {
            get { return _force.x; }
            set
            {
                if (Math.Abs(_force.x - value) < 1e-6)
                    return;

                _force.x = value;
                UpdateForce();
            }
        }
        public double ForceY
        {
            get { return _force.y; }
            set
            {
                if (Math.Abs(_force.y - value) < 1e-6)
                    return;

                _force.y = value;
                UpdateForce();
            }
        }
        public double ForceZ
        {
            get { return _force.z; }
            set
            {
                if (Math.Abs(_force.z - value) < 1e-6)
                    return;

                _force.z = value;
                UpdateForce();
            }
        }
        /// <summary>
        /// Moment setters only store the value; moments are not drawn, so no rebuild is needed.
        /// </summary>
        public double MomentX
        {
            get { return _moment.x; }
            set
            {
                _moment.x = value;
            }
        }
        public double MomentY
        {
            get { return _moment.y; }
            set
            {
                _moment.y = value;
            }
        }
        public double MomentZ
        {
            get { return _moment.z; }
            set
            {
                _moment.z = value;
            }
        }

        /// <summary>
        /// Used by Create, which fills the fields through Read and then assigns the edge.
        /// </summary>
        internal WireframePointLoad()
            : base(LoadType.PointLoad)
        {
        }

        /// <summary>
        /// The distance is converted to a fraction with this edge's length before attaching, and
        /// _edge is cleared first so the Edge setter sees a change and registers the load.
        /// </summary>
        public WireframePointLoad(WireframeEdge edge, double distance, Vect3 force, Vect3 moment)
            : base(LoadType.PointLoad)
        {
            _edge = null;
            _distance = distance / (edge.StartVertex.Coords - edge.EndVertex.Coords).Length;
            _force = force;
            _moment = moment;
            Edge = edge;
        }

        /// <summary>
        /// The copy takes the factors, distance fraction, force and moment but no edge, so it
        /// belongs to no edge's Loads until Edge is set.
        /// </summary>
        public WireframePointLoad(WireframePointLoad src)
            : base(LoadType.PointLoad)
        {
            _edge = null;
            CopyFrom(src);
        }

        /// <summary>
        /// Copies the base factors first, then this type's fields; the edge of this instance is
        /// left as it is.
        /// </summary>
        public void CopyFrom(WireframePointLoad src)
        {
            base.CopyFrom(src);
            _distance = src._distance;
            _force = src._force;
            _moment = src._moment;
        }

        /// <summary>
        /// Shared by all point loads and created on the first UpdateForce: red, green and blue for
        /// X, Y and Z, with paler variants for the highlight copies.
        /// </summary>
        static Material _matX = null, _matY = null, _matZ = null;
        static Material _hMatX = null, _hMatY = null, _hMatZ = null;
        /// <summary>
        /// The highlight head is taller (160 against 120) and wider (radius 80 against 60) than the
        /// normal head so it encloses it when shown.
        /// </summary>
        static readonly float _headHeight = 120;
        static readonly float _headHeightTransp = 160;
        static List<vec2> _headShapeNormal = null;
        static List<vec2> _headShapeTransp = null;

        /// <summary>
        /// Rebuilds all children of SceneLoad: per force component above the threshold a thin
        /// cylinder shaft with a pyramid head at the tip, plus a wider copy of both in a fresh
        /// SceneLoadHighlight group that ends up as the hidden last child.
        /// </summary>
        public override void UpdateForce()
        {
            if (SceneLoad == null)
                return;

            // Clearing also drops the previous highlight group, since it was a child of SceneLoad.
            SceneLoad.Children.Clear();

            SceneLoadHighlight = new GraphElement();

            if (_matX == null)
            {
                _matX = new Material { DiffuseColor = new vec3(1, 0, 0), Alpha = 1 };
                _matY = new Material { DiffuseColor = new vec3(0, 1, 0), Alpha = 1 };
                _matZ = new Material { DiffuseColor = new vec3(0, 0, 1), Alpha = 1 };
                _hMatX = new Material { DiffuseColor = new vec3(1, 0.666f, 0.666f), Alpha = 1 };
                _hMatY = new Material { DiffuseColor = new vec3(0.666f, 1, 0.666f), Alpha = 1 };
                _hMatZ = new Material { DiffuseColor = new vec3(0.666f, 0.666f, 1), Alpha = 1 };

                _headShapeNormal = CreateCirclePrismBase(segments: 24, radius: 60);
                _headShapeTransp = CreateCirclePrismBase(segments: 24, radius: 80);
            }

            // Scaled lengths in scene units: ForceX 2.5 with SizeFactor 100 gives a 250-long
            // shaft.
            float forceX = (float)(ForceX * SizeFactor), forceY = (float)(ForceY * SizeFactor), forceZ = (float)(ForceZ * SizeFactor);

            // Keeps the sign but forces a magnitude of at least 1 so a tiny component still has a
            // non-degenerate shaft: 0.3 becomes 1 and -0.2 becomes -1.
            forceX = (forceX >= 0) ? Math.Max(forceX, 1) : Math.Min(forceX, -1);
            forceY = (forceY >= 0) ? Math.Max(forceY, 1) : Math.Min(forceY, -1);
            forceZ = (forceZ >= 0) ? Math.Max(forceZ, 1) : Math.Min(forceZ, -1);

            // The test uses the unscaled component, so a zero component is skipped even though its
            // scaled value was raised to 1.
            if (Math.Abs(ForceX) > 1e-5)
            {
                var cylinder = new WireframeLoadCylinder(10, Math.Abs(forceX), 10);
                cylinder.SetMaterial(_matX);
                // The Z arrow uses the cylinder unrotated, so this quarter turn about Y lays the
                // shaft's own axis along +X.
                cylinder.Transform *= mat4.RotateY((float)Math.PI / 2);
                cylinder.SetWireframeRef(Edge, this);

                // Highlight geometry
                var cylinderHighlight = new WireframeLoadCylinder(20, Math.Abs(forceX), 10);
                cylinderHighlight.SetMaterial(_hMatX);
                // Taken before the sign-specific changes below, which are then applied to both so
                // shaft and highlight stay aligned.
                cylinderHighlight.Transform = cylinder.Transform;

                var pyramid = new WireframeLoadPyramid(_headShapeNormal, _headHeight);
                pyramid.SetMaterial(_matX);
                pyramid.SetPosition(new vec3(forceX, 0, 0));
                pyramid.SetWireframeRef(Edge, this);

                // Highlight geometry
                var pyramidHighlight = new WireframeLoadPyramid(_headShapeTransp, _headHeightTransp);
                pyramidHighlight.SetMaterial(_hMatX);
                // The highlight head sits slightly behind the normal head along the same axis.
                pyramidHighlight.SetPosition(new vec3(forceX - 0.1f, 0, 0));

                // A positive force turns the head toward +X; a negative one turns it toward -X and
                // shifts the shaft by forceX along its axis, so forceX = -300 gives a shaft from
                // -300 to 0 with the head at -300.
                if (forceX > 0)
                {
                    pyramid.Transform *= mat4.RotateY((float)Math.PI / 2);
                    pyramidHighlight.Transform *= mat4.RotateY((float)Math.PI / 2);
                }
                else
                {
                    pyramid.Transform *= mat4.RotateY(-(float)Math.PI / 2);
                    pyramidHighlight.Transform *= mat4.RotateY(-(float)Math.PI / 2);
                    cylinder.Transform *= mat4.Translate(0, 0, forceX);
                    cylinderHighlight.Transform *= mat4.Translate(0, 0, forceX);
                }

                SceneLoad.Children.Add(cylinder);
                SceneLoad.Children.Add(pyramid);

                SceneLoadHighlight.Children.Add(cylinderHighlight);
                SceneLoadHighlight.Children.Add(pyramidHighlight);
            }

            if (Math.Abs(ForceY) > 1e-5)
            {
                var cylinder = new WireframeLoadCylinder(10, Math.Abs(forceY), 10);
                cylinder.SetMaterial(_matY);
                // This quarter turn about X points the shaft's axis toward -Y, so a negative
                // component needs no shift while a positive one is moved by -forceY along that
                // axis to span 0 to forceY.
                cylinder.Transform *= mat4.RotateX((float)Math.PI / 2);
                cylinder.SetWireframeRef(Edge, this);

                // Highlight geometry
                var cylinderHighlight = new WireframeLoadCylinder(20, Math.Abs(forceY), 10);
                cylinderHighlight.SetMaterial(_hMatY);
                cylinderHighlight.Transform = cylinder.Transform;

                var pyramid = new WireframeLoadPyramid(_headShapeNormal, _headHeight);
                pyramid.SetMaterial(_matY);
                pyramid.SetPosition(new vec3(0, forceY, 0));
                pyramid.SetWireframeRef(Edge, this);

                // Highlight geometry
                var pyramidHighlight = new WireframeLoadPyramid(_headShapeTransp, _headHeightTransp);
                pyramidHighlight.SetMaterial(_hMatY);
                pyramidHighlight.SetPosition(new vec3(0, forceY - 0.1f, 0));

                if (forceY > 0)
                {
                    pyramid.Transform *= mat4.RotateX(-(float)Math.PI / 2);
                    pyramidHighlight.Transform *= mat4.RotateX(-(float)Math.PI / 2);
                    cylinder.Transform *= mat4.Translate(0, 0, -forceY);
                    cylinderHighlight.Transform *= mat4.Translate(0, 0, -forceY);
                }
                else
                {
                    pyramid.Transform *= mat4.RotateX((float)Math.PI / 2);
                    pyramidHighlight.Transform *= mat4.RotateX((float)Math.PI / 2);
                }

                SceneLoad.Children.Add(cylinder);
                SceneLoad.Children.Add(pyramid);

                SceneLoadHighlight.Children.Add(cylinderHighlight);
                SceneLoadHighlight.Children.Add(pyramidHighlight);
            }

            if (Math.Abs(ForceZ) > 1e-5)
            {
                var cylinder = new WireframeLoadCylinder(10, Math.Abs(forceZ), 10);
                cylinder.SetMaterial(_matZ);
                cylinder.SetWireframeRef(Edge, this);

                // Highlight geometry
                var cylinderHighlight = new WireframeLoadCylinder(20, Math.Abs(forceZ), 10);
                cylinderHighlight.SetMaterial(_hMatZ);
                cylinderHighlight.Transform = cylinder.Transform;

                var pyramid = new WireframeLoadPyramid(_headShapeNormal, _headHeight);
                pyramid.SetMaterial(_matZ);
                pyramid.SetPosition(new vec3(0, 0, forceZ));
                pyramid.SetWireframeRef(Edge, this);

                // Highlight geometry
                var pyramidHighlight = new WireframeLoadPyramid(_headShapeTransp, _headHeightTransp);
                pyramidHighlight.SetMaterial(_hMatZ);
                pyramidHighlight.SetPosition(new vec3(0, 0, forceZ - 0.1f));

                // Along Z only a negative component needs the head flipped by half a turn and the
                // shaft moved to span forceZ to 0.
                if (forceZ < 0)
                {
                    pyramid.Transform *= mat4.RotateX((float)Math.PI);
                    pyramidHighlight.Transform *= mat4.RotateX((float)Math.PI);
                    cylinder.Transform *= mat4.Translate(0, 0, forceZ);
                    cylinderHighlight.Transform *= mat4.Translate(0, 0, forceZ);
                }

                SceneLoad.Children.Add(cylinder);
                SceneLoad.Children.Add(pyramid);

                SceneLoadHighlight.Children.Add(cylinderHighlight);
                SceneLoadHighlight.Children.Add(pyramidHighlight);
            }

            // With every component below the threshold, a green ball on a short stub is drawn
            // instead so the load stays visible and selectable; its highlight is a ball of twice
            // the radius.
            if(SceneLoad.Children.Count == 0)
            {
                var sphere = new WireframeLoadSphere(50);
                sphere.SetMaterial(_matY);
                sphere.SetWireframeRef(Edge, this);

                var cylinder = new WireframeLoadCylinder(38, 60, 10);
                cylinder.SetMaterial(_matY);
                cylinder.SetPosition(0.0f, 0.0f, -30);
                cylinder.SetWireframeRef(Edge, this);

                // Highlight geometry
                var pyramidHighlight = new WireframeLoadSphere(100);
                pyramidHighlight.SetMaterial(_hMatY);
                pyramidHighlight.SetWireframeRef(Edge, this);

                SceneLoad.Children.Add(sphere);
                SceneLoad.Children.Add(cylinder);


                SceneLoadHighlight.Children.Add(pyramidHighlight);
            }

            // The highlight stays hidden until SetSelected(true) and is a child of SceneLoad, so
            // it follows its position.
            SceneLoadHighlight.Visible = false;
            SceneLoad.Children.Add(SceneLoadHighlight);
        }

        public override void Update()
        {
            // Only invalidates the edge's drawing; with no edge attached nothing happens.
            _edge?.InvalidateGraphElement();
        }


        /// <summary>
        /// Makes a new root on every call; geometry and position are built only with an edge
        /// attached, and UpdateForce has to follow the assignment of SceneLoad or it would return
        /// early. Example: start (0,0,0), end (1000,0,0), fraction 0.25 places the load at
        /// (250,0,0).
        /// </summary>
        public override GraphElement CreateSceneLoad()
        {
            SceneLoad = new GraphElement();

            if (Edge != null)
            {
                UpdateForce();
                var direction = Vect3.Normalize(Edge.EndVertex.Coords - Edge.StartVertex.Coords);
                var pos = Edge.StartVertex.Coords + direction * Distance;
                SceneLoad.SetPosition((float)pos.x, (float)pos.y, (float)pos.z);
            }

            return SceneLoad;
        }

        /// <summary>
        /// Reads only this type's part; Create has already consumed the shared header, and the
        /// field order must mirror Write. The version byte is discarded.
        /// </summary>
        public override void Read(BRANEREN_MemoryReader buffer)
        {
            buffer.readByte("Version");
            _distance = buffer.readDouble("Distance");
            _force.x = buffer.readDouble("ForceX");
            _force.y = buffer.readDouble("ForceY");
            _force.z = buffer.readDouble("ForceZ");
            _moment.x = buffer.readDouble("MomentX");
            _moment.y = buffer.readDouble("MomentY");
            _moment.z = buffer.readDouble("MomentZ");
        }

        public override void Write(BRANEREN_MemoryWriter buffer)
        {
            // The shared header comes first so Create can choose the type before calling Read.
            base.Write(buffer);

            buffer.writeByte(1, "Version");
            // The fraction is written, not the absolute distance.
            buffer.writeDouble(_distance, "Distance");
            buffer.writeDouble(_force.x, "ForceX");
            buffer.writeDouble(_force.y, "ForceY");
            buffer.writeDouble(_force.z, "ForceZ");
            buffer.writeDouble(_moment.x, "MomentX");
            buffer.writeDouble(_moment.y, "MomentY");
            buffer.writeDouble(_moment.z, "MomentZ");
        }

        public override double GetMaxForceValue()
        {
            // Largest absolute force component, ignoring SizeFactor and the moment: a force of (3,
            // -7, 2) gives 7.
            return Math.Max(Math.Max(Math.Abs(ForceX), Math.Abs(ForceY)), Math.Abs(ForceZ));
        }

        public override void Delete()
        {
            // Goes through the Edge setter, so the load leaves the edge's Loads and the edge is
            // invalidated; SceneLoad itself is not cleared here.
            this.Edge = null;
        }
    }
}
