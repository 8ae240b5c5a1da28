/*
 * Edits one job item in an embedded WinForms panel. It validates the item number, quantity,
 * surface finish and width/height, and reports the outcome through
 * Manager.IsEmbededFormDataValidated. It also fills the surface-finish and glass autocomplete
 * combo boxes, writes VAT and printed-on-estimate flags to the native H_JobItem and article
 * commands, and manages the additional-cost and additional-article grids and the comment tabs.
 * Many click handlers only queue a matching *_DoClick or tab-opening method with BeginInvoke, so
 * the work runs after the UI event has returned. Native data is reached through
 * CurrentItem.Construction pointers, and GC.KeepAlive(this) keeps the control reachable until each
 * method's native work is done.
 */
namespace Ccs
{
    using System;
    using Velranex;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Kernel.dotnet;
    using Kernel.dotnet.MathUtils;
    using Kernel.dotnet.Translation;
    using Presentation.Velranex;
    using Presentation.StaticConstruction;
    using Presentation.Winforms;
    using Presentation.Winforms.CustomControls;
    using Presentation.WPF;
    using Presentation.WPF.VariableExpression;
    using Kernel.dotnet.wrapper;

public unsafe partial class Dlg_WU_Item : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        /// <summary>
        /// Checks the item number typed in textBox2 and returns true when it is acceptable. Folder
        /// items always pass. For other items, an empty text or any of the listed characters (space
        /// and dot included) fails first with "Invalid Item Number". Only well-formed text reaches
        /// HN_Item.IsValidItemNumber, and a false result there shows "Duplicated Item Number".
        /// Example: "A 12" fails on the space, while "A12" goes on to the duplicate check. At most
        /// one message box is shown per call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
private bool ValidateEdvNo()
        {
            bool isValid = true;
            HN_Translation t = new HN_Translation("WU_JOBITEM");
            if (this.CurrentItem.TypeObject != CCS_pt_type.PT_FOLDER)
            {
                char[] invalidChars = new char[] { 
                    '?', '*', '\\', '.', ',', ';', ':', '|', '[', ']', 
                    '<', '>', '=', '+', '^', '@', '/', ' '
                 };
                string someText = this.textBox2.Text;
                // The character check runs first, so the duplicate lookup never sees text it would
                // reject anyway.
                if ((someText.IndexOfAny(invalidChars) >= 0) || (someText.Length == 0))
                {
                    isValid = false;
                    System.Windows.Forms.MessageBox.Show(t.Get(44, "Invalid Item Number"), t.Get(39, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!((HN_Item)CurrentItem).IsValidItemNumber(someText))
                {
                    isValid = false;
                    System.Windows.Forms.MessageBox.Show(t.Get(38, "Duplicated Item Number"), t.Get(39, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // The translation object is disposed on every path, including when the item is a
            // folder.
            if (t != null) t.Dispose();
            GC.KeepAlive(this);
            return isValid;
        }

/// <summary>
/// The surface-finish combo box and its picker button are always switched together.
/// </summary>
private void SetSurfaceFinishEnabled(bool isEnabled)
        {
            this.cb_SurfaceFinish.Enabled = isEnabled;
            this.buttonSelectSurfaceFinish.Enabled = isEnabled;
            GC.KeepAlive(this);
        }

/// <summary>
/// All three glass controls (combo box, open button, database picker) share one enabled state.
/// </summary>
private void SetGlassEnabled(bool isEnabled)
        {
            this.cb_Glass.Enabled = isEnabled;
            this.btnOpenGlass.Enabled = isEnabled;
            this.buttonSelectGlassDbId.Enabled = isEnabled;
            GC.KeepAlive(this);
        }

/// <summary>
/// Starts an IFC export of the current item. Nothing happens for non-HN_Item items, for a null
/// construction, or when MetaDataShowSettings returns false for that construction and description.
/// </summary>
private void ExportCurrentItem()
        {
            HN_Item currentItem = this.CurrentItem as HN_Item;
            if (currentItem != null)
            {
                H_Construction* construction = currentItem.Construction;
                if ((construction != null) && this.MetaDataShowSettings(construction, currentItem.Description, true))
                {
                    this.m_pManager.IfcExportJobItem(currentItem);
                }
            }
            GC.KeepAlive(this);
        }

/// <summary>
/// Copies the VAT choice from CBX_VAT into the native job item. The previous type is read, then the
/// stored type is reset to 0 before any check. A non-zero value is written back only when the job
/// exists, its project has a price list with VAT management on, and the combo box yields an ID of 0
/// or more. Example: previous 2, combo 3 and a parent with a non-zero enforcement level gives a
/// warning, then a reset of pricing, spreading and enforcement, then SetVatType(3). A combo ID of
/// -1 leaves the type at 0.
/// </summary>
private void SetVat()
        {
            H_Job* hJob;
            HN_Item currentItem = this.CurrentItem as HN_Item;
            if (currentItem != null)
            {
                H_JobItem* construction = (H_JobItem*)currentItem.Construction;
                if (construction != null)
                {
                    uint previousVatType = construction->GetVatType();
                    // Clearing before the checks means every early exit leaves the VAT type at 0
                    // rather than at its old value.
                    construction->SetVatType(0);
                    hJob = construction->GetJob();
                    if ((hJob != null) && (hJob->GetProject()->GetPriceList() != null) && hJob->GetProject()->GetPriceList()->GetPriceSettings()->IsVatManaged())
                    {
                        int iDFromComboBox = Module1.GetIDFromComboBox(this.CBX_VAT);
                        if (iDFromComboBox >= 0)
                        {
                            // The pricing reset runs only when the VAT type actually changed and
                            // the parent job enforces levels. Setting the same type again skips
                            // it.
                            if ((previousVatType != iDFromComboBox) && (currentItem.JobParent != null) && (currentItem.JobParent.EnforcementLevel != 0))
                            {
                                HN_Translation t = new HN_Translation("WU_JOB");
                                MessageBox.Show(t.Get(126, "__Because job item VAT definition has been changed, spreading and enforcement values have to be reset."), t.Get(0x415, "__Spreading and Enforcement"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                if (t != null) t.Dispose();
                                // The wait cursor covers only the reset call, and the default
                                // cursor is restored right after it.
                                Manager.CursorWait();
                                currentItem.JobParent.ResetPricingLabelAndSpreadingAndEnforcement();
                                Manager.CursorDefault();
                            }
                            construction->SetVatType((uint)iDFromComboBox);
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }

/// <summary>
/// Fills the two autocomplete combo boxes once. Surface finish gets the variable items plus
/// completion entries, with an "Unlink" image for completions and a "Link" image for items. Glass
/// items are added in a fixed order: separator, three menu entries, separator, then the variables.
/// The menus therefore always sit above the variable list.
/// </summary>
private void InitAutoCompleteListCombobox()
        {
            HN_Translation trans = new HN_Translation("WU_JOBITEM");
            /* surface */
            this.cb_SurfaceFinish.Items.AddRange(this.m_pCompletionSurfaceFinish.VariableList.ToArray());
            this.cb_SurfaceFinish.AutoCompleteListSource.AddRange(this.m_pCompletionSurfaceFinish.CompletionList.ToArray());
            this.cb_SurfaceFinish.ImageCompletion = this.imageList16x16.Images["Unlink"];
            this.cb_SurfaceFinish.ImageItems = this.imageList16x16.Images["Link"];
            /* glass */
            this.cb_Glass.Items.Add(new CcsAutoCompleteComboboxItemSeparator());
            // The first menu entry has MenuId -1, a Tag of true and no description callback. The
            // other two have MenuId 0 and 5, a Tag of false, and callbacks that fetch the current
            // panel or glass description.
            VelranexAutoCompleteComboboxItemMenu menu = new VelranexAutoCompleteComboboxItemMenu();
            menu.type = 2;
            menu.Description = trans.Get(0x5D, "_Create from..");
            menu.Image = this.imageList16x16.Images["Menu"];
            menu.MenuId = -1;
            menu.Tag = true;
            this.cb_Glass.Items.Add(menu);
            VelranexAutoCompleteComboboxItemMenu menu2 = new VelranexAutoCompleteComboboxItemMenu();
            menu2.type = 2;
            menu2.Description = trans.Get(0x4d, "_Create/modify panel");
            menu2.Image = this.imageList16x16.Images["Menu"];
            menu2.MenuId = 0;
            menu2.getDescription = new functionGetStringPtr(this.GetPanelDescription);
            menu2.Tag = false;
            this.cb_Glass.Items.Add(menu2);
            VelranexAutoCompleteComboboxItemMenu menu3 = new VelranexAutoCompleteComboboxItemMenu();
            menu3.type = 2;
            menu3.Description = trans.Get(0x4e, "_Create/modify glass");
            menu3.MenuId = 5;
            menu3.Image = this.imageList16x16.Images["Menu"];
            menu3.getDescription = new functionGetStringPtr(this.GetGlassDescription);
            menu3.Tag = false;
            this.cb_Glass.Items.Add(menu3);
            this.cb_Glass.Items.Add(new CcsAutoCompleteComboboxItemSeparator());
            this.cb_Glass.AutoCompleteListSource.AddRange(this.m_pCompletionGlassTable.CompletionList.ToArray());
            this.cb_Glass.ImageCompletion = this.imageList16x16.Images["GlassTable"];
            this.cb_Glass.ImageItems = this.imageList16x16.Images["Link"];
            this.cb_Glass.Items.AddRange(this.m_pCompletionGlassTable.VariableList.ToArray());
            // The glass combo box is set to always select its first entry.
            this.cb_Glass.AlwaysSelectedFirst = true;
            if (trans != null) trans.Dispose();
            GC.KeepAlive(this);
        }

/// <summary>
/// Maps a fixed-glazing type to its panel or glass-table description. Any other type gives an empty
/// string.
/// </summary>
private string GetTypeDescription(FixedGlazingType type)
        {
            if (FixedGlazingType.FIXED_GLAZING_TYPE_PANEL == type)
            {
                return this.GetPanelDescription();
            }
            if (FixedGlazingType.FIXED_GLAZING_TYPE_GLASSTABLE == type)
            {
                return this.GetGlassDescription();
            }
            return "";
        }

/// <summary>
/// Each Update*BtnStatus method only swaps the button image through SwitchButtonEnableDisable,
/// based on whether its section has content.
/// </summary>
private void UpdateFaArticleACostBtnStatus()
        {
            this.SwitchButtonEnableDisable(this.btnFtAAdditionalCost, this.HasArticleAndAdditionalCost());
        }

private void UpdateFaAddArticleBtnStatus()
        {
            // The article button counts as enabled as soon as the binding source holds at least
            // one row.
            int hasArticles = (this.bindingSourceAddArticles.Count == 0) ? 0 : 1;
            this.SwitchButtonEnableDisable(this.btnFAAdditionalArticle, hasArticles != 0);
        }

/// <summary>
/// The remarks button is enabled when any of the three rich-text editors holds non-whitespace plain
/// text. Null editors are skipped, and the OR keeps an earlier true from being overwritten by a
/// later empty editor.
/// </summary>
private void UpdateFaRemarksBtnStatus()
        {
            bool isEnabled = false;
            if (this.m_RichTextEditorRemarks != null)
            {
                isEnabled = !string.IsNullOrWhiteSpace(this.m_RichTextEditorRemarks.GetRemarkWithoutRftFormat()) || isEnabled;
            }
            if (this.m_RichTextEditorEstimate != null)
            {
                isEnabled = !string.IsNullOrWhiteSpace(this.m_RichTextEditorEstimate.GetRemarkWithoutRftFormat()) || isEnabled;
            }
            if (this.m_RichTextEditorFabrication != null)
            {
                isEnabled = !string.IsNullOrWhiteSpace(this.m_RichTextEditorFabrication.GetRemarkWithoutRftFormat()) || isEnabled;
            }
            this.SwitchButtonEnableDisable(this.btnFARemarks, isEnabled);
        }

/// <summary>
/// Returns the comment tab whose header rectangle contains the mouse, or null when the cursor is
/// over no header. The screen cursor position is converted to TAB_Comments client coordinates
/// before each hit test.
/// </summary>
private TabPage TabHoverTab()
        {
            for (int i = 0; i <= (this.TAB_Comments.TabCount - 1); i++)
            {
                if (this.TAB_Comments.GetTabRect(i).Contains(this.TAB_Comments.PointToClient(Cursor.Position)))
                {
                    TabPage page = this.TAB_Comments.TabPages[i];
                    GC.KeepAlive(this);
                    return page;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

/// <summary>
/// Both indices are read before any assignment, so the second write uses tp2's original position
/// rather than the one just overwritten.
/// </summary>
private void SwapTabPages(TabPage tp1, TabPage tp2)
        {
            int index = this.TAB_Comments.TabPages.IndexOf(tp1);
            int index2 = this.TAB_Comments.TabPages.IndexOf(tp2);
            this.TAB_Comments.TabPages[index] = tp2;
            this.TAB_Comments.TabPages[index2] = tp1;
            GC.KeepAlive(this);
        }

/// <summary>
/// Strips the panel down for thermal stand-alone mode. The drawing, machining, part-list and export
/// buttons are hidden, and the remaining buttons move into their slots. Price, VAT, additional-cost
/// and additional-article controls are hidden, and the estimate and fabrication tabs are removed.
/// </summary>
private void InitThermalStandaloneMod()
        {
            this.drawingGeneratorButton.Visible = false;
            this.machiningButton.Visible = false;
            this.jobItemPartListButton.Visible = false;
            this.exportMenuButton.Visible = false;
            Point location = this.drawingGeneratorButton.Location;
            this.BT_Construction.Location = location;
            this.renderingMenuStripButton.Location = this.machiningButton.Location;
            Point point = this.jobItemPartListButton.Location;
            // The commands button takes the part-list button's position shifted 15 pixels to the
            // right.
            Point point2 = new Point(this.jobItemPartListButton.Location.X + 15, point.Y);
            this.commandsButton.Location = point2;
            this.LBL_Price.Visible = false;
            this.TXT_Price.Visible = false;
            this.LBL_VAT.Visible = false;
            this.CBX_VAT.Visible = false;
            this.expPanelAdditionalCost.Visible = false;
            this.expPanelAdditionalArticles.Visible = false;
            this.TAB_Comments.TabPages.Remove(this.Tab_Item_Estimate);
            this.TAB_Comments.TabPages.Remove(this.Tab_Item_Fabrication);
            GC.KeepAlive(this);
        }
        
/// <summary>
/// Normalises a typed dimension to one decimal place. Commas become dots and the text is parsed
/// with en-US rules, so "12,34" becomes 12.34, rounds to 12.3 and is then formatted by
/// Module1.DoubleToString. Text that fails to parse (for example "abc") yields 0.0.
/// </summary>
private string ProperFormatDimension(string str)
        {
            double value;
            CultureInfo info = new CultureInfo("en-US");
            str = str.Replace(',', '.');
            try
            {
                value = Convert.ToDouble(str, info);
                value = Math.Round(value, 1);
            }
            catch (FormatException)
            {
                value = 0.0;
            }
            string str2 = Module1.DoubleToString(value, 1);
            GC.KeepAlive(this);
            return str2;
        }

private void InitDescription()
        {
            // The description shown comes from the current item's stored Description;
            // SetDescription handles the empty case.
            this.SetDescription(this.CurrentItem.Description);
            GC.KeepAlive(this);
        }

/// <summary>
/// Chooses the construction-view label by translation key 90 + index, where index 1 and 2 are the
/// two recognised orientations and 0 is the generic text. In front-rendering thumbnail mode the
/// viewer's current orientation decides. Otherwise workspace parameters 6, 1 and 0 are compared
/// exactly against (0, π/2, 0) for 1 or (π, π/2, 0) for 2, so any other value, even a tiny
/// difference, gives key 90.
/// </summary>
private void refreshLabelConstructionView()
        {
            HN_Translation translation = new HN_Translation("WU_JOBITEM");
            int index = 0;
            if (meThumbnailRenderingSettingState == eSavedPictureType.ePicture3D_RENDERING_MODE_EXT_POS_FRONT)
            {
                if (this.sceneGraphViewer.IsViewMostlyFront())
                {
                    index = 1;
                }
                else if (this.sceneGraphViewer.IsViewMostlyBack())
                {
                    index = 2;
                }
            }
            else if ((Module1.GetWsParameter(CurrentItem.Construction, 6) == 0.0) && (Module1.GetWsParameter(CurrentItem.Construction, 1) == 1.5707963267948966) && (Module1.GetWsParameter(CurrentItem.Construction, 0) == 0.0))
            {
                index = 1;
            }
            else if ((Module1.GetWsParameter(CurrentItem.Construction, 6) == Math.PI) && (Module1.GetWsParameter(CurrentItem.Construction, 1) == 1.5707963267948966) && (Module1.GetWsParameter(CurrentItem.Construction, 0) == 0.0))
            {
                index = 2;
            }
            translation.Translate(lViewSide, index + 90, "__Construction view");
            if (translation != null) translation.Dispose();
            GC.KeepAlive(this);
        }

/// <summary>
/// Changes only the button image, not Button.Enabled. The button's Tag must hold the enabled image
/// index as integer text (int.Parse throws otherwise), and the disabled image is the next index.
/// Example: Tag "4" shows image 4 when enabled and 5 when disabled.
/// </summary>
private void SwitchButtonEnableDisable(Button button, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            int enabledImageIndex = int.Parse(button.Tag.ToString());
            button.ImageIndex = enable ? enabledImageIndex : (enabledImageIndex + 1);
            GC.KeepAlive(this);
        }

/// <summary>
/// Updates the description box only in normal show mode; other modes leave it untouched. An empty
/// or null description shows the item Code in italics instead, otherwise the description is shown
/// in a regular font. The Leave handler is removed before and re-added after the update, so it
/// stays subscribed exactly once.
/// </summary>
private void SetDescription(string description)
        {
            if (Manager.ShowModeType != E_SHOW_MODE_TYPE.eNORMAL)
            {
                GC.KeepAlive(this);
            }
            else
            {
                this.textBoxDescription.Leave -= new EventHandler(this.textBoxDescription_TextChanged);
                if (string.IsNullOrEmpty(description))
                {
                    Font font2 = new Font(this.textBoxDescription.Font.FontFamily, this.textBoxDescription.Font.Size, FontStyle.Italic);
                    this.textBoxDescription.Font = font2;
                    this.textBoxDescription.Text = CurrentItem.Code;
                }
                else
                {
                    Font font = new Font(this.textBoxDescription.Font.FontFamily, this.textBoxDescription.Font.Size);
                    this.textBoxDescription.Font = font;
                    this.textBoxDescription.Text = description;
                }
                this.textBoxDescription.Leave += new EventHandler(this.textBoxDescription_TextChanged);
                GC.KeepAlive(this);
            }
        }

/// <summary>
/// Reloads the surface-finish data and rebuilds only the autocomplete source. Entries already in
/// Items are not refreshed.
/// </summary>
private void UpdateCompletionList()
        {
            this.m_pCompletionSurfaceFinish.InitRessourcesListData();
            this.cb_SurfaceFinish.AutoCompleteListSource.Clear();
            this.cb_SurfaceFinish.AutoCompleteListSource.AddRange(this.m_pCompletionSurfaceFinish.CompletionList.ToArray());
            GC.KeepAlive(this);
        }
        
/// <summary>
/// Adding or removing article rows keeps the additional-article button image in step with the row
/// count.
/// </summary>
private void dataGridViewAddArticles_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.UpdateFaAddArticleBtnStatus();
        }

private void dataGridViewAddArticles_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.UpdateFaAddArticleBtnStatus();
        }

/// <summary>
/// On load, the costs grid starts with no selection or current cell. The additional-cost panel
/// opens if there is article or cost content, or if the item itself is an
/// additional-costs-and-hours construction.
/// </summary>
private void Dlg_WU_Item_Load(object sender, EventArgs e)
        {
            this.dataGridViewAddCostsAndHours.ClearSelection();
            this.dataGridViewAddCostsAndHours.CurrentCell = null;
            if (this.HasArticleAndAdditionalCost() || (((H_JobItem*)fCurrentItem.Construction)->GetConstructionType() == ConstructionCommandType.cmctAdditionalCostsAndHours))
            {
                this.expPanelAdditionalCost.Expand();
            }
            else
            {
                this.expPanelAdditionalCost.Collapse();
            }
            GC.KeepAlive(this);
        }

/// <summary>
/// Setting Cancel on a failed check keeps focus in the item-number box until the number is valid.
/// </summary>
private void textBox2_Validating(object sender, CancelEventArgs e)
        {
            if (this.ValidateEdvNo())
            {
                Manager.IsEmbededFormDataValidated = true;
            }
            else
            {
                Manager.IsEmbededFormDataValidated = false;
                e.Cancel = true;
            }
            GC.KeepAlive(this);
        }

/// <summary>
/// Append inserts right after the current cost row. Insert (below) uses the current row's own
/// index, and both use 0 when no row is current. Example: current row at index 2 gives 3 for append
/// and 2 for insert.
/// </summary>
private void AppendLine_Click(object sender, EventArgs e)
        {
            HN_JobItemAddCostsAndHoursRow hcosts = (HN_JobItemAddCostsAndHoursRow)this.bindingSourceAddCosts.Current;
            int rowindex = (hcosts != null) ? (this.bindingSourceAddCosts.IndexOf(hcosts) + 1) : 0;
            this.AddNewLine(hcosts, rowindex, false);
            GC.KeepAlive(this);
        }

private void InsertLine_Click(object sender, EventArgs e)
        {
            HN_JobItemAddCostsAndHoursRow hcosts = (HN_JobItemAddCostsAndHoursRow)this.bindingSourceAddCosts.Current;
            int rowindex = (hcosts != null) ? this.bindingSourceAddCosts.IndexOf(hcosts) : 0;
            this.AddNewLine(hcosts, rowindex, false);
            GC.KeepAlive(this);
        }

/// <summary>
/// Repeat uses the same position as append but passes true so the new line is built as a repeat of
/// the current row.
/// </summary>
private void RepeatLine_Click(object sender, EventArgs e)
        {
            HN_JobItemAddCostsAndHoursRow hcosts = (HN_JobItemAddCostsAndHoursRow)this.bindingSourceAddCosts.Current;
            int rowindex = (hcosts != null) ? (this.bindingSourceAddCosts.IndexOf(hcosts) + 1) : 0;
            this.AddNewLine(hcosts, rowindex, true);
            GC.KeepAlive(this);
        }

/// <summary>
/// Each article menu entry only chooses the construction command type passed to AddNewArticle.
/// </summary>
private void lengthArticle_Click(object sender, EventArgs e)
        {
            this.AddNewArticle(ConstructionCommandType.cmctExtraLengthArticle);
        }

private void pieceArticle_Click(object sender, EventArgs e)
        {
            this.AddNewArticle(ConstructionCommandType.cmctExtraPieceArticle);
        }

private void additionalPieceArticle_Click(object sender, EventArgs e)
        {
            this.AddNewArticle(ConstructionCommandType.cmctSpecialPieceArticle);
        }

private void AdditionalGlass_Click(object sender, EventArgs e)
        {
            this.AddNewArticle(ConstructionCommandType.cmctExtraPane);
        }

/// <summary>
/// Tab 1 of the construction editor is the commands tab; the click handler below defers opening it
/// through BeginInvoke.
/// </summary>
private void OpenCommandsTab()
        {
            this.EditConstruction(1);
        }

private void OnCommandsClick(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.OpenCommandsTab);
            base.BeginInvoke(method);
        }

/// <summary>
/// Opens the object-information editor of the current item, and does nothing when no item is
/// loaded.
/// </summary>
private void btnHistory_DoClick()
        {
            if (this.fCurrentItem != null)
            {
                this.fCurrentItem.EditObjectInfo();
            }
            GC.KeepAlive(this);
        }

private void btnHistory_Click(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.btnHistory_DoClick);
            base.BeginInvoke(method);
        }

private void buttonSelectSurfaceFinish_Click(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.buttonSelectSurfaceFinish_DoClick);
            base.BeginInvoke(method);
        }

/// <summary>
/// A failed width or height check clears the validation flag and cancels. A passing check leaves
/// the flag as other validators set it.
/// </summary>
private void textBoxHeight_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateTextBoxHeight())
            {
                Manager.IsEmbededFormDataValidated = false;
                e.Cancel = true;
            }
            GC.KeepAlive(this);
        }

private void textBoxWidth_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateTextBoxWidth())
            {
                Manager.IsEmbededFormDataValidated = false;
                e.Cancel = true;
            }
            GC.KeepAlive(this);
        }

private void callMacro_Click(object sender, EventArgs e)
        {
            this.AddNewArticle(ConstructionCommandType.cmctMacroCall);
        }

private void btnOpenGlass_Click(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.btnOpenGlass_DoClick);
            base.BeginInvoke(method);
        }

/// <summary>
/// A right click on the label runs the article context-menu opening handler directly, with null
/// sender and arguments.
/// </summary>
private void L_AddArticles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.contextMSAddArticles_Opening(null, null);
            }
        }

private void userControl1_DoDoubleClick()
        {
            this.Elevation_DoDoubleClick();
        }

private void userControl1_DoubleClick(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.userControl1_DoDoubleClick);
            base.BeginInvoke(method);
        }

/// <summary>
/// F7 runs the construction only in normal show mode and only after every child control passes
/// validation.
/// </summary>
private void Dlg_WU_Item_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F7) && (Manager.ShowModeType == E_SHOW_MODE_TYPE.eNORMAL) && this.ValidateChildren())
            {
                this.btnExecuteConstruction_Click(null, null);
            }
        }

