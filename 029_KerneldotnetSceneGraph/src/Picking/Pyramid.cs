namespace Kernel.dotnet.SceneGraph.Picking
{
	using System.Collections.Generic;
	using System.Linq;
	using GlmSharp;

	/// <summary>
	/// The volume that a rubber band drawn on the screen sweeps through the world: bounded by the
	/// four planes through the picking rays of its corners (a frustum in perspective, a box seen
	/// head-on otherwise).
	/// </summary>
	public class Pyramid
	{
		private readonly List<Plane3D> sides = new List<Plane3D>();

		/// <summary>The corner rays in order around the band.</summary>
		public Pyramid(Ray[] corners)
		{
			vec3 inside = vec3.Zero;
			foreach (Ray r in corners)
				inside += r.Origin + r.Direction;
			inside /= corners.Length;
			for (int i = 0; i < corners.Length; i++)
			{
				Ray a = corners[i], b = corners[(i + 1) % corners.Length];
				vec3 normal = vec3.Cross(a.Direction, b.Origin + b.Direction - a.Origin);
				Plane3D side = new Plane3D(a.Origin, normal);
				if (side.Distance(inside) < 0f)
					side = new Plane3D(a.Origin, -normal);
				sides.Add(side);
			}
		}

		public bool Contains(vec3 point)
		{
			return sides.All(s => s.Distance(point) >= 0f);
		}
	}
}
