/*
 * Edits a TextFilter's OptionType and OptionValue. A drop-down shows four localized match modes
 * bound to internal keys, and a text box holds the search text. Each change is written straight
 * into the filter and raises FilterChanged with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FilterableGridView.Filters;
using Kernel.dotnet;

namespace FilterableGridView.Controls.Text
{
	internal partial class TextAdvanceFilter : UserControl
	{
		private readonly IEnumerable<Tuple<String, String>> options;
		private readonly TextFilter textFilter;

		private TextAdvanceFilter()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		public TextAdvanceFilter(TextFilter textFilter)
		{
			HN_Localization locais = new("TEXT_FILTER");
			InitializeComponent();
			Dock = DockStyle.Fill;

			this.textFilter = textFilter;
			options = new Tuple<String, String>[]
			{
				new(locais.Translate(11, "__Contains"), "contains"),
				new(locais.Translate(12, "__Not Contains"), "not_contains"),
				new(locais.Translate(13, "__Starts With"), "starts_with"),
				new(locais.Translate(14, "__Ends With"), "ends_with")
			};

			comboBox.DataSource = options;
			comboBox.DisplayMember = "Item1";
			comboBox.ValueMember = "Item2";
			// Single throws unless exactly one key equals OptionType. The selection handler is
			// attached only after this line, so the initial selection does not write back.
			comboBox.SelectedIndex = options.ToList().IndexOf(options.Single(x => x.Item2 == textFilter.OptionType));
			comboBox.SelectedIndexChanged += OnSelectedIndexChanged;
			// TextChanged is already wired, so non-empty text here re-stores OptionValue and fires
			// FilterChanged before anyone subscribes.
			textBox.Text = textFilter.OptionValue;
		}

		public event FilterChangedHandler FilterChanged;

		private void OnTextChanged(Object sender, EventArgs e)
		{
			textFilter.OptionValue = textBox.Text;
			FilterChanged?.Invoke(this);
		}

		private void OnSelectedIndexChanged(Object sender, EventArgs e)
		{
			// SelectedItem is the bound tuple, and Item2 is its internal key.
			textFilter.OptionType = (comboBox.SelectedItem as Tuple<String, String>).Item2;
			FilterChanged?.Invoke(this);
		}
	}
}