/// <summary>
/// Enter triggers the width or height check immediately; its result is ignored here, and the
/// Validating handlers still apply on focus loss.
/// </summary>
private void textBoxWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ValidateTextBoxWidth();
            }
        }

private void textBoxHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ValidateTextBoxHeight();
            }
        }

/// <summary>
/// The fixed columns take 150 + 6 × 25 = 300 pixels, and column 3 gets the rest with a floor of 64.
/// Example: width 500 gives 200, and width 320 gives 20, which is raised to 64. AutoScroll is off
/// while the sizes change, then back on with horizontal scrolling disabled.
/// </summary>
private void tableLayoutPanelOptions_Resize(object sender, EventArgs e)
        {
            this.tableLayoutPanelOptions.AutoScroll = false;
            int width = this.tableLayoutPanelOptions.Width;
            this.tableLayoutPanelOptions.ColumnStyles[0].Width = 150f;
            this.tableLayoutPanelOptions.ColumnStyles[1].Width = 25f;
            this.tableLayoutPanelOptions.ColumnStyles[2].Width = 25f;
            int val = width - 300;
            int column3Width = (val > 0x40) ? val : 0x40;
            this.tableLayoutPanelOptions.ColumnStyles[3].Width = column3Width;
            this.tableLayoutPanelOptions.ColumnStyles[4].Width = 25f;
            this.tableLayoutPanelOptions.ColumnStyles[5].Width = 25f;
            this.tableLayoutPanelOptions.ColumnStyles[6].Width = 25f;
            this.tableLayoutPanelOptions.AutoScroll = true;
            this.tableLayoutPanelOptions.HorizontalScroll.Enabled = false;
            GC.KeepAlive(this);
        }

