/*
 * Builds and drives the right-click menu of the 3D scene, which offers two commands: removing the
 * selected edges and removing the selected support. The constructor translates the labels and
 * creates the menu. Initialize must then supply the edge edit manager and take the support-edit
 * and edge-select tools from the geometry-edit multi-tool. Show recomputes which buttons are
 * enabled from the current selection of those tools and opens the menu at the mouse cursor.
 * UpdateContextMenu hides both commands outside the geometry wizard step.
 */
using System;
using System.Windows.Forms;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using Presentation.StaticConstruction.View3d.Tool;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.StaticConstruction.Controller;

namespace Presentation.StaticConstruction.View3d
{
    /// <summary>
    /// Klasse zur Verwaltung der 3d-Scenen-Contextmenüs
    /// </summary>
    public class SceneContextMenuManager
    {
        private ContextMenuStrip _contextMenu;
        private ViewToolsManager _viewToolsManager;
        private StaticCalculation3DControl _control;
        private EdgeEditManager _edgeEditManager;

        private SupportEditTool _supportEditTool;
        private EdgeSelectTool _edgeSelectTool;

        #region translations
        /// <summary>
        /// Untranslated defaults; Translate passes them along with ids 191 and 192 and stores what
        /// it gets back.
        /// </summary>
        private string _trRemoveEdge = "__Remove edge";
        private string _trRemoveSupport = "__Remove support";
        #endregion

        public SceneContextMenuManager(ViewToolsManager viewToolsManager, StaticCalculation3DControl control)
        {
            // Must run before CreateContextMenuStrip, because the buttons take their label strings
            // when they are created; in the other order the menu would show the default texts.
            Translate();

            _contextMenu = CreateContextMenuStrip();

            _viewToolsManager = viewToolsManager;
            _control = control;
        }

        private void Translate()
        {
            H_Translate translate = new H_Translate("STT_CSR");
            _trRemoveEdge = translate.Get(191, _trRemoveEdge);
            _trRemoveSupport = translate.Get(192, _trRemoveSupport);
        }

        public void Initialize(EdgeEditManager edgeEditManager)
        {
            _edgeEditManager = edgeEditManager;

            // Both tools are found only when the geometry-edit tool is a MultiTool holding
            // matching entries; otherwise the fields stay null and the related menu items stay
            // disabled.
            ViewTool editTool = _viewToolsManager.GetTool(ViewToolType.geometryEdit);
            if (editTool != null)
            {
                MultiTool mTool = editTool as MultiTool;
                if (mTool != null)
                {
                    MultiToolElement tool;
                    if (mTool.Tools.TryGetValue(MultiToolElementType.SupportsEdit, out tool))
                        _supportEditTool = tool as SupportEditTool;

                    if (mTool.Tools.TryGetValue(MultiToolElementType.EdgeSelect, out tool))
                        _edgeSelectTool = tool as EdgeSelectTool;
                }
            }
        }

        /// <summary>
        /// Erzeugt die ContextMenuStrip-Instanz
        /// </summary>
        /// <returns></returns>
        private ContextMenuStrip CreateContextMenuStrip()
        {
            ContextMenuStrip cms = new ContextMenuStrip();

            // Other methods rely on this item order: index 0 is remove edge and index 1 is remove
            // support in UpdateContextMenu and SetEnabledItems.
            cms.Items.Add(new ToolStripButton(_trRemoveEdge, null, tsbRemoveEdge_Click));
            cms.Items.Add(new ToolStripButton(_trRemoveSupport, null, tsbRemoveSupport_Click));

            cms.AutoSize = false;
            cms.AutoSize = true;

            return cms;
        }

        /// <summary>
        /// Zeigt das Contextmenü an
        /// </summary>
        public void Show()
        {
            // Enabled states are refreshed on each Show, so they match the selection at the moment
            // the menu opens.
            SetEnabledItems();

            _contextMenu.Show(Cursor.Position);
        }

        public void UpdateContextMenu(StaticConstructionWizardStep step)
        {
            // Both commands are visible only in the Geometry step; in every other step the menu
            // shows neither.
            _contextMenu.Items[0].Visible = step == StaticConstructionWizardStep.Geometry;
            _contextMenu.Items[1].Visible = step == StaticConstructionWizardStep.Geometry;
        }

        /// <summary>
        /// Setzt die Enabled-Eigenschaft für verschiedene Buttons auf den korrekten Wert
        /// </summary>
        private void SetEnabledItems()
        {
            _contextMenu.Items[0].Enabled = GetRemoveEdgeEnabled();
            _contextMenu.Items[1].Enabled = GetRemoveSupportEnabled();
        }

        private bool GetRemoveEdgeEnabled()
        {
            if (_edgeSelectTool == null)
                return false;

            // Enabled only while the edge-select tool holds at least one selected edge.
            return _edgeSelectTool.SelectedEdges.Count > 0;
        }

        private bool GetRemoveSupportEnabled()
        {
            if (_supportEditTool == null)
                return false;

            return _supportEditTool.SupportIsSelected;
        }

        // Contextmenü-Eventhandlers

        private void tsbRemoveEdge_Click(object sender, EventArgs e)
        {
            // A click before Initialize has supplied an edge edit manager does nothing.
            if(_edgeEditManager == null)
                return;

            _edgeEditManager.Delete();
        }

        private void tsbRemoveSupport_Click(object sender, EventArgs e)
        {
            if (_supportEditTool == null)
                return;

            _supportEditTool.RemoveSelectedSupport();
        }

        private void tsddbZoomAll_Click(object sender, EventArgs e)
        {
            _control.CenterSceneOnConstruction();
        }
    }
}
