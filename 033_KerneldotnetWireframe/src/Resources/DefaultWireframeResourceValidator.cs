/*
 * Walks the vertices, edges and faces of an element source and gives each element a resource
 * chosen by the Get methods. Validate runs the three passes in the order Sequence picks, which a
 * subclass can change by overriding it. An element with no resource gets the CreateDefault result,
 * which is null here, so it stays without one unless a subclass overrides those methods. An
 * element that has a resource keeps that object, or with AlwaysDuplicate set receives the result
 * of its Clone.
 */
namespace Kernel.dotnet.Wireframe.Resources
{
    public class DefaultWireframeResourceValidator : IWireframeResourceValidator
    {
        /// <summary>
        /// Decides whether an existing resource is replaced by its clone or left as it is.
        /// </summary>
        public bool AlwaysDuplicate { get; }

        /// <summary>
        /// Duplication is on unless the caller passes false.
        /// </summary>
        public DefaultWireframeResourceValidator( bool alwaysDuplicate = true )
        {
            AlwaysDuplicate = alwaysDuplicate;
        }

        /// <summary>
        /// Order of the three passes in Validate; matters when a subclass's pass reads what an
        /// earlier pass set.
        /// </summary>
        protected virtual ValidationSequence Sequence => ValidationSequence.VerticesEdgesFaces;

        /// <summary>
        /// A Sequence value outside the six listed cases matches no branch, and nothing is
        /// validated.
        /// </summary>
        public void Validate( IWireframeElementSource wireframeElements )
        {
            switch ( Sequence )
            {
                case ValidationSequence.VerticesEdgesFaces:
                    ValidateVertices( wireframeElements );
                    ValidateEdges( wireframeElements );
                    ValidateFaces( wireframeElements );
                    break;

                case ValidationSequence.VerticesFacesEdges:
                    ValidateVertices( wireframeElements );
                    ValidateFaces( wireframeElements );
                    ValidateEdges( wireframeElements );
                    break;

                case ValidationSequence.EdgesVerticesFaces:
                    ValidateEdges( wireframeElements );
                    ValidateVertices( wireframeElements );
                    ValidateFaces( wireframeElements );
                    break;

                case ValidationSequence.EdgesFacesVertices:
                    ValidateEdges( wireframeElements );
                    ValidateFaces( wireframeElements );
                    ValidateVertices( wireframeElements );
                    break;

                case ValidationSequence.FacesVerticesEdges:
                    ValidateFaces( wireframeElements );
                    ValidateVertices( wireframeElements );
                    ValidateEdges( wireframeElements );
                    break;

                case ValidationSequence.FacesEdgesVertices:
                    ValidateFaces( wireframeElements );
                    ValidateEdges( wireframeElements );
                    ValidateVertices( wireframeElements );
                    break;
            }
        }

        /// <summary>
        /// Assigns to every vertex, even when the resource returned is the one it already had.
        /// </summary>
        protected virtual void ValidateVertices( IWireframeElementSource wireframeElements )
        {
            foreach ( var vertex in wireframeElements.Verts )
                vertex.Resource = GetValidVertexResource( vertex );
        }

        protected virtual void ValidateEdges( IWireframeElementSource wireframeElements )
        {
            foreach ( var edge in wireframeElements.Edges )
                edge.Resource = GetValidEdgeResource( edge );
        }

        protected virtual void ValidateFaces( IWireframeElementSource wireframeElements )
        {
            foreach ( var face in wireframeElements.Faces )
                face.Resource = GetValidFaceResource( face );
        }

        /// <summary>
        /// Returns null, so an edge without a resource is left without one.
        /// </summary>
        protected virtual WireframeEdgeResource CreateDefaultEdgeResource( WireframeEdge edge )
        {
            return null;
        }

        /// <summary>
        /// Returns null, so a face without a resource is left without one.
        /// </summary>
        protected virtual WireframeFaceResource CreateDefaultFaceResource( WireframeFace face )
        {
            return null;
        }

        /// <summary>
        /// Returns null, so a vertex without a resource is left without one.
        /// </summary>
        protected virtual WireframeVertexResource CreateDefaultVertexResource( WireframeVertex vertex )
        {
            return null;
        }

        /// <summary>
        /// With no resource the default is used; with one and AlwaysDuplicate false the same object
        /// returns; with AlwaysDuplicate true a clone replaces it.
        /// </summary>
        protected virtual WireframeEdgeResource GetValidEdgeResource( WireframeEdge edge )
        {
            var res = edge.Resource;
            
            if ( res == null )
                return CreateDefaultEdgeResource( edge );
            
            if ( !AlwaysDuplicate )
                return res;
            
            // Clone is typed as WireframeResource, and the cast throws InvalidCastException if it
            // returns anything that is not an edge resource.
            return (WireframeEdgeResource)res.Clone();
        }

        protected virtual WireframeFaceResource GetValidFaceResource( WireframeFace face )
        {
            var res = face.Resource;
            
            if ( res == null )
                return CreateDefaultFaceResource( face );
            
            if ( !AlwaysDuplicate )
                return res;
            
            // The cast throws InvalidCastException if Clone returns something other than a face
            // resource.
            return (WireframeFaceResource)res.Clone();
        }

        protected virtual WireframeVertexResource GetValidVertexResource( WireframeVertex vertex )
        {
            var res = vertex.Resource;
            
            if ( res == null )
                return CreateDefaultVertexResource( vertex );
            
            if ( !AlwaysDuplicate )
                return res;
            
            // The cast throws InvalidCastException if Clone returns something other than a vertex
            // resource.
            return (WireframeVertexResource)res.Clone();
        }
        /// <summary>
        /// All six orders of the three passes.
        /// </summary>
        public enum ValidationSequence
        {
            VerticesEdgesFaces,
            VerticesFacesEdges,
            EdgesVerticesFaces,
            EdgesFacesVertices,
            FacesVerticesEdges,
	        FacesEdgesVertices
        }
    }
}
