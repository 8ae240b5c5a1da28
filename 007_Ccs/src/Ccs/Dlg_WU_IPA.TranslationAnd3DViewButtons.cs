/*
 * Provides the translation of the piece-article control's captions and the event handlers for its
 * sub-article tree, variables grid and 3D drawing toolbar. The rotate, translate and zoom-window
 * handlers keep those three modes mutually exclusive. Each of them mirrors its flag in the
 * button's Checked state and passes it to m_DefinitionProfileDrawing3D. Many handlers end with
 * UpdateDefinitionProfileDrawing3D so the 3D view reflects the changed state, and the view buttons
 * also refresh the coordinate-system drawing. The check and delete handlers share
 * m_HiddenSubArticleDrawingIDs, which holds the SortIds of sub-articles currently switched off in
 * the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ccs;

using Kernel.dotnet;
using Microsoft.Win32;

namespace Ccs
{
	/// <summary>
	/// User control for the definition of a piece article.
	/// </summary>
	public partial class Dlg_WU_IPA : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Id counter of the piece article; always -1.
		/// </summary>
		/// <returns></returns>
		private int GetIpaIdCounter()
		{
			// Returns the fixed value -1 without reading any state, so every caller gets the same
			// counter.
			return -1;
		}

		private void textBoxTemplate_TextChanged(object sender, System.EventArgs e)
		{
			// Only records that the template text was edited; the flag is cleared again when the
			// box is entered, so it reports edits made since focus arrived.
			m_textTemplateChanged = true;
		}

		private void textBoxTemplate_Leave(object sender, System.EventArgs e)
		{
		}

		private void textBoxTemplate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void textBoxTemplate_Enter(object sender, System.EventArgs e)
		{
			// Snapshots the text and clears the change flag on entry, so later code can compare
			// against the value the box had when focus arrived.
			m_textTemplate = textBoxTemplate.Text;
			m_textTemplateChanged = false;
		}

		/// <summary>
		///  Add all needed key words which shall be translatable.
		/// </summary>
		public void Translate()
		{
			unsafe
			{
				// Each Translate call binds a control to a numeric key of the "IPA" table; where
				// only a string is needed (menu items, tooltip, message fields), Get is called
				// with a key and a second string and the result is assigned directly.
				HN_Translation translation = new HN_Translation("IPA");
				if (translation != null)
				{
					// tabcontrol "Article-definition"
					translation.Translate(tabPageArticleDefinition, 1);
					translation.Translate(tabPageDefinitionElementsPosition, 2);
					translation.Translate(tabPageDefinitionElementsTreatments, 3);
					translation.Translate(tabPageDefinitionElementsSubArticles, 4);
					translation.Translate(toolStripDefinitionSubArticleDelete, 8);
					translation.Translate(DefinitionTreatmentName, 76);
					translation.Translate(DefinitionTreatmentDescription, 18);
					translation.Translate(DefinitionTreatmentType, 77);
					translation.Translate(buttonLoadDxf, 29);
					translation.Translate(labelTemplate, 427);

					translation.Translate(addDefinitionRotationalMovementProperty, 59);
					translation.Translate(deleteDefinitionMechanicalProperty, 60);
					translation.Translate(tabPageDefinitionGeneralMechanicalProperties, 61);
					translation.Translate(dataGridViewDefinitionMechanicalProperties.Columns[0], 62);
					translation.Translate(dataGridViewDefinitionMechanicalProperties.Columns[1], 18);

					translation.Translate(tabPageElements, 58);
					translation.Translate(dataGridViewTextBoxColumn13, 46);
					translation.Translate(buttonShowAllElements, 47);
					translation.Translate(buttonHideAllElements, 48);
					translation.Translate(checkBoxCanBeMirrored, 49);
					translation.Translate(labelQuatity, 51);
					translation.Translate(DefinitionTreatmentDescription, 18);
					translation.Translate(buttonShowAllTreatments, 54);
					translation.Translate(buttonHideAllTreatments, 55);
					translation.Translate(buttonShowAllSubArticles, 56);
					translation.Translate(buttonHideAllSubArticles, 57);
					translation.Translate(tabPageGeneral, 73);
					translation.Translate(tabPageDefinitionGeneralProfileConfiguration, 64);
					translation.Translate(labelSelectedProfileText, 66);
					translation.Translate(labelProfileId, 67);
					translation.Translate(labelShowProfile, 68);
					translation.Translate(labelCrossSectionTurnAngle, 69);
					translation.Translate(labelProfileConfMirror, 70);
					translation.Translate(labelProfilePosition, 71);
					translation.Translate(labelLoadAlterArt, 437);
					translation.Translate(buttonUpateAllDrawing, 72);
					//3D Toolstrip
					translation.Translate(buttonDefinition3D_CoordSystem, 80);
					translation.Translate(buttonDefinition3D_Rotate, 81);
					translation.Translate(buttonDefinition3D_Translate, 82);
					translation.Translate(buttonDefinition3D_ArrowsZoom, 83);

					translation.Translate(buttonDefinition3D_View_Outside, 84);
					translation.Translate(buttonDefinition3D_View_Inside, 85);
					translation.Translate(buttonDefinition3D_View_Top, 86);
					translation.Translate(buttonDefinition3D_View_Front, 87);
					translation.Translate(buttonDefinition3D_View_Back, 88);
					translation.Translate(buttonDefinition3D_ShowOppositeProfile, 89);

					translation.Translate(toolStripButtonShowAllViews, 90);
					translation.Translate(toolStripDropDownButtonDefinitionArticleSide, 91);
					translation.Translate(dataGridViewTextBoxColumn4, 76);
					translation.Translate(dataGridViewTextBoxColumn5, 74);
					translation.Translate(dataGridViewTextBoxColumn6, 75);
					translation.Translate(toolStripDefinitionSubArticleDisable, 420);
					translation.Translate(toolStripDefinitionSubArticleCopy, 421);
					translation.Translate(toolStripDefinitionSubArticlePaste, 422);
					// These two items are set through Get and Text assignment instead of
					// Translate, so their captions come from the returned string.
					toolStripElementAdd.Text = translation.Get(424, "__Add element");
					toolStripElementDelete.Text = translation.Get(425, "__Delete element");
					translation.Translate(toolStripDefinitionVariablesReset, 426);

					//Neue Variablen in der Tabelle
					translation.Translate(toolStripDefinitionVariablesAddActionVariable, 428);
					translation.Translate(toolStripDefinitionVariablesEditActionVariable, 429);
					translation.Translate(buttonResetAllVariables, 430);

					// The tooltip text is not a control caption, so it is fetched with Get and
					// registered on the tooltip component for the alternative button.
					toolTip1.SetToolTip(this.ButtonSelectAlternative,translation.Get(52, "__select alternative for mirroring"));

					Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

                    articleCaseWindowTitel = translation.Get(431, "__Article case");
                    articleCaseMsgBox = translation.Get(432, "__Do you want to load example of article's case?");

                    // Each message field is passed as its own second argument, so whatever it held
                    // before this call is what Get receives together with the key.
                    messageMissingDefLengtArt = translation.Get(433, messageMissingDefLengtArt);
                    messageVarMustHaveName = translation.Get(434, messageVarMustHaveName);
                    messageVarNameMustBeUnique = translation.Get(435, messageVarNameMustBeUnique);

					// Dispose is called only when the object implements IDisposable; the type test
					// keeps the cast from throwing otherwise.
					if (translation is IDisposable)
						((IDisposable)translation).Dispose();
				}

				// The button icon depends on Manager; when Manager is null the button keeps
				// whatever image it already had.
				if (Manager != null)
				{
					buttonAlterArticleDrawingLoad.BackgroundImage = Manager.IconList22x20[42];
					buttonAlterArticleDrawingLoad.BackgroundImageLayout = ImageLayout.Stretch;
				}
				// Keeps this control reachable until here, so it cannot be collected while the
				// unsafe block above still works with its members.
				GC.KeepAlive(this);
			}
		}

        /// <summary>
        /// Paints a row orange only when its bound item is a customer variable and Module1.mvb
        /// returns non-null for its pointer; other rows keep their current style, and the grid is
        /// invalidated afterwards so the colors show.
        /// </summary>
        public unsafe void SetStyleDataGridViewDefinitionVariables()
        {
            foreach (DataGridViewRow row in dataGridViewDefinitionVariables.Rows)
            {
                // A row without a bound item gives null here and is skipped by the test below.
                HN_VariableExpressionProxy expr = (HN_VariableExpressionProxy)row.DataBoundItem;
                if (expr != null && expr.IsCustomerVariable()
                    && Module1.mvb(expr.ToPointer()) != null )
                {
                    Color lava = Color.Orange;
                    row.DefaultCellStyle.BackColor = lava;
                }
            }
            dataGridViewDefinitionVariables.Invalidate();
            GC.KeepAlive(this);
        }

		void treeViewDefinitionSubArticles_AfterSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			// Layout of the sub-article property grid is suspended while the selection and the
			// grid controls are refreshed, so both changes are laid out in one pass.
			propertyGridSubarticle.SuspendLayout();
			UpdateSubarticleSelection();
			UpdateSubPropertyGridControls();
			propertyGridSubarticle.ResumeLayout();
		}

		private unsafe void treeViewDefinitionSubArticles_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the Delete key is handled; any other key falls through untouched.
			if (e.KeyCode == Keys.Delete)
			{
				HN_TreeNode definitionSubArticleNode = (HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode;
				if (definitionSubArticleNode != null)
				{
					H_SubPieceArticle* pSubPieceArticle = getSubArticle(definitionSubArticleNode);
					// When the selected node's sub-article exists and the byte read through
					// Module1.mvj(Module1.mve(...)) is nonzero, the key is marked handled and
					// nothing is deleted.
					if (pSubPieceArticle != null && *(byte*)Module1.mvj(Module1.mve(pSubPieceArticle)) != 0)
					{
						e.Handled = true;
						GC.KeepAlive(this);
						return;
					}
				}
				// Reached also when no node is selected; the click handler itself copes with that
				// case.
				toolStripDefinitionSubArticleDelete_Click(sender,e);
			}
		}

		private unsafe void treeViewDefinitionSubArticles_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
		{
			// The checked cell's parent is the tree node; unchecking adds its SortId to the hidden
			// list, checking removes it, and the 3D drawing is rebuilt so the sub-article
			// disappears or reappears.
			HN_TreeNode checkBoxNode = (HN_TreeNode)e.Cell.Parent;
			if (checkBoxNode != null)
			{
				// Nodes without ItemData are ignored and cause no redraw.
				if (checkBoxNode.ItemData != null)
				{
					if (!checkBoxNode.Checked)
					{
						InsertHiddenDrawingIdToTheList(checkBoxNode.ItemData.SortId, m_HiddenSubArticleDrawingIDs);
					}
					else
					{
						RemoveHiddenDrawingIdFromTheList(checkBoxNode.ItemData.SortId, m_HiddenSubArticleDrawingIDs);
					}
					UpdateDefinitionProfileDrawing3D();
				}
			}
		}

		private unsafe void toolStripDefinitionSubArticleDelete_Click(object sender, System.EventArgs e)
		{
			// Returns at once when Module1.lny yields null for the piece article, leaving tree and
			// drawing unchanged.
			if (Module1.lny(m_p_HN_PieceArticle.PPieceArticle) == null)
			{
				GC.KeepAlive(this);
				return;
			}

			// Stays -1 when no node is selected, which later makes the last node the new
			// selection.
			int nListIdx = -1;
			HN_TreeNode dfntnNode = (HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode;
			if (dfntnNode != null)
			{
				nListIdx = dfntnNode.Index;
				HN_EditedObject fntTag = dfntnNode.ItemData;
				if (fntTag != null)
				{
					// The id leaves the hidden list before any of the early returns below, so it
					// is removed even when the native deletion does not happen.
					RemoveHiddenDrawingIdFromTheList(fntTag.SortId, m_HiddenSubArticleDrawingIDs);
					if (Module1.mvd(Module1.lny(m_p_HN_PieceArticle.PPieceArticle)) == null)
					{
						GC.KeepAlive(this);
						return;
					}
					// The sub-article is looked up by the node's SortId cast to short; if none is
					// found the method returns without rebuilding the tree.
					H_SubPieceArticle* pSubPieceArticle = Module1.mun(Module1.mvd(Module1.lny(m_p_HN_PieceArticle.PPieceArticle)), (short)fntTag.SortId);
					if (pSubPieceArticle != null)
					{
						Module1.mum(Module1.mvd(Module1.lny(m_p_HN_PieceArticle.PPieceArticle)), pSubPieceArticle);
					}
					else
					{
						GC.KeepAlive(this);
						return;
					}
				}
			}

			// Rebuilds the tree from the article data, so node indices after the deleted one shift
			// down by one.
			DefinitionSubArticlesTreeView_Initialize();

			if (treeViewDefinitionSubArticles.Nodes.Count == 0)
			{
				// An empty tree leaves nothing to show, so the property grid is cleared.
				propertyGridSubarticle.SelectedObject = null;
			}
			else
			{
				// Reselects the node now at the old index. Example: five nodes, index 2 deleted
				// leaves four, and the former index 3 becomes selected at index 2. Deleting index
				// 4 leaves four nodes, 4 < 4 fails, and the last node, index 3, is chosen.
				if (dfntnNode != null && nListIdx < treeViewDefinitionSubArticles.Nodes.Count)
				{
					if (nListIdx != -1)
						treeViewDefinitionSubArticles.SelectedNode = treeViewDefinitionSubArticles.Nodes[nListIdx];
					else
						treeViewDefinitionSubArticles.SelectedNode = treeViewDefinitionSubArticles.Nodes[1];
				}
				else
					treeViewDefinitionSubArticles.SelectedNode = treeViewDefinitionSubArticles.Nodes[treeViewDefinitionSubArticles.Nodes.Count - 1];

				// Syncs the selected sub-article state with the node chosen above before the
				// drawing is rebuilt.
				UpdateSubarticleSelection();
			}
			UpdateDefinitionProfileDrawing3D();
		}

//----------------------------------------------------------------------------------------------------------------------------------
		private void buttonDefinition3D_ZoomLimits_Click(object sender, System.EventArgs e)
		{
			// Only resets the zoom state of the drawing; no redraw is requested here.
			m_DefinitionProfileDrawing3D.ResetZoomState();
		}

		private void buttonDefinition3D_Rotate_Click(object sender, System.EventArgs e)
		{
			// Turning rotate off touches only rotate; turning it on also clears translate and
			// zoom-window, so at most one of the three modes is active.
			if (m_bDefinitionRotateMode)
			{
				m_bDefinitionRotateMode = false;
				buttonDefinition3D_Rotate.Checked = false;
				m_DefinitionProfileDrawing3D.SetInRotateMode(false);
			}
			else
			{
				m_bDefinitionRotateMode = true;
				buttonDefinition3D_Rotate.Checked = true;

				m_DefinitionProfileDrawing3D.SetInRotateMode(true);

				m_bDefinitionTranslateMode = false;
				buttonDefinition3D_Translate.Checked = false;
				m_DefinitionProfileDrawing3D.SetInTranslateMode(false);

				m_bDefinitionZoomWindowMode = false;
				buttonDefinition3D_ZoomWindow.Checked = false;
			}
		}

		private void buttonDefinition3D_ZoomWindow_Click(object sender, System.EventArgs e)
		{
			// Turning zoom-window off sets the drawing's transform status to MODIF_NOTHING;
			// turning it on first clears translate and rotate, then sets MODIF_3DZOOM_SECTION.
			if (m_bDefinitionZoomWindowMode)
			{
				m_bDefinitionZoomWindowMode = false;
				buttonDefinition3D_ZoomWindow.Checked = false;
				m_DefinitionProfileDrawing3D.SetTransformStatus(modif_type.MODIF_NOTHING);
			}
			else
			{
				m_bDefinitionZoomWindowMode = true;
				buttonDefinition3D_ZoomWindow.Checked = true;

				m_bDefinitionTranslateMode = false;
				buttonDefinition3D_Translate.Checked = false;
				m_DefinitionProfileDrawing3D.SetInTranslateMode(false);

				m_bDefinitionRotateMode = false;
				buttonDefinition3D_Rotate.Checked = false;
				m_DefinitionProfileDrawing3D.SetInRotateMode(false);

				m_DefinitionProfileDrawing3D.SetTransformStatus(modif_type.MODIF_3DZOOM_SECTION);
			}
		}

		private void buttonDefinition3D_CoordSystem_Click(object sender, System.EventArgs e)
		{
			// The flag, the drawing setting and the button check state are switched together so
			// they stay in step, then the drawing is rebuilt.
			if (m_bDefinitionShowCoordSys)
			{
				m_bDefinitionShowCoordSys = false;
				m_DefinitionProfileDrawing3D.SetShowCoordSys(false);
				buttonDefinition3D_CoordSystem.Checked = false;
			}
			else
			{
				m_bDefinitionShowCoordSys = true;
				m_DefinitionProfileDrawing3D.SetShowCoordSys(true);
				buttonDefinition3D_CoordSystem.Checked = true;
			}
			UpdateDefinitionProfileDrawing3D();
		}

		private void buttonDefinition3D_Translate_Click(object sender, System.EventArgs e)
		{
			// Mirrors the rotate handler: turning translate on clears rotate and zoom-window,
			// turning it off touches only translate.
			if (m_bDefinitionTranslateMode)
			{
				m_bDefinitionTranslateMode = false;
				buttonDefinition3D_Translate.Checked = false;
				m_DefinitionProfileDrawing3D.SetInTranslateMode(false);
			}
			else
			{
				m_bDefinitionTranslateMode = true;
				buttonDefinition3D_Translate.Checked = true;

				m_DefinitionProfileDrawing3D.SetInTranslateMode(true);

				m_bDefinitionRotateMode = false;
				buttonDefinition3D_Rotate.Checked = false;
				m_DefinitionProfileDrawing3D.SetInRotateMode(false);

				m_bDefinitionZoomWindowMode = false;
				buttonDefinition3D_ZoomWindow.Checked = false;
			}
		}

		private unsafe void buttonDefinition3D_View_Outside_Click(object sender, System.EventArgs e)
		{
			// The six view buttons act like a radio group: the clicked one is checked and the
			// other five are cleared.
			buttonDefinition3D_View_Outside.Checked = true;
			buttonDefinition3D_View_Inside.Checked = false;
			buttonDefinition3D_View_Top.Checked = false;
			buttonDefinition3D_View_Bottom.Checked = false;
			buttonDefinition3D_View_Front.Checked = false;
			buttonDefinition3D_View_Back.Checked = false;

			// The view is changed before the redraw so the rebuilt drawing uses the new
			// orientation.
			DefinitionViewOutside();

			UpdateDefinitionProfileDrawing3D();
			// Module1.muh is given the coordinate drawing and Module1.mug of the main drawing
			// pointer after the redraw, and the coordinate control is invalidated so it repaints
			// with the result.
			Module1.muh(m_DefinitionProfileDrawing3DCoordDrawing, Module1.mug(m_pDefinitionProfileDrawing3D));
			m_DefinitionProfileDrawing3DCoord.Invalidate();
		}

		private unsafe void buttonDefinition3D_View_Inside_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the outside view: check state, view change, redraw, coordinate
			// drawing refresh.
			buttonDefinition3D_View_Outside.Checked = false;
			buttonDefinition3D_View_Inside.Checked = true;
			buttonDefinition3D_View_Top.Checked = false;
			buttonDefinition3D_View_Bottom.Checked = false;
			buttonDefinition3D_View_Front.Checked = false;
			buttonDefinition3D_View_Back.Checked = false;

			DefinitionViewInside();

			UpdateDefinitionProfileDrawing3D();
			Module1.muh(m_DefinitionProfileDrawing3DCoordDrawing, Module1.mug(m_pDefinitionProfileDrawing3D));
			m_DefinitionProfileDrawing3DCoord.Invalidate();
		}

		private unsafe void buttonDefinition3D_View_Top_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the other view buttons, with only the top button checked.
			buttonDefinition3D_View_Outside.Checked = false;
			buttonDefinition3D_View_Inside.Checked = false;
			buttonDefinition3D_View_Top.Checked = true;
			buttonDefinition3D_View_Bottom.Checked = false;
			buttonDefinition3D_View_Front.Checked = false;
			buttonDefinition3D_View_Back.Checked = false;

			DefinitionViewTop();

			UpdateDefinitionProfileDrawing3D();
			Module1.muh(m_DefinitionProfileDrawing3DCoordDrawing, Module1.mug(m_pDefinitionProfileDrawing3D));
			m_DefinitionProfileDrawing3DCoord.Invalidate();
		}

		private unsafe void buttonDefinition3D_View_Bottom_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the other view buttons, with only the bottom button checked.
			buttonDefinition3D_View_Outside.Checked = false;
			buttonDefinition3D_View_Inside.Checked = false;
			buttonDefinition3D_View_Top.Checked = false;
			buttonDefinition3D_View_Bottom.Checked = true;
			buttonDefinition3D_View_Front.Checked = false;
			buttonDefinition3D_View_Back.Checked = false;

			DefinitionViewBottom();

			UpdateDefinitionProfileDrawing3D();
			Module1.muh(m_DefinitionProfileDrawing3DCoordDrawing, Module1.mug(m_pDefinitionProfileDrawing3D));
			m_DefinitionProfileDrawing3DCoord.Invalidate();
		}

		private unsafe void buttonDefinition3D_View_Front_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the other view buttons, with only the front button checked.
			buttonDefinition3D_View_Outside.Checked = false;
			buttonDefinition3D_View_Inside.Checked = false;
			buttonDefinition3D_View_Top.Checked = false;
			buttonDefinition3D_View_Bottom.Checked = false;
			buttonDefinition3D_View_Front.Checked = true;
			buttonDefinition3D_View_Back.Checked = false;

			DefinitionViewFront();

			UpdateDefinitionProfileDrawing3D();
			Module1.muh(m_DefinitionProfileDrawing3DCoordDrawing, Module1.mug(m_pDefinitionProfileDrawing3D));
			m_DefinitionProfileDrawing3DCoord.Invalidate();
		}

		private unsafe void buttonDefinition3D_View_Back_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the other view buttons, with only the back button checked.
			buttonDefinition3D_View_Outside.Checked = false;
			buttonDefinition3D_View_Inside.Checked = false;
			buttonDefinition3D_View_Top.Checked = false;
			buttonDefinition3D_View_Bottom.Checked = false;
			buttonDefinition3D_View_Front.Checked = false;
			buttonDefinition3D_View_Back.Checked = true;

			DefinitionViewBack();

			UpdateDefinitionProfileDrawing3D();
			Module1.muh(m_DefinitionProfileDrawing3DCoordDrawing, Module1.mug(m_pDefinitionProfileDrawing3D));
			m_DefinitionProfileDrawing3DCoord.Invalidate();
		}

		private unsafe void buttonDefinition3D_ShowOppositeProfile_Click(object sender, System.EventArgs e)
		{
			// Profile information is requested with argument 2; when it is null the button state
			// is not changed, but the drawing is still rebuilt.
			H_ProfileInformation* pProfileInfo = GetDefinitionProfileInformation(2);
			if (pProfileInfo != null)
			{
				// The button's current check state decides the new value; the button is flipped
				// and the same value is passed to Module1.muf.
				if (buttonDefinition3D_ShowOppositeProfile.Checked)
				{
					buttonDefinition3D_ShowOppositeProfile.Checked = false;
					Module1.muf(pProfileInfo, false);
				}
				else
				{
					buttonDefinition3D_ShowOppositeProfile.Checked = true;
					Module1.muf(pProfileInfo, true);
				}
			}
			UpdateDefinitionProfileDrawing3D();
		}

		private void toolStripButtonShowAllViews_Click(object sender, System.EventArgs e)
		{
			// Flips the flag only; no button check state is changed here, and the drawing is
			// rebuilt to apply it.
			if (m_bShowAllViews)
			{
				m_bShowAllViews = false;
			}
			else
			{
				m_bShowAllViews = true;
			}
			UpdateDefinitionProfileDrawing3D();
		}

		private void buttonDefinition3D_ArrowsZoom_Click(object sender, System.EventArgs e)
		{
			// The flag is not passed to the drawing object here; it takes effect through the
			// rebuild below.
			if (m_bDefinitionShowArrowsZoom)
			{
				m_bDefinitionShowArrowsZoom = false;
				buttonDefinition3D_ArrowsZoom.Checked = false;
			}
			else
			{
				m_bDefinitionShowArrowsZoom = true;
				buttonDefinition3D_ArrowsZoom.Checked = true;
			}
			UpdateDefinitionProfileDrawing3D();
		}
//------------------------------------------------------
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Each of the six menu items sets insert side n and shows image n-1; for example item
			// 3 sets side 3 and Images[2]. The dropdown takes the clicked item's background color.
			m_DefinitionArticleInsertSide = 1;
			Color lava = ((ToolStripMenuItem)sender).BackColor;
			((ToolStripMenuItem)sender).GetCurrentParent().BackColor = lava;
			toolStripDropDownButtonDefinitionArticleSide.Image = imageList1.Images[0];
			((ToolStripMenuItem)sender).GetCurrentParent().Invalidate();
			// Update forces the invalidated areas to paint immediately, before the possibly longer
			// drawing rebuild.
			this.Update();
			UpdateDefinitionProfileDrawing3D();
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			// Side 2 with image index 1; otherwise the same steps as the other side items.
			m_DefinitionArticleInsertSide = 2;
			Color lava = ((ToolStripMenuItem)sender).BackColor;
			((ToolStripMenuItem)sender).GetCurrentParent().BackColor = lava;
			toolStripDropDownButtonDefinitionArticleSide.Image = imageList1.Images[1];
			toolStripDropDownButtonDefinitionArticleSide.Invalidate();
			this.Update();
			UpdateDefinitionProfileDrawing3D();
		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			// Side 3 with image index 2; otherwise the same steps as the other side items.
			m_DefinitionArticleInsertSide = 3;
			Color lava = ((ToolStripMenuItem)sender).BackColor;
			((ToolStripMenuItem)sender).GetCurrentParent().BackColor = lava;
			toolStripDropDownButtonDefinitionArticleSide.Image = imageList1.Images[2];
			toolStripDropDownButtonDefinitionArticleSide.Invalidate();
			
			this.Update();
			UpdateDefinitionProfileDrawing3D();
		}

		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			// Side 4 with image index 3; otherwise the same steps as the other side items.
			m_DefinitionArticleInsertSide = 4;
			Color lava = ((ToolStripMenuItem)sender).BackColor;
			((ToolStripMenuItem)sender).GetCurrentParent().BackColor = lava;
			toolStripDropDownButtonDefinitionArticleSide.Image = imageList1.Images[3];
			toolStripDropDownButtonDefinitionArticleSide.Invalidate();

			this.Update();
			UpdateDefinitionProfileDrawing3D();
		}

		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			// Side 5 with image index 4; otherwise the same steps as the other side items.
			m_DefinitionArticleInsertSide = 5;
			Color lava = ((ToolStripMenuItem)sender).BackColor;
			((ToolStripMenuItem)sender).GetCurrentParent().BackColor = lava;
			toolStripDropDownButtonDefinitionArticleSide.Image = imageList1.Images[4];
			toolStripDropDownButtonDefinitionArticleSide.Invalidate();

			this.Update();
			UpdateDefinitionProfileDrawing3D();
		}

		private void toolStripMenuItem6_Click(object sender, EventArgs e)
		{
			// Side 6 with image index 5; otherwise the same steps as the other side items.
			m_DefinitionArticleInsertSide = 6;
			Color lava = ((ToolStripMenuItem)sender).BackColor;
			((ToolStripMenuItem)sender).GetCurrentParent().BackColor = lava;
			toolStripDropDownButtonDefinitionArticleSide.Image = imageList1.Images[5];
			toolStripDropDownButtonDefinitionArticleSide.Invalidate();

			this.Update();
			UpdateDefinitionProfileDrawing3D();
		}

        /// <summary>
        /// Resets direct child controls by exact type: text boxes are emptied, combo boxes lose
        /// their selection and check boxes are cleared. Only GroupBox children are visited
        /// recursively.
        /// </summary>
        private void CleanupControls(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control ctr in control.Controls)
            {
                Type t = ctr.GetType();
                // The comparison is on the exact runtime type, so subclasses of these controls are
                // left untouched.
                if (t == typeof(TextBox))
                {
                    ctr.Text = "";
                }
                else if (t == typeof(GroupBox))
                {
                    CleanupControls(ctr);
                }
                else if (t == typeof(ComboBox))
                {
                    (ctr as ComboBox).SelectedItem = null;
                }
                else if (t == typeof(CheckBox))
                {
                    (ctr as CheckBox).Checked = false;
                }
            }
        }

        private void UpdateControlsAndDrawing()
        {
            UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>
        /// Only the Enter key (carriage return) triggers the update; other keys are ignored here.
        /// </summary>
        private void TextBoxUpdateReactionToKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                UpdateControlsAndDrawing();
            }
        }

        private void SwitchMainAndSecondaryView()
        {
            // The panel swap and toolbar toggle run with layout suspended; ResumeLayout(true) then
            // performs one layout pass for the new arrangement.
            base.SuspendLayout();
            PanelSwitch ps = new PanelSwitch(this.panelMainView, this.panelSecondaryView);
            ps.Switch();
             // Toggling instead of setting a fixed value means each call reverses the previous
             // one, in step with the panel swap.
             toolStripDefDrawing.Visible = !toolStripDefDrawing.Visible;
            base.ResumeLayout(true);
			//update the drawings
            m_DefinitionProfileDrawing3D.Invalidate();
            m_DefinitionProfileDrawing3DCoord.Invalidate();
        }

        private void buttonSwitchView_Click(object sender, EventArgs e)
        {
            SwitchMainAndSecondaryView();
        }

		/// <summary>
		/// If an object is selected in the tree-view -> show the corresponding data of the object.
		/// </summary>
		private unsafe void UpdateSubPropertyGridControls()
		{
			//subarticle
			if (treeViewDefinitionSubArticles.SelectedNode != null && m_pCurrSubArticle != null && propertyGridSubarticle.SelectedObject != null)
			{
				// The sub-article grid is refreshed only when a node is selected, a current
				// sub-article exists and the grid has an object; each of the three grids is
				// checked independently.
				UpdateSubPropertyGridWinformControl(propertyGridSubarticle);
			}

			//mechanical properties
			if (m_pCurrSubMechanicalProperty != null
				&& dataGridViewDefinitionMechanicalProperties.CurrentCell != null)
			{
				// Needs both a current mechanical property and a current cell in its grid.
				UpdateSubPropertyGridWinformControl(propertyGridMechanicalProperties);
			}

			//elements
			if (dataGridViewPieceArticleElements.CurrentCell != null)
			{
				// Only a current cell in the elements grid is required.
				UpdateSubPropertyGridWinformControl(propertyGridPieceArticleElement);
			}
		}
	}
}
