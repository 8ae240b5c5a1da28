/*
 * Shows a load's writable double values as number fields and writes each edit straight back. Bind
 * reads the view model's properties through reflection, one label and field per property. Each
 * field's change handler sets its property and then calls OnValueChanged. When the form closes,
 * Exit learns whether OK was used. The subclasses only set their title and, in Init, wrap the load
 * in its view model before binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Forms
{
    /// <summary>
    /// Edits the values of a load (its safety factor, where it sits on its edge and its forces):
    /// one field a value of the load's view model. Each change goes to the load at once and is
    /// told through OnValueChanged; OK ends with Exit(true), closing otherwise with Exit(false).
    /// </summary>
    public class EditLoadForm : Form
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        /// <summary>
        /// Stays false unless OK is clicked, so closing any other way reports false; edits already
        /// written stay on the load.
        /// </summary>
        private bool applied;

        public Action OnValueChanged;
        public Action<bool> Exit;

        protected EditLoadForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Dock = DockStyle.Top;

            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (sender, e) => { applied = true; Close(); };
            AcceptButton = ok;
            Controls.Add(table);
            Controls.Add(ok);
            // FormClosed runs on every kind of close, so Exit is called once for each closing.
            FormClosed += (sender, e) => Exit?.Invoke(applied);
        }

        protected void Bind(INotifyPropertyChanged viewModel)
        {
            // Clearing first stops a second Bind from adding its rows below the old ones.
            table.Controls.Clear();
            // Properties of any type other than double, and read-only ones, get no field.
            foreach (PropertyInfo property in viewModel.GetType().GetProperties().Where(p => p.PropertyType == typeof(double) && p.CanWrite))
            {
                // The full decimal range lets any value in; a double outside that range, or NaN,
                // makes the conversion below throw.
                var field = new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue, Width = 120 };
                // Value is set before the handler is attached, so the first fill neither writes
                // back nor raises OnValueChanged.
                field.Value = (decimal)(double)property.GetValue(viewModel);
                PropertyInfo bound = property;
                field.ValueChanged += (sender, e) =>
                {
                    bound.SetValue(viewModel, (double)field.Value);
                    OnValueChanged?.Invoke();
                };
                table.Controls.Add(new Label { Text = property.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(field);
            }
        }
    }

    public class EditPointLoadsForm : EditLoadForm
    {
        public EditPointLoadsForm()
        {
            Text = "Point load";
        }

        public void Init(WireframePointLoad load, WireframeModel wireframe)
        {
            // Each Init builds a new view model and binds it again, which replaces the rows of the
            // previous load.
            Bind(new PointLoadViewModel { PointLoad = load });
        }
    }

    public class EditLineLoadsForm : EditLoadForm
    {
        public EditLineLoadsForm()
        {
            Text = "Line load";
        }

        public void Init(WireframeLineLoad load, WireframeModel wireframe)
        {
            Bind(new LineLoadViewModel { LineLoad = load });
        }
    }
}
