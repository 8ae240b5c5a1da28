/*
 * Adds no fields or behaviour of its own: each of its four constructors hands its arguments
 * straight to the matching WireframeVertex constructor, the last one taking an existing vertex and
 * a target model.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// This Vertex implementation is tailored to the use in conjunction with BuildingBlockWireframeModel.
    /// </summary>
    public class BuildingBlockWireframeVertex : WireframeVertex
    {
        public BuildingBlockWireframeVertex()
        {
        }

        public BuildingBlockWireframeVertex(BuildingBlockWireframeModel pModel)
            : base(pModel)
        {
        }

        /// <summary>
        /// Limited to this assembly and subclasses; when pCustomId is left out, null is passed to
        /// the base.
        /// </summary>
        protected internal BuildingBlockWireframeVertex(Vect3 pCoords, WireframeModel pModel, string pCustomId = null)
            : base(pCoords, pModel, pCustomId)
        {
        }

        public BuildingBlockWireframeVertex(BuildingBlockWireframeVertex vert, BuildingBlockWireframeModel pModel)
            : base(vert, pModel)
        {
        }
    }
}
