/*
 * Applies localized text to the main form's labels, menu items, tooltips and tab pages, and
 * handles edge-selection mode clicks and building-block events. Translate pulls each string from
 * the H_Translate instance by numeric key. Some calls hand the control itself to the translator,
 * and others take the returned string and assign it as Text or as a tt_main tooltip. It also
 * passes the same translator to child panels so they localize their own controls. The edge
 * handlers always switch Phase to Selection before choosing between Edge and ColinearEdge
 * selection. The block and object handlers keep only BuildingBlock instances and forward them to
 * verandaBlocksExpandablePanel, while any added object goes to galandageBlockPanel.
 */
using DevComponents.DotNetBar;
using SolraVio.Base;
using SolraVio.Export;
using SolraVio.FolderSelector;
using SolraVio.Loader;
using SolraVio.NodeTranslation;
using SolraVio.ParameterPanel.Controllers;
using SolraVio.ParameterPanel.V2;
using SolraVio.QuickAction.Gab;
using SolraVio.QuickAction.Gab.Tools;
using SolraVio.Quickform;
using SolraVio.Quickform.SashDialog;
using SolraVio.RibbonBar;
using SolraVio.Toolbar.ButtonEvents;
using SolraVio.Toolbar.Quick_Access;
using SolraVio.UC_EdgeControl;
using SolraVio.UC_EdgeControl.HEdgeManagement;
using SolraVio.View2D;
using SolraVio.WindowRuleDesigner.ExpandablePanel;
using SolraVio.WindowRuleValidator;
using HColorSetting;
using HWL;
using HWindLoad;
using Kernel.dotnet;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.Dialog;
using Presentation.Winforms.Dialog.New_UI;
using Presentation.Winforms.Dialog.ProjectCreationDialog;
using Presentation.Winforms.Framework.DialogBox;
using Presentation.Winforms.Framework.Tools;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Scenegraph;
using Presentation.Winforms.Syncer;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Vector3 = System.Numerics.Vector3;
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 649

