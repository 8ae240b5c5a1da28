namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using GlmSharp;
	using Kernel.dotnet.SceneGraph.Picking;

	/// <summary>The standard views a camera can be put to (the viewer names some in lower case).</summary>
	public enum DefaultView
	{
		Front,
		Back,
		Left,
		Right,
		Top,
		Bottom,
		Isometric,
		Perspective,
		PerspectiveInversed,
		front = Front,
		back = Back,
		side = Right,
		top = Top,
		bottom = Bottom,
		isometric = Isometric
	}

	/// <summary>
	/// A camera orbiting a vision centre (z up): AngleZ turns it about the vertical axis, Phi lifts
	/// it, DistFromVisionCenter is its distance. It turns viewport points into picking rays.
	/// </summary>
	public class Camera
	{
		private const float FieldOfView = (float)(Math.PI / 4d);
		private DefaultView view;

		public Camera(int width, int height, vec3 visionCenter, float distance, float phi, float angleZ)
		{
			UpdateProjection(width, height);
			VisionCenter = visionCenter;
			DistFromVisionCenter = distance;
			Phi = phi;
			AngleZ = angleZ;
			Perspective = true;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }

		public vec3 VisionCenter { get; set; }

		public float DistFromVisionCenter { get; set; }

		public float Phi { get; set; }

		public float AngleZ { get; set; }

		public bool Perspective { get; set; }

		public void SetAngles(float phi, float angleZ)
		{
			Phi = phi;
			AngleZ = angleZ;
		}

		public DefaultView View
		{
			get { return view; }
			set
			{
				view = value;
				const float q = (float)(Math.PI / 2d);
				switch (value)
				{
					case DefaultView.Front: SetAngles(0f, 0f); break;
					case DefaultView.Back: SetAngles(0f, 2f * q); break;
					case DefaultView.Left: SetAngles(0f, -q); break;
					case DefaultView.Right: SetAngles(0f, q); break;
					case DefaultView.Top: SetAngles(q * 0.999f, 0f); break;
					case DefaultView.Bottom: SetAngles(-q * 0.999f, 0f); break;
					case DefaultView.PerspectiveInversed: SetAngles(q / 2f, 2.5f * q); break;
					default: SetAngles(q / 2f, q / 2f); break;
				}
			}
		}

		/// <summary>Unit vector from the vision centre towards the eye.</summary>
		private vec3 Backward => new vec3((float)(Math.Sin(AngleZ) * Math.Cos(Phi)), (float)(-Math.Cos(AngleZ) * Math.Cos(Phi)), (float)Math.Sin(Phi));

		public vec3 Position => VisionCenter + Backward * DistFromVisionCenter;

		public vec3 LookDirection => -Backward;

		private vec3 RightVector => new vec3((float)Math.Cos(AngleZ), (float)Math.Sin(AngleZ), 0f);

		private vec3 UpVector => vec3.Cross(RightVector, LookDirection).Normalized;

		public void UpdateProjection(int width, int height)
		{
			Width = Math.Max(width, 1);
			Height = Math.Max(height, 1);
		}

		/// <summary>Half the height of the view at the vision centre.</summary>
		private float HalfHeight => DistFromVisionCenter * (float)Math.Tan(FieldOfView / 2f);

		/// <summary>The picking ray through a viewport point.</summary>
		public Ray Cast(Point location)
		{
			float x = 2f * location.X / Width - 1f;
			float y = 1f - 2f * location.Y / Height;
			float aspect = (float)Width / Height;
			if (Perspective)
			{
				float t = (float)Math.Tan(FieldOfView / 2f);
				vec3 dir = LookDirection + RightVector * (x * t * aspect) + UpVector * (y * t);
				return new Ray(dir, Position);
			}
			vec3 origin = Position + RightVector * (x * HalfHeight * aspect) + UpVector * (y * HalfHeight);
			return new Ray(LookDirection, origin);
		}

		/// <summary>Moves the camera closer (factor below 1) or farther.</summary>
		public void Zoom(float factor)
		{
			DistFromVisionCenter *= factor;
		}

		/// <summary>Turns the camera about the vision centre by a mouse drag.</summary>
		public void Rotate(vec2 from, vec2 to)
		{
			const float speed = 0.01f, limit = (float)(Math.PI / 2d) * 0.999f;
			AngleZ -= (to.x - from.x) * speed;
			Phi = Math.Max(-limit, Math.Min(limit, Phi + (to.y - from.y) * speed));
		}

		/// <summary>Shifts the vision centre so the scene follows a mouse drag.</summary>
		public void Pan(vec2 from, vec2 to)
		{
			float perPixel = 2f * HalfHeight / Height;
			VisionCenter = VisionCenter - RightVector * ((to.x - from.x) * perPixel) + UpVector * ((to.y - from.y) * perPixel);
		}

		/// <summary>Centres the camera on an element's meshes and moves it back until they fit.</summary>
		public void Focus(Scene scene, GraphElement element)
		{
			vec3 min = new vec3(float.MaxValue), max = new vec3(float.MinValue);
			bool any = false;
			foreach (GraphElement e in element.DeepEnumerator)
			{
				Mesh mesh = e as Mesh;
				if (mesh == null)
					continue;
				vertex[] verts = null;
				int[] idx = null;
				mesh.GetMesh(ref verts, ref idx);
				mat4 world = mesh.WorldTransform;
				foreach (vertex v in verts)
				{
					vec3 p = new vec3(world * new vec4(v.coords, 1f));
					min = vec3.Min(min, p);
					max = vec3.Max(max, p);
					any = true;
				}
			}
			if (!any)
				return;
			VisionCenter = (min + max) * 0.5f;
			float radius = Math.Max((max - min).Length * 0.5f, 1f);
			DistFromVisionCenter = radius / (float)Math.Sin(FieldOfView / 2f);
		}

		public void Release()
		{
		}
	}
}
