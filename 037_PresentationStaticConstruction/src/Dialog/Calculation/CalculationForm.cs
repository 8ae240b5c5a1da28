using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using System;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Dialog.Calculation
{
    public abstract class CalculationForm : UserControl
    {
        public delegate void CalculationFormChange ();

        public event CalculationFormChange OnValueChanged;

        protected CalculationForm()
        {

        }

        /// <summary>
        /// While true, ValueChanged raises nothing. Setting SelectedValue in UpdateFromModel fires
        /// the handlers, so loading reports changes unless this is set.
        /// </summary>
        public bool DisableOnValueChanged { get; set; }

        public abstract void UpdateFromModel (Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model);
        public abstract void UpdateToModel (Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model);

        internal void ValueChanged (object sender, EventArgs e)
        {
            if (!DisableOnValueChanged) {
                OnValueChanged?.Invoke();
            }
        }
    }
}
