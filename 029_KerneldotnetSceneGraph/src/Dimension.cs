namespace Kernel.dotnet.SceneGraph
{
	using GlmSharp;

	/// <summary>
	/// A dimension line of the scene between two points. A dimension of an infill grid names the
	/// face it measures and the sash (SashIndex, -1 for none) along its direction (IsVertical).
	/// </summary>
	public class Dimension : GraphElement
	{
		public Dimension(dvec3 start, dvec3 end)
		{
			Start = start;
			End = end;
			OverlapStart = start;
			OverlapEnd = end;
		}

		public dvec3 Start { get; set; }

		public dvec3 End { get; set; }

		/// <summary>The extent of the overlapping part that the dimension also shows.</summary>
		public dvec3 OverlapStart { get; set; }

		public dvec3 OverlapEnd { get; set; }

		public bool IsVertical { get; set; }

		public int SashIndex { get; set; } = -1;

		/// <summary>The measured face (a wireframe face), or null.</summary>
		public object Face { get; set; }

		public bool IsGlobal { get; set; }

		public bool IsFictive { get; set; }

		public bool IsItem { get; set; }

		public bool IsLocked { get; set; }

		/// <summary>Largest size of the dimension's text and arrows.</summary>
		public double MaxSize { get; set; }

		/// <summary>The object that owns this dimension.</summary>
		public object data;
	}
}
