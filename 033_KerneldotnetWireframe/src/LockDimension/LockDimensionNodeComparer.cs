using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe.LockDimension
{
	/// <summary>
	/// Permet de comparer deux LockDimensionNode
	/// </summary>
	public class LockDimensionNodeComparer : IEqualityComparer<LockDimensionNode>
	{
		private LockOrientation DimOrientation;

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		/// <param name="orientation"></param>
		public LockDimensionNodeComparer(LockOrientation orientation)
		{
			DimOrientation = orientation;
		}

		/// <summary>
		/// Vérifie si les deux noeuds sont égaux.
		/// </summary>
		/// <param name="dim1"></param>
		/// <param name="dim2"></param>
		/// <returns></returns>
		public bool Equals(LockDimensionNode dim1, LockDimensionNode dim2)
		{
			if (dim1 == null)
			{
				if (dim2 == null)
					return true;
				else
					return false;
			}
			else if (dim2 == null)
				return false;

			// Two nodes are equal when their plane pairs match within the large tolerance in
			// either order, so (A,B) equals (B,A).
			return (Utility.PlaneApproximateEquals(dim1.Plane1, dim2.Plane1, ref MathUtils.ApproximateComparer.LargeTolerance) &&
					Utility.PlaneApproximateEquals(dim1.Plane2, dim2.Plane2, ref MathUtils.ApproximateComparer.LargeTolerance)) ||
					(Utility.PlaneApproximateEquals(dim1.Plane1, dim2.Plane2, ref MathUtils.ApproximateComparer.LargeTolerance) &&
					Utility.PlaneApproximateEquals(dim1.Plane2, dim2.Plane1, ref MathUtils.ApproximateComparer.LargeTolerance));
		}

		/// <summary>
		/// Récupère le hash code du noeud.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public int GetHashCode(LockDimensionNode node)
		{
			if (node == null)
				return 0;

			// Equal nodes must hash alike; equality is approximate within a tolerance, so no
			// bucketing of Distance keeps equal nodes together. All nodes share one hash value
			// and Equals decides.
			return 0;
		}
	}
}
