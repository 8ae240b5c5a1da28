namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;

	/// <summary>
	/// The edge of a construction as produced: a profile (points in the edge's XY plane, each with
	/// a flag; a point repeated closes a loop) extruded along local Z over its length, trimmed by
	/// its cuts; its mesh is the same solid as triangles.
	/// </summary>
	public partial class ExecutionEdge : Mesh
	{
		private readonly uint id;
		private readonly uint subID;
		private readonly List<Tuple<vec2, bool>> profile = new List<Tuple<vec2, bool>>();
		private readonly List<ExtrusionCut> cuts = new List<ExtrusionCut>();

		public unsafe ExecutionEdge(global::SceneGraph.GraphElement* pointer) : base(pointer)
		{
		}

		public ExecutionEdge(uint id, uint subID, List<Tuple<vec2, bool>> profile, float length)
		{
			this.id = id;
			this.subID = subID;
			this.profile.AddRange(profile);
			Length = length;
		}

		public float Length { get; set; }

		public uint getID() => id;

		public uint getSubID() => subID;

		public List<Tuple<vec2, bool>> GetProfile() => new List<Tuple<vec2, bool>>(profile);

		public List<ExtrusionCut> Cuts => cuts;

		/// <summary>The edge belongs to a length worked by the LORRETOR (selected together with its run).</summary>
		public bool IsForLORRETOR { get; set; }

		/// <summary>Whether its outline is drawn even while it lies in the background (set while selected).</summary>
		public bool DrawsLinesInBackground { get; private set; }

		public void DrawLinesEvenInBackground(bool draw)
		{
			DrawsLinesInBackground = draw;
		}

		/// <summary>A copy of the edge: same ids, profile, length, cuts, placement and material, no children.</summary>
		public ExecutionEdge Clone()
		{
			ExecutionEdge copy = new ExecutionEdge(id, subID, profile, Length);
			copy.cuts.AddRange(cuts);
			copy.IsForLORRETOR = IsForLORRETOR;
			copy.Transform = Transform;
			copy.SetMaterial(GetMaterial());
			return copy;
		}

		public override void accept(SceneGraphVisitor visitor)
		{
			visitor.visiting(this);
			acceptChildren(visitor);
			visitor.visited(this);
		}
	}

	/// <summary>An edge bent along a curve; its shape is carried by its mesh.</summary>
	public class BentEdge : Mesh
	{
		private readonly uint id;

		public BentEdge(uint id, List<vertex> vertexList, List<uint> indexList) : base(vertexList, indexList)
		{
			this.id = id;
		}

		public uint getID() => id;

		public override void accept(SceneGraphVisitor visitor)
		{
			visitor.visiting(this);
			acceptChildren(visitor);
			visitor.visited(this);
		}
	}

	/// <summary>
	/// One pane of an infill as produced: a flat polygon in its XY plane with a thickness along
	/// local Z; getID is the glass reference, getPanelComponentID the pane's visual ID.
	/// </summary>
	public partial class ExecutionInfill : Mesh
	{
		private readonly uint id;
		private readonly uint panelComponentID;
		private readonly uint subID;
		private readonly List<vec2> polygon = new List<vec2>();
		private readonly float thickness;

		public unsafe ExecutionInfill(global::SceneGraph.GraphElement* pointer) : base(pointer)
		{
		}

		public ExecutionInfill(uint id, uint panelComponentID, List<vec2> polygon, float thickness, uint subID = 0)
		{
			this.id = id;
			this.subID = subID;
			this.panelComponentID = panelComponentID;
			this.polygon.AddRange(polygon);
			this.thickness = thickness;
		}

		/// <summary>The pane's indicators (its letters and marks) are shown.</summary>
		public bool ShowIndicators { get; set; }

		public uint getID() => id;

		public uint getPanelComponentID() => panelComponentID;

		/// <summary>The pane's sub ID within its part (as a length edge has one).</summary>
		public uint getSubID() => subID;

		public List<vec2> GetPolygon() => new List<vec2>(polygon);

		public float GetThickness() => thickness;

		public override void accept(SceneGraphVisitor visitor)
		{
			visitor.visiting(this);
			acceptChildren(visitor);
			visitor.visited(this);
		}
	}

	/// <summary>A profile edge of the editor's model.</summary>
	public partial class Edge : Mesh
	{
		public Edge()
		{
		}

		public unsafe Edge(global::SceneGraph.GraphElement* pointer) : base(pointer)
		{
		}
	}

	/// <summary>How the end of an extruded edge is cut.</summary>
	public abstract class ExtrusionCut
	{
	}

	/// <summary>A cut by planes, each a point and a normal in the edge's frame.</summary>
	public class PlanesCut : ExtrusionCut
	{
		public List<Tuple<vec3, vec3>> _cutPlanes = new List<Tuple<vec3, vec3>>();
	}

	/// <summary>A notch: a line (point, direction) in the edge's XY plane, with a cut on each side of it.</summary>
	public class NotchingCut : ExtrusionCut
	{
		public Tuple<vec2, vec2> _notchingLine;
		public ExtrusionCut _leftCut;
		public ExtrusionCut _rightCut;
	}
}
