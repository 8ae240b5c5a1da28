/*
 * Edits the CurrentMinValue/CurrentMaxValue range of a NumberFilter through a range slider and two
 * numeric boxes. Each accepted edit writes the filter first. UpdateControlsValue then copies the
 * filter's values back into all three controls, and ValueChanged is raised last. The filter holds
 * the range, and the slider's outer bounds are taken from MinValue/MaxValue once, in the
 * constructor.
 */
using System;
using System.Windows.Forms;
using FilterableGridView.Filters;
using Kernel.dotnet;

namespace FilterableGridView.Controls.Number
{
	/// <summary>
	/// The number filter controls.
	/// </summary>
	internal partial class NumberRangeSelector : UserControl
	{
		private readonly NumberFilter numberFilter;
		public ValueChangedHandler ValueChanged;

		private NumberRangeSelector()
		{
			InitializeComponent();
			translate();
			Dock = DockStyle.Fill;
		}

		public NumberRangeSelector(NumberFilter numberFilter)
		{
			InitializeComponent();
			translate();
			Dock = DockStyle.Fill;

			this.numberFilter = numberFilter;
			rangeSlider.Minimum = numberFilter.MinValue;
			rangeSlider.Maximum = numberFilter.MaxValue;
			UpdateControlsValue();
		}

		private void translate()
		{
			HN_Localization locais = new("TEXT_FILTER");
			labelFrom.Text = locais.Translate(9, "__From");
			labelTo.Text = locais.Translate(10, "__To");
		}

		private void OnSliderValueChanged(object sender, EventArgs e)
		{
			numberFilter.CurrentMinValue = rangeSlider.Value.Min;
			numberFilter.CurrentMaxValue = rangeSlider.Value.Max;
			// Each box whose value changes here raises its own ValueChanged. That re-enters the
			// min/max handler with an in-range value, so one slider move can raise ValueChanged
			// more than once.
			UpdateControlsValue();

			OnValueChanged();
		}

		private void OnMinValueChanged(object sender, EventArgs e)
		{
			int minValue = Convert.ToInt32(numericUpDownMin.Value);
			// Example: MinValue 0 and CurrentMaxValue 50, user enters 70. The box is reset to the
			// stored minimum, and that reset passes this check on re-entry.
			if (minValue < numberFilter.MinValue || minValue > numberFilter.CurrentMaxValue)
			{
				numericUpDownMin.Value = Convert.ToDecimal(numberFilter.CurrentMinValue);
				return;
			}

			numberFilter.CurrentMinValue = Convert.ToInt32(minValue);
			UpdateControlsValue();
			OnValueChanged();
		}

		private void OnMaxValueChanged(object sender, EventArgs e)
		{
			int maxValue = Convert.ToInt32(numericUpDownMax.Value);
			if (maxValue > numberFilter.MaxValue || maxValue < numberFilter.CurrentMinValue)
			{
				numericUpDownMax.Value = Convert.ToDecimal(numberFilter.CurrentMaxValue);
				return;
			}

			numberFilter.CurrentMaxValue = Convert.ToInt32(maxValue);
			UpdateControlsValue();
			OnValueChanged();
		}

		/// <summary>
		/// The slider is set first, then both boxes. Assigning a box raises its ValueChanged only
		/// when the value actually differs.
		/// </summary>
		private void UpdateControlsValue()
		{
			rangeSlider.Value = new DevComponents.DotNetBar.RangeValue(numberFilter.CurrentMinValue, numberFilter.CurrentMaxValue);
			numericUpDownMin.Value = Convert.ToDecimal(numberFilter.CurrentMinValue);
			numericUpDownMax.Value = Convert.ToDecimal(numberFilter.CurrentMaxValue);
		}

		private void OnValueChanged()
		{
			ValueChanged?.Invoke(this);
		}
	}
}
