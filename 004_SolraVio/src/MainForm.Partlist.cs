/*
 * Keeps the part list tree and the 3D views in step over which parts are selected. Deselecting in
 * the drawing removes the matching part-list rows. Selecting or deselecting a tree node changes
 * the executions found through the selectExecutionTool ID maps, and the main 3D panel is redrawn
 * only when a call reports a change. In LORRETOR mode, the part-list selection also drives the two
 * side scenes: the first nonzero length ID is shown there, or both scenes are emptied when nothing
 * is selected. Separate helpers swap materials for one visual ID across all three scenes, and
 * switch visibility between client mode and show-all mode.
 */
using DevComponents.AdvTree;
using SolraVio;
using GlmSharp;
using Kernel.dotnet.PartList;
using Kernel.dotnet.SceneGraph;
using System;
using System.Collections.Generic;
using System.Linq;
using Node = DevComponents.AdvTree.Node;

namespace SolraVio
{
	public partial class MainForm
	{
		//Deselect Partlist+3D Element
		private void DeselectPartList(IEnumerable<GraphElement> elements)
		{
			// Details-control updates stay suspended until 37 while rows are deselected one by
			// one, and the details control is rebuilt at 39.
			TPFormPartList.DisableDetailsControlUpdate();
			// An empty 3D selection resets the whole part-list selection instead of deselecting
			// row by row.
			if (selectExecutionTool.SelectedCount == 0) //wanneer laatste deseleceted in 3Dview = reset selectie in partlist
			{
				TPFormPartList.ResetNodeSelection();
			}
			else
			{
				//uitmikken dubbele ExecutionEdges & ExecutionInfills.
				foreach (var e in from e in elements.OfType<ExecutionEdge>() group e by e.getID() into x select x.First()) //selecteert uniek ID
				{
					// Grouping by getID keeps only the first element per ID, and its SubID is the
					// one passed. For example, three ExecutionEdges with ID 7 give a single call.
					TPFormPartList.DeselectInPartListFromDrawing(part_type.Length, e.getID(), e.getSubID());
				}

				// The same deduplication for infills, applied to pane rows.
				foreach (var e in from e in elements.OfType<ExecutionInfill>() group e by e.getID() into x select x.First())
				{
					TPFormPartList.DeselectInPartListFromDrawing(part_type.Pane, e.getID(), e.getSubID());
				}
			}
			TPFormPartList.EnableDetailsControlUpdate();
			TPFormPartList.GiveFocusBackToPartsList();
			TPFormPartList.PartDetailsControlFactory();

		}
		/// <summary>
		/// Every execution under all inner collections of the map entry is flattened and selected.
		/// selectPartList is false, so the tree selection is not pushed back into the part list.
		/// Heel nodes change nothing.
		/// </summary>
		private void Select3DElement(Node node, eTreeAction act)
		{
			// The |= operator still evaluates every right-hand side, so all IDs are selected even
			// after one returns true, and a single redraw covers them all.
			var updateRequired = false;
			// The node's Tag must be a PartPtr; without one, the cast yields null and the Type
			// access throws.
			switch ((node.Tag as PartPtr).Type)
			{
				case part_type.Length:
					var l = node.Tag as LengthPartPtr;
					// IDs equal to 0 are skipped.
					foreach (var id in l.IDs.Where(id => id != 0))
						updateRequired |= selectExecutionTool.executionEdgesMap.TryGetValue(id, out var executions) &&
															selectExecutionTool.Select(executions.SelectMany(x => x.Value), selectPartList: false);
					break;
				case part_type.Pane:
					var p = node.Tag as PanePartPtr;
					// A pane has a single ID, so at most one infills entry is selected.
					updateRequired |= selectExecutionTool.executionInfillsMap.TryGetValue(p.ID, out var infills) &&
														selectExecutionTool.Select(infills.SelectMany(x => x.Value), selectPartList: false);
					break;
				case part_type.Heel:
					break;
			}
			if (updateRequired)
			{
				panel_3D1.Invalidate();
			}
		}

		/// <summary>
		/// Works like Select3DElement, but calls Deselect on the same map entries.
		/// </summary>
		private void Deselect3DElement(Node node)
		{
			var updateRequired = false;
			switch ((node.Tag as PartPtr).Type)
			{
				case part_type.Length:
					var l = node.Tag as LengthPartPtr;
					foreach (var id in l.IDs.Where(id => id != 0))
						updateRequired |= selectExecutionTool.executionEdgesMap.TryGetValue(id, out var executions) &&
															selectExecutionTool.Deselect(executions.SelectMany(x => x.Value), false);
					break;
				case part_type.Pane:
					var p = node.Tag as PanePartPtr;
					updateRequired |= selectExecutionTool.executionInfillsMap.TryGetValue(p.ID, out var infills) &&
														selectExecutionTool.Deselect(infills.SelectMany(x => x.Value), false);
					break;
				case part_type.Heel:
					break;
			}
			if (updateRequired)
			{
				panel_3D1.Invalidate();
			}
		}

		/// <summary>
		/// Reads the live selection of the part list tree.
		/// </summary>
		public NodeCollection PartListSelectedNodes
		{
			get { return TPFormPartList.SelectedNodes; }
		}

