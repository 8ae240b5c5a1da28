using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Selects the given ratio, adding it to the combo's own list when it is not listed yet.
        /// A ratio below 1, such as -1 for none stored, keeps the current selection.
        /// </summary>
        protected static void SelectLimit(ComboBox combo, int limit)
        {
            if (limit <= 0)
                return;
            BindingSource source = (BindingSource)combo.DataSource;
            Dictionary<int, string> limits = (Dictionary<int, string>)source.DataSource;
            if (!limits.ContainsKey(limit))
            {
                limits.Add(limit, "1/" + limit);
                source.Add(new KeyValuePair<int, string>(limit, "1/" + limit));
            }
            combo.SelectedValue = limit;
        }

        internal void ValueChanged (object sender, EventArgs e)
        {
            if (!DisableOnValueChanged) {
                OnValueChanged?.Invoke();
            }
        }
    }
}
