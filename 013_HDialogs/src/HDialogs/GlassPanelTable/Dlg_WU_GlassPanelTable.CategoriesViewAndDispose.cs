/*
 * Lets the user edit the glass panel's data model through this control. Changing the article type
 * combo writes the chosen element's code into the general part. The color dialog edits the
 * technical color and the shared custom colors, then resyncs the component colors. View switches
 * the editors to read-only, and Dispose also releases the compositions scene.
 */
using System;
using System.Windows.Forms;
using HDialogsDataModels;
using HDialogs.Utils;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        #region Categories
        private void ArticleTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _blockEvent is true, selection changes leave the data model untouched.
            if (_blockEvent) return;
            var element = (HN_ArtSubTypeElement)ArticleTypeComboBox.SelectedItem;
            _dataModel.GeneralPart.ArtSubType = element.Code;
        }

        private void OpenColorDialogAndSaveToTechnicalPart()
        {
            using (var cd = new ColorDialog())
            {
                cd.AllowFullOpen = true;
                cd.Color = _dataModel.TechnicalPart.Color;
                cd.CustomColors = CustomColorRepository.CustomColors;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    _dataModel.TechnicalPart.Color = cd.Color;
                    // Custom colors are written back only on OK, so the next dialog opens with
                    // them.
                    CustomColorRepository.CustomColors = cd.CustomColors;
                }
                // This runs even when the dialog is cancelled, so the component colors are
                // resynced either way.
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
            }
        }
        #endregion Categories

        #region Global Method
        public void View()
        {
            // Disable all controls and buttons
            gbBasic.Enabled = false;
            tbDefinition.Enabled = false;
            tpTechnicalData.Enabled = false;
            tbDesigner.Enabled = false;

            pCommercialLeft.Enabled = false;
            gbCalculationVariable.Enabled = false;
            gbSupplier.Enabled = false;

            pUseDefaultSurfaceFinish.Enabled = false;
            defaultSurfaceFinishPicker.Enabled = false;

            pPriceTable.Enabled = false;
            dgvPriceTable.Enabled = false;

            // The metal sheet grid is made read-only rather than disabled, unlike the other
            // editors.
            dgvMetalSheetTable.ReadOnly = true;
            cmAddMetalSheetLine.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (_isDisposed) return;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs whatever the disposing flag is, and it is skipped when the model or its
            // compositions are null.
            _dataModel?.Compositions?.ReleaseScene();
            base.Dispose(disposing);
        }
        #endregion Global Method
    }
}
