/*
 * Drives an interactive move of a chain of selected framework edges. A click turns the current
 * edge selection into an EdgeMovableContext that shows two measurements to the nearest edges in
 * two cross directions. Dragging with the left button moves a preview of the chain across a plane
 * through it, snapping to fit points. The next click, or Enter, splits the moved edges off into
 * new beams shifted by the final offset. Only one move context exists at a time, held in
 * _currentElement and added to the scene root, and each exit path removes and disposes it; node
 * positions and scene positions differ by a swap of y and z, applied both ways throughout.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.Intersection;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.Wireframe;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.View3d.Tool.EdgeMeasurmentTool;
using Presentation.Winforms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.View3d.Tool
{
	public class EdgeMeasurementTool : MultiToolElement
	{
		/// <summary>
		/// Raised after ApplyChanges whenever a drag had begun, whether or not the model was
		/// changed.
		/// </summary>
		public delegate void EdgeModification();

		private EdgeEditManager _manager = null;

		private Static3DFramework _framework = null;

		internal StaticMaterialContext Materials = null;
		
		private EdgeMeasurmentGroup _group = null; //group of edge dimensions
		
		private EdgeSelectTool _edgeSelectTool = null;

		/// <summary>
		/// The move in progress, or null when none. While set it is a child of Scene.Root, so each
		/// place that clears it first calls Postrender, removes it from the scene and disposes it.
		/// </summary>
		private EdgeMovableContext _currentElement = null;

		public event EdgeModification EdgeModified;

		/// <summary>
		/// Last processed pointer position, used to skip repeated move events; resetting it to
		/// Vect2F.Zero forces the next OnMouseMove to run even at an unchanged position.
		/// </summary>
		private Vect2F _lastMousePosition = Vect2F.Zero;

		/// <summary>
		/// True until the first RefreshDimensions call, which then rebuilds the dimensions instead
		/// of only refreshing them.
		/// </summary>
		private bool _firstDimCreation = true;

		public EdgeMeasurementTool(MultiTool multiTool) : base(MultiToolElementType.EdgeMeasurment, multiTool) { }
		
		/// <summary>
		/// The manager subscription is swapped here only while the tool is enabled; otherwise it is
		/// left to OnToolStart. The framework, group and materials are replaced unconditionally.
		/// </summary>
		internal void Initialize(EdgeEditManager manager, Static3DFramework framework, EdgeMeasurmentGroup group, StaticMaterialContext materials)
		{
			if (enabled && _manager != null)
				_manager.OnApplyChangesRemoved -= _manager_OnApplyChangesRemoved;
			_manager = manager;
			if (enabled)
				_manager.OnApplyChangesRemoved += _manager_OnApplyChangesRemoved;
			_framework = framework;
			_group = group;
			Materials = materials;
		}

		/// <summary>
		/// Discards the pending move without editing the model and without raising EdgeModified.
		/// </summary>
		private void _manager_OnApplyChangesRemoved()
		{
			if (_currentElement != null)
			{
				CommitChanges();
				_currentElement.Postrender();
				Scene.Root.Children.Remove(_currentElement);
				_currentElement.Dispose();
				_currentElement = null;
				CommitChanges();
			}
		}

		public void SetEdgeSelectTool(EdgeSelectTool edgeSelectTool)
		{
			_edgeSelectTool = edgeSelectTool;
		}

		protected override void OnEnabledChanged(bool enabled) { }

		/// <summary>
		/// Subscribes to the manager and key-preview events; OnToolStop removes both, so start and
		/// stop calls must pair up.
		/// </summary>
		public override void OnToolStart()
		{
			if (_manager != null)
				_manager.OnApplyChangesRemoved += _manager_OnApplyChangesRemoved;
			Control.MainForm.OnProcessKeyPreview += MainForm_OnProcessKeyPreview;
		}

		/// <summary>
		/// Drops any pending move unapplied, so stopping the tool never edits the model.
		/// </summary>
		public override void OnToolStop()
		{
			if (_currentElement != null)
			{
				_currentElement.Postrender();
				Scene.Root.Children.Remove(_currentElement);
				_currentElement.Dispose();
				_currentElement = null;
			}
			if (_manager != null)
				_manager.OnApplyChangesRemoved -= _manager_OnApplyChangesRemoved;
			Control.MainForm.OnProcessKeyPreview -= MainForm_OnProcessKeyPreview;
		}

		/// <summary>
		/// A wheel zoom changes the projection without moving the pointer, so the last position is
		/// replayed through OnMouseMove; clearing _lastMousePosition first stops its
		/// duplicate-position check from skipping the call.
		/// </summary>
		public override void OnMouseWheel(int delta)
		{
			Vect2F lastPos = _lastMousePosition;
			_lastMousePosition = Vect2F.Zero;
			OnMouseMove(lastPos, MouseButtons.None);
		}

		/// <summary>
		/// With any button state other than exactly the left button, only the two measurements are
		/// refreshed. With the left button, MoveEdge turns the pointer into an offset of the chain;
		/// on success every movable edge display is translated by it, the measurements are
		/// re-anchored at the moved chain begin and MoveHasBegun is set. If MoveEdge fails, the
		/// preview stays at the last offset.
		/// </summary>
		public override void OnMouseMove(Vect2F mousepos, MouseButtons buttons)
		{
			if (_lastMousePosition == mousepos)
				return;
			_lastMousePosition = mousepos;
			if (_currentElement == null || _edgeSelectTool == null)
				return;

			if (buttons != MouseButtons.Left)
			{
				_currentElement.measurement1.Refresh();
				_currentElement.measurement2.Refresh();
				CommitChanges();
				return;
			}

			// The far ends of the two measurements, the nearest points in the two cross
			// directions, bound the line the chain can be dragged along.
			if (MoveEdge(mousepos, SConv.Vect(_currentElement.measurement1.End), SConv.Vect(_currentElement.measurement2.End),
				_currentElement.AllEdgesBegin, _currentElement.AllEdgesEnd, _currentElement.FitPoints, _currentElement.Plane,
				out Vect3 offset, out Hit hit))
			{
				_currentElement.LastHit = hit;
				_currentElement.Offset = offset;
				foreach (EdgeMovableContext.MovablePair movablePair in _currentElement.MovableEdges)
				{
					// Displays stay hidden until the first successful drag step.
					if (!_currentElement.MoveHasBegun)
						movablePair.Display.Visible = true;

					// The transform is the edge's wireframe start vertex, already in scene order,
					// plus the scene-order offset, composed with the stored rotation.
					Vect3 wireframePos = movablePair.Edge.Tech3DWireframeEdge.StartVertex.Coords;
					movablePair.Display.Transform = mat4.Translate(SConv.Vect(wireframePos + _currentElement.Offset)) * movablePair.Rotation;
				}
				
				_currentElement.LastOffset = _currentElement.Offset;

				// The first drag step swaps the editable text boxes shown after the click for
				// plain text.
				if (!_currentElement.MoveHasBegun)
				{	//first render of tool
					_currentElement.SetMeasurmentDisplayType(EdgeMovableContext.MeasurmentDisplayType.Text);
				}

				// AllEdgesBegin with y and z swapped into scene order, plus the scene-order
				// offset; both measurements keep their far ends and start from here.
				Vect3 center = new Vect3
				(
					_currentElement.AllEdgesBegin.x + _currentElement.Offset.x,
					_currentElement.AllEdgesBegin.z + _currentElement.Offset.y,
					_currentElement.AllEdgesBegin.y + _currentElement.Offset.z
				);
				_currentElement.measurement1.UpdatePosition(SConv.Vect(center), _currentElement.measurement1.End);
				_currentElement.measurement2.UpdatePosition(SConv.Vect(center), _currentElement.measurement2.End);

				_currentElement.measurement1.Refresh();
				_currentElement.measurement2.Refresh();

				_currentElement.MoveHasBegun = true;
				CommitChanges();
			}
		}

		/// <summary>
		/// Maps a pointer position to an offset of the chain in scene order. The pointer ray is cut
		/// with moveAreaPlane, the cut is turned into a point on the line between the two
		/// measurement far ends, and that point must stay at least 30 units from both ends and lie
		/// between them on screen. The scene is then picked at that point; the first edge not
		/// parallel to the chain that passes IsEdgeOnSamePanel confirms the move and becomes
		/// evaluatedHit. Any failed step returns false with a zero offset and null hit.
		/// </summary>
		private bool MoveEdge(Vect2F mousepos, Vect3 lineBegin, Vect3 lineEnd, Vect3 edgeBegin, Vect3 edgeEnd, List<Vect3> fitPoints, PlaneF moveAreaPlane, out Vect3 moveOffset, out Hit evaluatedHit)
		{
			Vect3F planeHitPoint = default(Vect3F);
			moveOffset = Vect3.Zero;
			evaluatedHit = null;

			// Chain ends converted from node order to scene order by swapping y and z.
			Vect3 eBeg = new Vect3(edgeBegin.x, edgeBegin.z, edgeBegin.y);
			Vect3 eEnd = new Vect3(edgeEnd.x, edgeEnd.z, edgeEnd.y);

			Vect2 lineBeginPosOnScreen = GetPositionOnScreen(lineBegin);
			Vect2 lineEndPosOnScreen = GetPositionOnScreen(lineEnd);

			Vect2F lbpos = new Vect2F(lineBeginPosOnScreen);
			Vect2F lepos = new Vect2F(lineEndPosOnScreen);
			Ray mouseRay = Scene.Camera.Cast(new Point((int)mousepos.x, (int)mousepos.y));

			ApproximateComparerF ac = new ApproximateComparerF(1e-5f);
			// The ray becomes a long segment from the camera origin; a NaN point is treated as no
			// intersection.
			Kernel.dotnet.MathUtils.Intersection.Intersection.Line2Plane(SConv.Vect(mouseRay.Origin), SConv.Vect(mouseRay.Origin + Scene.Camera.LookDirection + 1e6f * mouseRay.Direction), ref moveAreaPlane, out planeHitPoint, ref ac);

			if (Vect3F.IsNaN(planeHitPoint))
				return false;

			// Point on the drag line derived from the plane hit by LinePointIntersection3D, and
			// its screen position for the picking below.
			Vect3 moveLineHitPoint = ViewTool.LinePointIntersection3D(lineBegin, lineEnd, (Vect3)planeHitPoint);
			Vect2F moveLineHitPointOnScreen = (Vect2F)GetPositionOnScreen(moveLineHitPoint);

			// Keeps the moved chain at least 30 scene units away from either measured far point.
			if ((lineBegin - moveLineHitPoint).Length < 30 || (lineEnd - moveLineHitPoint).Length < 30)
				return false;

			double dist1 = (lbpos - lepos).Length;
			double dist2 = (lbpos - moveLineHitPointOnScreen).Length;
			double dist3 = (lepos - moveLineHitPointOnScreen).Length;

			// On screen the two partial distances add up to the full guide length only when the
			// projected hit lies between the two ends. For example, with ends 100 px apart and the
			// hit 40 px and 60 px away, the excess is 0. Any positive excess beyond the tolerance
			// means the hit lies outside the segment; the tolerance, a tenth of a pixel, covers the
			// float rounding of the projected positions.
			if (dist2 + dist3 - dist1 > 0.1)
				return false;

			// The scene is picked at the screen position of the drag-line point, not at the
			// pointer itself.
			List<Hit> rayHits = Hit.FromScreen(Scene, moveLineHitPointOnScreen);
			if (rayHits == null) return false;

			// Chain direction in node order, used to skip picked edges parallel to the chain.
			Vect3 dir = Vect3.Normalize(_currentElement.AllEdgesEnd - _currentElement.AllEdgesBegin);

			Vect3 sizeVectorInScene = lineBegin - lineEnd;
			Vect2 sizeVectorOnScreen = lineBeginPosOnScreen - lineEndPosOnScreen;
			double pixelToMm = sizeVectorInScene.Length / sizeVectorOnScreen.Length;
			double mouseMagnetDistance = pixelToMm * 10.0;

			foreach (Hit hit in rayHits)
			{
				if (hit.Element is Edge edge)
				{
					WireframeEdge wEdge = edge.WireframeRef as WireframeEdge;
					Vect3 hitDir = Vect3.Normalize(wEdge.EndVertex.Coords - wEdge.StartVertex.Coords);

					// Edges parallel to the chain in either sense are skipped.
					if ((hitDir - dir).Length < 0.00001 || (hitDir + dir).Length < 0.00001)
						continue;

					// A null result, from an id that cannot be mapped, counts as a different
					// panel.
					if (IsEdgeOnSamePanel(_currentElement.MovableEdges[0].Edge.StaticEdge, wEdge) != true)
						continue;

					// Candidate moved chain: it starts at the drag-line point and runs the chain's
					// length in the chain's direction.
					vec3 toVec = SConv.Vect(Vect3.Normalize(eEnd - eBeg));
					vec3 beg = new vec3((float)moveLineHitPoint.x, (float)moveLineHitPoint.y, (float)moveLineHitPoint.z);
					vec3 end = beg + toVec * (float)(eEnd - eBeg).Length;
					// Snaps to the first fit point, in list order, within the radius. Either the
					// chain begin moves onto it, or the begin is placed so that the chain end
					// lands on it. Fit points are node positions, so they are swapped into scene
					// order first.
					foreach (Vect3 fp in fitPoints)
					{
						Vect3 fp2 = new Vect3(fp.x, fp.z, fp.y);
						if ((fp2 - SConv.Vect(beg)).Length < mouseMagnetDistance)
						{
							beg = SConv.Vect(fp2);
							break;
						}
						if ((fp2 - SConv.Vect(end)).Length < mouseMagnetDistance)
						{
							beg = SConv.Vect(fp2) + SConv.Vect(eBeg) - SConv.Vect(eEnd);
							break;
						}
					}
					// The offset runs from the original chain begin to the possibly snapped begin;
					// the picked edge only confirms the move and does not change the offset.
					moveOffset = SConv.Vect(beg) - eBeg;
					evaluatedHit = hit;
					return true;
				}
			}

			return false;
		}
		  
		/// <summary>
		/// applies the changes on currentElement (if exists).
		/// should be called on accepting tool (mouse click) or at the end of tool
		/// </summary>
		private void ApplyChanges()
		{
			if (_currentElement == null)
				return;
			CommitChanges();
			// Captured before the context is cleared; EdgeModified fires for any started drag,
			// even one that ended at zero offset.
			bool notify = _currentElement.MoveHasBegun;
			if (_currentElement.MoveHasBegun && (!_currentElement.Offset.ApproximateEquals(Vect3.Zero)))
			{
				//modifying connected beams

				Vect3 currOffset = new Vect3(_currentElement.Offset.x, _currentElement.Offset.z, _currentElement.Offset.y);
				Edge nodeHitOwnerEdge = null;

				if (_currentElement.LastHit != null)
					nodeHitOwnerEdge = _currentElement.LastHit.Element as Edge;
				// currOffset above is Offset converted back to node order. When the last pick was
				// an edge, the moved begin is placed on that edge at the same distance from its
				// start vertex, ValidatePreciseHitFit may snap or shift that point, and currOffset
				// is recomputed from it in node order.
				if (nodeHitOwnerEdge != null)
				{
					WireframeEdge wrefOwnerEdge = (WireframeEdge)nodeHitOwnerEdge.WireframeRef;
					Vect3 pnt2 = new Vect3(_currentElement.AllEdgesBegin.x + currOffset.x, _currentElement.AllEdgesBegin.z + currOffset.z, _currentElement.AllEdgesBegin.y + currOffset.y);
					double distance = (wrefOwnerEdge.StartVertex.Coords - pnt2).Length;
					Vect3 preciseHit = GetPointOnLine(wrefOwnerEdge.StartVertex.Coords, wrefOwnerEdge.EndVertex.Coords, distance);
					preciseHit = ValidatePreciseHitFit(preciseHit);

					currOffset =
						new Vect3
						(
							preciseHit.x - _currentElement.AllEdgesBegin.x,
							preciseHit.z - _currentElement.AllEdgesBegin.y,
							preciseHit.y - _currentElement.AllEdgesBegin.z
						);
				}

				// Groups the movable edges so that each group lies on one beam and each edge joins
				// a group holding an edge it shares a node with. It is one greedy pass without
				// merging: edges A–B, C–D, B–C of one beam, in that order, give the groups {A–B,
				// B–C} and {C–D}.
				List<List<EdgeMovableContext.MovablePair>> modifyList = new List<List<EdgeMovableContext.MovablePair>>();
				foreach (EdgeMovableContext.MovablePair movablePair in _currentElement.MovableEdges)
				{
					bool foundForList = false;
					foreach (List<EdgeMovableContext.MovablePair> lst in modifyList)
					{
						if (movablePair.Edge.StaticEdge.GetParent().ID == lst[0].Edge.StaticEdge.GetParent().ID)
						{
							foreach (EdgeMovableContext.MovablePair mp in lst)
							{
								if (mp.Edge.StaticEdge.BeginNode.ID == movablePair.Edge.StaticEdge.BeginNode.ID ||
									mp.Edge.StaticEdge.BeginNode.ID == movablePair.Edge.StaticEdge.EndNode.ID ||
									mp.Edge.StaticEdge.EndNode.ID == movablePair.Edge.StaticEdge.BeginNode.ID ||
									mp.Edge.StaticEdge.EndNode.ID == movablePair.Edge.StaticEdge.EndNode.ID)
								{
									foundForList = true;
									lst.Add(movablePair);
									break;
								}
							}
							if (foundForList)
								break;
						}
					}
					if (!foundForList)
						modifyList.Add(new List<EdgeMovableContext.MovablePair>() { movablePair });
				}

				// Each group becomes a new StaticBeam built from the old beam, its edges and the
				// node-order offset; those edges are then taken out of the old beam's edge list,
				// which is assigned back through the Edges property.
				foreach (List<EdgeMovableContext.MovablePair> lst in modifyList)
				{
					StaticBeam beam = lst[0].Edge.StaticEdge.GetParent();
					List<StaticEdge> sedges = lst.ConvertAll((x) => x.Edge.StaticEdge);

					StaticBeam newBeam = new StaticBeam(beam, sedges, currOffset, _framework);

					List<StaticEdge> list = beam.Edges;
					foreach (StaticEdge se in sedges)
						list.Remove(se);
					beam.Edges = list;

					_framework.Beams.Add(newBeam);
				}

				// After the model commit, the view and model distances are updated, the dimension
				// group is rebuilt and the edge selection is cleared.
				_framework.CommitChanges();
				
				Control.MainForm._mainController.UpdateView();
				Control.MainForm._mainController.StaticConstructionGeometryController.UpdateModelDistances();
				RecreateDimensions();
				_edgeSelectTool.DeselectAll();
			}

			// Reached on every path, so the preview is removed whether or not the model changed.
			if (_currentElement != null)
			{
				_currentElement.Postrender();
				Scene.Root.Children.Remove(_currentElement);
				_currentElement.Dispose();
				_currentElement = null;
				CommitChanges();
			}
			
			if (notify)
				EdgeModified?.Invoke();
		}

		/// <summary>
		/// Applies any pending move first, so one click both finishes the previous drag and tries
		/// to start a new one from the current selection. A new move needs the selection to form
		/// one unbranched chain on deletable beams, with two distinct cross directions found by the
		/// offset helpers; otherwise the click only applies.
		/// </summary>
		public override void OnLeftButtonUp(Vect2F pMousepos)
		{
			ApplyChanges();
																				
			if (_edgeSelectTool == null || _edgeSelectTool.SelectedEdges.Count == 0)
				return;

			EdgeMovableContext elem = new EdgeMovableContext(this);
			List<StaticSelectableEdge> selectedEdgesBuf = _edgeSelectTool.SelectedEdges.ToList();
			if (selectedEdgesBuf.Count == 0)
				return;

			// Hledani zacatku cyklu
			StaticSelectableEdge startEdge = null;
			// A start edge is one whose begin node touches no other selected edge. Only begin
			// nodes are tested, so orientation matters: for A→B, B→C only A→B qualifies, while
			// A→B, C→B gives two candidates and the click is ignored. Any selected edge on a beam
			// that is not deletable also cancels the move.
			foreach (StaticSelectableEdge e in selectedEdgesBuf)
			{
				if (e.StaticEdge.BeginNode.ConnectedEdges.Where((x) => x.ID != e.StaticEdge.ID && selectedEdgesBuf.Where((y) => y.StaticEdge.ID == x.ID).Count() == 1).Count() == 0)
				{
					if (startEdge != null)
						return;
					startEdge = e;
				}
				if (e.StaticEdge.GetParent().IsDeletable != true)
					return;
			}

			if (startEdge == null)
				// Last edge, move not found
				return;

			// Sorting edge, if not sorted
			List<StaticSelectableEdge> selectedEdges = new List<StaticSelectableEdge>(selectedEdgesBuf.Count);
			// Orders the selection by walking from the start edge's end node; a count mismatch
			// means the walk did not reach every selected edge.
			selectedEdges.Add(startEdge);
			GetConnectedEdges(startEdge.StaticEdge.EndNode, startEdge.StaticEdge.BeginNode, ref selectedEdgesBuf, ref selectedEdges);
			if (selectedEdges.Count != selectedEdgesBuf.Count)
				// Edges not in same list of last edge, move not found
				return;

			foreach (StaticSelectableEdge e in selectedEdges)
				elem.AddMovablePair(e); //selektovane hrany, co se budou hybat

			// AllEdgesBegin is the start edge's begin node. The last edge's node that is shared
			// with another selected edge is its inner end, so AllEdgesEnd takes the other node:
			// with A→B, C→B the last edge C→B has end B shared, and its begin C is used.
			elem.AllEdgesBegin = selectedEdges[0].StaticEdge.BeginNode.GetPosition();
			if (selectedEdges[selectedEdges.Count - 1].StaticEdge.EndNode.ConnectedEdges.Where((x) => x.ID != elem.MovableEdges[elem.MovableEdges.Count - 1].Edge.StaticEdge.ID && selectedEdges.Where((y) => y.StaticEdge.ID == x.ID).Count() > 0).Count() > 0)
			{ // not first edge connected to last edge
				elem.AllEdgesEnd = elem.MovableEdges[elem.MovableEdges.Count - 1].Edge.StaticEdge.BeginNode.GetPosition();
			}
			else
				elem.AllEdgesEnd = elem.MovableEdges[elem.MovableEdges.Count - 1].Edge.StaticEdge.EndNode.GetPosition();

			// Collects (direction, offset) pairs for the cross edges of the chain, with end edges
			// going through GetEdgeMoveOffsetsForEnd and inner edges through
			// GetEdgeMoveOffsetsForMiddle; an edge whose helper returns false adds nothing.
			List<Tuple<Vect3, Vect3>> dirAndOffset = new List<Tuple<Vect3, Vect3>>();
			for (int i = 0; i < selectedEdges.Count; i++)
			{
				List<Tuple<Vect3, Vect3>> newdirAndOffset;
				if (i == 0 || i == selectedEdges.Count - 1)
				{	//first or last edge.    offsetDir and node
					if (GetEdgeMoveOffsetsForEnd(selectedEdges[i], out newdirAndOffset) == false)
						continue;
				}
				else
				{
					if (GetEdgeMoveOffsetsForMiddle(selectedEdges[i], out newdirAndOffset) == false)
						continue;
				}
				dirAndOffset.AddRange(newdirAndOffset);
			}
				
			if (dirAndOffset.Count < 2)
				return;

			// For each of two reference directions taken from the first two pairs, these keep the
			// shortest offset found; a pair matching neither is ignored, and a pair close to both
			// only counts for the first. If either stays NaN, no move starts.
			Vect3 maxXoffset1 = Vect3.NaN;
			double maxXlength1 = double.MaxValue;
			Vect3 maxXoffset2 = Vect3.NaN;
			double maxXlength2 = double.MaxValue;
			Vect3 xDir1 = dirAndOffset[0].Item1;
			Vect3 xDir2 = dirAndOffset[1].Item1;
			foreach (Tuple<Vect3, Vect3> t in dirAndOffset)
			{
				double dist = t.Item2.Length;
				if ((t.Item1 - xDir1).Length < .1)//success
				{
					if (dist < maxXlength1)
					{
						maxXoffset1 = t.Item2;
						maxXlength1 = dist;
					}
				}
				else if ((t.Item1 - xDir2).Length < .1)//success
				{
					if (dist < maxXlength2)
					{
						maxXoffset2 = t.Item2;
						maxXlength2 = dist;
					}
				}
			}
			if (Vect3.IsNaN(maxXoffset1) || Vect3.IsNaN(maxXoffset2))//nespravnej edge linie - nejedna se o obdelnik
				return;

			// Fit points come from both chain ends: around the start edge's begin node here, and
			// around the far node of the last edge below.
			elem.FitPoints = GetEdgeFitPoints(startEdge.StaticEdge.BeginNode, startEdge.StaticEdge.EndNode, maxXoffset1, maxXoffset2);
			StaticEdge lastEdge1, lastEdge2;
			if (selectedEdges.Count > 1)
			{
				lastEdge1 = selectedEdges[selectedEdges.Count - 1].StaticEdge;
				lastEdge2 = selectedEdges[selectedEdges.Count - 2].StaticEdge;
			}
			else
				lastEdge1 = lastEdge2 = startEdge.StaticEdge;
			// The far node is the one the last edge does not share with the edge before it. A
			// single-edge chain compares the edge with itself, which picks its end node.
			StaticNode conn, firstn;
			if (lastEdge1.BeginNode.ID == lastEdge2.BeginNode.ID || lastEdge1.BeginNode.ID == lastEdge2.EndNode.ID)
			{
				conn = lastEdge1.EndNode;
				firstn = lastEdge1.BeginNode;
			}
			else
			{
				conn = lastEdge1.BeginNode;
				firstn = lastEdge1.EndNode;
			}
			elem.FitPoints.AddRange(GetEdgeFitPoints(conn, firstn, maxXoffset1, maxXoffset2));
			// The drag plane passes through the chain begin moved by the first offset, the chain
			// begin and the chain end, all in scene order.
			elem.Plane = ViewTool.CreatePlane(
				new Vect3(elem.AllEdgesBegin.x + maxXoffset1.x, elem.AllEdgesBegin.z + maxXoffset1.z, elem.AllEdgesBegin.y + maxXoffset1.y),
				new Vect3(elem.AllEdgesBegin.x, elem.AllEdgesBegin.z, elem.AllEdgesBegin.y),
				new Vect3(elem.AllEdgesEnd.x, elem.AllEdgesEnd.z, elem.AllEdgesEnd.y));

			
			// Both measurements start at the chain begin and end at the begin plus one of the two
			// shortest offsets, in scene order; their text boxes show the initial sizes rounded to
			// two decimals.
			vec3 dir = SConv.Vect(Vect3.Normalize(startEdge.StaticEdge.EndNode.GetPosition() - startEdge.StaticEdge.BeginNode.GetPosition()));
			elem.measurmentStartPosition = new Vect3(elem.AllEdgesBegin.x, elem.AllEdgesBegin.z, elem.AllEdgesBegin.y);
			PointsMeasurment m1 = new PointsMeasurment(SConv.Vect(elem.measurmentStartPosition),
				new vec3((float)(elem.AllEdgesBegin.x + maxXoffset1.x), (float)(elem.AllEdgesBegin.z + maxXoffset1.z), (float)(elem.AllEdgesBegin.y + maxXoffset1.y)), 
				0, dir, true, false, Scene, Control);
			PointsMeasurment m2 = new PointsMeasurment(SConv.Vect(elem.measurmentStartPosition),
				new vec3((float)(elem.AllEdgesBegin.x + maxXoffset2.x), (float)(elem.AllEdgesBegin.z + maxXoffset2.z), (float)(elem.AllEdgesBegin.y + maxXoffset2.y)), 
				0, dir, true, false, Scene, Control);
			m1.TextBox.Text = Math.Round(m1.GetSize(), 2).ToString();
			m2.TextBox.Text = Math.Round(m2.GetSize(), 2).ToString();

			elem.measurement1 = m1;
			elem.measurement2 = m2;
			elem.Add(m1);
			elem.Add(m2);
			elem.MaxLength1 = maxXlength1;
			elem.MaxLength2 = maxXlength2;
			elem.SetMeasurmentDisplayType(EdgeMovableContext.MeasurmentDisplayType.TextBox);
			// The context is kept and shown only when it holds movable edges; otherwise it is
			// released.
			if (elem.MovableEdges.Count > 0)
			{
				_currentElement = elem;
				Scene.Root.Children.Add(_currentElement);
			}
			else
				elem.Release();

			// Forces one measurement refresh at the click position through the no-button branch of
			// OnMouseMove.
			_lastMousePosition = Vect2F.Zero;
			OnMouseMove(pMousepos, MouseButtons.None);
		}

		/// <summary>
		/// For an end edge, finds the two cross directions at its begin node and, per direction,
		/// the offset from the begin node to where the straight line in that direction stops. Both
		/// nodes need at least three connected edges. After dropping edges parallel to this edge
		/// and edges of another panel (PanelID -1 is kept), exactly two must remain at each node.
		/// The end node is checked only for this count; no offsets are taken from it.
		/// </summary>
		private bool GetEdgeMoveOffsetsForEnd(StaticSelectableEdge edge, out List<Tuple<Vect3, Vect3>> dirAndOffset)
		{
			dirAndOffset = new List<Tuple<Vect3, Vect3>>();
			int profileId = edge.StaticEdge.GetParent().PanelID;
			List<StaticEdge> connectedEdgesBegin = new List<StaticEdge>(edge.StaticEdge.BeginNode.ConnectedEdges);
			List<StaticEdge> connectedEdgesEnd = new List<StaticEdge>(edge.StaticEdge.EndNode.ConnectedEdges);

			if (connectedEdgesBegin.Count < 3 || connectedEdgesEnd.Count < 3) //first or last edge connected to some edge outside of our constrution
				return false;

			Vect3 edgePosBegin = edge.StaticEdge.BeginNode.GetPosition();
			Vect3 edgePosEnd = edge.StaticEdge.EndNode.GetPosition();
			Vect3 edgeDir = Vect3.Normalize(edgePosEnd - edgePosBegin);

			List<Tuple<Vect3, StaticNode>> nextNodes = new List<Tuple<Vect3, StaticNode>>(2);
			for (int i = 0; i < connectedEdgesBegin.Count; i++)
			{
				Vect3 dir;
				StaticNode dontSaveBegin;
				StaticEdge edg = connectedEdgesBegin[i];
				if (edg.BeginNode.ID == edge.StaticEdge.BeginNode.ID)
				{
					dir = Vect3.Normalize(edg.EndNode.GetPosition() - edg.BeginNode.GetPosition());
					dontSaveBegin = edg.EndNode;
				}
				else
				{
					dir = Vect3.Normalize(edg.BeginNode.GetPosition() - edg.EndNode.GetPosition());
					dontSaveBegin = edg.BeginNode;
				}
				// Parallel in either sense within 0.1 of the unit vectors, or on another panel,
				// removes the edge; stepping the index back keeps the loop on the element that
				// moved into its place.
				if ((dir - edgeDir).Length < .1 || (dir + edgeDir).Length < .1 || (edg.GetParent().PanelID != profileId && edg.GetParent().PanelID != -1))
				{
					connectedEdgesBegin.RemoveAt(i);
					i--;
				}
				else
					nextNodes.Add(new Tuple<Vect3, StaticNode>(dir, dontSaveBegin));
			}
			for (int i = 0; i < connectedEdgesEnd.Count; i++) //should be inverted, but it does the same and is faster
			{
				StaticEdge edg = connectedEdgesEnd[i];
				Vect3 dir = Vect3.Normalize(edg.BeginNode.GetPosition() - edg.EndNode.GetPosition());
				if ((dir - edgeDir).Length < .1 || (dir + edgeDir).Length < .1 || (edg.GetParent().PanelID != profileId && edg.GetParent().PanelID != -1))
				{
					connectedEdgesEnd.RemoveAt(i);
					i--;
				}
			}

			if (connectedEdgesBegin.Count != 2 || connectedEdgesEnd.Count != 2 || nextNodes.Count != 2)
				return false;

			// Each walk stops at a node with an edge running in this edge's direction, or where
			// the straight line ends.
			StaticNode lastNode1 = FindLastNode(nextNodes[0].Item2, nextNodes[0].Item1, edgeDir);
			StaticNode lastNode2 = FindLastNode(nextNodes[1].Item2, nextNodes[1].Item1, edgeDir);

			dirAndOffset.Add(new Tuple<Vect3, Vect3>(nextNodes[0].Item1, lastNode1.GetPosition() - edgePosBegin));
			dirAndOffset.Add(new Tuple<Vect3, Vect3>(nextNodes[1].Item1, lastNode2.GetPosition() - edgePosBegin));
			return true;
		}

		/// <summary>
		/// For an inner edge, lists at both nodes each connected edge not parallel to this edge as
		/// (direction away from the node, offset to its other node). Unlike the end case there is
		/// no walk along the line, no panel filter and no count check, so it always returns true,
		/// possibly with an empty list.
		/// </summary>
		private bool GetEdgeMoveOffsetsForMiddle(StaticSelectableEdge edge, out List<Tuple<Vect3, Vect3>> dirAndOffset)
		{
			dirAndOffset = new List<Tuple<Vect3, Vect3>>();
			List<StaticEdge> connectedEdgesBegin = new List<StaticEdge>(edge.StaticEdge.BeginNode.ConnectedEdges);
			List<StaticEdge> connectedEdgesEnd = new List<StaticEdge>(edge.StaticEdge.EndNode.ConnectedEdges);

			Vect3 edgePosBegin = edge.StaticEdge.BeginNode.GetPosition();
			Vect3 edgePosEnd = edge.StaticEdge.EndNode.GetPosition();
			Vect3 edgeDir = Vect3.Normalize(edgePosEnd - edgePosBegin);

			for (int i = 0; i < connectedEdgesBegin.Count; i++)
			{
				Vect3 dir;
				StaticNode startNode;
				StaticEdge edg = connectedEdgesBegin[i];
				if (edg.BeginNode.ID == edge.StaticEdge.BeginNode.ID)
				{
					dir = Vect3.Normalize(edg.EndNode.GetPosition() - edg.BeginNode.GetPosition());
					startNode = edg.EndNode;
				}
				else
				{
					dir = Vect3.Normalize(edg.BeginNode.GetPosition() - edg.EndNode.GetPosition());
					startNode = edg.BeginNode;
				}
				if ((dir - edgeDir).Length > .1 && (dir + edgeDir).Length > .1)
				{
					dirAndOffset.Add(new Tuple<Vect3, Vect3>(dir, startNode.GetPosition() - edgePosBegin));
				}
			}
			for (int i = 0; i < connectedEdgesEnd.Count; i++)
			{
				Vect3 dir;
				StaticNode startNode;
				StaticEdge edg = connectedEdgesEnd[i];
				if (edg.BeginNode.ID == edge.StaticEdge.EndNode.ID)
				{
					dir = Vect3.Normalize(edg.EndNode.GetPosition() - edg.BeginNode.GetPosition());
					startNode = edg.EndNode;
				}
				else
				{
					dir = Vect3.Normalize(edg.BeginNode.GetPosition() - edg.EndNode.GetPosition());
					startNode = edg.BeginNode;
				}
				if ((dir - edgeDir).Length > .1 && (dir + edgeDir).Length > .1)
				{
					dirAndOffset.Add(new Tuple<Vect3, Vect3>(dir, startNode.GetPosition() - edgePosEnd));
				}
			}

			// Keeps one pair per direction within 0.1, the one with the shorter offset; on a tie
			// the earlier pair is removed. Offsets of 300 and 200 in the same direction leave only
			// the 200 one.
			for (int i = 0; i < dirAndOffset.Count; i++)
			{
				Tuple<Vect3, Vect3> tuple1 = dirAndOffset[i];
				for (int j = i + 1; j < dirAndOffset.Count; j++)
				{
					Tuple<Vect3, Vect3> tuple2 = dirAndOffset[j];
					if ((tuple1.Item1 - tuple2.Item1).Length < .1)
					{//success
						if (tuple1.Item2.Length < tuple2.Item2.Length)
						{
							dirAndOffset.RemoveAt(j);
							j--;
						}
						else
						{
							dirAndOffset.RemoveAt(i);
							i--;
							break;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Lists snap targets near one chain end, in node order. These are the end node itself plus
		/// the nodes passed while walking along each of its two cross edges, leaving out the node
		/// where each walk stops and any node not closer to begin than that side's shortest offset.
		/// Returns an empty list when begin has fewer than three edges or not exactly two
		/// non-parallel ones.
		/// </summary>
		private List<Vect3> GetEdgeFitPoints(StaticNode begin, StaticNode end, Vect3 maxOffset1, Vect3 maxOffset2)
		{
			List<StaticEdge> connectedEdgesBegin = new List<StaticEdge>(begin.ConnectedEdges);
			if (connectedEdgesBegin.Count < 3) //first or last edge connected to some edge outside of our constrution
				return new List<Vect3>();

			Vect3 edgePosBegin = begin.GetPosition();
			Vect3 edgePosEnd = end.GetPosition();
			Vect3 edgeDir = Vect3.Normalize(edgePosEnd - edgePosBegin);


			List<Tuple<Vect3, StaticNode>> nextNodes = new List<Tuple<Vect3, StaticNode>>(2);
			for (int i = 0; i < connectedEdgesBegin.Count; i++)
			{
				Vect3 dir;
				StaticNode startNode;
				StaticEdge edg = connectedEdgesBegin[i];
				if (edg.BeginNode.ID == begin.ID)
				{
					dir = Vect3.Normalize(edg.EndNode.GetPosition() - edg.BeginNode.GetPosition());
					startNode = edg.EndNode;
				}
				else
				{
					dir = Vect3.Normalize(edg.BeginNode.GetPosition() - edg.EndNode.GetPosition());
					startNode = edg.BeginNode;
				}
				// Parallelism here uses ApproximateEquals rather than the 0.1 tolerance of the
				// other helpers.
				if (dir.ApproximateEquals(edgeDir) || dir.ApproximateEquals(-edgeDir))
				{
					connectedEdgesBegin.RemoveAt(i);
					i--;
				}
				else
					nextNodes.Add(new Tuple<Vect3, StaticNode>(dir, startNode));
			}
			
			if (nextNodes.Count != 2)
				return new List<Vect3>();
				
			List<StaticNode> nodesEdge1 = new List<StaticNode>();
			nodesEdge1.Add(nextNodes[0].Item2);
			StaticNode lastNode1 = FindLastNode(nextNodes[0].Item2, nextNodes[0].Item1, edgeDir, ref nodesEdge1);
			List<StaticNode> nodesEdge2 = new List<StaticNode>();
			nodesEdge2.Add(nextNodes[1].Item2);
			StaticNode lastNode2 = FindLastNode(nextNodes[1].Item2, nextNodes[1].Item1, edgeDir, ref nodesEdge2);

			List<Vect3> intersections = new List<Vect3>();
			intersections.Add(begin.GetPosition());

			double maxLength1 = maxOffset1.Length;
			double maxLength2 = maxOffset2.Length;
			foreach (StaticNode node in nodesEdge1)
			{
				if (node.ID == lastNode1.ID)
					continue;
				if ((node.GetPosition() - begin.GetPosition()).Length < maxLength1)
					intersections.Add(node.GetPosition());
			}
			foreach (StaticNode node in nodesEdge2)
			{
				if (node.ID == lastNode2.ID)
					continue;
				if ((node.GetPosition() - begin.GetPosition()).Length < maxLength2)
					intersections.Add(node.GetPosition());
			}

			return intersections;
		}

		/// <summary>
		/// Fils all connected edges in right order mainly for circuit initialization
		/// </summary>
		/// <param name="startNode">Node to start</param>
		/// <param name="previousNode">Last node processed in called function, start with previous node</param>
		/// <param name="sourceList">List of edges to be connected, all edges must be here</param>
		/// <param name="outList">Initializing empty list to be filled with edges</param>
		private void GetConnectedEdges(StaticNode startNode, StaticNode previousNode, ref List<StaticSelectableEdge> sourceList, ref List<StaticSelectableEdge> outList)
		{
			// Depth-first along the chain: at each node it follows the first connected edge that
			// leads away from previousNode and is in sourceList, appends it and recurses from its
			// far node. The walk ends at a node with no such edge. At a branch only the first
			// matching edge is followed, which leaves the others out and makes the caller's count
			// check fail.
			foreach (StaticEdge e in startNode.ConnectedEdges)
			{
				StaticNode targetNode;
				if (e.BeginNode.ID == startNode.ID)
					targetNode = e.EndNode;
				else
					targetNode = e.BeginNode;
				if (targetNode.ID != previousNode.ID)
				{
					StaticSelectableEdge edgeToAdd = sourceList.FirstOrDefault((x) => (x.StaticEdge.BeginNode.ID == startNode.ID && x.StaticEdge.EndNode.ID == targetNode.ID)
						|| (x.StaticEdge.BeginNode.ID == targetNode.ID && x.StaticEdge.EndNode.ID == startNode.ID));
					if (edgeToAdd != null)
					{
						outList.Add(edgeToAdd);
						GetConnectedEdges(targetNode, startNode, ref sourceList, ref outList);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Walk that does not keep the visited nodes.
		/// </summary>
		private StaticNode FindLastNode(StaticNode startNode, Vect3 searchDirection, Vect3 endDirection)
		{
			List<StaticNode> nodesFoundOnWay = new List<StaticNode>();
			return FindLastNode(startNode, searchDirection, endDirection, ref nodesFoundOnWay);
		}
		/// <summary>
		/// From startNode, follows the edge running in searchDirection (within 0.1 of the unit
		/// vectors) node by node, recording each node reached. The walk ends at a node that has any
		/// edge running in endDirection, or that has no edge in searchDirection, and returns that
		/// node. If several edges match searchDirection, the last one in ConnectedEdges wins.
		/// </summary>
		private StaticNode FindLastNode(StaticNode startNode, Vect3 searchDirection, Vect3 endDirection, ref List<StaticNode> nodesFoundOnWay)
		{
			StaticNode nextNode = null;
			foreach (StaticEdge e in startNode.ConnectedEdges)
			{
				StaticNode targetNode;
				if (startNode.ID == e.BeginNode.ID)
					targetNode = e.EndNode;
				else
					targetNode = e.BeginNode;

				Vect3 dir = Vect3.Normalize(targetNode.GetPosition() - startNode.GetPosition());
				if ((dir - endDirection).Length < .1) //success, se souhlasem na konec
				{
					nextNode = null;
					break;
				}
				else if ((dir - searchDirection).Length < .1) //success
				{
					nextNode = targetNode;
				}
			}
			if (nextNode != null)
			{
				nodesFoundOnWay.Add(nextNode);
				return FindLastNode(nextNode, searchDirection, endDirection, ref nodesFoundOnWay);
			}
			return startNode;
		}

		/// <summary>
		/// Changes visibility and commits only when the state differs.
		/// </summary>
		public void ShowDimensions(bool show)
		{
			if (_group.IsVisible != show)
			{
				_group.IsVisible = show;
				CommitChanges();
			}
		}

		/// <summary>
		/// The first call, or one with createNew, rebuilds the whole group; later calls only
		/// refresh what exists.
		/// </summary>
		public void RefreshDimensions(bool createNew = false)
		{
			if (!createNew && !_firstDimCreation)
			{
				_group.Refresh();
				CommitChanges();
			}
			else
			{
				_firstDimCreation = false;
				RecreateDimensions();
				CommitChanges();
			}
		}

		/// <summary>
		/// Rebuilds all dimensions from the framework. Without panels, beam measurements are made
		/// directly. With panels, each panel gets the nodes touched by any edge of its beams and
		/// its corner pairs by direction. Each dimension entry from the manager then uses the
		/// corner pair whose direction key approximately equals its direction; entries with no
		/// matching panel or direction are skipped. Panel IDs must be unique, since Dictionary.Add
		/// throws on a duplicate key.
		/// </summary>
		private void RecreateDimensions()
		{
			if (_manager == null || _framework == null || _group == null)
				return;

			_group.Cleanup();
			_group.SetShape(Control.ShapeType);

			if (_framework.Panels.Count == 0)
			{
				_group.CreateBeamConstructionMeasurments(_framework.Beams);
				_group.ConnectMeasurments(null);
				return;
			}
			
			Dictionary<int, List<StaticNode>> groupedNodesByProfile = new Dictionary<int, List<StaticNode>>(); // protoze bude rychlejsi potom pro kazdej measurment profilu prochazet seznam patrici k danym profilum, nez procházet všechny nodes pro kaz. measurment.
			Dictionary<int, Dictionary<Vect3, Tuple<Vect3, Vect3>>> panelCornersByDirection = new Dictionary<int, Dictionary<Vect3, Tuple<Vect3, Vect3>>>();

			foreach (StaticPanel panel in _framework.Panels) 
			{
				groupedNodesByProfile.Add(panel.ID, _framework.Nodes.Where((x) => x.ConnectedEdges.FirstOrDefault((y) => y.GetParent().PanelID == panel.ID) != null).ToList());
				panelCornersByDirection.Add(panel.ID, _manager.GetPanelCornersByDirection(panel));
			}
				 
			foreach (Tuple<Vect3, StaticBeam, bool> dimData in _manager.GetDimensionsInfo(_framework, Control.ShapeType))
			{
				StaticBeam beamsettings = dimData.Item2;
				Vect3 dir = dimData.Item1;
				if (panelCornersByDirection.TryGetValue(beamsettings.PanelID, out var dict)){
					var corners = dict.FirstOrDefault((x) => x.Key.ApproximateEquals(dir)).Value;
					if (corners != null && groupedNodesByProfile.ContainsKey(beamsettings.PanelID))
						_group.CreateMeasurments(beamsettings, groupedNodesByProfile[beamsettings.PanelID], corners.Item1, corners.Item2, dir, dimData.Item3);
				}
			}

			if (_framework.Panels.Count == 0)
			{
				_group.ConnectMeasurments(null);
			}
			else
			{
				List<List<StaticNode>> panels = new List<List<StaticNode>>();
				foreach (StaticPanel panel in _framework.Panels)
					panels.Add(panel.Corners);
				
				_group.ConnectMeasurments(panels);
			}
		}

		/// <summary>
		/// Re-applies the stored Offset without pointer input. The moved chain begin is picked on
		/// screen, and only if a non-parallel edge on the same panel is found there are LastHit,
		/// the edge displays and the measurements updated as in OnMouseMove. A NaN offset, or no
		/// such edge, leaves everything unchanged.
		/// </summary>
		public void CurrentEdgeRefresh()
		{
			if (_currentElement == null || Vect3.IsNaN(_currentElement.Offset))
				return;
			
			// measurmentStartPosition is already in scene order, so the offset is added directly;
			// this gives the same center as OnMouseMove.
			Vect3 center = new Vect3(_currentElement.measurmentStartPosition.x + _currentElement.Offset.x,
					 _currentElement.measurmentStartPosition.y + _currentElement.Offset.y,
					 _currentElement.measurmentStartPosition.z + _currentElement.Offset.z);
			List<Hit> rayHits = Hit.FromScreen(Scene, GetPositionOnScreen(center));
			if (rayHits == null)
				return;
			Vect3 dir = Vect3.Normalize(_currentElement.AllEdgesEnd - _currentElement.AllEdgesBegin);
			bool found = false;
			foreach (Hit hit in rayHits)
			{
				if (hit.Element is Edge edge)
				{
					WireframeEdge wEdge = edge.WireframeRef as WireframeEdge;
					Vect3 hitDir = Vect3.Normalize(wEdge.EndVertex.Coords - wEdge.StartVertex.Coords);

					if ((hitDir - dir).Length < .00001 || (hitDir + dir).Length < .00001)
						continue;

					if (IsEdgeOnSamePanel(_currentElement.MovableEdges[0].Edge.StaticEdge, wEdge) != true)
						continue;

					_currentElement.LastHit = hit;
					found = true;
					break;
				}
			}
			if (!found)
				return;

			foreach (EdgeMovableContext.MovablePair movablePair in _currentElement.MovableEdges)
			{
				if (!_currentElement.MoveHasBegun)
					movablePair.Display.Visible = true;

				movablePair.Display.Transform = mat4.Translate(SConv.Vect(movablePair.Edge.Tech3DWireframeEdge.StartVertex.Coords + _currentElement.Offset)) * movablePair.Rotation;
			}
			
			_currentElement.LastOffset = _currentElement.Offset;

			_currentElement.measurement1.UpdatePosition(SConv.Vect(center), _currentElement.measurement1.End);
			_currentElement.measurement2.UpdatePosition(SConv.Vect(center), _currentElement.measurement2.End);

			_currentElement.measurement1.Refresh();
			_currentElement.measurement2.Refresh();

			_currentElement.MoveHasBegun = true;

			CommitChanges();
		}

		/// <summary>
		/// Handles key-up messages only, and only while the move context has a selected
		/// measurement. Enter and Escape leave text box focus mode and end the edit, applying or
		/// discarding the move.
		/// </summary>
		private void MainForm_OnProcessKeyPreview(ref Message m)
		{
			if (m.Msg != 0x101) //257	WM_KEYUP
				return;

			if (_currentElement == null || _currentElement.SelectedMeasurment() == null)
				return;

			switch ((Keys)(int)m.WParam)
			{
				case Keys.Tab:
					_currentElement.SwitchSelection();
					break;
				case Keys.Return:
					_currentElement.TbFocusMode = false;
					MeasurementTbEditEnd(true);
					break;
				case Keys.Escape:
					_currentElement.TbFocusMode = false;
					MeasurementTbEditEnd(false);
					break;
				case Keys.Back:
					_currentElement.ExecuteBackspace();
					break;
			}
		}

		/// <summary>
		/// Only digits reach the move context; other characters are ignored here.
		/// </summary>
		public override void OnKeyPress(KeyPressEventArgs e)
		{
			if (_currentElement != null && char.IsDigit(e.KeyChar))
				_currentElement.TypeChar(e.KeyChar);
		}

		public void MeasurementTbEdited()
		{
		}

		/// <summary>
		/// Applying runs the full ApplyChanges; otherwise the pending move is dropped without
		/// touching the model or raising EdgeModified.
		/// </summary>
		public void MeasurementTbEditEnd(bool apply)
		{
			if (apply)
				ApplyChanges();
			else if (_currentElement != null)
			{
				_currentElement.Postrender();
				Scene.Root.Children.Remove(_currentElement);
				_currentElement.Dispose();
				_currentElement = null;
				CommitChanges();
			}
		}

		/// <summary>
		/// Adjusts a scene-order point on the hit edge before it becomes the final offset. The
		/// point is taken as the new position of whichever chain end it is nearer, and the other
		/// end is shifted by the same vector: with a chain from x 0 to 1000 and the point at x 5,
		/// the ends become 5 and 1005. Snapping to nearby nodes and the shift away from a panel
		/// outline follow; the point is returned in scene order.
		/// </summary>
		private Vect3 ValidatePreciseHitFit(Vect3 preciseHit)
		{
			Vect3 preciseHitt = new Vect3(preciseHit.x, preciseHit.z, preciseHit.y);
			Vect3 edgeOffsetBegin;
			Vect3 edgeOffsetEnd;
			if ((preciseHitt - _currentElement.AllEdgesBegin).Length < (preciseHitt - _currentElement.AllEdgesEnd).Length)
			{
				edgeOffsetBegin = preciseHitt;
				edgeOffsetEnd = _currentElement.AllEdgesEnd + preciseHitt - _currentElement.AllEdgesBegin;
			}
			else
			{
				edgeOffsetBegin = _currentElement.AllEdgesBegin + preciseHitt - _currentElement.AllEdgesEnd;
				edgeOffsetEnd = preciseHitt;
			}

			StaticNode sameBegin = null, sameEnd = null;
			// Finds the movable-edge nodes lying within 1e-5 of the chain ends; the last match in
			// the loop wins.
			foreach (EdgeMovableContext.MovablePair mEdge in _currentElement.MovableEdges)
			{
				if ((_currentElement.AllEdgesBegin - mEdge.Edge.StaticEdge.BeginNode.GetPosition()).Length < 0.00001)
					sameBegin = mEdge.Edge.StaticEdge.BeginNode;
				if ((_currentElement.AllEdgesEnd - mEdge.Edge.StaticEdge.BeginNode.GetPosition()).Length < 0.00001)
					sameEnd = mEdge.Edge.StaticEdge.BeginNode;
				if ((_currentElement.AllEdgesBegin - mEdge.Edge.StaticEdge.EndNode.GetPosition()).Length < 0.00001)
					sameBegin = mEdge.Edge.StaticEdge.EndNode;
				if ((_currentElement.AllEdgesEnd - mEdge.Edge.StaticEdge.EndNode.GetPosition()).Length < 0.00001)
					sameEnd = mEdge.Edge.StaticEdge.EndNode;
			}
			Vect3 pos;
			
			// When a moved end node would land within 20 units of another node, the point and both
			// ends are shifted onto it. The || short-circuits, so the end node is tested only when
			// the begin node found nothing.
			if ((sameBegin != null && ValidateNodeOverlap(sameBegin, edgeOffsetBegin, out pos)) || (sameEnd != null && ValidateNodeOverlap(sameEnd, edgeOffsetEnd, out pos)))
			{
				preciseHitt += pos;
				preciseHit = new Vect3(preciseHitt.x, preciseHitt.z, preciseHitt.y);
				edgeOffsetBegin += pos;
				edgeOffsetEnd += pos;
			}

			// If both moved ends lie on one side of a panel outline, the point is pushed 20 units
			// toward the original chain begin.
			if (IsOnConstructionCircuit(edgeOffsetBegin, edgeOffsetEnd))
			{
				pos = Vect3.Normalize(_currentElement.AllEdgesBegin - preciseHitt);
				preciseHitt += pos * 20;
				preciseHit = new Vect3(preciseHitt.x, preciseHitt.z, preciseHitt.y);
			}

			return preciseHit;
		}

		/// <summary>
		/// Returns the offset to the first framework node other than node within 20 units,
		/// inclusive, of posAfterMove; the order of _framework.Nodes decides between several.
		/// </summary>
		private bool ValidateNodeOverlap(StaticNode node, Vect3 posAfterMove, out Vect3 offsetToFit)
		{
			foreach (StaticNode n in _framework.Nodes)
			{
				if (n.ID == node.ID)
					continue;
				if ((posAfterMove - n.GetPosition()).Length <= 20)
				{
					offsetToFit = n.GetPosition() - posAfterMove;
					return true;
				}
			}
			
			offsetToFit = Vect3.Zero;
			return false;
		}

		/// <summary>
		/// True when both points lie on the same side of any panel's closed corner polygon; index 0
		/// pairs the last corner with the first to close it.
		/// </summary>
		private bool IsOnConstructionCircuit(Vect3 pnt1, Vect3 pnt2)
		{
			foreach (StaticPanel panel in _framework.Panels)
			{
				for (int i = 0; i < panel.Corners.Count; i++)
				{
					StaticNode n1, n2;
					if (i == 0)
					{
						n1 = panel.Corners[panel.Corners.Count - 1];
						n2 = panel.Corners[0];
					}
					else
					{
						n1 = panel.Corners[i - 1];
						n2 = panel.Corners[i];
					}
					if (ViewTool.IsPointOnLine(pnt1, n1.GetPosition(), n2.GetPosition()) && ViewTool.IsPointOnLine(pnt2, n1.GetPosition(), n2.GetPosition()))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Maps a wireframe edge to a static edge by parsing its custom id, with "edge" removed, as
		/// the static edge ID, then compares panels. Returns null when the id does not parse or no
		/// beam holds that edge. Otherwise it returns true when the panels match or the found
		/// edge's beam has PanelID -1, and false if not.
		/// </summary>
		private bool? IsEdgeOnSamePanel(StaticEdge sEdge, WireframeEdge wEdge)
		{
			if (!int.TryParse(wEdge.CustomId.Id.Replace("edge", ""), out int sId))
				return null;
			
			StaticEdge checkEdge = null;
			foreach (StaticBeam beam in _framework.Beams)
			{
				foreach(StaticEdge edge in beam.Edges)
				{
					if (edge.ID == sId)
					{
						checkEdge = edge;
						break;
					}
				}
				if (checkEdge != null)
					break;
			}
			if (checkEdge == null)
				return null;
			return sEdge.GetParent().PanelID == checkEdge.GetParent().PanelID || checkEdge.GetParent().PanelID == -1;
		}
	}
}