		/// <summary>
		/// Only has effect in LORRETOR mode; the side views always follow the first selected node, and
		/// only when it is a length.
		/// </summary>
		private void OnPartlistSelectionChanged(NodeCollection selection)
		{
			// Outside LORRETOR mode, this handler does nothing.
			if (isForLorretor)
			{
				TPFormLORRETORTreatmentList.UpdateTreeViewSimplified();
				if (PartListSelectedNodes.Count > 0)
				{
					var SelectedNode = PartListSelectedNodes[0];
					if ((SelectedNode.Tag as PartPtr).Type == part_type.Length)
					{
						var l = SelectedNode.Tag as LengthPartPtr;
						// Only the first nonzero ID reaches the side panels. For example, IDs {0,
						// 12, 15} show edge 12.
						foreach (var id in l.IDs.Where(id => id != 0))
						{                     //Draws the selected edge in second 3DPaneel LORRETOR
							showEdgeInPanelLORRETOR(id, l.EEDTPMirrored, l.StandardSystemMirrored, l.StandardSystemRotation, l);
							break; // katvulling: alleen eerste ID in actie laten komen (om dubbel selecteren te voorkomen)
						}
					}
				}
				else //Als niks in partlist geselecteerd, verwijder edge van partlist
				{
					// Postrender runs on both roots before their children are removed, and
					// uint.MaxValue is stored as the displayed edge ID once nothing is shown.
					this.sceneLORRETOR.Root.Postrender();
					this.sceneLORRETORFront.Root.Postrender();
					this.displayedLORRETOREdgeID = uint.MaxValue;
					this.sceneLORRETOR.Root.Children.Clear();
					this.sceneLORRETORFront.Root.Children.Clear();

					this.panel_3D_LORRETOR.Invalidate();
					this.panel_3D_LORRETORFront.Invalidate();
				}
				// Runs after either branch. With showAllIfEmptyList set, an empty ID list shows
				// everything.
				updateLORRETORVisibility(this.TPFormLORRETORTreatmentList.GetBewerkingsIDs(), showAllIfEmptyList: true);
			}
		}

		private void Select3DElementLORRETOR(uint unique_visual_ID) //Kind of select..
		{
			// The same material change is applied to the main scene executions and to matching
			// ST_LORRETOR elements in both side scenes, keeping all three views consistent. Unknown IDs
			// do nothing.
			if (selectExecutionTool.executionLORRETORMap.TryGetValue(unique_visual_ID, out var executions))
			{
				foreach (var execution in executions)
					execution.SetMaterial(SelectedLORRETORMaterial);

				foreach (var ge in sceneLORRETOR.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR && ge.SelectionID == unique_visual_ID)
						ge.SetMaterial(SelectedLORRETORMaterial);

				foreach (var ge in sceneLORRETORFront.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR && ge.SelectionID == unique_visual_ID)
						ge.SetMaterial(SelectedLORRETORMaterial);

				panel_3D1.Invalidate();
				panel_3D_LORRETOR.Invalidate();
				panel_3D_LORRETORFront.Invalidate();
			}
		}

		private void Deselect3DElementLORRETOR(uint unique_visual_ID)
		{
			// Restores LORRETORMaterial in the same three places that Select3DElementLORRETOR
			// changed.
			if (selectExecutionTool.executionLORRETORMap.TryGetValue(unique_visual_ID, out var executions))
			{
				foreach (var execution in executions)
					execution.SetMaterial(LORRETORMaterial);

				foreach (var ge in sceneLORRETOR.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR && ge.SelectionID == unique_visual_ID)
						ge.SetMaterial(LORRETORMaterial);

				foreach (var ge in sceneLORRETORFront.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR && ge.SelectionID == unique_visual_ID)
						ge.SetMaterial(LORRETORMaterial);

				panel_3D1.Invalidate();
				panel_3D_LORRETOR.Invalidate();
				panel_3D_LORRETORFront.Invalidate();
			}
		}

		private void DisplayModeChangedLORRETOR(bool isClientMode)
		{
			// Without a side-scene root, no visibility is changed and nothing is redrawn.
			if (sceneLORRETOR.Root is null)
				return;

			// Client mode shows only the IDs from the treatment list; main-view executions
			// additionally require showingLORRETOR. The front scene only ever toggles ST_LORRETOR elements,
			// never ST_MAL ones.
			if (isClientMode)
			{
				// The set gives quick lookups per element. With IDs {3, 5}, an element whose
				// SelectionID is 4 is hidden.
				var visibleIDs = new HashSet<uint>(TPFormLORRETORTreatmentList.GetBewerkingsIDs());
				foreach (var kv in selectExecutionTool.executionLORRETORMap)
					foreach (var execution in kv.Value)
						execution.Visible = showingLORRETOR && visibleIDs.Contains(execution.SelectionID);

				// The side scene also filters ST_MAL and ST_MAL_Zool elements by ID.
				foreach (var ge in sceneLORRETOR.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR || ge.Tag == SelectionTag.ST_MAL || ge.Tag == SelectionTag.ST_MAL_Zool)
						ge.Visible = visibleIDs.Contains(ge.SelectionID);

				foreach (var ge in sceneLORRETORFront.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR)
						ge.Visible = visibleIDs.Contains(ge.SelectionID);
			}
			else
			{
				//show all, based on paane visibility
				foreach (var kv in selectExecutionTool.executionLORRETORMap)
					foreach (var execution in kv.Value)
						execution.Visible = showingLORRETOR;

				foreach (var ge in sceneLORRETOR.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR || ge.Tag == SelectionTag.ST_MAL || ge.Tag == SelectionTag.ST_MAL_Zool)
						ge.Visible = true;

				foreach (var ge in sceneLORRETORFront.Root.DeepEnumerator)
					if (ge.Tag == SelectionTag.ST_LORRETOR)
						ge.Visible = true;
			}
			// All three panels are redrawn whichever mode was chosen.
			panel_3D1.Invalidate();
			panel_3D_LORRETOR.Invalidate();
			panel_3D_LORRETORFront.Invalidate();
		}
	}
}
