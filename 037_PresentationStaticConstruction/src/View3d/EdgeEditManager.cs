namespace Presentation.StaticConstruction.View3d
{
	using Presentation.StaticConstruction.Controller;
	using Presentation.StaticConstruction.View3d.Tool;
	using Kernel.dotnet.MathUtils.LinearAlgebra;
	using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
	using System.Linq;
	using GlmSharp;
	using Kernel.StaticConstruction.FrameworkHelper;

	/// <summary>
	/// Class to manage the edges within the StaticConstruction module. This class
	/// utilizes both StaticConstruction.EdgeSelectTool and
	/// StaticConstruction.EdgeMeasurementTool to communicate with the framework
	/// and its dimension tb controls.
	/// </summary>
	public class EdgeEditManager : IDisposable
	{
		#region Delegates
		public delegate void EdgesRemoved();
		#endregion

		#region Events
		public event EdgesRemoved OnApplyChangesRemoved;
		#endregion

		#region Variables
		private EdgeSelectTool _edgeSelectTool;

		private EdgeMeasurementTool _edgeMeasurementTool;

		private StaticConstructionMainController _controller;

		private List<StaticEdge> _deletedEdges;

		private bool _autoDeleteEnabled;

		private bool _disposed;

		private bool _applyingChanges;
		#endregion

		#region Constructors
		public EdgeEditManager()
		{
			_deletedEdges = new List<StaticEdge>();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Sets the EdgeSelectTool object, which the EdgeEditManager subscribes
		/// to.
		/// </summary>
		/// <param name="edgeSelectTool">Tool to select edges with</param>
		public void SetEdgeSelectTool(EdgeSelectTool edgeSelectTool)
		{
			// Setting the same tool again returns early, so the handler is never subscribed twice.
			if (_edgeSelectTool == edgeSelectTool) { return; }

			if (_edgeSelectTool != null)
			    _edgeSelectTool.OnEdgeKeyUp -= _edgeSelectTool_OnEdgeKeyUp;

			_edgeSelectTool = edgeSelectTool;
			_edgeSelectTool.OnEdgeKeyUp += _edgeSelectTool_OnEdgeKeyUp;
		}

		/// <summary>
		/// Sets the EdgeMeasurementTool used to edit and refresh dimensions.
		/// </summary>
		/// <param name="edgeMeasurementTool">Tool showing the dimensions</param>
		public void SetEdgeMeasurementTool(EdgeMeasurementTool edgeMeasurementTool)
		{
			_edgeMeasurementTool = edgeMeasurementTool;
		}

		/// <summary>
		/// Sets the main controller of the module.
		/// </summary>
		/// <param name="controller">Main controller</param>
		public void SetMainController(StaticConstructionMainController controller)
		{
			_controller = controller;
		}

		/// <summary>
		/// Disposes of the manager, unsubscribing from selected tool events.
		/// </summary>
		public void Dispose()
		{
			// Auto-delete is turned off first so that its handler is unsubscribed while the tool
			// reference is still set.
			AutoDelete(false);
			if (_edgeSelectTool != null)
				_edgeSelectTool.OnEdgeKeyUp -= _edgeSelectTool_OnEdgeKeyUp;
			_edgeSelectTool = null;
			_disposed = true;
		}
		#endregion

		#region Apply Changes
		/// <summary>
		/// Applies all backend changes to tools, framework, and model
		/// simultaneously.
		/// </summary>
		public void ApplyChanges(Static3DFramework framework)
		{
			// This guard keeps the method from running again from inside itself. A nested call
			// could be set off by CommitChanges or by a handler of OnApplyChangesRemoved.
			if (_disposed || _applyingChanges) { return; }

			_applyingChanges = true;

			// Supports are removed only for cube and cuboid shapes. With no controller, no support
			// is removed.
			bool isOrthogonal = (_controller != null &&
				(_controller.Model.ShapeModel.ShapeType == ShapeType.Cube ||
				 _controller.Model.ShapeModel.ShapeType == ShapeType.Cuboid));

			// Delete edges and fix parent beams going through edge
			foreach (StaticEdge edge in _deletedEdges)
			{
				// Remove supports attached to edge if it is the last one to connect
				// that node
				if (isOrthogonal)
				{
					// Supports are checked before the edge is unlinked, because RemoveSupport
					// counts the edges connected to the node as they still are.
					RemoveSupport(edge.BeginNode);
					RemoveSupport(edge.EndNode);
				}

				StaticBeam parentBeam = edge.GetParent();
				// The edge list is taken, changed and then assigned back through the property, so
				// that whatever the Edges setter does runs with the new list.
				List<StaticEdge> parentEdges = parentBeam.Edges;
				parentEdges.Remove(edge);
				parentBeam.Edges = parentEdges;
			}

			// CommitChanges, the distance update and the event run only when something was
			// actually deleted and a controller is set. The deleted list is still cleared in every
			// case.
			if (_controller != null && _deletedEdges.Count > 0)
			{
				_controller.Model.Framework.CommitChanges();
				_controller.StaticConstructionGeometryController.UpdateModelDistances();
				OnApplyChangesRemoved?.Invoke();
			}

			_deletedEdges.Clear();

			_applyingChanges = false;
		}
		#endregion

		#region Delete Edges
		/// <summary>
		/// Deletes all selected edges, making the respective changes
		/// in the tools and the framework.
		/// </summary>
		public void Delete()
		{
			if (_disposed) { return; }

			if (!ValidateEdgesToDelete()) { return; }

			bool hasDeletableEdges = false;
			foreach (StaticSelectableEdge edge in _edgeSelectTool.SelectedEdges)
			{
				// Edges whose parent beam cannot be deleted stay selected and are not touched.
				if (edge.StaticEdge.GetParent().IsDeletable)
				{
					hasDeletableEdges = true;
					edge.IsSelected = false;
					_deletedEdges.Add(edge.StaticEdge);
				}
			}

			if (hasDeletableEdges && _controller != null)
			{
				ApplyChanges(_controller.Model.Framework);

				// The measurement edit ends without saving before the view is rebuilt, and the
				// dimensions are redrawn afterwards.
				_edgeMeasurementTool.MeasurementTbEditEnd(false);
				_controller.UpdateView();
				_edgeMeasurementTool.RefreshDimensions(true);
			}
			// The select tool commits and the calculations are reset even when nothing was
			// deleted.
			_edgeSelectTool.CommitChanges();
			_controller?.ResetCalculations(StaticConstructionWizardStep.Parameters, true, true);
		}

		private void RemoveSupport(StaticNode node)
		{
			// The supports are taken off only while the node still has three edges, which is
			// before the edge is removed from its beam in the loop in ApplyChanges. The list is
			// copied first because DetachFromModel can change ConnectedSupports while it is being
			// walked.
			if (node.ConnectedEdges.Count == 3)
			{
				// The loop runs over a copy so that detaching does not change the collection being
				// enumerated.
				List<StaticSupport> connectedSupports = new List<StaticSupport>(node.ConnectedSupports);
				foreach (StaticSupport connectedSupport in connectedSupports)
					connectedSupport.DetachFromModel(_controller.Model.Framework);
			}
		}

		/// <summary>
		/// Validates the selected edges and if there are beam heads visible,
		/// selects those.
		/// </summary>
		private bool ValidateEdgesToDelete()
		{
			List<StaticEdge> edgesToDelete = _edgeSelectTool.SelectedEdges.ToList().ConvertAll(x => x.StaticEdge).Where(x => x.GetParent().IsDeletable).ToList();

			// First, get the unique set of nodes on the deleted edges
			List<StaticNode> beamsToDelete = new List<StaticNode>();
			foreach (StaticEdge edgeToDelete in edgesToDelete)
			{
				if (!beamsToDelete.Contains(edgeToDelete.BeginNode))
				{
					beamsToDelete.Add(edgeToDelete.BeginNode);
				}

				if (!beamsToDelete.Contains(edgeToDelete.EndNode))
				{
					beamsToDelete.Add(edgeToDelete.EndNode);
				}
			}

			// For all of those nodes, if exactly one of its connected edges is
			// not in the deleted edges, then that edge will be "headless".
			List<StaticEdge> edgesToSelect = new List<StaticEdge>();
			foreach (StaticNode beamToDelete in beamsToDelete)
			{
				List<StaticEdge> edgesNotDeleted = new List<StaticEdge>();
				foreach (StaticEdge beamConnectedEdge in beamToDelete.ConnectedEdges)
				{
					if (!edgesToDelete.Contains(beamConnectedEdge))
					{
						edgesNotDeleted.Add(beamConnectedEdge);
					}
				}

				// Exactly one edge left at a node means that edge would be left without a head.
				// Nodes with zero, two or more edges left are not flagged.
				if (edgesNotDeleted.Count == 1)
				{
					edgesToSelect.AddRange(edgesNotDeleted);
				}
			}

			// The deletion is refused and the edges that would be left loose are selected, so the
			// user can add them to the selection and try again.
			if (edgesToSelect.Count > 0)
			{
				_edgeSelectTool.SelectEdges(edgesToSelect);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Select/deselect auto-delete mode (deletes edges as they are
		/// selected)
		/// </summary>
		/// <param name="state">Whether auto-delete is enabled</param>
		public void AutoDelete(bool state)
		{
			// The disposed check stops the handler from being subscribed again after Dispose.
			if (_autoDeleteEnabled == state || _disposed) { return; }

			_autoDeleteEnabled = state;
			if (state)
			{
				_edgeSelectTool.OnEdgeSelected += AutoDelete_OnEdgeSelected;
			}
			else
			{
				_edgeSelectTool.OnEdgeSelected -= AutoDelete_OnEdgeSelected;
			}
		}

		/// <summary>
		/// If auto-delete is set, this method deletes any selected edge,
		/// causing the respective look to be updated on panels and 3D view.
		/// </summary>
		/// <param name="edge">Edge selected</param>
		private void AutoDelete_OnEdgeSelected(StaticSelectableEdge edge)
		{
			// In auto-delete every selected edge is deleted, with no validation and no check that
			// its beam is deletable.
			edge.IsSelected = false;
			_deletedEdges.Add(edge.StaticEdge);

			if (_controller != null)
			{
				ApplyChanges(_controller.Model.Framework);
				_controller.UpdateView();
			}
		}

		private void _edgeSelectTool_OnEdgeKeyUp(KeyEventArgs e)
		{
			// Pressing Delete works only in the Geometry step. With no controller set, the step is
			// not checked.
			if (_controller != null && _controller._currentStep != StaticConstructionWizardStep.Geometry) { return; }
			if (e.KeyCode == Keys.Delete)
			{
				Delete();
			}
		}
		#endregion

		#region Panel corner logic
		/// <summary>
		/// Gets the information regarding all width/ length/ height dimensions
		/// that would need to be painted in the 2D panels regarding a certain
		/// framework built.
		/// </summary>
		/// <returns>
		/// List of tuples, each one denoting an offset vector, a beam and
		/// whether it is a 2D south dimension.
		/// </returns>
		public List<Tuple<Vect3, StaticBeam, bool>> GetDimensionsInfo(Static3DFramework framework, ShapeType shape)
		{
			List<Tuple<Vect3, StaticBeam, bool>> toReturn = new List<Tuple<Vect3, StaticBeam, bool>>();

			// An empty result is returned when there are no panels or no beams.
			if (framework.Panels.Count == 0 || framework.Beams.Count == 0) return toReturn;
			// First, we need to determine the connections that compose all
			// panels in the octagon, in clockwise order
			// The matrix panelClusterDimensionMnps will store all the nodes
			// that make up the dimension lines for each panel, composed of a
			// tuple that contains the two nodes that form a line, and a list
			// of all beams between the nodes.
			// The final list will be composed of all lines in clocwise
			// order, and the lines and beams within that line will also be in
			// clockwise order.

			// Stores all pairs of nodes that make up dimension lines
			List<List<Tuple<StaticNode, StaticNode, List<StaticBeam>>>> panelClusterDimensionMnps =
				new List<List<Tuple<StaticNode, StaticNode, List<StaticBeam>>>>();

			// For each panel, we are going to create a list of lines, and each
			// line will contain the nodes in question, as well as the list of
			// beams between those nodes
			foreach (StaticPanel panel in framework.Panels)
			{
				// Represents the list of all lines
				List<Tuple<StaticNode, StaticNode, List<StaticBeam>>> dimensionLines =
					new List<Tuple<StaticNode, StaticNode, List<StaticBeam>>>();

				// Iterates through all pairs of nodes in the panel and finds all
				// connections between them (remember, the corners are assumed to
				// be in clockwise order, so the lines will be also in clockwise
				// order). Once connections are found, the respective line is
				// created
				for (int c1 = 0; c1 < panel.Corners.Count; c1++)
				{
					for (int c2 = c1 + 1; c2 < panel.Corners.Count; c2++)
					{
						StaticNode cornerNode1 = panel.Corners[c1];
						StaticNode cornerNode2 = panel.Corners[c2];
						List<StaticBeam> beamsInLine = ShapeGeometryHelper.GetBeamsInLine(cornerNode1, cornerNode2);
						if (beamsInLine.Count > 0)
						{
							dimensionLines.Add(new Tuple<StaticNode, StaticNode, List<StaticBeam>>(cornerNode1, cornerNode2, beamsInLine));
						}
					}
				}

				// Adds the line to the panel cluster
				panelClusterDimensionMnps.Add(dimensionLines);
			}

			// For each line inside a panel, we are going to validate that
			// there's no other line with both nodes in common (we want the
			// "outer edge" of a dimension line)
			// IMPORTANT: CURRENTLY ASSUMING OCTAGON. SHOULD WORK FOR CUBE TOO,
			// BUT WHERE CORNERS ARE PAIRS OF NODES, THERE SHOULD BE SOME SORT
			// OF INDEXING OF THE SAME POINTS ACROSS PANELS TO PERFORM THESE
			// VALIDATIONS.
			for (int p1 = 0; p1 < panelClusterDimensionMnps.Count; p1++)
			{
				for (int i1 = 0; i1 < panelClusterDimensionMnps[p1].Count; i1++)
				{
					for (int p2 = p1 + 1; p2 < panelClusterDimensionMnps.Count; p2++)
					{
						for (int i2 = 0; i2 < panelClusterDimensionMnps[p2].Count; i2++)
						{
							Tuple<StaticNode, StaticNode, List<StaticBeam>> DimensionLine1 = panelClusterDimensionMnps[p1][i1];
							Tuple<StaticNode, StaticNode, List<StaticBeam>> DimensionLine2 = panelClusterDimensionMnps[p2][i2];
							// Two lines match when their end nodes match in either order, so a
							// line shared by two panels is dropped from both, keeping only the
							// outer lines. Only the first match for the line from p1 is removed
							// before the loop moves on.
							if (DimensionLine1.Item1 == DimensionLine2.Item1 || DimensionLine1.Item1 == DimensionLine2.Item2)
							{
								if (DimensionLine1.Item2 == DimensionLine2.Item1 || DimensionLine1.Item2 == DimensionLine2.Item2)
								{
									// Removing shifts later items down by one, so i1 and i2 are
									// stepped back to look at the item that now sits at that
									// index. The scan of the later panels then ends, and the scan
									// goes on with the line that now sits at index i1 of panel p1.
									panelClusterDimensionMnps[p1].RemoveAt(i1);
									i1--;
									panelClusterDimensionMnps[p2].RemoveAt(i2);
									i2--;
									p2 = panelClusterDimensionMnps.Count;
									break;
								}
							}
						}
					}
				}
			}

			// Finally, we go through all panels and create the paths for the
			// dimension lines
			for (int p = 0; p < panelClusterDimensionMnps.Count; p++)
			{
				// panelClusterDimensionMnps was filled in the same order as framework.Panels, so p
				// indexes both lists.
				int panelID = framework.Panels[p].ID;
				for (int i = 0; i < panelClusterDimensionMnps[p].Count; i++)
				{
					Tuple<StaticNode, StaticNode, List<StaticBeam>> dimensionLine = panelClusterDimensionMnps[p][i];

					// First, we need to see if there are lines that are
					// parallel to our current dimension line, in which case
					// we need to offset here. We test this by looking within
					// the connections of each extreme of our dimension
					// lines.
					Vect3 normalVector = Vect3.Normalize(dimensionLine.Item1.GetPosition() - dimensionLine.Item2.GetPosition());
					List<Vect3> parallelVectors = new List<Vect3>();
					StaticNode lowestNode;
					StaticNode highestNode;
					foreach (StaticBeam beam1 in dimensionLine.Item1.ConnectedBeams)
					{
						// Beams with a PanelID of -1 count for every panel, and so do beams on
						// this panel.
						if (beam1.PanelID == panelID || beam1.PanelID == -1)
						{
							if (beam1.BeginNode == dimensionLine.Item1)
							{
								lowestNode = beam1.BeginNode;
								highestNode = beam1.EndNode;
							}
							else
							{
								lowestNode = beam1.EndNode;
								highestNode = beam1.BeginNode;
							}

							Vect3 beamVector = Vect3.Normalize(lowestNode.GetPosition() - highestNode.GetPosition());
							// Beams lying along the dimension line in either direction are left
							// out (difference or sum of the unit vectors shorter than 0.1). Only
							// beams leaving the line's end nodes at an angle are kept as possible
							// offset directions.
							if (!((normalVector - beamVector).Length < 0.1))
							{
								if (!((normalVector + beamVector).Length < 0.1))
								{
									parallelVectors.Add(beamVector);
								}
							}
						}
					}
					foreach (StaticBeam beam2 in dimensionLine.Item2.ConnectedBeams)
					{
						if (beam2.PanelID == panelID || beam2.PanelID == -1)
						{
							if (beam2.BeginNode == dimensionLine.Item2)
							{
								lowestNode = beam2.BeginNode;
								highestNode = beam2.EndNode;
							}
							else
							{
								lowestNode = beam2.EndNode;
								highestNode = beam2.BeginNode;
							}
							Vect3 beamVector = Vect3.Normalize(lowestNode.GetPosition() - highestNode.GetPosition());
							if (!((normalVector - beamVector).Length < 0.1))
							{
								if (!((normalVector + beamVector).Length < 0.1))
								{
									parallelVectors.Add(beamVector);
								}
							}
						}
					}

					Vect3 toOffset = Vect3.Zero;
					for (int j1 = 0; j1 < parallelVectors.Count; j1++)
					{
						for (int j2 = j1 + 1; j2 < parallelVectors.Count; j2++)
						{
							// When both end nodes have a beam pointing the same way, the line has
							// a parallel neighbour, and that shared direction becomes the offset.
							// With no such pair the offset stays at zero. Only the first matching
							// pair found is used.
							if ((parallelVectors[j1] - parallelVectors[j2]).Length < 0.1)
							{
								toOffset = parallelVectors[j1];
								break;
							}
						}
						if (toOffset != Vect3.Zero) { break; }
					}

					// Finally, we add the line info
					foreach (StaticBeam beam in dimensionLine.Item3)
					{
						// A beam is marked as a 2D south dimension only on panel ID 1 of a cube or
						// cuboid, and only when both of its ends share the same x, within 0.00001.
						bool is2DSouth = (panelID == 1 && (shape == ShapeType.Cube || shape == ShapeType.Cuboid) && Math.Abs(beam.BeginNode.x - beam.EndNode.x) < 0.00001);
						toReturn.Add(new Tuple<Vect3, StaticBeam, bool>(toOffset, beam, is2DSouth));
					}
				}
			}

			return toReturn;
		}

		/// <summary>
		/// Gets a dictionary to determine corners of each panel. Dictionary
		/// represents: [Normal vector, Tuple<From node, To node>]
		/// </summary>
		/// <param name="panel">Panel to get info from</param>
		/// <returns>
		/// Dictionary representing: [Normal vector, Tuple<From node, To node>]
		/// </returns>
		public Dictionary<Vect3, Tuple<Vect3, Vect3>> GetPanelCornersByDirection(StaticPanel panel)
		{
			// Dictionary to represent:
			// [Normal vector, Tuple<From node, To node>]
			Dictionary<Vect3, Tuple<Vect3, Vect3>> toReturn = new Dictionary<Vect3, Tuple<Vect3, Vect3>>();

			// Creates a list of relevant nodes and sets to add two extra at the
			// end to check any connection between the last and first nodes
			List<StaticNode> relevantNodes = new List<StaticNode>(panel.Corners);
			// The first two corners are added again at the end, so the loop also covers the two
			// pairs that wrap around. Four corners give four entries.
			relevantNodes.Add(relevantNodes[0]);
			relevantNodes.Add(relevantNodes[1]);

			// Traverse nodes and find the beams between them
			for (int i = 2; i < relevantNodes.Count; i++)
			{
				// Determine vector orientation by normalizing the result of
				// taking difference of nodes
				Vect3 vector = Vect3.Normalize(relevantNodes[i-2].GetPosition() - relevantNodes[i-1].GetPosition());

				// Adds the orientation with the following pair of corners
				toReturn.Add(vector, new Tuple<Vect3, Vect3>(relevantNodes[i-1].GetPosition(), relevantNodes[i].GetPosition()));
			}

			return toReturn;
		}

		private bool ApproximatelyEquals(vec3 v1, vec3 v2)
		{
			double dx, dy, dz;

			dx = v1.x - v2.x;
			dy = v1.y - v2.y;
			dz = v1.z - v2.z;
			return (dx < 0.00001 && dx > -0.00001 && dy < 0.00001 && dy > -0.00001 && dz < 0.00001 && dz > -0.00001);
		}

		private bool ArePointsInLine(vec3 p1, vec3 p2, vec3 p3)
		{
			// A coordinate that p2 and p3 share gives a zero divisor and a ratio of NaN or
			// infinity, so the test then returns false.
			double ratioX = (p1.x - p2.x) / (p3.x - p2.x);
			double ratioY = (p1.y - p2.y) / (p3.y - p2.y);
			double ratioZ = (p1.z - p2.z) / (p3.z - p2.z);

			double difXY = ratioX - ratioY;
			double difYZ = ratioY - ratioZ;

			return (difXY > -0.00001 && difXY < 0.00001 && difYZ > -0.00001 && difYZ < 0.00001);
		}

		private bool ArePointsInLine(vec3 p1, vec3 p2, vec3 p3, vec3 p4)
		{
			double l1 = (p1 - p2).Length;
			double l2 = (p2 - p3).Length;
			double l3 = (p3 - p4).Length;
			double lt = (p1 - p4).Length;

			// The three segments add up to the length from p1 to p4, within 0.00001, only when the
			// points are collinear and in order.
			double result = l1 + l2 + l3 - lt;

			return (result > -0.00001 && result < 0.00001);
		}
		#endregion
	}
}
