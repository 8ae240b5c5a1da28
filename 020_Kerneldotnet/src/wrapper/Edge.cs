using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A segment with two nodes
    /// </summary>
    [ContextClass(TranslateID = 135, DefaultLabel = "Edge")]
    public class Edge : NativeEdge
    {
        public unsafe Edge(H_Edge* t) : base(t) { }

        /// <summary>
        /// Length with deducted multiplier
        /// </summary>
        /// <remarks>Unit: mm</remarks>
        [ContextProperty(TranslateID = 36, DefaultLabel = "Length (mm)")]
        public unsafe double Length
        {
            get
            {
                double edgeLength = Module1.vjr(pointer);
                GC.KeepAlive(this);
                return edgeLength;
            }
        }


        /// <summary>
        /// Real unmultiplied length
        /// </summary>
        /// <remarks>Unit: mm</remarks>
        [ContextProperty(TranslateID = 136, DefaultLabel ="Default length (mm)")]
        public unsafe double DefaultLength
        {
            get
            {
                double defaultLength = Module1.vjq(pointer);
                GC.KeepAlive(this);
                return defaultLength;
            }
        }
    }
}
