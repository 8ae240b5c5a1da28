namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using GlmSharp;
	using Kernel.dotnet.Wireframe;

	// The scene parts that the static 3D framework (034) draws its wireframe with (an edge from its
	// cross section) and those that the static construction view (037) names.

	public partial class Edge
	{
		/// <summary>
		/// A wireframe edge of the static 3D framework: its cross section extruded over the
		/// thickness, placed by mat, with its cut planes; lightsOn and overallHighlight say how the
		/// renderer shades it.
		/// </summary>
		public Edge(WireframeEdge edge, List<List<vec2>> crossSection, float thickness, mat4 mat, List<Tuple<vec3, vec3>> frontCutPlanes, List<Tuple<vec3, vec3>> backCutPlanes, bool lightsOn, bool overallHighlight)
			: this(edge, crossSection, mat, thickness, frontCutPlanes, backCutPlanes, false, false)
		{
			LightsOn = lightsOn;
			OverallHighlight = overallHighlight;
		}

		public bool LightsOn { get; private set; }

		public bool OverallHighlight { get; private set; }
	}

	public partial class Sphere
	{
		public Sphere(float radius, uint level) : this(radius, (int)level)
		{
		}

		public Sphere(float radius) : this(radius, 1)
		{
		}
	}

	public partial class Cylinder
	{
		public Cylinder(float radius, float length, int amountOfPoints) : this(radius, length, (uint)amountOfPoints)
		{
		}
	}

	public partial class Billboard
	{
		/// <summary>Whether the children keep the world's up direction while they turn to the viewer.</summary>
		public bool AlwaysUpward { get; set; } = true;
	}

	public partial class GraphElement
	{
		/// <summary>Elements of a higher priority are drawn over those of a lower one.</summary>
		public int DisplayPriority { get; set; }

		/// <summary>Gives the element and everything under it the display priority.</summary>
		public void RecursiveDisplayPriority(int priority)
		{
			foreach (GraphElement element in DeepEnumerator)
				element.DisplayPriority = priority;
		}
	}

	public static class GraphElementCollectionExtensions
	{
		/// <summary>Takes the element out of the children without releasing it.</summary>
		public static void Extract(this System.Collections.ObjectModel.Collection<GraphElement> children, GraphElement element)
		{
			children.Remove(element);
		}

		/// <summary>Takes the child at the index out without releasing it.</summary>
		public static void ExtractAt(this System.Collections.ObjectModel.Collection<GraphElement> children, int index)
		{
			children.RemoveAt(index);
		}
	}
}
