// Members of the statics settings dialog that its handlers call and that no file of the first
// commit holds: the country settings shown in and written from the controls (loads, calculation
// direction, deflection limits, glazing position, mullion joint), the save of every tab on
// confirmation, and the finalizer step. The country settings are the native kernel's
// (H_StaticConfig), read and written through Module1.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_StaticsGlobalConfig
    {
        private TextBox[] StaticConfigBoxes => new[]
        {
            txtStaticConfWindLoad, txtStaticConfSnowLoad, txtStaticConfBarrierLoad,
            txtStaticConfLimitDeflectMullionAbsolute, txtStaticConfLimitDeflectMullionRelative,
            txtStaticConfLimitDeflectTransomAbsolute, txtStaticConfLimitDeflectTransomRelative,
            txtStaticsGlassAbsolute, txtStaticConfLimitDeflectGlassRelative,
            txtStaticConfGlazingPosAbsolute, txtStaticConfGlazingPosRelative
        };

        /// <summary>Shows the settings of the current country; value n of the settings is box n.</summary>
        private unsafe void InitStaticConfigFromObject()
        {
            if (m_pCurrentConfig == null)
                return;
            bool init = m_bInitState;
            m_bInitState = true;
            TextBox[] boxes = StaticConfigBoxes;
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = prindDouble(Module1.StaticConfig_GetValue(m_pCurrentConfig, i));
            rbStaticConfigVertical.Checked = Module1.StaticConfig_GetVerticalCalculation(m_pCurrentConfig);
            rbStaticConfigNonVertical.Checked = !rbStaticConfigVertical.Checked;
            rbStaticConfGlazingPosAbsolute.Checked = Module1.StaticConfig_GetGlazingPositionAbsolute(m_pCurrentConfig);
            rbStaticConfGlazingPosRelative.Checked = !rbStaticConfGlazingPosAbsolute.Checked;
            rbisRigid.Checked = Module1.StaticConfig_GetMullionJointRigid(m_pCurrentConfig);
            rbisPin.Checked = !rbisRigid.Checked;
            m_bInitState = init;
        }

        /// <summary>Writes the controls into the current country's settings; a box that holds no number leaves its value.</summary>
        private unsafe void SaveStaticConfigControlsToObject()
        {
            if (m_pCurrentConfig == null)
                return;
            TextBox[] boxes = StaticConfigBoxes;
            for (int i = 0; i < boxes.Length; i++)
            {
                if (double.TryParse(boxes[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
                    Module1.StaticConfig_SetValue(m_pCurrentConfig, i, value);
            }
            Module1.StaticConfig_SetVerticalCalculation(m_pCurrentConfig, rbStaticConfigVertical.Checked);
            Module1.StaticConfig_SetGlazingPositionAbsolute(m_pCurrentConfig, rbStaticConfGlazingPosAbsolute.Checked);
            Module1.StaticConfig_SetMullionJointRigid(m_pCurrentConfig, rbisRigid.Checked);
        }

        /// <summary>On confirmation: the current country's settings and the colours.</summary>
        private void SaveControlsToObjects()
        {
            SaveStaticConfigControlsToObject();
            SaveColors();
        }

        /// <summary>The dialog owns no unmanaged resource: the settings it edits belong to the kernel.</summary>
        private void FinalizeComponents()
        {
        }
    }
}
