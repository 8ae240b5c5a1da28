/*
 * Declares, in this part of WireframeModel, the model's two operation states and the delegate
 * signatures used for model notifications about the whole model, any element, single vertices,
 * vertex moves by an offset (one vertex or lists of vertices with offsets), edges, faces and
 * groups.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Kernel.dotnet.SceneGraph;

namespace Kernel.dotnet.Wireframe
{
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {
        /// <summary>
        /// StandBy is the zero value, so it is what an unassigned field of this type holds.
        /// </summary>
        public enum OperationStates
        {
            StandBy,
            ReceivingOperations
        }

        public delegate void WireframeDelegate();
        public delegate void WireframeElementDelegate(WireframeElement pElement);
        public delegate void VertexDelegate(WireframeVertex pVertex);
        public delegate void VertexMoveDelegate(WireframeVertex pVertex, Vect3 pOffset);
        public delegate void VerticesMoveDelegate(List<WireframeVertex> pVerts, List<Vect3> pOffsets);
        public delegate void EdgeDelegate(WireframeEdge pEdge);
        public delegate void FaceDelegate(WireframeFace pFace);
        public delegate void GroupDelegate(WireframeGroup pGroup);
        public delegate void GroupMoveDelegate(WireframeGroup pObject);
    }
}
