/*
 * Represents a support attached to a node and optionally to a beam. It carries a display type, a
 * rotation and six fixed-degree flags that all start false. DetachFromModel unlinks the support
 * from its node, from its beam and from the framework's support list. StaticViewSupportFixation is
 * the variant that marks itself as a fixation and carries a fixation row id.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;
using static Kernel.StaticConstruction.FrameworkHelper.StaticCalcModule;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
    #region class StaticSupport
    public class StaticSupport
    {
        #region Fields
        /// <summary>
        /// Protected so the fixation subclass can set it; the base class leaves it None, and the
        /// SupportType property has no setter.
        /// </summary>
        protected StaticSupportyType _supportType;
        private StaticSupportDisplayType _type;
        private StaticNode _node;
        private StaticBeam _beam;
        private int _id;
        private Vect3 _rotation;
        /// <summary>
        /// The display type and the native type both start as SSDT_FIXED.
        /// </summary>
        internal ESupportType _nativeType;
        internal bool _fixedUX = false;
        internal bool _fixedUY = false;
        internal bool _fixedUZ = false;
        internal bool _fixedRX = false;
        internal bool _fixedRY = false;
        internal bool _fixedRZ = false;
        #endregion

        #region Constructor
        public StaticSupport(int id)
        {
            _supportType = StaticSupportyType.None;
            _id = id;
            _node = null;
            _beam = null;
            _rotation = Vect3.Zero;
            _type = StaticSupportDisplayType.SSDT_FIXED;
            _nativeType = ESupportType.SSDT_FIXED;
            _fixedUX = false;
            _fixedUY = false;
            _fixedUZ = false;
            _fixedRX = false;
            _fixedRY = false;
            _fixedRZ = false;
        }
        #endregion

        #region Properties
        public StaticSupportDisplayType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public StaticSupportyType SupportType
        {
            get { return _supportType; }
        }

        public StaticNode Node
        {
            get { return _node; }
            set { _node = value; }
        }

        public StaticBeam ConnectedToBeam
        {
            get { return _beam; }
            set { _beam = value; }
        }

        public int ID
        {
            get { return _id; }
        }

        public Vect3 Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Requires Node to be set, because _node is used without a null check; the beam is
        /// optional.
        /// </summary>
        public void DetachFromModel(Static3DFramework framework)
        {
            int i;
            if (_node.ConnectedSupports.Contains(this))
                _node.ConnectedSupports.Remove(this);
            if (_beam != null && _beam.Supports.Contains(this))
                _beam.Supports.Remove(this);
            // Removes every framework entry with this id, not only this object. After each
            // RemoveAt the index steps back, so the element shifted into slot i is checked too.
            // Example: ids [5,7,7,9] with _id 7 remove index 1, giving [5,7,9]; index 1 is checked
            // again and removed, giving [5,9].
            i = 0;
            if (0 < framework.Supports.Count)
            {
                do
                {
                    if (framework.Supports[i]._id == _id)
                    {
                        framework.Supports.RemoveAt(i);
                        i--;
                    }
                    ++i;
                }
                while (i < framework.Supports.Count);
            }
            GC.KeepAlive(this);
        }
        #endregion
    }
    #endregion

    #region class StaticViewSupportFixation
    public class StaticViewSupportFixation : StaticSupport
    {
        #region Fields
        private int _fixationRowId;
        #endregion

        #region Constructor
        public StaticViewSupportFixation(int id, int fixationRowId) : base(id)
        {
            // Overrides the None set by the base constructor.
            _supportType = StaticSupportyType.Fixation;
            _fixationRowId = fixationRowId;
        }
        #endregion
        #region Properties
        public int FixationRowId
        {
            get { return _fixationRowId; }
            set { _fixationRowId = value; }
        }
        #endregion
    }
    #endregion
}
