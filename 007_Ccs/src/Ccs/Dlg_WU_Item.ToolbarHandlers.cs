/*
 * Event handlers for the item editor's toolbar, fast access buttons, splitter and elevation
 * display toggles. The fast access buttons each expand their panel. The display toggles flip a
 * visibility flag, apply it to the scene graph root, re-render the viewer, and then write the new
 * state under the current user's registry key. The U value handler borrows the kernel item stack
 * and the current item around a settings dialog and puts them back afterwards.
 */
using MelneRen;
using Kernel.dotnet.SceneGraph;
using Microsoft.Win32;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.Ccs.SceneGraphV3;
using Presentation.Winforms.Ccs.SparTEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Ccs
{
	public partial class Dlg_WU_Item : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{
        void cb_SurfaceFinish_Enter(object sender, EventArgs e)
		{
		}

		void cb_Glass_Enter(object sender, EventArgs e)
		{
		}

		private void btnFastAccessRemarks_Click(object sender, System.EventArgs e)
		{
			expPanelRemarks.Expand();
		}

		private void btnFAAdditionalArticle_Click(object sender, System.EventArgs e)
		{
			expPanelAdditionalArticles.Expand();
		}

		private void btnFtAAdditionalCost_Click(object sender, System.EventArgs e)
		{
			expPanelAdditionalCost.Expand();
		}

		private void btnFAOptions_Click(object sender, System.EventArgs e)
		{
			expPanelOptions.Expand();
		}


		#region Splitter

		private void SPLIT_Content_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Resumes layout on the splitter container before any save; positions are saved only
			// while m_bAllowSplitterMove is set.
			SPLIT_Content.ResumeLayout();
			if (m_bAllowSplitterMove)
			{
				SaveSplitterPositions();
			}
		}

		private void SPLIT_Content_SplitterMoving(object sender, SplitterCancelEventArgs e)
		{
			// Saving during the drag as well as on release keeps the stored positions current
			// while the splitter moves.
			if (m_bAllowSplitterMove)
			{
				SaveSplitterPositions();
			}
		}

		#endregion


		private void groupBox1_Click(object sender, EventArgs e)
		{
			// Focuses textBox3 if it is enabled, else textBox2 if that is enabled; if neither is
			// enabled, nothing gets focus.
			if (this.textBox3.Enabled)
			{
				this.textBox3.Select();
			}
			else
			{
				if (this.textBox2.Enabled)
				{
					this.textBox2.Select();
				}
			}
		}

        private void PNL_ToolBar_Click(object sender, EventArgs e)
        {
            frameworkButton.Select();
        }

		private void dataGridViewAddCostsAndHours_Leave(object sender, EventArgs e)
		{
			// Selection and current cell are cleared before the button status is recomputed, so
			// the status reflects an empty selection.
			this.dataGridViewAddCostsAndHours.ClearSelection();
			this.dataGridViewAddCostsAndHours.CurrentCell = null;
			this.UpdateFaArticleACostBtnStatus();
		}

		private unsafe void OnUValueSettingsButtonMouseDown(object sender, MouseEventArgs e)
		{
			if (this.CurrentItem.Construction != null)
			{
				// Pushes the current construction and then the item's construction, and makes the
				// item current for the settings dialog. It then pops twice: the first pop discards
				// the item, and the second returns the earlier construction, which becomes current
				// again. Pushes and pops must stay paired, or the shared stack is left unbalanced.
				CCS.PushItem(CCS.ItemStack(), CCS.CcsConstruction());
				CCS.PushItem(CCS.ItemStack(), this.CurrentItem.Construction);
				CCSItem.Set(this.CurrentItem.Construction);
				CCS.ShowUValueSettings(this.CurrentItem.Construction);
				CCS.PopItem(CCS.ItemStack());
				CCSItem.Set(CCS.PopItem(CCS.ItemStack()));
			}
		}

		private unsafe void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HN_Item hn_Construction = this.CurrentItem as HN_Item;
			H_Construction* construction;
			// The menu item acts only when the current item is an HN_Item with a non-null
			// construction.
			if (hn_Construction != null)
			{
				construction = hn_Construction.Construction;
				if (construction != null)
				{
					MetaDataShowSettings(construction, hn_Construction.Description, true);
				}
			}
		}


		private void OnExpandablePanelStateChanged(object sender, EventArgs e)
		{
			ExpandablePanel expPanelOption = sender as ExpandablePanel;
			// save the properties in registry
			RegistryKey rkRoot;
			rkRoot = Registry.CurrentUser.CreateSubKey("Software\\Telnetix\\Ccs\\Settings\\Dlg_WU_Item");
			if (rkRoot != null)
			{
				// Each panel's expanded state is stored as a DWord named after the panel, so panel
				// names must stay unique and stable.
				rkRoot.SetValue(expPanelOption.Name, expPanelOption.Expanded, RegistryValueKind.DWord);
			}

		}

		private void daeExportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The flag passed to exportCurrentJobToDAE separates this plain export from the HD one
			// below.
			exportCurrentJobToDAE(false);
		}

		private void daeExportHDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			exportCurrentJobToDAE(true);
		}

		private void btnEdgeCode_Click(object sender, EventArgs e)
		{
			// Visibility is applied to the scene root by tag, then rendered, then persisted as 1
			// or 0 under EdgeID.
			edgeCodeVisible = !edgeCodeVisible;

			this.sceneGraphViewer.Scene.Root.SetTagVisibility(SelectionTag.EdgeCode, edgeCodeVisible);

			this.sceneGraphViewer.UpdateRender();

			//store setting
			RegistryKey myRegistryKey = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\ElevationDisplay");
			myRegistryKey.SetValue("EdgeID", edgeCodeVisible ? 1 : 0);
		}

		private void btnInfillCode_Click(object sender, EventArgs e)
		{
			infillCodeVisible = !infillCodeVisible;
			this.sceneGraphViewer.Scene.Root.SetTagVisibility(SelectionTag.InfillCode, infillCodeVisible);

			this.sceneGraphViewer.UpdateRender();

			//store setting
			RegistryKey myRegistryKey = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\ElevationDisplay");
			myRegistryKey.SetValue("InfillID", infillCodeVisible ? 1 : 0);
		}

		private void btnInfillCompThickness_Click(object sender, EventArgs e)
		{
			// Cycles through composition, thickness, nothing, then composition again. Starting
			// from composition, successive clicks store 1 (thickness), 0 (nothing) and 2
			// (composition).
			if (infillCompVisible)
			{
				infillCompVisible = false;
				infillThicknessVisible = true;
				this.sceneGraphViewer.Scene.Root.SetTagVisibility(SelectionTag.InfillComposition, false);
				this.sceneGraphViewer.Scene.Root.SetTagVisibility(SelectionTag.InfillThickness, infillThicknessVisible);
			}
			else
				if (infillThicknessVisible)
			{
				infillThicknessVisible = false;
				this.sceneGraphViewer.Scene.Root.SetTagVisibility(SelectionTag.InfillThickness, false);
			}
			else
			{
				infillCompVisible = true;
				this.sceneGraphViewer.Scene.Root.SetTagVisibility(SelectionTag.InfillComposition, true);
			}

			this.sceneGraphViewer.UpdateRender();

			//store setting
			RegistryKey myRegistryKey = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\ElevationDisplay");
			// Thickness is tested first, but no branch above leaves both flags set, so the values
			// 1 and 2 cannot collide.
			myRegistryKey.SetValue("InfillComposition", infillThicknessVisible ? 1 : (infillCompVisible ? 2 : 0));
		}

		private void btnInfillIndicators_Click(object sender, EventArgs e)
		{
			infillIndicatorsVisible = !infillIndicatorsVisible;

			// Unlike the other toggles, indicators are set through Utilities.SetTagsRecursively
			// rather than SetTagVisibility on the root.
			Utilities.SetTagsRecursively(this.sceneGraphViewer.Scene.Root, infillIndicatorsVisible);

			this.sceneGraphViewer.UpdateRender();

			//store setting
			RegistryKey myRegistryKey = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\ElevationDisplay");
			myRegistryKey.SetValue("InfillIndicators", infillIndicatorsVisible ? 1 : 0);
		}

        private void exportMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Sets the export button's tooltip to the text of its CurrentMenuItem.
            toolTip1.SetToolTip(exportMenuButton, exportMenuButton.CurrentMenuItem.Text);

        }
    }

}
