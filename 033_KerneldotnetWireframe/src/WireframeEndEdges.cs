/*
 * Manages the ordered list of end-edge slots of one vertex, together with an automatic-mode flag.
 * Changes to the list itself raise PropertyChanging on this object. While AutomaticMode is false,
 * a change inside any subscribed slot is forwarded as a change to "EndEdges". init fills the slots
 * for a parent vertex; Write and Read serialize the mode, the count and each slot in sequence;
 * Clone and EdgeNumberEquals copy and compare the list position by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
	public class WireframeEndEdges : INotifyPropertyChanging
    {
		protected List<WireframeEndEdge> _endEdges;
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        protected void OnPropertyChanging([CallerMemberName] string name = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(name));
        }
        /// <summary>
        /// New lists start in automatic mode, in which slot changes are not forwarded.
        /// </summary>
        protected bool _automaticMode = true;
        public WireframeEndEdges()
        {
            _endEdges = new List<WireframeEndEdge>();
            // not initialized, as parent is not defined
        }

        public WireframeEndEdges(WireframeVertex parent)
        {
            _endEdges = new List<WireframeEndEdge>();
            init(parent);
        }

        public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
            {
                return false;
            }
            buffer.writeByte(0, "Version");
            buffer.writeBool(this.AutomaticMode, "AutomaticMode");
            buffer.writeInt32(this.Count, "EndEdgeCount");
            // The result of each slot's Write is ignored; the buffer's error state is checked once
            // at the end.
            foreach (WireframeEndEdge endEdge in this.EndEdges)
            {
                endEdge.Write(buffer, linker);
            }
            return !buffer.error();
        }

        public bool Read(BRANEREN_MemoryReader buffer, WireframeVertex parent, ContextLinker linker)
        {
            if (buffer.error())
            {
                return false;
            }
            byte version1 = buffer.readByte("Version");
            this.AutomaticMode = buffer.readBool("AutomaticMode");
            // The mode is read before the list is cleared, matching Write's order, and clearing
            // also detaches the old slots' handlers.
            this.ClearEndEdges();
            int cnt1 = buffer.readInt32("EndEdgeCount");
            for (int i = 0; i < cnt1; i++)
            {
                // Each slot is created with number -1 and the given parent, filled by Read, then
                // added. It is subscribed only when added, so the property changes made during
                // Read are not forwarded.
                WireframeEndEdge endEdge = new WireframeEndEdge(parent, -1);
                endEdge.Read(buffer, linker);
                this.AddEndEdge(endEdge);
            }
            return !buffer.error();
        }

        public void init(WireframeVertex parent) {
            // Runs only while fewer than 8 slots exist, then appends Math.Max(8,
            // parent.Edges.Count()) slots numbered by the list count at that moment. Starting
            // empty with 5 edges gives slots 0 to 7; with 12 edges it gives slots 0 to 11.
            if (_endEdges.Count < 8)
            {
                for (int i = 0; i < Math.Max(8, parent.Edges.Count()); i++)
                {
                    WireframeEndEdge endEdge = new WireframeEndEdge(parent, _endEdges.Count);
                    endEdge.PropertyChanging += _endEdges_PropertyChanging;
                    
                    _endEdges.Add(endEdge);
                }
            }
        }

		public WireframeEdge this[int index]        
{
            get { return _endEdges[index].Edge; }
			// The slot's own Edge setter raises its event, which reaches this object's listeners
			// only when AutomaticMode is false.
			set {                
                if (_endEdges[index].Edge != value)
                {                   
                    _endEdges[index].Edge = value;
                }
            }
        }

        public bool AutomaticMode
        {
            get { return _automaticMode; }
            set {
                if (_automaticMode != value)
                {
                    OnPropertyChanging();
                    _automaticMode = value;
                }
            }
        }
        public ReadOnlyCollection<WireframeEndEdge> EndEdges
        {
            get { return _endEdges.AsReadOnly(); }
        }

        /// <summary>
        /// Forwarded changes always use the name "EndEdges", whichever slot property actually
        /// changed.
        /// </summary>
        private void _endEdges_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (!AutomaticMode)
            {
                PropertyChanging?.Invoke(this, new PropertyChangingEventArgs("EndEdges"));
            }
        }

        public int Count
        {
            get { return _endEdges.Count; }
        }

        public void ClearEndEdges()
        {
            if (_endEdges.Count != 0)
            {
                OnPropertyChanging();

                // Handlers are removed before clearing so that removed slots no longer notify this
                // list.
                foreach(WireframeEndEdge value in _endEdges)
                {
                    if(value != null)
                    {
                        value.PropertyChanging -= _endEdges_PropertyChanging;
                    }
                }

                _endEdges.Clear();
            }
        }
        
        public void AddEndEdge(WireframeEndEdge value)
        {
            // The event is raised on every call, and a null value is still appended even though it
            // cannot be subscribed.
            OnPropertyChanging();

            if (value != null)
            {
                value.PropertyChanging += _endEdges_PropertyChanging;
            }

            _endEdges.Add(value);
        }

        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this returns true only when endEdges is the
        /// very same list instance.
        /// </summary>
        public bool Equals(List<WireframeEndEdge> endEdges)
        {
            return this._endEdges.Equals(endEdges);
        }  
        
        public WireframeEndEdges Clone(WireframeVertex vertParent = null)
        {
            // The parameterless constructor skips init, so the copy holds exactly one cloned slot
            // per source slot, each subscribed through AddEndEdge.
            WireframeEndEdges res = new WireframeEndEdges();
            res.AutomaticMode = this.AutomaticMode;
            foreach (WireframeEndEdge endEdge in _endEdges)
            {
                res.AddEndEdge(endEdge.Clone(vertParent));
            }
            return res;
        }

        /// <summary>
        /// Slots are matched by position, so the same slots in a different order compare unequal.
        /// </summary>
        public bool EdgeNumberEquals(WireframeEndEdges eeList)
        {
            if (eeList.Count != this.Count)
            {
                return false;
            }
            for (int i = 0; i < this.Count; i++)
            {
                if (!eeList._endEdges[i].EdgeNumberEqual(this._endEdges[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
