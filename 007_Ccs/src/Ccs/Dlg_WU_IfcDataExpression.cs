using PresentationHC.Presentation.Components.Ccs;
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WU_IfcDataExpression : UserControl
    {
        /// <summary>
        /// -1 means no such entry exists; SetValueTypeIconByIndex checks for it so that an
        /// unselected combo (also -1) is not taken as a match.
        /// </summary>
        private unsafe H_VariableExpression* m_calculatedVarExpression;
        /// <summary>
        /// The c alvalue index
        /// </summary>
        private int m_calValueIndex = -1;
        /// <summary>
        /// The r ecvalue index
        /// </summary>
        private int m_recValueIndex = -1;
       
        /// <summary>
        /// Handles the TextChanged event of the comboBoxExpressionValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboBoxExpressionValue_TextChanged(object sender, EventArgs e)
        {
            // Typing in the combo text does not always raise SelectedIndexChanged, so the icon is
            // refreshed here too.
            this.SetValueTypeIconByIndex();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxExpressionValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboBoxExpressionValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetValueTypeIconByIndex();
        }

        /// <summary>
        /// Sets the type of the value icon by index.
        /// </summary>
        private void SetValueTypeIconByIndex()
        {
            // The calculated index is checked before the recorded one, so if both point at the
            // same entry the calculated icon wins. Any selection matching neither index, including
            // typed text with SelectedIndex -1, shows the user-entered icon.
            if (m_calValueIndex != -1 &&
                comboBoxExpressionValue.SelectedIndex == m_calValueIndex)
                pictureValueState.Image = imageListValueType.Images[0];
            else if (m_recValueIndex != -1 &&
                     comboBoxExpressionValue.SelectedIndex == m_recValueIndex)
                pictureValueState.Image = imageListValueType.Images[1];
            else
                pictureValueState.Image = imageListValueType.Images[2];

            pictureValueState.Invalidate();
        }
    }
}