#pragma warning disable 108
namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        #region Language ##############

        /// <summary>
        /// Localizes every text this form owns. It can be run again with another translator,
        /// because each call overwrites the text set by the previous run.
        /// </summary>
        private void Translate(Presentation.Winforms.Translation.H_Translate aTranslation)
        {
            // This overload takes the control and the key and lets the translator set the
            // control's text itself. The number is the lookup key in the translation table.
            aTranslation.Translate(this.l_strapn, 87);
            aTranslation.Translate(this.lb_selectionMode, 223);
            aTranslation.Translate(tsmi_displayDimension, 270);
            aTranslation.Translate(tsmi_MeasureFromOutside, 271);
            aTranslation.Translate(buttonXF40, 213);
            aTranslation.Translate(buttonXF40HD, 212);
            // The control-taking overload of Get discards its return value, so any effect it has
            // comes through the control argument.
            aTranslation.Get(edgeNormalModeMenuItem, 219);
            aTranslation.Get(edgeColinearModeMenuItem, 234);
            aTranslation.Get(labelGeomTools, 322);
            aTranslation.Get(labelDisplay, 323);
            aTranslation.Get(edgeIDsToolStripMenuItem, 363);
            aTranslation.Get(nodeIDsToolStripMenuItem, 364);
            aTranslation.Get(infillIDsToolStripMenuItem, 365);

            // Get(key, text) returns a string that tt_main attaches as the hover tooltip. The
            // second argument is the text paired with that key. Key 213 is also used for
            // buttonXF40 above, so the button label and the Execute tooltip share one entry.
            tt_main.SetToolTip(buttonExecute, aTranslation.Get(213, "__Execute"));
            tt_main.SetToolTip(buttonTrims, aTranslation.Get(366, "__Trims"));
            tt_main.SetToolTip(buttonXCurtainWall, aTranslation.Get(214, "__Import curtain wall"));
            tt_main.SetToolTip(cbtnLassoSelectionFace, aTranslation.Get(217, "__Edit Infills"));
            tt_main.SetToolTip(cbtnLassoSelectionNode, aTranslation.Get(218, "__Edit nodes"));
            tt_main.SetToolTip(cbtnLassoSelectionPergolaBlocks, aTranslation.Get(220, "__Edit pergola blocks"));
            tt_main.SetToolTip(cbtnLassoSelectionFullAccessBlocks, aTranslation.Get(563, "__Edit Full Access Window"));
            tt_main.SetToolTip(cbtnLassoSelectionGroup, aTranslation.Get(221, "__Edit Veranda blocks"));
            tt_main.SetToolTip(edgeMenuButton, aTranslation.Get(219, "__Edit edges"));
            tt_main.SetToolTip(bt_backToEditMode, aTranslation.Get(226, "__Back to edit mode"));
            tt_main.SetToolTip(btn_saveView, aTranslation.Get(301, "__Save local camera"));
            tt_main.SetToolTip(bt_CreateGrid, aTranslation.Get(338, "__Create Grid"));
            tt_main.SetToolTip(bt_CreateSash, aTranslation.Get(339, "__Create Sash"));
            tt_main.SetToolTip(bt_dimensions, aTranslation.Get(347, "__Dimension parameters"));
            tt_main.SetToolTip(bt_AddDiagonal, aTranslation.Get(424, "__Add Diagonals"));
            tt_main.SetToolTip(pictureBoxDepthLevel, aTranslation.Get(431, "__Depth level: inner"));
            tt_main.SetToolTip(btnAdditionalDimensions, aTranslation.Get(544, "__Additional dimensions"));

            tt_main.SetToolTip(cb_display_EdgeOrientation, aTranslation.Get(83, "__Display edges orientation"));
            tt_main.SetToolTip(cb_displayInfillID, aTranslation.Get(235, "__Display infills ID"));
            tt_main.SetToolTip(cb_display_InfillThickness, aTranslation.Get(237, "__Display infills thickness or composition"));
            tt_main.SetToolTip(cb_display_EdgeID, aTranslation.Get(238, "__Display edges ID"));
            tt_main.SetToolTip(cb_display_InfillIndicators, aTranslation.Get(572, "__Display glass extra infos"));
            // The string array supplies the value for the @(1) placeholder in the text. Here it is
            // the single element "F9", which is also named as the shortcut.
            tt_main.SetToolTip(checkBoxLORRETORVisible, aTranslation.Get(573, "__Display LORRETOR treatments through transparency. Shortcut : @(1)", new string[] { "F9" }));
            tt_main.SetToolTip(cb_Reactions, aTranslation.Get(623, "__Display Reactions"));
            tt_main.SetToolTip(cb_Wireframe, aTranslation.Get(648, "__Display wireframe"));

            tt_main.SetToolTip(pictureViewPerspective, aTranslation.Get(377, "__Diagonal view"));
            tt_main.SetToolTip(pictureViewSide, aTranslation.Get(378, "__Side view "));
            tt_main.SetToolTip(pictureViewFront, aTranslation.Get(379, "__Front/Back view"));
            tt_main.SetToolTip(pictureViewTop, aTranslation.Get(380, "__Top/Down view"));
            tt_main.SetToolTip(pictureWorkPlane, aTranslation.Get(381, "__Display grid"));
            tt_main.SetToolTip(picturePerspective, aTranslation.Get(382, "__Change Perspective"));
            tt_main.SetToolTip(cb_CameraMode, aTranslation.Get(383, "__Switch up/down and forward/backward camera movements"));
            tt_main.SetToolTip(bt_reset_numbering, aTranslation.Get(384, "__Reset node numbering"));
            tt_main.SetToolTip(bt_classAnalysis, aTranslation.Get(385, "__Class analysis"));
            tt_main.SetToolTip(cb_Node_Coord, aTranslation.Get(386, "__Display node coordinates"));
            tt_main.SetToolTip(cb_Normal, aTranslation.Get(387, "__Display face normals"));
            tt_main.SetToolTip(bt_JointNode, aTranslation.Get(579, "_Add joint node"));

            // Child info panels translate their own controls from the same translator, which they
            // receive by ref. The view-info panel also receives BuildingType, so its wording can
            // depend on the kind of building.
            onScreenEdgeInfo.InitializeLanguage(ref aTranslation);
            onScreenNodeInfo.InitializeLanguage(ref aTranslation);
            onScreenInfillInfo.InitializeLanguage(ref aTranslation);
            onScreenViewInfo.InitializeLanguage(ref aTranslation, BuildingType);

            // Unlike the other calls, this one passes the label's current Text as the paired text.
            // The designer-set caption is therefore the value given to Get for key 228.
            lCrossSection.Text = aTranslation.Get(228, lCrossSection.Text);
            tt_main.SetToolTip(btnCrossSectionPartial, aTranslation.Get(229, "__Start Partial Cross Section"));
            tt_main.SetToolTip(btnCrossSectionComplete, aTranslation.Get(230, "__Start Complete Cross Section"));
            tt_main.SetToolTip(btnCrossSectionStop, aTranslation.Get(247, "__Stop Cross Section"));
            tt_main.SetToolTip(btnCrossSectionShrink, aTranslation.Get(634, "__Shrink Cross Section"));

            tt_main.SetToolTip(bt_FoldEdge, aTranslation.Get(248, "__Fold edge"));
            tt_main.SetToolTip(bt_Slope, aTranslation.Get(350, "__Incline tool"));
            tt_main.SetToolTip(buttonMirror, aTranslation.Get(443, "__Mirror structure"));
            tt_main.SetToolTip(bt_EdgeMovement, aTranslation.Get(493, "__Edges movement"));
            tt_main.SetToolTip(bt_EdgeAlignement, aTranslation.Get(517, "__Edges alignement"));
            tt_main.SetToolTip(bt_InfillEqual, aTranslation.Get(330, "__Infill equal tool"));
            // Keys 333 to 337 appear twice, once for the eq/gl menu items and once for the
            // equal/glEqual strip items. Both menus show the same wording, so changing one of
            // these keys changes both menus.
            eqDimHeightToolStripMenuItem.Text = aTranslation.Get(333, "__Equalize Infill Height");
            eqDimWidthToolStripMenuItem.Text = aTranslation.Get(334, "__Equalize Infill Width");
            glDimHeightToolStripMenuItem.Text = aTranslation.Get(335, "__Equalize Glazing Height");
            glDimWidthToolStripMenuItem.Text = aTranslation.Get(336, "__Equalize Glazing Width");
            sashDimensionToolStripMenuItem.Text = aTranslation.Get(337, "__Sash Dimensions");

            equalDimHeightStripItem.Text = aTranslation.Get(333, "__Equalize Infill Height");
            equalDimWidthStripItem.Text = aTranslation.Get(334, "__Equalize Infill Width");
            glEqualDimHeightStripItem.Text = aTranslation.Get(335, "__Equalize Glazing Height");
            glEqualDimWidthStripItem.Text = aTranslation.Get(336, "__Equalize Glazing Width");
            sashDimensionToolStripItem.Text = aTranslation.Get(337, "__Sash Dimensions");

            // Key 340 feeds both the bt_AddTransom tooltip and the transom menu item. Key 341 does
            // the same for the mullion pair below, so a tooltip and its menu entry stay identical.
            tt_main.SetToolTip(bt_AddTransom, aTranslation.Get(340, "__Add Transom"));
            transomStripMenuItem.Text = aTranslation.Get(340, "__Add Transom");
            horizontalSegmentStripMenuItem.Text = aTranslation.Get(342, "__Add Horizontal Muntin");

            tt_main.SetToolTip(bt_AddMullion, aTranslation.Get(341, "__Add Mullion"));
            mullionStripMenuItem.Text = aTranslation.Get(341, "__Add Mullion");
            verticalSegmentStripMenuItem.Text = aTranslation.Get(343, "__Add Vertical Muntin");

            tt_main.SetToolTip(bt_Rafter, aTranslation.Get(433, "__Add Rafters"));
            rafterToolToolStripMenuItem.Text = aTranslation.Get(433, "__Add Rafters");
            horizontalRunningEdgeToolStripMenuItem.Text = aTranslation.Get(420, "__Set running edge horizontal");
            verticalRunningEdgeToolStripMenuItem.Text = aTranslation.Get(421, "__Set running edge vertical");

            // Key 373 is applied to three controls: the button tooltip and two separate menu
            // items.
            tt_main.SetToolTip(buttonNodesAlignement, aTranslation.Get(373, "__Nodes alignement"));
            nodesAlignementMenuItem.Text = aTranslation.Get(373, "__Nodes alignement");
            nodeAlignmentToolStripMenuItem.Text = aTranslation.Get(373, "__Nodes alignement");
            NodeTranslationMenuItem.Text = aTranslation.Get(444, "_Move nodes");
            InfillCopyMenuItem.Text = aTranslation.Get(422, "__Copy");
            InfillPasteMenuItem.Text = aTranslation.Get(423, "__Paste");

            // The zoom items get both a caption and a ShortcutKeyDisplayString. The display string
            // is only the hint shown beside the item, and these lines do not bind any key.
            zoomWithLassoInToolStripMenuItem.Text = aTranslation.Get(513, "__Zoom window");
            zoomWithLassoInToolStripMenuItem.ShortcutKeyDisplayString = aTranslation.Get(515, "__Z + Selection");
            zoomWithLassoOutToolStripMenuItem.Text = aTranslation.Get(649, "__Revert zoom window");
            zoomWithLassoOutToolStripMenuItem.ShortcutKeyDisplayString = aTranslation.Get(516, "__Home");
            zoomAllToolStripMenuItem.Text = aTranslation.Get(514, "__Zoom all");
            zoomAllToolStripMenuItem.ShortcutKeyDisplayString = aTranslation.Get(650, "__Double wheel click");

            // The node translation panel localizes its own controls from the same translator.
            p_NodeTranslation.Translate(aTranslation);

            // Tab pages are addressed by position: indices 0, 1 and 3 of tc_debug are renamed and
            // index 2 is left unchanged. Reordering the tabs would put these captions on the wrong
            // pages. With fewer than four pages, TabPages[3] throws ArgumentOutOfRangeException.
            tc_debug.TabPages[0].Text = aTranslation.Get(598, "__Cross Section");
            tc_debug.TabPages[1].Text = aTranslation.Get(354, "__Errors");
            tc_debug.TabPages[3].Text = aTranslation.Get(355, "__Variables");
            // Key 598 is reused, so the first tab of tabControl1 and the first tab of tc_debug
            // carry the same caption.
            tabControl1.TabPages[0].Text = aTranslation.Get(598, "__Cross Section");

            // Support and load menu items take their text through the control-taking Translate
            // overload. The buttons that open those menus get tooltips from Get instead.
            aTranslation.Translate(nodeEditSupportStripMenuItem, 454);
            aTranslation.Translate(supportRemoveToolStripItem, 455);
            tt_main.SetToolTip(buttonSupportRow, aTranslation.Get(467, "__Supports"));
            aTranslation.Translate(oneSupportToolToolStripMenuItem, 468);
            aTranslation.Translate(multiSupportToolToolStripMenuItem, 456);

            tt_main.SetToolTip(cbtnStatic, aTranslation.Get(457, "__Static"));
            tt_main.SetToolTip(buttonStaticLoads, aTranslation.Get(553, "__Loads"));
            aTranslation.Translate(pointLoadToolStripMenuItem, 554);
            aTranslation.Translate(lineLoadToolStripMenuItem, 574);
            aTranslation.Translate(editLoadStripMenuItem, 555);

            // Undo and redo only receive tooltips here; their images and state are not touched.
            tt_main.SetToolTip(bt_undo, aTranslation.Get(491, "__Undo"));
            tt_main.SetToolTip(bt_redo, aTranslation.Get(492, "__Redo"));

            edgeMovementMenuItem.Text = aTranslation.Get(493, "__Edges movement");
            edgeAlignementMenuItem.Text = aTranslation.Get(517, "__Edges alignement");

            createVariant.Text = aTranslation.Get(528, "__Create variant");
            editItem.Text = aTranslation.Get(529, "__Edit item");

            // Keys 527, 548, 470 and 549 label the four execution buttons directly.
            aTranslation.Translate(buttonExecLORRETOR, 527);
            aTranslation.Translate(buttonExecPMCHD, 548);
            aTranslation.Translate(buttonExecCalcStatic, 470);
            aTranslation.Translate(buttonExecResultStatic, 549);

            tt_main.SetToolTip(pictureBoxLORRETORFrontView, aTranslation.Get(580, "_front view"));
            tt_main.SetToolTip(pictureBoxLORRETORBackView, aTranslation.Get(581, "_back view"));
            tt_main.SetToolTip(pictureBoxLORRETORTopView, aTranslation.Get(582, "_top view"));
            tt_main.SetToolTip(pictureBoxLORRETORBottomView, aTranslation.Get(583, "_bottom view"));
            tt_main.SetToolTip(pictureBoxLORRETORAxisLock, aTranslation.Get(584, "_Lock/Unlock rotation axis"));

            // The three checkboxes are captioned None, Simple and Detailed from keys 593 to 595.
            checkboxNone.Text=aTranslation.Get(593, "_None");
            checkboxSimple.Text = aTranslation.Get(594, "_Simple");
            checkboxDetailed.Text = aTranslation.Get(595, "_Detailed");

            tab_LORRETOR.Text = aTranslation.Get(639, "_LORRETOR_Treatments");

            oneJointNodeToolStripMenuItem.Text = aTranslation.Get(585, "_One joint node");
            multiJointNodesToolStripMenuItem.Text = aTranslation.Get(586, "_Multi joint nodes");

            lb_typeClipboard.Text = aTranslation.Get(557, "__Type clipboard");
            tt_main.SetToolTip(radioButtonSelectAddonInfill, aTranslation.Get(608, "__Edit Addon infills"));
            tt_main.SetToolTip(bt_createAddonInfill, aTranslation.Get(609, "__Create addon infill"));

            // The warning button's tooltip tells the user why the tools are unavailable and
            // suggests undo or delete as remedies.
            tt_main.SetToolTip(btWarning, aTranslation.Get(643, "__Tools are not accessible because of an incorrect model state. Use undo or delete to correct the construction."));
        }
        #endregion

        #region Phase and tools state ####

        /// <summary>
        /// Handles the edge menu's normal-mode click; the colinear handler below is its mirror.
        /// When the click was not on a menu item and the mode is already Edge, it toggles to
        /// ColinearEdge; otherwise it selects Edge. Example: in Edge mode, a click on the button
        /// body gives ColinearEdge, while choosing the menu item keeps Edge.
        /// </summary>
        private void OnEdgeNormalModeClick(object sender, EventArgs e)
        {
            // Phase is set before SelectionMode, so the mode change always takes effect in the
            // selection phase, whatever phase was active.
            this.Phase = UIPhase.Selection;
            // clikedOnMenuItem separates a press on edgeMenuButton itself, which toggles between
            // the two modes, from an explicit menu choice, which forces this handler's mode.
            if (!edgeMenuButton.clikedOnMenuItem && this.SelectionMode == SolraVio.SelectionMode.Edge)
            {
                this.SelectionMode = SolraVio.SelectionMode.ColinearEdge;
            }
            else
            {
                this.SelectionMode = SolraVio.SelectionMode.Edge;
            }
        }

        /// <summary>
        /// Mirror of OnEdgeNormalModeClick. A plain button click while in ColinearEdge mode returns
        /// to Edge, and every other case selects ColinearEdge.
        /// </summary>
        private void OnEdgeColinearModeClick(object sender, EventArgs e)
        {
            this.Phase = UIPhase.Selection;
            if (!edgeMenuButton.clikedOnMenuItem && this.SelectionMode == SolraVio.SelectionMode.ColinearEdge)
            {
                this.SelectionMode = SolraVio.SelectionMode.Edge;
            }
            else
            {
                this.SelectionMode = SolraVio.SelectionMode.ColinearEdge;
            }
        }

        /// <summary>
        /// Runs as the edge menu strip opens and hands the form, the strip and its button to
        /// CheckContextMenuStrip. The event args are not passed on, so this handler never cancels
        /// the opening.
        /// </summary>
        private void editEdges_menu_Open(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckContextMenuStrip(this, edgeMenuStrip, edgeMenuButton);
        }

        private void OnBuildingBlockAdded(Kernel.dotnet.Wireframe.ParametricObject block)
        {
        }

        private void OnBuildingBlockChainRemoved(Kernel.dotnet.ParametricBlocks.BuildingBlockChain chain, Kernel.dotnet.ParametricBlocks.BuildingBlockWireframeModel model)
        {
        }

        /// <summary>
        /// Only BuildingBlock instances reach the veranda panel. A null block or any other
        /// ParametricObject fails the pattern match and is ignored, because the is pattern is false
        /// for null.
        /// </summary>
        private void OnBuildingBlockSelected(Kernel.dotnet.Wireframe.ParametricObject block)
        {
            if (!(block is Kernel.dotnet.ParametricBlocks.BuildingBlock buildingBlock))
            {
                return;
            }

            verandaBlocksExpandablePanel.BuildingBlockSelected(buildingBlock);
        }

        /// <summary>
        /// Uses the same type filter as OnBuildingBlockSelected, so the panel is only told about
        /// deselection of BuildingBlock instances.
        /// </summary>
        private void OnBuildingBlockDeselected(Kernel.dotnet.Wireframe.ParametricObject block)
        {
            if (!(block is Kernel.dotnet.ParametricBlocks.BuildingBlock buildingBlock))
            {
                return;
            }

            verandaBlocksExpandablePanel.BuildingBlockDeselected(buildingBlock);
        }

        /// <summary>
        /// Unlike the other handlers, this one has no type check. Every added object, including
        /// null, is stored as the full access window object, and each addition replaces the
        /// previous one.
        /// </summary>
        private void OnObjectAdded(Kernel.dotnet.Wireframe.ParametricObject block)
        {
            galandageBlockPanel.FullAccessWindowObject = block;
        }

        /// <summary>
        /// Applies the same filter and forwards to the same panel call as OnBuildingBlockSelected,
        /// so a non-BuildingBlock selection leaves the veranda panel unchanged.
        /// </summary>
        private void OnObjectSelected(Kernel.dotnet.Wireframe.ParametricObject block)
        {
            if (!(block is Kernel.dotnet.ParametricBlocks.BuildingBlock buildingBlock))
            {
                return;
            }

            verandaBlocksExpandablePanel.BuildingBlockSelected(buildingBlock);
        }

        private void OnObjectRemoved(Kernel.dotnet.Wireframe.ParametricObject block)
        {
        }

        /// <summary>
        /// Counterpart of OnObjectSelected: only BuildingBlock instances are forwarded as
        /// deselected, and everything else returns early.
        /// </summary>
        private void OnObjectDeselected(Kernel.dotnet.Wireframe.ParametricObject block)
        {
            if (!(block is Kernel.dotnet.ParametricBlocks.BuildingBlock buildingBlock))
            {
                return;
            }

            verandaBlocksExpandablePanel.BuildingBlockDeselected(buildingBlock);
        }
        #endregion
    }
}
