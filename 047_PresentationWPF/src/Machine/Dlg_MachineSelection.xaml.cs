/*
 * Lets the user choose machines from every machine the manager knows and saves the choice to the
 * user configuration. The grid shows two read-only columns and starts with nothing selected. OK
 * and a double-click on a row both write the selected rows through the manager and close. Cancel
 * closes without writing, and no path sets DialogResult.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Kernel.dotnet;
using Kernel.dotnet.Machine;

namespace Presentation.WPF.Machine
{
    /// <summary>
    /// Logique d'interaction pour DlgMachineSelection.xaml
    /// </summary>
    public partial class Dlg_MachineSelection : Window
    {
        private HN_MachineManagementManager _manager;
        HN_Localization _loc = new HN_Localization("WU_MACHINE");

        public Dlg_MachineSelection(HN_MachineManagementManager manager)
        {
            _manager = manager;
            this.InitializeComponent();
            TranslateControls();
            InitializeGrids();
            // ToList gives the grid its own list, so later changes to AllMachinesList do not show
            // here.
            _allMachinesDgrd.ItemsSource = manager.AllMachinesList.ToList();
            // Clears any selection the grid applied while binding, so the dialog opens with no
            // machine chosen.
            _allMachinesDgrd.SelectedItems.Clear();
        }

        private void TranslateControls()
        {
            this.Title = _loc.Translate(92, "__Machine selection");
        }

        private void InitializeGrids()
        {
            // Both columns have a star weight of 3, so they split the width evenly; the bindings
            // name properties of each row item.
            _allMachinesDgrd.Columns.Add(new DataGridTextColumn()
            {
                Header = _loc.Translate(59, "__Machine name"),
                Binding = new Binding("MachineName"),
                IsReadOnly = true,
                Width = new DataGridLength(3, DataGridLengthUnitType.Star)
            });

            _allMachinesDgrd.Columns.Add(new DataGridTextColumn()
            {
                Header = _loc.Translate(60, "__Machine type"),
                Binding = new Binding("MachineTypes"),
                IsReadOnly = true,
                Width = new DataGridLength(3, DataGridLengthUnitType.Star)
            });
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            // OfType keeps only HN_MachineRankingItem rows; an empty selection passes an empty
            // list.
            _manager.PutSelectedMachinesInTheUserConfiguration(_allMachinesDgrd.SelectedItems.OfType<HN_MachineRankingItem>().ToList());
            Close();
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// When the grid already has a selection and the click lands on a selected row, that row is
        /// deselected. ContainerFromElement returns null for clicks outside any row, and then
        /// nothing happens.
        /// </summary>
        private void _allMachinesDgrd_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender != null)
            {
                var grid = (sender as DataGrid);
                if (grid != null && grid.SelectedItems != null && grid.SelectedItems.Count > 0)
                {
                    DataGridRow dgr = ItemsControl.ContainerFromElement(grid, e.OriginalSource as DependencyObject) as DataGridRow;

                    if (dgr != null && dgr.IsSelected)
                    {
                        dgr.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current selection and closes, as OK does.
        /// </summary>
        private void _allMachinesDgrd_Row_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _manager.PutSelectedMachinesInTheUserConfiguration(_allMachinesDgrd.SelectedItems.OfType<HN_MachineRankingItem>().ToList());
            Close();
        }
    }
}
