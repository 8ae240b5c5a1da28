/*
 * Links a beam segment to two nodes and reports its geometry. Size is the straight-line length
 * between the segment's begin and end nodes. Distance is how far the segment's begin node lies
 * from its parent beam's begin node. The edge subscribes to both nodes' PropertyChanged events, so
 * any node change marks the parent beam's edges as modified. Swapping a node through BeginNode or
 * EndNode moves that subscription to the new node.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.ComponentModel;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    public class StaticEdge
    {
        #region Fields
        private int _id;
        /// <summary>
        /// Distance returns 0 while this is null; the node change handler writes its flag through
        /// it.
        /// </summary>
        internal StaticBeam _parent;
        private StaticNode _begin;
        private StaticNode _end;
        #endregion

        #region Constructor
        public StaticEdge(StaticBeam parent, StaticNode begin, StaticNode end)
        {
            _id = 0;
            _parent = parent;
            _begin = begin;
            _end = end;
            _begin.PropertyChanged += NodeValueChanged;
            _end.PropertyChanged += NodeValueChanged;
            GC.KeepAlive(this);
        }
        #endregion
        #region Methods
        public StaticBeam GetParent()
        {
            return _parent;
        }
        #endregion

        #region Properties
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Example: the parent beam begins at (0,0,0) and this edge begins at (3,4,0), giving 5.
        /// Point loads add this offset to their own offset inside the edge.
        /// </summary>
        public double Distance
        {
            get
            {
                double Distance;
                if (_parent == null)
                    return 0;
                StaticNode node = _parent._begin;
                Vect3 m = new Vect3(node.PositionX - _begin.PositionX, node.PositionY - _begin.PositionY, node.PositionZ - _begin.PositionZ);
                Distance = m.Length;
                GC.KeepAlive(this);
                return Distance;
            }
        }

        /// <summary>
        /// Zero when either node is null; otherwise the length of begin minus end, for example
        /// (0,0,0) to (0,0,2.5) gives 2.5.
        /// </summary>
        public double Size
        {
            get
            {
                double Size;
                if (_begin != null && _end != null)
                {
                    Vect3 m = new Vect3(_begin.PositionX - _end.PositionX, _begin.PositionY - _end.PositionY, _begin.PositionZ - _end.PositionZ);
                    Size = m.Length;
                    GC.KeepAlive(this);
                    return Size;
                }
                return 0;
            }
        }

        public StaticNode BeginNode 
        {
            get { return _begin; }
            // Unsubscribes from the old node first so it stops flagging the beam; the new value
            // must not be null because the handler is attached to it right away.
            internal set 
            {
                _begin.PropertyChanged -= NodeValueChanged;
                _begin = value;
                _begin.PropertyChanged += NodeValueChanged;
                GC.KeepAlive(this);
            }
        }

        public StaticNode EndNode
        {
            get { return _end; }
            internal set
            {
                _end.PropertyChanged -= NodeValueChanged;
                _end = value;
                _end.PropertyChanged += NodeValueChanged;
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Help methods
        /// <summary>
        /// Only sets a flag on the parent beam; no geometry is recomputed here.
        /// </summary>
        private void NodeValueChanged(object sender, PropertyChangedEventArgs e)
        {
            _parent._edgesModified = true;
        }
        #endregion
    }
}
