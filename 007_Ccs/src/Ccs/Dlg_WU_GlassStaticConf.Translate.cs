// The translation of the glass statics settings panel, which its constructor calls: each caption
// is looked up in the panel's section (WU_ST_GLAS), its designer text staying where the section
// has no entry.
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WU_GlassStaticConf
    {
        private void Translate()
        {
            using (HN_Translation translation = new HN_Translation("WU_ST_GLAS"))
            {
                Control[] captions =
                {
                    groupPanelGlassCalcMethod, ccsLabelGlassCalcMethod, groupPanelLimitDisplacement, checkBoxXPerformDisplVerif,
                    labelXFreeEdge, labelXOverallDisplacement, groupPanelPBVFoil, ccsRadioButtonShear, ccsRadioButtonNonShear,
                    groupPanelCloimaticLoad, ccsRadioButtonConsidered, ccsRadioButtonNotConsidered, ccsRadioButtonStandard,
                    ccsRadioButtonDefined, checkBoxXUnheatBuilding, checkBoxXInteriorSolarNotVentilated, checkBoxXThermailInsulation,
                    checkBoxXAbsorbtionAbove50, checkBoxXInteriorSolarVentilated, checkBoxXAbsorbtion3050, ccsLabelHeighDifference,
                    ccsLabelSummer, ccsLabelWinter, ccsLabelDeltaT, ccsLabelInternalPressure, ccsLabelExternalPressure
                };
                for (int i = 0; i < captions.Length; i++)
                    captions[i].Text = translation.Get(i + 1, captions[i].Text);
                comboItemLin.Text = translation.Get(27, comboItemLin.Text);
                comboItemNonLin.Text = translation.Get(28, comboItemNonLin.Text);
                comboItemLinS.Text = translation.Get(29, comboItemLinS.Text);
                comboItemNonlS.Text = translation.Get(30, comboItemNonlS.Text);
            }
        }
    }
}
