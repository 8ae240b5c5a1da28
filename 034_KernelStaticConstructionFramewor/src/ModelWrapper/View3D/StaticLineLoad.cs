/*
 * Holds one line load on a beam: a direction vector, two distances along the beam and two force
 * values. The uniform constructor stores the single force in both force fields and clears the
 * trapezoidal flag; the other constructor keeps both forces and sets it. Each constructor first
 * calls Initialize, so any field it does not set keeps a zero or default value and the parent beam
 * starts null. The parent beam is kept through the Parent property, which rescales the distances
 * when the load moves between beams.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;

using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    public partial class StaticLineLoad
    {
        /// <summary>
        /// Initialize runs before FromNative, so FromNative overrides the defaults rather than
        /// being overwritten by them.
        /// </summary>
        unsafe public StaticLineLoad(H_StaticLineLoad* lineLoad)
        {
            Initialize();
            FromNative(lineLoad);
        }

        public StaticLineLoad(int id)
        {
            Initialize();
            _id = id;
        }

        /// <summary>
        /// Parent stays null here, so the first Parent assignment only links the load and leaves
        /// distance1 and distance2 unscaled.
        /// </summary>
        public StaticLineLoad(int id, Vect3 direction, double distance1, double distance2, double force1, double force2)
        {
            Initialize();
            _id = id;
            _distance1 = distance1;
            _distance2 = distance2;
            _isTrapezoidal = true;
            _force1 = force1;
            _force2 = force2;
            _direction = direction;
        }

        /// <summary>
        /// Putting the one force in both fields lets code that reads Force1 and Force2 treat a
        /// uniform load like a trapezoidal one with equal ends.
        /// </summary>
        public StaticLineLoad(int id, Vect3 direction, double distance1, double distance2, double force)
        {
            Initialize();
            _id = id;
            _distance1 = distance1;
            _distance2 = distance2;
            _isTrapezoidal = false;
            _force1 = force;
            _force2 = force;
            _direction = direction;
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public StaticBeam Parent
        {
            get { return _parent; }
            // The first assignment only links the load. Moving it to another beam scales both
            // distances by the ratio of the new length to the old one, keeping the load at the
            // same relative place. For example, a distance of 2 on a 4 m beam becomes 3 on a 6 m
            // beam.
            set
            {
                if (_parent == null) _parent = value;
                else
                {
                    StaticBeam pr = _parent;
                    StaticNode pr_b = pr._begin;
                    StaticNode pr_e = pr._end;
                    StaticNode val_b = value._begin;
                    StaticNode val_e = value._end;

                    // len1 is the length of the new beam and len2 the length of the current one,
                    // each measured from begin node to end node.
                    Vect3 tmp = new Vect3(val_b.PositionX - val_e.PositionX, val_b.PositionY - val_e.PositionY, val_b.PositionZ - val_e.PositionZ);
                    double len1 = tmp.Length;
                    tmp = new Vect3(pr_b.PositionX - pr_e.PositionX, pr_b.PositionY - pr_e.PositionY, pr_b.PositionZ - pr_e.PositionZ);
                    double len2 = tmp.Length;

                    // The old beam must have a nonzero length, or the distances become infinite or
                    // NaN.
                    _distance1 = (_distance1 / len2) * len1;
                    _distance2 = (_distance2 / len2) * len1;

                    _parent = value;
                }
            }
        }
        public bool IsTrapezoidal
        {
            get { return _isTrapezoidal; }
            set { _isTrapezoidal = value; }
        }
        public double Distance1
        {
            get { return _distance1; }
            set { _distance1 = value; }
        }
        public double Distance2
        {
            get { return _distance2; }
            set { _distance2 = value; }
        }
        public double Force1
        {
            get { return _force1; }
            set { _force1 = value; }
        }
        public double Force2
        {
            get { return _force2; }
            set { _force2 = value; }
        }
        public Vect3 Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        /// <summary>
        /// Resets every field, including the parent, so a fresh load has no beam and its first
        /// Parent assignment does no rescaling.
        /// </summary>
        private void Initialize()
        {
            _id = 0;
            _isTrapezoidal = false;
            _force1 = 0.0;
            _force2 = 0.0;
            _distance1 = 0.0;
            _distance2 = 0.0;
            _direction = Vect3.Zero;
            _parent = null;
        }

        private int _id;
        private bool _isTrapezoidal;
        private double _force1;
        private double _force2;
        private double _distance1;
        private double _distance2;
        private Vect3 _direction;
        private StaticBeam _parent;
    }
}
