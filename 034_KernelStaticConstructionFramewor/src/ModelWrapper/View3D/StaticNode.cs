/*
 * Keeps a node's position and the beams, edges and supports attached to it, and raises
 * PropertyChanged when its public position setters change a value. Update merges later nodes in
 * the framework list that lie within 0.1 on each axis into this node, repointing their beams,
 * edges and supports to it, or removes the node from the framework when nothing is attached and
 * removal is not blocked. UpdateConnections and its two narrower forms rebuild the beam and edge
 * lists from scratch by matching end positions against this node with the same 0.1 tolerance.
 * IncreasePrecisionYZ moves the node onto a given line in the YZ plane and leaves X as it is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    public partial class StaticNode : INotifyPropertyChanged
    {
        private int _id;
        private Vect3 _position;
        /// <summary>
        /// These lists change only through Update merges, the Update*Connections rebuilds or
        /// callers that hold the returned list, so they can disagree with the beams' own ends until
        /// rebuilt.
        /// </summary>
        private List<StaticBeam> _connectedBeams;
        private List<StaticEdge> _connectedEdges;
        private List<StaticSupport> _connectedSupports;

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
        protected void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Initialize subscribes this empty handler, so the event gets one handler per Initialize
        /// call.
        /// </summary>
        protected void PropertyChangedNeverNull(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Initialize runs after FromNative and assigns new lists, so the connection lists always
        /// start empty here.
        /// </summary>
        public unsafe StaticNode(H_StaticNode* native)
        {
            FromNative(native);
            Initialize();
        }
        public StaticNode(int id)
        {
            _id = id;
            _position = Vect3.Zero;
            Initialize();
        }
        private void Initialize()
        {
            _connectedBeams = new List<StaticBeam>();
            _connectedEdges = new List<StaticEdge>();
            _connectedSupports = new List<StaticSupport>();
            this.PropertyChanged += PropertyChangedNeverNull;
        }

        /// <summary>
        /// Only nodes after positionInFrameworkList are scanned, so every coincident node found is
        /// merged into this one. For example, with this node at index 2 and five nodes in the list,
        /// indexes 3 and 4 are checked.
        /// </summary>
        internal void Update(Static3DFramework framework, int positionInFrameworkList, bool blockNodeRemove)
        {
                // A node with no attachments is removed unless blockNodeRemove is set, in which
                // case it stays in the list.
                if ((_connectedBeams.Count == 0)
                && (_connectedEdges.Count == 0)
                && (_connectedSupports.Count == 0))
            {
                if (blockNodeRemove) GC.KeepAlive(this);
                else ApplyRemove(framework);
            }
            else
            {
                int k = positionInFrameworkList + 1;
                if (k < framework.Nodes.Count)
                {
                    while (true)
                    {
                        // Nodes count as coincident when each coordinate differs by less than 0.1,
                        // as tested in ApproximatelyEquals.
                        Vect3 position = framework.Nodes[k]._position;
                        if (ApproximatelyEquals(_position, position) == false) { }
                        else
                        {
                            StaticNode tmpNode = framework.Nodes[k];
                            if (tmpNode == this) { }
                            else
                            {
                                // Each beam on the merged node has the matching end repointed to
                                // this node. If both of its ends now point here, the beam would
                                // have zero length, so an exception is thrown instead of adding
                                // it.
                                for (int i = 0; i < tmpNode._connectedBeams.Count; i++)
                                {
                                    StaticBeam tmpBeam = tmpNode._connectedBeams[i];
                                    if (tmpBeam._begin == tmpNode) tmpBeam._begin = this;
                                    else if (tmpBeam._end == tmpNode) tmpBeam._end = this;
                                    else continue;

                                    if (tmpBeam._begin == tmpBeam._end) throw new Exception("StaticNode::Update : inpossible beam");
                                    else _connectedBeams.Add(tmpBeam);
                                }

                                // EDGES MANAGEMENT //

                                for (int i = 0; i < tmpNode._connectedEdges.Count; i++)
                                {
                                    StaticEdge tmpEdge = tmpNode._connectedEdges[i];
                                    if (tmpEdge.BeginNode == tmpNode) tmpEdge.BeginNode = this;
                                    else if (tmpEdge.EndNode == tmpNode) tmpEdge.EndNode = this;
                                    else continue;

                                    if (tmpEdge.BeginNode == tmpEdge.EndNode) throw new Exception("StaticNode::Update : inpossible edge");
                                    else _connectedEdges.Add(tmpEdge);
                                }

                                // SUPPORTS MANAGEMENT

                                for (int i = 0; i < tmpNode._connectedSupports.Count; i++)
                                {
                                    // Supports whose Node is the merged node move to this node;
                                    // any others in that list are left as they are.
                                    StaticSupport tmpSupport = tmpNode._connectedSupports[i];
                                    if (tmpSupport.Node == tmpNode)
                                    {
                                        tmpSupport.Node = this;
                                        _connectedSupports.Add(tmpSupport);
                                    }
                                }

                                // The merged node keeps its place in framework.Nodes with empty
                                // lists, so a later Update on it finds no attachments and removes
                                // it unless removal is blocked.
                                tmpNode._connectedBeams.Clear();
                                tmpNode._connectedEdges.Clear();
                                tmpNode._connectedSupports.Clear();
                            }
                        }

                        k++;
                        if (k >= framework.Nodes.Count) break;
                    }
                }
                // Rounds each coordinate to 10 decimals after merging, for example 1.00000000004
                // becomes 1.0.
                _position.x = Math.Round(_position.x, 10);
                _position.y = Math.Round(_position.y, 10);
                _position.z = Math.Round(_position.z, 10);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Starts the scan at index 1, so every node except the one at index 0 is checked against
        /// this node.
        /// </summary>
        internal void Update(Static3DFramework framework, bool blockNodeRemove)
        {
            Update(framework, 0, blockNodeRemove);
        }

        /// <summary>
        /// Measures the YZ distance from the node to lineStartPnt, whose x is paired with the
        /// node's Y and whose y with its Z. It then places the node that distance along lineDir
        /// from that point and raises no event. For example, start (1,1), dir (0,1) and node Y
        /// 1.02, Z 5 give a distance of about 4.00005 and a new Y 1, Z 5.00005.
        /// </summary>
        internal void IncreasePrecisionYZ(Vect2 lineStartPnt, Vect2 lineDir)
        {
            double need_y, need_x;
            need_y = lineStartPnt.y;
            need_x = lineStartPnt.x;


            Vect2 v = new Vect2(need_x - _position.y, need_y - _position.z);
            double norm = v.Length;


            Vect3 newPos = new Vect3(this._position.x, lineDir.x * norm + need_x, lineDir.y * norm + need_y);

            this._position = newPos;
            GC.KeepAlive(this);

        }

        /// <summary>
        /// Removal fails with an exception if any listed beam, edge or support still refers to this
        /// node.
        /// </summary>
        private void ApplyRemove(Static3DFramework framework)
        {
            foreach (var tmpBeam in _connectedBeams)
                if ((tmpBeam._begin == this) || (tmpBeam._end == this))
                    throw new Exception("StaticNode::ApplyRemove : Remove error (StaticBeam)");

            foreach (var tmpEdge in _connectedEdges)
                if ((tmpEdge.BeginNode == this) || (tmpEdge.EndNode == this))
                    throw new Exception("StaticNode::ApplyRemove : Remove error (StaticEdge)");

            foreach (var tmpSupport in _connectedSupports)
                if (tmpSupport.Node == this)
                    throw new Exception("StaticNode::ApplyRemove : Remove error (StaticSupport)");

            framework.Nodes.Remove(this);
        }

        /// <summary>
        /// Clears and rebuilds beams and edges but not supports. A beam is added once, when either
        /// end is within tolerance, and every edge of every beam is tested separately, even on
        /// beams not attached here.
        /// </summary>
        public void UpdateConnections(List<StaticBeam> allBeams)
        {
            _connectedBeams.Clear();
            _connectedEdges.Clear();

            foreach (var beam in allBeams)
            {
                {
                    Vect3 need_begin_pos = beam._begin._position;
                    if (ApproximatelyEquals(need_begin_pos, this._position)) _connectedBeams.Add(beam);
                    else
                    {
                        Vect3 need_end_pos = beam._end._position;
                        if (ApproximatelyEquals(need_end_pos, this._position)) _connectedBeams.Add(beam);
                    }
                }

                foreach (var edge in beam.Edges)
                {
                    Vect3 need_begin_pos = edge.BeginNode._position;
                    if (ApproximatelyEquals(need_begin_pos, this._position)) { }
                    else
                    {
                        Vect3 need_end_pos = edge.EndNode._position;
                        if (ApproximatelyEquals(need_end_pos, this._position)) { }
                        else
                        {
                            continue;
                        }
                    }
                    _connectedEdges.Add(edge);
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same beam test as UpdateConnections; the edge list is left unchanged.
        /// </summary>
        public void UpdateBeamsConnections(List<StaticBeam> allBeams)
        {
            _connectedBeams.Clear();

            foreach (var beam in allBeams)
            {
                {
                    Vect3 need_begin_pos = beam._begin._position;
                    if (ApproximatelyEquals(need_begin_pos, this._position)) { }
                    else
                    {
                        Vect3 need_end_pos = beam._end._position;
                        if (ApproximatelyEquals(need_end_pos, this._position)) { }
                        else
                        {
                            continue;
                        }
                    }
                    _connectedBeams.Add(beam);
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same edge test as UpdateConnections; the beam list is left unchanged.
        /// </summary>
        public void UpdateEdgesConnections(List<StaticBeam> allBeams)
        {
            _connectedEdges.Clear();

            foreach (var beam in allBeams)
            {
                foreach (var edge in beam.Edges)
                {
                    Vect3 need_begin_pos = edge.BeginNode._position;
                    if (ApproximatelyEquals(need_begin_pos, this._position)) { }
                    else
                    {
                        Vect3 need_end_pos = edge.EndNode._position;
                        if (ApproximatelyEquals(need_end_pos, this._position)) { }
                        else
                        {
                            continue;
                        }
                    }
                    _connectedEdges.Add(edge);
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The tolerance is a box, not a sphere: differences of 0.09 on all three axes count as
        /// equal although the straight distance is about 0.156, while a difference of exactly 0.1
        /// on any axis does not.
        /// </summary>
        private bool ApproximatelyEquals(Vect3 v1, Vect3 v2)
        {
            double _x = v1.x - v2.x;
            double _y = v1.y - v2.y;
            double _z = v1.z - v2.z;
            if ((_x < 0.1) && (_x > -0.1)
             && (_y < 0.1) && (_y > -0.1)
             && (_z < 0.1) && (_z > -0.1)) return true;
            else return false;
        }

        public Vect3 GetPosition()
        {
            return _position;
        }

        /// <summary>
        /// Raises "Position" only when the value changes; SetPositionUnsafe below assigns without
        /// raising any event.
        /// </summary>
        public void SetPosition(Vect3 pos)
        {
            if (_position != pos)
            {
                _position = pos;
                String prop = "Position";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        internal void SetPositionUnsafe(Vect3 pos)
        {
            _position = pos;
        }

        public int ID
        {
            get { return _id; }
        }
        /// <summary>
        /// Each component setter raises its own property name, not "Position", and only when the
        /// value differs.
        /// </summary>
        public double PositionX
        {
            get { return _position.x; }
            set
            {
                if (value != _position.x)
                {
                    _position.x = value;
                    String prop = "PositionX";
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
        }
        public double PositionY
        {
            get { return _position.y; }
            set
            {
                if (value != _position.y)
                {
                    _position.y = value;
                    String prop = "PositionY";
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
        }
        public double PositionZ
        {
            get { return _position.z; }
            set
            {
                if (value != _position.z)
                {
                    _position.z = value;
                    String prop = "PositionZ";
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
        }

        /// <summary>
        /// Returns the node's own list, so callers that add or remove items change the node's
        /// connections directly.
        /// </summary>
        public List<StaticBeam> ConnectedBeams
        {
            get { return _connectedBeams; }
        }
        public List<StaticEdge> ConnectedEdges
        {
            get { return _connectedEdges; }
        }
        public List<StaticSupport> ConnectedSupports
        {
            get { return _connectedSupports; }
            // Replaces the whole support list.
            set { _connectedSupports = value; }
        }
    }
}