private void tbGlassVarName_Validated(object sender, EventArgs e)
        {
        }

/// <summary>
/// A double click on the elevation opens the framework tab (index 0) when the construction is
/// parametric, and otherwise runs the plain construction command.
/// </summary>
private void Elevation_DoDoubleClick()
        {
            if (this.CurrentItem.Construction->GetParametricStructure() != null)
            {
                GC.KeepAlive(this);
                this.EditConstruction(0);
            }
            else
            {
                this.BTN_Construction_DoClick();
            }
        }

/// <summary>
/// A click in column 5 of a data row (header row -1 is excluded) toggles the row's
/// printed-on-estimate flag. The flag is copied to the linked article and, for the five listed
/// command types, to the native command as 1 or 0. Other command types keep their native value.
/// ResetItem then redraws that row.
/// </summary>
private void dataGridViewAddArticles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            HN_JobItemOtherArticleRow oarow = (HN_JobItemOtherArticleRow)this.bindingSourceAddArticles.Current;
            if (((e.RowIndex >= 0) && (e.ColumnIndex == 5)) && (oarow != null))
            {
                oarow.PrintedEstimate = !oarow.PrintedEstimate;
                if (oarow.AddArticle != null)
                {
                    oarow.AddArticle.PrintedOnEstimate = oarow.PrintedEstimate;
                    if (oarow.AddArticle.ConstructionCommand != null)
                    {
                        switch (oarow.AddArticle.ConstructionCommand->GetCommandType())
                        {
                            case ConstructionCommandType.cmctSpecialPieceArticle:
                                ((H_ConstructionSpecialPieceArticle*)oarow.AddArticle.ConstructionCommand)->SetPrintedOnEstimates(oarow.PrintedEstimate ? 1 : 0);
                                break;

                            case ConstructionCommandType.cmctExtraPieceArticle:
                                ((H_ConstructionExtraPieceArticle*)oarow.AddArticle.ConstructionCommand)->SetPrintedOnEstimates(oarow.PrintedEstimate ? 1 : 0);
                                break;

                            // Set-piece commands are written through the extra-piece article
                            // pointer type.
                            case ConstructionCommandType.cmctSetPieceArticle:
                                ((H_ConstructionExtraPieceArticle*)oarow.AddArticle.ConstructionCommand)->SetPrintedOnEstimates(oarow.PrintedEstimate ? 1 : 0);
                                break;

                            case ConstructionCommandType.cmctExtraLengthArticle:
                                ((H_ConstructionExtraLengthArticle*)oarow.AddArticle.ConstructionCommand)->SetPrintedOnEstimates(oarow.PrintedEstimate ? 1 : 0);
                                break;

                            case ConstructionCommandType.cmctExtraPane:
                                ((H_ConstructionDefinitionExtraPane*)oarow.AddArticle.ConstructionCommand)->SetPrintedOnEstimates(oarow.PrintedEstimate ? 1 : 0);
                                break;
                        }
                    }
                }
                int rowindex = this.bindingSourceAddArticles.IndexOf(oarow);
                this.bindingSourceAddArticles.ResetItem(rowindex);
            }
            GC.KeepAlive(this);
        }

