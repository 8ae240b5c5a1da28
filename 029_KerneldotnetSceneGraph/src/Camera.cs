namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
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
		backside = Left,
		back_isometric = PerspectiveInversed,
		top = Top,
		bottom = Bottom,
		isometric = Isometric,
		// The names that the other files of the framework editor and its Static3D calculation use.
		Above = Top,
		// The names of the piece article's drawing views (front/back, left/right, top/bottom, isometric, all).
		kBitFrontBackView = Front,
		kBitLeftRightView = Left,
		kBitTopBottomView = Top,
		kBitISO = Isometric,
		Iso = Isometric,
		DV_ViewAll = PerspectiveInversed + 1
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

		/// <summary>A camera that looks at the vision centre from the default (perspective) direction.</summary>
		public Camera(int width, int height, vec3 visionCenter, float distance)
			: this(width, height, visionCenter, distance, (float)(Math.PI / 4d), (float)(Math.PI / 4d))
		{
		}

		public int Width { get; private set; }

		public int Height { get; private set; }

		public vec3 VisionCenter { get; set; }

		public float DistFromVisionCenter { get; set; }

		public float Phi { get; set; }

		public float AngleZ { get; set; }

		/// <summary>The camera's angle above the horizontal plane (its pitch).</summary>
		public float AngleX => Phi;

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

		/// <summary>The whole placement of the camera, to be put back later.</summary>
		public CameraPosition CompletePosition
		{
			get
			{
				return new CameraPosition { VisionCenter = VisionCenter, DistFromVisionCenter = DistFromVisionCenter, Phi = Phi, AngleZ = AngleZ, Perspective = Perspective, View = view };
			}
			set
			{
				view = value.View;
				VisionCenter = value.VisionCenter;
				DistFromVisionCenter = value.DistFromVisionCenter;
				SetAngles(value.Phi, value.AngleZ);
				Perspective = value.Perspective;
			}
		}

		/// <summary>Unit vector from the vision centre towards the eye.</summary>
		private vec3 Backward => new vec3((float)(Math.Sin(AngleZ) * Math.Cos(Phi)), (float)(-Math.Cos(AngleZ) * Math.Cos(Phi)), (float)Math.Sin(Phi));

		public vec3 Position => VisionCenter + Backward * DistFromVisionCenter;

		/// <summary>
		/// Direction the camera looks in; setting it turns the camera about its vision centre.
		/// </summary>
		public vec3 LookDirection
		{
			get { return -Backward; }
			set
			{
				vec3 b = -value.NormalizedSafe;
				SetAngles((float)Math.Asin(Math.Max(-1f, Math.Min(1f, b.z))), (float)Math.Atan2(b.x, -b.y));
			}
		}

		private vec3 RightVector => new vec3((float)Math.Cos(AngleZ), (float)Math.Sin(AngleZ), 0f);

		private vec3 UpVector => vec3.Cross(RightVector, LookDirection).Normalized;

		/// <summary>How fast a drag turns the camera (radians per pixel, times 0.01).</summary>
		public float Speed { get; set; } = 1f;

		/// <summary>When set, dragging does not lift or lower the camera.</summary>
		public bool PitchLocked { get; set; }

		/// <summary>The camera slides over the grid (panning keeps the height) instead of turning about the vision centre.</summary>
		public bool GridSlide { get; set; }

		/// <summary>World to camera: the eye at the origin looking down -Z, up along +Y.</summary>
		public mat4 ViewMatrix
		{
			get
			{
				vec3 f = LookDirection, r = RightVector, u = UpVector, e = Position;
				return new mat4(
					r.x, u.x, -f.x, 0f,
					r.y, u.y, -f.y, 0f,
					r.z, u.z, -f.z, 0f,
					-vec3.Dot(r, e), -vec3.Dot(u, e), vec3.Dot(f, e), 1f);
			}
		}

		/// <summary>Camera to clip space: a perspective of the field of view, or the orthographic box
		/// of the view at the vision centre.</summary>
		public mat4 ProjectionMatrix
		{
			get
			{
				float aspect = (float)Width / Height;
				float near = Math.Max(DistFromVisionCenter * 0.001f, 1e-3f), far = DistFromVisionCenter * 100f + 1f;
				if (Perspective)
				{
					float f = 1f / (float)Math.Tan(FieldOfView / 2f);
					return new mat4(f / aspect, 0f, 0f, 0f, 0f, f, 0f, 0f, 0f, 0f, (far + near) / (near - far), -1f, 0f, 0f, 2f * far * near / (near - far), 0f);
				}
				float h = HalfHeight, w = h * aspect;
				return new mat4(1f / w, 0f, 0f, 0f, 0f, 1f / h, 0f, 0f, 0f, 0f, -2f / (far - near), 0f, 0f, 0f, -(far + near) / (far - near), 1f);
			}
		}

		/// <summary>The viewport pixel (x right, y down) a world point shows at.</summary>
		public vec2 ProjectToViewport(vec3 point)
		{
			vec4 clip = ProjectionMatrix * (ViewMatrix * new vec4(point, 1f));
			float x = clip.x / clip.w, y = clip.y / clip.w;
			return new vec2((x + 1f) * 0.5f * Width, (1f - y) * 0.5f * Height);
		}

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

		/// <summary>The volume that a rubber band from one corner to the other sweeps through the world.</summary>
		public Picking.Pyramid Cast(Point start, Point end)
		{
			return new Picking.Pyramid(new[] { Cast(start), Cast(new Point(end.X, start.Y)), Cast(end), Cast(new Point(start.X, end.Y)) });
		}

		/// <summary>
		/// The cut drawn on the screen from one point to another, at the depth of the vision
		/// centre: where the picking rays through the two points cross the plane that faces the
		/// camera there.
		/// </summary>
		public Section CastSection(Point start, Point end)
		{
			return new Section(AtVisionDepth(Cast(start)), AtVisionDepth(Cast(end)));
		}

		/// <summary>The plane that the cut drawn on the screen sweeps through the world, seen from the camera.</summary>
		public Plane3D CastPlane3D(Point start, Point end)
		{
			Ray ray = Cast(start);
			vec3 s = AtVisionDepth(ray), e = AtVisionDepth(Cast(end));
			return new Plane3D(s, vec3.Cross(e - s, ray.Direction));
		}

		private vec3 AtVisionDepth(Ray ray)
		{
			float t = vec3.Dot(VisionCenter - ray.Origin, LookDirection) / vec3.Dot(ray.Direction, LookDirection);
			return ray.Origin + ray.Direction * t;
		}

		/// <summary>Moves the camera closer (factor below 1) or farther.</summary>
		public void Zoom(float factor)
		{
			DistFromVisionCenter *= factor;
		}

		/// <summary>Centres on the given point and zooms so the lasso rectangle (in pixels) fills the view.</summary>
		public void ZoomWithLassoIn(Point start, Point end, vec3 center)
		{
			float fraction = Math.Max(Math.Abs(end.X - start.X) / (float)Width, Math.Abs(end.Y - start.Y) / (float)Height);
			VisionCenter = center;
			Zoom(Math.Max(fraction, 0.001f));
		}

		/// <summary>Turns the camera about the vision centre by a mouse drag.</summary>
		public void Rotate(vec2 from, vec2 to)
		{
			float speed = 0.01f * Speed;
			const float limit = (float)(Math.PI / 2d) * 0.999f;
			AngleZ -= (to.x - from.x) * speed;
			if (!PitchLocked)
				Phi = Math.Max(-limit, Math.Min(limit, Phi + (to.y - from.y) * speed));
		}

		/// <summary>Lifts the camera by angleX and turns it about the vertical by angleZ (radians).</summary>
		public void Rotate(float angleX, float angleZ)
		{
			const float limit = (float)(Math.PI / 2d) * 0.999f;
			Phi = Math.Max(-limit, Math.Min(limit, Phi + angleX));
			AngleZ += angleZ;
		}

		/// <summary>Shifts the vision centre so the scene follows a mouse drag.</summary>
		public void Pan(vec2 from, vec2 to)
		{
			float perPixel = 2f * HalfHeight / Height;
			VisionCenter = VisionCenter - RightVector * ((to.x - from.x) * perPixel) + UpVector * ((to.y - from.y) * perPixel);
		}

		/// <summary>Fits the camera to the whole scene.</summary>
		public void Focus(Scene scene)
		{
			Focus(scene, scene.Root);
		}

		/// <summary>Centres the camera on an element's meshes and moves it back until they fit.</summary>
		public void Focus(Scene scene, GraphElement element)
		{
			Focus(scene, new List<GraphElement> { element });
		}

		/// <summary>Centres the camera on the meshes of all the elements and moves it back until they fit.</summary>
		public void Focus(Scene scene, List<GraphElement> elements)
		{
			vec3 min = new vec3(float.MaxValue), max = new vec3(float.MinValue);
			bool any = false;
			foreach (GraphElement e in elements.SelectMany(x => x.DeepEnumerator))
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
