/*
 * Gives an element that has no resource a new default one of its kind, and always replaces
 * existing resources with clones, since the base is built with duplication on.
 */
namespace Kernel.dotnet.Wireframe.Resources
{
	public class WireframeResourceValidator : DefaultWireframeResourceValidator
	{
		protected override WireframeVertexResource CreateDefaultVertexResource( WireframeVertex vertex )
		{
			return new WireframeVertexResource();
		}

		protected override WireframeEdgeResource CreateDefaultEdgeResource( WireframeEdge edge )
		{
			return new WireframeEdgeResource();
		}

		protected override WireframeFaceResource CreateDefaultFaceResource( WireframeFace face )
		{
            return new WireframeFaceResource();
        }

        public WireframeResourceValidator()
            : base( true )
        {
        }
	}
}
