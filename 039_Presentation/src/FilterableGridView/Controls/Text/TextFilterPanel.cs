using System;
using System.Windows.Forms;
using FilterableGridView.Filters;
using Kernel.dotnet;

namespace FilterableGridView.Controls.Text
{
	/// <summary>
	/// User control panel for the extended text filter.
	/// </summary>
	internal partial class TextFilterPanel : UserControl
	{
		private readonly TextFilter textFilter;

		private TextFilterPanel()
		{
			InitializeComponent();
			TranslateControls();
			Dock = DockStyle.Fill;
		}

		private void TranslateControls()
		{
			HN_Localization locais = new("TEXT_FILTER");
			tabPageValues.Text = locais.Translate(2, "__Values");
			tabPageFilter.Text = locais.Translate(3, "__Text Filter");
		}

		/// <summary>
		/// Constructor to create the user control panel.
		/// </summary>
		/// <param name="textFilter">The text filter object.</param>
		public TextFilterPanel(TextFilter textFilter)
		{
			InitializeComponent();
			TranslateControls();
			Dock = DockStyle.Fill;

			this.textFilter = textFilter;

			ItemSelector itemSelector = new ItemSelector();
			// Child events are forwarded with the child control as sender.
			itemSelector.SelectionsChanged += (sender =>
			{
				FilterChanged?.Invoke(sender);
			});
			itemSelector.DataSource = textFilter.FilterItems;
			textSelectorPanel.Controls.Add(itemSelector);


			TextAdvanceFilter advanceFilter = new TextAdvanceFilter(textFilter);
			advanceFilter.FilterChanged += (sender =>
			{
				FilterChanged?.Invoke(sender);
			});
			filterPanel.Controls.Add(advanceFilter);
			// Must follow the textFilter assignment. Leaving the default Values tab raises
			// OnSelectedTabChanged, which writes ValueFilterActive back. Nothing has subscribed to
			// FilterChanged yet, so nothing is reported.
			tabControl.SelectedTab = textFilter.ValueFilterActive ? tabPageValues : tabPageFilter;
		}

		/// <summary>
		/// Event handler to set the current active tab page value.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private void OnSelectedTabChanged(object sender, EventArgs e)
		{
			// The selected tab decides the mode: true only while the Values tab is shown.
			textFilter.ValueFilterActive = tabControl.SelectedTab == tabPageValues;
			FilterChanged?.Invoke(sender);
		}

		public event FilterChangedHandler FilterChanged;
	}
}
