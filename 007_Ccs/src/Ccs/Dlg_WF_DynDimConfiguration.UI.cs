// The members of the dimension configuration window that its handlers call: filling the controls
// from the working set of configurations (updateUI for a target, updateUIGroup for a dimension
// group of it) and the arrow-style buttons. The values live in the native kernel's configuration
// lists (slot 0 the target, slots 1..7 the dimension kinds), read and written through Module1 as
// the window's other handlers do.
using System;
using System.Globalization;
using Kernel.dotnet.Setting;

namespace Ccs
{
    public partial class Dlg_WF_DynDimConfiguration
    {
        /// <summary>Shows the values of the whole working set: the active target and its group.</summary>
        private unsafe void updateUI(H_DimConfigurations* configurations)
        {
            updateUI(ActiveConfiguration);
            updateUIGroup(ActiveDimGroup);
        }

        /// <summary>Shows the activation flags, text height, arrow size and arrow style of a target.</summary>
        private unsafe void updateUI(int target)
        {
            if (m_DimmConfigurations == null || target < 0)
                return;
            bool wasInitializing = m_bIsInitializing;
            m_bIsInitializing = true;
            H_DimConfigurationDBList* list = Module1.pmb(m_DimmConfigurations, target);
            cbActiveTarget.Checked = Module1.DimConfigIsActive(Module1.plz(list, 0));
            cbActiveAllOver.Checked = Module1.DimConfigIsActive(Module1.plz(list, 1));
            cbActiveControl.Checked = Module1.DimConfigIsActive(Module1.plz(list, 2));
            cbActiveLight.Checked = Module1.DimConfigIsActive(Module1.plz(list, 3));
            cbActiveEdge.Checked = Module1.DimConfigIsActive(Module1.plz(list, 4));
            cbActiveRoot.Checked = Module1.DimConfigIsActive(Module1.plz(list, 5));
            cbActiveJoined.Checked = Module1.DimConfigIsActive(Module1.plz(list, 6));
            cbActiveAux.Checked = Module1.DimConfigIsActive(Module1.plz(list, 7));
            txtTxtHeight.Text = Module1.DimConfigTextHeight(Module1.plz(list, 0)).ToString(CultureInfo.CurrentCulture);
            txtArowSize.Text = Module1.DimConfigArrowSize(Module1.plz(list, 0)).ToString(CultureInfo.CurrentCulture);
            setArrowButtons((E_Arrow_Style)Module1.DimConfigArrowStyle(Module1.plz(list, 0)));
            m_bIsInitializing = wasInitializing;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Shows the values of a dimension group (slot group - 1) of the active target; the kinds of
        /// dimensions (offset, total, axis, angle, projection) belong to group 3 only.
        /// </summary>
        private unsafe void updateUIGroup(int group)
        {
            if (m_DimmConfigurations == null || group < 1)
                return;
            bool wasInitializing = m_bIsInitializing;
            m_bIsInitializing = true;
            void* slot = Module1.plz(Module1.pmb(m_DimmConfigurations, ActiveConfiguration), (uint)(group - 1));
            cbDimBlockActivated.Checked = Module1.DimConfigIsActive(slot);
            cboColor.Text = mapIntColorToTxt(Module1.DimConfigColor(slot));
            bool kinds = group == 3;
            foreach (var box in new[] { cbOffsetActivated, cbTotalActivated, cbAxisActivated, cbAngleActivated, cbProjectionActivated })
                box.Enabled = kinds;
            cbOffsetActivated.Checked = kinds && Module1.DimConfigOffsetActive(slot);
            cbTotalActivated.Checked = kinds && Module1.DimConfigTotalActive(slot);
            cbAxisActivated.Checked = kinds && Module1.DimConfigAxisActive(slot);
            cbAngleActivated.Checked = kinds && Module1.DimConfigAngleActive(slot);
            cbProjectionActivated.Checked = kinds && Module1.DimConfigProjectionActive(slot);
            m_bIsInitializing = wasInitializing;
            GC.KeepAlive(this);
        }

        private void btnArrowArrow_CheckedChanged(object sender, EventArgs e) { SetArrowStyle(E_Arrow_Style.Arrow); }

        private void btnArrowCircle_CheckedChanged(object sender, EventArgs e) { SetArrowStyle(E_Arrow_Style.Circle); }

        private void btnArrowLine_CheckedChanged(object sender, EventArgs e) { SetArrowStyle(E_Arrow_Style.Line); }

        /// <summary>The arrow style, like the arrow size, applies to slots 0..7 of the active target.</summary>
        private unsafe void SetArrowStyle(E_Arrow_Style style)
        {
            setArrowButtons(style);
            if (m_bIsInitializing || m_DimmConfigurations == null)
                return;
            H_DimConfigurationDBList* list = Module1.pmb(m_DimmConfigurations, ActiveConfiguration);
            for (uint slot = 0; slot < 8; slot++)
                Module1.DimConfigSetArrowStyle(Module1.plz(list, slot), (int)style);
            GC.KeepAlive(this);
        }
    }
}
