/*
 * Specializes the wireframe face for building blocks, adding a back-face test based on
 * neighbouring faces and a check for membership in a block group. The constructors only forward to
 * the base face.
 */
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MemoryBuffer.Controllers;
using Kernel.dotnet.MemoryBuffer.Placemanet;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.DoubleIntervals;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Collections.Generic;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockWireframeFace : WireframeFace
    {
        /// <summary>
        /// A face that is not vertical is never a back face. A vertical face is one when any edge
        /// shared with another face has an inner enclosing angle below the fixed threshold and that
        /// neighbour's normal has z above 1e-05. Edges with no other face are skipped.
        /// </summary>
        public bool IsBackFace
        {
            get
            {
                if (!IsVertical) return false;

                foreach (WireframeEdge edge in this.Edges)
                {
                    WireframeFace neighbour = edge.AnotherFace(this);
                    if (neighbour == null) continue;

                    if ((edge.Category.InnerEnclosingAngle < 1.5707863267948965) && (neighbour.Normal.z > 1e-05))
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The same group test that the edge's IsInBlock uses.
        /// </summary>
        public bool IsIntoBlock { get { return (Group is BuildingBlockWireframeGroup); } }

        #region constructors
        protected internal BuildingBlockWireframeFace() { }
        protected internal BuildingBlockWireframeFace(IEnumerable<WireframeVertex> pVerts, IEnumerable<WireframeEdge> pEdges, WireframeModel pModel, string pCustomId = null)
            : base(pVerts, pEdges, pModel, pCustomId)
        { }

        /// <summary>
        /// Forwards to the base constructor with the source face and a null custom id.
        /// </summary>
        public BuildingBlockWireframeFace(IEnumerable<WireframeVertex> pVerts, IEnumerable<WireframeEdge> pEdges, BuildingBlockWireframeFace face, WireframeModel pModel) 
            : base(pVerts, pEdges, face, pModel, null)
        { }

        #endregion
    }    

}
