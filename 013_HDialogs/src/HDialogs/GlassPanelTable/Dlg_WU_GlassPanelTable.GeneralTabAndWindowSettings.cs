using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        /// <summary>
        /// Metal-sheet layout of the general tab. Pane count, maximum size, price, step and
        /// order-number controls are hidden, and the rest totals are shown. Rows and columns are
        /// shifted by relative offsets, so calling this twice would shift them again.
        /// </summary>
        private void MetalSheetGeneralTab()
        {
            addLayer.Visible = false;
            lAmountOfPanes.Visible = false;
            ntbAmount.Visible = false;
            pAmountPanes.Visible = false;

            lMaxWidth.Visible = false;
            dtbMaxWidth.Visible = false;
            lMaxWidthUnit.Visible = false;
            pMaximumWidth.Visible = false;

            lMaxHeight.Visible = false;
            dtbMaxHeight.Visible = false;
            lMaxHeightUnit.Visible = false;
            pMaximumHeight.Visible = false;

            lTotalRestArea.Visible = true;
            ctTotalRestArea.Visible = true;
            lTotalRestPrice.Visible = true;
            ctTotalRestPrice.Visible = true;
            lRestWeight.Visible = true;
            ctRestWeight.Visible = true;
            lTotAdditionalPrice.Visible = true;
            ctTotAdditionalPrice.Visible = true;

            // Moves the rest-totals block so its left edge lines up with lSurchIrregShapedGlass.
            // With that label at 400 and lTotalRestArea at 250, every control shifts right by 150.
            // The offset must be read before lTotalRestArea moves.
            var dissLeft = lSurchIrregShapedGlass.Left-lTotalRestArea.Left;
            
            lTotalRestArea.Left += dissLeft;
            ctTotalRestArea.Left += dissLeft;
            lTotalRestPrice.Left += dissLeft;
            ctTotalRestPrice.Left += dissLeft;
            lRestWeight.Left += dissLeft;
            ctRestWeight.Left += dissLeft;
            lTotAdditionalPrice.Left += dissLeft;
            ctTotAdditionalPrice.Left += dissLeft;
            
            // This is read once, before any Top changes, because lTotalThickness itself moves
            // below. Every row moves up by the same amount and keeps its spacing. With weight at
            // 100 and thickness at 130, the shift is 30: weight goes to 70 and thickness to 100.
            int disputeTop = lTotalThickness.Top - lGenWeight.Top;

            lGenWeight.Top -= disputeTop;
            dtbWeight.Top -= disputeTop;
            lGenWeightUnit.Top -= disputeTop;
            pWeight.Top -= disputeTop;

            lMaxHWRatio.Top -= disputeTop;
            tbHRatio.Top -= disputeTop;
            lMaxHWRComma.Top -= disputeTop;
            tbWRatio.Top -= disputeTop;
            pMaxHeightWidthRatio.Top -= disputeTop;
            
            lTotalThickness.Top -= disputeTop;
            dtbTotalThickness.Top -= disputeTop;
            pThickness.Top -= disputeTop;

            lTotalThicknessVOutside.Top -= disputeTop;
            tbTotalThicknessInputOutside.Top -= disputeTop;
            pTotalThicknessOutside.Top -= disputeTop;

            lTotalThicknessVInsulation.Top -= disputeTop;
            tbTotalThicknessInputInsulation.Top -= disputeTop;
            pTotalThicknessInsulation.Top -= disputeTop;

            lTotalThicknessVInside.Top -= disputeTop;
            tbTotalThicknessInputInside.Top -= disputeTop;
            pTotalThicknessInside.Top -= disputeTop;

            // In this mode the grid has no context menu and no row headers. Only the remaining
            // columns are shown, with weight taking up the free width.
            compositeGrid.ContextMenuStrip = null;
            compositeGrid.Columns[tcAction.Name].Visible = false;
            compositeGrid.Columns[tcExtended.Name].Visible = false;
            compositeGrid.Columns[GazConcentrationColumn.Name].Visible = false;
            compositeGrid.Columns[tcColor.Name].Visible = false;
            compositeGrid.Columns[tcWeight.Name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            compositeGrid.RowHeadersVisible = false;

            lPrice.Visible = false;
            rbPriceTypeSurface.Visible = false;
            rbPriceTypePiece.Visible = false;
            lPricePerSquare.Visible = false;
            dtbPricePerSquare.Visible = false;
            priceSymbol7.Visible = false;
            lStep.Visible = false;
            tbStep.Visible = false;
            lStepUnit.Visible = false;
            IOrderNumber.Visible = false;
            tbOrderNumber.Visible = false;
            rbPricePerSquare.Visible = false;
            dtbPriceMeterSquare.Visible = false;
            priceSymbol6.Visible = false;
            rbPriceTable.Visible = false;
            bUpdatePrices.Visible = false;
            
            defaultSurfaceFinishPicker.Visible = true;
            pUseDefaultSurfaceFinish.Visible = true;

            pPriceTable.Visible = false;

            gbGlassExtraInfo.Visible = false;

        }

        /// <summary>
        /// Surcharge and irregular-shape controls are shown only for the glass table. The statics
        /// box does not depend on the type: it is shown whenever either deflection value is
        /// non-null.
        /// </summary>
        private void DisplayCalculationVaraibleIrregularGlassAndSurchargesByType(HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE fixedGlazingArticleType)
        {

            bool glassTypeSurchargeVisibilty = false;
            if (fixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_GLASS_TABLE)
            {
                glassTypeSurchargeVisibilty = true;
               
            }
            lSurchIrregShapedGlass.Visible = glassTypeSurchargeVisibilty;
            ctSurchShapedGlass.Visible = glassTypeSurchargeVisibilty;
            lSurchOnSurface.Visible = glassTypeSurchargeVisibilty;
            ctSurchSurface.Visible = glassTypeSurchargeVisibilty;
            lSurchHWRatio.Visible = glassTypeSurchargeVisibilty;
            ctSurchHWRatio.Visible = glassTypeSurchargeVisibilty;
            lSurchGeorgianBar.Visible = glassTypeSurchargeVisibilty;
            ctSurchGeorgianBar.Visible = glassTypeSurchargeVisibilty;
            lSurchargeDimMin.Visible = glassTypeSurchargeVisibilty;
            ctSurchargeDimMin.Visible = glassTypeSurchargeVisibilty;
            lSurchargeDimMax.Visible = glassTypeSurchargeVisibilty;
            ctSurchargeDimMax.Visible = glassTypeSurchargeVisibilty;
            // Gruppenbox: Irregular shaped glas
            gbIrregularShapedGlass.Visible = glassTypeSurchargeVisibilty;

            // Gruppenbox: Calculation surcharges
            gbSurcharges.Visible = glassTypeSurchargeVisibilty;

            // Gruppenbox: Statics
            if (_dataModel.GeneralPart.DeflectionAbsolute != null || _dataModel.GeneralPart.DeflectionRelative != null)
                gbStatics.Visible = true;
            else
                gbStatics.Visible = false;

        }


        /// <summary>
        /// Text equal to either default description counts as empty, so the default follows the
        /// current article type and user text is kept. For other types a former default is cleared
        /// and left empty. The model is written only if the text changed and saveToModel is true.
        /// </summary>
        private void UpdateDefaultDescription(bool saveToModel)
        {
            bool changed = false;
            if (tbDescription.Text == DescriptionGlass || tbDescription.Text == DescriptionPanel)
            {
                tbDescription.Text = "";
                changed = true;
            }
            if (string.IsNullOrEmpty(tbDescription.Text))
            {
                if (_dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_GLASS_TABLE)
                {
                    tbDescription.Text = DescriptionGlass;
                    changed = true;
                }
                else if (_dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_PANEL_TABLE)
                {
                    tbDescription.Text = DescriptionPanel;
                    changed = true;
                }
            }

            if (changed & saveToModel)
                _dataModel.Description.SetTextInCurrentLanguage(tbDescription.Text, _dataModel.DBFabricatorIsK);
        }

        /// <summary>
        /// The thickness column binds to the expression or to the numeric value. Total-thickness
        /// visibility is set here only in numeric mode.
        /// </summary>
        public void FillCompositionsGrid(HDialogsDataModels.BRANEREN_GlassTableModel_Compositions compositions)
        {
            int i;
            if (compositions.ThicknessIsExpressions)
            {
                tcThickness.DataPropertyName = "ThicknessExpression";
            }
            else
            {
                tcThickness.DataPropertyName = "Thickness";
                
                SetTotalThicknessVisibility(false, false, false, true);
            }


            // Glass and panel tables get a name-only entry before each material group. The metal
            // sheet table gets panel types without a header, and the spacer table gets no material
            // list at all.
            List<HDialogsDataModels.HN_MaterialModel> glastMaterialList = new List<HDialogsDataModels.HN_MaterialModel>();
            if (_dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_GLASS_TABLE)
            {
                glastMaterialList.Add(new HDialogsDataModels.HN_MaterialModel("Glass types"));
                glastMaterialList.AddRange(_initialData.GetMaterialListByParentType(2).Cast<HDialogsDataModels.HN_MaterialModel>()); // Glass types
                glastMaterialList.Add(new HDialogsDataModels.HN_MaterialModel("Glass gap types"));
                glastMaterialList.AddRange(_initialData.GetMaterialListByParentType(4).Cast<HDialogsDataModels.HN_MaterialModel>()); // Glass gap types
            }
            else if (_dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_PANEL_TABLE)
            {
                glastMaterialList.Add(new HDialogsDataModels.HN_MaterialModel("Panel types"));
                glastMaterialList.AddRange(_initialData.GetMaterialListByParentType(3).Cast<HDialogsDataModels.HN_MaterialModel>()); // Panel types
                glastMaterialList.Add(new HDialogsDataModels.HN_MaterialModel("Panel gap types"));
                glastMaterialList.AddRange(_initialData.GetMaterialListByParentType(5).Cast<HDialogsDataModels.HN_MaterialModel>()); // Panel gap types
            }
            else if (_dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_METAL_SHEET_TABLE)
            {
                glastMaterialList.AddRange(_initialData.GetMaterialListByParentType(3).Cast<HDialogsDataModels.HN_MaterialModel>()); // Panel types
            }


            // Each component whose material id is not in the list (case-sensitive match) is named
            // in a single warning, numbered from 1. The grid is filled even then.
            if (_dataModel.FixedGlazingArticleType != HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_SPACER_TABLE)
            {
                var missingMaterialIdsSB = new StringWriter();
                bool isAnyMaterialMissing = false;
                for (i = 0; i < compositions.Compound.Components.Count(); i++)
                {
                    if (!glastMaterialList.Exists(x => string.Equals(x.MaterialId, compositions.Compound.Components[i].Material)))
                    {
                        missingMaterialIdsSB.WriteLine($"{_translate.Get(719, "__In component no.")} {i + 1} {_translate.Get(717, "__Material ID: ")} {compositions.Compound.Components[i].Material}");
                        isAnyMaterialMissing = true;
                    }
                }
                if (isAnyMaterialMissing)
                {
                    var message = _translate.Get(611, "__Warning");
                    MessageBox.Show(missingMaterialIdsSB.ToString(), message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                tcMaterial.DataSource = glastMaterialList;
                tcMaterial.DisplayMember = "Name";
                tcMaterial.ValueMember = "MaterialId";
                tcMaterial.DataPropertyName = "Material";
            }

            tcWeight.DataPropertyName = "FormattedWeight";
            tcExtended.DataSource = new BindingSource(GetExtensionPossiblity(), null);
            tcExtended.DisplayMember = "Value";
            tcExtended.ValueMember = "Key";
            tcExtended.DataPropertyName = "SelectedExtensionType";
            tcColor.DataPropertyName = "Color";
            tcColor.ExternalColorMessage = ColorDefinedInTechnicalTabText;
            tcColor.ButtonIcon = Properties.Resources.color;
            tcPanel.DataPropertyName = "Code";
            tcDescription.DataPropertyName = "Name";

            compositeGrid.AutoGenerateColumns = false;
            // The BindingList wraps the components list itself, so edits in the grid change
            // compositions.Compound.Components. Each call builds a new BindingList and attaches
            // the handler to it.
            componentBindingList = new BindingList<HDialogsDataModels.BRANEREN_GlassTableModel_Component>(compositions.Compound.Components);
            compositeGrid.DataSource = componentBindingList;
            componentBindingList.ListChanged += ComponentBindingList_ListChanged;

            ntbAmount.Text = componentBindingList.Count.ToString();
            
            UpdateThermalDataLayerAmount();

            RefreshAddButtonPosition();
        }

        /// <summary>
        /// A typed comma becomes a decimal point, so either separator can be entered. Other keys
        /// pass through unchanged.
        /// </summary>
        private void ThicknessTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ',':
                    e.KeyChar = '.';
                    e.Handled = false;
                    break;
            }
        }

     

        /// <summary>
        /// Widens the drop-down to its widest item text, never narrower than the box. If the summed
        /// item heights exceed DropDownHeight, a scroll bar will show, so its width is added. For
        /// example, a 120 px box with a 180 px item and 300 px of items in a 106 px drop-down
        /// becomes 180 plus the scroll bar width.
        /// </summary>
        private void Cb_DropDown(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            if (cb == null) return;
            var tmpGraphics = cb.CreateGraphics();
            var maxwidth = 0;
            var maxheight = 0;
            foreach (var item in cb.Items)
            {
                var str = cb.GetItemText(item);
                var len = tmpGraphics.MeasureString(str, cb.Font);
                maxwidth = Math.Max(maxwidth, Convert.ToInt32(len.Width));
                maxheight += Convert.ToInt32(Math.Max(len.Height, cb.ItemHeight));
            }

            if (maxheight > cb.DropDownHeight)
                maxwidth += SystemInformation.VerticalScrollBarWidth;

            cb.DropDownWidth = Math.Max(cb.Width, maxwidth);

        }

        public string GetDialogName()
        {
            return "Glass panel table";
        }

        public bool HasVariables()
        {
            return false;
        }

        public void ClearLanguageText()
        {
        }

        private void bColorChooser_Click(object sender, EventArgs e)
        {
            OpenColorDialogAndSaveToTechnicalPart();
        }
        /// <summary>
        /// The other radio button is unchecked by hand, which also raises its handler. Colours are
        /// recomputed only while _blockEvent is false.
        /// </summary>
        private void rbFromSystemForGlass_CheckedChanged(object sender, EventArgs e)
        {
            colorPreviewForGlass.Enabled = rbFromSystemForGlass.Checked;
            bColorChooserForGlass.Enabled = rbFromSystemForGlass.Checked;

            if (rbFromSystemForGlass.Checked) rbFromTableForGlass.Checked = false;

            if(!_blockEvent)
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
        }

        private void rbFromTableForGlass_CheckedChanged(object sender, EventArgs e)
        {
            dbColorIdFromTable.Enabled = rbFromTableForGlass.Checked;
            // This is written even while _blockEvent is set, unlike the colour update below.
            _dataModel.TechnicalPart.UseColorId = rbFromTableForGlass.Checked;

            if (rbFromTableForGlass.Checked) rbFromSystemForGlass.Checked = false;
            if (!_blockEvent)
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
        }

        /// <summary>
        /// Only the checked button writes the flag. The unchecking event only refreshes visibility.
        /// </summary>
        private void rbPricePerSquare_CheckedChanged(object sender, EventArgs e)
        {
            if(rbPricePerSquare.Checked)
            {
                _dataModel.CommercialPart.PriceTypeCalculationPerSquare = true;
            }
            UpdatePaleteAndPriceTableVisibility();

            UpdateSurfaceFinishVisibility();
        }

        private void rbPriceTable_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPriceTable.Checked)
            {
                _dataModel.CommercialPart.PriceTypeCalculationPerSquare = false;
            }
            UpdateSurfaceFinishVisibility();
        }


        /// <summary>
        /// For a metal sheet priced per surface and per square, the box is hidden and
        /// UseSurfaceFinish is forced to true. The glass table always hides it. All other cases
        /// show it docked at the top.
        /// </summary>
        private void UpdateSurfaceFinishVisibility()
        {
            
            if(_dataModel.CommercialPart.PriceTypeSurface && _dataModel.CommercialPart.PriceTypeCalculationPerSquare && _dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_METAL_SHEET_TABLE)
            {
                gbSurfaceFinishAndColor.Visible = false;
                _dataModel.TechnicalPart.UseSurfaceFinish = true;
            }
            else if(_dataModel.FixedGlazingArticleType == HDialogsDataModels.FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_GLASS_TABLE)
            {
                gbSurfaceFinishAndColor.Visible = false;
            }
            else
            {
                gbSurfaceFinishAndColor.Visible = true;
                gbSurfaceFinishAndColor.Dock = DockStyle.Top;
            }
        }
      

        /// <summary>
        /// The price update runs only when the minimum surface differs from the last seen value. A
        /// null minimum is remembered as 0.
        /// </summary>
        private void dtbMinSurface_Leave(object sender, EventArgs e)
        {
            if (_blockEvent || _dataModel == null) return;

            if (_oldMinimumSurface != _dataModel.GeneralPart.MinimumSurface)
            {
                _oldMinimumSurface = _dataModel.GeneralPart.MinimumSurface ?? 0;
                ChangeInclusivePrice();
            }
        }

        /// <summary>
        /// The price table is rebuilt only if the presenter reports a change and the user agrees.
        /// The grid is rebound only when that update returns true.
        /// </summary>
        private void ChangeInclusivePrice()
        {
            if (_presenter.ChangeInclusivePrice())
            {
                if (AskAboutUpdatePriceTable())
                {
                    ApplyPriceTableToModel();
                    if (_presenter.UpdatePriceTable(Handle))
                        RebindPriceTable();
                }
            }
        }

        public bool CallCalculateThicknessExpression(bool runValidation)
        {
            var result = _presenter.RecalculateThicknessExpression(runValidation);
            if (result) RefreshScene();
            return result;
        }

        public bool CallCalculateThicknessExpressionWithoutRefresh(bool noErrorMessages)
        {
            return _presenter.RecalculateThicknessExpression(noErrorMessages);
        }

        /// <summary>
        /// The default description may replace the text first. The result is always saved to the
        /// model.
        /// </summary>
        private void tbDescription_Leave(object sender, EventArgs e)
        {
            if (_dataModel == null) return;
            UpdateDefaultDescription(false);
            _dataModel.Description.SetTextInCurrentLanguage(tbDescription.Text, _dataModel.DBFabricatorIsK);
        }

        private void splitContainer2_Panel1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void tsbAddOutsideImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string imageFilePath = openFileDialog.FileName;
                _presenter.ChangeOutsideImageFromFile(imageFilePath);
                gvPanelsViewer.RefreshScene();
                gvPanelsVerticalViewer.RefreshScene();
            }
        }

        private void tsbAddInsideImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string imageFilePath = openFileDialog.FileName;
                _presenter.ChangeInsideImageFromFile(imageFilePath);
                gvPanelsViewer.RefreshScene();
                gvPanelsVerticalViewer.RefreshScene();
            }
        }

        /// <summary>
        /// One menu is shared by three viewers. Each click handler finds the viewer that opened the
        /// menu, so all items work on whichever viewer was right-clicked.
        /// </summary>
        private void CreateContextMenu()
        {
            var contextMenuStrip = new ContextMenuStrip();
            var contextMenuStripItemZoomAll = new ToolStripMenuItem(ZoomAllContext);
            var contextMenuStripItemTopView = new ToolStripMenuItem(ViewFromFront);
            var contextMenuStripItemBottomView = new ToolStripMenuItem(ViewFromBack);
            var contextMenuStripItemFrontView = new ToolStripMenuItem(ViewFromTop);
            var contextMenuStripItemBackView = new ToolStripMenuItem(ViewFromBottom);
            var contextMenuStripItemLeftView = new ToolStripMenuItem(ViewFromLeft);
            var contextMenuStripItemRightView = new ToolStripMenuItem(ViewFromRight);

            contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
               contextMenuStripItemZoomAll,
               contextMenuStripItemTopView,
               contextMenuStripItemBottomView,
               contextMenuStripItemFrontView,
               contextMenuStripItemBackView,
               contextMenuStripItemLeftView,
               contextMenuStripItemRightView
            });
            gvGeneralView.ContextMenuStrip = contextMenuStrip;
            gvPanelsVerticalViewer.ContextMenuStrip = contextMenuStrip;
            gvPanelsViewer.ContextMenuStrip = contextMenuStrip;

            contextMenuStripItemZoomAll.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ZoomAll();
            contextMenuStripItemTopView.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ViewFromTop();
            contextMenuStripItemBottomView.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ViewFromBottom();
            contextMenuStripItemFrontView.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ViewFromFront();
            contextMenuStripItemBackView.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ViewFromBack();
            contextMenuStripItemLeftView.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ViewFromLeft();
            contextMenuStripItemRightView.Click += (s, e) => GetViewerParentFromMenuItem((ToolStripMenuItem)s).ViewFromRight();


        }

        /// <summary>
        /// SourceControl is the control the menu was opened on. The cast expects it to be one of
        /// the HGraphicsViewerControl viewers given this menu.
        /// </summary>
        private HGraphicsViewer.HGraphicsViewerControl GetViewerParentFromMenuItem(ToolStripMenuItem menuItem)
        {
            ContextMenuStrip menu = (ContextMenuStrip)menuItem.Owner;
            return (HGraphicsViewer.HGraphicsViewerControl)menu.SourceControl;
        }

        private void tsbRotateRearImage_Click(object sender, EventArgs e)
        {
            _presenter.RotateSelectedImage90Left();
            gvPanelsViewer.RefreshScene();
            gvPanelsVerticalViewer.RefreshScene();
        }

        private void tsbMirrorRearImage_Click(object sender, EventArgs e)
        {
            _presenter.MirrorSelectedImage();
            gvPanelsViewer.RefreshScene();
            gvPanelsVerticalViewer.RefreshScene();
        }

        private void tsbRemoveSelectedImage_Click(object sender, EventArgs e)
        {
            _presenter.RemoveSelectedImage();
            gvPanelsViewer.RefreshScene();
            gvPanelsVerticalViewer.RefreshScene();
        }

        private void gvGeneralView_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The current text is saved first so the language editor starts from it. The box is
        /// reloaded only if the editor returns true.
        /// </summary>
        private void bEditDescription_Click(object sender, EventArgs e)
        {
            _dataModel.Description.SetTextInCurrentLanguage(tbDescription.Text, _dataModel.DBFabricatorIsK);
            if (_dataModel.Description.EditLanguageItemList())
                tbDescription.Text = _dataModel.Description.GetTextInCurrentLanguage(_dataModel.DBFabricatorIsK);
        }

        /// <summary>
        /// Load and Save positions of general Splitter:
        /// </summary>
        public int GetMainSplitterDistance()
        {
            return spGeneral.SplitterDistance;
        }

        public void SetMainSplitterDistance(int splitterDistance)
        {
            // The value is kept so the Layout handler can apply it again when the control first
            // becomes visible.
            _generalSplitterValue = splitterDistance;
            spGeneral.SplitterDistance = splitterDistance;
        }

        /// <summary>
        /// Set to true if you want to save last position of Splitters in dialog GlassPanelTable
        /// </summary>
        public bool StoreWindowSettings { get; set; }

        /// <summary>
        /// Save Location of window positions on HKEY_CURRENT_USER
        /// </summary>
        private void SaveWindowSettings()
        {
            // Nothing is saved until the initial distance has been applied on first show. This
            // keeps earlier splitter moves from overwriting the stored value.
            if (!StoreWindowSettings || !_generalSplitterDistanceWasSet)
                return;
            Microsoft.Win32.RegistryKey key;
            key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_GlassPanelTable");
            key.SetValue("GeneralSplitterDistance", spGeneral.SplitterDistance, Microsoft.Win32.RegistryValueKind.DWord);
        }

        private void ZoomAll()
        {
            RefreshScene();
        }

        private void RestoreWindowSettings()
        {
            if (!StoreWindowSettings)
            {
                ZoomAll();
                return;
            }

            Microsoft.Win32.RegistryKey key;
            key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_GlassPanelTable");
            if (key == null)
            {
                ZoomAll();
                return;
            }
            // The default is 290 when no value is stored, and the cast expects the DWORD that
            // SaveWindowSettings writes. The value is clamped to 30..Height-30: with Height 500, a
            // stored 600 becomes 470. If Height is below 60, the upper clamp wins and the result
            // drops below 30.
            int splitterDistance = (int)key.GetValue("GeneralSplitterDistance", 290);
            if (splitterDistance < 30)
                splitterDistance = 30;
            if (splitterDistance > spGeneral.Height - 30)
                splitterDistance = spGeneral.Height - 30;
            SetMainSplitterDistance(splitterDistance);
            ZoomAll();
        }

        public void SetIsDisposed(bool isDisposed)
        {
            _isDisposed = isDisposed;
        }

        /// <summary>
        /// Presenter events are detached before the references are dropped, so the presenter no
        /// longer calls into this control. _dataModel is cleared last, and the Leave handlers check
        /// it for null.
        /// </summary>
        public void DetachData()
        {
            if(_presenter != null)
            {
                _presenter.OpenView -= OpenView;
                _presenter.SetWeightControlEnable -= SetWeightControlEnable;
                _presenter.SelectComponent -= SelectComponent;
                _presenter.EnableImageModificationIcons -= EnableImageModificationIcons;
                _presenter.SetTotalThicknessVisibility -= SetTotalThicknessVisibility;
            }

            _presenter = null;
            _initialData = null;
            Dispose(true);
            SetIsDisposed(true);

            _dataModel = null;
        }

        /// <summary>
        /// Saves only once the initial distance has been applied. The add button is repositioned on
        /// every move.
        /// </summary>
        private void spGeneral_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (_generalSplitterDistanceWasSet)
                SaveWindowSettings();
            RefreshAddButtonPosition();
        }

        /// <summary>
        /// Applies the remembered splitter distance once, on the first time the control becomes
        /// visible. Setting the flag also enables saving from then on.
        /// </summary>
        private void Dlg_WU_GlassPanelTable_Layout(object sender, LayoutEventArgs e)
        {
            if (e.AffectedControl == this && e.AffectedProperty == "Visible")
                if (Visible && !_generalSplitterDistanceWasSet)
                {
                    spGeneral.SplitterDistance = _generalSplitterValue;
                    _generalSplitterDistanceWasSet = true;
                }
        }

        private void bEditor_Click(object sender, EventArgs e)
        {
            _presenter.EditCompleteDescription();
        }

        private void bInformation_Click(object sender, EventArgs e)
        {
            _presenter.EditBaseInformation();
        }

        private void rbFromTable_CheckedChanged_1(object sender, EventArgs e)
        {
            dbSurfaceFinishFromTable.Enabled = rbFromTable.Checked;

            if (!_blockEvent)
            {
                _dataModel.TechnicalPart.UseSurfaceFinish = rbFromTable.Checked;

                if (rbFromTable.Checked)
                    UpdateFirstAndLastComponentsColorsFromSurfaceFinish(_dataModel.TechnicalPart.SurfaceFinish);
                else
                    UpdateFirstAndLastComponentsColorsFromTechnicalColor();
            }
        }

        private void rbFromSystem_CheckedChanged_1(object sender, EventArgs e)
        {
            colorPreview.Enabled = rbFromSystem.Checked;
            bColorChooser.Enabled = rbFromSystem.Checked;

            if (!_blockEvent)
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
        }

        /// <summary>
        /// Only controls without children are disabled. Containers stay enabled, and their leaf
        /// controls are disabled instead.
        /// </summary>
        private void DisableChildrenControls(Control parentControl)
        {
            if (!parentControl.HasChildren) parentControl.Enabled = false;
            // Recursive call to childrens
            foreach (Control childControl in parentControl.Controls)
            {
                DisableChildrenControls(childControl);
            }
        }
    }
}
