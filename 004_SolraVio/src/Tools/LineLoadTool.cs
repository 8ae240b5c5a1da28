/*
 * Places line loads on wireframe edges in two left clicks. Hovering picks an edge and snaps the
 * point to it. The first release fixes firstCoordinate and its edge. The second release turns each
 * candidate point into a WireframeLineLoad, which Detach hands to OnLineLoadsCreated. Before the
 * first point the feedback is a red cross-in-circle billboard; afterwards it is a row of arrows
 * back to the start. In multi mode, FillMultiNewLineLoadsList adds matching points on parallel
 * edges of neighbouring faces. newLineLoadsCoords and feedbackLines are kept index-aligned, and
 * readyToExecute, set by a successful hover and cleared by ClearFeedback, gates OnMouseUp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.SceneGraph;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using SolraVio.Controler;


namespace SolraVio.Tools
{
	public class LineLoadTool : FeedbackTool
	{
		public Action<List<WireframeLineLoad>> OnLineLoadsCreated;
		/// <summary>
		/// Cleared at every second release, so Detach only hands over the batch from the last
		/// apply.
		/// </summary>
		private List<WireframeLineLoad> _createdLineLoads = new List<WireframeLineLoad>();
		public Framework Framework { get; private set; }
		public Camera Camera { get; private set; }
		public bool SingleLineLoad { get; set; } = true;
		private bool readyToExecute;

		/// <summary>
		/// NaN means no start point has been fixed yet; FeedbackLines tests it to choose the
		/// billboard over arrows.
		/// </summary>
		private vec3 firstCoordinate = vec3.NaN;
		private WireframeEdge firstCoordinateEdge;
		/// <summary>
		/// Candidate end points, each paired with its edge; entry i is drawn by feedbackLines[i],
		/// and entry 0 is the one a first click keeps.
		/// </summary>
		private readonly List<Tuple<vec3, WireframeEdge>> newLineLoadsCoords = new List<Tuple<vec3, WireframeEdge>>();
		private readonly List<GraphElement> feedbackLines = new List<GraphElement>();
		private readonly MouserPicker picker = new MouserPicker();

		/// <summary>
		/// Snap distance: a hovered point closer than this to either vertex jumps onto that vertex,
		/// and in OnMouseUp a start offset below half of it becomes 0.
		/// </summary>
		public float LineLoadMargin;
		/// <summary>
		/// When non-empty, only these edges can be picked.
		/// </summary>
		public HashSet<WireframeEdge> SelectionRestriction = new HashSet<WireframeEdge>();

		public LineLoadTool(Framework framework, FrameworkScene scene, Camera camera)
			: base(scene)
		{
			Framework = framework;
			Camera = camera;
			LineLoadMargin = 100.0f;
		}

		public override void Detach()
		{
			OnLineLoadsCreated?.Invoke(_createdLineLoads);
			base.Detach();
		}

		protected override bool ClearFeedback()
		{
			feedbackLines.Clear();
			readyToExecute = false;
			newLineLoadsCoords.Clear();
			return base.ClearFeedback();
		}

		/// <summary>
		/// Draws arrows whose tips touch coordinates: a downward one with its shaft from z+100 to
		/// z+300, unless edgeDir is almost along z, and one along x from the -x side, unless
		/// edgeDir is almost along x. An edge along x therefore gets only the vertical arrow, an
		/// edge along z only the x arrow, and any other direction gets both; edgeDir must be unit
		/// length for the 1e-5 tests to mean this.
		/// </summary>
		private static void AppendArrow(GraphElement group, vec3 coordinates, vec3 edgeDir, vec4 lineColor)
		{
			Line line;
			if (1 - Math.Abs(edgeDir.z) > 1e-5)
			{
				line = new Line(new vec3(coordinates.x, coordinates.y, coordinates.z + 100f), new vec3(coordinates.x, coordinates.y, coordinates.z + 300f), lineColor);
				group.Children.Add(line);

				line = new Line(coordinates, new vec3(coordinates.x + 50, coordinates.y, coordinates.z + 100), lineColor);
				group.Children.Add(line);

				line = new Line(coordinates, new vec3(coordinates.x - 50, coordinates.y, coordinates.z + 100), lineColor);
				group.Children.Add(line);

				line = new Line(new vec3(coordinates.x + 50, coordinates.y, coordinates.z + 100), new vec3(coordinates.x - 50, coordinates.y, coordinates.z + 100), lineColor);
				group.Children.Add(line);
			}

			if (1 - Math.Abs(edgeDir.x) > 1e-5)
			{
				line = new Line(new vec3(coordinates.x - 100f, coordinates.y, coordinates.z), new vec3(coordinates.x - 300f, coordinates.y, coordinates.z), lineColor);
				group.Children.Add(line);

				line = new Line(coordinates, new vec3(coordinates.x - 100f, coordinates.y, coordinates.z + 50), lineColor);
				group.Children.Add(line);

				line = new Line(coordinates, new vec3(coordinates.x - 100f, coordinates.y, coordinates.z - 50), lineColor);
				group.Children.Add(line);

				line = new Line(new vec3(coordinates.x - 100f, coordinates.y, coordinates.z + 50), new vec3(coordinates.x - 100f, coordinates.y, coordinates.z - 50), lineColor);
				group.Children.Add(line);
			}
		}

		/// <summary>
		/// The group sits at coordinates and arrows are added at offsets toward startPoint every
		/// 120 units, with round(length/120) arrows. Example: length 500 gives 4.17, so 4 arrows at
		/// offsets 0, 120, 240 and 360. A length under 60 gives an empty group.
		/// </summary>
		private static GraphElement FeedbackLines(vec3 startPoint, vec3 coordinates, vec3 edgeDir)
		{
			if (vec3.IsNaN(startPoint).Any)
				return FeedbackBB(coordinates);
			vec4 lineColor = new vec4(1f, 0.1f, 0.1f, 1f);
			GraphElement group = new GraphElement();
			group.SetPosition(coordinates);

			vec3 arrow = startPoint - coordinates;
			var length = arrow.Length;
			var interval = 120;
			arrow = arrow.Normalized;

			var arrowCount = Math.Round(length / interval);

			length = 0;
			for (int i = 0; i < arrowCount; i++)
			{
				AppendArrow(group, arrow * length, edgeDir, lineColor);
				length = length + interval;
			}

			return group;
		}

		/// <summary>
		/// A 150-radius circle of 20 segments in the XZ plane, closed by repeating its first point,
		/// and an X whose arms end at r = 150·√2/2 ≈ 106.07. With the π/4 start angle, the circle's
		/// vertices land exactly on those arm ends.
		/// </summary>
		private static VerticalBillboard FeedbackBB(vec3 coordinates)
		{
			vec4 lineColor = new vec4(1f, 0.1f, 0.1f, 1f);
			int resolution = 20;

			float radius = 150;
			float r = radius * (float)Math.Sqrt(2) / 2;
			Line line1 = new Line(new vec3(-r, 0, -r), new vec3(r, 0, r), lineColor);
			Line line2 = new Line(new vec3(-r, 0, r), new vec3(r, 0, -r), lineColor);
			List<vec3> points = new List<vec3>();
			float x = (float)Math.PI * 2;
			float offsetAngle = (float)Math.PI / 4;
			for (int i = 0; i < resolution; i++)
			{
				float angle = x / resolution * i + offsetAngle;
				points.Add(new vec3(radius * (float)Math.Cos(angle), 0, radius * (float)Math.Sin(angle)));
			}
			points.Add(points[0]);
			Polyline circle = new Polyline(points, lineColor);
			var feedback = new VerticalBillboard(coordinates, 200);
			feedback.Children.Add(line1);
			feedback.Children.Add(line2);
			feedback.Children.Add(circle);

			return feedback;
		}

		/// <summary>
		/// Breadth-first walk over faces, starting from the faces of initialEdge. The cutting plane
		/// passes through the picked point: for a mostly horizontal edge its normal is the edge
		/// direction with z dropped; otherwise it is a horizontal plane at that height. Each
		/// unvisited edge parallel to the initial one within the large tolerance contributes a
		/// point: its start or end vertex if that lies within 1e-5 of the plane, otherwise the
		/// segment–plane intersection. An edge with no intersection is skipped. Only faces of
		/// accepted edges are queued, so the walk spreads through parallel edges alone. The picked
		/// point stays at index 0.
		/// </summary>
		private void FillMultiNewLineLoadsList(vec3 newNodeCoords, WireframeEdge initialEdge)
		{
			HashSet<WireframeFace> markedFaces = new HashSet<WireframeFace>();
			HashSet<WireframeEdge> markedEdges = new HashSet<WireframeEdge>();
			Queue<WireframeFace> facesToMark = new Queue<WireframeFace>();

			newLineLoadsCoords.Add(new Tuple<vec3, WireframeEdge>(newNodeCoords, initialEdge));
			markedEdges.Add(initialEdge);

			foreach (var face in initialEdge.Faces)
			{
				facesToMark.Enqueue(face);
				markedFaces.Add(face);
			}

			var initialSegment = initialEdge.Segment;
			var initialEdgeDir = initialEdge.EndVertex.Coords.ToVec3() - initialEdge.StartVertex.Coords.ToVec3();
			var plane = new Framework3D.Utility.GlmPlane(newNodeCoords, initialEdge.IsMostlyHorizontal ? (initialEdgeDir * new vec3(1, 1, 0)) : new vec3(0, 0, 1));

			while (facesToMark.Count > 0)
			{
				var face = facesToMark.Dequeue();
				foreach (var edge in face.Edges)
				{
					if (!markedEdges.Contains(edge))
					{
						markedEdges.Add(edge);
						if (edge.Segment.IsParallelTo(initialSegment, ref ApproximateComparer.LargeTolerance))
						{
							var startCoords = edge.StartVertex.Coords.ToVec3();
							var endCoords = edge.EndVertex.Coords.ToVec3();
							vec3 closestCoords = new vec3();
							if (Framework3D.Utility.GetPointToPlaneDistance(plane, startCoords) < 1e-5)
								closestCoords = startCoords;
							else if (Framework3D.Utility.GetPointToPlaneDistance(plane, endCoords) < 1e-5)
								closestCoords = endCoords;
							else if (!Framework3D.Utility.PlaneSegmentIntersection(plane, startCoords, endCoords, out closestCoords))
								continue;

							newLineLoadsCoords.Add(new Tuple<vec3, WireframeEdge>(closestCoords, edge));
							foreach (var edgeFace in edge.Faces)
							{
								if (!markedFaces.Contains(edgeFace))
								{
									facesToMark.Enqueue(edgeFace);
								}
							}
						}
					}
				}

				markedFaces.Add(face);
			}
		}

		/// <summary>
		/// Once a first point is fixed, hovering any other edge returns true and changes nothing,
		/// so the load stays on that edge.
		/// </summary>
		public override bool OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			picker.Pick(e.Location, Camera, Scene);
			vec3 pos = new vec3();
			WireframeEdge edge;

			if (SelectionRestriction.Count > 0)
				edge = picker.RetrieveOneFiltered<WireframeEdge>(ref pos, SelectionRestriction);
			else
				edge = picker.RetrieveOne<WireframeEdge>(ref pos);

			if (edge != null)
			{
				if (firstCoordinateEdge != null && firstCoordinateEdge != edge)
					return true;

				// Snapping example with margin 100: a point 60 from the start vertex becomes that
				// vertex, and a point 150 from both ends stays where it is.
				var closestCoords = Framework3D.Utility.ClosestPointOnSegment(pos,
															edge.StartVertex.Coords.ToVec3(),
															edge.EndVertex.Coords.ToVec3());

				var endCoords = closestCoords.ToVect3();
				if ((endCoords - edge.StartVertex.Coords).Length < LineLoadMargin)
				{
					closestCoords = edge.StartVertex.Coords.ToVec3();
				}
				else if ((endCoords - edge.EndVertex.Coords).Length < LineLoadMargin)
				{
					closestCoords = edge.EndVertex.Coords.ToVec3();
				}

				vec3 edgeDir = (edge.EndVertex.Coords - edge.StartVertex.Coords).Normalized.ToVec3();

				// Both values count 100-unit steps from the first point: lastLoadAmount for the
				// previous candidate, lastDistance for the new one. lastDistance is only set in
				// single mode, so multi mode always takes the update branch.
				int lastLoadAmount = 0;
				int lastDistance = 0;
				if (newLineLoadsCoords.Count > 0 && firstCoordinateEdge != null)
				{

					var test = newLineLoadsCoords[0];
					lastLoadAmount =
						(int)Math.Round(((test.Item1 - firstCoordinate).Length / 100.0f));
				}

				newLineLoadsCoords.Clear();

				if (SingleLineLoad)
				{
					newLineLoadsCoords.Add(new Tuple<vec3, WireframeEdge>(closestCoords, edge));
					if (firstCoordinateEdge != null)
						lastDistance = (int)Math.Round(((endCoords.ToVec3() - firstCoordinate).Length / 100.0));
				}
				else
				{
					FillMultiNewLineLoadsList(closestCoords, edge);
				}

				// Feedback is rebuilt only when the rounded step count changes, for example from 3
				// at 340 units to 4 at 370. Otherwise the existing nodes are only moved, and their
				// arrow count stays as it was.
				if (firstCoordinateEdge != null && lastDistance > 0 && lastLoadAmount != lastDistance)
				{
					for (int i = 0; i < feedbackLines.Count; i++)
						RemoveFeedback(feedbackLines[i]);
					feedbackLines.Clear();

					// Rebuilt in the same order as newLineLoadsCoords so the two lists stay
					// index-aligned.
					for (int i = 0; i < newLineLoadsCoords.Count; i++)
					{
						feedbackLines.Add(FeedbackLines(firstCoordinate, newLineLoadsCoords[i].Item1, edgeDir));
						AddFeedback(feedbackLines[i]);
					}
				}
				else
				{
					// Update existing feedback nodes
					int i = 0;
					for (; i < feedbackLines.Count && i < newLineLoadsCoords.Count; i++)
					{
						var pointAndEdge = newLineLoadsCoords[i];
						var feedbackLine = feedbackLines[i];
						var feedbackBB = feedbackLine as VerticalBillboard;
						// Billboards are moved through SetCenter, arrow groups through
						// SetPosition.
						if (feedbackBB != null)
							feedbackBB.SetCenter(pointAndEdge.Item1);
						else
							feedbackLine.SetPosition(pointAndEdge.Item1);
					}

					// too many feedback nodes stored, remove the excess; otherwise add the missing ones
					if (i < feedbackLines.Count)
					{
						var excessFeedbackNodesStart = i;

						for (; i < feedbackLines.Count; i++)
							RemoveFeedback(feedbackLines[i]);

						feedbackLines.RemoveRange(excessFeedbackNodesStart, feedbackLines.Count - excessFeedbackNodesStart);
					}
					else
						for (; i < newLineLoadsCoords.Count; i++)
						{
							feedbackLines.Add(FeedbackLines(firstCoordinate, newLineLoadsCoords[i].Item1, edgeDir));
							AddFeedback(feedbackLines[i]);
						}
				}

				// Only a hover that found an edge enables OnMouseUp; hovering empty space goes
				// through ClearFeedback, which resets this flag and both lists.
				readyToExecute = true;

				return true; // needs redraw
			}
			else
				return ClearFeedback();
		}

		public override bool OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Repeats the hover pick at the wheel event's location so the feedback and readiness
			// are recomputed.
			return OnMouseMove(sender, e);
		}

		public override bool OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Left || !readyToExecute)
			{
				return false;
			}

			// The first release only stores the start point and edge and leaves all loads
			// uncreated.
			if (firstCoordinateEdge == null && newLineLoadsCoords.Count > 0)
			{
				firstCoordinate = newLineLoadsCoords[0].Item1;
				firstCoordinateEdge = newLineLoadsCoords[0].Item2;
				return true;
			}

			_createdLineLoads.Clear();
			foreach (var coordAndEdge in newLineLoadsCoords)
			{
				var edge = coordAndEdge.Item2;
				WireframeVertex vertice = edge.StartVertex;

				Vect3 startPoint = new Vect3(firstCoordinate.x, firstCoordinate.y, firstCoordinate.z);
				Vect3 endPoint = new Vect3(coordAndEdge.Item1.x, coordAndEdge.Item1.y, coordAndEdge.Item1.z);

				// Start and end are ordered so the start is the one nearer the edge's StartVertex,
				// which makes the offset measured below the near end.
				if ((startPoint - vertice.Coords).Length > (endPoint - vertice.Coords).Length)
				{
					Vect3 temp = startPoint;
					startPoint = endPoint;
					endPoint = temp;
				}

				// Example: StartVertex at 0 on the edge, clicks at 400 and 100, swapped to start
				// 100 and end 400, giving offset 100 and length 300. An offset under
				// LineLoadMargin/2 (50 by default) becomes 0.
				double distance = (vertice.Coords - startPoint).Length;

				if (distance < LineLoadMargin / 2)
				{
					distance = 0;
				}

				// A WireframeLineLoad already on the edge at the same offset, within 0.1,
				// suppresses creating another.
				var existingLineLoad = edge.Loads.FirstOrDefault(x =>
				{
					return (x is WireframeLineLoad line) && Math.Abs(line.Distance - distance) < 1e-1;
				});


				if (existingLineLoad == null)
				{
					double load = (startPoint - endPoint).Length;
					// Two clicks on the same point still produce a length of 1.
					var newLineLoad = new WireframeLineLoad(edge, distance, Math.Max(load, 1), Vect3.Zero, Vect3.Zero);
					_createdLineLoads.Add(newLineLoad);
				}
			}
			// Flags that static results must be recomputed, then clears the start point so the
			// next click begins a new load.
			Framework.Wireframe.StaticCalcRequired = true;
			base.OnApplyed();
			firstCoordinate = vec3.NaN;
			firstCoordinateEdge = null;
			return true;
		}
	}
}
