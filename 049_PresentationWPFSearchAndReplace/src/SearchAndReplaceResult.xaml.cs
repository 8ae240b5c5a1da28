/*
 * User control that lists a collection of search results and, on a double-click on a result row
 * that has a database id, raises EventOpenPermanentData carrying that result. The collection is
 * stored in the DataResult dependency property and the control is its own DataContext.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Kernel.dotnet;
using Kernel.dotnet.SearchAndReplace;

namespace Presentation.WPF.SearchAndReplace
{
    /// <summary>
    /// Interaction logic for SearchAndReplaceResult.xaml
    /// </summary>
    public partial class SearchAndReplaceResult : UserControl
    {
        /// <summary>
        /// Subscribers receive these arguments through a plain EventHandler, so they must cast the
        /// EventArgs to this type to read ResultPtr.
        /// </summary>
        public class SearchAndReplaceEventArgs : EventArgs
        {
            private HN_SearchAndReplaceDataResult _result;
            public HN_SearchAndReplaceDataResult ResultPtr
            {
                get { return _result; }
                set { _result = value; }
            }
        }

        public event EventHandler EventOpenPermanentData;
        public static readonly DependencyProperty DataResultProperty = DependencyProperty.Register("DataResult", typeof(ObservableCollection<HN_SearchAndReplaceDataResult>), typeof(SearchAndReplaceResult));
        private ObservableCollection<HN_SearchAndReplaceDataResult> DataResult
        {
            get { return (ObservableCollection<HN_SearchAndReplaceDataResult>)GetValue(DataResultProperty); }
            set { SetValue(DataResultProperty, value); }
        }

        public SearchAndReplaceResult(ObservableCollection<HN_SearchAndReplaceDataResult> dataResults)
        {
            InitializeComponent();
            // Being its own DataContext lets bindings with no explicit source resolve against this
            // control's properties such as DataResult.
            DataContext = this;
            DataResult = dataResults;
        }

        private void _searchAndReplaceResult_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click on the header or on empty space leaves no selection, so the selected
            // item is checked before it is used.
            if (!(_SearchReplaceResultDgrd.SelectedItem is HN_SearchAndReplaceDataResult))
                return;
            HN_SearchAndReplaceDataResult _result = (HN_SearchAndReplaceDataResult)_SearchReplaceResultDgrd.SelectedItem;
            // The delegate is copied before the null check so an unsubscribe in between cannot
            // leave a null to invoke.
            EventHandler handler = this.EventOpenPermanentData;
            SearchAndReplaceEventArgs args = new SearchAndReplaceEventArgs();
            // Results with a null DatabaseId raise nothing.
            if (_result.DatabaseId != null)
            {
                args.ResultPtr = _result;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
        }
    }
}
