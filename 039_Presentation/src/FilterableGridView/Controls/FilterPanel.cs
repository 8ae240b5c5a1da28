/*
 * Shows a borderless pop-up form that hosts the editor for one column's filter and keeps the
 * shared FilterRepository in step with it. The constructor looks up (or creates) the column's
 * filter in the repository and picks one of four editor panels by the filter's runtime type. That
 * panel is docked into the placeholder. Each edit in the panel makes the repository rebuild its
 * combined expression. Clear resets the filter, rebuilds the expression and closes the form. The
 * form also closes when it loses activation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FilterableGridView.Controls.Bool;
using FilterableGridView.Controls.Date;
using FilterableGridView.Controls.Number;
using FilterableGridView.Controls.Text;
using FilterableGridView.Filters;
using Kernel.dotnet;

namespace FilterableGridView.Controls
{
    internal partial class FilterPanel : Form
    {
        /// <summary>
        /// Shared with the header cells of the same grid, so a change made here shows up in every
        /// column's filter button.
        /// </summary>
        protected readonly FilterRepository FilterRepository;
        /// <summary>
        /// Column data property name, used as the key for this panel's filter in the repository.
        /// </summary>
        protected readonly string PropertyName;
        /// <summary>
        /// The same instance the repository keeps for this column, so edits persist after the form
        /// closes and are reused the next time it opens.
        /// </summary>
        protected readonly IFilter Filter;

        /// <summary>
        /// Used only by the designer; it leaves the filter fields unset and builds no editor.
        /// </summary>
        private FilterPanel()
        {
            InitializeComponent();
            // Overrides the captions the designer assigned, so this must run after
            // InitializeComponent.
            TranslateControls();
        }
        private void TranslateControls()
        {
            HN_Localization h = new HN_Localization("TEXT_FILTER");
            buttonClear.Text = h.Translate(0, "__Clear");
            buttonClose.Text = h.Translate(1, "__Close");

        }

        public FilterPanel(FilterRepository filterRepository, string propertyName)
        {
            InitializeComponent();
            TranslateControls();

            FilterRepository = filterRepository;
            PropertyName = propertyName;

            // The first lookup for a column builds its filter from the table data and throws for
            // unsupported column types.
            Filter = filterRepository.GetFilterByPropertyName(propertyName);
            this.BuildFilter();
        }

        /// <summary>
        /// Adds at most one editor; a filter of any type other than the four checked here leaves
        /// the placeholder empty.
        /// </summary>
        public void BuildFilter(Dictionary<string, string> translate = null)
        {

            if (Filter is TextFilter)
            {
                this.BuildTextFilter(Filter as TextFilter);
            }
            else if (Filter is DateFilter)
            {
                this.BuildDateFilter(Filter as DateFilter);
            }
            else if (Filter is NumberFilter)
            {
                this.BuildNumberFilter(Filter as NumberFilter);
            }
            else if (Filter is BoolFilter)
            {
                this.BuildBoolFilter(Filter as BoolFilter);
            }
        }

        /// <summary>
        /// Closes the form as soon as the user activates another window, for example by clicking
        /// back on the grid.
        /// </summary>
        private void OnDeactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            this.Filter.Clear();
            // Must run after Clear so the combined expression no longer contains this column's
            // condition.
            this.FilterRepository.UpdateFilter();
            this.Close();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        public void BuildTextFilter(TextFilter textFilter)
        {
            TextFilterPanel textFilterPanel = new TextFilterPanel(textFilter);
            // Each edit in the panel rebuilds the combined expression from all column filters, not
            // only this one.
            textFilterPanel.FilterChanged += sender =>
            {
                this.FilterRepository.UpdateFilter();
            };
            this.filterPanelPlaceholder.Controls.Add(textFilterPanel);
        }

        public void BuildDateFilter(DateFilter dateFilter)
        {
            DateFilterPanel dateFilterPanel = new DateFilterPanel(dateFilter);
            dateFilterPanel.FilterChanged += sender =>
            {
                FilterRepository.UpdateFilter();
            };
            filterPanelPlaceholder.Controls.Add(dateFilterPanel);
        }

        public void BuildNumberFilter(NumberFilter numberFilter)
        {
            NumberFilterPanel numberFilterPanel = new NumberFilterPanel(numberFilter);
            numberFilterPanel.FilterChanged += sender =>
            {
                this.FilterRepository.UpdateFilter();
            };
            this.filterPanelPlaceholder.Controls.Add(numberFilterPanel);
        }

        public void BuildBoolFilter(BoolFilter boolFilter)
        {
            BoolFilterPanel boolFilterPanel = new BoolFilterPanel(boolFilter);
            boolFilterPanel.FilterChanged += sender =>
            {
                this.FilterRepository.UpdateFilter();
            };
            this.filterPanelPlaceholder.Controls.Add(boolFilterPanel);
        }
    }
}
