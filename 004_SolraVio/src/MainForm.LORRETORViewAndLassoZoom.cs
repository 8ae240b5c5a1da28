/*
 * Handles MainForm's LORRETOR side and front views, lasso zoom in panel_3D1, the type clipboard
 * and the switching between cross-section, cost and 3D viewer tabs. showEdgeInPanelLORRETOR
 * rebuilds sceneLORRETOR and sceneLORRETORFront from cloned execution edges, then places them by
 * their bounding box and refocuses cameraLORRETOR and cameraLORRETORFront. The panel render and
 * resize handlers draw those scenes, and the camera preset methods only change cameraLORRETOR's
 * angles. Lasso zoom runs as a cycle: LassoZoom parks UserTool and arms navTool, EndLassoZoom
 * restores a tool that depends on Phase, and RevertLassoZoom steps back. The variant and edit
 * handlers act on whichever type form (node, edge, infill, addon infill) is visible, checked in
 * that order.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SolraVio.Controls.GraphicPanel;
using SolraVio.Dialogs;
using SolraVio.Forms;
using SolraVio.Tools;
using GlmSharp;
using Framework3D.Actions;
using Framework3D.SyrotecInterface;
using Framework3D.SyrotecPersistance;
using Framework3D.TypeManagement;
using Framework3D.VirtualDatabase;
using Framework3D;
using Kernel.dotnet;
using Kernel.dotnet.HErrorManager;
using Kernel.dotnet.PartList;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.TranslationSystem;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using Framework3D.Updater;
using Kernel.dotnet.Parametrics_Blocks;
using FullAccessWindow = Kernel.dotnet.ParametricBlocks.FullAccessWindow;
using Kernel.dotnet.Framework;
using Framework3D.Tools;
using Kernel.dotnet.Drawing_Group.DrawingGrouping;
using Framework3D.LORRETOR;

namespace SolraVio
{
  public partial class MainForm : UserControl
  {


    /// <summary>
    /// Filters the list in place and keeps only LORRETOR length parts and infills that, after their own
    /// children are filtered the same way, still hold at least one part. Always returns true.
    /// </summary>
    private bool GetAllLengthArticles(Part_List partList)
    {
      // After each RemoveAt the index is stepped back so the element that moved into slot i is
      // checked next. For example, with [node part, LORRETOR length], slot 0 is removed, i goes to
      // -1, the loop raises it to 0 and the length part is then tested.
      for (int i = 0; i < partList.Count; i++)
      {
        if (partList[i].Type != part_type.PART_TYPE_LENGTH &&
            partList[i].Type != part_type.PART_TYPE_INFILL)
        {
          partList.RemoveAt(i);
          i--;
        }
        else if (partList[i].Type == part_type.PART_TYPE_LENGTH &&
                 !(partList[i] as LengthPartPtr).IsForLORRETOR)
        {
          partList.RemoveAt(i);
          i--;
        }
        else if (partList[i].Type == part_type.PART_TYPE_INFILL &&
                 (partList[i] as InfillPartPtr).Children != null)
        {
          GetAllLengthArticles((partList[i] as InfillPartPtr).Children);
          if ((partList[i] as InfillPartPtr).Children.Count == 0)
          {
            partList.RemoveAt(i);
            i--;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Handles only the first visible form, checked in the order node, edge, infill, addon infill.
    /// The chosen branch reads index 0 of the matching selection, so that selection must not be
    /// empty. The undo/redo diffs are cleared even when no form is visible.
    /// </summary>
    private void createVariant_Click(object sender, EventArgs e)
    {
      if (this.TPFormNode.Visible)
      {
        var n_type = this.selectTool.SelectedNodes[0].NodeType;
        this.TPFormNode.CopyType(n_type);
        this.TPFormNode.AppendBuffer();
        this.TPFormNode.EditAndApplyForSelection(true);
      }
      else if (this.TPFormEdge.Visible)
      {
        var n_type = this.selectTool.SelectedEdges[0].EdgeType;
        this.TPFormEdge.CopyType(n_type);
        this.TPFormEdge.AppendBuffer();
        this.TPFormEdge.EditAndApplyForSelection(true);
      }
      else if (this.TPFormInfill.Visible)
      {
        var n_type = this.selectTool.SelectedFaces[0].InfillType;
        this.TPFormInfill.CopyType(n_type);
        this.TPFormInfill.AppendBuffer();
        this.TPFormInfill.EditAndApplyForSelection(true);
      }
      else if (this.TPFormAddonInfill.Visible)
      {
        var n_type = this.selectTool.SelectedFaces[0].InfillType;
        this.TPFormAddonInfill.CopyType(n_type);
        this.TPFormAddonInfill.AppendBuffer();
        this.TPFormAddonInfill.EditAndApplyForSelection(true);
      }
      this.Framework3D.Wireframe.UndoRedo.ClearAllDiffs();
      UpdateUndoRedoButtons();
    }

    /// <summary>
    /// Edit and create-variant always share one enabled state. It is true when a visible form's
    /// current selection is editable. The addon infill form reuses the infill check because both
    /// read SelectedFaces.
    /// </summary>
    private void updateCreateVariant()
    {
      var createVari = this.createVariant;
      var editIt = this.editItem;
      var createVarienabled = (this.TPFormNode.Visible && selectTool.CanEditSelectedNodesType()) ||
                             (this.TPFormEdge.Visible && selectTool.CanEditSelectedEdgesType()) ||
                             (this.TPFormInfill.Visible && selectTool.CanEditSelectedInfillsType()) ||
                             (this.TPFormAddonInfill.Visible && selectTool.CanEditSelectedInfillsType());
      var editIten = createVarienabled;
      editIt.Enabled = editIten;
      createVari.Enabled = createVarienabled;

    }

    /// <summary>
    /// Each branch returns early, so at most one form enters SelectAllAndEdit. As in
    /// createVariant_Click, index 0 of the selection must exist.
    /// </summary>
    private void editItem_Click(object sender, EventArgs e)
    {
      if (this.TPFormNode.Visible)
      {
        var typeRef = this.selectTool.SelectedNodes[0].NodeType;
        this.TPFormNode.SelectAllAndEdit(typeRef);

        return;
      }

      if (this.TPFormEdge.Visible)
      {
        var typeRef = this.selectTool.SelectedEdges[0].EdgeType;
        this.TPFormEdge.SelectAllAndEdit(typeRef);

        return;
      }

      if (this.TPFormInfill.Visible)
      {
        var typeRef = this.selectTool.SelectedFaces[0].InfillType;
        this.TPFormInfill.SelectAllAndEdit(typeRef);

        return;
      }

      if (this.TPFormAddonInfill.Visible)
      {
        var typeRef = this.selectTool.SelectedFaces[0].InfillType;
        this.TPFormAddonInfill.SelectAllAndEdit(typeRef);
      }
    } // Edit Variant for Popup Menu

    // For Lasso Zoom in Panel_3D1
    private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
    {
      LassoZoom();
    }

    // For Lasso Zoom in Panel_3D1
    public void LassoZoom()
    {
      // Clearing UserTool before arming navTool takes the active tool out of play while the lasso
      // is drawn. EndLassoZoom restores a tool afterwards.
      UserTool = null;

      this.navTool.LassoZoomInUse = true;
      // Zoom-out is enabled at once, before any lasso is finished. RevertLassoZoom and
      // EndLassoZoom later set it from navTool.CanLassoZoomOut.
      this.zoomWithLassoOutToolStripMenuItem.Enabled = true;
    }
    
    // For Lasso Zoom in Panel_3D1
    private void zoomWithLassoOutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      RevertLassoZoom();
    }

    // For Lasso Zoom in Panel_3D1
    public void RevertLassoZoom()
    {
      // The panel is redrawn only when navTool reports that it reverted a zoom step. The menu item
      // is re-synced in either case.
      if(this.navTool.RevertLassoZoom())
      {
        panel_3D1.Invalidate();
      }
      this.zoomWithLassoOutToolStripMenuItem.Enabled = this.navTool.CanLassoZoomOut;
    }
    
    // For Lasso Zoom in Panel_3D1    
    public void EndLassoZoom(object tool)
    {
      // The hard cast throws InvalidCastException when tool is not a NavigateTool. Nothing happens
      // unless a lasso zoom is in use.
      NavigateTool navTool = (NavigateTool)tool;

      if (navTool.LassoZoomInUse)
      {
        navTool.EndLassoZoom();

        this.zoomWithLassoOutToolStripMenuItem.Enabled = navTool.CanLassoZoomOut;

        //revert to selectTool if in waiting phase, or to executiontool if in execution phase
        if (Phase == UIPhase.Executed)
        {
          UserTool = selectExecutionTool;
        }
        else
        {
          UserTool = selectTool;
        }

        panel_3D1.Invalidate();
      }
    }

    private void IntegratorButton_Click(object sender, EventArgs e)
    {
      if (isForLorretor)
      {
        TPFormLORRETORTreatmentList.UpdateTreeViewSimplified();
      }
    }

    public void showEdgeInPanelLORRETOR(uint edgeID, bool EEDTPMirrored, bool standardMirrored, float angleZ, LengthPartPtr lengthPart)
    {
      // Calling again with the same edge ID leaves the scenes as they are. displayedLORRETOREdgeID is
      // set before anything is built.
      if (edgeID == displayedLORRETOREdgeID) { return; } //not necessary to redo display again

      // The mirror case below flips standardMirrored and negates angleZ. For example,
      // EEDTPMirrored=true, standardMirrored=false and angleZ=0.3 continue as
      // standardMirrored=true and angleZ=-0.3.
      displayedLORRETOREdgeID = edgeID;
      if (EEDTPMirrored) //To keep clamps consistent, instead mirror the whole image when EEDT TP is mirrored
      {
        standardMirrored = !standardMirrored;
        angleZ = -angleZ;
      }
      // Both scenes are emptied and their root transforms reset, so nothing from the previously
      // shown edge stays in view.
      sceneLORRETOR.Root.Children.Clear();
      sceneLORRETOR.Root.Transform = mat4.Identity;
      sceneLORRETORFront.Root.Children.Clear();
      sceneLORRETORFront.Root.Transform = mat4.Identity;

      // The screen-locked node holds three prism axes coloured red, green and blue. The first is
      // turned a quarter turn about X, the third a quarter turn about Y, and the second keeps the
      // prism's own orientation.
      ScreenLockedNode line = new ScreenLockedNode();
      sceneLORRETOR.Root.Children.Add(line);
      Mesh xAxis = PrismGenerator.Prism(new List<vec2> { new vec2(-0.5f, 0.5f), new vec2(0.5f, -0.5f), new vec2(0.5f, 0.5f), new vec2(-0.5f, 0.5f) }, 10);
      xAxis.SetMaterial(new Material(new vec3(0.9f, 0, 0)));
      xAxis.Transform = mat4.RotateX((float)Math.PI / 2);
      line.Children.Add(xAxis);
      Mesh yAxis = PrismGenerator.Prism(new List<vec2> { new vec2(-0.5f, 0.5f), new vec2(0.5f, -0.5f), new vec2(0.5f, 0.5f), new vec2(-0.5f, 0.5f) }, 10);
      yAxis.SetMaterial(new Material(new vec3(0f, 0.9f, 0f)));
      line.Children.Add(yAxis);
      Mesh zAxis = PrismGenerator.Prism(new List<vec2> { new vec2(-0.5f, 0.5f), new vec2(0.5f, -0.5f), new vec2(0.5f, 0.5f), new vec2(-0.5f, 0.5f) }, 10);
      zAxis.SetMaterial(new Material(new vec3(0, 0, 0.9f)));
      zAxis.Transform = mat4.RotateY((float)Math.PI / 2);
      line.Children.Add(zAxis);

      GraphElement edgeRoot = new GraphElement();
      sceneLORRETOR.Root.Children.Add(edgeRoot);
      sceneLORRETOR.Invalidate(edgeRoot);
      GraphElement edgeRootFront = new GraphElement();
      sceneLORRETORFront.Root.Children.Add(edgeRootFront);
      sceneLORRETORFront.Invalidate(edgeRootFront);
      // The bounds start inverted at ±1e6 and are widened by each edge's bounding box. If the map
      // has no entry for edgeID they stay inverted, so scale becomes (-2e6,-2e6,-2e6) and the
      // later offset is (-1e6,1e6,-1e6).
      vec3 min = new vec3(1e+06f, 1e+06f, 1e+06f);
      vec3 max = new vec3(-1e+06f, -1e+06f, -1e+06f);

      // Not mirrored: the Z angle is π-angleZ, for example angleZ=0.5 gives RotateZ(2.64).
      // Mirrored: a half turn about Y followed by RotateZ(-angleZ).
      mat4 lineRotation = standardMirrored ? mat4.RotateY((float)Math.PI) : mat4.Identity; // rotate around y-axis (in sceneLORRETOR) or z-axis (in sceneLORRETORFront) to adjust views for line being mirrored horizontally. Needed for row of views
      lineRotation *= mat4.RotateZ(standardMirrored ? -angleZ : -angleZ + (float)Math.PI);

      edgeRoot.Transform = mat4.RotateY((float)Math.PI / 2) * mat4.RotateZ((float)Math.PI / 2) * lineRotation;
      edgeRootFront.Transform = mat4.RotateX((float)Math.PI / 2) * mat4.RotateY((float)Math.PI) * lineRotation;

      if (selectExecutionTool.executionEdgesMap.TryGetValue(edgeID, out var list))
      {
        bool first = false;
        // Flattens the Value collections of every entry stored for this edge into one array of
        // execution edges. Each of them is shown in the side view.
        var _executionEdges = list.SelectMany(x => x.Value).ToArray();

        for (int i = 0; i < _executionEdges.Count(); i++)
        {
          var executionEdge = _executionEdges[i];
          var tmpEdge = executionEdge.Clone();
          // The box is measured with edgeRoot's rotation-only transform as it stands here. The
          // bounds are therefore in the rotated frame, and the translation added after the loop
          // uses them there.
          var modelmat = edgeRoot.Transform;

          tmpEdge.ComputeTransformedBoundingBoxSlow(ref min, ref max, ref modelmat);

          // Only three tags are handled here: Default becomes pickable and visible, Madant is
          // shown and LineNumbers is hidden. Every other tag keeps the visibility it was cloned
          // with.
          foreach (GraphElement item in tmpEdge.DeepEnumerator)
          {
            if (item.Tag == SelectionTag.Default)
            {
              item.Pickable = true;
              item.Visible = true;
            }
            else if (item.Tag == SelectionTag.Madant)
            {
              //show madants
              item.Visible = true;
            }
            else if (item.Tag == SelectionTag.LineNumbers)
            {
              //hide linenumbers
              item.Visible = false;
            }
          }

          tmpEdge.DrawWireframe(true);
          // The clone's own transform is reset after its box is measured, so its placement comes
          // only from edgeRoot.
          tmpEdge.Transform = mat4.Identity;
          tmpEdge.SetMaterial(new Material(new vec3(0.4f, 0.4f, 0.4f)));
          // Clones that have children go to the front of edgeRoot's child list, and childless
          // clones go to the end.
          if (tmpEdge.Children.Count > 0)
            edgeRoot.Children.Insert(0, tmpEdge);
          else
            edgeRoot.Children.Add(tmpEdge);

          sceneLORRETOR.Invalidate(tmpEdge);

          // A childless clone gets no front cross-section unless it is the last edge and none has
          // been built yet. For example, with three childless edges only the third gets one.
          // Clones that have children always get one.
          if (tmpEdge.Children.Count == 0 && ((i == _executionEdges.Count() - 1) == false || first == true))
          {
            continue;
          }

          first = true;
          // The front view uses a second clone with its cross-section set to
          // lengthPart.ContourFromDrawing. lengthPart must therefore be non-null once this point
          // is reached.
          var tmpCrossSectionEdge = executionEdge.Clone();
          tmpCrossSectionEdge.SetCrossSection(lengthPart.ContourFromDrawing);

          // The tag rules here differ from the side view: MarkingLine is shown and Madant is
          // hidden, while LineNumbers is hidden in both views.
          foreach (GraphElement item in tmpCrossSectionEdge.DeepEnumerator)
          {
            if (item.Tag == SelectionTag.Default)
            {
              item.Pickable = true;
              item.Visible = true;
            }
            else if (item.Tag == SelectionTag.LineNumbers)
            {
              item.Visible = false;
            }
            else if (item.Tag == SelectionTag.MarkingLine)
            {
              item.Visible = true;
            }
            else if (item.Tag == SelectionTag.Madant)
            {
              item.Visible = false;
            }
          }

          tmpCrossSectionEdge.DrawWireframe(true);
          tmpCrossSectionEdge.Transform = mat4.Identity;
          tmpCrossSectionEdge.SetMaterial(new Material(new vec3(0.4f, 0.4f, 0.4f)));
          if (tmpCrossSectionEdge.Children.Count > 0)
            edgeRootFront.Children.Insert(0, tmpCrossSectionEdge);
          else
            edgeRootFront.Children.Add(tmpCrossSectionEdge);

          sceneLORRETORFront.Invalidate(tmpCrossSectionEdge);
        }
      }

      //move geometry as compact as possible to not make zoom bigger than necessary
      vec3 scale = max - min;
      // The translation is (-min.x, -max.y, -min.z). For example, min=(2,3,0) and max=(6,8,1) give
      // (-2,-8,0), so the box ends up spanning x 0..4, y -5..0, z 0..1. It is multiplied in on the
      // left, so it acts after the rotations in the frame where the box was measured.
      vec3 minus_centroid_of_plane = -min - scale * new vec3(0, 1, 0);
      edgeRoot.Transform = mat4.Translate(minus_centroid_of_plane) * edgeRoot.Transform;
      // The front root takes the side root's final placement turned a further quarter turn about
      // Z. This replaces the transform assigned to it before the loop.
      edgeRootFront.Transform = mat4.RotateZ((float)Math.PI / 2) * edgeRoot.Transform;

      if (TPFormLORRETORTreatmentList.IsClient) 
      {
        //As displayed 'edges' are now a separate set with new transformation,
        //this method is invoked explicitly to format the work steps of client LORRETOR
        DisplayModeChangedLORRETOR(true);
      }

      // The side camera is reset to angles (0,0) and focused on the whole root, axes included. The
      // front camera is focused and then zoomed by 1.1.
      cameraLORRETOR.SetAngles(0, 0);
      cameraLORRETOR.Focus(sceneLORRETOR, sceneLORRETOR.Root);
      panel_3D_LORRETOR.Invalidate();
      cameraLORRETORFront.Focus(sceneLORRETORFront, sceneLORRETORFront.Root);
      cameraLORRETORFront.Zoom(1.1f);
      panel_3D_LORRETORFront.Invalidate();
    }

    /// <summary>
    /// A context that is not loaded, or is neither GL nor DirectX, draws nothing. On DirectX the
    /// device pointer is passed to the scene before prerendering.
    /// </summary>
    private void panel_3D_LORRETOR_Render(object sender, RenderEventArgs e)
    {
      if (!e.Context.IsLoaded)
        return;

      if (e.Context is GlContext glCtx)
      {
        this.sceneLORRETOR.PrerenderGL();
        this.sceneLORRETOR.RenderGL();

        return;
      }

      if (e.Context is DxContext dxCtx)
      {
        this.sceneLORRETOR.SetDevicePtr(dxCtx.Device);
        this.sceneLORRETOR.PrerenderDX();
        this.sceneLORRETOR.RenderDX(dxCtx.DeviceContext);

        return;
      }
    } //needed for LORRETOR drawing

    private void panel_3D_LORRETOR_Resize(object sender, EventArgs e)
    {
      // Resize events are ignored until cameraLORRETOR has been assigned.
      if (cameraLORRETOR == null) return;
      this.cameraLORRETOR.UpdateProjection(this.panel_3D_LORRETOR.Width, this.panel_3D_LORRETOR.Height);
    } //needed for LORRETOR drawing

    /// <summary>
    /// Same dispatch as panel_3D_LORRETOR_Render, applied to sceneLORRETORFront.
    /// </summary>
    private void panel_3D_LORRETORFront_Render(object sender, RenderEventArgs e)
    {
      if (!e.Context.IsLoaded)
        return;

      if (e.Context is GlContext glCtx)
      {
        this.sceneLORRETORFront.PrerenderGL();
        this.sceneLORRETORFront.RenderGL();

        return;
      }

      if (e.Context is DxContext dxCtx)
      {
        this.sceneLORRETORFront.SetDevicePtr(dxCtx.Device);
        this.sceneLORRETORFront.PrerenderDX();
        this.sceneLORRETORFront.RenderDX(dxCtx.DeviceContext);

        return;
      }
    } //needed for LORRETOR drawing

    private void panel_3D_LORRETORFront_Resize(object sender, EventArgs e)
    {
      // Resize events are ignored until cameraLORRETORFront has been assigned.
      if (cameraLORRETORFront == null) return;
      this.cameraLORRETORFront.UpdateProjection(this.panel_3D_LORRETORFront.Width, this.panel_3D_LORRETORFront.Height);
    } //needed for LORRETOR drawing

    private void LORRETORCameraFront()
    {
      // If cameraLORRETOR is null, the ?. skips the whole call, including reading AngleZ in its
      // arguments, so that read cannot fail.
      cameraLORRETOR?.SetAngles(0, cameraLORRETOR.AngleZ);
      this.panel_3D_LORRETOR.Invalidate();
    }

    private void LORRETORCameraBack()
    {
      // The preset methods change only the first angle: 0 for front, π for back, -π/2 for up and
      // π/2 for down. The current AngleZ is passed back unchanged.
      cameraLORRETOR?.SetAngles((float)Math.PI, cameraLORRETOR.AngleZ);
      this.panel_3D_LORRETOR.Invalidate();
    }

    private void LORRETORCameraUp()
    {
      cameraLORRETOR?.SetAngles(-(float)Math.PI / 2, cameraLORRETOR.AngleZ);
      this.panel_3D_LORRETOR.Invalidate();
    }

    private void LORRETORCameraDown()
    {
      cameraLORRETOR?.SetAngles((float)Math.PI / 2, cameraLORRETOR.AngleZ);
      this.panel_3D_LORRETOR.Invalidate();
    }

    private void btnAdditionalDimensions_Click(object sender, EventArgs e)
    {
      InterfClass.syrotecInterface.DisplayAdditionalDimensions(Framework3D);
    }

    private void bt_expandTypeClipboard_Click(object sender, EventArgs e)
    {
      this.p_collapsedTypeClipboard.Visible = false;
      this.p_expandedTypeClipboard.Visible = true;
    }

    private void bt_collapseTypeClipboard_Click(object sender, EventArgs e)
    {
      this.p_collapsedTypeClipboard.Visible = true;
      this.p_expandedTypeClipboard.Visible = false;
    }

    /// <summary>
    /// The list box items are wrapped in a temporary native list for the form. Items that are not
    /// of the expected reference type are added as null by the as cast. ClearWithoutDelete empties
    /// the list without deleting its entries, which are still held by the list box, before the list
    /// itself is released. Clipboard types other than the three listed do nothing.
    /// </summary>
    private void InsertAllTypes(ListBox.ObjectCollection typeListBox, ClipboardType type)
    {
      switch (type)
      {
        case ClipboardType.EdgeType:
          var edgeTypes = EdgeTypeReferenceList.Create();
          foreach (var item in typeListBox)
            edgeTypes.Add(item as EdgeTypeReferencePtr);
          this.TPFormEdge.lb_edges_AddMultipleItems(edgeTypes);
          edgeTypes.ClearWithoutDelete();
          edgeTypes.Release();
          break;

        case ClipboardType.NodeType:
          var nodeTypes = NodeTypeReferenceList.Create();
          foreach (var item in  typeListBox) 
            nodeTypes.Add(item as NodeTypeReferencePtr);
          this.TPFormNode.lb_nodes_AddMultipleItems(nodeTypes);
          nodeTypes.ClearWithoutDelete();
          nodeTypes.Release();
          break;

        case ClipboardType.InfillType:
          var infillTypes = InfillTypeReferenceList.Create();
          foreach (var item in typeListBox) 
            infillTypes.Add(item as InfillTypeReferencePtr);
          this.TPFormInfill.lb_Infills_AddMultipleItems(infillTypes);
          infillTypes.ClearWithoutDelete();
          infillTypes.Release();
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Same as InsertAllTypes, but only the list box's selected items are passed on.
    /// </summary>
    private void InsertSelectedTypes(ListBox.SelectedObjectCollection typeListBox, ClipboardType type)
    {
      switch (type)
      {
        case ClipboardType.EdgeType:
          var edgeTypes = EdgeTypeReferenceList.Create();
          foreach (var item in typeListBox)
            edgeTypes.Add(item as EdgeTypeReferencePtr);
          this.TPFormEdge.lb_edges_AddMultipleItems(edgeTypes);
          edgeTypes.ClearWithoutDelete();
          edgeTypes.Release();
          break;

        case ClipboardType.NodeType:
          var nodeTypes = NodeTypeReferenceList.Create();
          foreach (var item in typeListBox)
            nodeTypes.Add(item as NodeTypeReferencePtr);
          this.TPFormNode.lb_nodes_AddMultipleItems(nodeTypes);
          nodeTypes.ClearWithoutDelete();
          nodeTypes.Release();
          break;

        case ClipboardType.InfillType:
          var infillTypes = InfillTypeReferenceList.Create();
          foreach (var item in typeListBox)
            infillTypes.Add(item as InfillTypeReferencePtr);
          this.TPFormInfill.lb_Infills_AddMultipleItems(infillTypes);
          infillTypes.ClearWithoutDelete();
          infillTypes.Release();
          break;

        default:
          break;
      }
    }

    public void AddFullAccessWindowd(String selected, bool LeftOpening)
    {
      // The class is created by name. If it is not a FullAccessWindow, the as cast gives null and
      // setting Direction throws. selectTool must also be a FullAccessWindowEditTool.
      var parametricObject = ParametricFactory.Instance.CreateClassInstance(selected) as FullAccessWindow;
      parametricObject.Direction = LeftOpening;
      (this.selectTool as FullAccessWindowEditTool).PObjectToAdd = parametricObject;
    }

    private void pictureBoxLORRETORFrontView_MouseClick(object sender, MouseEventArgs e)
    {
      // A right click gives the back view; any other button gives the front view.
      if (e.Button == MouseButtons.Right)
        LORRETORCameraBack();
      else
        LORRETORCameraFront();
    }

    private void pictureBoxLORRETORTopView_MouseClick(object sender, MouseEventArgs e)
    {
      // A right click looks from below; any other button looks from above.
      if (e.Button == MouseButtons.Right)
        LORRETORCameraDown();
      else
        LORRETORCameraUp();
    }

    private void checkBoxLORRETORVisible_CheckedChanged(object sender, EventArgs e)
    {
      if(Phase == UIPhase.Executed && isForLorretor)
      {
        // The flag is toggled only when the phase is Executed and the view is for LORRETOR. An empty ID
        // list hides all LORRETOR treatments.
        showingLORRETOR = !showingLORRETOR;
        updateLORRETORVisibility(showingLORRETOR ? TPFormLORRETORTreatmentList.GetBewerkingsIDs() : new List<uint>(), true);
      }
    }

    private void pictureBoxLORRETORBackView_MouseClick(object sender, MouseEventArgs e)
    {
      LORRETORCameraBack();
    }

    private void pictureBoxLORRETORBottomView_MouseClick(object sender, MouseEventArgs e)
    {
      LORRETORCameraDown();
    }

    private void pictureBoxLORRETORAxisLock_MouseClick(object sender, MouseEventArgs e)
    {
      // Switching back to locked resets the camera's AngleZ to 0. The grey icon marks the unlocked
      // state.
      LORRETORCamTool.unlockedXRotation = !LORRETORCamTool.unlockedXRotation;

      //if camera changed back to locked, revert camera rotation
      if (!LORRETORCamTool.unlockedXRotation)
        cameraLORRETOR.AngleZ = 0;

      //switch picture
      pictureBoxLORRETORAxisLock.Image = LORRETORCamTool.unlockedXRotation ? Properties.Resources.LockRotation_20_grey : Properties.Resources.LockRotation_20;

      panel_3D_LORRETOR.Invalidate();
    }

    private void tc_debug_SelectedIndexChanged(object sender, EventArgs e)
    {
      ShowHideCrossSectionVerticalPanelOrCsButtons();
    }

    private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Tab 0 maps to tc_debug index 0 and tab 1 maps to index 2. This mirrors
      // ShowHideCrossSectionVerticalPanelOrCsButtons, which selects tab 0 for index 0 and tab 1
      // for index 2, so the two controls settle on a matching pair.
      if (tabControl1.SelectedIndex == 0)
        tc_debug.SelectedIndex = 0;
      else if (tabControl1.SelectedIndex == 1)
        tc_debug.SelectedIndex = 2;
    }

    private void TryExitCrossSection()
    {
      // The indicators are hidden only when crosssectionTool exists. Shrink is disabled unless the
      // cross-section tab is active, and the drawings are released in every case.
      if (crosssectionTool != null)
        crosssectionTool.ShowHideCrossSectionIndicators(false);
      if (tc_debug.SelectedIndex != 0)
      {
        btnCrossSectionShrink.Enabled = false;
      }
      ReleaseCrossSectionDrawings();
    }

    private void ShowHideCrossSectionVerticalPanelOrCsButtons()
    {
      // The LORRETOR tab is removed or put back at index 1 each time this runs, so the index 1 that
      // tabControl_SelectedIndexChanged relies on points to this tab whenever it is shown.
      if (!showPMCtab)
      {
        if(tabControl1.TabPages.Contains(tab_LORRETOR))
        {
          tabControl1.TabPages.Remove(tab_LORRETOR);
        }
      }
      else if(!tabControl1.TabPages.Contains(tab_LORRETOR))
      {
        tabControl1.TabPages.Insert(1, tab_LORRETOR);
      }

      // Cross-section tab: the manual tool is stopped if active, the side panel is shown, the
      // centering flags are reset and the sections are rebuilt. The checkbox matching the tool's
      // DimensionType is then checked.
      if (tc_debug.SelectedIndex==0) //doorsnede
      {
        if (UserTool == crosssectionManualTool)
          evCrossSectionStop(null, null);  
        splitContainer6.Panel2Collapsed = false;
        DrawingIsCenteredHorizontal = false;
        DrawingIsCenteredVertical = false;
        btnCrossSectionShrink.Enabled = true;

        PrepareAndDisplayCrossSectionOnPanels();
        ShowCrossSectionIndicators(true);

        if(crosssectionTool.DimensionType == CrossSectionDimensionsTypeEnum.Csd_None)
        {
          checkboxNone.Checked = true;
        }
        else if (crosssectionTool.DimensionType == CrossSectionDimensionsTypeEnum.Csd_Simple)
        {
          checkboxSimple.Checked = true;
        }
        else if (crosssectionTool.DimensionType == CrossSectionDimensionsTypeEnum.Csd_Detailed)
        {
          checkboxDetailed.Checked = true;
        }

        tabControl1.SelectedIndex = 0;
      }
      else if (tc_debug.SelectedIndex == 1) //kostprijsberekening
      {
        // Cost tab: the side panel is collapsed and cross-section mode is left.
        splitContainer6.Panel2Collapsed = true;
        TryExitCrossSection();
        if (UserTool == crosssectionManualTool)
          evCrossSectionStop(null, null);
      }
      else if (tc_debug.SelectedIndex == 2) //3d viewer
      {
        // 3D viewer tab: tab 1 is selected, which is the LORRETOR tab whenever showPMCtab keeps it
        // present.
        splitContainer6.Panel2Collapsed = false;
        tabControl1.SelectedIndex = 1;
        TryExitCrossSection();
        if (UserTool == crosssectionManualTool)
          evCrossSectionStop(null, null);
      }
      // Invalidate(true) also redraws the panel's child controls.
      this.panel_3D1.Invalidate(true);
    }

    private void PrepareAndDisplayCrossSectionOnPanels()
    {
      crosssectionTool.CreateCrossSections();
    }
    private void ShowCrossSectionIndicators(bool show)
    {
      crosssectionTool.ShowHideCrossSectionIndicators(show);
    }


    private void evNoneDiemnsionClick(object sender, EventArgs e)
    {
      // Checking None while another type is active switches to None, rebuilds the sections and
      // unchecks the other two boxes.
      if(checkboxNone.Checked && crosssectionTool.DimensionType != CrossSectionDimensionsTypeEnum.Csd_None)
      {
        crosssectionTool.DimensionType = CrossSectionDimensionsTypeEnum.Csd_None;
        crosssectionTool.CreateCrossSections();
        checkboxSimple.Checked = false;
        checkboxDetailed.Checked = false;        
      }
      // Unchecking None while the type is None checks it again, so None can only be left by
      // choosing another dimension type.
      if (!checkboxNone.Checked && crosssectionTool.DimensionType == CrossSectionDimensionsTypeEnum.Csd_None)
        checkboxNone.Checked = true;
    }

  }
}
