namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;

	// What the LORRETOR views do with an execution edge: its bounds once placed, its drawing as
	// outlines only, and its cross section (the bar's section drawing in place of its profile).
	public partial class ExecutionEdge
	{
		/// <summary>The edge is drawn as its outlines only, without filled faces.</summary>
		public bool DrawsWireframe { get; private set; }

		public void DrawWireframe(bool wireframe)
		{
			DrawsWireframe = wireframe;
		}

		/// <summary>Shows the section drawing's contour in place of the extruded profile.</summary>
		public void SetCrossSection(List<Tuple<vec2, bool>> contour)
		{
			profile.Clear();
			profile.AddRange(contour);
		}

		/// <summary>
		/// Widens min and max by every corner of the extruded profile (at both ends of the edge),
		/// taken through the edge's own transform and then through modelMatrix.
		/// </summary>
		public void ComputeTransformedBoundingBoxSlow(ref vec3 min, ref vec3 max, ref mat4 modelMatrix)
		{
			mat4 matrix = modelMatrix * Transform;
			foreach (Tuple<vec2, bool> point in profile)
			{
				foreach (float z in new[] { 0f, Length })
				{
					vec4 p = matrix * new vec4(point.Item1.x, point.Item1.y, z, 1f);
					vec3 q = new vec3(p.x, p.y, p.z);
					min = vec3.Min(min, q);
					max = vec3.Max(max, q);
				}
			}
		}
	}
}
