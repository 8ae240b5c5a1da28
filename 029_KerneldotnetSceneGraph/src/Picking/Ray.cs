namespace Kernel.dotnet.SceneGraph.Picking
{
	using System;
	using System.Runtime.InteropServices;
	using GlmSharp;

	/// <summary>A picking ray from an origin along a unit direction, handed to the scene as its
	/// native block.</summary>
	public class Ray
	{
		private readonly IntPtr block;

		public unsafe Ray(vec3 direction, vec3 origin)
		{
			block = Marshal.AllocHGlobal(sizeof(global::SceneGraph.Picking.Ray));
			global::SceneGraph.Picking.Ray* r = ToPointer();
			r->Origin = origin;
			r->Direction = direction.Normalized;
		}

		~Ray()
		{
			Marshal.FreeHGlobal(block);
		}

		public unsafe global::SceneGraph.Picking.Ray* ToPointer()
		{
			return (global::SceneGraph.Picking.Ray*)block;
		}

		public unsafe vec3 Origin => ToPointer()->Origin;

		public unsafe vec3 Direction => ToPointer()->Direction;

		/// <summary>
		/// Where the ray meets the plane (a, b, c, d: ax + by + cz + d = 0); false, with the point
		/// left as it was, when the ray runs parallel to the plane.
		/// </summary>
		public bool IntersectPlane(vec4 plane, ref vec3 intersection)
		{
			vec3 normal = new vec3(plane.x, plane.y, plane.z);
			float denominator = vec3.Dot(normal, Direction);
			if (Math.Abs(denominator) < 1e-9f)
				return false;
			float t = -(vec3.Dot(normal, Origin) + plane.w) / denominator;
			intersection = Origin + Direction * t;
			return true;
		}

		/// <summary>Möller-Trumbore: whether the ray hits triangle abc, and at which distance.</summary>
		internal static unsafe bool HitsTriangle(global::SceneGraph.Picking.Ray* ray, vec3 a, vec3 b, vec3 c, out float t)
		{
			t = 0f;
			vec3 e1 = b - a, e2 = c - a;
			vec3 p = vec3.Cross(ray->Direction, e2);
			float det = vec3.Dot(e1, p);
			if (Math.Abs(det) < 1e-9f)
				return false;
			float inv = 1f / det;
			vec3 s = ray->Origin - a;
			float u = vec3.Dot(s, p) * inv;
			if (u < 0f || u > 1f)
				return false;
			vec3 q = vec3.Cross(s, e1);
			float v = vec3.Dot(ray->Direction, q) * inv;
			if (v < 0f || u + v > 1f)
				return false;
			t = vec3.Dot(e2, q) * inv;
			return t >= 0f;
		}

		/// <summary>Whether a point lies on the inner side of every plane of the volume.</summary>
		internal static unsafe bool Inside(global::SceneGraph.Picking.Pyramid* pyr, vec3 point)
		{
			vec4* planes = &pyr->P0;
			for (int i = 0; i < pyr->PlaneCount && i < 6; i++)
			{
				vec4 pl = planes[i];
				if (pl.x * point.x + pl.y * point.y + pl.z * point.z + pl.w < 0f)
					return false;
			}
			return true;
		}
	}
}
