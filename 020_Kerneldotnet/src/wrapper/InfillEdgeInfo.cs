using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Edge used in infill.
    /// </summary>
    [ContextClass(TranslateID = 899, DefaultLabel = "Infill Edge Info")]
    public class InfillEdgeInfo : NativeInfillEdgeInfo
    {
        public unsafe InfillEdgeInfo(H_InfillEdgeInfo* t) : base(t) { }
        /// <summary>
        /// Gets the length of the original linear element associated with this infill edge.
        /// Only edges with the same length are recognized to be linked.
        /// </summary>
        /// <remarks>Unit: m</remarks>
        [ContextProperty(TranslateID = 900, DefaultLabel = "Length (m)")]
        public unsafe double Length
        {
            get
            {
                // The native length is in mm, like Edge.Length; it is scaled to m, the unit stated
                // for this length.
                double lengthInMeters = Module1.vnc(pointer) / 1000.0;
                GC.KeepAlive(this);
                return lengthInMeters;
            }
        }

        /// <summary>
        /// Psi value of this edge
        /// This value could be overriden during calculation of other values.
        /// </summary>
        /// <remarks>Unit: W/mK</remarks>
        [ContextProperty(TranslateID = 551, DefaultLabel = "Psi (W/mK)")]
        public unsafe double Psi
        {
            get
            {
                double psi = Module1.vnb(pointer);
                GC.KeepAlive(this);
                return psi;
            }
        }

        /// <summary>
        /// Use this property to get the edge used by this infill edge info.
        /// </summary>
        [ContextProperty(TranslateID = 135, DefaultLabel = "Edge")]
        public unsafe Edge Edge
        {
            get
            {
                // The Edge wrapper is created once around the native edge and reused, and this
                // class never releases it.
                if (_edge == null)
                {
                    _edge = new Edge(Module1.vna(pointer));
                }
                GC.KeepAlive(this);
                return _edge;
            }
        }
        #region Private fields
        private Edge _edge;
        #endregion Private fields

    }
}
