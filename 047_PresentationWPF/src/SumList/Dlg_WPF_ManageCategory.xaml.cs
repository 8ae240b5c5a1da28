using System.Linq;
using System.Windows;
using Kernel.dotnet;
using Kernel.dotnet.SumList;
using Presentation.Winforms.Translation;

namespace Presentation.WPF.SumList
{
    /// <summary>
    /// Creates or edits a sum list category: its name, description and the attributes shown as columns. The
    /// edits are made on a copy; OK copies them into the category, which is then <see cref="CategoryManaged"/>.
    /// A category without attributes (a new one) is offered every attribute the other categories know, unchecked.
    /// </summary>
    public partial class Dlg_WPF_ManageCategory : Window
    {
        private readonly HN_SumListCategory _category;
        private readonly HN_SumListCategory _edited;

        public HN_SumListCategory CategoryManaged { get; private set; }

        public Dlg_WPF_ManageCategory(HN_SumListManagement manager, HN_SumListCategory category, bool fromCopy)
        {
            InitializeComponent();
            _category = category;
            _edited = new HN_SumListCategory(category);
            if (_edited.Attributes.Count == 0)
            {
                foreach (var att in manager.Categories.SelectMany(c => c.Attributes).GroupBy(a => a.Name).Select(g => g.First()))
                    _edited.Attributes.Add(new HN_SumListAttribute(att, false));
            }
            DataContext = _edited;

            HN_Localization loc = new HN_Localization("SUM_LIST");
            Title = fromCopy ? loc.Translate(21, "__Paste") : loc.Translate(0, "__Category");
            H_Translate buttons = new H_Translate("GENERAL_SETTINGS");
            btnOk.Content = buttons.Get(16, "OK");
            btnCancel.Content = buttons.Get(17, "Cancel");
        }

        /// <summary>A category needs a name and at least one attribute shown.</summary>
        private void evOk(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_edited.Name) || !_edited.Attributes.Any(a => a.IsChecked))
                return;
            _category.CopyFrom(_edited);
            CategoryManaged = _category;
            DialogResult = true;
        }
    }
}
