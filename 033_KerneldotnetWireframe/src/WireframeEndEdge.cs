/*
 * Represents one numbered slot at a vertex that can reference a wireframe edge, with a manual
 * flag, an edge-cut type and a fixed Guid. Each setter raises PropertyChanging before storing a
 * new value, and the owning WireframeEndEdges listens for that event. Write and Read store the
 * slot in a versioned binary layout. The edge is saved as its index in the ContextLinker's edge
 * list and, on read, is queued on the linker so the reference can be resolved once all edges
 * exist.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using System.Runtime.InteropServices;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Utils;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeEndEdge : INotifyPropertyChanging
    {
		private WireframeEdge mEdge;
        private bool mManual;
        private int mNumber;
        private WireframeVertex mVertexParent;
        private Guid mId;

        public WireframeEndEdge() {
            mEdge = null;
            mManual = false;
            mNumber = -1;
            mVertexParent = null;
            mId = Guid.NewGuid();
        }

        public WireframeEndEdge(WireframeVertex parent, int number)
        {
            mEdge = null;
            mManual = false;         
            mVertexParent = parent;
            mNumber = number;
            mId = Guid.NewGuid();
        }

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// CallerMemberName fills in the calling property's name, so each setter reports itself
		/// without passing a string.
		/// </summary>
		protected void OnPropertyChanging([CallerMemberName] string name = null) {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(name));
        }

        public EdgeCutTypeEnum EdgeCuts

        {
            get { return _edgeCuts; }
            set {
                // Equal values raise nothing; a real change raises the event while the old value
                // is still in place.
                if (_edgeCuts != value)
                {
                    OnPropertyChanging();
                    _edgeCuts = value;
                }
            }
        }

        EdgeCutTypeEnum _edgeCuts;

        public Guid Id
        {
            get { return mId; }
        }

        public int Number
        {
            get { return mNumber; }
            set {
                if (mNumber != value)
                {
                    OnPropertyChanging();
                    mNumber = value;
                }
            }
        }

        public WireframeVertex VertexParent
        {
            get { return mVertexParent; }
        }

        public WireframeEdge Edge
        {
            get { return mEdge; }
            set {
                if (mEdge != value)
                {
                    OnPropertyChanging();
                    mEdge = value;
                }
            }
        }

        public bool Manual
        {
            get { return mManual; }
			set {
                if (mManual != value)
                {
                    OnPropertyChanging();
                    mManual = value;
                }
            }
        }

        /// <summary>
        /// Builds a copy that keeps the same Guid and the same WireframeEdge reference; a null
        /// vertParent keeps the current parent. The copy has no PropertyChanging subscribers yet,
        /// so setting EdgeCuts on it notifies no one.
        /// </summary>
        public WireframeEndEdge Clone(WireframeVertex vertParent = null)
        {
            WireframeEndEdge res = new WireframeEndEdge();
            res.mEdge = this.Edge;
            res.mId = this.Id;
            res.mManual = this.Manual;
            res.mNumber = this.Number;
            res.EdgeCuts = EdgeCuts;
            if (vertParent != null)
            {
                res.mVertexParent = vertParent;
            }
            else
            {
                res.mVertexParent = this.VertexParent;
            }
            return res;
        }

        public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
            {
                return false;
            }
            buffer.writeByte(0, "Version");
            // The field order here is the binary layout, and Read must consume the same fields in
            // the same order.
            buffer.writeInt32(linker.edgeLink.IndexOf(this.Edge), "mEdge");
            buffer.writeBool(this.Manual, "mManual");
            buffer.writeInt32(this.Number, "mNumber");
            buffer.writeByte((byte)this.EdgeCuts, "EdgeCuts");
            return !buffer.error();
        }

        public bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
            {
                return false;
            }
            byte version1 = buffer.readByte("Version");
            int edgeIndex = buffer.readInt32("mEdge");
            // A negative index leaves Edge as it was. Otherwise this end edge and the index are
            // queued on the linker, and Edge is not touched here.
            if (edgeIndex > -1)
            {
                // mEdge needs to be resolved later: store at the end to be resolved later
                linker.endEdgeToResolve.Add(new Tuple<WireframeEndEdge, int>(this, edgeIndex));
            }
            // Assigning through the properties raises PropertyChanging for each value that
            // changes.
            this.Manual = buffer.readBool("mManual");
            this.Number = buffer.readInt32("mNumber");
            EdgeCuts = (EdgeCutTypeEnum)buffer.readByte("EdgeCuts");

            return !buffer.error();
        }

        /// <summary>
        /// Compares only the edge reference, manual flag, number and parent vertex. Id and EdgeCuts
        /// are ignored, so a clone made without a new parent compares equal to its source.
        /// </summary>
        public bool EdgeNumberEqual(WireframeEndEdge e)
        {
            return (e.mEdge == this.Edge) && (e.mManual == this.Manual) && (e.mNumber == this.Number) && (e.mVertexParent == this.VertexParent);
        }
	}
}
