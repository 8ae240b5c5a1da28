/*
 * Tracks what changed since the last Validate. Four sets collect changed vertices, edges, faces
 * and add-on infills, and two flags mark blocks and objects as invalid. A consumer reads the
 * change lists and flags, then calls Validate to clear the sets and set both flags back to true.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.Wireframe
{
    public class SceneUpdater
    {
        public bool AreBlockValid { get; private set; } = true;
        public bool AreObjectsValid { get; private set; } = true;

        /// <summary>
        /// The sets ignore duplicates, so an object reported many times appears once.
        /// </summary>
        private HashSet<WireframeVertex> vertexChanged = new HashSet<WireframeVertex>();
        private HashSet<WireframeEdge> edgeChanged = new HashSet<WireframeEdge>();
        private HashSet<WireframeFace> faceChanged = new HashSet<WireframeFace>();
        private HashSet<WireframeAddonInfill> addonInfillChanged = new HashSet<WireframeAddonInfill>();

        public void Validate()
        {
            vertexChanged.Clear();
            edgeChanged.Clear();
            faceChanged.Clear();
            addonInfillChanged.Clear();
            AreBlockValid = true;
            AreObjectsValid = true;
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<WireframeVertex> VertexChanged
        {
            get
            {
                // Each read returns a new read-only copy, so later changes to the set don't show
                // in it. The order follows HashSet enumeration, which is not guaranteed.
                return vertexChanged.ToList().AsReadOnly();
            }
        }
        /// <summary>
        /// OnVertexChanged and Invalidate add to the same set and have the same effect; the edge,
        /// face and add-on infill pairs below work the same way.
        /// </summary>
        public void OnVertexChanged(WireframeVertex vertex)
        {
            vertexChanged.Add(vertex);
        }
        public void Invalidate(WireframeVertex vertex)
        {
            vertexChanged.Add(vertex);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<WireframeEdge> EdgeChanged
        {
            get
            {
                return edgeChanged.ToList().AsReadOnly();
            }
        }
        public void OnEdgeChanged(WireframeEdge edge)
        {
            edgeChanged.Add(edge);
        }
        public void Invalidate(WireframeEdge edge)
        {
            edgeChanged.Add(edge);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<WireframeFace> FaceChanged
        {
            get
            {
                return faceChanged.ToList().AsReadOnly();
            }
        }
        public void OnFaceChanged(WireframeFace face)
        {
            faceChanged.Add(face);
        }
        public void Invalidate(WireframeFace face)
        {
            faceChanged.Add(face);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<WireframeAddonInfill> AddonInfillChanged
        {
            get
            {
                return addonInfillChanged.ToList().AsReadOnly();
            }
        }
        public void OnAddonInfillChanged(WireframeAddonInfill addonInfill)
        {
            addonInfillChanged.Add(addonInfill);
        }
        public void Invalidate(WireframeAddonInfill addonInfill)
        {
            addonInfillChanged.Add(addonInfill);
        }

        public void InvalidateBlocks()
        {
            // Stays false until the next Validate, since nothing else sets it back.
            AreBlockValid = false;
        }

        public void InvalidateObjects()
        {
            AreObjectsValid = false;
        }
    }
}
