using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolraVio
{
    public partial class AddonInfillParameterControl : UserControl 
    {
        /// <summary>
        /// Current MainForm
        /// </summary>
        private MainForm m_MainForm;

        /// <summary>
        /// Wireframe offset Control
        /// </summary>
        public Kernel.dotnet.Wireframe.WireframeAddonInfill AddonInfill;

        /// <summary>
        /// Memorize last value entered by user  
        /// </summary>
        private float lastValidInput = 0.0f;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AddonInfillParameterControl(MainForm mainForm)
        {
            m_MainForm = mainForm;
            InitializeComponent();
            // Translate writes to controls created by InitializeComponent, so it must come after
            // it.
            Presentation.Winforms.Translation.H_Translate tr = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
            Translate(tr);
            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

        }

        public void InitDialog()
        {
            UpdateControl();
        }

        private void Translate(Presentation.Winforms.Translation.H_Translate aTranslation)
        {
            this.lb_parameters.Text = aTranslation.Get(this.lb_parameters, 82);
            this.labelOffset.Text = aTranslation.Get(this.labelOffset, 607);
        }

        /// <summary>
        /// Update controls with value of selected elements.
        /// </summary>
        public void UpdateControl()
        {
            // Update offset values.
            List<Kernel.dotnet.Wireframe.WireframeAddonInfill> listInfill = m_MainForm.selectTool.SelectedAddonInfills;
            // An empty selection disables and clears the box. The list itself must not be null.
            if (listInfill.Count == 0) // no infill.
            {
                textBoxOffset.Enabled = false;
                textBoxOffset.Text = "";
            }
            else
            {

                foreach (Kernel.dotnet.Wireframe.WireframeAddonInfill addonInfill in listInfill)
                {
                    textBoxOffset.Enabled = true;
                    // Shows only the first infill's offset, with its fraction.
                    textBoxOffset.Text = addonInfill.Offset.ToString();
                    break;// choose the first one.
                }
            }
        }

        /// <summary>
        /// Return the name of infill class for all face else return "".
        /// </summary>
        /// <param name="faceList"></param>
        /// <returns></returns>
        private string GetInfillClass(List<Kernel.dotnet.Wireframe.WireframeFace> faceList)
        {
            // An empty list gives an empty string.
            if (faceList.Count > 0)
            {
                string current = Framework3D.SyrotecInterface.InterfClass.syrotecInterface.GetClassName(
                    (int)faceList[0].InfillClass, Kernel.dotnet.Framework.ElementTypeEnum.SECTION);
                foreach (Kernel.dotnet.Wireframe.WireframeFace face in m_MainForm.selectTool.SelectedFaces)
                {
                    if (current != Framework3D.SyrotecInterface.InterfClass.syrotecInterface.GetClassName(
                        (int)face.InfillClass, Kernel.dotnet.Framework.ElementTypeEnum.SECTION))
                    {
                        return "";
                    }
                }
                return current;
            }
            return "";
        }

        /// <summary>
        /// Action called when the offset changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Arguments.</param>
        private void numericUpDownOffset_ValueChanged(object sender, EventArgs e)
        {
            List<Kernel.dotnet.Wireframe.WireframeAddonInfill> listInfill = m_MainForm.selectTool.SelectedAddonInfills;
            foreach (Kernel.dotnet.Wireframe.WireframeAddonInfill addonInfill in listInfill)
            {
                addonInfill.InvalidateGraphElement();
            }
            m_MainForm.OnWireframeChanged();
        }

        /// <summary>
        /// Test textBoxOffset if it's a correct input. Else get last valid change. 
        /// </summary>
        private void ValidateOffsetInput()
        {
            float sNum;
            // Parsing uses the current culture, so the decimal separator depends on regional
            // settings.
            bool isSingle = float.TryParse(textBoxOffset.Text, out sNum);
            if (isSingle == true)
            {
                // Every selected infill receives the same offset.
                lastValidInput = sNum;
                List<Kernel.dotnet.Wireframe.WireframeAddonInfill> listInfill = m_MainForm.selectTool.SelectedAddonInfills;
                foreach (Kernel.dotnet.Wireframe.WireframeAddonInfill addonInfill in listInfill)
                {
                    addonInfill.Offset = lastValidInput;
                    addonInfill.InvalidateGraphElement();
                }
                m_MainForm.OnWireframeChanged();
                m_MainForm.SelectElements(listInfill);
            }
            else
            {
                // Restores the last accepted value with its fraction.
                textBoxOffset.Text = lastValidInput.ToString();
            }
        }

        /// <summary>
        /// Each time the textbox got the focus, the text is memorize.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxOffset_Enter(object sender, EventArgs e)
        {
            // When the text does not parse, TryParse sets lastValidInput to 0, and that value
            // becomes the fallback.
            float.TryParse(textBoxOffset.Text, out lastValidInput);
        }

        /// <summary>
        /// Each time the textbox loose the focus, the text is checked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxOffset_Validating(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set, so focus leaves the box even when the input is rejected.
            ValidateOffsetInput();
        }

        /// <summary>
        /// Clear the focus after the press on enter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxOffset_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moving focus away raises Validating, so pressing Return applies the offset the
                // same way that leaving the box does.
                this.Parent.Focus();
            }
        }
    }
}
