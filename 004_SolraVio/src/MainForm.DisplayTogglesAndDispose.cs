/*
 * Event handlers and helpers for the main form's display toggles and commands. The dimension
 * checkboxes switch the cross-section tool between its simple and detailed modes, rebuild the
 * cross sections and clear the other boxes. The add-on infill command splits the selected surface
 * faces into edge-connected groups, builds one infill per group inside an operation group, then
 * selects the new infills. Other handlers toggle the reaction and wireframe overlays, refit the
 * camera, enable the execute buttons from the license, and release designer components on dispose.
 */
namespace SolraVio {
  using Framework3D.Abstraction;
  using Framework3D.VirtualDatabase;
  using Framework3D.VirtualDatabase.SavingStates.ExecutionModule;
  using Kernel.dotnet.Error;
  using Kernel.dotnet.Executor;
  using Kernel.dotnet.HModellerIce.Ice;
  using Kernel.dotnet.LicenseManager;
  using Kernel.dotnet.SceneGraph;
  using Kernel.dotnet.SceneGraph.Primitives;
  using Kernel.dotnet.Translation;
  using Kernel.dotnet.Treatment;
  using Kernel.dotnet.Utils;
  using Kernel.dotnet.Wireframe;
  using Parametrization;
  using Presentation.Winforms.GraphicPanel;
  using Presentation.Winforms.Translation;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using SolraVio.Tools;
  using System.Linq;
  using Kernel.dotnet.Rebar;
  using Presentation.WPF.ReinforcementUtils;
  using Presentation.Winforms.Framework;
  using WindLoadEditor;
  using Framework3D.VirtualDatabase.Facades;
  using Kernel.dotnet.SceneGraph.Primitives.Highlights;
  using Ice.Client;
  using Ice.Model;
  using Plans;
  using FwkWindLoad;
  using Kernel.dotnet.cli.ReportGenerator;
  using HComp;
  using Framework3D;
  using SolraVio.Tools.Modeler;
  using Framework3D.VirtualDatabase.Events;
  using System.Diagnostics.Tracing;
  using SolraVio.Tools.Modeler.TubeDeformer;
  using SolraVio.Tools.IDO;
  using System.Text.Json;
  using Framework3D.VirtualDatabase.Tools;
  using WindLoadEditor.Editor;
  using Fwk3DEditor;
  using Fwk3DEditor.Framework.Tools;

  public partial class MainForm : UserControl {

    #region Private Methods

    private void evSimpleDiemnsionClick(object sender, EventArgs e) {
      // Only a newly checked box whose mode is not already active changes the tool;
      // CreateCrossSections must follow the DimensionType change so the drawn sections use the new
      // mode.
      if (this.checkboxSimple.Checked && this.crosssectionTool.DimensionType != CrossSectionDimensionsTypeEnum.simple) {
        this.crosssectionTool.DimensionType = CrossSectionDimensionsTypeEnum.simple;
        this.crosssectionTool.CreateCrossSections();
        this.checkboxNone.Checked = false;
        this.checkboxDetailed.Checked = false;
      }
      // Clicking the box of the mode already in use unchecks it, so it is checked again and the
      // active mode stays shown.
      if (!this.checkboxSimple.Checked && this.crosssectionTool.DimensionType == CrossSectionDimensionsTypeEnum.simple) {
        this.checkboxSimple.Checked = true;
      }
    }

    private void evDetailedDiemnsionClick(object sender, EventArgs e) {
      // Same pattern as the simple toggle: switch to detailed, rebuild the sections, and clear the
      // other two boxes.
      if (this.checkboxDetailed.Checked && this.crosssectionTool.DimensionType != CrossSectionDimensionsTypeEnum.detailed) {
        this.crosssectionTool.DimensionType = CrossSectionDimensionsTypeEnum.detailed;
        this.crosssectionTool.CreateCrossSections();
        this.checkboxNone.Checked = false;
        this.checkboxSimple.Checked = false;
      }
      if (!this.checkboxDetailed.Checked && this.crosssectionTool.DimensionType == CrossSectionDimensionsTypeEnum.detailed) {
        this.checkboxDetailed.Checked = true;
      }
    }

