namespace Kernel.dotnet.SceneGraph
{
	using GlmSharp;

	/// <summary>A round bar of the given radius along local Z from 0 to length.</summary>
	public partial class Cylinder : Mesh
	{
		public Cylinder(float radius, float length, uint amountOfPoints)
		{
			vertex[] verts = null;
			int[] idx = null;
			PrismGenerator.Cylinder(radius, length, amountOfPoints).GetMesh(ref verts, ref idx);
			vertices = verts;
			indices = idx;
		}
	}

	/// <summary>
	/// A group anchored at a point whose children face the viewer; with PixelsPerMetreWhenBillboard
	/// set, they keep that screen size however far the camera is.
	/// </summary>
	public class VerticalBillboard : GraphElement
	{
		public VerticalBillboard(vec3 position, float PixelsPerMetreWhenBillboard = 0f)
		{
			Transform = mat4.Translate(position);
			this.PixelsPerMetreWhenBillboard = PixelsPerMetreWhenBillboard;
		}

		public float PixelsPerMetreWhenBillboard { get; set; }

		/// <summary>Moves the billboard (the point its children turn about) to a new place.</summary>
		public void SetCenter(vec3 center)
		{
			SetPosition(center);
		}
	}

	/// <summary>
	/// A line of text in the XZ plane from its origin; its size follows the text, in cells of
	/// CharWidth by CharHeight units.
	/// </summary>
	public class Label : GraphElement
	{
		public const float CharWidth = 6f;
		public const float CharHeight = 10f;

		public Label(string text)
		{
			Text = text ?? string.Empty;
		}

		public string Text { get; set; }

		public float Width => Text.Length * CharWidth;

		public float Height => CharHeight;

		/// <summary>The size of the text's box: width and height.</summary>
		public vec2 BoundingRect => new vec2(Width, Height);
	}
}
