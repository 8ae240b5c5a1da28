/*
 * Describes a panel by its corner nodes, its beams and its size figures, and raises a "Size"
 * change when the corners move enough. Update refills Beams with every framework beam whose panel
 * id matches this panel. AttachCorners subscribes to each corner node once, tracked by reference
 * in _attachedCorners, and DetachCorners undoes all of those subscriptions. Between the two calls,
 * each corner change recomputes Height and Length, and listeners are notified only when one of
 * them moved by more than 0.1. Both sizes are computed only for exactly four corners.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.ComponentModel;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    public class StaticPanel : INotifyPropertyChanged
    {
        #region Fields
        private List<StaticNode> _corners;
        private List<StaticBeam> _beams;
        /// <summary>
        /// The corners currently subscribed, kept apart from _corners so DetachCorners unhooks the
        /// nodes actually attached even if Corners was replaced since.
        /// </summary>
        private List<StaticNode> _attachedCorners;
        private int _id;
        private double _deadLoad;
        private Vect3 _normalToPlane;
        /// <summary>
        /// _length and _height start at 0 and change only in CornerValueChanged, so they stay 0
        /// until a subscribed corner fires.
        /// </summary>
        private double _length;
        private double _height;
        internal bool _isVirtualPanel;
        internal List<Vect3> directions;
        #endregion

        #region Constructors
        public StaticPanel(int id)
        {
            _id = id;
            _corners = new List<StaticNode>();
            _attachedCorners = new List<StaticNode>();
            _beams = new List<StaticBeam>();
            directions = new List<Vect3>();
            _deadLoad = 0;
            _length = 0;
            _height = 0;
            _normalToPlane = Vect3.Zero;
            _isVirtualPanel = false;
            // Registering an empty handler keeps PropertyChanged non-null from construction on.
            this.PropertyChanged += PropertyChangedNeverNull;
        }
        #endregion

        #region Methods
        internal void Update(Static3DFramework framework)
        {
            // Clearing first means repeated calls rebuild the list instead of adding duplicates.
            _beams.Clear();
            foreach (StaticBeam beam in framework.Beams)
            {
                if (beam._panelID == _id)
                    _beams.Add(beam);
            }
            GC.KeepAlive(this);
        }
        public void AttachCorners()
        {
            int i;
            foreach (StaticNode node in _corners)
            {
                bool attached = false;
                // Uses a reference check rather than Equals, so the same node object is never
                // subscribed twice; a double subscription would run CornerValueChanged twice per
                // change.
                for (i = 0; i < _attachedCorners.Count; i++)
                {
                    if (ReferenceEquals(_attachedCorners[i], node))
                    {
                        attached = true;
                        break;
                    }
                }
                if (attached)
                    continue;
                _attachedCorners.Add(node);
                node.PropertyChanged += CornerValueChanged;
            }
            GC.KeepAlive(this);
        }

        public void DetachCorners()
        {
            for (int i = 0; i < _attachedCorners.Count; i++)
                _attachedCorners[i].PropertyChanged -= CornerValueChanged;

            _attachedCorners.Clear();
            GC.KeepAlive(this);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        public List<StaticNode> Corners
        {
            get { return _corners; }
            set { _corners = value; }
        }

        public List<StaticBeam> Beams
        {
            get { return _beams; }
            set { _beams = value; }
        }

        public int ID
        {
            get { return _id; }
        }

        public List<Vect3> Directions
        {
            get { return directions; }
        }

        public Vect3 NormalToPlane
        {
            get { return _normalToPlane; }
        }

        public double DeadLoad
        {
            get { return _deadLoad; }
            set { _deadLoad = value; }
        }

        public double Length
        {
            get { return _length; }
        }

        public double Height
        {
            get { return _height; }
        }

        public bool IsVirtualPanel
        {
            get
            {
                return this._isVirtualPanel;
            }
        }
        #endregion

        #region Help methods
        protected void PropertyChangedNeverNull(object sender, PropertyChangedEventArgs e) { }

        private void CornerValueChanged(object sender, PropertyChangedEventArgs e)
        {
            double height = GetHeight();
            double length = GetLength();
            // Compares against the last stored values, not the previous event. Example: stored
            // length 2.00 and new length 2.05 with the same height gives a difference of 0.05, so
            // nothing is stored or raised. At 2.2 both values are stored and "Size" is raised.
            if (Math.Abs(height - _height) > .1 || Math.Abs(length - _length) > .1)
            {
                _height = height;
                _length = length;
                string propName = "Size";
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Height is the distance from corner 0 to corner 3; any corner count other than four gives
        /// 0.
        /// </summary>
        private double GetHeight()
        {
            if (_corners.Count != 4)
            {
                GC.KeepAlive(this);
                return 0;
            }
            StaticNode corner0 = _corners[0];
            StaticNode corner3 = _corners[3];
            double Length1;
            Vect3 v = new Vect3(corner0.PositionX - corner3.PositionX, corner0.PositionY - corner3.PositionY, corner0.PositionZ - corner3.PositionZ);
            Length1 = v.Length;
            GC.KeepAlive(this);
            return Length1;
        }

        /// <summary>
        /// Length is the distance from corner 0 to corner 1, so the order of the corners decides
        /// which side counts as length.
        /// </summary>
        private double GetLength()
        {
            double length;
            if (_corners.Count != 4)
            {
                GC.KeepAlive(this);
                return 0;
            }
            StaticNode corner = _corners[0];
            StaticNode corner1 = _corners[1];
            Vect3 v = new Vect3(corner.PositionX - corner1.PositionX, corner.PositionY - corner1.PositionY, corner.PositionZ - corner1.PositionZ);
            length = v.Length;
            GC.KeepAlive(this);
            return length;
        }
        #endregion
    }
}
