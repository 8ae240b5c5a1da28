/*
 * Equalizes the widths or heights of selected infill faces, and decides when the equalize menus
 * may be offered and which faces to highlight as a preview. CanDisplayInfillEqualMenu and
 * CanDisplayInfillSubMenu project faces to 2D and accept only non-overlapping, distinct extents.
 * InfillEquallDo averages face sizes through getFaceWidth or getFaceHeight. When the main form's
 * operation group is an infill group, it groups faces per sash and resizes them through
 * InfillGridEqualDo. Otherwise it validates and resizes each face against the selected covering
 * face's lock tree. Callers must set FacesSelected first, and every successful run ends by
 * invalidating and refreshing the grid dimension views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolraVio.Forms.Dimensions;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using Utility = Framework3D.Utility;

namespace SolraVio.Tools
{
	/// <summary>
	/// Holds no geometry of its own and reads the selection tool, scene, grid dimension tool and
	/// wireframe operations from the main form on every call.
	/// </summary>
	public class InfillEqualTool
	{
		#region Attributes

		private MainForm mainform;
		/// <summary>
		/// Null until a caller assigns it: InfillEquallDo returns at once on null, and the preview
		/// methods also return on an empty list.
		/// </summary>
		private List<WireframeFace> facesSelected;

		#endregion Attributes

		#region Properties

		public Scene Scene { get; set; }

		public List<WireframeFace> FacesSelected
		{
			get
			{
				return facesSelected;
			}
			set
			{
				facesSelected = value;
			}
		}

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Starts with no selection, so nothing can be equalized until FacesSelected is set.
		/// </summary>
		public InfillEqualTool(MainForm form)
		{
			facesSelected = null;
			mainform = form;
		}

		#endregion Constructors

		/// <summary>
		/// Returns true only for two or more faces that share one covering face (compared by
		/// reference) and that form at least two distinct, non-overlapping extents along width or
		/// height.
		/// </summary>
		public bool CanDisplayInfillEqualMenu(IEnumerable<WireframeFace> selectedFaces)
		{
			// Count() enumerates the sequence; the later First, foreach and ToList calls enumerate
			// it again.
			if (selectedFaces.Count() < 2)
			{
				return false;
			}

			WireframeCoveringFace cFace = selectedFaces.First().CoveringFace;
			foreach (var face in selectedFaces)
			{
				if (face.CoveringFace != cFace)
				{
					return false;
				}
			}
			// Width is tried first and height second; either one passing is enough to show the
			// menu.
			if (CanDisplayInfillSubMenu(selectedFaces.ToList(), InfillEqualOrientation.Width))
			{
				return true;
			}

			if (CanDisplayInfillSubMenu(selectedFaces.ToList(), InfillEqualOrientation.Height))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Requires the grid dimension tool's operation group to be a WireframeInfillGroup, which
		/// CanDisplaySashDimensionTool checks; the as-cast result is used without a null test.
		/// </summary>
		internal void ShowSashDimensionDialog()
		{
			mainform.selectTool.DeselectAll();
			mainform.Scene.Update();
			mainform.panel_3D1.Invalidate();
			WireframeInfillGroup infillGroup = mainform.GridDimensionTool.OperationGroup as WireframeInfillGroup;
			List<SashInfo> listOfSashInfo = infillGroup.SashesInfos(LockOrientation.Horizontal);
			SashDimensionForm form = new SashDimensionForm(listOfSashInfo);
			// Sash geometry is invalidated before the dialog opens, whatever the dialog's result.
			foreach (WireframeSash sash in infillGroup.Sashes)
			{
				sash.InvalidateGeometry(true);
			}
			if (form.ShowDialog() == DialogResult.OK)
			{
				double leftOverlap = 0, rightOverlap = 0, topOverlap = 0, bottomOverlap = 0;
				// The ratio branch needs exactly two sashes and the equal option off; with the
				// equal option on, any count of two or more takes the else branch.
				if(listOfSashInfo.Count == 2 && form.RbEqualUsed() == false)
				{
					List<double> listOfOffsets = new List<double>();
					double sumOfDimension = 0;
					// Sashes are read by index, so their order must match listOfSashInfo. For
					// example, widths 500 and 700 with 10+10 overlap each give a sum of
					// 520+720=1240. A ratio of 0.5 gives 620, and after subtracting the first
					// sash's 20 of overlap, sash 0 is set to 600.
					for (int i = 0; i < listOfSashInfo.Count; i++)
					{
						var sash = infillGroup.Sashes.ElementAt(i);
						sash.GetOverlap(out leftOverlap, out rightOverlap, out topOverlap, out bottomOverlap);
						listOfOffsets.Add(leftOverlap + rightOverlap);
						sumOfDimension += listOfSashInfo[i].Width + leftOverlap + rightOverlap;
					}

					var widthToUse = sumOfDimension * form.Ratio;
					widthToUse -= listOfOffsets[0];
					infillGroup.SetSashDimension(0, widthToUse, LockOrientation.Horizontal);
				}
				else if(listOfSashInfo.Count >= 2 && form.RbEqualUsed())
				{
					// Flags the parent face to share space equally and resets the lock tree so no
					// earlier lock pins a sash, then rebuilds the face.
					infillGroup.ParentFace.ForceEqualSash = true;
					infillGroup.ResetLockTree();
					infillGroup.ParentFace.InvalidateGeometry();
				}
			
				// Both branches rebuild the wireframe model and refresh the dimension views; a
				// cancelled dialog skips all of this.
				M_Error result = new M_Error();
				mainform.Framework3D.UpdateWireframeModelObject(result);				
				mainform.GridDimensionTool.InvalidateDimensions();
				mainform.GridDimensionTool.InvalidateViews();
				mainform.GridDimensionTool.UpdateViews(true);
			}
		}

		/// <summary>
		/// Fails when the node partly overlaps an existing node of the tree or when the root
		/// reports that it cannot resize the node by offset.
		/// </summary>
		public bool canDoInfillEquall(LockDimensionTree dimensionTree, LockDimensionNode tmp, double offset)
		{
			if (dimensionTree.Root.containsPartially(tmp))
				return false;
			
			if (!dimensionTree.Root.canResizeDimension(tmp, offset))
				return false;
			
			return true;
		}

		/// <summary>
		/// Picks which side of the node may move: middle when both sides are free, otherwise the
		/// free one. It returns false and leaves orientation untouched when both sides are locked.
		/// </summary>
		private bool getOrientation(LockDimensionNode node, LockDimensionTree dimensionsTree, bool IsVertical, ref EOrientation orientation)
		{
			bool found = false;
			if (IsVertical)
			{
				bool right = isOrientationVisible(EOrientation.right, node, dimensionsTree);
				bool left = isOrientationVisible(EOrientation.left, node, dimensionsTree);

				if (right && left)
				{
					orientation = EOrientation.middle;
					found = true;
				}
				else
				{
					if (right)
					{
						orientation = EOrientation.right;
						found = true;
					}
					else if (left)
					{
						orientation = EOrientation.left;
						found = true;
					}
				}
			}
			else
			{
				bool top = isOrientationVisible(EOrientation.top, node, dimensionsTree);
				bool bottom = isOrientationVisible(EOrientation.bottom, node, dimensionsTree);

				if (top && bottom)
				{
					orientation = EOrientation.middle;
					found = true;
				}
				else
				{
					if (top)
					{
						orientation = EOrientation.top;
						found = true;
					}
					else if (bottom)
					{
						orientation = EOrientation.bottom;
						found = true;
					}
				}
			}

			return found;
		}

		private bool isOrientationVisible(EOrientation orientation, LockDimensionNode node, LockDimensionTree dimensionsTree)
		{
			// Directions default to the covering face's axes but are replaced by unit X and Y when
			// working inside an infill group.
			dvec3 hDir = mainform.GridDimensionTool.SelectedCoveringFace.HorizontalDir.ToDVec3();
			dvec3 vDir = mainform.GridDimensionTool.SelectedCoveringFace.VerticalDir.ToDVec3();

			if (mainform.GridDimensionTool.OperationGroup is WireframeInfillGroup)
			{
				hDir = new dvec3(1, 0, 0);
				vDir = new dvec3(0, 1, 0);
			}

			dvec3 desiredVector;
			// The mapping used is bottom to hDir, left to vDir, top to -hDir and right to -vDir; a
			// side counts as visible when the tree has no lock along that direction.
			if (orientation == EOrientation.bottom || orientation == EOrientation.left)
			{
				desiredVector = (orientation == EOrientation.bottom) ? hDir : vDir;
			}
			else
			{
				desiredVector = (orientation == EOrientation.top) ? -hDir : -vDir;
			}
			desiredVector = desiredVector.Normalized;

			return dimensionsTree.IsLockedDirection(node, new Vect3(desiredVector.x, desiredVector.y, desiredVector.z)) == false;
		}

		/// <summary>
		/// Runs one of two paths depending on whether the operation group is an infill group, then
		/// refreshes the views and raises the wireframe-changed notification.
		/// </summary>
		public void InfillEquallDo(InfillEqualMenu infillMenu, bool ShowOverlapDimensions)
		{
			double average = 0;
			double differenceWithAverage;
			bool isVertical = false;
			if (facesSelected == null)
				return;

			if (mainform.GridDimensionTool.OperationGroup is WireframeInfillGroup)
			{
				Dictionary<WireframeSash, HashSet<WireframeFace>> dicOfSashAndListOfFace = new Dictionary<WireframeSash, HashSet<WireframeFace>>();
				
				foreach (var face in facesSelected)
				{
					// Each selected face's Group is cast to WireframeSash, so in this path every
					// face must belong to a sash.
					WireframeSash sash = (WireframeSash)face.Group;
					if (dicOfSashAndListOfFace.TryGetValue(sash, out HashSet<WireframeFace> list))
					{
						list.Add(face);
					}
					else
					{
						dicOfSashAndListOfFace.Add(sash, new HashSet<WireframeFace>() { face });
					}
				}

				foreach (var keyValuePair in dicOfSashAndListOfFace)
				{
					WireframeSash sash = (WireframeSash)keyValuePair.Value.First().Group;
					double differenceSum = 0;
					double sumOfOverlap = 0;
					List<Tuple<WireframeFace, double>> listOfFaceAndOffset = new List<Tuple<WireframeFace, double>>();
					List<LockDimensionNode> listOfPlanes = new List<LockDimensionNode>();
					LockDimensionRoot RootToCheck;
					// Height menus work on the sash's vertical root using each face's first left
					// edge; width menus use the horizontal root and the first top edge.
					if (infillMenu == InfillEqualMenu.Glazing_Height || infillMenu == InfillEqualMenu.Wireframe_Height)
					{
						RootToCheck = sash.VerticalRoot;
						foreach (var face in keyValuePair.Value)
						{
							var faceFourthstart = face.EdgesLeft.First().StartVertex.Coords;
							var faceFourthend = face.EdgesLeft.First().EndVertex.Coords;
							LockDimensionNode nodeFace = new LockDimensionNode(faceFourthstart, faceFourthend, faceFourthend - faceFourthstart, LockOrientation.Vertical);
							// Faces whose edge lies on a plane already listed are skipped, so
							// faces sharing a row or column count once in the average and get one
							// resize entry.
							if (!listOfPlanes.Exists((LockDimensionNode node) => { return node.EqualsPlanes(nodeFace); }))
							{
								listOfPlanes.Add(nodeFace);
								getFaceHeight(face, infillMenu, out double height, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);
								differenceSum += height;
								listOfFaceAndOffset.Add(Tuple.Create(face, differenceWithAverage));
							}
						}
					}
					else
					{
						RootToCheck = sash.HorizontalRoot;
						foreach (var face in keyValuePair.Value)
						{
							var faceFourthstart = face.EdgesTop.First().StartVertex.Coords;
							var faceFourthend = face.EdgesTop.First().EndVertex.Coords;
							LockDimensionNode nodeFace = new LockDimensionNode(faceFourthstart, faceFourthend, faceFourthend - faceFourthstart, LockOrientation.Horizontal);
							if (!listOfPlanes.Exists((LockDimensionNode node) => { return node.EqualsPlanes(nodeFace); }))
							{
								listOfPlanes.Add(nodeFace);
								getFaceWidth(face, infillMenu, out double width, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);
								differenceSum += width;
								listOfFaceAndOffset.Add(Tuple.Create(face, differenceWithAverage));
							}
						}
					}

					// listOfPlanes holds at least the first face, so the division is safe. For
					// example, heights 400 and 600 with 20 of overlap each give 500 + 40/2 = 520.
					average = (differenceSum / listOfPlanes.Count) + (sumOfOverlap / listOfPlanes.Count);
					InfillGridEqualDo(listOfFaceAndOffset, average, sash, RootToCheck);
				}                           
			}

			//Only make sense for a wireframe face, so no need to check sash
			else
			{
				// Resizes faces directly on the selected covering face's lock tree, in three
				// passes: measure, validate, apply.
				LockDimensionTree wantedDimensionTree;
				var nbElements = facesSelected.Count();
				List<LockDimensionNode> lockedDimension = new List<LockDimensionNode>();

				if (infillMenu == InfillEqualMenu.Glazing_Height || infillMenu == InfillEqualMenu.Wireframe_Height)
				{
					isVertical = true;
				}
				double sumOfDifferenceWithAverage = 0;
				double sumOfOverlap = 0;
				double heightOrWidth = 0;
				if (isVertical)
				{
					wantedDimensionTree = mainform.GridDimensionTool.SelectedCoveringFace.VerticalLockDimTree;
				}
				else
				{
					wantedDimensionTree = mainform.GridDimensionTool.SelectedCoveringFace.HorizontalLockDimTree;
				}

				// The first pass only sums sizes; overlaps also keep accumulating in later passes,
				// but the average is fixed by then.
				foreach (var faceToMove in facesSelected)
				{
					if (isVertical)
					{
						getFaceHeight(faceToMove, infillMenu, out heightOrWidth, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);

					}
					else
					{
						getFaceWidth(faceToMove, infillMenu, out heightOrWidth, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);
					}
					sumOfDifferenceWithAverage += heightOrWidth;
				}

				// For example, widths 300, 500 and 700 without overlaps average 500, so the first
				// face must grow by 200 and the last shrink by 200.
				average = (sumOfDifferenceWithAverage / nbElements) + (sumOfOverlap / nbElements);

				// Every face is validated before any face is changed, so a failing face aborts the
				// whole operation with the model untouched.
				foreach (var faceToMove in facesSelected)
				{
					if (isVertical)
					{
						getFaceHeight(faceToMove, infillMenu, out heightOrWidth, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);

					}
					else
					{
						getFaceWidth(faceToMove, infillMenu, out heightOrWidth, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);
					}

					foreach (var edge in faceToMove.Edges)
					{
						// The side dimension does not depend on the edge, so the first edge
						// decides the check; a face with no edges is not checked.
						var tmp = Utility.getSideDimension(faceToMove, isVertical, wantedDimensionTree.Root.Orientation);

						if (canDoInfillEquall(wantedDimensionTree, tmp, average - heightOrWidth))
						{
							break;
						}

						var trad = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
						var Error_canDoinfillMsg = trad.Get(331, "__Check that a locked dimension does not constrain resizing.");
						var msgTitle_canDoinfillTitle = trad.Get(330, "__Infill equal tool");
						MessageBox.Show(Error_canDoinfillMsg, msgTitle_canDoinfillTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				foreach (var faceToMove in facesSelected)
				{
					if (isVertical)
					{
						getFaceHeight(faceToMove, infillMenu, out heightOrWidth, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);

					}
					else
					{
						getFaceWidth(faceToMove, infillMenu, out heightOrWidth, out differenceWithAverage, ref sumOfOverlap, ShowOverlapDimensions);
					}
					var tmp = Utility.getSideDimension(faceToMove, isVertical, wantedDimensionTree.Root.Orientation);
					// Each side is locked while the face is resized so that later faces' resizes
					// do not move it. Sides that were not locked before are recorded and removed
					// after the loop.
					bool wasLocked = wantedDimensionTree.Root.IsLocked(tmp);
					wantedDimensionTree.LockDimension(tmp);

					EOrientation orientation = EOrientation.left;
				
					if (getOrientation(tmp, wantedDimensionTree, isVertical, ref orientation))
					{
						// The resize amount is the signed difference average minus current size;
						// when no side is free, the face is left as it is.
						mainform.Framework3D.Wireframe.ResizeDimension(mainform.GridDimensionTool.SelectedCoveringFace, tmp, average - heightOrWidth, orientation, isVertical, mainform.Camera);
					}

					if (!wasLocked)
					{
						wantedDimensionTree.LockDimension(tmp);
						lockedDimension.Add(tmp);
					}
				}

				lockedDimension.ForEach((LockDimensionNode item) => { wantedDimensionTree.removeNode(item); });

				mainform.Framework3D.UpdateWireframeModelObject(new M_NoError());
			}

			mainform.GridDimensionTool.InvalidateDimensions();
			mainform.GridDimensionTool.InvalidateViews();
			mainform.GridDimensionTool.UpdateViews(true);
			mainform.OnWireframeChanged();
		}

		/// <summary>
		/// Works in the sash's local coordinates. It locks one plane per face and checks for
		/// conflicts, and it locks the root's resizable dimensions so they hold. It then relocks
		/// each plane in turn and resizes it to average plus its offset. Finally it removes every
		/// temporary node and keeps planes that were already locked.
		/// </summary>
		private void InfillGridEqualDo(List<Tuple<WireframeFace, double>> ListOfFacesAndOffset, double average, WireframeSash sash, LockDimensionRoot sashRoot)
		{
			// Store index of valid planes (i.e. already locked)
			List<int> indexOfValidPlane = new List<int>();

			// Store all plane intersections parallel to the displaced edge. Tuple : (Edge, difference from the average)
			List<Tuple<WireframeEdge, double>> offsetsList = new List<Tuple<WireframeEdge, double>>();

			// Store all nodes to unlock later
			List<LockDimensionNode> planesReset = new List<LockDimensionNode>();

			Matrix4x4 mtx_tra = sash.GetMatrixCoordinateSystemFromNormal();
			// The inverse maps world edge coordinates into the sash system in which the root's
			// nodes are defined.
			Matrix4x4 mtx_tra_inverse = mtx_tra.Inverse;

			int count = 0;
			foreach (var paire in ListOfFacesAndOffset)
			{
				foreach (var edge in paire.Item1.Edges)
				{
					// A horizontal root takes only horizontal edges and a vertical root only
					// non-horizontal ones.
					if (sashRoot.Orientation == LockOrientation.Horizontal && !edge.IsHorizontal ||
						sashRoot.Orientation == LockOrientation.Vertical && edge.IsHorizontal)
						continue;
					Vect3 start = mtx_tra_inverse.HomogeneTransform(edge.StartVertex.Coords);
					Vect3 end = mtx_tra_inverse.HomogeneTransform(edge.EndVertex.Coords);
					var tmpNode = new LockDimensionNode(start, end, end - start, sashRoot.Orientation);
					// Any overlap, nesting or contained lock aborts; the planes locked so far are
					// unlocked so the root is left as before.
					if (sashRoot.containsPartially(tmpNode) || sashRoot.getParentNode(tmpNode) != null || sashRoot.nodeContainsLockedDimension(tmpNode))
					{
						Presentation.Winforms.Translation.H_Translate trad = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
						var Error_canDoinfillMsg = trad.Get(331, "__Check that a locked dimension does not constrain resizing.");
						var msgTitle_canDoinfillTitle = trad.Get(330, "__Infill equal tool");
						MessageBox.Show(Error_canDoinfillMsg, msgTitle_canDoinfillTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						planesReset.ForEach((LockDimensionNode dim) => { sashRoot.LockDimension(dim, false); });
						return;
					}

					// Planes that were already locked are recorded by their position in
					// offsetsList so they are not removed at the end.
					if (sashRoot.IsLocked(tmpNode))
					{
						indexOfValidPlane.Add(count);
					}
					else
					{
						sashRoot.LockDimension(tmpNode, true);
					}
					++count;
					planesReset.Add(tmpNode);
					offsetsList.Add(Tuple.Create(edge, paire.Item2));
					// Only the first matching edge of each face is used.
					break;
				}
			}

			List<LockDimensionNode> planesToCommit = sashRoot.getResizableDimensions(sashRoot);

			// Dimensions the root reports as resizable are locked while faces are resized and
			// removed from the root at the end.
			planesToCommit.ForEach((LockDimensionNode dim) => { sashRoot.LockDimension(dim, true); });

			// Reset all planes to recreate them later
			planesReset.ForEach((LockDimensionNode dim) => { sashRoot.LockDimension(dim, false); });
			planesReset.Clear();

			for (int i = 0; i < offsetsList.Count(); ++i)
			{
				var edge = offsetsList[i].Item1;
				// The offset comes from getFaceWidth or getFaceHeight. For example, an average of
				// 520 with a wireframe offset of -20 targets 500, while a glazing offset of 30
				// adds 30.
				var value = average + offsetsList[i].Item2;

				// Create a plane from the edge to display it accordingly
				Vect3 start = mtx_tra_inverse.HomogeneTransform(edge.StartVertex.Coords);
				Vect3 end = mtx_tra_inverse.HomogeneTransform(edge.EndVertex.Coords);
				var tmpNode = new LockDimensionNode(start, end, end - start, sashRoot.Orientation);
				planesReset.Add(tmpNode);
				sashRoot.LockDimension(tmpNode, true);

				// The last entry is relocked but never resized.
				if (i < offsetsList.Count() - 1)
				{
					dvec3 start_infill = new dvec3(edge.StartVertex.Coords.x, edge.StartVertex.Coords.y, edge.StartVertex.Coords.z);
					dvec3 end_infill = new dvec3(edge.EndVertex.Coords.x, edge.EndVertex.Coords.y, edge.EndVertex.Coords.z);

					// Case when the width needs to be changed (in case of opposite planes that are fixed, or if the plane is colinear with two opposite planes that are fixed).
					EOrientation orientationEdge = EOrientation.middle;
					// An edge plane whose distance matches the root's smaller plane, with an equal
					// or opposite normal, is resized from left or bottom. A match with the taller
					// plane uses right or top, and any other plane uses middle.
					if (ApproximateComparer.LargeTolerance.Equals(Math.Abs(sashRoot.SmallerPlaneDx.D), Math.Abs(tmpNode.SmallerPlaneDx.D)) &&
						((ApproximateComparer.LargeTolerance.Equals(sashRoot.SmallerPlaneDx.Normal, tmpNode.SmallerPlaneDx.Normal)) || ApproximateComparer.LargeTolerance.Equals(-1.0 * sashRoot.SmallerPlaneDx.Normal, tmpNode.SmallerPlaneDx.Normal)))
					{
						orientationEdge = tmpNode.isVertical() ? EOrientation.left : EOrientation.bottom;
					}
					else if (ApproximateComparer.LargeTolerance.Equals(Math.Abs(sashRoot.TallerPlaneDx.D), Math.Abs(tmpNode.TallerPlaneDx.D)) &&
							((ApproximateComparer.LargeTolerance.Equals(sashRoot.TallerPlaneDx.Normal, tmpNode.TallerPlaneDx.Normal)) || ApproximateComparer.LargeTolerance.Equals(-1.0 * sashRoot.TallerPlaneDx.Normal, tmpNode.TallerPlaneDx.Normal)))
					{
						orientationEdge = tmpNode.isVertical() ? EOrientation.right : EOrientation.top;
					}

					// Unlike the lock nodes, the resize call receives the edge endpoints in world
					// coordinates.
					mainform.GridDimensionTool.ResizeLocalSashDimension(orientationEdge, sash, sashRoot.Orientation, start_infill, end_infill, value, false);
				}

				//If it's a valid plane...
				if (indexOfValidPlane.Contains(i))
				{
					planesReset.Remove(tmpNode);
				}
			}

			// Reset all planes
			planesReset.ForEach((LockDimensionNode dim) => { sashRoot.removeNode(dim); });

			planesToCommit.ForEach((LockDimensionNode dim) => { sashRoot.removeNode(dim); });
		}

		/// <summary>
		/// Gathers every face of the selection's covering faces and highlights the ones Utility
		/// reports as vertically colinear with the selection.
		/// </summary>
		public void SetSelectedWidthPreview()
		{
			if (facesSelected == null || facesSelected.Count == 0)
				return;
			HashSet<WireframeFace> listOfFacesInEqualTool = new HashSet<WireframeFace>();
			foreach (WireframeFace selectedFace in facesSelected)
			{
				listOfFacesInEqualTool.UnionWith(selectedFace.CoveringFace.Faces);
			}

			List<WireframeFace> listFacesToHighlight = Utility.getVerticalColinearFace(facesSelected, listOfFacesInEqualTool);

			List<GraphElement> SceneInfillList = new List<GraphElement>();
			listFacesToHighlight.ForEach((face) => { SceneInfillList.Add(face.SceneInfill); });

			mainform.selectTool.Highlight(SceneInfillList);

			mainform.panel_3D1.Invalidate();
		}

		/// <summary>
		/// Height counterpart of SetSelectedWidthPreview, using horizontally colinear faces.
		/// </summary>
		public void SetSelectedHeightPreview()
		{
			if (facesSelected == null || facesSelected.Count == 0)
				return;
			HashSet<WireframeFace> listOfFacesInEqualTool = new HashSet<WireframeFace>();
			foreach (WireframeFace selectedFace in facesSelected)
			{
				listOfFacesInEqualTool.UnionWith(selectedFace.CoveringFace.Faces);
			}

			List<WireframeFace> listFacesToHighlight = Utility.getHorizontalColinearFace(facesSelected, listOfFacesInEqualTool);

			List<GraphElement> SceneInfillList = new List<GraphElement>();
			listFacesToHighlight.ForEach((face) => { SceneInfillList.Add(face.SceneInfill); });

			mainform.selectTool.Highlight(SceneInfillList);

			mainform.panel_3D1.Invalidate();
		}

		/// <summary>
		/// Highlights only the selected faces again.
		/// </summary>
		public void ResetPreview()
		{
			if (facesSelected != null && facesSelected.Count > 0)
			{
				List<GraphElement> SceneInfillList = new List<GraphElement>();
				facesSelected.ForEach((face) => { SceneInfillList.Add(face.SceneInfill); });

				mainform.selectTool.Highlight(SceneInfillList);
				mainform.panel_3D1.Invalidate();
			}
		}

		/// <summary>
		/// Reports a real overlap with any stored interval; the margin ignores contacts of up to
		/// 0.01. For example, (0,100) against (99.995,200) fails all four tests, and identical
		/// intervals also return false and are left to ContainsSameInterval.
		/// </summary>
		private bool ContainsOverlappingInterval(Tuple<double, double> interval, List<Tuple<double, double>> listIntervals)
		{
			//Avoid catching a width that's a Lil' Bit bigger than 1 pixel
			double margin = 0.01;
			foreach (var item in listIntervals)
			{
				//Case start
				if (item.Item1 + margin < interval.Item1 && item.Item2 - margin > interval.Item1)
				{
					return true;
				}
				//Case End
				else if (item.Item1 + margin < interval.Item2 && item.Item2 - margin > interval.Item2)
				{
					return true;
				}
				//Case Interval entirely inside tuple
				else if (interval.Item1 + margin < item.Item1 && interval.Item2 - margin > item.Item1)
				{
					return true;
				}
				//Case Tuple entierly inside interval
				else if (interval.Item1 + margin < item.Item2 && interval.Item2 - margin > item.Item2)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Matches an interval when both of its ends lie within 0.01 of a stored interval.
		/// </summary>
		private bool ContainsSameInterval(Tuple<double, double> interval, List<Tuple<double, double>> listIntervals)
		{
			double margin = 0.01;
			foreach (var item in listIntervals)
			{
				if (Math.Abs(item.Item1 - interval.Item1) < margin && Math.Abs(item.Item2 - interval.Item2) < margin)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Projects each face into the covering face's 2D space and takes its x or y extent. Any
		/// overlap rejects the selection, and equal extents are stored once. For example, three
		/// faces stacked in one column share one x extent, so Width fails, but they have three y
		/// extents, so Height passes.
		/// </summary>
		public bool CanDisplayInfillSubMenu(List<WireframeFace> facelist, InfillEqualOrientation orientation)
		{
			if (facelist.Count() <= 1)
				return false;

			List<Tuple<double, double>> ListIntervals = new List<Tuple<double, double>>();
			WireframeCoveringFace CovFace = facelist.First().CoveringFace;


			if (CovFace == null)
			{
				return false;
			}

			// Inverting the 2D-to-3D transform gives the mapping from 3D to the face's 2D plane.
			Matrix4x4 vTransform2Dto3D = CovFace.Transform2Dto3D.Inverse;
			foreach (var Face in facelist)
			{
				AABB2 BoundingBox = Face.GetPolygon2D(vTransform2Dto3D).BoundingBox;
				Tuple<double, double> faceExtent;
				if (orientation == InfillEqualOrientation.Width)
				{					
					faceExtent = new Tuple<double, double>(BoundingBox.Min.x, BoundingBox.Max.x);
				}
				else
				{
					faceExtent = new Tuple<double, double>(BoundingBox.Min.y, BoundingBox.Max.y);
				}
				if (ContainsOverlappingInterval(faceExtent, ListIntervals))
				{
					return false;
				}
				else if(!ContainsSameInterval(faceExtent, ListIntervals))
				{
					ListIntervals.Add(faceExtent);
				}
			}

			return ListIntervals.Count > 1;
		}

		public bool CanDisplaySashDimensionTool()
		{
			WireframeInfillGroup group = mainform.GridDimensionTool.OperationGroup as WireframeInfillGroup;
			// A non-infill group yields null, and a null comparison is false.
			return group?.SashesCount > 1;
		}

		/// <summary>
		/// The width is the bounding width minus left and right from GetAbreite, and offset returns
		/// that positive sum. For example, 600 with 15+15 gives 570 and an offset of 30.
		/// </summary>
		private void getFaceCleareanceWidth(WireframeFace fc, out double width, out double offset)
		{
			width = 0;
			double leftOverlap = 0;
			double rightOverlap = 0;
			double topOverlap = 0;
			double bottomOverlap = 0;
			fc.GetAbreite(out leftOverlap, out rightOverlap, out topOverlap, out bottomOverlap);
			offset = leftOverlap + rightOverlap;
			width = fc.BoundingBox2.Width - offset;
		}
		private void getFaceCleareanceHeight(WireframeFace fc, out double height, out double offset)
		{
			height = 0;
			double leftOverlap = 0;
			double rightOverlap = 0;
			double topOverlap = 0;
			double bottomOverlap = 0;
			fc.GetAbreite(out leftOverlap, out rightOverlap, out topOverlap, out bottomOverlap);
			offset = topOverlap + bottomOverlap;
			height = fc.BoundingBox2.Height - offset;
		}
		/// <summary>
		/// Wireframe_Height uses the full height; with overlap dimensions shown, it adds top and
		/// bottom to overlapSum and returns their negated sum as offset. Glazing_Height uses the
		/// clearance height, and any other menu leaves both outputs at 0.
		/// </summary>
		private void getFaceHeight(WireframeFace fc, InfillEqualMenu infillMenu, out double height, out double offset, ref double overlapSum, bool ShowOverlapDimensions)
		{
			height = 0;
			offset = 0;

			if (infillMenu == InfillEqualMenu.Wireframe_Height)
			{
				height = fc.BoundingBox2.Height;
				if (ShowOverlapDimensions)
				{
					fc.getOverlaps(out double topOverlap, out double leftOverlap, out double bottomOverlap, out double rightOverlap);
					overlapSum += topOverlap + bottomOverlap;
					offset = -(topOverlap + bottomOverlap);
				}
			}
			else if (infillMenu == InfillEqualMenu.Glazing_Height)
			{
				getFaceCleareanceHeight(fc, out height, out offset);
			}
		}
		/// <summary>
		/// Width counterpart of getFaceHeight, using left and right overlaps, Wireframe_Width and
		/// Glazing_Witdh.
		/// </summary>
		private void getFaceWidth(WireframeFace fc, InfillEqualMenu infillMenu, out double width, out double offset, ref double overlapSum, bool ShowOverlapDimensions)
		{
			width = 0;
			offset = 0;

			if (infillMenu == InfillEqualMenu.Wireframe_Width)
			{
				width = fc.BoundingBox2.Width;
				if (ShowOverlapDimensions)
				{
					fc.getOverlaps(out double topOverlap, out double leftOverlap, out double bottomOverlap, out double rightOverlap);
					overlapSum += leftOverlap + rightOverlap;
					offset = -(leftOverlap + rightOverlap);
				}
			}
			else if (infillMenu == InfillEqualMenu.Glazing_Witdh)
			{
				getFaceCleareanceWidth(fc, out width, out offset);
			}
		}
	}
}