    private void bt_createAddonInfill_Click(object sender, EventArgs e) {
      // Add-on infills are only created at the surface depth level; with no selected faces nothing
      // is done.
      if (!CurrentDepthLevelIsSurface) {
        return;
      }

      var faces = this.selectTool.SelectedFaces;
      if (faces.Count == 0)
        return;

      List<WireframeAddonInfill> addonInfills = new List<WireframeAddonInfill>();

      // The group of the first selected face is pushed before any infill is added and popped after
      // the loop, so every addition falls inside that one operation group.
      this.Framework3D.Wireframe.PushOperationGroup(faces.First().Group);
      var facesGrouped = accumulateGroupedFaces(faces);

      foreach (var faceList in facesGrouped) {
        // Each edge-connected group yields one infill, oriented by the camera's current look
        // direction.
        addonInfills.Add(this.Framework3D.Wireframe.AddAddonInfill(faceList, Scene.Camera.LookDirection));
      }

      this.Framework3D.Wireframe.PopOperationGroup();

      // Only when infills were created does the form refresh the wireframe and switch to add-on
      // infill selection with the new infills selected.
      if (addonInfills.Count() > 0) {
        this.Framework3D.CheckIsUsed();
        this.OnWireframeChanged();
        this.Phase = UIPhase.Selection;
        this.SelectionMode = SelectionMode.AddonInfill;
        this.selectTool.Select(addonInfills.Select(ai => ai.SceneElement));
      }

    }

    private void cb_Reactions_CheckedChanged(object sender, EventArgs e) {

      // The Tag may carry an Action<bool> callback that receives the new checked state; any other
      // Tag value gives null and no call.
      var onclickAction = cb_Reactions.Tag as Action<bool>;

      if (onclickAction != null) {
        onclickAction(cb_Reactions.Checked);
      }

      this.panel_3D1.Invalidate();

      if (cb_Reactions.Checked) {
        cb_Reactions.Image = Properties.Resources.reactions_16;
      } else {
        cb_Reactions.Image = Properties.Resources.infillNoInfo_16;
      }
    }

    private void cb_Wireframe_CheckedChanged(object sender, EventArgs e) {
      // The flag flips on every change rather than reading Checked, so it stays in step only while
      // each change fires this handler once.
      showWireframe = !showWireframe;

      // Execution edges and infills are shown only while the wireframe is hidden, the opposite of
      // the tagged wireframe elements set below.
      foreach (var constructionStageKV in this.selectExecutionTool.executionEdgesMap) {
        foreach (var profileKV in constructionStageKV.Value) {
          foreach (var edge in profileKV.Value) {
            edge.Visible = !showWireframe;
          }
        }
      }

      foreach (var constructionStageKV in this.selectExecutionTool.executionInfillsMap) {
        foreach (var profileKV in constructionStageKV.Value) {
          foreach (var edge in profileKV.Value) {
            edge.Visible = !showWireframe;
          }
        }
      }

      this.Scene.RootExecution.SetTagVisibility(SelectionTag.Edge | SelectionTag.Infill | SelectionTag.Rib, showWireframe);
      this.panel_3D1.Invalidate();
    }

    private void zoomAllToolStripMenuItem_Click(object sender, EventArgs e) {
      // Fits the camera to the whole scene root, then redraws the panel.
      Scene.Camera.Focus(Scene, Scene.Root);
      panel_3D1.Invalidate();
    }

    /// <summary>
    /// The selected faces in groups of faces that join by a shared edge; each group gets one
    /// add-on infill.
    /// </summary>
    private List<List<WireframeFace>> accumulateGroupedFaces(List<WireframeFace> faces) {
      var groups = new List<List<WireframeFace>>();
      // Faces are removed from a copy, so the caller's list is left unchanged; an empty input
      // gives an empty result.
      var left = new List<WireframeFace>(faces);
      while (left.Count > 0) {
        var group = new List<WireframeFace> { left[0] };
        left.RemoveAt(0);
        // The group grows inside this loop, so new members are also checked for neighbours.
        // Example: A shares an edge with B and B with C; starting from [A], i=0 adds B and i=1
        // adds C, giving one group [A,B,C].
        for (int i = 0; i < group.Count; i++) {
          var joined = left.Where(f => f.Edges.Intersect(group[i].Edges).Any()).ToList();
          group.AddRange(joined);
          // Joined faces leave the pool at once, so no face can fall into two groups.
          left.RemoveAll(joined.Contains);
        }
        groups.Add(group);
      }
      return groups;
    }

    private void CheckExecuteMenu() {
      // Both execute buttons are enabled only when the license includes the EXECUTE module.
      bool enabled = (Kernel.dotnet.LicenseManager.HN_Manager.Instance.License.Modules.Contains(LicenseModule.EXECUTE));
      this.buttonExecLORRETOR.Enabled = enabled;
      this.buttonExecPMCHD.Enabled = enabled;
    }

    protected override void Dispose(bool disposing) {
      // Designer components are released only on an explicit dispose, not when called from a
      // finalizer.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion Private Methods

  }
}
