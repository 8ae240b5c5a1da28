/*
 * Shows a list view of length parts and wraps each HN_LengthPartPtr in a ProfileItem. Each item
 * mirrors the part's check state and exposes display text, a group color, and whether it shares
 * optimisation settings with the first selected row. SetOwner must run before the list is used: it
 * fills the items from the owner's model, checks all parts if none are checked, assigns colors and
 * selects the first row. Rows whose OptiProperties compare equal share one color, taken from a
 * fixed palette in order and then from random RGB values. Selection changes go to the owner's
 * model and dialog, and header clicks reorder the rows, reversing on a repeated click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Kernel.dotnet;

namespace Presentation.WPF.JobOptimization
{
    public partial class UC_ConfigurationProfileSelection : UserControl
    {
        #region Nestedclasses

        /// <summary>
        /// Records the last column sort so that a repeated click on the same header reverses
        /// instead of sorting again; the _DESC states never match a header check, so a third click
        /// sorts ascending again.
        /// </summary>
        private enum SortingState
        {
            None,
            ArticleNumber, ArticleNumber_DESC,
            Configuration, Configuration_DESC,
            ArticleDescription, ArticleDescription_DESC,
            SurfaceFinish, SurfaceFinish_DESC,
            TotalWeight, TotalWeight_DESC
        }

        public class ProfileItem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Needed by IsSameGroup to read the list view's current selection.
            /// </summary>
            ListView _parent;

            public HN_LengthPartPtr Profile { get; private set; }

            public ProfileItem(ListView parent, HN_LengthPartPtr profile, string resetText)
            {
                _parent = parent;

                Profile = profile;
                // Holds the translated caption shown on each row's reset link.
                this.Reset = resetText;
            }

            public bool Checked
            {
                get { return Profile.Checked; }
                set
                {
                    // Written through to the wrapped part first, so the part already holds the new
                    // value when bound views are notified.
                    Profile.Checked = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Checked"));
                    }
                }
            }
            public string ArticleNumber { get { return Profile.ArticleNumber; } }
            public string ArticleDescription { get { return Profile.ArticleDescription; } }
            public string SurfaceFinish { get { return Profile.SurfaceFinish; } }
            /// <summary>
            /// Two decimals with the current culture's group separator, e.g. 1234.5 shows as
            /// 1,234.50 kg under en-US.
            /// </summary>
            public string TotalWeight { get { return String.Format("{0:N2} kg", Profile.TotalWeight); } }

            Brush _color;
            public Brush Color 
            {
                get { return _color; }
                set
                {
                    _color = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Color"));
                    }
                }
            }

            public string Reset { get; set; }

            public bool IsSameGroup
            {
                get
                {
                    // False for an empty selection and for any selected row, so only unselected
                    // rows matching the reference row are flagged.
                    if (_parent.SelectedItems.Count == 0 || _parent.SelectedItems.Contains(this))
                    {
                        return false;
                    }
                    else
                    {
                        // Only the first selected row is the reference, even when several rows are
                        // selected.
                        ProfileItem selected = (ProfileItem)_parent.SelectedItems[0];

                        return selected.Profile.OptiProperties.IsEqualTo(this.Profile.OptiProperties);
                    }
                }
            }

            /// <summary>
            /// IsSameGroup is computed on read, so views must be told explicitly after the
            /// selection or grouping changes.
            /// </summary>
            public void RefreshIsSameGroup()
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs("IsSameGroup"));
                }
            }
        }

        #endregion

        /// <summary>
        /// Null until SetOwner runs; the selection handler dereferences it, so selection must not
        /// change before an owner is set.
        /// </summary>
        Dlg_WPF_ConfigurationIdealOrderLength _owner;

        BindingList<ProfileItem> _items;

        /// <summary>
        /// Holds one entry per distinct configuration, each with its OptiProperties key and
        /// assigned color. RefreshConfColors rebuilds it from scratch, and its order also drives
        /// the configuration sort.
        /// </summary>
        List<Tuple<HN_ProfileGroupIdealOrderLengthPtr, Color>> _colors;
        /// <summary>
        /// Indexed by the number of groups already colored.
        /// </summary>
        List<Color> _staticColors;

        SortingState _sortingState;

        public List<HN_LengthPartPtr> SelectedProfiles
        {
            get
            {
                List<HN_LengthPartPtr> ret = new List<HN_LengthPartPtr>();
                foreach (ProfileItem item in lvProfiles.SelectedItems)
                {
                    ret.Add(item.Profile);
                }

                return ret;
            }
        }

        /// <summary>
        /// False only while ResetItemClick reselects, and this value is passed to the model's
        /// ProfileSelectionChanged.
        /// </summary>
        bool _selChangeApply = true;
        public List<HN_LengthPartPtr> PreviouslySelectedProfiles { get; private set; } = new List<HN_LengthPartPtr>();

        #region Translation

        string _transReset;

        public UC_ConfigurationProfileSelection()
        {
            InitializeComponent();

            // Runs before any rows exist, so the reset caption is ready when SetOwner builds them.
            Translate();

            _items = new BindingList<ProfileItem>();
            this.lvProfiles.ItemsSource = _items;
            _owner = null;
            _colors = new List<Tuple<HN_ProfileGroupIdealOrderLengthPtr, Color>>();
            _staticColors = new List<Color>();
            _sortingState = SortingState.None;
            // These ten come first, so the first ten groups get them in this order.
            List<Color> optiColors = new List<Color> { Colors.LightSkyBlue, Colors.LawnGreen, Colors.LightSalmon, Colors.Gold, Colors.Orchid, Colors.Olive, Colors.Red, Colors.Blue, Colors.Navy, Colors.Silver };
            _staticColors.AddRange(optiColors);
            // Next come every other named color on Colors, read by reflection, skipping
            // Transparent and any color already in the list above.
            foreach (var item in typeof(Colors).GetProperties())
            {
                if (item.Name == "Transparent")
                {
                    continue;
                }
                Color c = (Color)item.GetValue(null);
                if (!optiColors.Contains(c))
                {
                    _staticColors.Add(c);
                }
            }
        }

        public void Translate()
        {
            Kernel.dotnet.Translation.Translation trans = new Kernel.dotnet.Translation.Translation("CONF_OPTI");

            // Each Get takes a numeric key, with the existing XAML text passed as the second
            // argument.
            this.lDescription.Content = trans.Get(118, this.lDescription.Content as string);


            this.chArticleNumber.Content = trans.Get(56, this.chArticleNumber.Content as string);
            this.chArticleDescription.Content = trans.Get(57, this.chArticleDescription.Content as string);
            this.chSurfaceFinish.Content = trans.Get(62, this.chSurfaceFinish.Content as string);
            this.chTotalWeight.Content = trans.Get(61, this.chTotalWeight.Content as string);
            this.cLoadConfiguration.Header = trans.Get(68, this.cLoadConfiguration.Header as string);

            _transReset = trans.Get(120, "__reset");
        }

        #endregion

        #region Methods

        public void SetOwner(Dlg_WPF_ConfigurationIdealOrderLength owner)
        {
            _owner = owner;
            this._items.Clear();

            // Existing rows are dropped, and one ProfileItem is built per model profile, all
            // sharing the translated reset caption.
            foreach (HN_LengthPartPtr item in _owner.Model.Profiles)
            {
                _items.Add(new ProfileItem(lvProfiles, item, _transReset));
            }

            // If no part is checked, every part is checked, so a freshly filled list does not
            // start fully unchecked.
            if (_items.FirstOrDefault(x => x.Checked) == null)
            {
                SetCheckAll(true);
            }

            RefreshConfColors();

            // Selecting the first row raises SelectionChanged, which now has an owner to forward
            // to; with no profiles the selection becomes null.
            this.lvProfiles.SelectedItem = _items.FirstOrDefault();
        }

        public void SetCheckAll(bool isChecked)
        {
            foreach (ProfileItem item in _items)
            {
                item.Checked = isChecked;
            }
        }

        public void RefreshConfColors()
        {
            _colors.Clear();
            foreach (ProfileItem item in _items)
            {
                // IsSameGroup is re-raised here because grouping can change along with the colors.
                item.RefreshIsSameGroup();
                bool found = false;
                foreach (Tuple<HN_ProfileGroupIdealOrderLengthPtr, Color> conf in _colors)
                {
                    // Known groups are searched in order, and an item matching one reuses that
                    // group's color; e.g. three parts with settings A, B, A get palette colors 0,
                    // 1, 0.
                    if (item.Profile.OptiProperties.IsEqualTo(conf.Item1))
                    {
                        item.Color = new SolidColorBrush(conf.Item2);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    Color color = GetNewColor();
                    item.Color = new SolidColorBrush(color);
                    // The group is keyed by the result of Clone on the item's OptiProperties.
                    _colors.Add(new Tuple<HN_ProfileGroupIdealOrderLengthPtr, Color>(item.Profile.OptiProperties.Clone(), color));
                }
            }
        }

        private Color GetNewColor()
        {
            // The index is the number of groups already present, e.g. the third new group takes
            // _staticColors[2].
            if (_colors.Count < _staticColors.Count)
            {
                return _staticColors[_colors.Count];
            }
            else
            {
                // Once the palette is used up, random RGB colors are drawn until one differs from
                // every assigned color; after 1000 tries the last draw is returned even if it
                // repeats.
                Random rnd = new Random();
                Color c;
                byte[] buffer = new byte[3];
                int counter = 0;
                do
                {
                    rnd.NextBytes(buffer);
                    c = Color.FromRgb(buffer[0], buffer[1], buffer[2]);
                    counter++;
                }
                while (_colors.FirstOrDefault(x => x.Item2 == c) != null && counter < 1000);
                return c;
            }
        }
        #endregion

        #region UI events

        private void lvProfiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The model is told first, then the dialog, and only afterwards is the new selection
            // recorded.
            _owner.Model.ProfileSelectionChanged(_selChangeApply);
            _owner.ProfileSelectionChanged();
            PreviouslySelectedProfiles = SelectedProfiles;

            // Every row re-evaluates IsSameGroup against the new first selected row.
            foreach (ProfileItem item in _items)
            {
                item.RefreshIsSameGroup();
            }
        }

        private void ResetItemClick(object sender, RoutedEventArgs e)
        {
            ProfileItem item = (ProfileItem)((Hyperlink)sender).Tag;
            // While the flag is false, the two selection changes below reach the model with false.
            // The selection is forced to just this row before InitSelectedProfileFromGlobal runs.
            _selChangeApply = false;
            lvProfiles.SelectedItems.Clear();
            lvProfiles.SelectedItems.Add(item);
            _selChangeApply = true;

            _owner.Model.InitSelectedProfileFromGlobal();
        }

        private void btnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            this.SetCheckAll(true);
        }

        private void btnUncheckAll_Click(object sender, RoutedEventArgs e)
        {
            this.SetCheckAll(false);
        }

        private void SetOrder(List<ProfileItem> items)
        {
            // Notifications are suspended during the rebuild and followed by one ResetBindings, so
            // the view refreshes once rather than once per Clear and Add.
            this._items.RaiseListChangedEvents = false;
            _items.Clear();
            foreach (ProfileItem item in items)
            {
                _items.Add(item);
            }
            this._items.RaiseListChangedEvents = true;
            this._items.ResetBindings();
        }

        private void chArticleNumber_Click(object sender, RoutedEventArgs e)
        {
            if (_sortingState == SortingState.ArticleNumber)
            {
                // A second click on the same header just reverses the current order.
                this.SetOrder(_items.Reverse().ToList());
                _sortingState = SortingState.ArticleNumber_DESC;
            }
            else
            {
                // OrderBy is stable, so rows with equal article numbers keep their current
                // relative order.
                this.SetOrder(_items.OrderBy(x => x.ArticleNumber).ToList());
                _sortingState = SortingState.ArticleNumber;
            }
        }

        private void chConfiguration_Click(object sender, RoutedEventArgs e)
        {
            if (_sortingState == SortingState.Configuration)
            {
                this.SetOrder(_items.Reverse().ToList());
                _sortingState = SortingState.Configuration_DESC;
            }
            else
            {
                // Rows are gathered group by group, in the order the groups were first colored,
                // and rows within a group keep their current order.
                List<ProfileItem> lstorted = new List<ProfileItem>();
                foreach (var itm in _colors)
                {
                    foreach (ProfileItem item in _items)
                    {
                        if (item.Profile.OptiProperties.IsEqualTo(itm.Item1))
                        {
                            lstorted.Add(item);
                        }
                    }
                }
                // If some row matches no group, or matches more than one, the counts differ and
                // the click does nothing, leaving the sort state unchanged.
                if (lstorted.Count != _items.Count)
                {
                    return;
                }

                this.SetOrder(lstorted);
                _sortingState = SortingState.Configuration;
            }
        }

        private void chArticleDescription_Click(object sender, RoutedEventArgs e)
        {
            if (_sortingState == SortingState.ArticleDescription)
            {
                this.SetOrder(_items.Reverse().ToList());
                _sortingState = SortingState.ArticleDescription_DESC;
            }
            else
            {
                this.SetOrder(_items.OrderBy(x => x.ArticleDescription).ToList());
                _sortingState = SortingState.ArticleDescription;
            }
        }

        private void chSurfaceFinish_Click(object sender, RoutedEventArgs e)
        {
            if (_sortingState == SortingState.SurfaceFinish)
            {
                this.SetOrder(_items.Reverse().ToList());
                _sortingState = SortingState.SurfaceFinish_DESC;
            }
            else
            {
                this.SetOrder(_items.OrderBy(x => x.SurfaceFinish).ToList());
                _sortingState = SortingState.SurfaceFinish;
            }
        }

        private void chTotalWeight_Click(object sender, RoutedEventArgs e)
        {
            if (_sortingState == SortingState.TotalWeight)
            {
                this.SetOrder(_items.Reverse().ToList());
                _sortingState = SortingState.TotalWeight_DESC;
            }
            else
            {
                // Sorts on the numeric weight rather than the formatted text, so 10 kg comes after
                // 9 kg.
                this.SetOrder(_items.OrderBy(x => x.Profile.TotalWeight).ToList());
                _sortingState = SortingState.TotalWeight;
            }
        }

        #endregion
    }
}
