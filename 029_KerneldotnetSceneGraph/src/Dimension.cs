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

		/// <summary>
		/// A dimension of a model object (data): measured between the reference points start and
		/// end, its line set off from them by offset along direction.
		/// </summary>
		public Dimension(object data, dvec3 start, dvec3 end, dvec3 direction, double offset) : this(start, end)
		{
			this.data = data;
			Direction = direction;
			Offset = offset;
		}

		/// <summary>
		/// A dimension set off by offset along direction, with or without the extension lines
		/// that join its ends to the measured points.
		/// </summary>
		public Dimension(dvec3 start, dvec3 end, dvec3 direction, double offset, bool startExtensionLine, bool endExtensionLine) : this(start, end)
		{
			Direction = direction;
			Offset = offset;
			StartExtensionLine = startExtensionLine;
			EndExtensionLine = endExtensionLine;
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

		/// <summary>The direction from the measured points to the dimension line.</summary>
		public dvec3 Direction { get; set; }

		/// <summary>The distance from the measured points to the dimension line.</summary>
		public double Offset { get; set; }

		public bool StartExtensionLine { get; set; }

		public bool EndExtensionLine { get; set; }

		/// <summary>The lock picture shown for this dimension (set by DimensionLock.TargetDim).</summary>
		public DimensionLock TargetDimensionLock { get; set; }

		/// <summary>The object that owns this dimension.</summary>
		public object data;
	}
}
