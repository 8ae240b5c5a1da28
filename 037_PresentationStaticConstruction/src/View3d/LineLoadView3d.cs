/*
 * Draws a distributed load on a beam as 3D geometry. Each subclass's Calculate fixes four points:
 * P1 and P2 bound the loaded part of the beam, and P3 and P4 are those points pushed along Dir by
 * the force times SizeFactor. Create then rebuilds the child elements from those points: arrows
 * between the beam and the load line, a cylinder along the load line, and a sphere at each end of
 * it. The plain subclass uses one force for both ends, and the trapezoidal subclass uses one force
 * per end.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.View3d.Tool;
using System;
using System.Collections.Generic;


namespace Presentation.StaticConstruction.View3d
{
    public abstract class LineLoadView3d : StaticGraphElement, IStaticLoadSynchronizableSize
    {
        /// <summary>
        /// Group this load belongs to; StrongestGroupForce reads its strongest force, and SetParent
        /// can swap it after construction.
        /// </summary>
        private LineLoadView3dGroup _parent;
        /// <summary>
        /// Only the elements that Create added, so the next Create can remove exactly these from
        /// Children and leave other children alone.
        /// </summary>
        private List<GraphElement> _elements;
        protected StaticMaterialContext _materials;
        /// <summary>
        /// Shared by all instances; the HeadBaseShape getter fills it on first access and reuses it
        /// afterwards.
        /// </summary>
        private static List<vec2> _headBaseShape = null;

        public int ID { get; private set; }
        protected StaticBeam Beam { get; private set; }
        protected Vect3 Dir { get; private set; }
        public Vect3 P1 { get; protected set; }
        public Vect3 P2 { get; protected set; }
        public Vect3 P3 { get; protected set; }
        public Vect3 P4 { get; protected set; }
        /// <summary>
        /// Stays 0 until SetSizeFactor is called, so before that P3 and P4 coincide with P1 and P2.
        /// </summary>
        protected double SizeFactor { get; private set; }
        /// <summary>
        /// Set by the subclass constructors from the absolute force values and returned by
        /// GetGreatestForce.
        /// </summary>
        public double StrongestForce { get; protected set; }

        protected virtual double StrongestGroupForce { get { return _parent.StrongestForce; } }

        protected static List<vec2> HeadBaseShape
        {
            get
            {
                if (_headBaseShape == null)
                    _headBaseShape = StructureHelper.CreateCirclePrismBase(12, 15);
                return _headBaseShape;
            }
        }

        protected LineLoadView3d(int id, LineLoadView3dGroup group, StaticBeam beam, Vect3 dir, StaticMaterialContext materials) : base()
        {
            ID = id;
            P1 = Vect3.Zero;
            P2 = Vect3.Zero;
            P3 = Vect3.Zero;
            P4 = Vect3.Zero;
            StrongestForce = 0;
            _parent = group;
            Beam = beam;
            Dir = dir;
            _elements = new List<GraphElement>();
            _materials = materials;
        }

        public void SetParent(LineLoadView3dGroup group) { _parent = group; }

        protected abstract void Calculate();

        /// <summary>
        /// Calculate must run first because every following step reads P1 to P4. Old elements are
        /// then removed before new ones are added, so repeated calls to Create or Refresh replace
        /// the geometry instead of stacking it.
        /// </summary>
        public void Create()
        {
            Calculate();

            foreach (GraphElement element in _elements)
                Children.Remove(element);
            _elements.Clear();

            var indirectLoadLength = (P3 - P4).Length;
            // One arrow interval per 50 units of loaded beam, truncated. A 230-long segment gives
            // 4 intervals and 5 arrows. A segment shorter than 50 gives 0, so the loop runs once
            // and draws a single arrow from P2 toward P4.
            var countArrows = (int)((P1 - P2).Length / 50);
            // Both steps divide their own segment by the same count, so step i sits at
            // i/countArrows of the beam segment and of the load line alike. For 230 this gives
            // beam distances 0, 57.5, 115, 172.5 and 230.
            var forwardStep = indirectLoadLength / (countArrows * 1.0);
            var beamStep = (P1 - P2).Length / (countArrows * 1.0);
            double forward = 0.0;
            double backwards = 0.0;

            for (int i = 0; i <= countArrows; i++)
            {
                CreateArrow(Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(P2, P1, backwards),
                    Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(P4, P3, forward));
                forward += forwardStep;
                backwards += beamStep;
            }

            // The load line starts at P4 and is turned onto the P4–P3 direction below.
            Cylinder load = new Cylinder(15, (float)(P3 - P4).Length, 16);
            load.SetMaterial(_materials.LineLoadLine);
            load.SetPosition(SConv.Vect(P4));

            // For a plain load P3−P4 equals P1−P2, so the ratio is 1 and the angle is π/2. Asin
            // only yields angles up to π/2, so comparing the diagonals P1–P4 and P2–P3 decides
            // whether the mirrored angle π − winkel is used.
            var winkel = Math.Asin((P1 - P2).Length / (P3 - P4).Length);
            if (Math.Abs((P4 - P3).z) > 0.00001)
                if ((P1 - P4).Length > (P2 - P3).Length)
                    load.Transform *= mat4.RotateY((float)(Math.PI - winkel));
                else
                    load.Transform *= mat4.RotateY((float)(winkel));
            else
            {
                // When the load line has no z component, it is first turned by π/2 about X and
                // then turned about Y. The diagonal test here is the reverse of the one in the
                // other branch.
                load.Transform *= mat4.RotateX((float)Math.PI / 2f);
                if ((P1 - P4).Length < (P2 - P3).Length)
                    load.Transform *= mat4.RotateY((float)(Math.PI - winkel));
                else
                    load.Transform *= mat4.RotateY((float)(winkel));
            }


            // A sphere at each end of the load line, in the same material as the line.
            Sphere greyPoint = new Sphere(15, 1);
            greyPoint.SetMaterial(_materials.LineLoadLine);
            greyPoint.SetPosition(SConv.Vect(P3));

            Sphere greyPoint2= new Sphere(15, 1);
            greyPoint2.SetMaterial(_materials.LineLoadLine);
            greyPoint2.SetPosition(SConv.Vect(P4));
                        
            _elements.Add(load);
            _elements.Add(greyPoint);
            _elements.Add(greyPoint2);
            Add(load);                        
            Add(greyPoint);
            Add(greyPoint2);
        }

        /// <summary>
        /// Builds one arrow whose tip lies on the beam at head and whose shaft runs back to end on
        /// the load line.
        /// </summary>
        private void CreateArrow(Vect3 head, Vect3 end)
        {
            var dir = end - head;
            var arrowLength = dir.Length;
            // Arrows shorter than 60 are skipped. This also covers a zero force, where head and
            // end coincide.
            if (arrowLength < 60)
                return;
            var dirNorm = Vect3.Normalize(dir);
            // The shaft starts 55 units away from the beam. A 100-long arrow gets a 45-long
            // cylinder, and the 50-high pyramid, flipped by π about X, points back toward the
            // beam.
            head += dirNorm * 55;
            Cylinder cylinder = new Cylinder(10, (float)(arrowLength - 55), 16);
            cylinder.SetMaterial(_materials.LineLoadArrow);
            cylinder.SetPosition(SConv.Vect(head));

            Pyramid pyramid = new Pyramid(HeadBaseShape, 50);
            pyramid.SetMaterial(_materials.LineLoadArrow);
            pyramid.SetPosition(SConv.Vect(head));
            pyramid.Transform *= mat4.RotateX((float)Math.PI);

            // A direction with no z component gets an extra −π/2 turn about X on both parts.
            if(Math.Abs(dirNorm.z)<0.00001 )
            {
                cylinder.Transform *= mat4.RotateX((float)(-(Math.PI / 2)));
                pyramid.Transform *= mat4.RotateX((float)(-(Math.PI / 2)));
            }



            _elements.Add(cylinder);
            _elements.Add(pyramid);
            Add(cylinder);
            Add(pyramid);
        }



        public int GetID()
        {
            return ID;
        }
        public double GetGreatestForce()
        {
            return StrongestForce;
        }
        public void SetSizeFactor(double factor)
        {
            SizeFactor = factor;
        }

        /// <summary>
        /// Rebuilds the geometry from current values, for example after SetSizeFactor changed the
        /// scale.
        /// </summary>
        public void Refresh()
        {
            Create();
        }
    }

    public class LineLoadView3dPlain : LineLoadView3d
    {
        private double _segmentDistance1;
        private double _segmentDistance2;
        private double _force;

        public LineLoadView3dPlain(int id, LineLoadView3dGroup group, StaticBeam beam, Vect3 dir, double segmentDistance1, double segmentDistance2, double force, StaticMaterialContext materials) : base(id, group, beam, dir, materials)
        {
            // Orders the distances so P1 lies nearer the beam start than P2. StrongestForce keeps
            // the absolute force so negative loads are compared by size.
            if (segmentDistance1 < segmentDistance2)
            {
                _segmentDistance1 = segmentDistance1;
                _segmentDistance2 = segmentDistance2;
            }
            else
            {
                _segmentDistance1 = segmentDistance2;
                _segmentDistance2 = segmentDistance1;
            }
            _force = force;
            StrongestForce = Math.Abs(force);
        }

        /// <summary>
        /// Both load points use the same scaled force, so the load line runs parallel to the beam
        /// segment.
        /// </summary>
        protected override void Calculate()
        {
            double force = _force * SizeFactor;

            // The node's y and z values are swapped when building the beam end points.
            Vect3 beamP1 = new Vect3(Beam.BeginNode.x, Beam.BeginNode.z, Beam.BeginNode.y);
            Vect3 beamP2 = new Vect3(Beam.EndNode.x, Beam.EndNode.z, Beam.EndNode.y);
            P1 = Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(beamP1, beamP2, _segmentDistance1);
            P2 = Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(beamP1, beamP2, _segmentDistance2);
            P3 = P1 + (Dir * force);
            P4 = P2 + (Dir * force);
        }
    }
    public class LineLoadView3dTrapezoidal : LineLoadView3d
    {
        private double _segmentDistance1;
        private double _segmentDistance2;
        private double _force1;
        private double _force2;

        public LineLoadView3dTrapezoidal(int id, LineLoadView3dGroup group, StaticBeam beam, Vect3 dir, double segmentDistance1, double segmentDistance2, double force1, double force2, StaticMaterialContext materials) : base(id, group, beam, dir, materials)
        {
            // The forces are swapped together with the distances so each force stays at its own
            // position. For example, distances 300 and 100 with forces 5 and 8 are stored as
            // distances 100 and 300 with forces 8 and 5.
            if (segmentDistance1 < segmentDistance2)
            {
                _segmentDistance1 = segmentDistance1;
                _segmentDistance2 = segmentDistance2;
                _force1 = force1;
                _force2 = force2;
            }
            else
            {
                _segmentDistance1 = segmentDistance2;
                _segmentDistance2 = segmentDistance1;
                _force1 = force2;
                _force2 = force1;
            }
            // The larger absolute end force, so a load with ends −9 and 4 reports 9.
            StrongestForce = Math.Max(Math.Abs(force1), Math.Abs(force2));
        }

        /// <summary>
        /// Each end gets its own scaled offset, so the load line slopes when the two forces differ.
        /// </summary>
        protected override void Calculate()
        {
            double force1 = _force1 * SizeFactor;
            double force2 = _force2 * SizeFactor;

            Vect3 beamP1 = new Vect3(Beam.BeginNode.x, Beam.BeginNode.z, Beam.BeginNode.y);
            Vect3 beamP2 = new Vect3(Beam.EndNode.x, Beam.EndNode.z, Beam.EndNode.y);
            P1 = Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(beamP1, beamP2, _segmentDistance1);
            P2 = Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(beamP1, beamP2, _segmentDistance2);
            P3 = P1 + (Dir * force1);
            P4 = P2 + (Dir * force2);
        }
    }


}
