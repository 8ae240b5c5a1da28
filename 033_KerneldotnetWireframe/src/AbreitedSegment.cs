/*
 * Describes a span from Start to End widened by StartOffset before it and EndOffset after it.
 * Intersect and Extend work on that widened span, while CompareTo orders by Start alone.
 */
using System;
using System.Linq;

namespace Kernel.dotnet.Wireframe
{
    public class AbreitedSegment : IComparable<AbreitedSegment>
    {
        public double Start;
        public double End;
        public double StartOffset;
        public double EndOffset;

        public LockDimension.LockDimensionNode LockDimensionNode;

        public double FullLength
        {
            get
            {
                return End - Start + StartOffset + EndOffset;
            }
        }

        public bool Intersect(AbreitedSegment segment)
        {
            return Start - StartOffset <= segment.End + segment.EndOffset && End + EndOffset >= segment.Start - segment.StartOffset;
        }

        public void Extend(AbreitedSegment segment)
        {
            // Grows the offsets so this widened span covers the other's, and never shrinks them.
            // For example, Start 5 against another segment with Start 3 and StartOffset 1 gives
            // 5−3+1=3, so this span now reaches 2.
            StartOffset = Math.Max(StartOffset, Start - segment.Start + segment.StartOffset);
            EndOffset = Math.Max(EndOffset, segment.End - End + segment.EndOffset);
        }

        public int CompareTo(AbreitedSegment other)
        {
            if (other == null)
            {
                return 1;
            }
            return Start.CompareTo(other.Start);
        }
    }
}
