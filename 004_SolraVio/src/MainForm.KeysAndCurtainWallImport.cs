/*
 * Handles keyboard shortcuts for the main editor control, plus toolbar and panel events that
 * rebuild or navigate the wireframe model. Shortcuts are routed by focus: when the 3D panel has
 * focus they drive the face clipboard, undo/redo and lasso zoom. Otherwise, in the selection
 * phase, Ctrl+A/X/C/V go to the task-pane form that matches the current selection mode.
 * Curtain-wall import, grid creation and full-access-window creation each clear the model, rebuild
 * it, classify edges, nodes and infills, apply types from those classes, and then refresh the grid
 * dimension tool, camera and task panes in that order. Errors gathered in an M_Error are shown in
 * the error panel, and picking an error there selects the matching edge, face or vertex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Layout;
using SolraVio.Forms;
using Framework3D;
using Framework3D.Tools;
using SolraVio.Tools;
using HColorPicker;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using Presentation.Winforms.Framework.Tools;
using Presentation.Winforms.Translation;
using HColorSetting.globalColorSetting;
using MessageBox = System.Windows.Forms.MessageBox;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Point = System.Drawing.Point;
using Element = Kernel.dotnet.SceneGraph.GraphElement;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;
using Timer = System.Timers.Timer;
using DevComponents.DotNetBar.Controls;
using Framework3D.Geometry;
using Kernel.dotnet.cli.ReportGenerator;
using Presentation.Winforms.ReportGenerator;
using Framework3D.Embodiment;
using SolraVio.Forms.PergolaForm;
using Kernel.dotnet.Wireframe.ParametricObjects;
using Kernel.dotnet.ParametricBlocks;
using System.Runtime.CompilerServices;
using SolraVio.Properties;
using HWindLoad;
using Presentation.WPF.WindLoad;
using System.Windows;
using HWindLoad.Common;
using HWindLoad.Fura_F40;
using HWindLoad.Fura_F40.F40;
using HWindLoad.Fura_F40.F40HD;
using Kernel.dotnet.cli;
using Presentation.WPF.CadImport;
using Window = System.Windows.Window;
using System.Windows.Interop;
using System.Windows.Forms.VisualStyles;

namespace SolraVio
{
	public partial class MainForm : UserControl
	{

		#region Methods

		/// <summary>
		/// Returning true marks a key as handled and stops base processing. F1 to F6 only click
		/// their buttons and are not marked handled, so they still run through the checks below and
		/// reach the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F1) { buttonXF40.PerformClick(); }
			else if (keyData == Keys.F2) { buttonXF40HD.PerformClick(); }
			else if (keyData == Keys.F3) { buttonExecLORRETOR.PerformClick(); }
			else if (keyData == Keys.F4) { buttonExecPMCHD.PerformClick(); }
			else if (keyData == Keys.F5) { buttonExecCalcStatic.PerformClick(); }
			else if (keyData == Keys.F6) { buttonExecResultStatic.PerformClick(); }
			else if (keyData == Keys.F9 && this.Phase == UIPhase.Executed && this.isForLorretor) { showingLORRETOR = !showingLORRETOR; updateLORRETORVisibility(showingLORRETOR ? TPFormLORRETORTreatmentList.GetBewerkingsIDs() : new List<uint>(), true); }

			if (this.panel_3D1.Focused)
			{
				// The 3D panel sees every key first through KeyHandle. The shortcuts below compare
				// the exact key-plus-modifier value, so Ctrl+Shift+C, for example, matches none of
				// them.
				this.panel_3D1.KeyHandle(keyData);
				
				if (ModifierKeys.HasFlag(Keys.Control))
				{
					if (keyData == (Keys.C | Keys.Control))
					{
						// Copy works only on exactly one selected face. With zero or several
						// selected, false is returned and the base handler is not called.
						if (this.selectTool.SelectedFaces.Count() == 1)
						{
							this.FaceClipBoard = this.selectTool.SelectedFaces.First();
							return true;
						}
						return false;
					}

					if (keyData == (Keys.V | Keys.Control))
					{
						// The result of InfillPaste becomes the handled flag.
						return this.InfillPaste();
					}

					if (keyData == (Keys.Z | Keys.Control))
					{
						return this.Undo();
					}

					// Redo answers both Ctrl+Y and Ctrl+Shift+Z.
					if (keyData == (Keys.Y | Keys.Control) || keyData == (Keys.Z | Keys.Shift | Keys.Control))
					{
						return this.Redo();
					}
				}
				else
				{
					// Plain Z starts a lasso zoom only when one is not already running. Pressing Z
					// during a zoom falls through to the base handler.
					if (this.navTool.LassoZoomInUse == false && keyData == (Keys.Z))
					{
						LassoZoom();
						return true;
					}
					if (keyData == (Keys.Home))
					{
						this.RevertLassoZoom();
						return true;
					}

					// Escape goes to the context-menu check but is not marked handled, so the base
					// handler still receives it.
					if (keyData == Keys.Escape)
					{
						CheckIfHideContextMenuStrip(keyData);
					}
				}
			}
			else if (ModifierKeys.HasFlag(Keys.Control) && this.Phase == UIPhase.Selection)
			{
				// Outside the 3D panel, Ctrl shortcuts act on the active task pane. The form is
				// chosen by SelectionMode, and ColinearEdge shares the edge form. Any other mode
				// does nothing, yet the key is still reported as handled.
				if (keyData == (Keys.A | Keys.Control))
				{
					switch (this.SelectionMode)
					{
						case SelectionMode.Edge:
						case SelectionMode.ColinearEdge:
							TPFormEdge.tsmi_appendBufferEnd_Click(null, null);
							break;
						case SelectionMode.Infill:
							TPFormInfill.tsmi_appendBufferEnd_Click(null, null);
							break;
						case SelectionMode.Node:
							TPFormNode.tsmi_appendBufferEnd_Click(null, null);
							break;
						case SelectionMode.AddonInfill:
							TPFormAddonInfill.tsmi_appendBufferEnd_Click(null, null);
							break;
					}


					return true;
				}

				if (keyData == (Keys.X | Keys.Control))
				{
					switch (this.SelectionMode)
					{
						case SelectionMode.Edge:
						case SelectionMode.ColinearEdge:
							TPFormEdge.tsmi_Cut_Click(null, null);
							break;
						case SelectionMode.Infill:
							TPFormInfill.tsmi_Cut_Click(null, null);
							break;
						case SelectionMode.Node:
							TPFormNode.tsmi_Cut_Click(null, null);
							break;
						case SelectionMode.AddonInfill:
							TPFormAddonInfill.tsmi_Cut_Click(null, null);
							break;
					}

					return true;
				}

				if (keyData == (Keys.C | Keys.Control))
				{
					switch (this.SelectionMode)
					{
						case SelectionMode.Edge:
						case SelectionMode.ColinearEdge:
							TPFormEdge.tsmi_copy_Click(null, null);
							break;
						case SelectionMode.Infill:
							TPFormInfill.tsmi_copy_Click(null, null);
							break;
						case SelectionMode.Node:
							TPFormNode.tsmi_copy_Click(null, null);
							break;
						case SelectionMode.AddonInfill:
							TPFormAddonInfill.tsmi_copy_Click(null, null);
							break;
					}

					return true;
				}

				// In this branch Ctrl+V calls the plain append-buffer handler, while Ctrl+A above
				// calls the append-at-end variant. Neither uses FaceClipBoard.
				if (keyData == (Keys.V | Keys.Control))
				{
					switch (this.SelectionMode)
					{
						case SelectionMode.Edge:
						case SelectionMode.ColinearEdge:
							TPFormEdge.tsmi_appendBuffer_Click(null, null);
							break;
						case SelectionMode.Infill:
							TPFormInfill.tsmi_appendBuffer_Click(null, null);
							break;
						case SelectionMode.Node:
							TPFormNode.tsmi_appendBuffer_Click(null, null);
							break;
						case SelectionMode.AddonInfill:
							TPFormAddonInfill.tsmi_appendBuffer_Click(null, null);
							break;
					}

					return true;
				}
			}
			else
			{
				// Bare W and X are swallowed when neither branch above applies, so they never
				// reach the base handler.
				if (keyData == (Keys.W))
				{
					return true;
				}

				if (keyData == (Keys.X))
				{
					return true;
				}

				if (keyData == Keys.Escape)
				{
					CheckIfHideContextMenuStrip(keyData);
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		

		#endregion

		/// <summary>
		/// Each of these selection buttons acts only when it becomes checked. Unchecking leaves the
		/// phase and selection mode as they are.
		/// </summary>
		private void cbtnLassoSelectionNode_CheckedChanged(object sender, EventArgs e)
		{
			if (cbtnLassoSelectionNode.Checked)
			{
				this.Phase = UIPhase.Selection;
				this.SelectionMode = SolraVio.SelectionMode.Node;
			}
		}

		private void cbtnLassoSelectionFace_CheckedChanged(object sender, EventArgs e)
		{
			if (cbtnLassoSelectionFace.Checked)
			{
				this.Phase = UIPhase.Selection;
				this.SelectionMode = SolraVio.SelectionMode.Infill;
			}
		}

		private void cbtnLassoSelectionGroup_CheckedChanged(object sender, EventArgs e)
		{
			if (cbtnLassoSelectionGroup.Checked)
			{
				// Group selection first switches to the veranda block tab, then sets the phase.
				tc_main.SelectedTab = this.verandaBlocksExpandablePanel;
				this.Phase = UIPhase.VerandaBlock;
			}
		}


		private void radioButtonSelectAddonInfill_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonSelectAddonInfill.Checked)
			{
				this.Phase = UIPhase.Selection;
				this.SelectionMode = SolraVio.SelectionMode.AddonInfill;
			}
		}

		/// <summary>
		/// Lets the user pick a 3D or CAD file, replaces the current model with its content, and
		/// refreshes analysis, dimensions, camera and errors.
		/// </summary>
		public void CurtainWallShapeImport()
		{

			#region Filters

			// Builds "3D files|*.dae;*.obj;*.kmz;*.3ds;*.fbx;*.blend;*.zip;|DXF
			// Files|*.dxf;*.dwg;|All files (*.*)|*.*", which gives three filter entries with
			// indices 1 to 3.
			List<string> GraphicalFilters = new List<string> { "dae", "obj", "kmz", "3ds", "fbx", "blend", "zip" };
			var CADFilters = new List<string> { "dxf", "dwg" };
			string Filter = "3D files|";
			foreach (string NewFilter in GraphicalFilters) Filter += ("*." + NewFilter + ";");
			Filter += "|DXF Files|*.dxf;*.dwg;" + "|All files (*.*)|*.*";
			#endregion

			#region OpenFileDialog
			var Dialog = new OpenFileDialog() { Filter = Filter };
			// The last used filter index is read from user settings and saved back after OK, so
			// the dialog reopens on the same file type.
			Dialog.FilterIndex = Settings.Default.Import3DFilterIndex;

			var Result = Dialog.ShowDialog(this);
			if (Result != DialogResult.OK) return;

			Settings.Default.Import3DFilterIndex = Dialog.FilterIndex;
			Settings.Default.Save();

			// The extension test is a case-insensitive suffix match on the file name. For example,
			// "Tower.DWG" sets CADFilesRequested, while "part.stl" chosen under All files matches
			// neither list, and the method returns before the model is touched.
			Func<bool, string, bool> Aggregate = (acc, x) => acc || Dialog.SafeFileName.EndsWith(x, StringComparison.OrdinalIgnoreCase);

			bool GraphicalFilesRequested = GraphicalFilters.Aggregate(false, Aggregate);
			bool CADFilesRequested = CADFilters.Aggregate(false, Aggregate);

			if (!GraphicalFilesRequested && !CADFilesRequested) return;

			#endregion

			M_Error Errors = new M_Error();

			// The model, its covering faces and the frame lock are cleared before loading,
			// whichever importer runs.
			this.Framework3D.Wireframe.Clear();
			this.framework3D.Wireframe.ClearCoveringFaces();
			this.framework3D.FrameLockedClear();
			if (GraphicalFilesRequested)
			{
				string Filename = Dialog.FileName;
				CommandStack CommandStack = new CommandStack();
				ModelImporter Importer = new ModelImporter(CommandStack, panel_3D1.GraphicsAPI);
				// The importer writes into the root group, bracketed by push and pop. On failure
				// the method stops here, skipping the analysis and view refresh below.
				this.Framework3D.Wireframe.PushOperationGroup(this.Framework3D.Wireframe.RootGroup);
				bool Success = Importer.Import(Filename, this.Framework3D.Structure.Wireframe);
				this.Framework3D.Wireframe.PopOperationGroup();
				if (!Success) return;
				// After a successful import the default group is pushed and left as the active
				// operation group; this method does not pop it.
				this.Framework3D.Wireframe.PushOperationGroup(this.Framework3D.Wireframe.DefaultOperationGroup);
			}
			else if (CADFilesRequested)
			{
				WireframeConstructionGroup group = new WireframeConstructionGroup(this.Framework3D.Wireframe);
				DxfInformationPtr dxfInformation = new DxfInformationPtr(Dialog.FileName);

				if (dxfInformation != null)
				{
					// The WPF layer dialog gets this control's window handle as owner through
					// WindowInteropHelper, so it stays modal over the WinForms host.
					Dlg_WPF_CadImport Dlg_DXF = new Dlg_WPF_CadImport();
					WindowInteropHelper helper = new WindowInteropHelper(Dlg_DXF);
					helper.Owner = this.Handle;
					Dlg_DXF.dxfInformation = dxfInformation;
					// Only a confirmed dialog fills the wireframe, using the polygon points of the
					// chosen layer and the file's scale. If FillWith reports failure, a translated
					// notice is shown. A cancelled dialog still continues to the analysis below
					// with the cleared model.
					if (Dlg_DXF.ShowDialog() == true)
						if (!framework3D.Wireframe.FillWith(dxfInformation.GetPolygonPoints(Dlg_DXF.SelectedLayer), dxfInformation.GetScale(),
								group, framework3D.CFramework.SameEdgeDir))
						{
							H_Translate cTranslate = new H_Translate("FRMW3D");
							MessageBox.Show(cTranslate.Get(345, "__This DXF constrution is not supported"), "Information");
						}
				}
			}

			// Covering faces are recomputed from the new geometry before classification.
			this.Framework3D.Wireframe.UpdateCoveringFaces();

			#region Model analysis

			// Elements are classified by building type first, because types can only be applied
			// from those classes afterwards. UpdateWireframeModelObject then collects any problems
			// into Errors, which ShowErrors displays at the end.
			EdgeClass.ModelAnalysis(this.Framework3D.Wireframe.RootEdges, BuildingType);
			NodeClass.ModelAnalysis(this.Framework3D.Wireframe.RootVerts, BuildingType);
			InfillClass.ModelAnalysis(this.Framework3D.Wireframe.RootFaces, BuildingType);

			this.Framework3D.ApplyEdgeTypeFromEdgeClass(this.Framework3D.Wireframe.RootEdges, this.Framework3D.EdgeTypes, true);
			this.Framework3D.ApplyNodeTypeFromNodeClass(this.Framework3D.Wireframe.RootVerts, framework3D.NodeTypes, true);
			this.Framework3D.ApplyInfillTypeFromInfillClass(this.Framework3D.Wireframe.RootFaces, framework3D.InfillTypes, true);

			this.Framework3D.UpdateWireframeModelObject(Errors);
			#endregion

			OnWireframeChanged();
			// Grid dimensions follow the first root construction group, or the default group when
			// the import produced none.
			WireframeConstructionGroup operationGroup = this.framework3D.Wireframe.RootConstructions.FirstOrDefault();
			if (operationGroup == null)
				this.GridDimensionTool.OperationGroup = this.framework3D.Wireframe.DefaultOperationGroup;
			else
			{
				this.GridDimensionTool.OperationGroup = operationGroup;
			}

			this.GridDimensionTool.InvalidateDimensions();
			this.GridDimensionTool.InvalidateViews();

			this.GridDimensionTool.SelectedElement.Clear();
			this.GridDimensionTool.UpdateViews(true);

			// The camera is updated and then focused on the scene root, so the whole imported
			// model is framed.
			UpdateCamera();
			this.FocusCameraOnElement(this.Scene.Root);

			ShowErrors(Errors);
		}

		private void buttonXCurtainWall_Click(object sender, EventArgs e)
		{
			CurtainWallShapeImport();
		}

		private void nud_strapn_ValueChanged(object sender, EventArgs e)
		{
			// Writes the spinner value straight into the wireframe strap count.
			this.Framework3D.Wireframe.StrapN = (int)nud_strapn.Value;
		}

		public void UpdateStrap()
		{
			// Setting Value raises ValueChanged when it differs, which writes the same count back
			// to StrapN. A StrapN outside the spinner's Minimum to Maximum range makes the setter
			// throw.
			nud_strapn.Value = this.Framework3D.Wireframe.StrapN;
			// The spinner and its label are enabled and shown only for pergola buildings that have
			// a strap.
			nud_strapn.Enabled = this.Framework3D.BuildingType == BuildingTypeEnum.pergola && this.Framework3D.HasStrap();
			nud_strapn.Visible = this.Framework3D.BuildingType == BuildingTypeEnum.pergola && this.Framework3D.HasStrap();
		    l_strapn.Visible = this.Framework3D.BuildingType == BuildingTypeEnum.pergola && this.Framework3D.HasStrap();

        }

		public void ShowErrors(Kernel.dotnet.M_Error Errors)
		{
			// The panel is emptied and repainted before the kernel error list is converted and
			// loaded, so earlier errors are removed first.
			this.p_errors.Clear();
			this.p_errors.Update();

			List<Kernel.dotnet.Error.Error> errors = global::Framework3D.SyrotecInterface.InterfClass.syrotecInterface.GetErrorList(Errors);
			this.p_errors.SetErrors(errors);
		}

		private void p_errors_OnErrorSelected(object sender, ErrorSelectedEventArgs e)
		{
			// Only errors carrying an object id with a non-zero first element are traced. Other
			// errors leave the selection untouched.
			if (e.Error != null && e.Error.OId.Id.Length != 0 && e.Error.OId.Id[0] != 0)
			{
				List<WireframeElement> selectedElements = new List<WireframeElement>();
				List<GraphElement> GraphElements = new List<GraphElement>();
				// Selection is cleared before the search, so if no element matches, nothing stays
				// selected.
				this.selectTool.DeselectAll();
				// Edges are searched first, then faces, then vertices. For the first element whose
				// EditId compares equal, the phase and selection mode switch to its kind, its
				// scene element is selected and redrawn, and the method returns.
				foreach (WireframeEdge edge in this.Framework3D.Wireframe.Edges)
				{
					if (edge.EditId.CompareTo(e.Error.OId) == 0)
					{
						this.Phase = UIPhase.Selection;
						this.SelectionMode = SolraVio.SelectionMode.Edge;
						selectedElements.Add(edge);
						GraphElements.Add(edge.SceneEdge);
						this.selectTool.Select(GraphElements);
						Scene.Invalidate(edge.SceneEdge);
						panel_3D1.Invalidate();
						return;
					}
				}
				foreach (WireframeFace face in this.Framework3D.Wireframe.Faces)
				{
					if (face.EditId.CompareTo(e.Error.OId) == 0)
					{
						this.Phase = UIPhase.Selection;
						this.SelectionMode = SolraVio.SelectionMode.Infill;
						selectedElements.Add(face);
						GraphElements.Add(face.SceneInfill);
						this.selectTool.Select(GraphElements);
						Scene.Invalidate(face.SceneInfill);
						panel_3D1.Invalidate();
						return;
					}
				}
				foreach (WireframeVertex vertex in this.Framework3D.Wireframe.Verts)
				{
					if (vertex.EditId.CompareTo(e.Error.OId) == 0)
					{
						this.Phase = UIPhase.Selection;
						this.SelectionMode = SolraVio.SelectionMode.Node;
						selectedElements.Add(vertex);
						GraphElements.Add(vertex.SceneNode);
						this.selectTool.Select(GraphElements);
						Scene.Invalidate(vertex.SceneNode);
						panel_3D1.Invalidate();
						return;
					}
				}
			}

		}

		private void cbtnLassoSelectionPergolaBlocks_CheckedChanged(object sender, EventArgs e)
		{
			if (cbtnLassoSelectionPergolaBlocks.Checked)
			{
				// Pergola and full-access block buttons switch to their block tab and phase only
				// when checked.
				tc_main.SelectedTab = this.pergolaBlockPanel;
				this.Phase = UIPhase.PergolaBlock;
			}
		}

		private void cbtnLassoSelectionFullAccessWindowBlocks_CheckedChanged(object sender, EventArgs e)
		{
			if (cbtnLassoSelectionFullAccessBlocks.Checked)
			{
				tc_main.SelectedTab = this.galandageBlockPanel;
				this.Phase = UIPhase.FullAccessWindow;
			}
		}

		private void bt_backToEditMode_Click(object sender, EventArgs e)
		{
			DisplayEditObjects();
		}

		/// <summary>
		/// Replaces the whole structure with one parametric full-access object after the user
		/// confirms. On Cancel the model is unchanged, but the phase has already switched to
		/// Selection.
		/// </summary>
		public void AddNewFullAccessObject(ParametricObject pObject)
		{
			Phase = UIPhase.Selection;
			H_Translate Tr = new H_Translate("FRMW3D");
			DialogResult Dres = System.Windows.Forms.MessageBox.Show(Tr.Get(570,"__Are you sure to erase the actual construction?")
			, Tr.Get(571, "__Create new Full access window"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (Dres == System.Windows.Forms.DialogResult.OK)
			{
				DisplayEditObjects();
				selectTool.DeselectAll();
				// In node mode, node display is turned off during the rebuild and turned back on
				// after OnWireframeChanged.
				if (  SelectionMode == SolraVio.SelectionMode.Node)
					Scene.DisplayNodes = false;
				this.framework3D.Structure.removeAllObject();
				this.framework3D.FrameLockedClear();
				this.framework3D.Structure.AddObject(pObject);


				// Classification uses the full-access building type regardless of the current
				// BuildingType.
				EdgeClass.ModelAnalysis(this.Framework3D.Wireframe.RootEdges, BuildingTypeEnum.fullacces);
				NodeClass.ModelAnalysis(this.Framework3D.Wireframe.RootVerts,BuildingTypeEnum.fullacces);
				InfillClass.ModelAnalysis(this.Framework3D.Wireframe.RootFaces, BuildingTypeEnum.fullacces);

				this.Framework3D.ApplyEdgeTypeFromEdgeClass(this.Framework3D.Wireframe.RootEdges, this.Framework3D.EdgeTypes, true);
				this.Framework3D.ApplyNodeTypeFromNodeClass(this.Framework3D.Wireframe.RootVerts, framework3D.NodeTypes, true);
				this.Framework3D.ApplyInfillTypeFromInfillClass(this.Framework3D.Wireframe.RootFaces, framework3D.InfillTypes, true);

				M_Error Errors = new M_Error();
				// Values are computed before covering faces are rebuilt. The first covering face,
				// if any, becomes the grid tool's selected face.
				this.Framework3D.MakeValuesAll(Errors);
				this.Framework3D.Wireframe.RebuildCoveringFaces();
				WireframeCoveringFace coveringFace = this.framework3D.Wireframe.CoveringFaces.FirstOrDefault();
				if (coveringFace != null)
					this.GridDimensionTool.SelectedCoveringFace = coveringFace;

				WireframeConstructionGroup operationGroup = this.framework3D.Wireframe.RootConstructions.FirstOrDefault();
				// Unlike the import path there is no fallback here, so the operation group is null
				// when no root construction exists.
				this.GridDimensionTool.OperationGroup = operationGroup;

				this.GridDimensionTool.InvalidateDimensions();
				this.GridDimensionTool.InvalidateViews();


				this.GridDimensionTool.SelectedElement.Clear();
				this.GridDimensionTool.UpdateViews(true);
				// Both orientation branches do the same work, so every global dimension has its
				// lock flipped and passed to setGlobalDimensionLock, with dimensions and views
				// refreshed after each one. A dimension that was locked ends up unlocked.
				for (int i = 0; i < this.GridDimensionTool.GridDimensionGroup.Children.Count; i++)
				{
					if (this.GridDimensionTool.GridDimensionGroup.Children[i] is Kernel.dotnet.SceneGraph.Dimension)
					{
						Kernel.dotnet.SceneGraph.Dimension dim = (Kernel.dotnet.SceneGraph.Dimension)this.GridDimensionTool.GridDimensionGroup.Children[i];
						if (dim.IsGlobal)
						{
							if (dim.IsVertical )
							{
								dim.IsLocked = !dim.IsLocked;
								this.GridDimensionTool.setGlobalDimensionLock(dim.IsVertical, dim.IsLocked, dim.Face as WireframeFace, dim.SashIndex);
								this.GridDimensionTool.InvalidateDimensions();
								this.GridDimensionTool.InvalidateViews();
								this.GridDimensionTool.UpdateViews(true);
							}
							else if (!dim.IsVertical)
							{
								dim.IsLocked = !dim.IsLocked;
								this.GridDimensionTool.setGlobalDimensionLock(dim.IsVertical, dim.IsLocked, dim.Face as WireframeFace, dim.SashIndex);
								this.GridDimensionTool.InvalidateDimensions();
								this.GridDimensionTool.InvalidateViews();
								this.GridDimensionTool.UpdateViews(true);
							}
						}
					}
				}
				
				UpdateCamera();
				// Slope, edge movement and alignment buttons are disabled, and task-pane lists and
				// static results are reset, so none of them shows data from the replaced model.
				bt_Slope.Enabled = false;
				bt_EdgeMovement.Enabled = false;
				bt_EdgeAlignement.Enabled = false;
				TPFormEdge.InvalidateItems();
				TPFormNode.InvalidateItems();
				TPFormInfill.InvalidateItems();
				TPFormStatic3D.UpdateResults(false);

				OnWireframeChanged();
				if (SelectionMode == SolraVio.SelectionMode.Node)
					Scene.DisplayNodes = true;
				mCamera.Focus(Scene, Scene.Root);
				// The face copied with Ctrl+C belonged to the old model, so the clipboard is
				// cleared.
				this.FaceClipBoard = null;
				updateButtons();
				this.galandageBlockPanel.InitDialog();
			}
			// The panel is repainted whether or not the user confirmed.
			panel_3D1.Invalidate();
		}

		private void bt_createGrid_Click(object sender, EventArgs e)
		{
			// Builds a fresh rectangular grid from the CreateInfill dialog, in the same reset,
			// analysis and refresh order as AddNewFullAccessObject.
			CreateInfill cForm = new CreateInfill(this.Scene, this.panel_3D1);
            Phase = UIPhase.Selection;
            if (cForm.ShowDialog() == DialogResult.OK)
			{
                this.DisplayEditObjects();
                this.selectTool.DeselectAll();
                if (SelectionMode == SolraVio.SelectionMode.Node)
                    Scene.DisplayNodes = false;
                // The generator is bound to the wireframe before the wireframe is cleared, and
                // SameEdgeDir is copied from the framework before AddGrid runs.
                WireframeGenerator Generator = new WireframeGenerator(this.framework3D.Wireframe);
                this.framework3D.Wireframe.Clear();
                this.framework3D.Wireframe.ClearCoveringFaces();
                this.framework3D.FrameLockedClear();
				Generator.SameEdgeDir = this.framework3D.SameEdgeDir();
				// Width and height are cast to double, followed by the row and column counts. The
				// last argument is false only for the verandadecroissant building type.
				Generator.AddGrid((double)cForm.DimensionWidth, (double)cForm.DimensionHeight, cForm.Row, cForm.Column, framework3D.BuildingType != BuildingTypeEnum.verandadecroissant);

				#region Model analysis

				EdgeClass.ModelAnalysis(this.Framework3D.Wireframe.RootEdges, this.Framework3D.BuildingType);
				NodeClass.ModelAnalysis(this.Framework3D.Wireframe.RootVerts, this.Framework3D.BuildingType);
				InfillClass.ModelAnalysis(this.Framework3D.Wireframe.RootFaces, this.Framework3D.BuildingType);

				this.Framework3D.ApplyEdgeTypeFromEdgeClass(this.Framework3D.Wireframe.RootEdges, this.Framework3D.EdgeTypes, true);
				this.Framework3D.ApplyNodeTypeFromNodeClass(this.Framework3D.Wireframe.RootVerts, framework3D.NodeTypes, true);
				this.Framework3D.ApplyInfillTypeFromInfillClass(this.Framework3D.Wireframe.RootFaces, framework3D.InfillTypes, true);

				M_Error Errors = new M_Error();
				this.Framework3D.MakeValuesAll(Errors);
				#endregion
				this.Framework3D.Wireframe.RebuildCoveringFaces();
				WireframeCoveringFace coveringFace = this.framework3D.Wireframe.CoveringFaces.FirstOrDefault();
				if (coveringFace != null)
					this.GridDimensionTool.SelectedCoveringFace = coveringFace;

                WireframeConstructionGroup operationGroup = this.framework3D.Wireframe.RootConstructions.FirstOrDefault();
                this.GridDimensionTool.OperationGroup = operationGroup;

				this.GridDimensionTool.InvalidateDimensions();
				this.GridDimensionTool.InvalidateViews();

                this.GridDimensionTool.SelectedElement.Clear();
                this.GridDimensionTool.UpdateViews(true);

                // Lock flipping runs only when the dialog asked for it. With height locked,
                // vertical global dimensions flip; with width locked, horizontal ones flip. For
                // example, width locked alone flips only the horizontal global dimensions.
                if (cForm.IsWidthLocked || cForm.IsHeightLocked)
                {
                    for (int i = 0; i < this.GridDimensionTool.GridDimensionGroup.Children.Count; i++)
                    {
                        if (this.GridDimensionTool.GridDimensionGroup.Children[i] is Kernel.dotnet.SceneGraph.Dimension)
                        {
                            Kernel.dotnet.SceneGraph.Dimension dim = (Kernel.dotnet.SceneGraph.Dimension)this.GridDimensionTool.GridDimensionGroup.Children[i];
                            if (dim.IsGlobal)
                            {
                                if ((dim.IsVertical && cForm.IsHeightLocked) || (!dim.IsVertical && cForm.IsWidthLocked))
                                {
                                    dim.IsLocked = !dim.IsLocked;
                                    this.GridDimensionTool.setGlobalDimensionLock(dim.IsVertical, dim.IsLocked , dim.Face as WireframeFace,  dim.SashIndex);
                                    this.GridDimensionTool.InvalidateDimensions();
                                    this.GridDimensionTool.InvalidateViews();
                                    this.GridDimensionTool.UpdateViews(true);
                                }
                            }
                        }
                    }
                }
                UpdateCamera();
                bt_Slope.Enabled = false;
                bt_EdgeMovement.Enabled = false;
                bt_EdgeAlignement.Enabled = false;
                TPFormEdge.InvalidateItems();
                TPFormNode.InvalidateItems();
                TPFormInfill.InvalidateItems();
                TPFormStatic3D.UpdateResults(false);

                OnWireframeChanged();
				if (SelectionMode == SolraVio.SelectionMode.Node)
					Scene.DisplayNodes = true;
				mCamera.Focus(Scene, Scene.Root);
				this.FaceClipBoard = null;
				updateButtons();
			}
            panel_3D1.Invalidate();
		}

		private void cb_Normal_CheckedChanged(object sender, EventArgs e)
		{
			// NormalVisibility is set on the Infill type itself, so it applies to every infill the
			// panel redraws.
			Kernel.dotnet.SceneGraph.Infill.NormalVisibility = cb_Normal.Checked;
			panel_3D1.Invalidate();
		}

		/// <summary>
		/// Resets phase-specific state after a deletion and keeps the grid tool's selected covering
		/// face usable.
		/// </summary>
		private void OnElementsDeleted(Phase aPhase)
		{

			switch (aPhase)
			{
				case SolraVio.Tools.Phase.Node:
					p_NodeTranslation?.Reset();
					break;
				case SolraVio.Tools.Phase.Static:
					this.ResetStaticResults();
					break;
			}

			// When the selected covering face has lost all its faces, a replacement with the same
			// bottom-left and top-right corners within the large tolerance is looked up. If
			// covering faces exist but none match, the emptied face stays selected; if none exist
			// at all, the selection is cleared.
			if (this.GridDimensionTool.SelectedCoveringFace != null && this.GridDimensionTool.SelectedCoveringFace.Faces.Count == 0)
			{
				if (this.framework3D.Wireframe.CoveringFaces.Count > 0)
				{
					foreach (WireframeCoveringFace face in this.framework3D.Wireframe.CoveringFaces)
					{
						if (face.BottomLeft.ApproximateEquals(this.GridDimensionTool.SelectedCoveringFace.BottomLeft, ref ApproximateComparer.LargeTolerance)
							&& face.TopRight.ApproximateEquals(this.GridDimensionTool.SelectedCoveringFace.TopRight, ref ApproximateComparer.LargeTolerance))
						{
							this.GridDimensionTool.SelectedCoveringFace = face;
							return;
						}
					}
				}
				else
				{
					this.GridDimensionTool.SelectedCoveringFace = null;
				}
			}
		}
	}
}
