/*
 * Describes one beam as a mutable record: its node ids, the wireframe edges it covers, a profile,
 * four limit types, a gamma value, whether it is a transom or mullion, fixed and infill flags, and
 * its overall and per-segment results.
 */
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;

namespace Framework3D.Static3D
{
    class Static3DBeam
    {
        internal enum Static3DBeamType
        {
             TRANSOM,
             MULLION
        }
        public int ID;
        public List<int> Nodes;
        public Static3DProfile Profile;
        public LimitType LimitRelativeX; 
        public LimitType LimitRelativeY; 
        public LimitType LimitAbsoluteX; 
        public LimitType LimitAbsoluteY; 
        public double Gamma;

        public List<WireframeEdge> Edges;
        public Static3DBeamType Type;
        public bool IsFixed;
        public bool IsInfillInternal;
        public WireframeEdgeStatic3DResults Result;
        public List<WireframeEdgeStatic3DResults> SegmentResults;

        /// <summary>
        /// Only the two lists start empty; Profile, Result and SegmentResults stay null until
        /// assigned.
        /// </summary>
        public Static3DBeam()
        {
            Edges = new List<WireframeEdge>();
            Nodes = new List<int>();
        }
    }
}
