/*
 * Declares a vertex lookup for a group: find by position, add and remove vertices, refresh and
 * invalidate.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe.Queries
{
	public interface IWireframeQueryExecutor
	{
		WireframeGroup OwnerGroup
		{
			get;
		}
		void Update();

		WireframeVertex FindVertex( Vect3 position );

		void AddVertex( WireframeVertex pVertex );

		void RemoveVertex( WireframeVertex pVertex );

		void Invalidate();
	}
}
