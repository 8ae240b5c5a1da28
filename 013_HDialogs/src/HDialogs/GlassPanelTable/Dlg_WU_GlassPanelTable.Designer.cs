using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileDescriptor;
using HDialogs.BarControls;
using HDialogs.BarControls.Interop;
using HDialogs.CommonControls;
using HDialogs.DataModel;
using HDialogs.Hcmu.Connector;
using HDialogs.Hcmu.ConnectorInfo;
using HDialogs.Hcmu.GraphicsViewer;
using HDialogs.Impl.Dialog.PropertyObserver;
using HDialogs.Impl.DialogIF;
using HDialogs.Impl.SubCfgIF;
using HDialogs.Impl.Type;
using HDialogs.SubCfgControl;
using HDialogs.Utils;
using HDialogsControllers.GlassPanelTable;
using HDialogsDataModels;
using HGraphicsViewer.Connector;
using Presentation.Winforms.Translation;
using Kernel.dotnet.Translation;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        #region Livecycle
        private void UpdatePaleteAndPriceTableVisibility()
        {
            if (_dataModel.CommercialPart.PalettePrice == null)
                return;

            dtbPriceMeterSquare.Visible = true;

            if (_dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.WATER_SOLUTION)
            {
                dtbPriceMeterSquare.Visible = false;
                priceSymbol6.Visible = false;
                rbPriceTable.Visible = false;
                rbFromSystem.Visible = false;
                colorPreview.Visible = false;
                bColorChooser.Visible = false;
                rbFromTable.Checked = true;
                rbPricePerSquare.Checked = true;
                dgvPriceTable.Visible = false;
                bUpdatePrices.Visible = false;
            }
            else
            {
                rbPriceTable.Visible = true;
                rbFromSystem.Visible = true;
                colorPreview.Visible = true;
                bColorChooser.Visible = true;
                dgvPriceTable.Visible = true;
                bUpdatePrices.Visible = true;
            }
        }

        void CommercialPart_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedAluminiumNumberPaintedFaces")
            {
                dgvMetalSheetTable.Refresh();
            }
        }
        #endregion Livecycle

        #region Slot Functions
        #region Compositions
        void Compositions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ValidCompositions")
            {
                FillCompositionsGrid(_dataModel.Compositions);
                CallCalculateThicknessExpression(true);
            }
        }

        private void SetZeroToNullPriceTableCells()
        {
            foreach (DataGridViewRow dataRow in dgvPriceTable.Rows)
                foreach (DataGridViewCell cell in dataRow.Cells)
                    if (cell.Value == null)
                        cell.Value = FormatPriceByCurrencyPrecision(0);
        }
        #endregion Compositions
        #endregion Slot Functions

        #region Translation
        private void Translation(H_Translate translate)
        {
            gbBasic.Text = translate.Get(gbBasic, 9);
            lDescription.Text = translate.Get(lDescription, 34);
            lDataType.Text = translate.Get(lDataType, 20);
            tbDefinition.Text = translate.Get(tbDefinition, 603);
            lAmountOfPanes.Text = translate.Get(lAmountOfPanes, 686);
            gbGeneral.Text = translate.Get(gbGeneral, 10);
            lMaxWidth.Text = translate.Get(lMaxWidth, 12);
            lMaxHeight.Text = translate.Get(lMaxHeight, 11);
            lMinSurface.Text = translate.Get(lMinSurface, 25);
            lMaxSurface.Text = translate.Get(lMaxSurface, 13);
            lGenWeight.Text = translate.Get(lGenWeight, 15);
            lMaxHWRatio.Text = translate.Get(lMaxHWRatio, 14);
            lTotalThickness.Text = translate.Get(lTotalThickness, 19);
            lTotalThicknessVInside.Text = translate.Get(lTotalThicknessVInside, 52);
            lTotalThicknessVInsulation.Text = translate.Get(lTotalThicknessVInsulation, 53);
            lTotalThicknessVOutside.Text = translate.Get(lTotalThicknessVOutside, 54);
            lpSeriesCodeText.Text = translate.Get(lpSeriesCodeText, 720);
            lArticleTypeComboBox.Text = translate.Get(lArticleTypeComboBox, 721);
            rbFromTable.Text = translate.Get(rbFromTable, 615);
            rbFromSystem.Text = translate.Get(rbFromSystem, 636);
            rbFromTableForGlass.Text = translate.Get(rbFromTableForGlass, 635);
            rbFromSystemForGlass.Text = translate.Get(rbFromSystemForGlass, 636);
            lInsade.Text = translate.Get(lInsade, 202);
            lOutside.Text = translate.Get(lOutside, 203);
            tpCommercialData.Text = translate.Get(tpCommercialData, 604);
            lCurrency.Text = translate.Get(lCurrency, 408);
            lPrice.Text = translate.Get(lPrice, 304);
            rbPriceTypeSurface.Text = translate.Get(rbPriceTypeSurface, 305);
            rbPriceTypePiece.Text = translate.Get(rbPriceTypePiece, 306);
            lPricePerSquare.Text = translate.Get(lPricePerSquare, 406);
            lStep.Text = translate.Get(lStep, 303);
            lNumberPaintedFaces.Text = translate.Get(lNumberPaintedFaces, 613);
            rbMinSurfaceToBeInvoiced.Text = translate.Get(rbMinSurfaceToBeInvoiced, 610);
            gbAdditionalPrices.Text = translate.Get(gbAdditionalPrices, 57);
            rbComprehensivePrice.Text = translate.Get(rbComprehensivePrice, 26);
            lAdditionalPricePiece.Text = translate.Get(lAdditionalPricePiece, 16);
            lAdditionalPriceM2.Text = translate.Get(lAdditionalPriceM2, 17);
            lAdditionalPriceKg.Text = translate.Get(lAdditionalPriceKg, 40);
            lAdditionalPriceM.Text = translate.Get(lAdditionalPriceM, 41);
            lAdditionalPricePerCut.Text = translate.Get(lAdditionalPricePerCut, 315);
            lAdditionalPricePerCutLength.Text = translate.Get(lAdditionalPricePerCutLength, 316);
            gbIrregularShapedGlass.Text = translate.Get(gbIrregularShapedGlass, 307);
            gbSurcharges.Text = translate.Get(gbSurcharges, 45);
            tpSurface.Text = translate.Get(tpSurface, 46);
            tpHeightWidthRatio.Text = translate.Get(tpHeightWidthRatio, 49);
            tpDimMin.Text = translate.Get(tpDimMin, 710);
            tpDimMax.Text = translate.Get(tpDimMax, 711);
            gbSupplier.Text = translate.Get(gbSupplier, 35);
            IOrderNumber.Text = translate.Get(IOrderNumber, 670);
            gbCalculationVariable.Text = translate.Get(gbCalculationVariable, 28);
            lCost.Text = translate.Get(lCost, 29);
            lSurface.Text = translate.Get(lSurface, 30);
            lPerimeter.Text = translate.Get(lPerimeter, 31);
            lWeight.Text = translate.Get(lWeight, 42);
            lSurchIrregShapedGlass.Text = translate.Get(lSurchIrregShapedGlass, 308);
            lSurchOnSurface.Text = translate.Get(lSurchOnSurface, 43);
            lSurchHWRatio.Text = translate.Get(lSurchHWRatio, 44);
            lSurchGeorgianBar.Text = translate.Get(lSurchGeorgianBar, 60);
            lRestWeight.Text = translate.Get(lRestWeight, 312);
            lTotalRestArea.Text = translate.Get(lTotalRestArea, 313);
            lTotalRestPrice.Text = translate.Get(lTotalRestPrice, 314);
            lTotAdditionalPrice.Text = translate.Get(lTotAdditionalPrice, 317);
            lSurchargeDimMin.Text = translate.Get(lSurchargeDimMin, 708);
            lSurchargeDimMax.Text = translate.Get(lSurchargeDimMax, 709);
            gbPriceTable.Text = translate.Get(gbPriceTable, 107);
            if (rbPriceTypePiece.Checked)
                rbPricePerSquare.Text = translate.Get(rbPricePerSquare, 106);
            if (rbPriceTypeSurface.Checked)
                rbPricePerSquare.Text = translate.Get(rbPricePerSquare, 104);
            rbPriceTable.Text = translate.Get(rbPriceTable, 105);
            bUpdatePrices.Text = translate.Get(bUpdatePrices, 1);
            tpTechnicalData.Text = translate.Get(tpTechnicalData, 605);
            gbThermalData.Text = translate.Get(gbThermalData, 614);
            gbStatics.Text = translate.Get(gbStatics, 443);
            gbGlassExtraInfo.Text = translate.Get(gbGlassExtraInfo, 682);
            lNoiseReduction.Text = translate.Get(lNoiseReduction, 683);
            lFireResistance.Text = translate.Get(lFireResistance, 684);
            lSafetyClass.Text = translate.Get(lSafetyClass, 685);
            CHK_Swaping.Text = translate.Get(CHK_Swaping, 58);
            GRBOX_SwapingDimension.Text = translate.Get(GRBOX_SwapingDimension, 59);
            gbSurfaceFinishOnly.Text = translate.Get(gbSurfaceFinishOnly, 615);
            gbColor.Text = translate.Get(gbColor, 400);
            gbSurfaceFinishAndColor.Text = translate.Get(gbSurfaceFinishAndColor, 616);
            tbDesigner.Text = translate.Get(tbDesigner, 606);
            tsbAddInsideImage.Text = translate.Get(tsbAddInsideImage, 617);
            tsbAddOutsideImage.Text = translate.Get(tsbAddOutsideImage, 618);
            tsbRotateRearImage.ToolTipText = translate.Get(tsbRotateRearImage, 643);
            tsbMirrorRearImage.ToolTipText = translate.Get(tsbMirrorRearImage, 644);
            tsbRemoveSelectedImage.ToolTipText = translate.Get(tsbRemoveSelectedImage, 645);
            tcMaterial.HeaderText = translate.Get(tcMaterial, 633);
            tcThickness.HeaderText = translate.Get(tcThickness, 631);
            tcExtended.HeaderText = translate.Get(tcExtended, 632);
            if (_dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.WATER_SOLUTION)
            {
                tcWeight.HeaderText = translate.Get(tcWeight, 702);
            }
            else
            {
                tcWeight.HeaderText = translate.Get(tcWeight, 634);
            }
            tcColor.HeaderText = translate.Get(tcColor, 635);
            GazConcentrationColumn.HeaderText = translate.Get(GazConcentrationColumn, 696);
            PaletteColumn.HeaderText = translate.Get(PaletteColumn, 689);
            LenghtColumn.HeaderText = translate.Get(LenghtColumn, 690);
            HeightColumn.HeaderText = translate.Get(HeightColumn, 691);
            Art_ID.HeaderText = translate.Get(Art_ID, 692);
            PriceperMeterColumn.HeaderText = translate.Get(PriceperMeterColumn, 693);
            PaintedFacesColumn.HeaderText = translate.Get(PaintedFacesColumn, 694);
            SAPDescriptionColumn.HeaderText = translate.Get(SAPDescriptionColumn, 695);
            gbGeneralView.Text = translate.Get(gbGeneralView, 669);
            ColorFromSurfaceFinishText = translate.Get(621, "Color from surface finish");
            DefaultColorBecauseSurfaceFinishIsVariableText = translate.Get(622, "Default color since surface finish is variable");
            ColorDefinedInTechnicalTabText = translate.Get(623, "Color defined in 'Technical data' tab");
            HeightWidthText = translate.Get(32, "H/W");
            SurchargesOnSurfaceNotCorrect = translate.Get(426, "The surcharges on the surface are not correct. They don't contain a maximum value.");
            SurchargesOnHeightWidthNotCorrect = translate.Get(427, "The surcharges on the height-width ratio are not correct. They don't contain a maximum value.");
            var tBUTT = new Presentation.Winforms.Translation.H_Translate("BUTT_TXT");
            AppendColumnText = tBUTT.Get(51, "Append Column");
            InsertColumnText = tBUTT.Get(50, "Insert Column");
            DeleteColumnText = tBUTT.Get(53, "Delete Column");
            EditColumnText = tBUTT.Get(52, "Edit Column");
            AppendLineText = tBUTT.Get(41, "Append Line");
            InsertLineText = tBUTT.Get(40, "Insert Line");
            DeleteLineText = tBUTT.Get(43, "Delete Line");
            RepeatLineText = tBUTT.Get(46, "Repeat Line");
            EditLineText = tBUTT.Get(42, "Edit Line");
            CopyLineText = tBUTT.Get(90, "Copy contents");
            PasteLineText = tBUTT.Get(91, "Paste contents");
            DialogInputText = translate.Get(637, "Input");
            InputHeightText = translate.Get(431, "Height:");
            InputWidthText = translate.Get(430, "Width:");
            InputLineExists = translate.Get(641, "Line exists, please choose another");
            InputColumnExists = translate.Get(642, "Column exists, please choose another");
            ZoomAllContext= translate.Get(655, "Zoom All");
            ViewFromFront = translate.Get(656, "View from front");
            ViewFromBack = translate.Get(657, "View from back");
            ViewFromTop = translate.Get(658, "View from top");
            ViewFromBottom = translate.Get(659, "View from bottom");
            ViewFromLeft = translate.Get(660, "View from left");
            ViewFromRight = translate.Get(661, "View from right");
            RemoveToolTipText = translate.Get(678,"Remove component");
            tsAdd.Text = translate.Get(712, "_Add");
            gbSummary.Text = translate.Get(714, "Summary");
            lSummaryTypeOfGlass.Text = translate.Get(101, "Type of glass: ");
            lSummaryGlass.Text = translate.Get(100, "Type of glass: ");
            toolTip.SetToolTip(bEditor, translate.Get(671, "Edit Description"));
            toolTip.SetToolTip(bEditDescription, translate.Get(672, "Description Language"));
            toolTip.SetToolTip(bInformation, translate.Get(673, "Information"));
            toolTip.SetToolTip(bAlvetec, translate.Get(654, "Alvetec"));
            toolTip.SetToolTip(bColorChooser, translate.Get(674, "Choose Color"));
            toolTip.SetToolTip(bColorChooserForGlass, translate.Get(674, "Choose Color"));
            DescriptionGlass = translate.Get(21, DescriptionGlass);
            DescriptionPanel = translate.Get(22, DescriptionPanel);

            var tDDX = new Presentation.Winforms.Translation.H_Translate("DDX");
            InputNumberRangeError = tDDX.Get (2, "Please input an integer between @(1) and @(2).", new[] { "0", "1000" });
            InputIsNotANumber = tDDX.Get(1, "Input a number please.");
            if (_dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.THERMAL_INSULATING_GLASS)
                lEdgeDeflection.Text = _translate.Get(425, "__Glass edge deflection:");
            else
                lEdgeDeflection.Text = _translate.Get(437, "__Panel edge deflection:");
            cbUseDefaultSurfaceFinish.Text = _translate.Get(cbUseDefaultSurfaceFinish, 713);
        }
        #endregion Translation

        #region Input and Input Validation

        string LineInputValidator(string input)
        {           
            var value = 0;

            if (int.TryParse(input, out value))
            {
                if (value < 0 || value > 1000)
                {
                    return InputNumberRangeError;                    
                }
            }
            else
            {
                return InputIsNotANumber;
            }

            foreach(DataGridViewRow row in dgvPriceTable.Rows)
            {
                if (row.HeaderCell.Value.ToString() == input)
                {
                    return InputLineExists;
                }
            }

            return null;
        }

        string ColumnInputValidator(string input)
        {
            var value = 0;

            if (int.TryParse(input, out value))
            {
                if (value < 0 || value > 1000)
                {
                    return InputNumberRangeError;                   
                }
            }
            else
            {
                return InputIsNotANumber;
            }

            foreach (DataGridViewColumn col in dgvPriceTable.Columns)
            {
                if (col.HeaderCell.Value.ToString() == input)
                {
                    return InputColumnExists;
                }
            }

            return null;
        }

        #endregion Input and Input Validation

        #region Context Menu (DataGridViews)

        void addLineMetalSheet_Click(object sender, EventArgs e)
        {
            var source = (SortableBindingList<HN_MetalSheetPrice>)dgvMetalSheetTable.DataSource;
            source.Add(new HN_MetalSheetPrice { NumberPaintedFaces = 1 });
            addNewMetalSheetPrice = source.Count-1;
        }

        void repeatLineMetalSheet_Click(object sender, EventArgs e)
        {
            var copiedItems = new List<HN_MetalSheetPrice>(dgvMetalSheetTable.SelectedRows.Count);
            foreach (DataGridViewRow row in dgvMetalSheetTable.SelectedRows)
            {
                copiedItems.Add((HN_MetalSheetPrice)((HN_MetalSheetPrice)row.DataBoundItem).Clone());
            }
            PasteMetalSheetItems(copiedItems);

            var source = (SortableBindingList<HN_MetalSheetPrice>)dgvMetalSheetTable.DataSource;
            source.RefreshSort();
        }

        private void PasteMetalSheetItems(List<HN_MetalSheetPrice> items)
        {
            int index = (activeRowIndex < 0) ? 0 : activeRowIndex;

            var source = (SortableBindingList<HN_MetalSheetPrice>)dgvMetalSheetTable.DataSource;
            foreach (var item in items)
            {
                source.Insert(index++, item);
            }

            source.RefreshSort();
        }

        void copyLineMetalSheet_Click(object sender, EventArgs e)
        {
            _copyPasteMetalSheetPriceItems = new List<HN_MetalSheetPrice>(dgvMetalSheetTable.SelectedRows.Count);

            foreach (DataGridViewRow row in dgvMetalSheetTable.SelectedRows)
            {
                _copyPasteMetalSheetPriceItems.Add((HN_MetalSheetPrice)((HN_MetalSheetPrice)row.DataBoundItem).Clone());
            }
        }

        void pasteLineMetalSheet_Click(object sender, EventArgs e)
        {
            if (_copyPasteMetalSheetPriceItems == null)
                return;

            PasteMetalSheetItems(_copyPasteMetalSheetPriceItems.Select(x => (HN_MetalSheetPrice)x.Clone()).ToList());
        }

        void addLine_Click(object sender, EventArgs e)
        {           
            var input = InputDialog.OpenInputDialog(DialogInputText, InputHeightText, "0", LineInputValidator);
            if (input == null)
                return;

            var row = new DataGridViewRow();
            row.HeaderCell.Value = input;
            row.HeaderCell.ContextMenuStrip = cmRowEdit;
            AddRow(row);
            SetZeroToNullPriceTableCells();
        }

        void appendLine_Click(object sender, EventArgs e)
        {
            if (activeRowIndex == -1)
                return;

            var input = InputDialog.OpenInputDialog(DialogInputText, InputHeightText, "0", LineInputValidator);
            if (input == null)
                return;

            var sampleRow = dgvPriceTable.Rows[activeRowIndex];
            var row = new DataGridViewRow();            
            row.HeaderCell.Value = input;
            row.HeaderCell.ContextMenuStrip = cmRowEdit;
            AddRow(row);
            SetZeroToNullPriceTableCells();
        }

        void insertLine_Click(object sender, EventArgs e)
        {
            if (activeRowIndex == -1)
                return;

            var input = InputDialog.OpenInputDialog(DialogInputText, InputHeightText, "0.0", LineInputValidator);
            if (input == null)
                return;

            var sampleRow = dgvPriceTable.Rows[activeRowIndex];
            var row = new DataGridViewRow();
            row.HeaderCell.ContextMenuStrip = cmRowEdit;
            row.HeaderCell.Value = input;
            AddRow(row);
            SetZeroToNullPriceTableCells();
        }

        void deleteLine_Click(object sender, EventArgs e)
        {
            if (activeRowIndex == -1)
                return;
            dgvPriceTable.Rows.RemoveAt(activeRowIndex);
            activeRowIndex = -1;
        }

        void repeatLine_Click(object sender, EventArgs e)
        {
            if (activeRowIndex == -1)
                return;

            var input = InputDialog.OpenInputDialog(DialogInputText, InputHeightText, "0", LineInputValidator);
            if (input == null)
                return;

            var sampleRow = dgvPriceTable.Rows[activeRowIndex];
            var row = (DataGridViewRow)sampleRow.Clone();
            row.Cells.Clear();
            foreach (DataGridViewCell cell in sampleRow.Cells)
            {
                var copyCell = (DataGridViewCell)cell.Clone();
                copyCell.Value = cell.Value;
                row.Cells.Add(copyCell);
            }
            
            row.HeaderCell.ContextMenuStrip = cmRowEdit;
            row.HeaderCell.Value = input;
            AddRow(row); 
            SetZeroToNullPriceTableCells();
        }
        
        void editLine_Click(object sender, EventArgs e)
        {
            if (activeRowIndex == -1)
                return;            
            var row = dgvPriceTable.Rows[activeRowIndex];                        
            var input = InputDialog.OpenInputDialog( DialogInputText, InputHeightText, row.HeaderCell.Value.ToString(), LineInputValidator);
            if (input == null)
                return;
            ModifyRowValue(row, input);
        }

        private void SortColumns()
        {
            SortedSet<DataGridViewColumn>
                sortedSet =
                    new SortedSet<DataGridViewColumn>(
                        Comparer<DataGridViewColumn>.Create(
                            (DataGridViewColumn x, DataGridViewColumn y) =>
                                Double.Parse(x.HeaderText) > Double.Parse(y.HeaderText) ? 1 : -1));

            foreach (DataGridViewColumn column in dgvPriceTable.Columns)
            {
                sortedSet.Add(column);
            }

            int currentDisplayIndex = 0;
            foreach (DataGridViewColumn column in sortedSet)
            {
                column.DisplayIndex = currentDisplayIndex++;
            }
        }
        #endregion Context Menu (DataGridViews)                        
    }
}
