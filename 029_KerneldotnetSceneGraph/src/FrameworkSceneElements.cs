namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;

	/// <summary>
	/// A group whose children keep a steady size on screen: their scale is Factor times the camera
	/// distance, the distance held between MinDistance and MaxDistance.
	/// </summary>
	public class RelativeScale : GraphElement
	{
		public RelativeScale(float factor, float minDistance, float maxDistance)
		{
			Factor = factor;
			MinDistance = minDistance;
			MaxDistance = maxDistance;
		}

		public float Factor { get; set; }

		public float MinDistance { get; set; }

		public float MaxDistance { get; set; }

		/// <summary>The scale that the children get when the camera is at that distance.</summary>
		public float ScaleAt(float cameraDistance)
		{
			return Factor * Math.Max(MinDistance, Math.Min(MaxDistance, cameraDistance));
		}
	}

	/// <summary>
	/// A group anchored at a point whose children turn about Axis to face the viewer; with
	/// PixelsPerMetreWhenBillboard set, they keep that screen size however far the camera is.
	/// </summary>
	public partial class Billboard : GraphElement
	{
		public Billboard(vec3 axis, vec3 position, float PixelsPerMetreWhenBillboard = 0f)
		{
			Axis = axis;
			Transform = mat4.Translate(position);
			this.PixelsPerMetreWhenBillboard = PixelsPerMetreWhenBillboard;
		}

		public vec3 Axis { get; set; }

		public float PixelsPerMetreWhenBillboard { get; set; }
	}

	/// <summary>
	/// The picture of a building block: the outline of each of its faces (in the face's plane)
	/// with the transform that places that face. WireframeRef is the block.
	/// </summary>
	public class Block : GraphElement
	{
		public Block(object block, List<List<vec2>> faces, List<mat4> transforms)
		{
			WireframeRef = block;
			Faces = faces;
			Transforms = transforms;
		}

		public List<List<vec2>> Faces { get; private set; }

		public List<mat4> Transforms { get; private set; }
	}

	/// <summary>All that places a camera, to put it back there later.</summary>
	public class CameraPosition
	{
		public vec3 VisionCenter { get; set; }

		public float DistFromVisionCenter { get; set; }

		public float Phi { get; set; }

		public float AngleZ { get; set; }

		public bool Perspective { get; set; }

		public DefaultView View { get; set; }
	}
}
