/*
 * Holds the per-edge results of a static 3D check: section values Ix, Iy, Wx and Wy; for each of X
 * and Y a displacement ratio, value and limit and a stress ratio, value and limit; a validation
 * status; beam segments; and node indices. Infill edges also carry their two end positions and the
 * other infill edge results they cross. The default constructor gives a blank record and the copy
 * constructor duplicates an existing one.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeEdgeStatic3DResults
    {
        public int ID;
        public double Ix;
        public double Iy;

        public double Wx;
        public double Wy;

        public double DisplacementRatioX;
        public double DisplacementX;
        public double DisplacementLimitX;
        public double DisplacementRatioY;
        public double DisplacementY;
        public double DisplacementLimitY;
        public double StressRatioX;
        public double StressX;
        public double StressLimitX;
        public double StressRatioY;
        public double StressY;
        public double StressLimitY;
        public Static3DEdgeValidationStatus ValidationStatus;
        public List<Static3DBeamSegment> Segments;
        public List<int> NodesOnSegments;

        public bool IsEmpty;  // Infill edges that are outside the infill area are empty.

        // Fields specific to infill edges.
        public bool IsInfillEdge;  // If true, this edge is actually a cross edge representing intersections between 2D wireframe edges.
        public Vect3 InfillEdgeStart;  // Position of the first end (at its minimum z-coordinate of the two ends).
        public Vect3 InfillEdgeEnd;   // Position of the other end (at its maximum z-coordinate of the two ends).
        public List<WireframeEdgeStatic3DResults> InfillEdgeOtherResults;  // List of all other infill edges intersected by this edge.

        /// <summary>
        /// In the blank state ID is -1, every ratio, value and limit is 0.0, the status is
        /// NotValidated, the lists are empty and both infill ends are Vect3.Zero, so a fresh record
        /// reads as an unchecked, non-empty, non-infill edge.
        /// </summary>
        public WireframeEdgeStatic3DResults()
        {
            ID = -1;
            // The four section values start at double.MaxValue rather than zero and keep it until
            // a caller assigns them.
            Ix = double.MaxValue;
            Iy = double.MaxValue;
            Wx = double.MaxValue;
            Wy = double.MaxValue;
            DisplacementRatioX = 0.0;
            DisplacementX = 0.0;
            DisplacementLimitX = 0.0;
            DisplacementRatioY = 0.0;
            DisplacementY = 0.0;
            DisplacementLimitY = 0.0;
            StressRatioX = 0.0;
            StressX = 0.0;
            StressLimitX = 0.0;
            StressRatioY = 0.0;
            StressY = 0.0;
            StressLimitY = 0.0;
            ValidationStatus = Static3DEdgeValidationStatus.NotValidated;
            Segments = new List<Static3DBeamSegment>();
            NodesOnSegments = new List<int>();
            IsEmpty = false;
            IsInfillEdge = false;
            InfillEdgeStart = Vect3.Zero;
            InfillEdgeEnd = Vect3.Zero;
            InfillEdgeOtherResults = new List<WireframeEdgeStatic3DResults>();
        }

        /// <summary>
        /// Scalars and the status are copied field by field, and each of the three lists is rebuilt
        /// as a new list, so adding or removing items on the copy leaves src untouched. The
        /// Static3DBeamSegment and result objects inside the lists are the same instances, so
        /// editing one of them shows through both records. A null src throws NullReferenceException
        /// at the first read.
        /// </summary>
        public WireframeEdgeStatic3DResults(WireframeEdgeStatic3DResults src)
        {
            ID = src.ID;
            Ix = src.Ix;
            Iy = src.Iy;
            Wx = src.Wx;
            Wy = src.Wy;
            DisplacementRatioX = src.DisplacementRatioX;
            DisplacementX = src.DisplacementX;
            DisplacementLimitX = src.DisplacementLimitX;
            DisplacementRatioY = src.DisplacementRatioY;
            DisplacementY = src.DisplacementY;
            DisplacementLimitY = src.DisplacementLimitY;
            StressRatioX = src.StressRatioX;
            StressX = src.StressX;
            StressLimitX = src.StressLimitX;
            StressRatioY = src.StressRatioY;
            StressY = src.StressY;
            StressLimitY = src.StressLimitY;
            ValidationStatus = src.ValidationStatus;
            Segments = new List<Static3DBeamSegment>(src.Segments);
            NodesOnSegments = new List<int>(src.NodesOnSegments);
            IsEmpty = src.IsEmpty;
            IsInfillEdge = src.IsInfillEdge;
            InfillEdgeStart = src.InfillEdgeStart;
            InfillEdgeEnd = src.InfillEdgeEnd;
            InfillEdgeOtherResults = new List<WireframeEdgeStatic3DResults>(src.InfillEdgeOtherResults);
        }
    }
}