private void dataGridViewAddArticles_DoubleClick(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.EditAddArticles);
            base.BeginInvoke(method);
        }

/// <summary>
/// Cut copies first and deletes second, so the line is copied while it still exists.
/// </summary>
private void cutArticleLine_Click(object sender, EventArgs e)
        {
            this.copyArticleLine_Click(null, null);
            this.deleteArticleLine_Click(null, null);
        }

/// <summary>
/// Ctrl+X, Ctrl+C and Ctrl+V map to cut, copy and append; pasting always appends rather than
/// replacing.
/// </summary>
private void dataGridViewAddArticles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X))
            {
                this.cutArticleLine_Click(null, null);
            }
            else if (e.Control && (e.KeyCode == Keys.C))
            {
                this.copyArticleLine_Click(null, null);
            }
            else if (e.Control && (e.KeyCode == Keys.V))
            {
                this.appendArticleLine_Click(null, null);
            }
        }

/// <summary>
/// A right click on an unselected row moves the selection and current cell to that cell. A right
/// click on an already selected row leaves a multi-row selection intact.
/// </summary>
private void dataGridViewAddArticles_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (((((e.RowIndex >= 0) && (e.ColumnIndex >= 0)) && (e.Button == MouseButtons.Right)) && !this.dataGridViewAddArticles.Rows[e.RowIndex].Selected))
            {
                this.dataGridViewAddArticles.ClearSelection();
                this.dataGridViewAddArticles.CurrentCell = this.dataGridViewAddArticles[e.ColumnIndex, e.RowIndex];
            }
            GC.KeepAlive(this);
        }

