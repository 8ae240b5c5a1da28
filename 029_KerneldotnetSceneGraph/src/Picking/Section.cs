namespace Kernel.dotnet.SceneGraph.Picking
{
	using GlmSharp;

	/// <summary>A cut drawn on the screen, as the segment between its two ends in the world.</summary>
	public class Section
	{
		public Section(vec3 start, vec3 end)
		{
			Start = start;
			End = end;
		}

		public vec3 Start { get; set; }

		public vec3 End { get; set; }
	}

	/// <summary>A plane of the world: a point of it and its unit normal.</summary>
	public class Plane3D
	{
		public Plane3D(vec3 point, vec3 normal)
		{
			Point = point;
			Normal = normal.Normalized;
		}

		public vec3 Point { get; set; }

		public vec3 Normal { get; set; }

		/// <summary>Signed distance of a point from the plane, along the normal.</summary>
		public float Distance(vec3 p)
		{
			return vec3.Dot(p - Point, Normal);
		}
	}
}
