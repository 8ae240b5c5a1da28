/*
 * Places a point load, with force and moment components, on a beam as an edge id plus an offset
 * along that edge. GetPosition turns that pair back into a 3D point on the parent beam's line.
 * Update works the other way from _savedPosition: it finds the first framework beam whose segment
 * holds the point, asks that beam for the edge at the measured distance, and stores the offset
 * inside that edge. A load that lies on no beam, or gets no edge, is removed from its parent and
 * from the framework.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using static Kernel.StaticConstruction.FrameworkHelper.StaticCalcModule;


namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    public partial class StaticPointLoad
    {
        #region Fields
        private double _distance;
        private int _edgeId;
        private int _id;
        private double _fx;
        private double _fy;
        private double _fz;
        private double _mx;
        private double _my;
        private double _mz;
        internal StaticBeam _parent;
        /// <summary>
        /// The absolute point Update uses to find the beam again; GetPosition does not change it.
        /// </summary>
        internal Vect3 _savedPosition;
        #endregion

        #region Constructor
        public StaticPointLoad(int id)
        {
            _id = id;
            _parent = null;
            // All six force and moment components start at 1, not 0.
            _fx = 1;
            _fy = 1;
            _fz = 1;
            _mx = 1;
            _my = 1;
            _mz = 1;
            _savedPosition = Vect3.Zero;
        }        
        #endregion

        #region Methods       
        public void SetParent(StaticBeam parent)
        {
            _parent = parent;
        }

        public Vect3 GetPosition()
        {
            Vect3 begin;
            Vect3 end;
            double distance;
            double relativeMoveByX;
            double relativeMoveByY;
            double relativeMoveByZ;
            Vect3 point;
            Vect3 normalized;
            Vect3 s;

            if (_parent == null)
                return Vect3.Zero;

            begin = _parent._begin.GetPosition();
            end = _parent._end.GetPosition();

            // The total distance from the beam begin is the in-edge offset plus the matched edge's
            // offset from the beam begin; if no edge has _edgeId, only _distance is used.
            distance = _distance;

            foreach (StaticEdge edge in _parent.Edges)
            {
                if (edge.ID == _edgeId)
                {
                    distance += edge.Distance;
                    break;
                }
            }

            relativeMoveByZ = begin.z;
            relativeMoveByY = begin.y;
            relativeMoveByX = begin.x;
            s = new Vect3(end.x - relativeMoveByX, end.y - relativeMoveByY, end.z - relativeMoveByZ);
            normalized = Vect3.Normalize(s);
            // Example: begin (0,0,0), end (0,0,10), edge Distance 3 and _distance 2 give a total
            // of 5, and the unit direction (0,0,1) times 5 gives (0,0,5). The result follows the
            // beam's line, so a large distance can land past the end node.
            point = new Vect3(normalized.x * distance + relativeMoveByX, normalized.y * distance + relativeMoveByY, normalized.z * distance + relativeMoveByZ);
            GC.KeepAlive(this);
            return point;
        }

        public unsafe void MoveByStartPoint(H_Point3D* newStartPoint)
        {
            // Replaces only the offset; the edge id and the parent stay as they are.
            _distance = GetDistanceFromNewStartPoint(newStartPoint);
        }

        public void Update(Static3DFramework framework)
        {
            double distance = default;
            StaticBeam parent = null;
            StaticEdge edge;
            Vect3 end;
            Vect3 begin;
            Vect3 direction;

            // Removed first so that the load is added back only to whichever beam matches below.
            if (_parent.PointLoads.Contains(this))
                _parent.PointLoads.Remove(this);
            
            // The first beam in framework order that passes IsPointOnLine wins, so a point at a
            // shared joint goes to the earlier beam.
            foreach (StaticBeam beam in framework.Beams)
            {
                end = beam._end.GetPosition();
                begin = beam._begin.GetPosition();
                if (IsPointOnLine(_savedPosition, begin, end))
                {
                    parent = beam;
                    StaticNode node = beam._begin;
                    // Measured from the matched beam's begin node to the saved point.
                    direction = new Vect3(node.PositionX - _savedPosition.x, node.PositionY - _savedPosition.y, node.PositionZ - _savedPosition.z);
                    distance = direction.Length;
                    break;
                }
            }
            if (parent != null)
            {
                edge = parent.GetEdgeByDistance(distance);
                if (edge != null)
                {
                    _edgeId = edge.ID;
                    _parent = parent;
                    parent.PointLoads.Add(this);

                    // Converts the beam-wide distance into an offset inside the edge, the inverse
                    // of the sum in GetPosition.
                    _distance = distance - edge.Distance;
                    GC.KeepAlive(this);
                    return;
                }
            }

            if (_parent.PointLoads.Contains(this))
                _parent.PointLoads.Remove(this);
            framework.PointLoads.Remove(this);
        }
        #endregion

        #region Properties
        public bool HaveParent
        {
            get
            {
                return _parent != null;
            }
        }

        public double Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        public int EdgeId
        {
            get { return _edgeId; }
            set { _edgeId = value; }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public double FX
        {
            get { return _fx; }
            set { _fx = value; }
        }

        public double FY
        {
            get { return _fy; }
            set { _fy = value; }
        }

        public double FZ
        {
            get { return _fz; }
            set { _fz = value; }
        }

        public double MX
        {
            get { return _mx; }
            set { _mx = value; }
        }

        public double MY
        {
            get { return _my; }
            set { _my = value; }
        }

        public double MZ
        {
            get { return _mz; }
            set { _mz = value; }
        }
        #endregion

        #region Help methods
        /// <summary>
        /// A point counts as on the segment when its distances to both ends add up to the segment
        /// length within 0.1. Example with ends (0,0,0) and (10,0,0): the point (4,0,0) gives
        /// 4+6=10, so true; the point (4,3,0) gives 5+6.71=11.71, which is off by 1.71, so false.
        /// Points beyond either end fail too.
        /// </summary>
        private bool IsPointOnLine(Vect3 point, Vect3 linePoint1, Vect3 linePoint2)
        {
            Vect3 point1ToPoint;
            Vect3 pointToPoint2;
            Vect3 Point1toPoint2;

            point1ToPoint = new Vect3(linePoint1.x - point.x, linePoint1.y - point.y, linePoint1.z - point.z);
            pointToPoint2 = new Vect3(linePoint2.x - point.x, linePoint2.y - point.y, linePoint2.z - point.z);
            Point1toPoint2 = new Vect3(linePoint1.x - linePoint2.x, linePoint1.y - linePoint2.y, linePoint1.z - linePoint2.z);
            double sum = pointToPoint2.Length + point1ToPoint.Length;

            if (Math.Abs(sum - Point1toPoint2.Length) < .1)
            {
                GC.KeepAlive(this);
                return true;
            }
            else
            {
                GC.KeepAlive(this);
                return false;
            }
        }
        #endregion
    }
}
