/*
 * Hosts two tabs over one shared DateFilter: the values tab holds a DateSelector tree of single
 * dates, and the filter tab holds a DateAdvanceFilter rule editor. Both children write to the same
 * filter, and their change events are passed on as this panel's FilterChanged with the child as
 * sender. The selected tab decides ValueFilterActive.
 */
using FilterableGridView.Filters;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FilterableGridView.Controls.Date
{
	internal class DateFilterPanel : UserControl
	{
		private readonly DateFilter dateFilter;

		public event FilterChangedHandler FilterChanged;

		private DateFilterPanel()
		{
			InitializeComponent();
            TranslateControls();
			Dock = DockStyle.Fill;
		}

        private void TranslateControls()
        {
            Kernel.dotnet.HN_Localization trans = new Kernel.dotnet.HN_Localization("TEXT_FILTER");
            tabPageValues.Text = trans.Translate(2, "__Values");
            tabPageFilter.Text = trans.Translate(5, "__Date Filter");
        }
        public DateFilterPanel(DateFilter dateFilter)
		{
			InitializeComponent();
            TranslateControls();
            Dock = DockStyle.Fill;

			this.dateFilter = dateFilter;

			var dateSelector = new DateSelector(dateFilter);
			dateSelector.SelectionsChanged += (sender) => FilterChanged?.Invoke(sender);
			dateSelectorPanel.Controls.Add(dateSelector);

			var dateFilterPanel = new DateAdvanceFilter(dateFilter);
			dateFilterPanel.FilterChanged += (sender) => FilterChanged?.Invoke(sender);
			filterPanel.Controls.Add(dateFilterPanel);

			// Opens on the tab that matches the stored mode. Selecting the filter tab here fires
			// OnSelectedTabChanged, which writes back the same false value; nothing is raised
			// outward because no one has subscribed yet.
			tabControl.SelectedTab = dateFilter.ValueFilterActive ? tabPageValues : tabPageFilter;
		}

		private void OnSelectedTabChanged(object sender, EventArgs e)
		{
			dateFilter.ValueFilterActive = tabControl.SelectedTab == tabPageValues;
			// Switching tabs changes ValueFilterActive without touching any date, so listeners are
			// told here.
			FilterChanged?.Invoke(sender);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageValues = new System.Windows.Forms.TabPage();
			this.dateSelectorPanel = new System.Windows.Forms.Panel();
			this.tabPageFilter = new System.Windows.Forms.TabPage();
			this.filterPanel = new System.Windows.Forms.Panel();
			this.tabControl.SuspendLayout();
			this.tabPageValues.SuspendLayout();
			this.tabPageFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageValues);
			this.tabControl.Controls.Add(this.tabPageFilter);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(200, 300);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTabChanged);
			// 
			// tabPageValues
			// 
			this.tabPageValues.Controls.Add(this.dateSelectorPanel);
			this.tabPageValues.Location = new System.Drawing.Point(4, 22);
			this.tabPageValues.Name = "tabPageValues";
			this.tabPageValues.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageValues.Size = new System.Drawing.Size(192, 274);
			this.tabPageValues.TabIndex = 0;
			this.tabPageValues.Text = "__Values";
			this.tabPageValues.UseVisualStyleBackColor = true;
			// 
			// dateSelectorPanel
			// 
			this.dateSelectorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateSelectorPanel.Location = new System.Drawing.Point(3, 3);
			this.dateSelectorPanel.Name = "dateSelectorPanel";
			this.dateSelectorPanel.Size = new System.Drawing.Size(186, 268);
			this.dateSelectorPanel.TabIndex = 0;
			// 
			// tabPageFilter
			// 
			this.tabPageFilter.Controls.Add(this.filterPanel);
			this.tabPageFilter.Location = new System.Drawing.Point(4, 22);
			this.tabPageFilter.Name = "tabPageFilter";
			this.tabPageFilter.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFilter.Size = new System.Drawing.Size(192, 274);
			this.tabPageFilter.TabIndex = 1;
			this.tabPageFilter.Text = "__Date Filter";
			this.tabPageFilter.UseVisualStyleBackColor = true;
			// 
			// filterPanel
			// 
			this.filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterPanel.Location = new System.Drawing.Point(3, 3);
			this.filterPanel.Name = "filterPanel";
			this.filterPanel.Size = new System.Drawing.Size(186, 268);
			this.filterPanel.TabIndex = 0;
			// 
			// DateFilterPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "DateFilterPanel";
			this.Size = new System.Drawing.Size(200, 300);
			this.tabControl.ResumeLayout(false);
			this.tabPageValues.ResumeLayout(false);
			this.tabPageFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private IContainer components;
		private TabControl tabControl;
		private TabPage tabPageValues;
		private Panel dateSelectorPanel;
		private TabPage tabPageFilter;
		private Panel filterPanel;
	}
}
