/*
 * Drives the modeler's toolbar and 3D-panel interactions: the mullion/transom and muntin buttons,
 * the segment depth toggle, the infill-equalising menus, hover info for picked elements, and entry
 * to the slope, edge-movement and edge-alignment tools. The segment handlers share the single
 * singleSegmentTool, whose LimitedToFace and Orientation flags decide which menu item, tooltip and
 * button highlight are shown. The slope and edge-movement tools read previouslySelectedElements,
 * so a caller must copy the selection into it before deselecting. The edge-alignment form disables
 * the surrounding panels and detaches the 3D click handler while open, and its closing callback
 * restores both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Framework3D.VirtualDatabase.Dimensions;
using Kernel.dotnet.Utils;
using System.Windows.Forms.Integration;
using System.Drawing;
using Kernel.dotnet.Framework;
using System.Timers;
using System.Drawing.Drawing2D;
using SolraVio.Tools;
using Framework3D.VirtualDatabase;
using SolraVio.Tools.Modeler;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.Wireframe;

namespace SolraVio
{	
	public partial class MainForm : UserControl
	{
		private void verticalSegmentStripMenuItem_Click(object sender, EventArgs e)
		{
			// A repeat click while the face-limited vertical segment tool is already active does
			// nothing when no covering face is selected, so the mode is only switched when a face
			// is available.
			if (GridDimensionTool.SelectedCoveringFace == null && UserTool == singleSegmentTool && verticalSegmentStripMenuItem.Checked && singleSegmentTool.LimitedToFace && singleSegmentTool.Orientation == ModelerSegmentOrientation.Vertical)
				return;
			Phase = UIPhase.Tool;
			// LimitedToFace becomes false only when this tool is already the active, checked,
			// face-limited vertical tool; otherwise it becomes true. Example: the first click from
			// another tool gives true (vertical muntin), and a second click with a covering face
			// selected gives false (mullion).
			singleSegmentTool.LimitedToFace = !(singleSegmentTool.LimitedToFace && singleSegmentTool.Orientation == ModelerSegmentOrientation.Vertical && verticalSegmentStripMenuItem.Checked && UserTool == singleSegmentTool);
			singleSegmentTool.Orientation = ModelerSegmentOrientation.Vertical;
            singleSegmentTool.WorkingGroup = CurrentGroup;
			UserTool = singleSegmentTool;
			updateMullionButton();
			setSegmentButtonColor(true);
		}

		/// <summary>
		/// Mirrors LimitedToFace into the transom split button: face-limited means the horizontal
		/// muntin item is checked, selected and named in the tooltip, otherwise the transom item
		/// is.
		/// </summary>
		private void updateTransomButton()
		{
			if (singleSegmentTool.LimitedToFace)
			{
				transomStripMenuItem.Checked = false;
				horizontalSegmentStripMenuItem.Checked = true;
				bt_AddTransom.SelectItem(horizontalSegmentStripMenuItem);
				tt_main.SetToolTip(bt_AddTransom, new Presentation.Winforms.Translation.H_Translate("FRMW3D").Get(342, "__Add Horizontal Muntin"));
			}
			else
			{
				transomStripMenuItem.Checked = true;
				horizontalSegmentStripMenuItem.Checked = false;
				bt_AddTransom.SelectItem(transomStripMenuItem);
				tt_main.SetToolTip(bt_AddTransom, new Presentation.Winforms.Translation.H_Translate("FRMW3D").Get(340, "__Add Transom"));
			}
		}

		/// <summary>
		/// Vertical counterpart of updateTransomButton, choosing between the vertical muntin item
		/// and the mullion item from LimitedToFace.
		/// </summary>
		private void updateMullionButton()
		{
			if (singleSegmentTool.LimitedToFace)
			{
				mullionStripMenuItem.Checked = false;
				verticalSegmentStripMenuItem.Checked = true;
				bt_AddMullion.SelectItem(verticalSegmentStripMenuItem);
				tt_main.SetToolTip(bt_AddMullion, new Presentation.Winforms.Translation.H_Translate("FRMW3D").Get(343, "__Add Vertical Muntin"));
			}
			else
			{
				mullionStripMenuItem.Checked = true;
				verticalSegmentStripMenuItem.Checked = false;
				bt_AddMullion.SelectItem(mullionStripMenuItem);
				tt_main.SetToolTip(bt_AddMullion, new Presentation.Winforms.Translation.H_Translate("FRMW3D").Get(341, "__Add Mulion"));
			}
		}

		/// <summary>
		/// Only the button matching the tool's current orientation is shaded while on. Switching
		/// off also clears both buttons' checked state.
		/// </summary>
		private void setSegmentButtonColor(bool on)
		{
			bt_AddTransom.BackColor = on && singleSegmentTool.Orientation == ModelerSegmentOrientation.Horizontal ? SystemColors.ButtonShadow : Color.Transparent;
			bt_AddMullion.BackColor = on && singleSegmentTool.Orientation == ModelerSegmentOrientation.Vertical ? SystemColors.ButtonShadow : Color.Transparent;
			if(!on)
			{
				bt_AddTransom.Checked = false;
				bt_AddMullion.Checked = false;
			}
		}

		private void depth_level_click(object sender, EventArgs e)
		{
			// Toggles between Current and Innermost. Any other depth value falls into the else
			// branch and becomes Current.
			if (singleSegmentTool.DepthLevel == ModelerSegmentDepth.Current)
			{
				singleSegmentTool.DepthLevel = ModelerSegmentDepth.Innermost;
				// The image chosen here has a grey variant that SetEnableAllFrameworkComponents
				// swaps in while the panels are disabled.
				pictureBoxDepthLevel.Image = Properties.Resources.DepthInner;

				tt_main.SetToolTip(pictureBoxDepthLevel, new Presentation.Winforms.Translation.H_Translate("FRMW3D").Get(431, "__Depth level: inner"));
			}
			else
			{
				singleSegmentTool.DepthLevel = ModelerSegmentDepth.Current;
				pictureBoxDepthLevel.Image = Properties.Resources.DepthCurrent;
				tt_main.SetToolTip(pictureBoxDepthLevel, new Presentation.Winforms.Translation.H_Translate("FRMW3D").Get(432, "__Depth level: current"));
			}
		}

        private void bt_nodesAlignement_Click(object sender, EventArgs e)
        {
            doNodesAlignement(selectTool.SelectedNodes);
        }

        #region Infills Equid Tool
        private void eqDimHeightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each equalising entry passes its mode and the overlap-dimension setting to the
			// infill tool, then shows the chosen item's image on the split button so it reflects
			// the last choice.
			InfillEqTool.InfillEquallDo(InfillEqualMenu.Wireframe_Height, GridDimensionTool.ShowOverlapDimensions);
			bt_InfillEqual.Image = eqDimHeightToolStripMenuItem.Image;
		}
		private void eqDimWidthToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InfillEqTool.InfillEquallDo(InfillEqualMenu.Wireframe_Width, GridDimensionTool.ShowOverlapDimensions);
			bt_InfillEqual.Image = eqDimWidthToolStripMenuItem.Image;
		}

		private void glDimHeightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InfillEqTool.InfillEquallDo(InfillEqualMenu.Glazing_Height, GridDimensionTool.ShowOverlapDimensions);
			bt_InfillEqual.Image = glDimHeightToolStripMenuItem.Image;
		}
		private void glDimWidthToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InfillEqTool.InfillEquallDo(InfillEqualMenu.Glazing_Witdh, GridDimensionTool.ShowOverlapDimensions);
			bt_InfillEqual.Image = glDimWidthToolStripMenuItem.Image;
		}

		private void sashDimensionToolStripMenuItem_Click(object sender, EventArgs e)
		{

			bt_InfillEqual.Image = sashDimensionToolStripMenuItem.Image;

			// The dialog runs before OnWireframeChanged, so any sash dimension changes it makes
			// are propagated afterwards.
			InfillEqTool.ShowSashDimensionDialog();

			OnWireframeChanged();
		}

		private void btnSaveView_Click(object sender, EventArgs e)
		{
			double angleZ = mCamera.AngleZ;
			// The X angle is shifted by a quarter turn before being passed on, while the Z angle
			// is passed unchanged. With no SaveView subscriber, only the confirmation message
			// appears.
			double angleX = mCamera.AngleX + Math.PI / 2;
			SaveView?.Invoke(angleX, angleZ, ParentHWND, e);
			var translate = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
			MessageBox.Show(translate.Get(302, "__Local camera saved"), translate.Get(346, "__View"));
		}

		/// <summary>
		/// Paired with EndResizing: context resizing of the three 3D panels is held back during a
		/// resize and then forced once at the end.
		/// </summary>
		public void StartResizing()
        {
			panel_3D1.PreventContextResize();
			panel_3D_LORRETOR.PreventContextResize();
			panel_3D_LORRETORFront.PreventContextResize();
        }
        public void EndResizing()
        {
			panel_3D1.ForceContextResize();
			panel_3D_LORRETOR.ForceContextResize();
			panel_3D_LORRETORFront.ForceContextResize();
        }

		private void panel_3D1_Resize(object sender, EventArgs e)
		{
			// A resize before the camera exists is ignored, because of the null-conditional call.
			mCamera?.UpdateProjection(panel_3D1.Width, panel_3D1.Height);
		}

		#endregion

		private void panel_3D1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A middle-button double click refocuses the camera on the scene root.
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				Scene.Camera.Focus(Scene, Scene.Root);
				panel_3D1.Invalidate();
			}
		}

		private void panel_3D1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The first move after the panel's context menu closes only clears that flag. Every
			// later move sets click to false.
			if (Panel3DContextMenuJustClosed)
				Panel3DContextMenuJustClosed = false;
			else
				click = false;
			// Hover info is computed only when no mouse button is held, the phase is not Executed,
			// and the block edit tool is neither adding nor dragging.
			if (e.Button == MouseButtons.None && Phase != UIPhase.Executed && blockEditTool.mode != BlockEditTool.Mode.AddNew && blockEditTool.mode != BlockEditTool.Mode.Dragging)
			{
				Point p = System.Windows.Forms.Cursor.Position;
				Point ptClient = panel_3D1.PointToClient(p);
				Ray ray = Scene.Camera.Cast(ptClient);
				List<GraphElement> pickedElements = Scene.Pick(ray);
				// Takes the first picked element that is an edge, node, dimension or infill, in
				// pick order. Infills are excluded during Static3DExecute.
				GraphElement element = pickedElements.Find(el => el is Edge || el is Node || el is Dimension || (el is Infill && !(Phase == UIPhase.Static3DExecute)));
				// Elements with no wireframe reference fall through to hiding all three info
				// panels, unless they are dimensions.
				if (element != null && (element.WireframeRef != null || element is Dimension))
				{
					if (element is Node)
					{
						onScreenEdgeInfo.Visible = false;
						onScreenInfillInfo.Visible = false;
						// The node's wireframe reference is cast directly, so it is expected to be
						// a WireframeVertex.
						WireframeVertex node = (WireframeVertex)element.WireframeRef;
						if (node.NodeType != null)
						{
							onScreenNodeInfo.Node = node.NodeTypeName;
							onScreenNodeInfo.Id = node.NodeType.IDcode;
							onScreenNodeInfo.Subtype = node.NodeType.SubType.ToString();
						}
						else
						{
							onScreenNodeInfo.Node = "---";
							onScreenNodeInfo.Id = "";
							onScreenNodeInfo.Subtype = "";
						}
						onScreenNodeInfo.Visible = true;
						return;
					}
					else if (element is Infill && element.WireframeRef is WireframeFace)
					{
						onScreenEdgeInfo.Visible = false;
						onScreenNodeInfo.Visible = false;
						WireframeFace infill = (WireframeFace)element.WireframeRef;
						if (infill.InfillType != null)
						{
							onScreenInfillInfo.Infill = infill.InfillTypeName;
							onScreenInfillInfo.Id = infill.InfillType.IDcode;
							onScreenInfillInfo.Subtype = infill.InfillType.SubType.ToString();
						}
						else
						{
							onScreenInfillInfo.Infill = "---";
							onScreenInfillInfo.Id = "";
							onScreenInfillInfo.Subtype = "";
						}

						// The normal's horizontal projection is the reference direction. If its
						// normalized length is near zero, the normal has no horizontal part and
						// the angle shown is 0°.
						var refdir = new Vect3(infill.Normal.x, infill.Normal.y, 0);
						refdir.Normalize();
						if (refdir.Length < 1e-5)
						{
							onScreenInfillInfo.Angle = "0°";
						}
						else
						{
							// The shown angle is 90° minus the angle between the normal and its
							// horizontal projection. Example: normal (1,0,0) gives 0° enclosing,
							// so 90°. Normal (0.7071,0,0.7071) gives 45° enclosing, so 45°.
							var val = Math.Round(90 - Vect3.EnclosingAngle(infill.Normal, refdir) * (180 / Math.PI), 2);
							val = 90 - Vect3.EnclosingAngle(infill.Normal, refdir) * (180 / Math.PI);
							onScreenInfillInfo.Angle = val.ToString() + "°";
						}
						onScreenInfillInfo.Visible = true;
						return;
					}
					else if (element is Edge)
					{
						onScreenInfillInfo.Visible = false;
						onScreenNodeInfo.Visible = false;
						WireframeEdge edge = (WireframeEdge)element.WireframeRef;
						if (edge == null)
							return;
                        if (edge.EdgeType != null)
                        {
                            onScreenEdgeInfo.Edge = edge.EdgeTypeName;
                            onScreenEdgeInfo.Id = edge.EdgeType.IDcode;
                            onScreenEdgeInfo.Subtype = edge.EdgeType.SubType.ToString();
                            // Static values are shown with two decimals only when results exist,
                            // are not empty and the wireframe needs no recalculation. Otherwise
                            // they are nulled so stale values are not displayed.
                            if (edge.Static3DResults != null && !edge.Static3DResults.IsEmpty && !framework3D.Wireframe.StaticCalcRequired)
                            {
                                onScreenEdgeInfo.Static_Ix = edge.Static3DResults.Ix.ToString("0.00");
                                onScreenEdgeInfo.Static_Iy = edge.Static3DResults.Iy.ToString("0.00");
                                onScreenEdgeInfo.Static_Wx = edge.Static3DResults.Wx.ToString("0.00");
                                onScreenEdgeInfo.Static_Wy = edge.Static3DResults.Wy.ToString("0.00");
                            }
                            else
                            {
                                onScreenEdgeInfo.Static_Ix = null;
                                onScreenEdgeInfo.Static_Iy = null;
                                onScreenEdgeInfo.Static_Wx = null;
                                onScreenEdgeInfo.Static_Wy = null;
                            }
                            // The main profile comes from EndEdgeType, checked separately from
                            // EdgeType.
                            if (edge.EndEdgeType != null)
							    onScreenEdgeInfo.MainProfile = edge.EndEdgeType.GetMainProfile();
							else
								onScreenEdgeInfo.MainProfile = "";
						}
                        else
                        {
							onScreenEdgeInfo.Edge = "---";
							onScreenEdgeInfo.Id = "";
							onScreenEdgeInfo.Subtype = "";
							onScreenEdgeInfo.MainProfile = "";
                            onScreenEdgeInfo.Static_Ix = null;
                            onScreenEdgeInfo.Static_Iy = null;
                            onScreenEdgeInfo.Static_Wx = null;
                            onScreenEdgeInfo.Static_Wy = null;
                        }
						onScreenEdgeInfo.Visible = true;
						return;
					}
                    else if(element is Dimension && !(element as Dimension).IsFictive)
                    {
                        if (GridDimensionTool.CurrentDimensionLockDisplayed != null)
                        {
							GridDimensionTool.CurrentDimensionLockDisplayed.Visible = false;
						}

						// The hovered dimension's lock is shown unless the covering-face dimension
						// is drawn as DegradedSolid.
						if ((element as Dimension).TargetDimensionLock != null 
							&& GridDimensionTool.CoveringFaceDimension.DisplayType != DimensionDisplayType.DegradedSolid)
						{
							GridDimensionTool.CurrentDimensionLockDisplayed = (element as Dimension).TargetDimensionLock;
							GridDimensionTool.CurrentDimensionLockDisplayed.Visible = true;
						}

						// This branch does not return, so after refreshing the scene execution
						// continues and all three info panels are hidden.
						GridDimensionTool.RefreshScene.Invoke();
                    }
				}
				// Reached when nothing relevant is under the cursor or after handling a dimension,
				// so no stale info panel stays visible.
				onScreenEdgeInfo.Visible = false;
				onScreenInfillInfo.Visible = false;
				onScreenNodeInfo.Visible = false;
			}
		}

        private void panel_CrossSection_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Wireframe and glazing entries share the same height and width previews. The MouseLeave
        /// handlers below reset the preview.
        /// </summary>
        private void eqDimHeightToolStripMenuItem_MouseHover(object sender, EventArgs e)
		{
			InfillEqTool.SetSelectedHeightPreview();
		}

		private void eqDimWidthToolStripMenuItem_MouseHover(object sender, EventArgs e)
		{
			InfillEqTool.SetSelectedWidthPreview();
		}

		private void glDimHeightToolStripMenuItem_MouseHover(object sender, EventArgs e)
		{
			InfillEqTool.SetSelectedHeightPreview();
		}

		private void glDimWidthToolStripMenuItem_MouseHover(object sender, EventArgs e)
		{
			InfillEqTool.SetSelectedWidthPreview();
		}

		private void eqDimHeightToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			InfillEqTool.ResetPreview();
		}

		private void glDimHeightToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			InfillEqTool.ResetPreview();
		}

		private void glDimWidthToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			InfillEqTool.ResetPreview();
		}

		private void eqDimWidthToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			InfillEqTool.ResetPreview();
		}

		private void bt_Slope_Click(object sender, EventArgs e)
		{
			previouslySelectedElements = new List<WireframeElement>(selectTool.SelectedEdges); // take a copy because the list is cleared
            selectTool.DeselectAll();
            // Phase is set to Tool before the slope tool is built from the copied selection.
            Phase = UIPhase.Tool;
			enterSlopeTool();
		}

		private void enterSlopeTool()
		{
			// Only edges from the copied selection are used. Their vertices are collected into a
			// set so a node shared by two edges is passed once.
			var edges = previouslySelectedElements.OfType<WireframeEdge>(); // select edges (v.s. a face)
			var nodes = new HashSet<WireframeVertex>(edges.SelectMany(ed => ed.Vertices));
			
			var slopeTool = new SlopeTool(nodes.ToList(), framework3D, Scene, previouslySelectedElements.OfType<WireframeEdge>());
			slopeTool.Applyed += OnSlopeToolApplyed;
			// When the tool detaches, the whole group is shown again and node display is switched
			// back off, undoing the isolation done below.
			slopeTool.RefreshScene = delegate () { panel_3D1.Invalidate(); };
			slopeTool.Detached += delegate (object obj) 
			{
                ShowGroup(null, true);
                Scene.DisplayNodes = false;
            };

            UserTool = slopeTool;

			// All elements are hidden and then only the selected edges and their nodes are shown,
			// with nodes displayed, so the tool works on that subset.
			ShowGroup(null, false);
			ShowElements(edges, true);
			ShowElements(nodes, true);
            Scene.DisplayNodes = true;
            panel_3D1.Invalidate();
		}

		private void OnSlopeToolApplyed(object obj)
		{
			// Returns to the phase stored before the tool started, then rebuilds the model.
			Phase = previousPhase;
			leaveSlopeTool();
		}

		/// <summary>
		/// After slope changes, rebuilds the wireframe model object, then invalidates and updates
		/// dimensions and views before raising the wireframe-changed notification. The slope button
		/// is left disabled afterwards.
		/// </summary>
		private void leaveSlopeTool()
		{
			var error = new Kernel.dotnet.M_Error();
			Framework3D.UpdateWireframeModelObject(error);
			GridDimensionTool.InvalidateDimensions();
			GridDimensionTool.InvalidateViews();
			GridDimensionTool.UpdateViews(true);
			OnWireframeChanged();

            bt_Slope.Enabled = false;
		}

        /// <summary>
        /// Also reads previouslySelectedElements, so it must be filled first. The tool is
        /// initialised and made active, the scene is isolated to the edges and updated, and the
        /// dialog is shown last.
        /// </summary>
        private void enterEdgeMovementTool(Point formLocation)
		{
			var edges = previouslySelectedElements.OfType<WireframeEdge>(); // select edges

			edgeMovementTool.Initialize(this, edges, formLocation);
			UserTool = edgeMovementTool;
			ShowGroup(null, false);
			ShowElements(edges, true);
			Scene.Update();
			panel_3D1.Invalidate();
			edgeMovementTool.DisplayDialog();
			return;
		}

        /// <summary>
        /// Returns true only when every condition holds. There must be at least one selected edge
        /// and none may be null. All must be collinear with the first, each may have at most one
        /// covering face, and none may be horizontal in an infill group. Finally, some other
        /// visible collinear edge must yield an alignment index. An empty selection returns false.
        /// </summary>
        private bool CanAlignEdges()
        {
            var edgesSelected = selectTool.SelectedEdges;
            if (edgesSelected.Count > 0)
            {
                if (edgesSelected.TrueForAll(x => x != null))
                {
                    // all the edges should be collinear
                    for (int i = 0; i < edgesSelected.Count; i++)
                    {
                        if (!edgesSelected[i].IsCollinear(edgesSelected[0]) || edgesSelected[i].CoveringFaces.Count > 1)
                            return false;

                        if (CurrentGroup is WireframeInfillGroup)
	                        if (edgesSelected.Exists(x => x.IsHorizontal))
		                        return false;
                    }
                    var edgeOffsetsData = new Forms.Tools.EdgeOffsetsData(edgesSelected[0], GridDimensionTool.SelectedCoveringFace, false);
                    // The comparison plane is the covering-face plane of the first selected edge's
                    // first face.
                    Plane3 planeOfWorkingFace = edgesSelected[0].FirstFace.CoveringFace.Plane;
                    // check if there are other edges aligned
                    foreach (var edge in framework3D.Wireframe.Edges.Except(edgesSelected).Where(x => x.IsVisible && x.IsCollinear(edgesSelected[0])))
                    {
                        // A candidate whose projected segment lies inside a selected edge's
                        // projection is skipped. Only edges extending beyond the selection count
                        // as alignment targets.
                        var edgeSegmentOnWorkingPlane = planeOfWorkingFace.Project(edge.Segment);
                        if (!edgesSelected.Exists(x => planeOfWorkingFace.Project(x.Segment).ContainsSegment(edgeSegmentOnWorkingPlane)))
                        {
                            (int indexFrom, int _) = edgeOffsetsData.GetIndexAlignement(edge);
                            // An index of -1 means the offsets data found no alignment for this
                            // edge, so the search continues.
                            if (indexFrom != -1)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        private void enterEdgeAlignementForm(Point mouseLocation)
        {
			var edgesSelected = selectTool.SelectedEdges;
			
            edgeAlignementForm = new Forms.Tools.EdgeAlignementForm();
			// The panels are disabled and the form shown only if it accepts the selection. The
			// form is shown modeless, and its closing callback re-enables everything.
			if (edgeAlignementForm.Initialize(this, edgesSelected))
            {
				SetEnableAllFrameworkComponents(false);

				edgeAlignementForm.Location = mouseLocation;

				edgeAlignementForm.RefreshDisplay = () => panel_3D1.Invalidate();
				edgeAlignementForm.EdgeAlignementClosing = (List<WireframeEdge> selEdges) => edgeAlignementClosing(selEdges);

				edgeAlignementForm.Show();
            }
		}
		
		/// <summary>
		/// Disabling detaches the 3D panel click handler and enabling attaches it. Calls should
		/// therefore alternate, since each enable adds one more subscription. The depth image
		/// switches between grey and normal variants of the current level.
		/// </summary>
		private void SetEnableAllFrameworkComponents(bool enable)
        {
			splitContainer2.Panel1.Enabled = enable;
			splitContainer3.Panel2.Enabled = enable;
			panel1.Enabled = enable;

			if (enable)
            {
				pictureBoxDepthLevel.Image = (singleSegmentTool.DepthLevel == ModelerSegmentDepth.Current) ? Properties.Resources.DepthCurrent : Properties.Resources.DepthInner;
				panel_3D1.MouseClick += panel_3D1_MouseClick;
			}
			else
            {
				pictureBoxDepthLevel.Image = (singleSegmentTool.DepthLevel == ModelerSegmentDepth.Current) ? Properties.Resources.DepthCurrentGrey : Properties.Resources.DepthInnerGrey;
				panel_3D1.MouseClick -= panel_3D1_MouseClick;
			}
		}

		/// <summary>
		/// Restores the panels and the select tool, reselects the scene edges of the returned
		/// wireframe edges, shows the current group again, and clears the form reference.
		/// </summary>
		private void edgeAlignementClosing(List<WireframeEdge> elements)
        {
			SetEnableAllFrameworkComponents(true);

			UserTool = selectTool;

			var elementsToSelect = new List<GraphElement>();
			elements.ForEach(edg => elementsToSelect.Add(edg.SceneEdge));
			selectTool.Select(elementsToSelect);
            ShowGroup(CurrentGroup, false);
            Scene.Update();
			panel_3D1.Invalidate();

			edgeAlignementForm = null;
		}

		private void bt_EdgeAlignement_Click(object sender, EventArgs e)
		{
			// With no selected edge, nothing happens.
			var edg = selectTool.SelectedEdges.FirstOrDefault();
			if(edg != null)
            {
				var panelScreenRectangle = panel_3D1.RectangleToScreen(panel_3D1.ClientRectangle);
				var viewportEdgePos = Scene.Camera.ProjectToViewport(edg.Center.ToVec3());
				// The form is placed at the edge centre's viewport position plus the panel's
				// screen origin and 2 pixels. Example: panel at (100,50) and edge at (300,200)
				// give (402,252).
				enterEdgeAlignementForm(new Point(2 + panelScreenRectangle.X + (int)viewportEdgePos.x, 2 + panelScreenRectangle.Y + (int)viewportEdgePos.y));
			}
		}
    }
}
