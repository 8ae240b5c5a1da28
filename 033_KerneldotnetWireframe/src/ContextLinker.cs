/*
 * Shared state for reading or writing a model: per-kind lists map an integer index to each object.
 * End edges whose edge is stored by index are queued for LinkEndEdgeToEdge, which must run only
 * after every edge is in edgeLink.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
    public class ContextLinker
    {
        public List<WireframeVertex> vertexLink;
        public List<WireframeEdge> edgeLink;
        public List<WireframeFace> faceLink;
        public List<WireframeAddonInfill> addonInfillLink;
        public List<WireframeCoveringFace> covfaceLink;
        public List<WireframeGroup> groupLink;

        public WireframeModel model;

        // To be resolved during link phase:
        public List<Tuple<WireframeEndEdge, int>> endEdgeToResolve;

        public void LinkEndEdgeToEdge()
        {
            // At this point all the edges are created.
            foreach (var endEdgeToSet in endEdgeToResolve)
            {
                // Item2 indexes edgeLink, and an index outside it throws. The queue is not
                // cleared, so a second call assigns the same edges again.
                endEdgeToSet.Item1.Edge = edgeLink[endEdgeToSet.Item2];
            }
        }

        public ContextLinker()
        {
            this.vertexLink = new List<WireframeVertex>();
            this.edgeLink = new List<WireframeEdge>();
            this.faceLink = new List<WireframeFace>();
            this.addonInfillLink = new List<WireframeAddonInfill>();
            this.covfaceLink = new List<WireframeCoveringFace>();
            this.groupLink = new List<WireframeGroup>();
            this.endEdgeToResolve = new List<Tuple<WireframeEndEdge, int>>();
        }

        public virtual bool Read(BRANEREN_MemoryReader buffer)
        {
            // The base Read and Write do nothing and report success.
            return true;
        }

        public virtual bool Write(BRANEREN_MemoryWriter buffer)
        {
            return true;
        }
    }
}