/// <summary>
/// Stores the typed description on the item, calls LanguageObjectInfo, then shows the description
/// read back from the item rather than the typed text.
/// </summary>
private void btnEditDescription_DoClick()
        {
            if (this.CurrentItem != null)
            {
                this.CurrentItem.Description = this.textBoxDescription.Text;
                this.CurrentItem.LanguageObjectInfo();
                this.SetDescription(this.CurrentItem.Description);
            }
            GC.KeepAlive(this);
        }

private void btnEditDescription_Click(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.btnEditDescription_DoClick);
            base.BeginInvoke(method);
        }

/// <summary>
/// The checks short-circuit in the order item number, quantity, surface finish, width, height, so
/// the first failure stops the rest and cancels validation.
/// </summary>
private void Dlg_WU_Item_Validating(object sender, CancelEventArgs e)
        {
            if ((((this.ValidateEdvNo() && this.ValidateQuantity()) && this.ValidateSurfaceFinish()) && this.ValidateTextBoxWidth()) && this.ValidateTextBoxHeight())
            {
                Manager.IsEmbededFormDataValidated = true;
            }
            else
            {
                Manager.IsEmbededFormDataValidated = false;
                e.Cancel = true;
            }
            GC.KeepAlive(this);
        }

/// <summary>
/// Saves comments first, then resets the job's room preload info and turns off price-list
/// preloading before Manager.ExecuteConstruction runs. Afterwards the job item's recompute state is
/// set to 0. If the current item is not an HN_Item, or it has no construction, only the comments
/// and the execution run.
/// </summary>
private void ExecuteConstruction()
        {
            this.Set_Comments();
            H_JobItem* hCommand = null;
            HN_Item currentItem = CurrentItem as HN_Item;
            if (currentItem != null)
            {
                hCommand = (H_JobItem*)currentItem.Construction;
                if (hCommand != null)
                {
                    H_Job* hJob = hCommand->GetJob();
                    if (hJob != null)
                    {
                        RoomPreloadInfo roomPreloadInfo = hJob->GetRoomPreloadInfo();
                        roomPreloadInfo.ResetPreloadingInfo();
                        hJob->SetPreloadPriceList(false);
                    }
                }
            }
            Manager.ExecuteConstruction();
            if (hCommand != null)
            {
                hCommand->SetRecomputeState(0);
            }
            GC.KeepAlive(this);
        }

private void OpenDrawingGenTab()
        {
            this.EditConstruction(3);
        }

private void OpenFrameworkTab()
        {
            this.EditConstruction(0);
        }

/// <summary>
/// The machining tab index depends on application option 5: 4 when it is active, 3 otherwise.
/// </summary>
private void OpenMachiningTab()
        {
            int tabToSelect = 4;
            if (Module1.GetApplicationOptions()->IsOptionActive(5))
            {
                tabToSelect = 4;
            }
            else
            {
                tabToSelect = 3;
            }
            this.EditConstruction(tabToSelect);
        }

/// <summary>
/// The part list is queued on the main dialog's message loop rather than on this control's.
/// </summary>
private void OnJobItemPartListButtonClick(object sender, EventArgs e)
        {
            ((Dlg_WF_Main)Manager.DlgMain).BeginInvoke(new MFCallBack(this.DisplayJobItemPartList));
            GC.KeepAlive(this);
        }
    }
}
