namespace Kernel.dotnet.SceneGraph
{
	using GlmSharp;

	/// <summary>A line segment from Start to End in one colour.</summary>
	public class Line : GraphElement
	{
		public Line(vec3 start, vec3 end) : this(start, end, new vec4(0f, 0f, 0f, 1f))
		{
		}

		public Line(vec3 start, vec3 end, vec4 color)
		{
			Start = start;
			End = end;
			Color = color;
		}

		public vec3 Start { get; set; }

		public vec3 End { get; set; }

		public vec4 Color { get; set; }

		public void SetLine(vec3 start, vec3 end)
		{
			Start = start;
			End = end;
		}
	}
}
