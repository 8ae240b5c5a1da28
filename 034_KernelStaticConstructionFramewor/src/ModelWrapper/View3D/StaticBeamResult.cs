/*
 * Holds per-beam results as plain data. A StaticBeamResult keeps the begin and end points and a
 * list of StaticBeamResultSegment entries, each pairing a position value with a dislocation
 * vector. No calculation happens here; callers fill and read the values through the properties.
 */
namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    using System.Collections.Generic;
    using Kernel.dotnet.MathUtils.LinearAlgebra;

	public class StaticBeamResultSegment
	{
        #region Private members

        double _position;
        Vect3 _dislocation;

        #endregion

        #region Constructor/Destructor

        public StaticBeamResultSegment(double position, Vect3 dislocation)
        {
            _position = position;
            _dislocation = dislocation;
        }

        /// <summary>
        /// Leaves position and dislocation at their type defaults, for callers that set them
        /// through the properties.
        /// </summary>
        public StaticBeamResultSegment()
        {
        }
        #endregion
        #region Properties

        public double Position
        {
            get
            {
                return _position;
            }

            set
            {
                _position = value;
            }
        }

        public Vect3 Dislocation
        {
            get
            {
                return _dislocation;
            }

            set
            {
                _dislocation = value;
            }
        }

        #endregion
	}
    public class StaticBeamResult
    {
        #region Private members
        Vect3 _begin;
        Vect3 _end;
        List<StaticBeamResultSegment> _segments;
        #endregion
        #region Constructor/Destructor

        /// <summary>
        /// Starts with both ends at Vect3.Zero and an empty segment list, so Segments is not null
        /// unless a caller assigns null.
        /// </summary>
        public StaticBeamResult()
        {
            _begin = Vect3.Zero;
            _end = Vect3.Zero;
            _segments = new List<StaticBeamResultSegment>();
        }

        #endregion
        #region Properties

        public Vect3 Begin
        {
            get
            {
                return _begin;
            }

            set
            {
                _begin = value;
            }
        }

        public Vect3 End
        {
            get
            {
                return _end;
            }

            set
            {
                _end = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so callers can add segments directly; the
        /// setter replaces the list object.
        /// </summary>
        public List<StaticBeamResultSegment> Segments
        {
            get
            {
                return _segments;
            }

            set
            {
                _segments = value;
            }
        }

        #endregion
    }
}
